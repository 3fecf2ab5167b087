/*
 * Tests the client dialogs by building one per test, placing it in a form through Shown, and
 * driving it through its own child controls. Handlers subscribed to the dialog's events append to
 * a list, and the list and the dialog's getters are compared with traced expectations. Raise and
 * Press call protected On* methods by reflection in place of real input. All and Find locate parts
 * by type and name in the control tree. Time tests use a zero UTC zone or Cet, and two tests write
 * files under the temp folder first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace Tests
{
    // The panels of the two clients (001), shown in a form and driven through their own controls.
    public class ClientInterfaceTests
    {
        /// <summary>
        /// Finds the On* overload whose single parameter is exactly e's runtime type, so
        /// OnMouseDown takes a MouseEventArgs and OnClick takes EventArgs.Empty.
        /// </summary>
        static void Raise(Control c, string sMethod, EventArgs e)
        {
            // If no such method exists, GetMethod returns null and the Invoke throws, which fails
            // the test.
            c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Space press and release on a skinned button; its ButtonClick is posted, so pump.
        static void Press(Control b)
        {
            // The key down and key up pair stands in for a real press, so no mouse position or
            // focus is needed.
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            // Without this pump the posted ButtonClick would not have run before the test checks
            // its log.
            Ui.Pump();
        }

        /// <summary>
        /// Depth-first pre-order walk: each control is yielded before its own children, so Find
        /// returns the outermost match first.
        /// </summary>
        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        static T Find<T>(Control root, string sName = null) where T : Control
        {
            // First throws when nothing matches, so a renamed or missing part fails the test at
            // the lookup.
            return All(root).OfType<T>().First(c => sName == null || c.Name == sName);
        }

        static void Shown(Control c, Action test)
        {
            Ui.Run(() =>
            {
                // The form is sized large enough for the dialog's panels to be laid out.
                Form f = new Form { Width = 1280, Height = 1000 };
                f.Controls.Add(c);
                f.Show();
                // Lets the handlers queued by Show run before the test touches the dialog.
                Ui.Pump();
                // The form is closed and disposed even when an assertion throws, so no window
                // outlives its test.
                try { test(); } finally { f.Close(); f.Dispose(); }
            });
        }

        static T Make<T>() where T : Control, new()
        {
            return Ui.Run(() => new T());
        }

        // Central European time: UTC+1, summer time (UTC+2) from the last Sunday of March 02:00 to the
        // last Sunday of October 03:00.
        static TIME_ZONE_INFORMATION Cet()
        {
            // Bias -60 gives local = UTC + 1 hour, and DaylightBias -60 adds one more hour in
            // summer.
            var tzi = new TIME_ZONE_INFORMATION { Bias = -60, DaylightBias = -60 };
            // In these SYSTEMTIME rules Year 0 with Day 5 means the last week, and DayOfWeek left
            // at 0 means Sunday.
            tzi.DaylightDate = new SYSTEMTIME { Month = 3, Day = 5, Hour = 2 };
            tzi.StandardDate = new SYSTEMTIME { Month = 10, Day = 5, Hour = 3 };
            return tzi;
        }

        [Fact]
        public void MainPanelsRaiseLogOnAndLogOffWithServerAndRememberMe()
        {
            var dlg = Make<MainDlg2>();
            var log = new List<string>();
            Shown(dlg, () =>
            {
                dlg.ButtonConnectServer += (s, e) => log.Add("logon " + e.nParam1);
                dlg.ButtonDisconnectServer += (s, e) => log.Add("logoff");
                dlg.CheckBoxRememberMe += (s, e) => log.Add("remember " + e.nParam1);
                // The server list starts empty, so after the two adds Backup is index 1.
                dlg.ClearServerList();
                dlg.AddServer("Main");
                dlg.AddServer("Backup");
                // Selecting Backup makes the login button report 1 as its server index, giving
                // "logon 1".
                dlg.SelectServer(1);
                MainPanelConnect connect = Find<MainPanelConnect>(dlg);
                Press(Find<VstButtonV02>(connect, "BtnLogin"));
                // Setting the property raises CheckBoxRememberMe with 1 for checked, logged after
                // the logon.
                connect.RememberMeChecked = true;
                // After the pump the connected state shows the Logoff button, whose press is
                // logged last.
                dlg.SetConnectionState(true);
                Ui.Pump();
                Press(Find<VstButtonV02>(connect, "BtnLogoff"));
                Assert.Equal(new[] { "logon 1", "remember 1", "logoff" }, log);
                // A panel connected before it loads offers Logoff, not Login.
                var early = new MainPanelConnect { Connected = true };
                dlg.FindForm().Controls.Add(early);
                Ui.Pump();
                Assert.True(Find<VstButtonV02>(early, "BtnLogoff").Visible);
                Assert.False(Find<VstButtonV02>(early, "BtnLogin").Visible);
            });
        }

        [Fact]
        public void CameraClickSplitChangeAndFullScreen()
        {
            var dlg = Make<MainDlg2>();
            var log = new List<string>();
            Shown(dlg, () =>
            {
                dlg.SetCameraCount(4);
                dlg.ViewChanged += (s, e) => log.Add("view " + e.nParam1 + " cam " + e.nParam2);
                dlg.ButtonFullscreen += (s, e) => log.Add("fullscreen");
                // The right view-mode button selects camera 1, which the split change then
                // reports.
                Press(Find<VstButtonV02>(dlg, "BtnViewModeRight"));
                Assert.Equal(1, dlg.GetSelectedCamera());
                // Switching to split 4 raises ViewChanged with camera 1; only that entry's
                // presence is checked, since other view events may also be logged.
                Press(Find<VstButtonV02>(Find<SplitButtons>(dlg), "BtnSplit4"));
                Press(Find<VstButtonV02>(dlg, "BtnFullscreen"));
                Assert.Contains("view 1 cam 1", log);
                Assert.Equal("fullscreen", log.Last());
            });
        }

        [Fact]
        public void PtzPanelRaisesMovesAndPresetCalls()
        {
            var dlg = Make<MainDlg2>();
            var log = new List<string>();
            Shown(dlg, () =>
            {
                dlg.PtzStart += (s, e) => log.Add("start " + e.nParam1);
                dlg.PtzStop += (s, e) => log.Add("stop");
                dlg.ButtonCallPreset += (s, e) => log.Add("preset " + e.nParam1);
                // The PTZ section must be enabled before its panel and buttons respond.
                dlg.EnableButtonPtz(true);
                dlg.ClearPresetList();
                dlg.AddPreset("Door");
                dlg.AddPreset("Gate");
                // Index 1 is Gate, and BtnGo calls it as "preset 1".
                dlg.SelectPreset(1);
                MainPanelPtz ptz = Find<MainPanelPtz>(dlg);
                PtzControl ptzControl = Find<PtzControl>(ptz);
                // Turning bullseye mode off brings up the Rosace, which the pump then lays out.
                ptzControl.BullseyeMode = false;
                Ui.Pump();
                Rosace rosace = Find<Rosace>(ptzControl);
                // A press at (60, 20) on the rosace starts a move in direction 0, and the release
                // at the same point stops it.
                Raise(rosace, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 60, 20, 0));
                Raise(rosace, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 60, 20, 0));
                Press(Find<VstButtonV02>(ptz, "BtnGo"));
                Assert.Equal(new[] { "start 0", "stop", "preset 1" }, log);
            });
        }

        [Fact]
        public void AlarmOutputButtonRaisesItsPin()
        {
            var dlg = Make<MainDlg2>();
            var pins = new List<long>();
            Shown(dlg, () =>
            {
                dlg.AlarmOutputClicked += (s, e) => pins.Add(e.nParam1);
                // Enables the alarm section button, whose press then shows the alarm panel.
                dlg.EnableButtonAlarmState(true);
                Press(Find<VstButtonV02>(dlg, "BtnSectionAlarm"));
                dlg.EnableSetAlarmPinStates(true);
                // The pin button is chosen while clicks are enabled; the click goes to its inner
                // PictureBox, which forwards it.
                VstAlarmButtonV01 pin3 = All(Find<MainPanelAlarm>(dlg)).OfType<VstAlarmButtonV01>().First(b => b.PinIndex == 3 && b.Clickable);
                Raise(pin3.Controls.OfType<PictureBox>().First(), "OnClick", EventArgs.Empty);
                // With pin setting off, the second click on the same pin adds nothing, so only one
                // 3 is logged.
                dlg.EnableSetAlarmPinStates(false);
                Raise(pin3.Controls.OfType<PictureBox>().First(), "OnClick", EventArgs.Empty);
                Assert.Equal(new long[] { 3 }, pins);
            });
        }

        [Fact]
        public void SettingsButtonRaisesButtonConfigWithDialogNumber()
        {
            var dlg = Make<MainDlg2>();
            var dialogs = new List<long>();
            Shown(dlg, () =>
            {
                dlg.ButtonConfig += (s, e) => dialogs.Add(e.DialogNo);
                // Clears any default buttons so the three added here are the only ones.
                dlg.RemoveAllCfgButtons();
                dlg.AddCfgButton("BTN_CAMERA", "Cameras", 1);
                dlg.AddCfgButton("BTN_ZONES", "Zones", 1);
                dlg.AddCfgButton("BTN_SYSTEM", "System", 2);
                // Single also checks that exactly one button carries the Zones caption.
                VstButtonV02 zones = All(Find<MainPanelSettingsBtns>(dlg)).OfType<VstButtonV02>().Single(b => b.Text == "Zones");
                // Zones was added with dialog number 1, which ButtonConfig reports as DialogNo.
                Raise(zones, "OnClick", EventArgs.Empty);
                Assert.Equal(new long[] { 1 }, dialogs);
            });
        }

        [Fact]
        public void PlaybackDayChoiceSliderTransportAndCameraSelection()
        {
            var dlg = Make<PlaybackDlg>();
            var log = new List<string>();
            Shown(dlg, () =>
            {
                TIME_ZONE_INFORMATION utc = new TIME_ZONE_INFORMATION();
                // A zeroed TIME_ZONE_INFORMATION makes local time equal UTC, so every day has
                // 86400 seconds and the slider ends at 86399.
                dlg.SetTimeZoneInfo(ref utc);
                dlg.DateTimeChanged += (s, e) => log.Add($"day {e.nYear}-{e.nMonth}-{e.nDay} {e.nMilliseconds}");
                dlg.ButtonPlayback += (s, e) => log.Add($"play {e.nParam1}x{e.nParam2}");
                dlg.ButtonCamera += (s, e) => log.Add("cam " + e.nParam1);
                VstSliderV01 slider = Find<VstSliderV01>(dlg, "Slider1");
                // Set before the day is chosen; the calendar selection then reports this 7200 s as
                // 7200000 ms on 2024-05-10.
                slider.Value = 7200;
                Find<VstCalendar>(dlg).CREATESELECTION(new DateTime(2024, 5, 10), true);
                Assert.Equal(86399, slider.Maximum);
                slider.Value = 3600;
                // Right steps the slider by one second, 3600 to 3601, reported as 3601000 ms.
                Raise(slider, "OnKeyDown", new KeyEventArgs(Keys.Right));
                PlayerButtons player = Find<PlayerButtons>(dlg);
                Press(Find<VstButtonV02>(player, "BtnPlay2"));
                Press(Find<VstButtonV02>(player, "BtnFfwd2"));
                dlg.SelectCameraCount(4);
                CameraSelector cams = Find<CameraSelector>(Find<MultiCameraSelector>(dlg));
                // The camera buttons are ordered by their int Tag; the third one raises "cam 2".
                Press(cams.Controls.OfType<VstButtonV02>().Where(b => b.Tag is int).OrderBy(b => (int)b.Tag).ElementAt(2));
                // The play entries come from the day selection, BtnPlay2 and BtnFfwd2, in the
                // order recorded around the two day changes.
                Assert.Equal(new[] { "play 1x1", "day 2024-5-10 7200000", "day 2024-5-10 3601000", "play 0x1", "play 2x2", "cam 2" }, log);
            });
        }

        [Fact]
        public void EventLogLoadsFiltersAndFindsAnEvent()
        {
            string file = Path.Combine(Path.GetTempPath(), "h001_log.txt");
            // A header line followed by two camera alarms and one system entry; the file is
            // rewritten on every run.
            File.WriteAllLines(file, new[] { "VSTLOGFILE 004",
                "08:00:00 +0000 C01 ALARM  EVT99 SUB00 door opened",
                "09:30:00 +0000 C02 ALARM  EVT99 SUB00 gate forced",
                "10:00:00 +0000 SYS GLOBAL EVT99 SUB00 disk check" });
            var dlg = Make<PlaybackDlg>();
            var times = new List<long>();
            Shown(dlg, () =>
            {
                TIME_ZONE_INFORMATION utc = new TIME_ZONE_INFORMATION();
                dlg.SetTimeZoneInfo(ref utc);
                dlg.DateTimeChanged += (s, e) => times.Add(e.nMilliseconds);
                EventLogWnd log = Find<EventLogWnd>(dlg);
                Func<int> load = () =>
                {
                    dlg.SetLogFileName(file);
                    Assert.True(dlg.LoadLogFileBegin());
                    // Loading goes in steps of 100 until Continue returns false; Done must follow
                    // before the lines are counted.
                    while (dlg.LoadLogFileContinue(100)) { }
                    dlg.LoadLogFileDone();
                    // load is called twice, so the same file is read again after the filter
                    // changes.
                    return (int)log.PrintLineGetCount();
                };
                Assert.Equal(3, load());
                Assert.Contains("gate forced", log.PrintLineGetAt(1));
                // Hiding system entries drops the 10:00 SYS GLOBAL line, leaving 2.
                dlg.SetSystemFilterCheck(false);
                Assert.Equal(2, load());
                DateTime today = DateTime.Today;
                // In the UTC zone, 09:40 today falls after the 09:30 entry, which the list selects
                // as index 1; nothing is added to times.
                dlg.SetUtcSliderTime(today.Year, today.Month, today.Day, 9, 40, 0, 0);
                Assert.Equal(1, Find<VstListBoxV01>(log).SelectedIndex);
                All(log).OfType<ListBox>().First().SelectedIndex = 0;
                // Picking row 0 by hand moves to its 08:00 entry: 8 × 3600 × 1000 = 28800000 ms
                // into the day.
                Assert.Equal(new long[] { 8 * 3600 * 1000L }, times);
            });
        }

        [Fact]
        public void ExportPanelRaisesVideoAndImageExportWithRangeQualityAndResolution()
        {
            var dlg = Make<PlaybackDlg>();
            var log = new List<string>();
            Shown(dlg, () =>
            {
                TIME_ZONE_INFORMATION tzi = Cet();
                dlg.SetTimeZoneInfo(ref tzi);
                dlg.ButtonExportVideo += (s, e) => log.Add("video");
                dlg.ButtonExportImage += (s, e) => log.Add("image");
                dlg.SliderQualityChanged += (s, e) => log.Add("quality " + e.nParam1);
                // Quality starts at 40; the slider's Right key below raises it to 41 and logs
                // "quality 41" once.
                dlg.SetQuality(40);
                dlg.SetResolution(1);
                // The dialog's export button shows the export panel, whose own BtnExport raises
                // the exports.
                Press(Find<VstButtonV02>(dlg, "BtnExport"));
                PlaybackPanelExport export = Find<PlaybackPanelExport>(dlg);
                Press(Find<VstButtonV02>(export, "BtnTypeVideo"));
                Find<VstDateTimePickerV01>(export, "dtStartDate").Value = new DateTime(2024, 7, 1);
                // 10:15 local on 1 July is summer time in Cet (UTC+2), so the start read back
                // below is 08:15 UTC.
                Find<VstDateTimePickerV01>(export, "dtStartTime").Value = new DateTime(2024, 7, 1, 10, 15, 0);
                Raise(Find<VstSliderV01>(export), "OnKeyDown", new KeyEventArgs(Keys.Right));
                Press(Find<VstButtonV02>(export, "BtnExport"));
                int y = 0, mo = 0, d = 0, h = 0, mi = 0, s2 = 0, ms = 0;
                dlg.GetExportStartUtcTime(ref y, ref mo, ref d, ref h, ref mi, ref s2, ref ms);
                Assert.Equal("2024-7-1 8:15", $"{y}-{mo}-{d} {h}:{mi}");
                Assert.Equal(41, dlg.GetQuality());
                Assert.Equal(1, dlg.GetResolution());
                // Switching to image type makes the next export raise ButtonExportImage instead of
                // ButtonExportVideo.
                Press(Find<VstButtonV02>(export, "BtnTypeImage"));
                Press(Find<VstButtonV02>(export, "BtnExport"));
                Assert.Equal(new[] { "quality 41", "video", "image" }, log);
            });
        }

        [Fact]
        public void LocalSetupEditsServersAndGroups()
        {
            var dlg = Make<LocalSetupDlg>();
            Shown(dlg, () =>
            {
                // The host's answers, as ElsaLix's LocalSetupForm gives them.
                dlg.ButtonAddServer += (s, e) => dlg.AddServer("New");
                // Each handler makes the change itself, so the list shows only what these calls
                // do.
                dlg.ButtonModifyServer += (s, e) => dlg.ModifyServer((int)e.nParam1, "Renamed");
                dlg.ButtonDeleteServer += (s, e) => dlg.DeleteServer((int)e.nParam1);
                dlg.SwitchOrderServer += (s, e) => dlg.SwapServers((int)e.nParam1, (int)e.nParam2);
                dlg.ButtonAddGroup += (s, e) => dlg.AddGroup("Group");
                foreach (string name in new[] { "A", "B", "C" }) dlg.AddServer(name);
                ConfigurableList servers = Find<ConfigurableList>(dlg, "ListServers");
                Press(Find<VstButtonV02>(servers, "BtnAdd"));
                servers.SelectLine(0);
                Press(Find<VstButtonV02>(servers, "BtnModify"));
                servers.SelectLine(2);
                Press(Find<VstButtonV02>(servers, "BtnDelete"));
                servers.SelectLine(1);
                Press(Find<VstButtonV02>(servers, "BtnUp"));
                Assert.Equal(new[] { "B", "Renamed", "New" }, Enumerable.Range(0, servers.GetLineCount()).Select(servers.GetLine));
                ConfigurableList groups = Find<ConfigurableList>(dlg, "ListGroups");
                Press(Find<VstButtonV02>(groups, "BtnAdd"));
                Assert.Equal("Group", groups.GetLine(0));
            });
        }

        [Fact]
        public void GroupSetupStepsThroughServersCamerasAndUser()
        {
            var dlg = Make<GroupSetupDlg>();
            bool accepted = false;
            Shown(dlg, () =>
            {
                dlg.ButtonAccept += (s, e) => accepted = true;
                // The host hands over the servers and their cameras, as GroupSetupForm does.
                foreach (string name in new[] { "A", "B", "C" }) dlg.AddServer(name);
                // The three cameras belong to server index 1, B.
                foreach (string name in new[] { "B1", "B2", "B3" }) dlg.AddCamera(1, name);
                dlg.SetGroupName("Lobby");
                dlg.SetGroupUsername("guard");
                dlg.SetGroupPassword("secret");
                Press(Find<VstButtonV02>(dlg, "BtnNext"));
                // The second page offers Next only once at least one server row exists.
                Assert.False(Find<VstButtonV02>(dlg, "BtnNext").Enabled);
                // The server dialog is modal: answer it from a timer, as a user would.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<GroupSetupServerForm>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    // Server 1 (B) with user op and password pw becomes the group's first row.
                    form.SetServer(1);
                    Find<VstTextBoxV01>(form, "tbUsername").Text = "op";
                    Find<VstTextBoxV01>(form, "tbPassword").Text = "pw";
                    Press(Find<VstButtonV02>(form, "BtnAccept"));
                };
                timer.Start();
                Press(Find<VstButtonV02>(Find<ConfigurableList>(dlg, "ListServers"), "BtnAdd"));
                Assert.Equal(1, dlg.GetGroupServerCount());
                Press(Find<VstButtonV02>(dlg, "BtnNext"));
                GroupSetupCamList cams = Find<GroupSetupCamList>(dlg);
                ConfigurableList available = Find<ConfigurableList>(cams, "ListAvailable");
                // The available list shows only the cameras of the row's server, B.
                Assert.Equal(new[] { "B1", "B2", "B3" }, Enumerable.Range(0, available.GetLineCount()).Select(available.GetLine));
                available.SelectLine(1);
                Press(Find<VstButtonV02>(available, "BtnAdd"));
                Press(Find<VstButtonV02>(dlg, "BtnFinish"));
                Assert.True(accepted);
                long nServer = 0, nCamera = 0;
                string sUser = "", sPassword = "";
                dlg.GetGroupServer(0, ref nServer, ref sUser, ref sPassword);
                Assert.Equal("1 op pw", $"{nServer} {sUser} {sPassword}");
                Assert.Equal(1, dlg.GetGroupCameraCount());
                dlg.GetGroupCamera(0, ref nServer, ref nCamera);
                Assert.Equal("0 1", $"{nServer} {nCamera}");
                Assert.Equal("guard", dlg.GetGroupUsername());
                // A row moved to another server drops the cameras chosen on the old one.
                Press(Find<VstButtonV02>(dlg, "BtnBack"));
                ConfigurableList rows = Find<ConfigurableList>(dlg, "ListServers");
                rows.SelectLine(0);
                // The second timer answers the modify dialog in the same way, choosing server 2
                // (C).
                Timer modify = new Timer { Interval = 100 };
                modify.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<GroupSetupServerForm>().FirstOrDefault();
                    if (form == null) return;
                    modify.Stop();
                    form.SetServer(2);
                    Press(Find<VstButtonV02>(form, "BtnAccept"));
                };
                modify.Start();
                Press(Find<VstButtonV02>(rows, "BtnModify"));
                dlg.GetGroupServer(0, ref nServer, ref sUser, ref sPassword);
                Assert.Equal(2, nServer);
                // Changing row 0 from B to C removes B2 from the group, leaving no cameras.
                Assert.Equal(0, dlg.GetGroupCameraCount());
            });
        }

        [Fact]
        public void NotificationsListAcknowledgeAndStep()
        {
            var dlg = Make<NotificationDlg>();
            var selected = new List<long>();
            Shown(dlg, () =>
            {
                dlg.NotificationSelected += (s, e) => selected.Add(e.nUtcTimeID);
                dlg.ListClear(0);
                // With an empty list, selecting the last entry raises nothing.
                dlg.ListSelectLast(true);
                Assert.Empty(selected);
                // FILETIME counts 100 ns ticks, so 10000000 is one second; the three entries lie
                // at t0, t0+1 s and t0+2 s.
                long t0 = new DateTime(2024, 1, 2, 8, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();
                for (int i = 0; i < 3; i++)
                    Assert.True(dlg.ListAddNew(t0 + i * 10000000L, i, 1, 0, i, -1, 30, 5).bAddedNew);
                NotificationPanel panel = Find<NotificationPanel>(dlg);
                // Selecting t0 from code adds nothing to selected.
                Assert.True(dlg.ListSelect(t0, 0, false));
                Press(Find<VstButtonV02>(panel, "BtnNext"));
                // Next selects t0+1 s; Ack acknowledges that entry and moves on to t0+2 s, and
                // Prev returns to t0+1 s.
                Press(Find<VstButtonV02>(panel, "BtnAck"));
                Press(Find<VstButtonV02>(panel, "BtnPrev"));
                Assert.True(dlg.ListIsAcked(t0 + 10000000L, 1));
                Assert.False(dlg.ListIsAcked(t0, 0));
                Assert.Equal(new[] { t0 + 10000000L, t0 + 20000000L, t0 + 10000000L }, selected);
                // A split button pressed while the host has locked the dialog changes nothing.
                var splits = new List<long>();
                dlg.SplitChanged += (s, e) => splits.Add(e.nParam1);
                SplitButtons split = Find<SplitButtons>(dlg);
                dlg.LockUI();
                Press(Find<VstButtonV02>(split, "BtnSplit1"));
                dlg.UnlockUI();
                Assert.Empty(splits);
                // The split mode after the locked press is 1.
                Assert.Equal(1, split.GetSplitMode());
            });
        }

        [Fact]
        public void PlaybackDayFollowsDaylightSavingChanges()
        {
            var dlg = Make<PlaybackDlg>();
            Shown(dlg, () =>
            {
                TIME_ZONE_INFORMATION tzi = Cet();
                dlg.SetTimeZoneInfo(ref tzi);
                // 31 March 2024 is the last Sunday of March, so the local day has 23 hours: 82800
                // s, maximum 82799.
                Find<VstCalendar>(dlg).CREATESELECTION(new DateTime(2024, 3, 31), true);
                VstSliderV01 slider = Find<VstSliderV01>(dlg, "Slider1");
                Assert.Equal(82799, slider.Maximum);
                // 01:30 UTC is 03:30 local in summer; local midnight is 23:00 UTC the day before,
                // so the slider sits 2.5 h in, at 9000 s.
                dlg.SetUtcSliderTime(2024, 3, 31, 1, 30, 0, 0);
                Assert.Equal(9000, slider.Value);
                Assert.Equal("03:30:00", Find<Label>(dlg, "labelTime").Text);
                SYSTEMTIME autumn = new SYSTEMTIME { Year = 2024, Month = 10, Day = 27 };
                // 27 October is the last Sunday of October, when one hour repeats: 25 × 3600 =
                // 90000 s.
                Assert.Equal(90000, DateTimeTools.GetSecondsInDate(ref autumn, ref tzi));
            });
        }

        [Fact]
        public void CaptionsLoadFromIniAndDefaultsStayWithoutIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h001_oem");
            Directory.CreateDirectory(Path.Combine(dir, "Captions"));
            // The section and key names differ in case from the dialog's ("buttons", "LABELS"),
            // and both are still matched.
            File.WriteAllText(Path.Combine(dir, "Captions", "ClientSetup.ini"),
                "[buttons]\r\nbtn_accept=Aceptar\r\n[LABELS]\r\nLB_SERVER_NAME=Servidor\r\n");
            var dlg = Make<LocalSetupDlg>();
            var other = Make<LocalSetupDlg>();
            Shown(dlg, () =>
            {
                dlg.LoadOemSkin(dir);
                other.LoadOemSkin(Path.Combine(Path.GetTempPath(), "h001_missing"));
                Assert.Equal("Aceptar", Find<VstButtonV02>(dlg, "BtnAccept").Text);
                // The ini has no key for this button, so its built-in caption stays.
                Assert.Equal("Cancel", Find<VstButtonV02>(dlg, "BtnCancel").Text);
                Assert.Equal("Servidor", Find<ConfigurableList>(dlg, "ListServers").Header);
                // A folder with no Captions file leaves the other dialog's captions as they were
                // built.
                Assert.Equal("Accept", Find<VstButtonV02>(other, "BtnAccept").Text);
            });
        }
    }
}

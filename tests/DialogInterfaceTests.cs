/*
 * Tests the DialogInterface pages and a few shared controls, each in isolation. Every test builds
 * a page inside Ui.Run, hosts it in a bare Form through Show, then feeds input through the
 * controls' protected On* methods or raw window messages. It checks the page's events and getters
 * afterwards. F reads private fields by name up the class hierarchy. Click, Pick, ClickLine and
 * WhenOpen reproduce, in turn, a key press on a button, a pick in a popup list, a click on a grid
 * line, and work inside a modal dialog. Each host form is disposed by its using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace Tests
{
    // The configuration pages of DialogInterface (002), driven through their own controls: buttons are
    // pressed and released, list entries picked as the popup list does, and the page's events and
    // getters read back.
    public class DialogInterfaceTests
    {
        /// <summary>
        /// The search climbs from the runtime type through every base type. A missing name throws
        /// MissingFieldException, and a field of another type fails the cast to T.
        /// </summary>
        static T F<T>(object o, string sName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, sName);
        }

        // Calls a protected On* method of a control, as its window would on input.
        static void Raise(Control c, string sMethod, EventArgs e)
        {
            // The method is looked up by the exact runtime type of e, so e must be exactly the
            // type the On* method takes, such as MouseEventArgs for OnMouseDown.
            c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Space press and release on the button; its ButtonClick is posted, so the queue is pumped.
        static void Click(VstButtonV02 b)
        {
            // A disabled button fails the test at once, with its name in the message.
            Assert.True(b.Enabled, b.Name + " is disabled");
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Ui.Pump(100);
        }

        static void Click(object o, string sButton) { Click(F<VstButtonV02>(o, sButton)); }

        // The combo is clicked open (it checks that the pointer is on it) and entry i of its popup list clicked.
        static void Pick(VstComboBoxV02 c, int i)
        {
            // The cursor is placed 5 pixels inside the combo's right edge and 5 pixels down, the
            // same point the mouse events below carry.
            Cursor.Position = c.PointToScreen(new System.Drawing.Point(c.Width - 5, 5));
            Ui.Pump(30);
            Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, c.Width - 5, 5, 0));
            Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, c.Width - 5, 5, 0));
            Ui.Pump(100);
            // The popup's inner WinForms ListBox is reached through two fields that share the name
            // m_oListBox.
            ListBox oList = F<ListBox>(F<VstListBoxV01>(c, "m_oListBox"), "m_oListBox");
            System.Drawing.Rectangle r = oList.GetItemRectangle(i);
            foreach (int nMsg in new[] { 0x201, 0x202 })    // WM_LBUTTONDOWN, WM_LBUTTONUP
            {
                // lParam packs y in the high word and x in the low word. An item at X 0, Y 16
                // gives (19 << 16) | 5. wParam is 1 on the button-down message and 0 on the
                // button-up.
                Message m = Message.Create(oList.Handle, nMsg, (IntPtr)(nMsg == 0x201 ? 1 : 0), (IntPtr)(((r.Y + 3) << 16) | (r.X + 5)));
                // WndProc is found on Control as a non-public method and invoked directly, so the
                // list box handles both messages synchronously, as if they came from its window.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oList, new object[] { m });
            }
            Ui.Pump();
        }

        // A click on line n of the list's grid.
        static void ClickLine(ConfigurableList list, int n)
        {
            // The grid keeps its line controls in m_oList. An index past its end throws.
            Raise(F<List<VstGridLineV01>>(F<VstGridV01>(list, "Grid1"), "m_oList")[n], "OnClick", EventArgs.Empty);
        }

        static Form Show(Control oPage)
        {
            // The host form's client area takes the page's size, so the page fits without
            // scrolling.
            var f = new Form { ClientSize = oPage.Size };
            f.Controls.Add(oPage);
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// SimpleEventArgs give "nParam1,nParam2", StringEventArgs give "nParam1,text", and any
        /// other type gives an empty string.
        /// </summary>
        static string Args(EventArgs e)
        {
            var s = e as SimpleEventArgs;
            if (s != null) return s.nParam1 + "," + s.nParam2;
            var t = e as StringEventArgs;
            return t != null ? t.nParam1 + "," + t.oString : "";
        }

        [Fact]
        public void CameraSelectorPicksACameraOrSystem()
        {
            Ui.Run(() =>
            {
                var g = new GeneralDlg();
                var sel = F<ConfigCameraSelector>(g, "configCameraSelector1");
                // The system button must be made visible before it can be clicked.
                sel.SystemButtonVisible = true;
                var log = new List<string>();
                g.ButtonCamera += (s, e) => log.Add("camera " + e.nParam1);
                sel.ButtonSystem += (s, e) => log.Add("system");
                using (Show(g))
                {
                    var cams = F<CameraSelector>(sel, "cameraSelector1");
                    // Button 2 of the camera array selects camera 2 and raises ButtonCamera on the
                    // page.
                    Click(F<CameraSelector.BtnArray>(cams, "MyControlArray")[2]);
                    Assert.Equal(2, sel.GetSelectedCamera());
                    Click(sel, "btnSystem");
                    Assert.True(sel.IsSystemButtonSelected());
                    // With the system button selected, the selector reports no camera, as -1.
                    Assert.Equal(-1, sel.GetSelectedCamera());
                    Assert.Equal(new[] { "camera 2", "system" }, log);
                    Assert.True(sel.GetVideoWnd() != IntPtr.Zero);
                }
            });
        }

        [Fact]
        public void ZoneDlgZoneTypePatternZonesAndDrawEditPtz()
        {
            Ui.Run(() =>
            {
                var z = new ZoneDlg();
                var log = new List<string>();
                // The handler passes the requested type back through SetZoneType, so GetZoneType
                // below shows the button press.
                z.ButtonZoneType += (s, e) => { log.Add("type " + e.nParam1); z.SetZoneType((int)e.nParam1); };
                z.PatternChanged += (s, e) => log.Add("pattern " + e.nParam1);
                z.ZoneAdded += (s, e) => log.Add("added " + Args(e));
                z.ZoneDeleted += (s, e) => log.Add("deleted " + e.nParam1);
                z.ZoneSwitchOrder += (s, e) => log.Add("order " + Args(e));
                z.ZoneSelected += (s, e) => log.Add("selected " + e.nParam1);
                z.ButtonDraw += (s, e) => log.Add("draw");
                z.ButtonEdit += (s, e) => log.Add("edit");
                z.ButtonPositionning += (s, e) => log.Add("ptz");
                using (Show(z))
                {
                    Click(z, "BtnDetection");
                    Assert.Equal(1, z.GetZoneType());
                    Assert.True(F<VstButtonV02>(z, "BtnDetection").Pushed);

                    var panel = F<ZonePanelDetection>(F<ZonePanel>(z, "zonePanel1"), "panelDetection1");
                    // The pattern list is rebuilt with two entries, so entry 1 of the combo is
                    // Night.
                    z.ClearPatternList();
                    z.AddPattern("Day");
                    z.AddPattern("Night");
                    Pick(F<VstComboBoxV02>(panel, "comboPattern"), 1);
                    Assert.Equal(1, z.GetPattern());

                    var list = F<ConfigurableList>(panel, "List1");
                    // Two adds raise ZoneAdded for indexes 0 and 1. The second one is logged as
                    // added 1,Zone 2.
                    Click(list, "BtnAdd");
                    Click(list, "BtnAdd");
                    string s1 = null, s2 = null;
                    Assert.True(z.GetZoneName(0, ref s1) && z.GetZoneName(1, ref s2));
                    // BtnUp moves the second zone to the top, logged as order 1,0, so name 0
                    // becomes s2.
                    Click(list, "BtnUp");
                    string t1 = null;
                    z.GetZoneName(0, ref t1);
                    Assert.Equal(s2, t1);
                    ClickLine(list, 1);
                    Click(list, "BtnDelete");
                    Assert.Equal(2, list.GetLineCount());

                    // Draw reports 1 through GetDrawButton. Edit then turns editing mode on and
                    // Ptz turns it off.
                    Click(panel, "BtnDraw");
                    Assert.Equal(1, z.GetDrawButton());
                    Click(panel, "BtnEdit");
                    Assert.True(z.GetEditingMode());
                    Click(panel, "BtnPtz");
                    Assert.False(z.GetEditingMode());
                }
                Assert.Equal("type 1", log[0]);
                Assert.Contains("pattern 1", log);
                Assert.Contains("added 1,Zone 2", log);
                Assert.Contains("selected 0", log);
                Assert.Contains("order 1,0", log);
                Assert.Contains("deleted 0", log);
                // The three tool buttons must raise their events in the order they were clicked,
                // after every list event.
                Assert.Equal(new[] { "draw", "edit", "ptz" }, log.Skip(log.Count - 3));
            });
        }

        [Fact]
        public void GeneralDlgCameraTypePickAndNetworkBrandLimitsPtzMode()
        {
            Ui.Run(() =>
            {
                var g = new GeneralDlg();
                int nChanged = 0;
                g.CaptureTypeChanged += (s, e) => nChanged++;
                using (Show(g))
                {
                    // Entry 2 of the camera type combo is picked, and exactly one
                    // CaptureTypeChanged is raised.
                    Pick(F<VstComboBoxV02>(g, "comboCameraType"), 2);
                    Assert.Equal(2, g.GetCameraType());
                    Assert.Equal(1, nChanged);
                    // Entry 1 is the PTZ type, which the PTZ mode settings below need.
                    Pick(F<VstComboBoxV02>(g, "comboCameraType"), 1);

                    // With brand 1, model 0 and protocol 0 selected, the unidirectional absolute
                    // mode can be set and read back.
                    g.SetBrand(1); g.SetModel(0); g.SetProtocol(0);
                    g.SetPtzMode(ComboPtzMode.PTZ_MODE_UNIDIR_ABSOLUTE);
                    Assert.Equal(ComboPtzMode.PTZ_MODE_UNIDIR_ABSOLUTE, g.GetPtzModeEx());

                    // The connection type is set to 0 first, so the switch to 1 can only come from
                    // the brand change.
                    g.ConnectionType = 0;

                    // A network brand (Axis, 5) puts the connection on the network.
                    g.SetBrand(5);
                    Assert.Equal(1, g.ConnectionType);
                    // Relative only: the unidirectional mode is no longer offered.
                    Assert.Equal(ComboPtzMode.PTZ_MODE_RELATIVE, g.GetPtzModeEx());
                }
            });
        }

        // Runs the action on the first modal form of type T once a click has opened it.
        static void WhenOpen<T>(Control oOn, Action<T> action) where T : Form
        {
            // The action is posted rather than run now. If no modal form of type T is open yet, it
            // posts itself again. A modal dialog's own loop pumps these posts, so the action runs
            // inside ShowDialog. It must therefore be registered before the click that opens the
            // dialog.
            oOn.BeginInvoke((MethodInvoker)delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Modal);
                if (f == null) WhenOpen(oOn, action); else action(f);
            });
        }

        [Fact]
        public void ProfileDlgChoicesAndSensitivityDialog()
        {
            Ui.Run(() =>
            {
                var p = new ProfileDlg();
                using (Show(p))
                {
                    // Each value is set and read back: tour 1, home preset 0, return time 2,
                    // tracking mode 1 and zoom behavior 3.
                    p.ClearTourList(); p.AddTour("T1"); p.AddTour("T2"); p.SetTour(1);
                    p.ClearHomePresetList(); p.AddHomePreset("Home"); p.SetHomePreset(0);
                    p.ReturnHomeTime = 2; p.TrackingMode = 1; p.SetZoomBehavior(3);
                    Assert.Equal(new[] { 1, 0, 2, 1, 3 }, new[] { p.GetTour(), p.GetHomePreset(), p.ReturnHomeTime, p.TrackingMode, p.GetZoomBehavior() });

                    // Object sensitivity is enabled and the person level set to 2, which the
                    // dialog should show on opening.
                    p.SensitivityPerson = 2;
                    p.EnableObjectSensitivity(true);
                    int nShown = -1;
                    // The action records the level the dialog opened with, sets new levels and
                    // accepts.
                    WhenOpen<SensitivityForm>(p, f =>
                    {
                        nShown = f.SensitivityPerson;
                        f.SensitivityPerson = 4;
                        f.LuminosityFilterLevel = 1;
                        Click(f, "BtnAccept");
                    });
                    // The click opens SensitivityForm modally. The queued action runs inside it,
                    // so by the asserts the dialog has closed.
                    Click(p, "BtnAdvancedAnalysis");
                    Assert.Equal(2, nShown);
                    Assert.Equal(4, p.SensitivityPerson);
                    Assert.Equal(1, p.LuminosityFilterLevel);

                    // Cancel leaves the levels as they were.
                    WhenOpen<SensitivityForm>(p, f => { f.SensitivityPerson = 0; Click(f, "BtnCancel"); });
                    // The dialog is set to 0 and then cancelled, so the page keeps the 4 accepted
                    // before.
                    Click(p, "BtnAdvancedAnalysis");
                    Assert.Equal(4, p.SensitivityPerson);
                }
            });
        }

        [Fact]
        public void AlarmDlgInputsAndFixedAndVariableOutputs()
        {
            Ui.Run(() =>
            {
                var a = new AlarmDlg();
                using (Show(a))
                {
                    // Four inputs and four outputs are made available before any of them is set.
                    a.SetAvailableAlarmInputCount(4);
                    a.SetAvailableAlarmOutputCount(4);
                    a.ClearPresetList(); a.AddPreset("P1"); a.AddPreset("P2");
                    // Input 2 is given recording on, mail off, action 1 and parameter 1, and
                    // GetAlarmInput returns the same four values.
                    a.SetAlarmInput(2, true, false, 1, 1);
                    bool bRec = false, bMail = true; int nAction = 0, nParam = 0;
                    Assert.True(a.GetAlarmInput(2, ref bRec, ref bMail, ref nAction, ref nParam));
                    Assert.Equal("True False 1 1", string.Join(" ", bRec, bMail, nAction, nParam));

                    Click(a, "BtnOutput");
                    // Output 3 gets relay mask 0x5 and action mask 0x0A, so they read back as 5
                    // and 10 in decimal, with presence 4.
                    a.SetAlarmOutputFixed(3, 0x5, 0x0A, 4);
                    ulong nRelays = 0; uint nActions = 0; int nPresence = 0;
                    a.GetAlarmOutputFixed(3, ref nRelays, ref nActions, ref nPresence);
                    Assert.Equal("5 10 4", string.Join(" ", nRelays, nActions, nPresence));

                    // Type 0 gets one pattern and one zone, index 0 each, which the variable
                    // outputs below refer to.
                    a.AddZonePattern(0, "Day"); a.AddZone(0, 0, "Door");
                    a.EnableAlarmOutputVariable(true);
                    // BtnAdd adds one row and AddAlarmOutputVariable a second, so the count is 2
                    // and the added row is index 1.
                    Click(a, "BtnAdd");
                    a.AddAlarmOutputVariable(0, 0, 0, 2, 0x3, 0x01, 5);
                    Assert.Equal(2, a.GetAlarmOutputVariableCount());
                    int nType = 0, nPattern = 0, nZone = 0, nObject = 0;
                    a.GetAlarmOutputVariable(1, ref nType, ref nPattern, ref nZone, ref nObject, ref nRelays, ref nActions, ref nPresence);
                    Assert.Equal("0 0 0 2 3 1 5", string.Join(" ", nType, nPattern, nZone, nObject, nRelays, nActions, nPresence));
                    // Delete removes one row, leaving 1, so the next add again becomes index 1.
                    Click(a, "BtnDelete");
                    Assert.Equal(1, a.GetAlarmOutputVariableCount());
                    // A pattern and zone that the type does not have are clamped to its last ones.
                    a.AddAlarmOutputVariable(0, 1, 1, 2, 0x3, 0x01, 5);
                    a.GetAlarmOutputVariable(1, ref nType, ref nPattern, ref nZone, ref nObject, ref nRelays, ref nActions, ref nPresence);
                    Assert.Equal("0 0 0 2 3 1 5", string.Join(" ", nType, nPattern, nZone, nObject, nRelays, nActions, nPresence));
                }
            });
        }

        [Fact]
        public void BridgeDlgCalibrationPoints()
        {
            Ui.Run(() =>
            {
                var b = new BridgeDlg();
                var log = new List<string>();
                b.PointAdded += (s, e) => log.Add("added " + Args(e));
                b.PointSet += (s, e) => log.Add("set " + e.nParam1);
                b.PointDeleted += (s, e) => log.Add("deleted " + e.nParam1);
                using (Show(b))
                {
                    // The bridge is enabled first, so its point list and test mode can be used.
                    b.SetCheckEnableBridge(true);
                    var list = F<ConfigurableList>(b, "List1");
                    var test = F<VstButtonV02>(b, "BtnTestMode");
                    // Two points leave test mode disabled. A third enables it.
                    Click(list, "BtnAdd"); Click(list, "BtnAdd");
                    Assert.False(test.Enabled);
                    Click(list, "BtnAdd");
                    Assert.True(test.Enabled);
                    // Points are named from 1 upward, so index 2 is Point 3.
                    Assert.Equal("Point 3", b.GetPointName(2));
                    b.SelectPoint(1);
                    // With point 1 selected, BtnCustom1 raises PointSet for it. The following
                    // Delete removes it and leaves two points, so test mode is disabled again.
                    Click(list, "BtnCustom1");
                    Click(list, "BtnDelete");
                    Assert.False(test.Enabled);
                }
                Assert.Equal(new[] { "added 0,Point 1", "added 1,Point 2", "added 2,Point 3", "set 1", "deleted 1" }, log);
            });
        }

        [Fact]
        public void WizardPanelCameraAndRecord()
        {
            Ui.Run(() =>
            {
                var w = new WizardPanelCamera();
                using (Show(w))
                {
                    // Camera type, name, ID, port, baud rate and tracking type are set and read
                    // back unchanged.
                    w.SetCameraType(1);
                    w.CameraName = "Gate";
                    w.CameraID = 12; w.Port = 2; w.BaudRate = 3;
                    w.SetTrackingType(3);
                    Assert.Equal("1 Gate 12 2 3 3", string.Join(" ", w.GetCameraType(), w.CameraName, w.CameraID, w.Port, w.BaudRate, w.GetTrackingType()));
                }
                var r = new WizardPanelRecord();
                using (Show(r))
                {
                    r.SetEnableMode(2);
                    // The recording drives are a bitmask: 4 | 16 = 20, and it is read back as the
                    // same value.
                    r.SetRecordingDrives(4 | 16);
                    Assert.Equal(2, r.GetEnableMode());
                    Assert.Equal(4 | 16, r.GetRecordingDrives());
                    // Choosing "disabled" switches the drive list off.
                    var rb = F<VstRadioButtonV01>(r, "rbOptionDisable");
                    // Checking the disable option sets the enable mode to 0 and disables the drive
                    // list.
                    rb.Checked = true;
                    Assert.Equal(0, r.GetEnableMode());
                    Assert.False(F<Control>(r, "ListDrives").Enabled);
                }
            });
        }

        [Fact]
        public void ScheduleGridWeekByHourEditing()
        {
            Ui.Run(() =>
            {
                var s = new ScheduleGrid();
                using (Show(s))
                {
                    var grid = F<DataGridView>(s, "Grid1");
                    // The grid has one column per hour and one row per day. GetCell takes the hour
                    // first, so (23, 6) is the last hour of the last day.
                    Assert.Equal(24, grid.ColumnCount);
                    Assert.Equal(7, grid.RowCount);
                    s.ClearSelection();
                    Assert.True(s.IsSelectionEmpty());
                    Assert.Null(s.GetCell(0, 0));
                    // A click on an hour's column header selects that hour on all seven days.
                    Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    Assert.Equal(7, grid.SelectedCells.Count);
                    s.ModifySelection("R", "Record", System.Drawing.Color.White, System.Drawing.Color.Red);
                    s.SetCell(23, 6, "E", "Event", System.Drawing.Color.White, System.Drawing.Color.Blue);
                    // The marking fills hour 5 on days 0 and 6, and SetCell marks only hour 23 of
                    // day 6.
                    Assert.Equal("R R E", string.Join(" ", s.GetCell(5, 0), s.GetCell(5, 6), s.GetCell(23, 6)));
                    // Hour 24 is out of range and reads as null.
                    Assert.Null(s.GetCell(24, 0));
                    s.ClearSelection();
                    Assert.True(s.IsSelectionEmpty());
                }
            });
        }

        [Fact]
        public void ActivationAddDlgRegistrationFields()
        {
            Ui.Run(() =>
            {
                var d = new CommonInterface.ActivationAddDlg();
                int nActivate = 0;
                d.ButtonActivateOnline += (s, e) => nActivate++;
                using (Show(d))
                {
                    // Registration is switched on, which enables the name fields.
                    d.RegisterCheck = true;
                    Assert.True(F<Control>(d, "tbFirstName").Enabled);
                    d.CertificateCode = "ABCDEFGH12345678";
                    Click(d, "BtnActivate");
                    Assert.Equal(1, nActivate);
                    // The 16-character code is read back with a hyphen between its two 8-character
                    // halves, as ABCDEFGH-12345678.
                    Assert.Equal("ABCDEFGH-12345678", d.CertificateCode);
                    d.RegisterCheck = false;
                    Assert.False(F<Control>(d, "tbFirstName").Enabled);
                }
            });
        }

        [Fact]
        public void PatternDlgAddRenameDeleteReorderUpToItsLimit()
        {
            Ui.Run(() =>
            {
                var p = new PatternDlg();
                var log = new List<string>();
                p.PatternAdded += (s, e) => log.Add("added " + Args(e));
                p.PatternDeleted += (s, e) => log.Add("deleted " + e.nParam1);
                p.SwitchOrder += (s, e) => log.Add("order " + Args(e));
                using (Show(p))
                {
                    // The captions are set before any add, since added lines take their default
                    // names from them, such as New Tour 2.
                    p.SetStrings("Tours", "New Tour", "Tour Name");
                    p.SetListLimit(3, "Full", "No more than 3");
                    // Gate is added programmatically. The log starts at index 1, so this add
                    // raises no PatternAdded.
                    p.AddPattern("Gate");
                    var list = F<ConfigurableList>(p, "List1");
                    Click(list, "BtnAdd");
                    Click(list, "BtnAdd");
                    Assert.Equal(3, p.GetPatternCount());
                    // The fourth add meets the limit: the page shows its message and adds nothing.
                    string sMessage = null;
                    // The first modal form is taken to be the limit message. Its title is read and
                    // it is closed, so the click below can return.
                    WhenOpen<Form>(p, f => { sMessage = F<Label>(f, "labelTitle").Text; f.Close(); });
                    Click(list, "BtnAdd");
                    Assert.Equal(3, p.GetPatternCount());
                    Assert.Equal("Full", sMessage);

                    // Renaming edits the name cell in place.
                    F<VstGridV01>(list, "Grid1").SetText(2, 1, "Night round");
                    // BtnUp moves the renamed pattern from index 2 to 1, logged as order 2,1, so
                    // index 2 now holds New Tour 2.
                    Click(list, "BtnUp");
                    string s0 = null;
                    Assert.True(p.GetPatternName(1, ref s0));
                    Assert.Equal("Night round", s0);
                    p.GetPatternName(2, ref s0);
                    Assert.Equal("New Tour 2", s0);
                    // Delete removes index 1, logged as deleted 1, leaving two patterns.
                    Click(list, "BtnDelete");
                    Assert.Equal(2, p.GetPatternCount());
                }
                Assert.Equal(new[] { "added 1,New Tour 2", "added 2,New Tour 3", "order 2,1", "deleted 1" }, log);
            });
        }

        [Fact]
        public void FtpSettingsDlgSwitchesLockTheirFieldsAndAcceptIsRaised()
        {
            Ui.Run(() =>
            {
                var d = new FtpSettingsDlg();
                int nAccept = 0;
                d.ButtonAccept += (s, e) => nAccept++;
                using (Show(d))
                {
                    d.EnableFtpNotifications = true;
                    // With notifications on and the alternate server off, only the alternate
                    // address field is disabled.
                    d.UseAlternateServer = false;
                    Assert.False(F<Control>(d, "tbAddress2").Enabled);
                    Assert.True(F<Control>(d, "tbAddress1").Enabled);
                    // One click on Accept raises ButtonAccept once.
                    Click(d, "BtnAccept");
                    Assert.Equal(1, nAccept);
                    // Switching notifications off locks every field but the switch itself.
                    d.EnableFtpNotifications = false;
                    Assert.False(F<Control>(d, "tbAddress1").Enabled);
                }
            });
        }

        [Fact]
        public void CaptionsComeFromTheOemIniFileWithDefaultsForMissingKeys()
        {
            // A fresh directory under the temp path keeps the test apart from any other run. The
            // finally block deletes it recursively.
            string sDir = Path.Combine(Path.GetTempPath(), "h002oem" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sDir, "Captions"));
            // The file sets a label, one camera type, one PTZ mode and one button caption, spread
            // over two sections.
            File.WriteAllText(Path.Combine(sDir, "Captions", "General.ini"),
                "[labels]\r\nlb_camera_name=Nom:\r\nLB_CAMERA_TYPE_PTZ=Dome\r\nLB_PTZ_MODE_RELATIVE=Relatif\r\n[BUTTONS]\r\nBTN_ACCEPT=Valider\r\n");
            try
            {
                Ui.Run(() =>
                {
                    var g = new GeneralDlg();
                    using (Show(g))
                    {
                        // The skin is loaded after the page is shown, so the captions change on
                        // live controls.
                        g.LoadOemSkin(sDir);
                        Assert.Equal("Nom:", F<Control>(g, "lbCameraName").Text);
                        Assert.Equal("Valider", F<VstButtonV02>(g, "BtnAccept").Text);
                        var types = F<VstComboBoxV02>(g, "comboCameraType");
                        // Only the PTZ type has a key, so it becomes Dome. Entries 0 and 2 keep
                        // their default captions None and Fixed.
                        Assert.Equal("None Dome Fixed", string.Join(" ", types.GetString(0), types.GetString(1), types.GetString(2)));
                        var modes = F<VstComboBoxV02>(F<ComboPtzMode>(g, "comboPtzMode"), "comboMode");
                        // The PTZ mode captions sit in the inner comboMode of the ComboPtzMode
                        // control, and one of them must read Relatif.
                        Assert.Contains("Relatif", Enumerable.Range(0, modes.GetCount()).Select(i => modes.GetString(i)));
                    }
                });
            }
            finally { Directory.Delete(sDir, true); }
        }
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ElsaLix;
using Xunit;

namespace Tests
{
    // The playback window of the main client (006) as its main window opens it, against the stand-in server's recording
    // (server.txt: events at 08:15 (camera 1, motion), 09:30 (camera 2, signal lost) and 17:45 (camera 3, motion) on
    // 2026-12-01 UTC). Every step goes through the input event of the control the user uses.
    public unsafe class ElsaLixPlaybackTests
    {
        static readonly DateTime Day = new DateTime(2026, 12, 1);

        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        // Raises a control's own input event (OnMouseDown, OnKeyUp, OnClick ...).
        static void Raise(object c, string sMethod, EventArgs e)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static void Mouse(object c, string sMethod, int x, int y) { Raise(c, sMethod, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

        // Space press and release on a skinned button: its ButtonClick is posted and runs once the UI thread goes on
        // (pumped here unless the button opens a modal dialog, which must run after this call).
        static void Press(object oButton, bool bPump = true)
        {
            Ui.Run(() =>
            {
                Raise(oButton, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Raise(oButton, "OnKeyUp", new KeyEventArgs(Keys.Space));
                if (bPump) Ui.Pump(300);
            });
        }

        // Logs on from the command line, presses the main window's playback button; returns the playback window.
        static PlaybackForm Open(out MainForm f)
        {
            Ui.SampleClientConfiguration();
            MainForm m = f = Ui.Run(() => { MainForm o = new MainForm(true, "Stub Server", "127.0.0.1", "5000", "admin", "admin", "1"); o.Show(); return o; });
            Assert.True(Ui.WaitFor(() => ((ClientInterface.MainDlg2)Field(m, "UIMainDlg")).Status == "Connected", 15000), "not connected");
            Press(Ui.Run(() => Field(Field(m, "UIMainDlg"), "BtnPlayback")), false);
            PlaybackForm p = null;
            Assert.True(Ui.WaitFor(() => (p = (PlaybackForm)Application.OpenForms["PlaybackForm"]) != null && p.Visible, 10000), "no playback window");
            Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog"), 10000), "first log not loaded");
            return p;
        }

        static void Closed(MainForm f, PlaybackForm p)
        {
            // an icon shown for a moment (skip, replay) is put back by the dialog's timer, which after a close would
            // reach the disposed video windows
            if (p != null) Ui.WaitFor(() => p.IsDisposed || !(bool)Field(Dlg(p), "m_bMustResetPlaybackIcon"));
            if (p != null && Ui.Run(() => !p.IsDisposed)) Press(Ui.Run(() => Field(Dlg(p), "BtnClose")));
            Ui.WaitFor(() => p == null || p.IsDisposed, 5000);
            Ui.Run(() => { f.Close(); Ui.Pump(300); f.Close(); Ui.Pump(300); if (!f.IsDisposed) f.Dispose(); });
        }

        static object Dlg(PlaybackForm p) { return Field(p, "UIPlaybackDlg1"); }

        static object Panel(PlaybackForm p) { return Field(Dlg(p), "playbackPanel1"); }

        static object Export(PlaybackForm p) { return Field(Panel(p), "playbackPanelExport1"); }

        static object ExportControl(PlaybackForm p, string sName) { return Ui.Run(() => Field(Export(p), sName)); }

        // The list box inside the event log window.
        static ListBox LogList(PlaybackForm p)
        {
            return (ListBox)Field(Field(Field(Field(Panel(p), "playbackPanelLog1"), "eventLogWnd1"), "ListBox1"), "m_oListBox");
        }

        static string[] Log(PlaybackForm p) { return Ui.Run(() => LogList(p).Items.Cast<object>().Select(o => o.ToString()).ToArray()); }

        // A click on a line of the event log.
        static void PickEvent(PlaybackForm p, int nLine)
        {
            Ui.Run(() =>
            {
                Rectangle r = LogList(p).GetItemRectangle(nLine);
                Mouse(LogList(p), "OnMouseDown", r.X + 20, r.Y + r.Height / 2);
                Mouse(LogList(p), "OnMouseUp", r.X + 20, r.Y + r.Height / 2);
            });
        }

        // A click on a day of the calendar (shown at that day's month); the log of the day is downloaded.
        static void PickDay(PlaybackForm p, DateTime day, bool bWait = true)
        {
            Ui.Run(() =>
            {
                GalraRo.VstCalendar c = (GalraRo.VstCalendar)Field(Panel(p), "vstCalendar1");
                c.SelectDate(day);
                Ui.Pump(100);
                Rectangle r = (Rectangle)Call(c, "DATERECT", day), m = (Rectangle)((ArrayList)Field(c, "LISTR"))[0];
                Mouse(c, "OnMouseDown", r.X + r.Width / 2, m.Y + r.Y + r.Height / 2);
            });
            if (bWait) Assert.True(Ui.WaitFor(() => ((Control)Dlg(p)).Enabled && !(bool)Field(p, "m_bDownloadingLog"), 10000), "log download did not end");
        }

        // UTC time of the last frame the server sent to window nPos (CVstTime: +48 UTC FILETIME).
        static DateTime FrameTime(PlaybackForm p, int nPos)
        {
            return DateTime.FromFileTimeUtc(Ui.Run(() =>
            {
                GCHandle h = GCHandle.Alloc(Field(p, "m_pCurrentFrameTime"), GCHandleType.Pinned);
                try { return *(long*)(((byte**)h.AddrOfPinnedObject())[nPos] + 48); } finally { h.Free(); }
            }));
        }

        // Seconds the frame time of window 0 moves in one second of playback.
        static double Moved(PlaybackForm p)
        {
            DateTime t = FrameTime(p, 0);
            Thread.Sleep(1000);
            return (FrameTime(p, 0) - t).TotalSeconds;
        }

        // The player buttons: Play, Pause, Ffwd, Rew, Skip, Replay.
        static void Player(PlaybackForm p, string sButton) { Press(Ui.Run(() => Field(Field(Dlg(p), "playerButtons1"), "Btn" + sButton + "2"))); }

        // Answers the save dialog the program opens with a file name and its Save button.
        static void SaveAs(string sFile)
        {
            Form d = null;
            Assert.True(Ui.WaitFor(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null), "no save dialog");
            Ui.Run(() =>
            {
                object fd = Field(d, "owner");
                ((ComboBox)Field(fd, "fileNameComboBox")).Text = sFile;
                Raise(Field(fd, "openSaveButton"), "OnClick", EventArgs.Empty);
            });
        }

        // Presses Export... of the export page and answers the save dialog.
        static void ExportTo(PlaybackForm p, string sFile)
        {
            Press(ExportControl(p, "BtnExport"), false);
            SaveAs(sFile);
        }

        static readonly System.Collections.Generic.List<string> m_oTempFiles = new System.Collections.Generic.List<string>();

        // A file name in the temporary folder, deleted at the end of the test.
        static string Temp(string sExt)
        {
            string s = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + sExt);
            m_oTempFiles.Add(s);
            return s;
        }

        // Width, height and the RGB pixels (row by row from the top) of a 24-bit BMP file.
        static int[,] Bmp(string sFile)
        {
            byte[] b = File.ReadAllBytes(sFile);
            int w = BitConverter.ToInt32(b, 18), h = BitConverter.ToInt32(b, 22), row = (w * 3 + 3) & ~3;
            int[,] px = new int[w, h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    px[x, y] = BitConverter.ToInt32(new byte[] { b[54 + (h - 1 - y) * row + x * 3], b[55 + (h - 1 - y) * row + x * 3], b[56 + (h - 1 - y) * row + x * 3], 0 }, 0);
            return px;
        }

        // Runs a test in the playback window (moved first to the stand-in's recording day at its first event, 08:15),
        // then closes it and the main window and deletes the test's files.
        static void InPlayback(bool bAtFirstEvent, Action<PlaybackForm> test)
        {
            MainForm f;
            PlaybackForm p = Open(out f);
            try
            {
                if (bAtFirstEvent)
                {
                    PickDay(p, Day);
                    PickEvent(p, 0);
                    Assert.True(Ui.WaitFor(() => FrameTime(p, 0) == new DateTime(2026, 12, 1, 8, 15, 0, DateTimeKind.Utc), 3000), "not at the first event");
                }
                test(p);
            }
            finally
            {
                Closed(f, p);
                m_oTempFiles.ForEach(File.Delete);
                m_oTempFiles.Clear();
            }
        }

        [Fact]
        public void PlaysPausesWindsAndSteps()
        {
            InPlayback(true, p =>
            {
                Player(p, "Play");
                Assert.InRange(Moved(p), 0.4, 2.0);
                Player(p, "Pause");
                Assert.InRange(Moved(p), -0.3, 0.3);
                foreach (int nSpeed in new[] { 2, 4, 8 })
                {
                    Player(p, "Ffwd");
                    Assert.InRange(Moved(p), nSpeed * 0.4, nSpeed * 2.0);
                }
                foreach (int nSpeed in new[] { 2, 4, 8 })
                {
                    Player(p, "Rew");
                    Assert.InRange(Moved(p), -nSpeed * 2.0, -nSpeed * 0.4);
                }
                Player(p, "Pause");
                DateTime t0 = FrameTime(p, 0);
                Player(p, "Skip");
                Assert.Equal(t0.AddSeconds(30), FrameTime(p, 0));
                Player(p, "Replay");
                Assert.Equal(t0, FrameTime(p, 0));
            });
        }

        [Fact]
        public void FourCamerasClickedIntoTheFourWindowsPlayInStepUnderTheirNames()
        {
            InPlayback(true, p =>
            {
                DateTime t0 = FrameTime(p, 0);
                Press(Ui.Run(() => Field(Field(Dlg(p), "splitButtons1"), "BtnSplit4")));
                IList oWindows = Ui.Run(() => (IList)Field(Field(Dlg(p), "videoSplitWnd1"), "MyControlArray"));
                for (int i = 1; i < 4; i++)
                {
                    // a click into window i selects it, a camera button puts the next camera into it
                    object oVideo = Ui.Run(() => Field(Field(oWindows[i], "VideoWnd1"), "videoWnd1"));
                    Ui.Run(() => { Mouse(oVideo, "OnMouseDown", 50, 50); Mouse(oVideo, "OnMouseUp", 50, 50); Ui.Pump(); });
                    Assert.Equal(i, Ui.Run(() => (int)Field(Dlg(p), "m_nWndPos")));
                    Press(Ui.Run(() => ((IList)Field(Field(Field(Dlg(p), "multiCameraSelector1"), "cameraSelector1"), "MyControlArray"))[(i + 1) % 4]));
                    Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bSwitching")));
                }
                Assert.Equal(new[] { 1, 2, 3, 0 }, Ui.Run(() => (int[])Field(p, "m_nCamIdx")));
                Assert.Equal(new[] { "Parking", "Lobby", "Yard", "Entrance" },
                    Ui.Run(() => oWindows.Cast<GalraRo.VideoTitleBorderWnd>().Select(w => w.CameraName).ToArray()));

                Player(p, "Play");
                Thread.Sleep(1500);
                DateTime[] t = Enumerable.Range(0, 4).Select(i => FrameTime(p, i)).ToArray();
                Assert.True(t.All(x => x > t0 && (x - t[0]).Duration() < TimeSpan.FromSeconds(0.5)), string.Join(" ", t));
            });
        }

        [Fact]
        public void DownloadsTheDaysEventLogUnderTheEventsNamesCancelsFiltersAndJumpsToAnEvent()
        {
            InPlayback(false, p =>
            {
                // the download shows its progress and can be cancelled: the log of the day does not come
                PickDay(p, Day, false);
                Form oProgress = Ui.Run(() => (Form)Field(p, "m_pProgressForm"));
                Assert.True(Ui.Run(() => oProgress.Visible && !((Control)Dlg(p)).Enabled));
                Ui.Run(() => Raise(Field(oProgress, "m_oBtnCancel"), "OnClick", EventArgs.Empty));
                Assert.True(Ui.WaitFor(() => !oProgress.Visible && ((Control)Dlg(p)).Enabled), "progress still shown");
                Thread.Sleep(1500);
                Assert.DoesNotContain(Log(p), s => s.Contains("Cam 0"));

                // Refresh downloads it again: the three recorded events under their own names
                Press(Ui.Run(() => Field(Field(Panel(p), "playbackPanelLog1"), "BtnRefresh")));
                Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog"), 5000));
                string[] lines = Log(p);
                Assert.Equal(3, lines.Length);
                Assert.Matches("^08:15:00 +Cam 01 .*Motion Detection", lines[0]);
                Assert.Matches("^09:30:00 +Cam 02 .*Signal Lost", lines[1]);
                Assert.Matches("^17:45:00 +Cam 03 .*Motion Detection", lines[2]);

                // without camera 1 the list keeps the events of cameras 2 and 3
                Ui.Run(() => Raise(Field(((Array)Field(Field(Field(Panel(p), "playbackPanelLog1"), "eventLogFilters1"), "m_oCheckCamera")).GetValue(0), "m_oGlyph"), "OnClick", EventArgs.Empty));
                Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog") && Log(p).Length == 2, 5000));
                Assert.StartsWith("09:30:00   Cam 02", Log(p)[0]);

                // choosing the event moves playback to it
                PickEvent(p, 0);
                Assert.True(Ui.WaitFor(() => FrameTime(p, 0) == new DateTime(2026, 12, 1, 9, 30, 0, DateTimeKind.Utc), 3000), FrameTime(p, 0).ToString("o"));
            });
        }

        [Fact]
        public void TheImagesPageShowsTheScreenshotWhoseDrawnRectangleIsSaved()
        {
            InPlayback(true, p =>
            {
                string sWhole = Temp(".bmp"), sRect = Temp(".bmp");
                Control oScreenshot = Ui.Run(() => (Control)Field(Dlg(p), "ScreenshotWnd1"));
                Press(Ui.Run(() => Field(Panel(p), "BtnExport")));
                Press(ExportControl(p, "BtnTypeVideo"));
                Assert.False(Ui.Run(() => oScreenshot.Visible));
                Press(ExportControl(p, "BtnTypeImage"));
                Assert.True(Ui.Run(() => oScreenshot.Visible));

                // medium resolution: the 320x240 frame saved as 160x120
                Ui.Run(() => Raise(Field(Export(p), "ComboResolution"), "OnKeyDown", new KeyEventArgs(Keys.Down)));
                ExportTo(p, sWhole);
                Assert.True(Ui.WaitFor(() => File.Exists(sWhole)), "no image");
                int[,] whole = Bmp(sWhole);
                Assert.Equal(new[] { 160, 120 }, new[] { whole.GetLength(0), whole.GetLength(1) });

                // the rectangle 40,30-80,60 drawn with the mouse on the screenshot: saved, it fills the image
                object oVideo = Ui.Run(() => Field(oScreenshot, "videoWnd1"));
                Ui.Run(() => { Mouse(oVideo, "OnMouseDown", 40, 30); Mouse(oVideo, "OnMouseMove", 80, 60); Mouse(oVideo, "OnMouseUp", 80, 60); });
                ExportTo(p, sRect);
                Assert.True(Ui.WaitFor(() => File.Exists(sRect)), "no image of the rectangle");
                int[,] rect = Bmp(sRect);
                for (int x = 0; x < 40; x++)
                    for (int y = 0; y < 30; y++)
                        Assert.True(whole[40 + x, 30 + y] == rect[4 * x, 4 * y], x + "," + y);
            });
        }

        // Starts an export of 08:00 to 08:00 + nSeconds on the video page; returns the export window.
        static ExportForm ExportVideo(PlaybackForm p, string sFile, int nSeconds)
        {
            Ui.Run(() =>
            {
                foreach (string s in new[] { "dtStartDate", "dtEndDate" }) ((GalraRo.VstDateTimePickerV01)Field(Export(p), s)).Value = Day;
                ((GalraRo.VstDateTimePickerV01)Field(Export(p), "dtStartTime")).Value = Day.AddHours(8);
                ((GalraRo.VstDateTimePickerV01)Field(Export(p), "dtEndTime")).Value = Day.AddHours(8).AddSeconds(nSeconds);
            });
            ExportTo(p, sFile);
            ExportForm e = null;
            Assert.True(Ui.WaitFor(() => (e = (ExportForm)Application.OpenForms["ExportForm"]) != null && e.Visible), "no export window");
            return e;
        }

        static object ExportDlg(ExportForm e) { return Ui.Run(() => Field(e, "exportDlg1")); }

        static string EndedStatus(ExportForm e)
        {
            Assert.True(Ui.WaitFor(() => ((Control)Field(ExportDlg(e), "BtnClose")).Enabled, 5000), "export did not end");
            return Ui.Run(() => ((Control)Field(ExportDlg(e), "LabelStatusValue")).Text);
        }

        static void CloseExport(ExportForm e, string sButton)
        {
            Ui.Run(() => Raise(Field(ExportDlg(e), sButton), "OnClick", EventArgs.Empty));
            Assert.True(Ui.WaitFor(() => e.IsDisposed));
        }

        static void VideoPage(PlaybackForm p)
        {
            Press(Ui.Run(() => Field(Panel(p), "BtnExport")));
            Press(ExportControl(p, "BtnTypeVideo"));
        }

        [Fact]
        public void ExportsARecordedRangeAtTheQualityOfTheSliderShown()
        {
            InPlayback(true, p =>
            {
                string sClip = Temp(".avi");
                VideoPage(p);
                // the slider lies inside its page, and a click on it sets the quality
                Control oSlider = (Control)ExportControl(p, "SliderQuality");
                Assert.True(Ui.Run(() => oSlider.Visible && oSlider.Parent.ClientRectangle.Contains(oSlider.Bounds)));
                Ui.Run(() =>
                {
                    int x = (int)Call(oSlider, "GetThumbCenter", 60);
                    Mouse(oSlider, "OnMouseDown", x, 20);
                    Mouse(oSlider, "OnMouseUp", x, 20);
                });

                ExportForm e = ExportVideo(p, sClip, 30);
                Assert.Equal("2026-12-01 08:00:00.000", Ui.Run(() => ((Control)Field(ExportDlg(e), "LabelStartTimeValue")).Text));
                Assert.Equal("Completed", EndedStatus(e));
                Assert.False(Ui.Run(() => ((Control)Field(ExportDlg(e), "BtnAbort")).Enabled));
                Assert.Equal("stub export of camera 2, quality 60, resolution 0\n", File.ReadAllText(sClip));
                CloseExport(e, "BtnClose");
            });
        }

        [Fact]
        public void AnEmptyRangeOrAnAbortedExportWritesNoFile()
        {
            InPlayback(true, p =>
            {
                string sEmpty = Temp(".avi"), sAborted = Temp(".avi");
                VideoPage(p);
                ExportForm e = ExportVideo(p, sEmpty, 0);
                Assert.Equal("Failed: Empty Selection", EndedStatus(e));
                CloseExport(e, "BtnClose");

                // an hour aborted at once
                e = ExportVideo(p, sAborted, 3600);
                CloseExport(e, "BtnAbort");
                Thread.Sleep(1500);
                Assert.False(File.Exists(sEmpty));
                Assert.False(File.Exists(sAborted));
            });
        }
    }
}

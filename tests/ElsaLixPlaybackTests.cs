using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ElsaLix;
using GarneNix;
using Xunit;

namespace Tests
{
    // The playback window of the main client (006) as its main window opens it, against the stand-in server's recording
    // (server.txt: events at 08:15 (camera 1), 09:30 (camera 2) and 17:45 (camera 3) on 2026-12-01 UTC).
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

        static void Set(object o, string name, object value) { o.GetType().GetProperty(name).SetValue(o, value); }

        static object Call(object o, string name, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) t = t.BaseType;
            return t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        // Logs on from the command line, presses the main window's playback button; returns the playback window.
        static PlaybackForm Open(out MainForm f)
        {
            Ui.SampleClientConfiguration();
            MainForm m = f = Ui.Run(() => { MainForm o = new MainForm(true, "Stub Server", "127.0.0.1", "5000", "admin", "admin", "1"); o.Show(); return o; });
            Assert.True(Ui.WaitFor(() => ((ClientInterface.MainDlg2)Field(m, "UIMainDlg")).Status == "Connected", 15000), "not connected");
            Ui.Run(() => m.BeginInvoke((MethodInvoker)delegate { Call(Field(m, "UIMainDlg"), "OnButtonPlayback", EventArgs.Empty); }));
            PlaybackForm p = null;
            Assert.True(Ui.WaitFor(() => (p = (PlaybackForm)Application.OpenForms["PlaybackForm"]) != null && p.Visible, 10000), "no playback window");
            Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog"), 10000), "first log not loaded");
            return p;
        }

        static void Closed(MainForm f, PlaybackForm p)
        {
            Ui.Run(() => { if (p != null && !p.IsDisposed) Call(Dlg(p), "OnButtonClose", EventArgs.Empty); });
            Ui.WaitFor(() => p == null || p.IsDisposed, 5000);
            Ui.Run(() => { f.Close(); Ui.Pump(300); f.Close(); Ui.Pump(300); if (!f.IsDisposed) f.Dispose(); });
        }

        static object Dlg(PlaybackForm p) { return Field(p, "UIPlaybackDlg1"); }

        static object Panel(PlaybackForm p) { return Field(Dlg(p), "playbackPanel1"); }

        static object LogWnd(PlaybackForm p) { return Field(Field(Panel(p), "playbackPanelLog1"), "eventLogWnd1"); }

        // The lines of the event log list.
        static string[] Log(PlaybackForm p)
        {
            return Ui.Run(() =>
            {
                object lb = Field(LogWnd(p), "ListBox1");
                int n = (int)Call(lb, "GetCount");
                return Enumerable.Range(0, n).Select(i => Call(lb, "Get", i).ToString()).ToArray();
            });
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

        // A day in the calendar (the log of that day is downloaded), then a time on the slider (seconds of the local day).
        static void PickDayAndTime(PlaybackForm p, DateTime day, int nSeconds)
        {
            Ui.Run(() => Call(Panel(p), "vstCalendar1_SELCHANGE", day, day));
            Assert.True(Ui.WaitFor(() => ((Control)Dlg(p)).Enabled && !(bool)Field(p, "m_bDownloadingLog"), 10000), "log download did not end");
            Ui.Run(() =>
            {
                Set(Field(Dlg(p), "Slider1"), "Value", nSeconds);
                Call(Dlg(p), "Slider1_ValueChanged", null, new SimpleEventArgs(nSeconds, 0L));
            });
        }

        // The player buttons: Play, Pause, Ffwd, Rew, Skip, Replay.
        static void Press(PlaybackForm p, string sButton)
        {
            Ui.Run(() => Call(Field(Dlg(p), "playerButtons1"), "Btn" + sButton + "2_ButtonClick", null, null));
            Thread.Sleep(300);
        }

        // Answers the save dialog the program opens with a file name.
        static void SaveAs(string sFile)
        {
            Form d = null;
            Assert.True(Ui.WaitFor(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible)) != null), "no save dialog");
            Ui.Run(() =>
            {
                object fd = Field(d, "owner");
                ((ComboBox)Field(fd, "fileNameComboBox")).Text = sFile;
                Call(fd, "OnClickOpenSaveButton", null, EventArgs.Empty);
            });
        }

        static object Export(PlaybackForm p) { return Field(Panel(p), "playbackPanelExport1"); }

        static void Click(object oPanel, string sButton)
        {
            Ui.Run(() => Call(oPanel, "Button_ButtonClick", Field(oPanel, sButton), null));
        }

        // A button that opens a modal dialog: pressed from a posted message, so the test goes on while the dialog runs.
        static void ClickLater(PlaybackForm p, string sButton)
        {
            object oPanel = Ui.Run(() => Export(p));
            Ui.Run(() => p.BeginInvoke((MethodInvoker)delegate { Call(oPanel, "Button_ButtonClick", Field(oPanel, sButton), null); }));
        }

        static string Temp(string sExt) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + sExt); }

        static int[] BmpSize(string sFile)
        {
            byte[] b = File.ReadAllBytes(sFile);
            return new[] { BitConverter.ToInt32(b, 18), BitConverter.ToInt32(b, 22) };
        }

        [Fact]
        public void PlaysPausesWindsAndStepsFourCamerasInStep()
        {
            MainForm f;
            PlaybackForm p = Open(out f);
            try
            {
                PickDayAndTime(p, Day, 8 * 3600);
                Thread.Sleep(500);
                Assert.Equal(Day.AddHours(8).ToUniversalTime(), FrameTime(p, 0));
                Press(p, "Play");
                Assert.InRange(Moved(p), 0.4, 2.0);
                Press(p, "Pause");
                Assert.InRange(Moved(p), -0.3, 0.3);
                foreach (int nSpeed in new[] { 2, 4, 8 })
                {
                    Press(p, "Ffwd");
                    Assert.InRange(Moved(p), nSpeed * 0.4, nSpeed * 2.0);
                }
                foreach (int nSpeed in new[] { 2, 4, 8 })
                {
                    Press(p, "Rew");
                    Assert.InRange(Moved(p), -nSpeed * 2.0, -nSpeed * 0.4);
                }
                Press(p, "Pause");
                DateTime t0 = FrameTime(p, 0);
                Press(p, "Skip");
                Assert.Equal(t0.AddSeconds(30), FrameTime(p, 0));
                Press(p, "Replay");
                Assert.Equal(t0, FrameTime(p, 0));

                // four windows: cameras 2, 3, 4 put into windows 2, 3, 4, then all played together
                object oSplit = Field(Dlg(p), "splitButtons1");
                Ui.Run(() => Call(oSplit, "BtnSplit_ButtonClick", Field(oSplit, "BtnSplit4"), null));
                for (int i = 1; i < 4; i++)
                {
                    int n = i;
                    Ui.Run(() => Call(Dlg(p), "videoSplitWnd1_CameraClickEvent", null, new SimpleEventArgs(n, 0L)));
                    Ui.Run(() => Call(Field(Dlg(p), "multiCameraSelector1"), "cameraSelector1_ButtonCamera", null, new SimpleEventArgs(n, 0L)));
                    Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bSwitching")));
                }
                Press(p, "Play");
                Thread.Sleep(1500);
                DateTime[] t = Enumerable.Range(0, 4).Select(i => FrameTime(p, i)).ToArray();
                Assert.True(t.All(x => x > t0 && (x - t[0]).Duration() < TimeSpan.FromSeconds(0.5)), string.Join(" ", t));
            }
            finally
            {
                Closed(f, p);
            }
        }

        [Fact]
        public void DownloadsTheDaysEventLogCancelsFiltersAndJumpsToAnEvent()
        {
            MainForm f;
            PlaybackForm p = Open(out f);
            try
            {
                // the download shows its progress and can be cancelled: the log of the day does not come
                Ui.Run(() => Call(Panel(p), "vstCalendar1_SELCHANGE", Day, Day));
                Form oProgress = Ui.Run(() => (Form)Field(p, "m_pProgressForm"));
                Assert.True(Ui.Run(() => oProgress.Visible && !((Control)Dlg(p)).Enabled));
                Ui.Run(() => Call(oProgress, "BtnCancel_Click", null, null));
                Assert.True(Ui.WaitFor(() => !oProgress.Visible && ((Control)Dlg(p)).Enabled), "progress still shown");
                Thread.Sleep(1500);
                Assert.DoesNotContain(Log(p), s => s.Contains("Cam 0"));

                // Refresh downloads it again: the three recorded events
                Ui.Run(() => Call(Field(Panel(p), "playbackPanelLog1"), "BtnRefresh_ButtonClick", null, null));
                Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog"), 5000));
                string[] lines = Log(p);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("08:15:00   Cam 01", lines[0]);
                Assert.StartsWith("09:30:00   Cam 02", lines[1]);
                Assert.StartsWith("17:45:00   Cam 03", lines[2]);

                // without camera 1 the list keeps the events of cameras 2 and 3
                Ui.Run(() => Set(((Array)Field(Field(Field(Panel(p), "playbackPanelLog1"), "eventLogFilters1"), "m_oCheckCamera")).GetValue(0), "Checked", false));
                Assert.True(Ui.WaitFor(() => !(bool)Field(p, "m_bDownloadingLog"), 5000));
                lines = Log(p);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("09:30:00   Cam 02", lines[0]);

                // choosing the event moves playback to it
                Ui.Run(() => { Set(Field(LogWnd(p), "ListBox1"), "SelectedIndex", 0); Call(LogWnd(p), "ListBox1_SelectedIndexChanged", null, null); });
                Assert.True(Ui.WaitFor(() => FrameTime(p, 0) == new DateTime(2026, 12, 1, 9, 30, 0, DateTimeKind.Utc), 3000), FrameTime(p, 0).ToString("o"));
            }
            finally
            {
                Closed(f, p);
            }
        }

        [Fact]
        public void ScreenshotOfARectangleZoomedAndMovedIsSaved()
        {
            MainForm f;
            PlaybackForm p = Open(out f);
            string sWhole = Temp(".bmp"), sZoomed = Temp(".bmp");
            try
            {
                PickDayAndTime(p, Day, 8 * 3600);
                Thread.Sleep(500);
                Ui.Run(() => Call(Panel(p), "BtnExport_ButtonClick", null, null));
                Click(Export(p), "BtnTypeImage");
                Ui.Run(() => { Set(Field(Export(p), "ComboResolution"), "SelectedIndex", 1); Call(Export(p), "ComboResolution_SelectedIndexChanged", null, null); });
                ClickLater(p, "BtnExport");
                SaveAs(sWhole);
                Assert.True(Ui.WaitFor(() => File.Exists(sWhole)), "no image");
                Assert.Equal(new[] { 160, 120 }, BmpSize(sWhole));

                // a rectangle drawn in the screenshot window, zoomed in and moved: another part of the frame
                Ui.Run(() => Call(Dlg(p), "ScreenshotWnd1_ScreenshotWndRectDrawn", null, new PositionEventArgs(0, 0, 20, 20, 100, 80, 320, 240)));
                Click(Export(p), "BtnZoomIn");
                Click(Export(p), "BtnRight");
                ClickLater(p, "BtnExport");
                SaveAs(sZoomed);
                Assert.True(Ui.WaitFor(() => File.Exists(sZoomed)), "no zoomed image");
                Assert.Equal(new[] { 160, 120 }, BmpSize(sZoomed));
                Assert.NotEqual(File.ReadAllBytes(sWhole), File.ReadAllBytes(sZoomed));
            }
            finally
            {
                Closed(f, p);
                File.Delete(sWhole);
                File.Delete(sZoomed);
            }
        }

        [Fact]
        public void ExportsAClipWithProgressAndAborts()
        {
            MainForm f;
            PlaybackForm p = Open(out f);
            string sClip = Temp(".avi"), sAborted = Temp(".avi");
            try
            {
                PickDayAndTime(p, Day, 8 * 3600);
                Thread.Sleep(500);
                Ui.Run(() => Call(Panel(p), "BtnExport_ButtonClick", null, null));
                Click(Export(p), "BtnTypeVideo");
                Ui.Run(() =>
                {
                    Set(Field(Export(p), "dtStartDate"), "Value", Day);
                    Set(Field(Export(p), "dtEndDate"), "Value", Day);
                    Set(Field(Export(p), "dtStartTime"), "Value", Day.AddHours(8));
                    Set(Field(Export(p), "dtEndTime"), "Value", Day.AddHours(8).AddSeconds(30));
                    Set(Field(Export(p), "SliderQuality"), "Value", 60);
                    Call(Export(p), "SliderQuality_ValueChanged", null, null);
                    Set(Field(Export(p), "ComboResolution"), "SelectedIndex", 1);
                    Call(Export(p), "ComboResolution_SelectedIndexChanged", null, null);
                });
                ClickLater(p, "BtnExport");
                SaveAs(sClip);
                ExportForm e = null;
                Assert.True(Ui.WaitFor(() => (e = (ExportForm)Application.OpenForms["ExportForm"]) != null && e.Visible), "no export window");
                object oDlg = Ui.Run(() => Field(e, "exportDlg1"));
                Assert.Equal("2026-12-01 08:00:00.000", Ui.Run(() => ((Control)Field(oDlg, "LabelStartTimeValue")).Text));
                Assert.True(Ui.WaitFor(() => ((Control)Field(oDlg, "BtnClose")).Enabled, 5000), "export did not end");
                Assert.False(Ui.Run(() => ((Control)Field(oDlg, "BtnAbort")).Enabled));
                Assert.Equal("stub export of camera 2, quality 60, resolution 1\n", File.ReadAllText(sClip));
                Ui.Run(() => Call(e, "exportDlg1_ButtonClose", null, null));
                Assert.True(Ui.WaitFor(() => e.IsDisposed));

                // an hour aborted at once: no file
                Ui.Run(() => Set(Field(Export(p), "dtEndTime"), "Value", Day.AddHours(9)));
                ClickLater(p, "BtnExport");
                SaveAs(sAborted);
                Assert.True(Ui.WaitFor(() => (e = (ExportForm)Application.OpenForms["ExportForm"]) != null && e.Visible), "no export window");
                Ui.Run(() => Call(e, "exportDlg1_ButtonAbort", null, null));
                Assert.True(Ui.WaitFor(() => e.IsDisposed));
                Thread.Sleep(1500);
                Assert.False(File.Exists(sAborted));
            }
            finally
            {
                Closed(f, p);
                File.Delete(sClip);
                File.Delete(sAborted);
            }
        }
    }
}

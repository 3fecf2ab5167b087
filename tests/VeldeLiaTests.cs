extern alias VeldeLia;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VeldeLia::VeldeLia;
using Xunit;

namespace Tests
{
    // The notification client (007) as Module1.main starts it, against the stand-in server and its CMS list, driven
    // through the controls the user uses (buttons by Space, lists and video windows by their mouse events).
    public class VeldeLiaTests
    {
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // A control's own input event (OnMouseDown, OnKeyUp, ...), so its own handling runs.
        static void Raise(Control c, string sMethod, EventArgs e)
        {
            c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static void Mouse(Control c, string sMethod, MouseButtons eButton, int x, int y, int nDelta = 0)
        {
            Raise(c, sMethod, new MouseEventArgs(eButton, 1, x, y, nDelta));
        }

        // Space presses and releases on the skinned button named sName under root; each ButtonClick is posted, so pump.
        static void Press(Control root, string sName, int nTimes = 1)
        {
            Control b = Named(root, sName);
            for (int i = 0; i < nTimes; i++)
            {
                Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Ui.Pump();
            }
        }

        static Control Named(Control root, string sName)
        {
            return root.Controls.Find(sName, true)[0];
        }

        // The innermost control under root showing sText (a list row's label, where the user clicks).
        static Control Showing(Control root, string sText)
        {
            foreach (Control c in root.Controls)
            {
                Control o = Showing(c, sText);
                if (o != null || c.Text == sText) return o ?? c;
            }
            return null;
        }

        static ClientInterface.NotificationDlg Dlg(NotificationForm f)
        {
            return (ClientInterface.NotificationDlg)Field(f, "UINotificationDlg1");
        }

        // The server rows (name - state) and the connected/total label of the form's notification panel.
        static string[] ServerRows(NotificationForm f, out string sCount)
        {
            object oPanel = Field(Dlg(f), "notificationPanel1");
            object oServers = Field(oPanel, "notificationPanelServers1");
            sCount = ((Label)Field(oPanel, "labelConnections")).Text;
            string[] lstRows = new string[(int)Field(oServers, "m_nCount")];
            for (int i = 0; i < lstRows.Length; i++)
                lstRows[i] = (string)Call(oServers, "FormatLine", i);
            return lstRows;
        }

        static bool ServersSettled(NotificationForm f, int nRows, string sCount)
        {
            return Ui.WaitFor(() => ServerRows(f, out string s).Length == nRows && s.EndsWith(" " + sCount), 15000);
        }

        // This run's own folder for the copies the tests change (other runs may share the machine).
        static readonly string m_sDir = Path.Combine(Path.GetTempPath(), "VeldeLiaTests_" + Guid.NewGuid().ToString("N"));

        // The form as Module1.main starts it; the CMS list (cms.txt) is a copy, as closing saves the window position.
        static NotificationForm Started(bool bFreshCms = true)
        {
            Directory.CreateDirectory(m_sDir);
            if (bFreshCms)
                File.Copy(Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("STUB_SERVER")), "cms.txt"),
                    Path.Combine(m_sDir, "cms.txt"), true);
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", m_sDir);
            return Ui.Run(() => { NotificationForm o = new NotificationForm(); o.Show(); return o; });
        }

        static void Closed(NotificationForm f)
        {
            Ui.Run(() => { f.Close(); Ui.Pump(300); if (!f.IsDisposed) f.Dispose(); });
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", null);
        }

        // A server file of the test's own (the sample and sExtra lines, beside the sample's cms.txt), made the stand-in's
        // server; the returned action puts the sample back.
        static Action OwnServer(string sExtra, out string sCopy)
        {
            string sServer = Environment.GetEnvironmentVariable("STUB_SERVER");
            sCopy = Path.Combine(m_sDir, "server", "server.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(sCopy));
            File.Copy(Path.Combine(Path.GetDirectoryName(sServer), "cms.txt"), Path.Combine(Path.GetDirectoryName(sCopy), "cms.txt"), true);
            File.WriteAllText(sCopy, File.ReadAllText(sServer) + sExtra);
            Environment.SetEnvironmentVariable("STUB_SERVER", sCopy);
            return () => Environment.SetEnvironmentVariable("STUB_SERVER", sServer);
        }

        [Fact]
        public void StartListsCmsServersWithTheirConnectionState()
        {
            NotificationForm f = Started();
            try
            {
                string sCount = null;
                string[] lstRows = null;
                bool bSettled = Ui.WaitFor(() =>
                {
                    lstRows = ServerRows(f, out sCount);
                    return lstRows.Length == 2 && sCount.EndsWith(" 1/2");
                }, 15000);

                Assert.True(bSettled, string.Join(" | ", lstRows ?? new string[0]) + " / " + sCount);
                Assert.EndsWith(" Connected", lstRows[0]);
                Assert.EndsWith(" Disconnected", lstRows[1]);
            }
            finally
            {
                Closed(f);
            }
        }

        // Title and time label of video window n (VideoSplitWnd's window array).
        static string[] VideoWnd(NotificationForm f, int n)
        {
            object oWnd = ((System.Collections.IList)Field(Field(Dlg(f), "videoSplitWnd1"), "MyControlArray"))[n];
            return new string[] { (string)oWnd.GetType().GetProperty("CameraName").GetValue(oWnd), (string)oWnd.GetType().GetProperty("LabelTime").GetValue(oWnd) };
        }

        // The event list's own list box and the row of the event at nUtc (server 0), once nEvents are listed.
        static ListBox EventRow(NotificationForm f, long nUtc, int nEvents, out int nRow)
        {
            object oWnd = Field(Field(Dlg(f), "notificationPanel1"), "notificationWnd1");
            Assert.True(Ui.WaitFor(() => (int)Field(oWnd, "m_nListTimeCount") == nEvents, 15000));
            GalraRo.VstListBoxV01 oList = (GalraRo.VstListBoxV01)Field(oWnd, "ListBox1");
            nRow = Ui.Run(() => Enumerable.Range(0, oList.GetCount()).First(i => ((ClientInterface.NotificationWnd.CListElement)oList.Get(i)).m_nUtcTimeID == nUtc));
            return Ui.Run(() => (ListBox)Field(oList, "m_oListBox"));
        }

        static long Utc(string sUtc)
        {
            return DateTime.SpecifyKind(DateTime.Parse(sUtc), DateTimeKind.Utc).ToFileTimeUtc();
        }

        // Clicks the stand-in's recorded event at sUtc in the list; true when its recorded video shows.
        static bool OpenEvent(NotificationForm f, string sUtc, int nEvents = 3, int nPlaybackWnd = 1)
        {
            ListBox oList = EventRow(f, Utc(sUtc), nEvents, out int nRow);
            Ui.Run(() =>
            {
                int y = (nRow - oList.TopIndex) * oList.ItemHeight + oList.ItemHeight / 2;
                Mouse(oList, "OnMouseDown", MouseButtons.Left, 20, y);
                Mouse(oList, "OnMouseUp", MouseButtons.Left, 20, y);
                Ui.Pump();
            });
            return Ui.WaitFor(() => VideoWnd(f, nPlaybackWnd)[1] != "", 10000);
        }

        [Fact]
        public void ClickedNotificationOpensLiveAndRecordedVideoOfItsCamera()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 17:45:00"), VideoWnd(f, 1)[1]);
                Assert.Equal("Lobby", VideoWnd(f, 0)[0]);
                Assert.Equal("Lobby", VideoWnd(f, 1)[0]);
            }
            finally
            {
                Closed(f);
            }
        }

        // Runs a, which opens a modal form, and acts in it (on a timer of the modal loop) once a T is shown.
        static void InModal<T>(Action a, Action<T> inModal) where T : Form
        {
            Ui.Run(() =>
            {
                Timer t = new Timer { Interval = 300 };
                t.Tick += (s, e) =>
                {
                    T o = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (o == null) return;
                    t.Stop();
                    inModal(o);
                };
                t.Start();
                a();
                Ui.Pump(1500);
                t.Dispose();
            });
        }

        // Config tab, Options: the setup form opens on the CMS list.
        static void Options(NotificationForm f, Action<NotificationSetupForm> inSetup)
        {
            InModal(() => { Press(Dlg(f), "BtnConfig2"); Press(Dlg(f), "BtnOptions"); }, inSetup);
        }

        // Options: a server added in NotificationSetupForm and accepted is saved in the CMS list and connected.
        [Fact]
        public void AcceptedServerSetupIsSavedAndReconnected()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(ServersSettled(f, 2, "1/2"));
                Options(f, o =>
                {
                    Press(o, "BtnAdd");
                    string[] lstFields = { "tbName", "Viewer", "tbAddress", "127.0.0.1", "tbPort", "5000", "tbUsername", "viewer", "tbPassword", "viewer" };
                    for (int i = 0; i < lstFields.Length; i += 2)
                        Named(Named(o, lstFields[i]), "textBox1").Text = lstFields[i + 1];
                    Press(o, "BtnAccept");
                });
                Assert.True(ServersSettled(f, 3, "2/3"));
                Assert.Contains("server=Viewer|0|127.0.0.1|5000|viewer|viewer", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH"), "cms.txt")));
            }
            finally
            {
                Closed(f);
            }
        }

        // Seconds shown by playback window nWnd after nWaitMs (its time label).
        static double PlaybackSeconds(NotificationForm f, int nWaitMs, int nWnd = 1)
        {
            System.Threading.Thread.Sleep(nWaitMs);
            return TimeSpan.Parse(Ui.Run(() => VideoWnd(f, nWnd)[1])).TotalSeconds;
        }

        // A player button under the video (BtnPlay2, BtnFfwd2, BtnRew2 ...), pressed nTimes.
        static void Player(NotificationForm f, string sButton, int nTimes = 1)
        {
            Ui.Run(() => Press(Named(Dlg(f), "playerButtons1"), sButton, nTimes));
        }

        // Player buttons: the selected event's video stands paused; fast forward and rewind (x8 after three presses each)
        // and play move its time.
        [Fact]
        public void PlaybackButtonsPauseForwardAndReverseTheEventVideo()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 17:45:00"));
                double nPaused = PlaybackSeconds(f, 1500);
                Assert.Equal(nPaused, PlaybackSeconds(f, 1500));
                Player(f, "BtnFfwd2", 3);
                double nForward = PlaybackSeconds(f, 2000);
                Assert.True(nForward > nPaused + 5, nPaused + " -> " + nForward);
                Player(f, "BtnRew2", 3);
                double nReverse = PlaybackSeconds(f, 2000);
                Assert.True(nReverse < nForward, nForward + " -> " + nReverse);
                Player(f, "BtnPlay2");
                double nPlay = PlaybackSeconds(f, 1000);
                Assert.InRange(PlaybackSeconds(f, 2000) - nPlay, 1, 4);
            }
            finally
            {
                Closed(f);
            }
        }

        // A native pointer field of the form (reflection under Mono does not box pointer fields).
        static IntPtr Native(object o, string name)
        {
            FieldInfo oField = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            var oGet = new System.Reflection.Emit.DynamicMethod("", typeof(IntPtr), new[] { typeof(object) }, oField.DeclaringType, true);
            var il = oGet.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, oField);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            return ((Func<object, IntPtr>)oGet.CreateDelegate(typeof(Func<object, IntPtr>)))(o);
        }

        // The stand-in's side of a connection (observed, or dropped as a lost link would drop it).
        [System.Runtime.InteropServices.DllImport("libDorrezoMediaClientWrapper1.so")]
        static extern int VLVGetPtzPosition(int hVLV, out float nPan, out float nTilt, out float nZoom, byte bCached);
        [System.Runtime.InteropServices.DllImport("libDorrezoMediaClientWrapper1.so")]
        static extern int VLVbIsConnected(int hVLV);
        [System.Runtime.InteropServices.DllImport("libDorrezoMediaClientWrapper1.so")]
        static extern void VLVClose(int hVLV);
        [System.Runtime.InteropServices.DllImport("libDorrezoMediaClientWrapper1.so")]
        static extern void VSCClose(int hVSC);

        // The live viewer handle of window 0.
        static unsafe int LiveViewer(NotificationForm f)
        {
            return *(int*)((byte*)Native(f, "m_pMultiLiveViewer") + 2064 + 4);
        }

        // An event with two cameras plays both recordings (windows 2 and 3) in step, also at another speed.
        [Fact]
        public void TwoCameraEventPlaysBothRecordingsInSync()
        {
            Action Restore = OwnServer("\nevent|2026-12-02 10:00:00|0|4|1|20|Motion|3\n", out string sCopy);
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-02 10:00:00", 4, 2));
                Assert.Equal(new[] { "Entrance", "Yard", "Entrance", "Yard" }, Ui.Run(() => new[] { VideoWnd(f, 0)[0], VideoWnd(f, 1)[0], VideoWnd(f, 2)[0], VideoWnd(f, 3)[0] }));
                Player(f, "BtnFfwd2", 3);
                double nStart = PlaybackSeconds(f, 600, 2);
                Assert.True(Ui.WaitFor(() => VideoWnd(f, 2)[1] == VideoWnd(f, 3)[1] && TimeSpan.Parse(VideoWnd(f, 2)[1]).TotalSeconds > nStart + 5, 5000), VideoWnd(f, 2)[1] + " / " + VideoWnd(f, 3)[1]);
            }
            finally
            {
                Closed(f);
                Restore();
            }
        }

        // Mouse PTZ on the live window of a PTZ camera, whose title shows: a drag to the right pans, the wheel zooms,
        // a right click centres the view on the clicked point.
        [Fact]
        public void MouseOnTheLiveWindowMovesThePtzCamera()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 09:30:00"));
                Control oVideo = Ui.Run(() => Control.FromHandle((IntPtr)Dlg(f).GetVideoWnd(0)));
                Control oTitle = Ui.Run(() => Named(oVideo.Parent, "labelCameraName"));
                Assert.True(Ui.Run(() => oTitle.Visible && oTitle.Text.EndsWith("Parking")), oTitle.Text);
                Func<float[]> Position = () =>
                {
                    float[] lstPos = new float[3];
                    Assert.True(0 != VLVGetPtzPosition(LiveViewer(f), out lstPos[0], out lstPos[1], out lstPos[2], 0));
                    return lstPos;
                };
                float[] lstBefore = Ui.Run(Position);
                Ui.Run(() =>
                {
                    Mouse(oVideo, "OnMouseDown", MouseButtons.Left, 100, 60);
                    Mouse(oVideo, "OnMouseMove", MouseButtons.Left, 160, 60);
                    Mouse(oVideo, "OnMouseUp", MouseButtons.Left, 160, 60);
                });
                float[] lstDragged = Ui.Run(Position);
                Assert.True(lstDragged[0] > lstBefore[0] + 5, lstBefore[0] + " -> " + lstDragged[0]);
                Assert.Equal(lstBefore[1], lstDragged[1]);
                Ui.Run(() => Mouse(oVideo, "OnMouseWheel", MouseButtons.None, 100, 60, 120));
                float[] lstWheeled = Ui.Run(Position);
                Assert.Equal(lstDragged[2] + 5f, lstWheeled[2]);
                Ui.Run(() =>
                {
                    Mouse(oVideo, "OnMouseDown", MouseButtons.Right, oVideo.Width - 5, oVideo.Height / 2);
                    Mouse(oVideo, "OnMouseUp", MouseButtons.Right, oVideo.Width - 5, oVideo.Height / 2);
                });
                Assert.True(Ui.Run(Position)[0] > lstWheeled[0] + 5, "right click");
            }
            finally
            {
                Closed(f);
            }
        }

        // Runs a in the UI; the main client it starts beside the program (a child) has the arguments sArguments, one a
        // line, as 006 Module1.main parses them.
        static void StartsClient(string sArguments, Action a)
        {
            string sCmdLine = null;
            Ui.Run(a);
            string sMyPid = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
            DateTime tEnd = DateTime.Now.AddSeconds(10);
            while (sCmdLine == null && DateTime.Now < tEnd)
            {
                foreach (string sProc in Directory.GetDirectories("/proc"))
                {
                    if (!char.IsDigit(Path.GetFileName(sProc)[0])) continue;
                    try
                    {
                        if (File.ReadAllText(sProc + "/stat").Split(')')[1].Split(' ')[2] != sMyPid) continue;
                        string s = File.ReadAllText(sProc + "/cmdline").Replace('\0', '\n');
                        if (!s.Contains("ElsaLix.exe")) continue;
                        sCmdLine = s;
                        System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(sProc))).Kill();
                    }
                    catch (SystemException) { }
                }
            }
            Assert.NotNull(sCmdLine);
            Assert.EndsWith("ElsaLix.exe\n" + sArguments, sCmdLine);
        }

        // "Open With Client..." of an event's menu (right click on its row) starts ElsaLix on its server and camera.
        [Fact]
        public void OpenWithClientStartsTheMainClientOnTheEventServerAndCamera()
        {
            NotificationForm f = Started();
            try
            {
                ListBox oList = EventRow(f, Utc("2026-12-01 09:30:00"), 3, out int nRow);
                StartsClient("-sn:Stub Server\n-ad:127.0.0.1\n-po:5000\n-un:admin\n-pa:admin\n-dc:1\n", () =>
                {
                    Mouse(oList, "OnMouseDown", MouseButtons.Right, 20, (nRow - oList.TopIndex) * oList.ItemHeight + 2);
                    ContextMenuStrip oMenu = (ContextMenuStrip)Field(Field(Field(Dlg(f), "notificationPanel1"), "notificationWnd1"), "contextMenuStrip1");
                    ToolStripItem oOpen = oMenu.Items["MenuOpen"];
                    int x = oOpen.Bounds.X + 10, y = oOpen.Bounds.Y + oOpen.Bounds.Height / 2;
                    Mouse(oMenu, "OnMouseMove", MouseButtons.None, x, y);
                    Mouse(oMenu, "OnMouseDown", MouseButtons.Left, x, y);
                    Mouse(oMenu, "OnMouseUp", MouseButtons.Left, x, y);
                    Ui.Pump();
                });
            }
            finally
            {
                Closed(f);
            }
        }

        // Servers tab, a server's row, Open: ElsaLix starts on that server only (no camera: the list has none).
        [Fact]
        public void ServersTabOpenStartsTheMainClientOnTheServerOnly()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(ServersSettled(f, 2, "1/2"));
                StartsClient("-sn:Stub Server\n-ad:127.0.0.1\n-po:5000\n-un:admin\n-pa:admin\n", () =>
                {
                    Press(Dlg(f), "BtnServers2");
                    Raise(Showing(Named(Dlg(f), "notificationPanelServers1"), "Stub Server  -  Connected"), "OnClick", EventArgs.Empty);
                    Press(Dlg(f), "BtnOpenServer");
                });
            }
            finally
            {
                Closed(f);
            }
        }

        // Options cancelled: the edited list (both servers deleted) is dropped, the old one stays shown, connected and
        // saved.
        [Fact]
        public void CancelledServerSetupKeepsTheOldList()
        {
            NotificationForm f = Started();
            string sCms = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH"), "cms.txt"));
            try
            {
                Assert.True(ServersSettled(f, 2, "1/2"));
                Options(f, o =>
                {
                    foreach (string sRow in new[] { "Stub Server", "Refused Server" })
                    {
                        Raise(Showing(Named(o, "ListServers"), sRow), "OnClick", EventArgs.Empty);
                        Press(o, "BtnDelete");
                    }
                    Press(o, "BtnCancel");
                });
                string sCountNow;
                string[] lstRows = ServerRows(f, out sCountNow);
                Assert.Equal(2, lstRows.Length);
                Assert.EndsWith(" 1/2", sCountNow);
                Assert.Equal(sCms, File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH"), "cms.txt")));
            }
            finally
            {
                Closed(f);
            }
        }

        // Closing saves the window's bounds; the next start opens there; a resize lays the panel over the whole client
        // area and the video windows out again.
        [Fact]
        public void WindowPositionIsRestoredAtNextStartAndVideosFollowResize()
        {
            NotificationForm f = Started();
            Ui.Run(() => { f.Bounds = new System.Drawing.Rectangle(40, 50, 900, 600); Ui.Pump(200); });
            Closed(f);
            f = Started(false);
            try
            {
                Assert.Equal(new System.Drawing.Rectangle(40, 50, 900, 600), Ui.Run(() => f.Bounds));
                Control oVideo = Ui.Run(() => (Control)((System.Collections.IList)Field(Field(Dlg(f), "videoSplitWnd1"), "MyControlArray"))[0]);
                int nWidth = Ui.Run(() => oVideo.Width);
                Ui.Run(() => { f.Size = new System.Drawing.Size(1100, 700); Ui.Pump(300); });
                Assert.Equal(Ui.Run(() => f.ClientRectangle), Ui.Run(() => Dlg(f).Bounds));
                Assert.True(Ui.Run(() => oVideo.Width) > nWidth);
            }
            finally
            {
                Closed(f);
            }
        }

        // The server drops the event's video and the notification link and refuses while it is away (its file gone);
        // once the link is back, the live video is opened again.
        [Fact]
        public unsafe void LostVideoIsReopenedWhenTheServerIsBack()
        {
            Action Restore = OwnServer("", out string sCopy);
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 09:30:00"));
                int hVLV = Ui.Run(() => LiveViewer(f));
                int hVSC = *(int*)(*(int*)((byte*)Native(f, "m_pNotifMultiServerInstance") + 8) + 1488);
                Environment.SetEnvironmentVariable("STUB_SERVER", sCopy + ".away");
                VLVClose(hVLV);
                VSCClose(hVSC);
                Assert.True(Ui.WaitFor(() => ServerRows(f, out string s)[0].EndsWith(" Disconnected"), 10000));
                Assert.Equal(0, VLVbIsConnected(hVLV));
                Environment.SetEnvironmentVariable("STUB_SERVER", sCopy);
                Assert.True(Ui.WaitFor(() => VLVbIsConnected(hVLV) != 0, 12000));
            }
            finally
            {
                Closed(f);
                Restore();
            }
        }

        // An event line added to the server file while the client runs arrives in its list.
        [Fact]
        public void EventAddedToTheServerFileArrivesWhileRunning()
        {
            Action Restore = OwnServer("", out string sCopy);
            NotificationForm f = Started();
            try
            {
                EventRow(f, Utc("2026-12-01 17:45:00"), 3, out int nRow);
                File.AppendAllText(sCopy, "event|2026-12-01 19:05:00|3|2|0|15|Alarm input 2\n");
                EventRow(f, Utc("2026-12-01 19:05:00"), 4, out nRow);
            }
            finally
            {
                Closed(f);
                Restore();
            }
        }
    }
}

extern alias VeldeLia;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VeldeLia::VeldeLia;
using Xunit;

namespace Tests
{
    // The notification client (007) as Module1.main starts it, against the stand-in server and its CMS list.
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

        // The server rows (name - state) and the connected/total label of the form's notification panel.
        static string[] ServerRows(NotificationForm f, out string sCount)
        {
            object oPanel = Field(Field(f, "UINotificationDlg1"), "notificationPanel1");
            object oServers = Field(oPanel, "notificationPanelServers1");
            sCount = ((Label)Field(oPanel, "labelConnections")).Text;
            string[] lstRows = new string[(int)Field(oServers, "m_nCount")];
            for (int i = 0; i < lstRows.Length; i++)
                lstRows[i] = (string)Call(oServers, "FormatLine", i);
            return lstRows;
        }

        // The form as Module1.main starts it; the CMS list (cms.txt) is a copy, as closing saves the window position.
        static NotificationForm Started(bool bFreshCms = true)
        {
            string sDir = Path.Combine(Path.GetTempPath(), "VeldeLiaTests");
            Directory.CreateDirectory(sDir);
            if (bFreshCms)
                File.Copy(Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("STUB_SERVER")), "cms.txt"),
                    Path.Combine(sDir, "cms.txt"), true);
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", sDir);
            return Ui.Run(() => { NotificationForm o = new NotificationForm(); o.Show(); return o; });
        }

        static void Closed(NotificationForm f)
        {
            Ui.Run(() => { f.Close(); Ui.Pump(300); if (!f.IsDisposed) f.Dispose(); });
            Environment.SetEnvironmentVariable("STUB_INSTALLED_PATH", null);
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
            object oWnd = ((System.Collections.IList)Field(Field(Field(f, "UINotificationDlg1"), "videoSplitWnd1"), "MyControlArray"))[n];
            return new string[] { (string)oWnd.GetType().GetProperty("CameraName").GetValue(oWnd), (string)oWnd.GetType().GetProperty("LabelTime").GetValue(oWnd) };
        }

        [Fact]
        public void PushedNotificationOpensLiveAndRecordedVideoOfItsCamera()
        {
            NotificationForm f = Started();
            try
            {
                object oList = Field(Field(Field(f, "UINotificationDlg1"), "notificationPanel1"), "notificationWnd1");
                Assert.True(Ui.WaitFor(() => (int)Field(oList, "m_nListTimeCount") == 3, 15000));

                Ui.Run(() => ((ClientInterface.NotificationDlg)Field(f, "UINotificationDlg1")).ListSelectLast(true));
                string[] lstLive = null, lstPlayback = null;
                bool bShown = Ui.WaitFor(() =>
                {
                    lstLive = VideoWnd(f, 0);
                    lstPlayback = VideoWnd(f, 1);
                    return lstPlayback[1] != "";
                }, 10000);
                Assert.True(bShown, string.Join(",", lstLive ?? new string[0]) + " / " + string.Join(",", lstPlayback ?? new string[0]));
                Assert.Equal("Lobby", lstLive[0]);
                Assert.Equal("Lobby", lstPlayback[0]);
            }
            finally
            {
                Closed(f);
            }
        }
    
        // Options: a server added in NotificationSetupForm and accepted is saved in the CMS list and connected.
        [Fact]
        public void AcceptedServerSetupIsSavedAndReconnected()
        {
            NotificationForm f = Started();
            try
            {
                Ui.Run(() =>
                {
                    Timer t = new Timer { Interval = 500 };
                    t.Tick += (s, e) =>
                    {
                        foreach (Form o in Application.OpenForms)
                        {
                            if (!(o is NotificationSetupForm)) continue;
                            t.Stop();
                            var oServer = new VstDefines.stNotifServerElement { sName = "Viewer", sAddress = "127.0.0.1", nPort = 5000, sUsername = "viewer", sPassword = "viewer" };
                            ((ClientInterface.NotificationSetupDlg)Field(o, "UINotificationSetupDlg")).AddServer(ref oServer);
                            Call(o, "UINotificationSetupDlg_ButtonAccept", null, EventArgs.Empty);
                            break;
                        }
                    };
                    t.Start();
                    Call(f, "UINotificationDlg1_ButtonOptions", null, EventArgs.Empty);
                    t.Dispose();
                });
                string sCount = null;
                Assert.True(Ui.WaitFor(() => ServerRows(f, out sCount).Length == 3 && sCount.EndsWith(" 2/3"), 15000), sCount);
                Assert.Contains("server=Viewer|0|127.0.0.1|5000|viewer|viewer", File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH"), "cms.txt")));
            }
            finally
            {
                Closed(f);
            }
        }
            // Selects the stand-in's recorded event at sUtc (server 0) once listed; true when its recorded video shows.
        static bool OpenEvent(NotificationForm f, string sUtc, int nEvents = 3, int nPlaybackWnd = 1)
        {
            object oList = Field(Field(Field(f, "UINotificationDlg1"), "notificationPanel1"), "notificationWnd1");
            Assert.True(Ui.WaitFor(() => (int)Field(oList, "m_nListTimeCount") == nEvents, 15000));
            long nUtc = DateTime.SpecifyKind(DateTime.Parse(sUtc), DateTimeKind.Utc).ToFileTimeUtc();
            Ui.Run(() => ((ClientInterface.NotificationDlg)Field(f, "UINotificationDlg1")).ListSelect(nUtc, 0, true));
            return Ui.WaitFor(() => VideoWnd(f, nPlaybackWnd)[1] != "", 10000);
        }

        // Seconds shown by playback window 1 after d ms (its time label).
        static double PlaybackSeconds(NotificationForm f, int nWaitMs, int nWnd = 1)
        {
            System.Threading.Thread.Sleep(nWaitMs);
            return TimeSpan.Parse(Ui.Run(() => VideoWnd(f, nWnd)[1])).TotalSeconds;
        }

        // Player buttons (0 play, 1 pause, 2 forward, 3 reverse, with a speed) move the recorded video's time.
        [Fact]
        public void PlaybackButtonsPauseForwardAndReverseTheEventVideo()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 17:45:00"));
                double nPaused = PlaybackSeconds(f, 1500);
                Assert.Equal(nPaused, PlaybackSeconds(f, 1500));
                Ui.Run(() => Call(f, "UINotificationDlg1_ButtonPlayback", null, new GarneNix.SimpleEventArgs(2, 8)));
                double nForward = PlaybackSeconds(f, 2000);
                Assert.True(nForward > nPaused + 5, nPaused + " -> " + nForward);
                Ui.Run(() => Call(f, "UINotificationDlg1_ButtonPlayback", null, new GarneNix.SimpleEventArgs(3, 8)));
                Assert.True(PlaybackSeconds(f, 2000) < nForward, "reverse");
                Ui.Run(() => Call(f, "UINotificationDlg1_ButtonPlayback", null, new GarneNix.SimpleEventArgs(0, 1)));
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

        // The stand-in's PTZ state of a live viewer (observed only).
        [System.Runtime.InteropServices.DllImport("libDorrezoMediaClientWrapper1.so")]
        static extern int VLVGetPtzPosition(int hVLV, out float nPan, out float nTilt, out float nZoom, byte bCached);

        // An event with two cameras plays both recordings (windows 2 and 3) in step, also at another speed.
        [Fact]
        public void TwoCameraEventPlaysBothRecordingsInSync()
        {
            string sServer = Environment.GetEnvironmentVariable("STUB_SERVER");
            string sCopy = Path.Combine(Path.GetTempPath(), "VeldeLiaTests", "server", "server.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(sCopy));
            File.Copy(Path.Combine(Path.GetDirectoryName(sServer), "cms.txt"), Path.Combine(Path.GetDirectoryName(sCopy), "cms.txt"), true);
            File.WriteAllText(sCopy, File.ReadAllText(sServer) + "\nevent|2026-12-02 10:00:00|0|4|1|20|Motion|3\n");
            Environment.SetEnvironmentVariable("STUB_SERVER", sCopy);
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-02 10:00:00", 4, 2));
                Assert.Equal(new[] { "Entrance", "Yard", "Entrance", "Yard" }, Ui.Run(() => new[] { VideoWnd(f, 0)[0], VideoWnd(f, 1)[0], VideoWnd(f, 2)[0], VideoWnd(f, 3)[0] }));
                Ui.Run(() => Call(f, "UINotificationDlg1_ButtonPlayback", null, new GarneNix.SimpleEventArgs(2, 8)));
                double nStart = PlaybackSeconds(f, 600, 2);
                Assert.True(Ui.WaitFor(() => VideoWnd(f, 2)[1] == VideoWnd(f, 3)[1] && TimeSpan.Parse(VideoWnd(f, 2)[1]).TotalSeconds > nStart + 5, 5000), VideoWnd(f, 2)[1] + " / " + VideoWnd(f, 3)[1]);
            }
            finally
            {
                Closed(f);
                Environment.SetEnvironmentVariable("STUB_SERVER", sServer);
            }
        }

        // Mouse PTZ on the live window of a PTZ camera: a drag to the right pans, the wheel zooms.
        [Fact]
        public unsafe void MouseDragAndWheelMoveTheLivePtzCamera()
        {
            NotificationForm f = Started();
            try
            {
                Assert.True(OpenEvent(f, "2026-12-01 09:30:00"));
                Func<float[]> Position = () =>
                {
                    float[] lstPos = new float[3];
                    int hVLV = *(int*)((byte*)Native(f, "m_pMultiLiveViewer") + 2064 + 4);
                    Assert.True(0 != VLVGetPtzPosition(hVLV, out lstPos[0], out lstPos[1], out lstPos[2], 0), hVLV + " " + VideoWnd(f, 0)[0]);
                    return lstPos;
                };
                float[] lstBefore = Ui.Run(Position);
                Ui.Run(() =>
                {
                    Call(f, "UINotificationDlg1_MousePtzBegin", null, new GarneNix.PositionEventArgs(0, 0, 100, 100, 0, 0, 320, 240));
                    Call(f, "UINotificationDlg1_MousePtzMove", null, new GarneNix.PositionEventArgs(0, 0, 180, 100, 0, 0, 320, 240));
                    Call(f, "UINotificationDlg1_MousePtzDone", null, new GarneNix.PositionEventArgs(0, 0, 180, 100, 0, 0, 320, 240));
                    Call(f, "UINotificationDlg1_MousePtzWheel", null, new GarneNix.SimpleEventArgs(0, 120));
                });
                float[] lstAfter = Ui.Run(Position);
                Assert.InRange(lstAfter[0] - lstBefore[0], 10f, 20f);
                Assert.Equal(lstBefore[1], lstAfter[1]);
                Assert.Equal(lstBefore[2] + 5f, lstAfter[2]);
            }
            finally
            {
                Closed(f);
            }
        }

        // "Open with client" starts ElsaLix beside the program with the event's server and camera as 006 Module1.main parses them.
        [Fact]
        public void OpenWithClientStartsTheMainClientOnTheEventServerAndCamera()
        {
            NotificationForm f = Started();
            string sCmdLine = null;
            try
            {
                Assert.True(Ui.WaitFor(() => ServerRows(f, out string sCount).Length == 2 && sCount.EndsWith(" 1/2"), 15000));
                Ui.Run(() => Call(f, "UINotificationDlg1_OpenWithClient", null, new GarneNix.SimpleEventArgs(0, 2)));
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
                Assert.EndsWith("ElsaLix.exe\n-sn:Stub Server\n-ad:127.0.0.1\n-po:5000\n-un:admin\n-pa:admin\n-dc:2\n", sCmdLine);
            }
            finally
            {
                Closed(f);
            }
        }

        // Options cancelled: the edited list is dropped, the old one stays shown, connected and saved.
        [Fact]
        public void CancelledServerSetupKeepsTheOldList()
        {
            NotificationForm f = Started();
            string sCms = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STUB_INSTALLED_PATH"), "cms.txt"));
            try
            {
                Assert.True(Ui.WaitFor(() => ServerRows(f, out string sCount).Length == 2 && sCount.EndsWith(" 1/2"), 15000));
                Ui.Run(() =>
                {
                    Timer t = new Timer { Interval = 500 };
                    t.Tick += (s, e) =>
                    {
                        foreach (Form o in Application.OpenForms)
                        {
                            if (!(o is NotificationSetupForm)) continue;
                            t.Stop();
                            ClientInterface.NotificationSetupDlg oDlg = (ClientInterface.NotificationSetupDlg)Field(o, "UINotificationSetupDlg");
                            oDlg.ClearServerList();
                            Call(o, "UINotificationSetupDlg_ButtonCancel", null, EventArgs.Empty);
                            break;
                        }
                    };
                    t.Start();
                    Call(f, "UINotificationDlg1_ButtonOptions", null, EventArgs.Empty);
                    t.Dispose();
                    Ui.Pump(1500);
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

        // Closing saves the window's bounds; the next start opens there; a resize re-lays out the video windows.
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
                Control oVideo = Ui.Run(() => (Control)((System.Collections.IList)Field(Field(Field(f, "UINotificationDlg1"), "videoSplitWnd1"), "MyControlArray"))[0]);
                int nWidth = Ui.Run(() => oVideo.Width);
                Ui.Run(() => { f.Size = new System.Drawing.Size(1100, 700); Ui.Pump(300); });
                Assert.Equal(Ui.Run(() => f.ClientSize), Ui.Run(() => ((Control)Field(f, "UINotificationDlg1")).Size));
                Assert.True(Ui.Run(() => oVideo.Width) > nWidth);
            }
            finally
            {
                Closed(f);
            }
        }
    }
}

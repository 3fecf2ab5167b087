using System;
using System.Reflection;
using System.Windows.Forms;
using ElsaLix;
using Xunit;

namespace Tests
{
    // The main client (006) as Module1.main builds it, against the stand-in server and the client configuration.
    public class ElsaLixTests
    {
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object PanelConnect(MainForm f)
        {
            return Field(Field(Field(f, "UIMainDlg"), "mainPanel"), "PanelConnect");
        }

        static string[] ServerList(MainForm f)
        {
            GalraRo.VstComboBoxV02 cb = (GalraRo.VstComboBoxV02)Field(PanelConnect(f), "cbServer");
            string[] lst = new string[cb.GetCount()];
            for (int i = 0; i < lst.Length; i++)
                lst[i] = cb.GetString(i);
            return lst;
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        static string[] Items(object oPanel, string sCombo)
        {
            GalraRo.VstComboBoxV02 cb = (GalraRo.VstComboBoxV02)Field(oPanel, sCombo);
            string[] lst = new string[cb.GetCount()];
            for (int i = 0; i < lst.Length; i++)
                lst[i] = cb.GetString(i);
            return lst;
        }

        static object Panel(MainForm f, string sPanel)
        {
            return Field(Field(Field(f, "UIMainDlg"), "mainPanel"), sPanel);
        }

        static string Status(MainForm f)
        {
            return ((ClientInterface.MainDlg2)Field(f, "UIMainDlg")).Status;
        }

        static MainForm Start(params string[] args)
        {
            string[] a = new string[6];
            foreach (string s in args)
                a["-sn:-ad:-po:-un:-pa:-dc:".IndexOf(s.Substring(0, 4)) / 4] = s.Substring(4);
            Ui.SampleClientConfiguration();
            return Ui.Run(() => { MainForm o = new MainForm(args.Length > 0, a[0] ?? "", a[1] ?? "", a[2] ?? "", a[3] ?? "", a[4] ?? "", a[5] ?? ""); o.Show(); return o; });
        }

        // The tick of the last frame the camera's video display was given (its fps counter), camera as the form numbers it.
        static unsafe int LastFrameTick(MainForm f, int nCamIdx)
        {
            // Reflection boxes pointer fields without their value under Mono: read the field with IL.
            var dm = new System.Reflection.Emit.DynamicMethod("", typeof(IntPtr), new[] { typeof(MainForm) }, typeof(MainForm), true);
            var il = dm.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, typeof(MainForm).GetField("m_pMultiServerInstance", BindingFlags.NonPublic | BindingFlags.Instance));
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            byte* pMulti = (byte*)(IntPtr)dm.Invoke(null, new object[] { f });
            if (pMulti == null || nCamIdx >= *(int*)(pMulti + 788))
                return 0;
            byte* pServer = *(byte**)(pMulti + 34084 + *(int*)(pMulti + 17316 + nCamIdx * 8) * 4);
            byte* pCamera = pServer == null ? null : *(byte**)(pServer + 16 + *(int*)(pMulti + 17316 + nCamIdx * 8 + 4) * 4);
            return pCamera == null ? 0 : *(int*)(pCamera + 20 + 8);
        }

        static void FramesMove(MainForm f, int nCamIdx)
        {
            int n = Ui.Run(() => LastFrameTick(f, nCamIdx));
            Assert.True(Ui.WaitFor(() => LastFrameTick(f, nCamIdx) != n, 5000), "no frames on camera " + nCamIdx);
        }

        // A second connection to the stand-in server, as another client or the device would switch an alarm input.
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern int VSCCreate();
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern void VSCSetConnectionInfo(int h, byte ts, string ip, int port, string user, string pwd, byte b1, byte b2);
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern int VSCOpen(int h);
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern int VSCSetAlarmPinState(int h, int nPin, int nType, byte bState);
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern void VSCClose(int h);
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern int VSCDelete(int h);

        static void SwitchInput(int nPin, bool bState)
        {
            int h = VSCCreate();
            VSCSetConnectionInfo(h, 0, "127.0.0.1", 5000, "admin", "admin", 0, 0);
            VSCOpen(h);
            Assert.Equal(0, VSCSetAlarmPinState(h, nPin, 1, (byte)(bState ? 1 : 0)));
            VSCClose(h);
            VSCDelete(h);
        }

        static void Closed(MainForm f)
        {
            // The first close is refused while the splash shows, the next one only starts closing; the
            // closed window disposes itself.
            Assert.True(Ui.WaitFor(() => { if (!f.IsDisposed && f.Visible) f.Close(); return f.IsDisposed; }, 10000));
        }

        [Fact]
        public void StartShowsSplashThenMainWindowWithConfiguredServers()
        {
            MainForm f = Start();
            try
            {
                Form oSplash = Ui.Run(() => (Form)Field(f, "m_oSplashForm"));
                Assert.True(Ui.Run(() => oSplash.Visible || !((SplashForm)oSplash).bStillVisible()));
                Assert.True(Ui.WaitFor(() => !((SplashForm)oSplash).bStillVisible() && !oSplash.Visible, 10000), "splash still shown");
                Assert.True(Ui.Run(() => f.Visible && f.Enabled));
                Assert.Equal(new[] { "Stub Server" }, Ui.Run(() => ServerList(f)));
                Assert.False(Ui.Run(() => (bool)PanelConnect(f).GetType().GetProperty("Connected").GetValue(PanelConnect(f))));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void CommandLineServerIsLoggedOnAtOnce()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:1");
            try
            {
                string s = null;
                Assert.True(Ui.WaitFor(() => (s = Status(f)) == "Connected", 15000), s);
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void WrongPasswordShowsLogOnFailureAndStaysUp()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:wrong");
            try
            {
                string s = null;
                Assert.True(Ui.WaitFor(() => (s = Status(f)) == "Invalid password", 15000), s);
                Assert.True(Ui.Run(() => f.Visible && !f.IsDisposed));
            }
            finally
            {
                Closed(f);
            }
        }
    
        [Fact]
        public void LogOnFromServerListShowsCamerasThenLogsOff()
        {
            MainForm f = Start();
            try
            {
                Ui.Run(() =>
                {
                    ClientInterface.MainDlg2 dlg = (ClientInterface.MainDlg2)Field(f, "UIMainDlg");
                    dlg.Username = "admin";
                    dlg.Password = "admin";
                    Call(f, "UIMainDlg_ButtonConnectServer", null, new GarneNix.SimpleEventArgs(0, 0));
                });
                string[] lst = null;
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && (lst = Items(Panel(f, "PanelPtz"), "cbCamera")).Length == 4, 15000), Ui.Run(() => Status(f)));
                Assert.Equal(new[] { "Entrance", "Parking", "Lobby", "Yard" }, lst);
                // Each camera's status icons follow its server's status: no warning, the status as tooltip.
                Func<string> icons = () => Ui.Run(() =>
                {
                    string r = "";
                    foreach (GalraRo.VideoTitleBorderWnd w in (System.Collections.IList)Field(Field(Field(f, "UIMainDlg"), "videoSplitWnd1"), "MyControlArray"))
                        r += (w.ActionIconVisible || w.WarningIconVisible ? "!" : "") + w.IconToolTip + ";";
                    return r;
                });
                Assert.True(Ui.WaitFor(() => icons() == "Connected;Connected;Connected;Connected;", 5000), icons());

                // The disconnect button drops the connection, a new log-on brings it back.
                Ui.Run(() => Call(f, "UIMainDlg_ButtonDisconnectServer", null, EventArgs.Empty));
                Assert.True(Ui.WaitFor(() => Status(f) == "Disconnected", 10000), Ui.Run(() => Status(f)));
                Ui.Run(() => Call(f, "UIMainDlg_ButtonConnectServer", null, new GarneNix.SimpleEventArgs(0, 0)));
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000), Ui.Run(() => Status(f)));

                Ui.Run(() => Call(f, "UIMainDlg_ButtonConnectServer", null, new GarneNix.SimpleEventArgs(0, 0)));
                Assert.True(Ui.WaitFor(() => Items(Panel(f, "PanelPtz"), "cbCamera").Length == 0 && !(bool)Panel(f, "PanelConnect").GetType().GetProperty("Connected").GetValue(Panel(f, "PanelConnect"))));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void LogOnToAGroupOfTheClientConfigurationShowsItsCamerasOnly()
        {
            // A group "Outside" in a client configuration of its own: the server with the group's own log-on, cameras 1 and 3.
            string dir = Ui.OwnClientConfiguration();
            Func<string, int, string> hex = (t, n) => BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(t.PadRight(n, '\0'))).Replace("-", "");
            System.IO.File.AppendAllLines(System.IO.Path.Combine(dir, "client.txt"), new[] {
                "group=" + hex("Outside", 8), "groupserver=" + hex("\0\0\0\0admin", 260) + hex("admin", 6), "groupcamera=0000000001000000", "groupcamera=0000000003000000" });
            MainForm f = null;
            try
            {
                f = Start();
                Assert.Equal(new[] { "Stub Server", "Outside" }, Ui.Run(() => ServerList(f)));
                Ui.Run(() =>
                {
                    ClientInterface.MainDlg2 dlg = (ClientInterface.MainDlg2)Field(f, "UIMainDlg");
                    dlg.SelectServer(1);
                    dlg.Username = "guard";
                    dlg.Password = "";
                    Call(f, "UIMainDlg_ButtonConnectServer", null, new GarneNix.SimpleEventArgs(0, 0));
                });
                string[] lst = null;
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && (lst = Items(Panel(f, "PanelPtz"), "cbCamera")).Length == 2, 15000), Ui.Run(() => Status(f)));
                Assert.Equal(new[] { "Parking", "Yard" }, lst);
            }
            finally
            {
                if (f != null)
                    Closed(f);
                Ui.DropOwnClientConfiguration(dir);
            }
        }

        [Fact]
        public void PtzPresetsManualModeAndAlarmOutputsFollowTheServer()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                // Camera 1 is the PTZ camera "Parking" with three presets.
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 1)));
                Assert.True(Ui.WaitFor(() => Items(Panel(f, "PanelPtz"), "cbPreset").Length == 3, 10000));
                Assert.Equal(new[] { "Gate", "Road", "Home" }, Ui.Run(() => Items(Panel(f, "PanelPtz"), "cbPreset")));

                Ui.Run(() => Call(f, "UIMainDlg_PtzAbsolutePositionning", null, new GarneNix.SimpleEventArgs(90, 10)));
                Assert.True(Ui.WaitFor(() => f.m_nPanPosRound == 90 && f.m_nTiltPosRound == 10, 10000), Ui.Run(() => f.m_nPanPosRound + "/" + f.m_nTiltPosRound));
                Ui.Run(() => Call(f, "UIMainDlg_ZoomSliderChanged", null, new GarneNix.SimpleEventArgs(5, 0)));
                Assert.True(Ui.WaitFor(() => f.m_nZoomPosRound == 5, 10000));
                Ui.Run(() => Call(f, "UIMainDlg_ButtonManual", null, new GarneNix.SimpleEventArgs(1, 0)));
                Assert.True(Ui.WaitFor(() => f.m_bManualMode, 10000));

                // Output 1 ("Light") switched on reaches the server and comes back in the alarm panel.
                Ui.Run(() => Call(f, "UIMainDlg_AlarmOutputClicked", null, new GarneNix.SimpleEventArgs(1, 1)));
                Assert.True(Ui.WaitFor(() => ((bool[])Field(Panel(f, "PanelAlarm"), "m_bOutputState"))[1], 10000));

                // The fixed camera "Entrance" does not move.
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 0)));
                Ui.Run(() => Call(f, "UIMainDlg_PtzAbsolutePositionning", null, new GarneNix.SimpleEventArgs(45, 5)));
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(0, Ui.Run(() => f.m_nPanPosRound));
            }
            finally
            {
                Closed(f);
            }
        }
    
        [Fact]
        public void SingleMultiAndBigMultiViewShowFramesOfThePickedCameras()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:2");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                Assert.Equal(2, Ui.Run(() => (int)Field(f, "m_nCurrentCamIdx")));
                FramesMove(f, 2);
                // Multi view: all four cameras stream; big multi view on camera 3; back to single view on camera 0.
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(1, 2)));
                for (int i = 0; i < 4; i++)
                    FramesMove(f, i);
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(2, 3)));
                Assert.Equal(3, Ui.Run(() => (int)Field(f, "m_nCurrentCamIdx")));
                FramesMove(f, 3);
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 0)));
                FramesMove(f, 0);
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void MouseWheelDragRectangleAndRightClickMoveThePtzCameraNotTheFixedOne()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:1");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                // The wheel reaches the form through the application's message filter.
                Ui.Run(() =>
                {
                    object oFilter = Field(f, "m_pAppMessageFilter");
                    object[] args = { Message.Create(f.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero) };
                    oFilter.GetType().GetMethod("PreFilterMessage").Invoke(oFilter, args);
                });
                Assert.True(Ui.WaitFor(() => f.m_nZoomPosRound == 5, 10000), Ui.Run(() => f.m_nZoomPosRound.ToString()));

                // A left drag toward the upper right of the picture turns the camera right and up (60 x 45 degrees a picture).
                Ui.Run(() =>
                {
                    Call(f, "UIMainDlg_MousePtzMoveBegin", null, new GarneNix.PositionEventArgs(0, 0, 160, 120, 0, 0, 320, 240));
                    Call(f, "UIMainDlg_MousePtzMove", null, new GarneNix.PositionEventArgs(0, 0, 288, 24, 0, 0, 320, 240));
                    Call(f, "UIMainDlg_MousePtzMoveDone", null, new GarneNix.PositionEventArgs(0, 0, 288, 24, 0, 0, 320, 240));
                });
                Func<string> ptz = () => Ui.Run(() => f.m_nPanPosRound + "/" + f.m_nTiltPosRound + "/" + f.m_nZoomPosRound);
                Assert.True(Ui.WaitFor(() => ptz() == "24/18/5", 10000), ptz());
                // A rectangle a quarter of the picture wide, right of and above the centre: centred on it and zoomed 4x;
                // a right click below left of the centre turns the camera there without zooming.
                Ui.Run(() => Call(f, "UIMainDlg_WindowRectDrawn", null, new GarneNix.PositionEventArgs(0, 0, 200, 30, 280, 90, 320, 240)));
                Assert.True(Ui.WaitFor(() => ptz() == "39/29/35", 10000), ptz());
                Ui.Run(() => Call(f, "UIMainDlg_WindowRightClick", null, new GarneNix.PositionEventArgs(0, 0, 80, 180, 0, 0, 320, 240)));
                Assert.True(Ui.WaitFor(() => ptz() == "24/18/35", 10000), ptz());

                // The fixed camera "Entrance" does not zoom.
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 0)));
                Ui.Run(() => f.MouseWheelScrolled(120));
                System.Threading.Thread.Sleep(1000);
                Assert.Equal(0, Ui.Run(() => f.m_nZoomPosRound));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void AlarmInputSwitchedAtTheServerUpdatesTheButtons()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                Assert.True(Ui.WaitFor(() => (int)Field(Panel(f, "PanelAlarm"), "m_nInputCount") == 2, 10000));
                SwitchInput(1, true);
                Assert.True(Ui.WaitFor(() => ((bool[])Field(Panel(f, "PanelAlarm"), "m_bInputState"))[1], 10000));
                SwitchInput(1, false);
                Assert.True(Ui.WaitFor(() => !((bool[])Field(Panel(f, "PanelAlarm"), "m_bInputState"))[1], 10000));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void CameraWithoutTheUsersRightIsLocked()
        {
            // "installer" has rights to cameras 0 and 2 only.
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:installer", "-pa:installer", "-dc:0");
            try
            {
                Func<bool> playback = () => ((Control)Field(Field(f, "UIMainDlg"), "BtnPlayback")).Enabled;
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && playback(), 15000), Ui.Run(() => Status(f)));
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 1)));
                Assert.False(Ui.Run(playback));
                Ui.Run(() => Call(f, "UIMainDlg_ViewChanged", null, new GarneNix.SimpleEventArgs(0, 2)));
                Assert.True(Ui.Run(playback));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void FullScreenByButtonIsLeftWithEsc()
        {
            MainForm f = Start();
            try
            {
                Ui.Run(() => Call(f, "UIMainDlg_ButtonFullscreen", null, EventArgs.Empty));
                Assert.True(Ui.Run(() => (bool)Field(f, "m_bFullScreen") && f.FormBorderStyle == FormBorderStyle.None));

                // ESC reaches the form through the application's message filter.
                Ui.Run(() =>
                {
                    object oFilter = Field(f, "m_pAppMessageFilter");
                    object[] args = { Message.Create(f.Handle, 0x0100, (IntPtr)(int)Keys.Escape, IntPtr.Zero) };
                    oFilter.GetType().GetMethod("PreFilterMessage").Invoke(oFilter, args);
                });
                Assert.False(Ui.Run(() => (bool)Field(f, "m_bFullScreen") || f.FormBorderStyle == FormBorderStyle.None));
            }
            finally
            {
                Closed(f);
            }
        }
    }
}

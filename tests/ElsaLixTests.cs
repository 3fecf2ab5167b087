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
            return Ui.Run(() => { MainForm o = new MainForm(args.Length > 0, a[0] ?? "", a[1] ?? "", a[2] ?? "", a[3] ?? "", a[4] ?? "", a[5] ?? ""); o.Show(); return o; });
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

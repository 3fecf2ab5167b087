/*
 * Runs the main client end to end. Each test builds and shows a MainForm from command-line style
 * arguments, waits on its status text, combo items and private fields, and closes it in a finally
 * block. User input is simulated by invoking controls' protected On... methods through reflection,
 * or by handing Windows messages to the form's application message filter. A camera's frame
 * progress is read straight from native memory behind a private pointer field. A separate native
 * connection switches alarm inputs on the server. Tests that need their own client configuration
 * or server description create it, then restore the previous one afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElsaLix;
using Xunit;

namespace Tests
{
    // The main client (006) as Module1.main builds it, against the stand-in server and the client configuration.
    public class ElsaLixTests
    {
        /// <summary>
        /// Looks the field up on the object's runtime type, so private fields of base classes are
        /// not found. A wrong name makes GetValue throw.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The connect panel sits behind three private fields: the form's dialog, its main panel,
        /// then PanelConnect.
        /// </summary>
        static object PanelConnect(MainForm f)
        {
            return Field(Field(Field(f, "UIMainDlg"), "mainPanel"), "PanelConnect");
        }

        static string[] ServerList(MainForm f)
        {
            return Items(PanelConnect(f), "cbServer");
        }

        // The user's input: a control's own protected input method (OnMouseDown, OnKeyDown, OnClick ...).
        static void Raise(Control c, string sMethod, EventArgs e)
        {
            // The overload is picked by the exact runtime type of e, so one helper serves mouse,
            // key and plain click events.
            c.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // A mouse event at a point given in fractions of the control's size.
        static void Mouse(Control c, string sWhat, MouseButtons b, double x, double y)
        {
            // Fractions become pixels: x = 0.3 on a 200-pixel-wide control gives 60. Math.Round
            // sends halves to the even neighbour.
            Raise(c, "OnMouse" + sWhat, new MouseEventArgs(b, 1, (int)Math.Round(x * c.Width), (int)Math.Round(y * c.Height), 0));
        }

        // A skinned button pressed with the space bar (its click is posted).
        static void Press(Control b)
        {
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Ui.Pump();
        }

        static IEnumerable<Control> All(Control root)
        {
            // Depth first, each control before its own children, which decides which match Find
            // returns first.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static T Find<T>(Control root, string sName = null) where T : Control
        {
            // First throws when no control matches. A null name accepts the first control of type
            // T.
            return All(root).OfType<T>().First(c => sName == null || c.Name == sName);
        }

        static Control Dlg(MainForm f) { return (Control)Field(f, "UIMainDlg"); }

        static Control Pane(MainForm f, int nCam)
        {
            // The split window's private control array holds one pane per camera index of the
            // form.
            return (Control)((System.Collections.IList)Field(Field(Dlg(f), "videoSplitWnd1"), "MyControlArray"))[nCam];
        }

        // The wheel, a key: messages of the application's message filter.
        static void Message(MainForm f, int nMsg, int nWParam)
        {
            object oFilter = Field(f, "m_pAppMessageFilter");
            // Builds a message with the given id and wParam and a zero lParam, and passes it to
            // PreFilterMessage as the message loop would. 0x020A is WM_MOUSEWHEEL, with the wheel
            // delta in the high word of wParam. 0x0100 is WM_KEYDOWN, with the key code.
            oFilter.GetType().GetMethod("PreFilterMessage").Invoke(oFilter, new object[] { System.Windows.Forms.Message.Create(f.Handle, nMsg, (IntPtr)nWParam, IntPtr.Zero) });
        }

        static string[] Items(object oPanel, string sCombo)
        {
            GalraRo.VstComboBoxV02 cb = (GalraRo.VstComboBoxV02)Field(oPanel, sCombo);
            // Copies the combo's entries by index into a plain array, so assertions compare whole
            // lists.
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
            // The status text the main dialog shows, compared with strings such as "Connected" or
            // "Invalid password".
            return ((ClientInterface.MainDlg2)Field(f, "UIMainDlg")).Status;
        }

        static MainForm Start(params string[] args)
        {
            string[] a = new string[6];
            // Each argument's four-character prefix picks its slot (IndexOf divided by four), so
            // "-dc:1" sets a[5] = "1".
            foreach (string s in args)
                a["-sn:-ad:-po:-un:-pa:-dc:".IndexOf(s.Substring(0, 4)) / 4] = s.Substring(4);
            Ui.SampleClientConfiguration();
            // Unlike the setup tests' Start, this one does not wait for the splash. The tests wait
            // on status, splash or fields themselves.
            return Ui.Run(() => { MainForm o = new MainForm(args.Length > 0, a[0] ?? "", a[1] ?? "", a[2] ?? "", a[3] ?? "", a[4] ?? "", a[5] ?? ""); o.Show(); return o; });
        }

        // The tick of the last frame the camera's video display was given (its fps counter), camera as the form numbers it.
        static unsafe int LastFrameTick(MainForm f, int nCamIdx)
        {
            // Reflection boxes pointer fields without their value under Mono: read the field with IL.
            var dm = new System.Reflection.Emit.DynamicMethod("", typeof(IntPtr), new[] { typeof(MainForm) }, typeof(MainForm), true);
            // The dynamic method is owned by MainForm and skips visibility checks, so it can load
            // the private pointer field and return it as an IntPtr.
            var il = dm.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, typeof(MainForm).GetField("m_pMultiServerInstance", BindingFlags.NonPublic | BindingFlags.Instance));
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            byte* pMulti = (byte*)(IntPtr)dm.Invoke(null, new object[] { f });
            // Returns 0 when there is no instance, or when the index is not below the int bound
            // stored at a fixed offset.
            if (pMulti == null || nCamIdx >= *(int*)(pMulti + 788))
                return 0;
            // Each camera index has a pair of ints, 8 bytes per index. The first int selects a
            // pointer in the instance's own table, and the second selects a pointer in that
            // entry's table. A null at either step yields 0.
            byte* pServer = *(byte**)(pMulti + 34084 + *(int*)(pMulti + 17316 + nCamIdx * 8) * 4);
            byte* pCamera = pServer == null ? null : *(byte**)(pServer + 16 + *(int*)(pMulti + 17316 + nCamIdx * 8 + 4) * 4);
            return pCamera == null ? 0 : *(int*)(pCamera + 20 + 8);
        }

        static void FramesMove(MainForm f, int nCamIdx)
        {
            // A tick of 0 is an acceptable start value. The wait only needs a different value
            // within five seconds.
            int n = Ui.Run(() => LastFrameTick(f, nCamIdx));
            Assert.True(Ui.WaitFor(() => LastFrameTick(f, nCamIdx) != n, 5000), "no frames on camera " + nCamIdx);
        }

        // A second connection to the stand-in server, as another client or the device would switch an alarm input.
        [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1")] static extern int VSCCreate();
        /// <summary>
        /// Calls go in this order: the handle is created, given its connection, opened, used,
        /// closed and then deleted.
        /// </summary>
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
            // The pin call must return 0 for the switch to count.
            Assert.Equal(0, VSCSetAlarmPinState(h, nPin, 1, (byte)(bState ? 1 : 0)));
            VSCClose(h);
            VSCDelete(h);
        }

        /// <summary>
        /// Close is attempted on every poll while the form is still visible, for up to ten seconds,
        /// until the form reports itself disposed.
        /// </summary>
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
                // Right after Start the splash may already be done, so it must either be visible
                // or report itself gone.
                Assert.True(Ui.Run(() => oSplash.Visible || !((SplashForm)oSplash).bStillVisible()));
                Assert.True(Ui.WaitFor(() => !((SplashForm)oSplash).bStillVisible() && !oSplash.Visible, 10000), "splash still shown");
                Assert.True(Ui.Run(() => f.Visible && f.Enabled));
                Assert.Equal(new[] { "Stub Server" }, Ui.Run(() => ServerList(f)));
                // Without command-line arguments nothing logs on, so the connect panel stays
                // unconnected.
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
                // s keeps the last status read, so a failed wait reports it.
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
            // No -dc argument is given, so that slot stays empty.
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:wrong");
            try
            {
                string s = null;
                Assert.True(Ui.WaitFor(() => (s = Status(f)) == "Invalid password", 15000), s);
                // A refused log-on leaves the main window open and undisposed.
                Assert.True(Ui.Run(() => f.Visible && !f.IsDisposed));
            }
            finally
            {
                Closed(f);
            }
        }
    
        [Fact]
        public void LogOnFromServerListShowsCamerasAndStatusIconsThenDisconnectForgetsThePassword()
        {
            MainForm f = Start();
            try
            {
                Control connect = null;
                Ui.Run(() =>
                {
                    // The click goes to the plain CheckBox inside the skinned check box, unticking
                    // Remember Me. The password is then typed into the dialog.
                    connect = (Control)PanelConnect(f);
                    // Remember Me unticked (the sample server's password was remembered), the password typed again.
                    Raise(Find<CheckBox>(Find<GalraRo.VstCheckBoxV01>(connect, "checkRememberMe")), "OnClick", EventArgs.Empty);
                    ((ClientInterface.MainDlg2)Dlg(f)).Password = "admin";
                    Press(Find<GalraRo.VstButtonV02>(connect, "BtnLogin"));
                });
                string[] lst = null;
                // lst is set only inside the wait, holding the camera combo once it has four
                // entries.
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && (lst = Items(Panel(f, "PanelPtz"), "cbCamera")).Length == 4, 15000), Ui.Run(() => Status(f)));
                Assert.Equal(new[] { "Entrance", "Parking", "Lobby", "Yard" }, lst);
                // Each camera's status icons: its server's status, or its own (the sample's Lobby lost its connection).
                Func<string> icons = () => Ui.Run(() =>
                {
                    string r = "";
                    for (int i = 0; i < 4; i++)
                    {
                        GalraRo.VideoTitleBorderWnd w = (GalraRo.VideoTitleBorderWnd)Pane(f, i);
                        // Each pane contributes "*" for an action icon and "!" for a warning icon,
                        // then its tooltip and a semicolon. For example, Lobby gives "!Connection
                        // failed;".
                        r += (w.ActionIconVisible ? "*" : "") + (w.WarningIconVisible ? "!" : "") + w.IconToolTip + ";";
                    }
                    return r;
                });
                Assert.True(Ui.WaitFor(() => icons() == "Connected;Connected;!Connection failed;Connected;", 5000), icons());

                // The Disconnect button drops the connection and, Remember Me unticked, the password.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(connect, "BtnLogoff")));
                Assert.True(Ui.WaitFor(() => Status(f) == "Disconnected" && Items(Panel(f, "PanelPtz"), "cbCamera").Length == 0, 10000), Ui.Run(() => Status(f)));
                // With Remember Me off, disconnecting empties the password field, so the next
                // log-on needs it typed again.
                Assert.Equal("", Ui.Run(() => ((ClientInterface.MainDlg2)Dlg(f)).Password));
                Ui.Run(() =>
                {
                    ((ClientInterface.MainDlg2)Dlg(f)).Password = "admin";
                    Press(Find<GalraRo.VstButtonV02>(connect, "BtnLogin"));
                });
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000), Ui.Run(() => Status(f)));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void LogOnToAGroupOfTheClientConfigurationShowsItsCamerasOnly()
        {
            // A group "Outside" in a client configuration of its own: its one server is the configuration's second one
            // (group position 0, server 1), with the group's own log-on; cameras 1 and 3.
            string dir = Ui.OwnClientConfiguration();
            // Pads with NUL characters to n bytes and writes each byte as two uppercase hex
            // digits. For example, hex("Outside", 8) = "4F75747369646500".
            Func<string, int, string> hex = (t, n) => BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes(t.PadRight(n, '\0'))).Replace("-", "");
            // Appends a second server, the group name, a group-server record and two camera
            // records. The group-server record is 260 + 6 bytes, and its first four bytes, 01 00
            // 00 00, select server 1. The camera records are 0 and 1, then 0 and 3.
            System.IO.File.AppendAllLines(System.IO.Path.Combine(dir, "client.txt"), new[] {
                "server=Second Server|0|127.0.0.1|5000|admin|admin",
                "group=" + hex("Outside", 8), "groupserver=" + hex("\u0001\0\0\0admin", 260) + hex("admin", 6), "groupcamera=0000000001000000", "groupcamera=0000000003000000" });
            MainForm f = null;
            try
            {
                f = Start();
                // Groups are listed after the servers, so Outside is index 2.
                Assert.Equal(new[] { "Stub Server", "Second Server", "Outside" }, Ui.Run(() => ServerList(f)));
                Ui.Run(() =>
                {
                    ClientInterface.MainDlg2 dlg = (ClientInterface.MainDlg2)Dlg(f);
                    dlg.SelectServer(2);
                    dlg.Username = "guard";
                    // The group is selected with the username guard and an empty password, and the
                    // log-on must still reach Connected.
                    dlg.Password = "";
                    Press(Find<GalraRo.VstButtonV02>((Control)PanelConnect(f), "BtnLogin"));
                });
                string[] lst = null;
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && (lst = Items(Panel(f, "PanelPtz"), "cbCamera")).Length == 2, 15000), Ui.Run(() => Status(f)));
                // These are cameras 1 and 3 in the sample order Entrance, Parking, Lobby, Yard.
                Assert.Equal(new[] { "Parking", "Yard" }, lst);
                // The group's cameras sit at other numbers than on their server; admin may still play them back.
                Assert.True(Ui.WaitFor(() => ((Control)Field(Dlg(f), "BtnPlayback")).Enabled, 10000));
            }
            finally
            {
                if (f != null)
                    Closed(f);
                // The private configuration is dropped after the form, whether or not Start
                // succeeded.
                Ui.DropOwnClientConfiguration(dir);
            }
        }

        [Fact]
        public void PtzPanelPresetsManualModeAndAlarmOutputsFollowTheServerAndAFixedCameraHasNoPtz()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:1");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                // Camera 1 is the PTZ camera "Parking" with three presets.
                Assert.True(Ui.WaitFor(() => Items(Panel(f, "PanelPtz"), "cbPreset").Length == 3, 10000));
                // Presets arrive asynchronously, hence the wait for three entries before the names
                // are compared.
                Assert.Equal(new[] { "Gate", "Road", "Home" }, Ui.Run(() => Items(Panel(f, "PanelPtz"), "cbPreset")));

                // A click on the bullseye turns the camera there, one on the zoom slider zooms, the Manual button switches
                // manual mode on.
                Control ptz = Ui.Run(() => (Control)Panel(f, "PanelPtz"));
                GalraRo.Bullseye bullseye = Ui.Run(() => Find<GalraRo.Bullseye>(ptz));
                GalraRo.VstSliderV01 zoom = Ui.Run(() => Find<GalraRo.VstSliderV01>(ptz));
                Ui.Run(() =>
                {
                    // The press lands at pixel (90, 40) on the bullseye. The wanted values are
                    // read back from the controls rather than computed here.
                    Raise(bullseye, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 90, 40, 0));
                    Mouse(zoom, "Down", MouseButtons.Left, 0.3, 0.5);
                    Mouse(zoom, "Up", MouseButtons.Left, 0.3, 0.5);
                    Press(Find<GalraRo.VstButtonV02>(ptz, "BtnManual"));
                });
                string sWanted = Ui.Run(() => Field(bullseye, "m_nPan") + "/" + Field(bullseye, "m_nTilt") + "/" + zoom.Value);
                // All zeros would mean the input did nothing, and the match below would prove
                // nothing.
                Assert.NotEqual("0/0/0", sWanted);
                // The form's rounded pan, tilt and zoom must come round to the values the controls
                // hold, through the server.
                Assert.True(Ui.WaitFor(() => f.m_nPanPosRound + "/" + f.m_nTiltPosRound + "/" + f.m_nZoomPosRound == sWanted, 10000), Ui.Run(() => f.m_nPanPosRound + "/" + f.m_nTiltPosRound + "/" + f.m_nZoomPosRound + " for " + sWanted));
                Assert.True(Ui.WaitFor(() => f.m_bManualMode, 10000));

                // Output 1 ("Light") switched on by its button reaches the server and comes back in the alarm panel.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnSectionAlarm")));
                // Picks the clickable alarm button for pin 1 and clicks its PictureBox child,
                // which receives the click.
                Ui.Run(() => Raise(All((Control)Panel(f, "PanelAlarm")).OfType<GalraRo.VstAlarmButtonV01>().First(b => b.PinIndex == 1 && b.Clickable)
                    .Controls.OfType<PictureBox>().First(), "OnClick", EventArgs.Empty));
                // The panel's output state for pin 1 turns on only once the server reports it
                // back.
                Assert.True(Ui.WaitFor(() => ((bool[])Field(Panel(f, "PanelAlarm"), "m_bOutputState"))[1], 10000));

                // The view's right arrow goes to the fixed camera "Lobby": no PTZ controls, presets, mouse PTZ or zoom rectangle.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnViewModeRight")));
                // From camera 1 the right arrow reaches index 2.
                Assert.True(Ui.WaitFor(() => (int)Field(f, "m_nCurrentCamIdx") == 2, 5000));
                // The six flags, in order: manual button, zoom slider, preset combo, Go button,
                // then mouse PTZ and the selection rectangle of pane 0's video.
                Assert.Equal("False False False False False False", Ui.Run(() =>
                {
                    Control video = Find<GalraRo.VideoWnd>(Pane(f, 0));
                    return Find<GalraRo.VstButtonV02>(ptz, "BtnManual").Enabled + " " + zoom.Enabled + " " + Find<Control>(ptz, "cbPreset").Enabled + " "
                        + Find<Control>(ptz, "BtnGo").Enabled + " " + Field(video, "m_bMousePtzEnabled") + " " + Field(video, "m_bSelectionRectEnabled");
                }));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void SplitButtonsAndPaneClicksShowFramesOfThePickedCameras()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:2");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                // -dc:2 starts the view on camera 2.
                Assert.Equal(2, Ui.Run(() => (int)Field(f, "m_nCurrentCamIdx")));
                FramesMove(f, 2);
                Control split = Ui.Run(() => Find<GalraRo.SplitButtons>(Dlg(f)));
                // 2x2: the four panes and their titles, nothing else shown over them; a click on a pane picks its camera.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(split, "BtnSplit4")));
                Assert.Equal("Entrance Parking Lobby Yard", Ui.Run(() =>
                {
                    Control oSplitWnd = (Control)Field(Dlg(f), "videoSplitWnd1");
                    // Sorting by Top * 10000 + Left orders panes row by row, left to right, while
                    // Left stays below 10000. Corner pictures are left out, and a pane with a
                    // visible camera-name label is shown by that name.
                    return string.Join(" ", oSplitWnd.Controls.Cast<Control>().Where(c => c.Visible && !c.Name.StartsWith("pictureBoxCorner")).OrderBy(c => c.Top * 10000 + c.Left)
                        .Select(c => c is GalraRo.VideoTitleBorderWnd && Find<Label>(c, "labelCameraName").Visible ? Find<Label>(c, "labelCameraName").Text : c.Name));
                }));
                Ui.Run(() =>
                {
                    Control video = Find<GalraRo.VideoWnd>(Pane(f, 3));
                    // A press and release at the centre of pane 3's video picks camera 3.
                    Mouse(video, "Down", MouseButtons.Left, 0.5, 0.5);
                    Mouse(video, "Up", MouseButtons.Left, 0.5, 0.5);
                });
                Assert.Equal(3, Ui.Run(() => (int)Field(f, "m_nCurrentCamIdx")));
                for (int i = 0; i < 4; i++)
                    FramesMove(f, i);
                // Big multi view on camera 3, then single view.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(split, "BtnSplitMulti")));
                // Multi view is view mode 2, and single view is 0. Camera 3 must keep receiving
                // frames in both.
                Assert.Equal(2, Ui.Run(() => (int)Field(f, "m_nCurrentViewMode")));
                FramesMove(f, 3);
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(split, "BtnSplit1")));
                Assert.Equal(0, Ui.Run(() => (int)Field(f, "m_nCurrentViewMode")));
                FramesMove(f, 3);
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void WheelLeftDragRightDragRectangleAndRightClickMoveThePtzCameraNotTheFixedOne()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:1");
            try
            {
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                // Waits until pane 1's video accepts mouse PTZ before sending any input.
                Assert.True(Ui.WaitFor(() => (bool)Field(Find<GalraRo.VideoWnd>(Pane(f, 1)), "m_bMousePtzEnabled"), 10000));
                // One wheel notch forward (delta 120 in the high word) zooms the PTZ camera to 5,
                // with pan and tilt still 0.
                Ui.Run(() => Message(f, 0x020A, 120 << 16));
                Func<string> ptz = () => Ui.Run(() => f.m_nPanPosRound + "/" + f.m_nTiltPosRound + "/" + f.m_nZoomPosRound);
                Assert.True(Ui.WaitFor(() => ptz() == "0/0/5", 10000), ptz());

                // A left drag of the picture's centre toward its upper right turns the camera right and up (60 x 45
                // degrees a picture).
                Control video = Ui.Run(() => Find<GalraRo.VideoWnd>(Pane(f, 1)));
                Ui.Run(() =>
                {
                    Mouse(video, "Down", MouseButtons.Left, 0.5, 0.5);
                    Mouse(video, "Move", MouseButtons.Left, 0.9, 0.1);
                    Mouse(video, "Up", MouseButtons.Left, 0.9, 0.1);
                });
                // The drag runs from (0.5, 0.5) to (0.9, 0.1). That is 0.4 of the width × 60 = 24
                // degrees of pan, and 0.4 of the height × 45 = 18 degrees of tilt.
                Assert.True(Ui.WaitFor(() => ptz() == "24/18/5", 10000), ptz());
                // A rectangle drawn with the right button, a quarter of the picture wide, right of and above the centre:
                // centred on it and zoomed 4x; a right click below left of the centre turns the camera there.
                Ui.Run(() =>
                {
                    Mouse(video, "Down", MouseButtons.Right, 0.625, 0.125);
                    Mouse(video, "Move", MouseButtons.Right, 0.875, 0.375);
                    Mouse(video, "Up", MouseButtons.Right, 0.875, 0.375);
                });
                // The rectangle's centre (0.75, 0.25) lies 0.25 right of and 0.25 above the
                // picture's centre. Pan becomes 24 + 15 = 39, and tilt 18 + 11.25, rounded to 29.
                // Zoom goes from 5 to 35.
                Assert.True(Ui.WaitFor(() => ptz() == "39/29/35", 10000), ptz());
                Ui.Run(() =>
                {
                    Mouse(video, "Down", MouseButtons.Right, 0.25, 0.75);
                    Mouse(video, "Up", MouseButtons.Right, 0.25, 0.75);
                });
                // The click at (0.25, 0.75) lies 0.25 left and 0.25 below, undoing the 15 and
                // 11.25 degrees just added. That gives 24/18, with zoom staying at 35.
                Assert.True(Ui.WaitFor(() => ptz() == "24/18/35", 10000), ptz());

                // The fixed camera "Entrance" does not zoom.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnViewModeLeft")));
                // The left arrow from camera 1 selects camera 0, Entrance, and then the same wheel
                // notch is sent.
                Ui.Run(() => Message(f, 0x020A, 120 << 16));
                // There is no change to wait for, so a fixed second gives any zoom time to show
                // before the check.
                System.Threading.Thread.Sleep(1000);
                Assert.Equal("0/0/0", ptz());
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void AlarmButtonsFollowTheServersPinsAndAnInputSwitchedThere()
        {
            // A server of three inputs and one output.
            string sOld = Environment.GetEnvironmentVariable("STUB_SERVER"), sServer = System.IO.Path.GetTempFileName();
            // Copies the current server description (the STUB_SERVER file, or server.txt when the
            // variable is unset), turning the output line into an input.
            System.IO.File.WriteAllText(sServer, System.IO.File.ReadAllText(sOld ?? "server.txt").Replace("output|Light|1", "input|Gate contact"));
            // Set before the client starts, and restored in finally together with deleting the
            // temporary file.
            Environment.SetEnvironmentVariable("STUB_SERVER", sServer);
            MainForm f = null;
            try
            {
                f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin");
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected", 15000));
                Func<string> counts = () => Ui.Run(() => Field(Panel(f, "PanelAlarm"), "m_nInputCount") + " in " + Field(Panel(f, "PanelAlarm"), "m_nOutputCount") + " out");
                // The panel's counts come from the server after log-on, hence the wait.
                Assert.True(Ui.WaitFor(() => counts() == "3 in 1 out", 10000), counts());
                // Pin 2 is switched from a second connection. It must show in the panel's input
                // state, then clear again.
                SwitchInput(2, true);
                Assert.True(Ui.WaitFor(() => ((bool[])Field(Panel(f, "PanelAlarm"), "m_bInputState"))[2], 10000));
                SwitchInput(2, false);
                Assert.True(Ui.WaitFor(() => !((bool[])Field(Panel(f, "PanelAlarm"), "m_bInputState"))[2], 10000));
            }
            finally
            {
                if (f != null)
                    Closed(f);
                Environment.SetEnvironmentVariable("STUB_SERVER", sOld);
                System.IO.File.Delete(sServer);
            }
        }

        [Fact]
        public void TheViewerSeesItsCameraLive()
        {
            MainForm f = Start("-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:viewer", "-pa:viewer", "-dc:0");
            try
            {
                // Playback being enabled on camera 0 is part of what the viewer must reach before
                // frames are checked.
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && ((Control)Field(Dlg(f), "BtnPlayback")).Enabled, 15000), Ui.Run(() => Status(f)));
                FramesMove(f, 0);
                // The viewer's settings section button stays disabled.
                Assert.False(Ui.Run(() => Find<GalraRo.VstButtonV02>(Dlg(f), "BtnSectionSettings").Enabled));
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
                Func<bool> playback = () => ((Control)Field(Dlg(f), "BtnPlayback")).Enabled;
                Assert.True(Ui.WaitFor(() => Status(f) == "Connected" && playback(), 15000), Ui.Run(() => Status(f)));
                // The right arrow moves from camera 0 to camera 1, where the installer has no
                // right, so playback is disabled. A second step reaches camera 2 and enables it
                // again.
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnViewModeRight")));
                Assert.False(Ui.Run(playback));
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnViewModeRight")));
                Assert.True(Ui.Run(playback));
            }
            finally
            {
                Closed(f);
            }
        }

        [Fact]
        public void FullScreenByButtonIsLeftWithEscToTheSameWindow()
        {
            MainForm f = Start();
            try
            {
                // The bounds before full screen, for comparison after leaving it.
                System.Drawing.Rectangle oBounds = Ui.Run(() => f.Bounds);
                Ui.Run(() => Press(Find<GalraRo.VstButtonV02>(Dlg(f), "BtnFullscreen")));
                // Full screen sets m_bFullScreen and removes the border.
                Assert.True(Ui.Run(() => (bool)Field(f, "m_bFullScreen") && f.FormBorderStyle == FormBorderStyle.None));
                // ESC reaches the form through the application's message filter.
                Ui.Run(() => { Message(f, 0x0100, (int)Keys.Escape); Ui.Pump(); });
                Assert.False(Ui.Run(() => (bool)Field(f, "m_bFullScreen") || f.FormBorderStyle == FormBorderStyle.None));
                // Leaving full screen restores exactly the earlier bounds.
                Assert.Equal(oBounds, Ui.Run(() => f.Bounds));
            }
            finally
            {
                Closed(f);
            }
        }
    }
}

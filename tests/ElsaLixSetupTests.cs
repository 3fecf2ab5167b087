/*
 * Drives the main client through its local setup dialog and its settings buttons, calling
 * controls' protected input methods and reading private fields by reflection. Modal forms are
 * answered from a polling Windows Forms timer that is registered before the press that opens them,
 * so the answer runs inside the form's own message loop. A form that opens from inside another
 * registers its answer from within the outer answer. Each test starts a MainForm as the program's
 * entry does, waits for the splash to finish and closes the form in a finally block. The setup
 * test edits servers, groups and display options, then checks the server combo, the saved
 * client.txt lines and a second start. The settings test records the command line of each
 * configurator launch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientInterface;
using ElsaLix;
using GalraRo;
using Xunit;

namespace Tests
{
    // The main client's (006) client setup and its settings buttons, from the program's start, against the
    // stand-in server; the client configuration is a copy in a temporary installed path.
    public class ElsaLixSetupTests
    {
        /// <summary>
        /// Looks the field up on the object's runtime type, so private fields declared on a base
        /// class are not found. A wrong name makes GetField return null, and GetValue then throws.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The overload is chosen by the exact runtime type of e: a KeyEventArgs selects
        /// OnKeyDown(KeyEventArgs), and EventArgs.Empty selects OnClick(EventArgs). Protected
        /// methods inherited from Control are found as well.
        /// </summary>
        static void Raise(object c, string sMethod, EventArgs e)
        {
            c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Space press and release on a skinned button; its click is posted, so pump.
        static void Press(Control b)
        {
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Ui.Pump();
        }

        /// <summary>
        /// Goes depth first and yields each control before its own children, so Find returns the
        /// first match in that order.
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
            // First throws when nothing matches. A null name accepts the first control of type T.
            return All(root).OfType<T>().First(c => sName == null || c.Name == sName);
        }

        // Answers the next modal form of the kind from a timer, as a user would.
        static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread inside whatever message loop is
            // running, a modal form's included. That is how the answer reaches a form opened by a
            // blocking press, so Answer must be called before that press.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only visible forms count, so a matching form that is still being built, or
                // already hidden, waits for a later tick.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && match(o));
                if (form == null) return;
                // The timer is stopped and disposed before act runs, because act usually presses a
                // button that opens or closes another modal form. A timer still running would tick
                // inside that loop and answer a second time.
                t.Stop();
                t.Dispose();
                act(form);
            };
            t.Start();
        }

        static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(o => o is T, o => act((T)o));
        }

        /// <summary>
        /// Fills the server form when it appears. A null address or port leaves that field as the
        /// form showed it, which is how a modify keeps the selected server's values.
        /// </summary>
        static void Server(string sName, string sAddress, string sPort, bool bLocal)
        {
            Answer<ServerSetupForm>(form =>
            {
                Find<VstTextBoxV01>(form, "tbServerName").Text = sName;
                if (sAddress != null) Find<VstTextBoxV01>(form, "tbAddress").Text = sAddress;
                if (sPort != null) Find<VstTextBoxV01>(form, "tbPort").Text = sPort;
                Find<VstCheckBoxV01>(form, "checkLocal").Checked = bLocal;
                Press(Find<VstButtonV02>(form, "BtnAccept"));
            });
        }

        static string[] ServerList(MainForm f)
        {
            // The combo sits four private fields deep: the form's dialog, its main panel, the
            // connect panel, then cbServer.
            VstComboBoxV02 cb = (VstComboBoxV02)Field(Field(Field(Field(f, "UIMainDlg"), "mainPanel"), "PanelConnect"), "cbServer");
            return Enumerable.Range(0, cb.GetCount()).Select(cb.GetString).ToArray();
        }

        // Starts the main client as Module1.main does; before runs on the UI thread just ahead of the start.
        static MainForm Start(Action before = null, params string[] args)
        {
            // Each argument lands in the slot given by its four-character prefix: the prefix's
            // IndexOf in the joined string, divided by four. For example, "-po:5000" is found at
            // 8, so a[2] = "5000". Slots left null become empty strings.
            string[] a = new string[6];
            foreach (string s in args)
                a["-sn:-ad:-po:-un:-pa:-dc:".IndexOf(s.Substring(0, 4)) / 4] = s.Substring(4);
            Ui.SampleClientConfiguration();
            // A command line is assumed whenever any argument is given, which is the constructor's
            // first argument.
            MainForm f = Ui.Run(() => { before?.Invoke(); MainForm o = new MainForm(args.Length > 0, a[0] ?? "", a[1] ?? "", a[2] ?? "", a[3] ?? "", a[4] ?? "", a[5] ?? ""); o.Show(); return o; });
            // Waits up to ten seconds for the splash to report itself gone, so each test begins
            // with the main window up.
            Assert.True(Ui.WaitFor(() => !((SplashForm)Field(f, "m_oSplashForm")).bStillVisible(), 10000));
            return f;
        }

        static void Closed(MainForm f)
        {
            // The second Close ends what FormClosing began and disposes the form: a second Dispose would free its native parts twice.
            Ui.Run(() => { f.Close(); Ui.Pump(300); f.Close(); Ui.Pump(300); if (!f.IsDisposed) f.Dispose(); });
        }

        /// <summary>
        /// The answer is registered before BtnSetup is pressed, since the setup form is modal and
        /// only the timer can act while it is shown. act receives the dialog inside that form.
        /// </summary>
        static void Setup(MainForm f, Action<LocalSetupDlg> act)
        {
            Answer<LocalSetupForm>(form => act(Find<LocalSetupDlg>(form)));
            Press(Find<VstButtonV02>((Control)Field(Field(Field(f, "UIMainDlg"), "mainPanel"), "PanelConnect"), "BtnSetup"));
        }

        [Fact]
        public void ClientSetupEditsServersGroupsAndDisplayKeptAtNextStart()
        {
            string dir = Ui.OwnClientConfiguration();
            string[] expected = { "Second", "Renamed", "Yard", "Lobby" };
            try
            {
                MainForm f = Start();
                try
                {
                    Ui.Run(() => Setup(f, dlg =>
                    {
                        Server("Dropped", "127.0.0.1", "5000", false);
                        // Dropped is added to the dialog's list, but the Cancel below discards it,
                        // so the connect panel still lists only the sample's server.
                        Press(Find<VstButtonV02>(Find<ConfigurableList>(dlg, "ListServers"), "BtnAdd"));
                        Press(Find<VstButtonV02>(dlg, "BtnCancel"));
                    }));
                    Assert.Equal(new[] { "Stub Server" }, Ui.Run(() => ServerList(f)));

                    Ui.Run(() => Setup(f, dlg =>
                    {
                        ConfigurableList servers = Find<ConfigurableList>(dlg, "ListServers");
                        foreach (string[] s in new[] { new[] { "Second", "5001" }, new[] { "", "5002" }, new[] { "Third", "5003" } })
                        {
                            Server(s[0], "127.0.0.1", s[1], s[0] == "Second");
                            Press(Find<VstButtonV02>(servers, "BtnAdd"));
                        }
                        servers.SelectLine(1);
                        Press(Find<VstButtonV02>(servers, "BtnUp"));
                        servers.SelectLine(1);
                        Server("Renamed", null, null, false);
                        Press(Find<VstButtonV02>(servers, "BtnModify"));
                        servers.SelectLine(2);
                        // The confirmation box is matched by its type name and answered Yes. The
                        // answer is registered before the delete press that opens it.
                        Answer(o => o.GetType().Name == "MsgBoxForm", box => Press(Find<VstButtonV02>(box, "BtnYes")));
                        Press(Find<VstButtonV02>(servers, "BtnDelete"));

                        Press(Find<VstButtonV02>(dlg, "BtnGroups"));
                        ConfigurableList groups = Find<ConfigurableList>(dlg, "ListGroups");
                        foreach (string name in new[] { "Lobby", "Yard" })
                        {
                            Answer<GroupSetupForm>(form =>
                            {
                                GroupSetupDlg g = Find<GroupSetupDlg>(form);
                                g.SetGroupName(name);
                                g.SetGroupUsername("guard");
                                g.SetGroupPassword("secret");
                                Press(Find<VstButtonV02>(g, "BtnNext"));
                                // Registered inside the group form's answer, because the server
                                // form opens only from the BtnAdd press below.
                                Answer(o => o.GetType().Name == "GroupSetupServerForm", s =>
                                {
                                    // SetServer is reached by reflection because the form's class
                                    // is not referenced here.
                                    s.GetType().GetMethod("SetServer").Invoke(s, new object[] { name == "Yard" ? 0 : 1 });
                                    Find<VstTextBoxV01>(s, "tbUsername").Text = name + "Op";
                                    Find<VstTextBoxV01>(s, "tbPassword").Text = "pw";
                                    Press(Find<VstButtonV02>(s, "BtnAccept"));
                                });
                                Press(Find<VstButtonV02>(Find<ConfigurableList>(g, "ListServers"), "BtnAdd"));
                                Press(Find<VstButtonV02>(g, "BtnNext"));
                                ConfigurableList available = Find<ConfigurableList>(Find<GroupSetupCamList>(g), "ListAvailable");
                                available.SelectLine(2);
                                Press(Find<VstButtonV02>(available, "BtnAdd"));
                                Press(Find<VstButtonV02>(g, "BtnFinish"));
                            });
                            Press(Find<VstButtonV02>(groups, "BtnAdd"));
                        }
                        // Reordered, a group keeps its servers and cameras.
                        groups.SelectLine(1);
                        Press(Find<VstButtonV02>(groups, "BtnUp"));

                        Find<VstCheckBoxV01>(dlg, "checkAlwaysOnTop").Checked = true;
                        Find<VstCheckBoxV01>(dlg, "checkShowVideo").Checked = false;
                        Press(Find<VstButtonV02>(dlg, "BtnAccept"));
                    }));
                    Assert.Equal(expected, Ui.Run(() => ServerList(f)));
                    // Always on top shows as TopMost, and unticking Show video leaves interface
                    // mode 1.
                    Assert.True(Ui.Run(() => f.TopMost && (int)Field(f, "m_nInterfaceMode") == 1));
                }
                finally
                {
                    Closed(f);
                }

                // Read after the client has closed. Each server line holds the name, local flag,
                // address, port, username and password, separated by bars. Second has flag 1 and
                // no log-on.
                string[] file = File.ReadAllLines(Path.Combine(dir, "client.txt"));
                Assert.Contains("server=Second|1|127.0.0.1|5001||", file);
                Assert.Contains("server=Renamed|0|127.0.0.1|5000|admin|admin", file);
                string[] groupServers = file.Where(l => l.StartsWith("groupserver=")).ToArray();
                Assert.Equal(2, groupServers.Length);
                // The first group-server line belongs to Yard, which is first after the move. It
                // starts with eight zero hex digits for its server 0, then its username in
                // lowercase hex: "YardOp" gives 596172644f70.
                Assert.StartsWith("groupserver=00000000" + BitConverter.ToString(System.Text.Encoding.ASCII.GetBytes("YardOp")).Replace("-", "").ToLower(), groupServers[0]);
                // A second start must show the same list and keep TopMost.
                MainForm g2 = Start();
                try
                {
                    Assert.Equal(expected, Ui.Run(() => ServerList(g2)));
                    Assert.True(Ui.Run(() => g2.TopMost));
                }
                finally
                {
                    Closed(g2);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the private configuration directory is
                // dropped either way.
                Ui.DropOwnClientConfiguration(dir);
            }
        }

        [Fact]
        public void SettingsButtonsRunTheConfiguratorForTheCurrentCameraAndReadItsResult()
        {
            var launched = new List<object[]>();
            // A launcher form counts once m_bStarted is set. The answer is passed as Start's
            // before argument so its timer exists before the form is built, since the wizard
            // starts right after the command-line log-on.
            Func<Form, bool> running = o => o is CConfiguratorLauncher && (bool)Field(o, "m_bStarted");
            // Records the launcher form together with its process's command-line arguments.
            Action<Form> note = o => launched.Add(new object[] { o, ((System.Diagnostics.Process)Field(o, "m_pProcess")).StartInfo.Arguments });
            // Once logged on, the client starts the configurator's wizard (id 0), which the module does not hold.
            MainForm f = Start(() => Answer(running, note), "-sn:Stub Server", "-ad:127.0.0.1", "-po:5000", "-un:admin", "-pa:admin", "-dc:1");
            try
            {
                // Waits both for the launch and for m_bInConfigDialog to clear, so the wizard has
                // finished before its arguments and result are read.
                Assert.True(Ui.WaitFor(() => launched.Count == 1 && !(bool)Field(f, "m_bInConfigDialog"), 30000), "wizard not run");
                // The first number is the configurator id: 0 for the wizard here, 1 for Zones
                // below. The rest repeat the connection given on the command line.
                Assert.Equal("0 1 0 \"127.0.0.1\" 5000 \"admin\" \"admin\" 0 0", launched[0][1]);
                Assert.Equal(107, Ui.Run(() => ((CConfiguratorLauncher)launched[0][0]).GetReturnValue()));
                // Without a window manager (Xvfb) no form is active: the launcher is gone and the main client usable again.
                Assert.True(Ui.Run(() => !((Form)launched[0][0]).Visible && f.Visible && f.Enabled));

                // The settings buttons are the module's dialogs; Zones runs the configurator with its id (ended here).
                Control btns = Ui.Run(() => Find<MainPanelSettingsBtns>((Control)Field(f, "UIMainDlg")));
                // Buttons whose names start with BtnTemplate are left out, leaving those the
                // module added.
                VstButtonV02[] buttons = Ui.Run(() => All(btns).OfType<VstButtonV02>().Where(b => !b.Name.StartsWith("BtnTemplate")).ToArray());
                Assert.Equal(new[] { "Zones" }, Ui.Run(() => buttons.Select(b => b.Text).ToArray()));
                Ui.Run(() =>
                {
                    // This answer records the launch, then kills the configurator process once it
                    // has started.
                    Answer(running, o => { note(o); ((System.Diagnostics.Process)Field(o, "m_pProcess")).Kill(); });
                    // The click is raised directly through OnClick rather than through Press.
                    Raise(buttons[0], "OnClick", EventArgs.Empty);
                });
                Assert.True(Ui.WaitFor(() => launched.Count == 2 && !(bool)Field(f, "m_bInConfigDialog"), 30000), "zones not run");
                Assert.Equal("1 1 0 \"127.0.0.1\" 5000 \"admin\" \"admin\" 0 0", launched[1][1]);
            }
            finally
            {
                Closed(f);
            }
        }
    }
}

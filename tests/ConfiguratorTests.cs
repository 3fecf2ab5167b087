extern alias ValroZoDll;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValroZo;
using VstConfigurator;
using Xunit;
using Sdk = ValroZoDll::Module1;

namespace Tests
{
    // What the configurator tests share. Each test works on its own copy of the sample server file, in a folder of
    // its own: the stand-in keeps the configuration access holder and the saved configuration beside it. The tests
    // drive the controls the user uses; the forms a test leaves open are closed after it.
    public abstract class ConfiguratorTest : IDisposable
    {
        readonly string m_sSample = Environment.GetEnvironmentVariable("STUB_SERVER");
        protected readonly string m_sServer;

        protected ConfiguratorTest()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "server_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            m_sServer = Path.Combine(sDir, "server.txt");
            File.Copy(m_sSample, m_sServer);
            Environment.SetEnvironmentVariable("STUB_SERVER", m_sServer);
        }

        public void Dispose()
        {
            foreach (Form o in Ui.Run(() => Application.OpenForms.Cast<Form>().Reverse().ToArray()))
            {
                if (o.GetType().Name == "MsgBoxForm") Ui.Run(() => o.DialogResult = DialogResult.No);
                if (o is ZoneForm || o is PatternForm) Ui.Run(() => o.Close());
                Ui.WaitFor(() => o.IsDisposed || !o.Visible, 5000);
            }
            Environment.SetEnvironmentVariable("STUB_SERVER", m_sSample);
            Directory.Delete(Path.GetDirectoryName(m_sServer), true);
        }

        // The stand-in reads the server file anew, keeping nothing of it in memory, as the next process that opens it
        // does (the stand-in reads the file again whenever STUB_SERVER names another one).
        protected void ReadServerAgain()
        {
            Environment.SetEnvironmentVariable("STUB_SERVER", m_sSample);
            Sdk.VSCDelete(Sdk.VSCCreate());
            Environment.SetEnvironmentVariable("STUB_SERVER", m_sServer);
        }

        protected static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        protected static Control Part(object o, string name) { return (Control)Field(o, name); }

        // Calls a protected On* method of a control, as its window does on the user's input.
        protected static void Raise(Control c, string sMethod, EventArgs e)
        {
            Ui.Run(() => c.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(c, new object[] { e }));
        }

        protected static void Mouse(Control c, string sMethod, int x, int y) { Raise(c, sMethod, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

        // Space pressed and released on a shown skinned button: its ButtonClick is posted, and has run (or has opened
        // its modal window) once the next call comes through.
        protected static void Press(Control b)
        {
            Assert.True(Ui.Run(() => b.Visible && b.Enabled), b.Name + " is hidden or disabled");
            Raise(b, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(b, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Ui.Run(() => { });
        }

        // A click on line n of a list (on its text, the last cell).
        protected static void ClickLine(object oList, int n)
        {
            IList oCells = Ui.Run(() => (IList)Field(((IList)Field(Field(oList, "Grid1"), "m_oList"))[n], "m_oList"));
            Raise(Ui.Run(() => (Control)oCells[oCells.Count - 1]), "OnClick", EventArgs.Empty);
        }

        protected static T WaitForForm<T>(Func<T, bool> ready) where T : Form
        {
            T found = null;
            Assert.True(Ui.WaitFor(() => (found = Application.OpenForms.OfType<T>().LastOrDefault(ready)) != null, 20000), typeof(T).Name + " did not open");
            return found;
        }

        // The open message box: its title and text, answered with the given result.
        protected static string[] AnswerMessageBox(DialogResult nResult)
        {
            Form box = WaitForForm<Form>(f => f.GetType().Name == "MsgBoxForm" && f.Visible);
            string[] texts = Ui.Run(() => { box.DialogResult = nResult; return new[] { box.Text, box.Controls.OfType<Label>().Last().Text }; });
            Ui.WaitFor(() => box.IsDisposed || !box.Visible);
            return texts;
        }

        // Starts the configurator with arguments, as the client does.
        protected static Form1 Launch(params string[] args)
        {
            Form1 f = Ui.Run(() => { Form1 o = new Form1(); o.SetLaunchParameters(args); o.Handle.ToInt32(); return o; });
            Ui.Run(() => f.BeginInvoke((MethodInvoker)delegate { f.Show(); }));
            return f;
        }

        protected static ZoneForm WaitForZoneDialog()
        {
            return WaitForForm<ZoneForm>(z => Part(z, "zoneDlg1").Visible);
        }

        protected static int WaitForExit(Form1 f)
        {
            Assert.True(Ui.WaitFor(() => f.IsDisposed || !f.Visible, 20000), "the launcher did not close");
            return Ui.Run(() => f.GetReturnValue());
        }
    }

    // The configurator (003) and its dialog module (005) against the stand-in server (admin/admin, version 2.7.6,
    // control port 5000).
    public class ConfiguratorTests : ConfiguratorTest
    {
        [Fact]
        public void StartListsTheModuleDialogs()
        {
            MainForm f = Ui.Run(() => { MainForm o = new MainForm(); o.Show(); return o; });
            try
            {
                ComboBox cb = (ComboBox)Field(f, "cbDialogs");
                Assert.Equal(new object[] { "Zones" }, Ui.Run(() => cb.Items.Cast<object>().ToArray()));
                Assert.Equal(0, Ui.Run(() => cb.SelectedIndex));
            }
            finally
            {
                Ui.Run(() => f.Dispose());
            }
        }

        [Fact]
        public void OpenReportsAWrongPortOrPasswordAsAFailedConnection()
        {
            MainForm f = Ui.Run(() => { MainForm o = new MainForm(); o.Show(); return o; });
            try
            {
                Control oOpen = Part(f, "btnOpen");
                // The start window proposes port 9393; the server answers only at the control port of its file.
                Ui.Run(() => { Part(f, "tbUsername").Text = "admin"; Part(f, "tbPassword").Text = "admin"; });
                Ui.Run(() => f.BeginInvoke((MethodInvoker)delegate { Raise(oOpen, "OnClick", EventArgs.Empty); }));
                Assert.Equal(new[] { "Connection Failed", "The connection with the server failed." }, AnswerMessageBox(DialogResult.OK));

                Ui.Run(() => { Part(f, "tbPort").Text = "5000"; Part(f, "tbPassword").Text = "wrong"; });
                Ui.Run(() => f.BeginInvoke((MethodInvoker)delegate { Raise(oOpen, "OnClick", EventArgs.Empty); }));
                Assert.Equal(new[] { "Connection Failed", "The specified password is invalid." }, AnswerMessageBox(DialogResult.OK));
                Assert.True(Ui.WaitFor(() => !Application.OpenForms.OfType<ZoneForm>().Any()), "the zone dialog stayed open");
            }
            finally
            {
                Ui.Run(() => f.Dispose());
            }
        }

        [Fact]
        public void ArgumentsOpenTheZoneDialogForTheCameraAndReturnItsResult()
        {
            Form1 f = Launch("1", "1", "1", "localhost", "5000", "admin", "admin", "0", "0");
            ZoneForm z = WaitForZoneDialog();
            Assert.Equal(1, (int)Field(z, "m_nCamNo"));

            Press(Part(Field(z, "zoneDlg1"), "BtnAccept"));
            Assert.Equal(10102, WaitForExit(f));
        }

        [Fact]
        public void ServerOfAnotherVersionIsRefused()
        {
            File.WriteAllText(m_sServer, File.ReadAllText(m_sServer).Replace("|2.7.6|", "|2.7.5|"));
            Form1 f = Launch("1", "0", "1", "localhost", "5000", "admin", "admin", "0", "0");
            Assert.Equal(new[] { "Connection Failed", "Wrong Version" }, AnswerMessageBox(DialogResult.OK));
            Assert.Equal(108, WaitForExit(f));
        }

        [Fact]
        public void APortThatIsNoNumberFailsToConnect()
        {
            Form1 f = Launch("1", "0", "1", "localhost", "abc", "admin", "admin", "0", "0");
            Assert.Equal(new[] { "Connection Failed", "The connection with the server failed." }, AnswerMessageBox(DialogResult.OK));
            Assert.Equal(11, WaitForExit(f));
        }

        [Fact]
        public void AConfiguratorOfAnotherProcessHoldsTheConfigurationUntilTakenOver()
        {
            // Another configurator, a process of its own, has the zone dialog open on the server.
            Process p = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VstConfigurator.exe"),
                "1 0 1 localhost 5000 admin admin 0 0") { UseShellExecute = false });
            try
            {
                Assert.True(Ui.WaitFor(() => File.Exists(m_sServer + ".access"), 30000), "the other configurator has no access");

                Form1 f = Launch("1", "0", "1", "localhost", "5000", "admin", "admin", "0", "0");
                Assert.Equal(new[] { "Configuration in use", "Another user is currently configuring the system. Do you want to disconnect him?" },
                    AnswerMessageBox(DialogResult.Yes));
                ZoneForm z = WaitForZoneDialog();

                // Saving needs the configuration access, which the dialog has taken over.
                Press(Part(Field(z, "zoneDlg1"), "BtnAccept"));
                Assert.Equal(10102, WaitForExit(f));
            }
            finally
            {
                p.Kill();
                p.WaitForExit();
            }
        }
    }
}

extern alias ValroZoDll;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValroZo;
using VstConfigurator;
using Xunit;
using Sdk = ValroZoDll::Module1;

namespace Tests
{
    // The configurator (003) and its dialog module (005) against the stand-in server (admin/admin, version 2.7.6).
    public class ConfiguratorTests
    {
        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static T WaitForForm<T>(Func<T, bool> ready) where T : Form
        {
            T found = null;
            Assert.True(Ui.WaitFor(() => (found = Application.OpenForms.OfType<T>().LastOrDefault(ready)) != null, 20000), typeof(T).Name + " did not open");
            return found;
        }

        // The open message box: its title and text, answered with the given result.
        static string[] AnswerMessageBox(DialogResult nResult)
        {
            Form box = WaitForForm<Form>(f => f.GetType().Name == "MsgBoxForm" && f.Visible);
            string[] texts = Ui.Run(() =>
            {
                box.DialogResult = nResult;
                return new[] { box.Text, box.Controls.OfType<Label>().Last().Text };
            });
            Ui.WaitFor(() => box.IsDisposed || !box.Visible);
            return texts;
        }

        static ZoneForm WaitForZoneDialog()
        {
            return WaitForForm<ZoneForm>(z => ((Control)Field(z, "zoneDlg1")).Visible);
        }

        static Form1 Launch(params string[] args)
        {
            Form1 f = Ui.Run(() => { Form1 o = new Form1(); o.SetLaunchParameters(args); o.Handle.ToInt32(); return o; });
            Ui.Run(() => f.BeginInvoke((MethodInvoker)delegate { f.Show(); }));
            return f;
        }

        // After a failed test: answers any message box and cancels the zone dialogs still open, the last first.
        static void CloseLeftovers()
        {
            foreach (Form o in Ui.Run(() => Application.OpenForms.Cast<Form>().Reverse().ToArray()))
            {
                if (o.GetType().Name == "MsgBoxForm") Ui.Run(() => o.DialogResult = DialogResult.No);
                if (o is ZoneForm) Ui.Run(() => Call(o, "zoneDlg1_ButtonCancel", o, EventArgs.Empty));
                Ui.WaitFor(() => o.IsDisposed || !o.Visible, 5000);
            }
        }

        static int WaitForExit(Form1 f)
        {
            Assert.True(Ui.WaitFor(() => f.IsDisposed || !f.Visible, 20000), "the launcher did not close");
            return Ui.Run(() => f.GetReturnValue());
        }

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
        public void OpenWithWrongPasswordReportsTheConnectionFailure()
        {
            MainForm f = Ui.Run(() => { MainForm o = new MainForm(); o.Show(); return o; });
            try
            {
                Ui.Run(() => { ((TextBox)Field(f, "tbUsername")).Text = "admin"; ((TextBox)Field(f, "tbPassword")).Text = "wrong"; });
                Ui.Run(() => f.BeginInvoke((MethodInvoker)delegate { Call(f, "btnOpen_Click", f, EventArgs.Empty); }));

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
            try
            {
                Form1 f = Launch("1", "1", "1", "localhost", "9393", "admin", "admin", "0", "0");
                ZoneForm z = WaitForZoneDialog();
                Assert.Equal(1, (int)Field(z, "m_nCamNo"));

                Ui.Run(() => Call(z, "zoneDlg1_ButtonAccept", z, EventArgs.Empty));
                Assert.Equal(10102, WaitForExit(f));
            }
            finally
            {
                CloseLeftovers();
            }
        }

        [Fact]
        public void ServerOfAnotherVersionIsRefused()
        {
            string sServer = Environment.GetEnvironmentVariable("STUB_SERVER");
            string sOther = Path.Combine(Path.GetTempPath(), "h005-server-2.7.5.txt");
            File.WriteAllText(sOther, File.ReadAllText(sServer).Replace("|2.7.6|", "|2.7.5|"));
            Environment.SetEnvironmentVariable("STUB_SERVER", sOther);
            try
            {
                Form1 f = Launch("1", "0", "1", "localhost", "9393", "admin", "admin", "0", "0");
                Assert.Equal(new[] { "Connection Failed", "Wrong Version" }, AnswerMessageBox(DialogResult.OK));
                Assert.Equal(108, WaitForExit(f));
            }
            finally
            {
                Environment.SetEnvironmentVariable("STUB_SERVER", sServer);
                CloseLeftovers();
            }
        }

        [Fact]
        public unsafe void ConfigurationInUseAsksAndForcingTakesItOver()
        {
            // Another client holds the configuration access.
            int hOther = Sdk.VSCCreate();
            IntPtr hAddress = Marshal.StringToHGlobalAnsi("localhost"), hAdmin = Marshal.StringToHGlobalAnsi("admin");
            try
            {
                Sdk.VSCSetConnectionInfo(hOther, true, (sbyte*)hAddress, 9393, (sbyte*)hAdmin, (sbyte*)hAdmin, false, false);
                Assert.Equal(0, Sdk.VSCOpen(hOther));
                Assert.Equal(0, Sdk.VSCRequestCfgAccess(hOther, false));

                Form1 f = Launch("1", "0", "1", "localhost", "9393", "admin", "admin", "0", "0");
                Assert.Equal(new[] { "Configuration in use", "Another user is currently configuring the system. Do you want to disconnect him?" },
                    AnswerMessageBox(DialogResult.Yes));
                ZoneForm z = WaitForZoneDialog();
                Assert.Equal(106, Sdk.VSCRequestCfgAccess(hOther, false));

                // Saving needs the configuration access, which the dialog now holds.
                Ui.Run(() => Call(z, "zoneDlg1_ButtonAccept", z, EventArgs.Empty));
                Assert.Equal(10102, WaitForExit(f));
            }
            finally
            {
                CloseLeftovers();
                Sdk.VSCClose(hOther);
                Sdk.VSCDelete(hOther);
                Marshal.FreeHGlobal(hAddress);
                Marshal.FreeHGlobal(hAdmin);
            }
        }
    }
}

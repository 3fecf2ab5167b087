/*
 * Checks that the main client's window bounds, view mode and current camera index survive a
 * restart. A first run logs on, changes them through the main panel's buttons and the form's
 * Bounds, then closes. A second run starts without log-on and reads them back from private fields.
 * Both runs share one configuration folder from Ui.OwnClientConfiguration, dropped at the end.
 * Buttons are found by a recursive search of the main panel and driven by raising their Space key
 * events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElsaLix;
using Xunit;

namespace Tests
{
    // What the main client (006) keeps in its client configuration from one start to the next.
    public class ElsaLixRestoreTests
    {
        static object Field(object o, string name)
        {
            // Looks only at non-public instance fields declared on the object's own runtime type,
            // not at inherited ones.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static MainForm Start(bool bLogOn = false)
        {
            return Ui.Run(() => { MainForm o = bLogOn ? new MainForm(true, "Stub Server", "127.0.0.1", "5000", "admin", "admin", "") : new MainForm(false, "", "", "", "", "", ""); o.Show(); return o; });
        }

        // Space press and release on a button of the main panel; its click is posted, so pump.
        static void Press(MainForm f, string sButton)
        {
            // Searches every descendant of the main panel, depth first with each parent before its
            // children; First throws if no control has that name.
            Control b = All((Control)Field(f, "UIMainDlg")).First(c => c.Name == sButton);
            foreach (string sMethod in new[] { "OnKeyDown", "OnKeyUp" })
                b.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(KeyEventArgs) }, null)
                    .Invoke(b, new object[] { new KeyEventArgs(Keys.Space) });
            Ui.Pump();
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        static void Closed(MainForm f)
        {
            // The first close is refused while the splash shows, the next one only starts closing.
            Assert.True(Ui.WaitFor(() => { if (!f.IsDisposed && f.Visible) f.Close(); return f.IsDisposed; }, 10000));
        }

        [Fact]
        public void WindowPositionViewAndCameraAreRestoredAtTheNextStart()
        {
            // A folder of its own holds the configuration, so the second start reads what the
            // first run wrote; the outer finally drops it even if a start fails.
            string dir = Ui.OwnClientConfiguration();
            Rectangle bounds = new Rectangle(120, 90, 760, 520);
            try
            {
                MainForm f = Start(true);
                try
                {
                    // Multi view with camera 2 picked by the panel's buttons, the window moved and resized.
                    Assert.True(Ui.WaitFor(() => ((ClientInterface.MainDlg2)Field(f, "UIMainDlg")).Status == "Connected", 15000));
                    Ui.Run(() =>
                    {
                        Press(f, "BtnSplit4");
                        Press(f, "BtnViewModeRight");
                        Press(f, "BtnViewModeRight");
                        f.Bounds = bounds;
                    });
                    // Polled rather than read once; on failure the message shows the bounds the
                    // form actually has.
                    Assert.True(Ui.WaitFor(() => f.Bounds == bounds), Ui.Run(() => f.Bounds.ToString()));
                }
                finally
                {
                    Closed(f);
                }

                // No log-on here, so the checks below read what this start restored.
                f = Start();
                try
                {
                    Assert.Equal(bounds, Ui.Run(() => f.Bounds));
                    Assert.Equal(1, Ui.Run(() => (int)Field(f, "m_nCurrentViewMode")));
                    Assert.Equal(2, Ui.Run(() => (int)Field(f, "m_nCurrentCamIdx")));
                }
                finally
                {
                    Closed(f);
                }
            }
            finally
            {
                Ui.DropOwnClientConfiguration(dir);
            }
        }
    }
}

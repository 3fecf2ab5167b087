using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using ElsaLix;
using Xunit;

namespace Tests
{
    // What the main client (006) keeps in its client configuration from one start to the next.
    public class ElsaLixRestoreTests
    {
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static MainForm Start()
        {
            return Ui.Run(() => { MainForm o = new MainForm(false, "", "", "", "", "", ""); o.Show(); return o; });
        }

        static void Closed(MainForm f)
        {
            // The first close is refused while the splash shows, the next one only starts closing.
            Assert.True(Ui.WaitFor(() => { if (!f.IsDisposed && f.Visible) f.Close(); return f.IsDisposed; }, 10000));
        }

        [Fact]
        public void WindowPositionViewAndCameraAreRestoredAtTheNextStart()
        {
            string dir = Ui.OwnClientConfiguration();
            Rectangle bounds = new Rectangle(120, 90, 760, 520);
            try
            {
                MainForm f = Start();
                try
                {
                    // Multi view with camera 2 picked, the window moved and resized.
                    Ui.Run(() =>
                    {
                        f.GetType().GetMethod("UIMainDlg_ViewChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, new GarneNix.SimpleEventArgs(1, 2) });
                        f.Bounds = bounds;
                    });
                    Assert.True(Ui.WaitFor(() => f.Bounds == bounds), Ui.Run(() => f.Bounds.ToString()));
                }
                finally
                {
                    Closed(f);
                }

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

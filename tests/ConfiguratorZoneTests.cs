extern alias ValroZoDll;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarneNix;
using ValroZo;
using VstConfigurator;
using Xunit;
using Sdk = ValroZoDll::Module1;

namespace Tests
{
    // The zone dialog of the configurator (003 Form1 -> 005 ZoneForm) against the stand-in server: 4 cameras
    // (1 and 3 PTZ), admin/admin with every camera, installer/installer configuring cameras 0 and 2.
    public class ConfiguratorZoneTests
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

        static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        // A handler of the zone dialog's event, called on the UI thread as the dialog raises it.
        static void Raise(object o, string handler, EventArgs e) { Ui.Run(() => { Call(o, handler, o, e); }); }
        static SimpleEventArgs Args(long n1, long n2 = 0) { return new SimpleEventArgs(n1, n2); }
        static PositionEventArgs At(int x, int y) { return new PositionEventArgs(0, 0, x, y, 0, 0, 640, 480); }

        static T WaitForForm<T>(Func<T, bool> ready) where T : Form
        {
            T found = null;
            Assert.True(Ui.WaitFor(() => (found = Application.OpenForms.OfType<T>().LastOrDefault(ready)) != null, 20000), typeof(T).Name + " did not open");
            return found;
        }

        static string[] AnswerMessageBox(DialogResult nResult)
        {
            Form box = WaitForForm<Form>(f => f.GetType().Name == "MsgBoxForm" && f.Visible);
            string[] texts = Ui.Run(() => { box.DialogResult = nResult; return new[] { box.Text, box.Controls.OfType<Label>().Last().Text }; });
            Ui.WaitFor(() => box.IsDisposed || !box.Visible);
            return texts;
        }

        // Starts the configurator as the client does (dialog 1, the camera, local server, user) and waits for the zones.
        static ZoneForm Open(out Form1 f, int nCam, string sUser = "admin")
        {
            string[] args = { "1", nCam.ToString(), "1", "localhost", "9393", sUser, sUser, "0", "0" };
            Form1 o = Ui.Run(() => { Form1 x = new Form1(); x.SetLaunchParameters(args); x.Handle.ToInt32(); return x; });
            Ui.Run(() => o.BeginInvoke((MethodInvoker)delegate { o.Show(); }));
            f = o;
            return WaitForForm<ZoneForm>(z => ((Control)Field(z, "zoneDlg1")).Visible);
        }

        static int WaitForExit(Form1 f)
        {
            Assert.True(Ui.WaitFor(() => f.IsDisposed || !f.Visible, 20000), "the launcher did not close");
            return Ui.Run(() => f.GetReturnValue());
        }

        static void CloseLeftovers()
        {
            foreach (Form o in Ui.Run(() => Application.OpenForms.Cast<Form>().Reverse().ToArray()))
            {
                if (o.GetType().Name == "MsgBoxForm") Ui.Run(() => o.DialogResult = DialogResult.No);
                if (o is PatternForm) Ui.Run(() => Call(o, "patternDlg1_ButtonCancel", o, EventArgs.Empty));
                if (o is ZoneForm) Ui.Run(() => Call(o, "zoneDlg1_ButtonCancel", o, EventArgs.Empty));
                Ui.WaitFor(() => o.IsDisposed || !o.Visible, 5000);
            }
        }

        // A native pointer field of the form (reflection under Mono does not box pointer fields).
        static unsafe byte* Native(object o, string name)
        {
            FieldInfo f = null;
            for (Type t = o.GetType(); f == null; t = t.BaseType)
                f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            var oGet = new System.Reflection.Emit.DynamicMethod("", typeof(IntPtr), new[] { typeof(object) }, f.DeclaringType, true);
            var il = oGet.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Castclass, f.DeclaringType);
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, f);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            return (byte*)((Func<object, IntPtr>)oGet.CreateDelegate(typeof(Func<object, IntPtr>)))(o);
        }

        // The zones shown (CZones list at +44), each as its points x0, y0, x1, y1 ...
        static unsafe List<int[]> Zones(ZoneForm z)
        {
            return Ui.Run(() =>
            {
                int* pList = (int*)*(int*)(Native(z, "m_pZones") + 44);
                var oZones = new List<int[]>();
                for (int i = 0; i < pList[3]; i++)
                {
                    byte* pZone = (byte*)((int*)pList[2])[i];
                    oZones.Add(Enumerable.Range(0, *(int*)(pZone + 272) * 2).Select(k => ((int*)(pZone + 276))[k]).ToArray());
                }
                return oZones;
            });
        }

        static void DrawZone(ZoneForm z, params int[] xy)
        {
            Raise(z, "zoneDlg1_ButtonDraw", EventArgs.Empty);
            for (int i = 0; i < xy.Length; i += 2)
                Raise(z, "zoneDlg1_VideoWndMouseDown", At(xy[i], xy[i + 1]));
            Raise(z, "zoneDlg1_ButtonCloseZone", EventArgs.Empty);
        }

        [Fact]
        public unsafe void ConnectsDownloadsTheConfigurationAndLeavesWhenAccessOrTheConnectionIsLost()
        {
            int hOther = Sdk.VSCCreate();
            IntPtr hAddress = Marshal.StringToHGlobalAnsi("localhost"), hAdmin = Marshal.StringToHGlobalAnsi("admin");
            try
            {
                ZoneForm z = Open(out Form1 f, 0);
                Assert.Equal(4, (int)Field(z, "m_nCamCount"));
                Assert.StartsWith("/tmp/stubcfg-", Ui.Run(() => new string((sbyte*)Native(z, "m_pConfigFileName"))));

                // Another client takes the configuration over: the server tells the dialog, which leaves unsaved.
                Sdk.VSCSetConnectionInfo(hOther, true, (sbyte*)hAddress, 9393, (sbyte*)hAdmin, (sbyte*)hAdmin, false, false);
                Assert.Equal(0, Sdk.VSCOpen(hOther));
                Assert.Equal(0, Sdk.VSCRequestCfgAccessForce(hOther, false));
                Assert.Equal(new[] { "Access Lost", "You were disconnected from the configuration of the server by another user." }, AnswerMessageBox(DialogResult.OK));
                Assert.Equal(0, WaitForExit(f));

                // The connection drops under the dialog: it tells so and leaves unsaved.
                Sdk.VSCReleaseCfgAccess(hOther);
                z = Open(out f, 0);
                Sdk.VSCClose(*(int*)(Native(z, "m_pSystemConnection") + 8));
                Assert.Equal(new[] { "Connection Lost", "The connection with the server has been lost." }, AnswerMessageBox(DialogResult.OK));
                Assert.Equal(0, WaitForExit(f));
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

        [Fact]
        public unsafe void LiveVideoShowsObjectOutlinesAndThePtzCameraFollowsTheControls()
        {
            try
            {
                ZoneForm z = Open(out Form1 f, 1);
                // The stand-in's frames carry one object, a green box 100,60-180,140: its outline is drawn into the frame.
                Assert.True(Ui.WaitFor(() => Field(z, "m_nCurrentWidth") is int w && w == 320, 10000), "no frame arrived");
                byte[] oPixel = Ui.Run(() => { byte* p = Native(z, "m_pCurrentFrame") + (60 * 320 + 140) * 3; return new[] { p[0], p[1], p[2] }; });
                Assert.Equal(new byte[] { 0, 255, 0 }, oPixel);

                Func<float[]> Position = () => Ui.Run(() => new[] { (float)Field(z, "m_nCurrentPanPos"), (float)Field(z, "m_nCurrentTiltPos"), (float)Field(z, "m_nCurrentZoomPos") });
                Raise(z, "zoneDlg1_PtzAbsolutePositionning", Args(90, 10));
                Raise(z, "zoneDlg1_ZoomSliderChanged", Args(40));
                Assert.True(Ui.WaitFor(() => Position().SequenceEqual(new[] { 90f, 10f, 40f }), 5000), "absolute move: " + string.Join(",", Position()));
                Raise(z, "zoneDlg1_PtzStart", Args(8));      // zoom in one step
                Raise(z, "zoneDlg1_PtzStop", EventArgs.Empty);
                Raise(z, "zoneDlg1_MousePtzWheel", Args(120)); // and one more
                Assert.True(Ui.WaitFor(() => Position()[2] == 50f, 5000), "zoom: " + Position()[2]);
                Raise(z, "zoneDlg1_MousePtzBegin", At(600, 100));
                Raise(z, "zoneDlg1_MousePtzMove", At(500, 100));
                Raise(z, "zoneDlg1_MousePtzDone", At(500, 100));
                Assert.True(Ui.WaitFor(() => Position()[0] != 90f, 5000), "the mouse drag did not move the camera");
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                Assert.Equal(0, WaitForExit(f));
            }
            finally
            {
                CloseLeftovers();
            }
        }

        [Fact]
        public void CamerasWithoutPermissionAreLockedAndEachCameraKeepsItsZones()
        {
            try
            {
                // installer may configure cameras 0 and 2: asked for camera 1, the dialog starts on 0 and locks 1 and 3.
                ZoneForm z = Open(out Form1 f, 1, "installer");
                Assert.Equal(0, (int)Field(z, "m_nCamNo"));
                Control oSelector = Ui.Run(() => ((Control)Field(z, "zoneDlg1")).Controls.Cast<Control>().First(c => c.GetType().Name == "ConfigCameraSelector"));
                object oCameras = Field(oSelector, "cameraSelector1");
                Assert.Equal(new[] { true, false, true, false }, Ui.Run(() => Enumerable.Range(0, 4).Select(i => ((Control)Call(oCameras, "GetButtonFromIndex", i)).Enabled).ToArray()));
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                WaitForExit(f);

                z = Open(out f, 0);
                Raise(z, "zoneDlg1_ButtonClear", EventArgs.Empty);
                DrawZone(z, 10, 10, 60, 10, 60, 50);
                Raise(z, "zoneDlg1_ButtonCamera", Args(2));
                Assert.Equal(2, (int)Field(z, "m_nCamNo"));
                Assert.Empty(Zones(z));
                Raise(z, "zoneDlg1_ButtonCamera", Args(0));
                Assert.Equal(new[] { new[] { 10, 10, 60, 10, 60, 50 } }, Zones(z));
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                WaitForExit(f);
            }
            finally
            {
                CloseLeftovers();
            }
        }

        [Fact]
        public void ZonesAreDrawnEditedMovedReorderedDeletedAndClearedPerTypeAndPattern()
        {
            try
            {
                ZoneForm z = Open(out Form1 f, 0);
                object oDlg = Field(z, "zoneDlg1");
                Raise(z, "zoneDlg1_ButtonZoneType", Args(1));
                Assert.Equal(1, Ui.Run(() => ((DialogInterface.ZoneDlg)oDlg).GetZoneType()));
                Raise(z, "zoneDlg1_ButtonClear", EventArgs.Empty);

                DrawZone(z, 10, 10, 100, 10, 100, 80);
                DrawZone(z, 200, 200, 260, 200, 260, 260);
                Assert.Equal(new[] { new[] { 10, 10, 100, 10, 100, 80 }, new[] { 200, 200, 260, 200, 260, 260 } }, Zones(z));

                // Edit: a point is dragged.
                Ui.Run(() => ((DialogInterface.ZoneDlg)oDlg).SetDrawButton(2));
                Raise(z, "zoneDlg1_ButtonEdit", EventArgs.Empty);
                Raise(z, "zoneDlg1_VideoWndMouseDown", At(101, 79));
                Raise(z, "zoneDlg1_VideoWndMouseMove", At(110, 85));
                Raise(z, "zoneDlg1_VideoWndMouseUp", At(120, 90));
                // Select and move: the zone under the mouse follows it.
                Raise(z, "zoneDlg1_ZoneSelected", Args(0));
                Raise(z, "zoneDlg1_VideoWndMouseDown", At(80, 20));
                Raise(z, "zoneDlg1_VideoWndMouseUp", At(90, 30));
                Assert.Equal(new[] { 20, 20, 110, 20, 130, 100 }, Zones(z)[0]);

                Raise(z, "zoneDlg1_ZoneSwitchOrder", Args(0, 1));
                Assert.Equal(new[] { 200, 200, 260, 200, 260, 260 }, Zones(z)[0]);
                Raise(z, "zoneDlg1_ZoneDeleted", Args(0));
                Assert.Equal(new[] { new[] { 20, 20, 110, 20, 130, 100 } }, Zones(z));

                // Another pattern and another type have zones of their own.
                Raise(z, "zoneDlg1_PatternChanged", Args(1));
                Assert.Empty(Zones(z));
                Raise(z, "zoneDlg1_ButtonZoneType", Args(0));
                Assert.Empty(Zones(z));
                Raise(z, "zoneDlg1_ButtonZoneType", Args(1));
                Assert.Single(Zones(z));

                Raise(z, "zoneDlg1_ButtonClear", EventArgs.Empty);
                Assert.Empty(Zones(z));
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                Assert.Equal(0, WaitForExit(f));
            }
            finally
            {
                CloseLeftovers();
            }
        }

        [Fact]
        public unsafe void PatternListIsAddedRenamedReorderedAndDeletedWithinOneToSixteen()
        {
            try
            {
                ZoneForm z = Open(out Form1 f, 0);
                Func<string[]> Patterns = () => Ui.Run(() =>
                {
                    int* pList = (int*)Native(z, "m_pPatternLists");   // masking patterns come first
                    return Enumerable.Range(0, pList[3]).Select(i => new string((sbyte*)((int*)pList[2])[i])).ToArray();
                });
                Func<PatternForm> OpenPatterns = () =>
                {
                    Ui.Run(() => z.BeginInvoke((MethodInvoker)delegate { Call(z, "zoneDlg1_ButtonPattern", z, EventArgs.Empty); }));
                    return WaitForForm<PatternForm>(p => p.Visible);
                };

                PatternForm oForm = OpenPatterns();
                object oDlg = Field(oForm, "patternDlg1"), oList = Field(oDlg, "List1");
                while (Ui.Run(() => (int)Call(oList, "GetLineCount")) < 16)
                    Raise(oDlg, "List1_ButtonAdd", Args(0));
                Ui.Run(() => oForm.BeginInvoke((MethodInvoker)delegate { Call(oDlg, "List1_ButtonAdd", oDlg, Args(0)); }));
                Assert.Equal("Masking Pattern List Full", AnswerMessageBox(DialogResult.OK)[0]);
                Assert.Equal(16, Ui.Run(() => (int)Call(oList, "GetLineCount")));

                Ui.Run(() => Call(oList, "ModifyLine", 0, "Hall"));
                Raise(oDlg, "List1_ButtonDown", Args(0, 1));
                while (Ui.Run(() => (int)Call(oList, "GetLineCount")) > 2)
                    Raise(oDlg, "List1_ButtonDelete", Args(2));
                string sSecond = Ui.Run(() => (string)Call(oList, "GetLine", 0));
                Raise(oForm, "patternDlg1_ButtonAccept", EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => oForm.IsDisposed), "the pattern list did not close");
                Assert.Equal(new[] { sSecond, "Hall" }, Patterns());

                // An empty list is refused; cancelling keeps the list as it was.
                oForm = OpenPatterns();
                oDlg = Field(oForm, "patternDlg1");
                Raise(oDlg, "List1_ButtonDelete", Args(0));
                Raise(oDlg, "List1_ButtonDelete", Args(0));
                Ui.Run(() => oForm.BeginInvoke((MethodInvoker)delegate { Call(oForm, "patternDlg1_ButtonAccept", oForm, EventArgs.Empty); }));
                Assert.Equal("Invalid Detection Mask List", AnswerMessageBox(DialogResult.OK)[0]);
                Raise(oForm, "patternDlg1_ButtonCancel", EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => oForm.IsDisposed), "the pattern list did not close");
                Assert.Equal(new[] { sSecond, "Hall" }, Patterns());

                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                WaitForExit(f);
            }
            finally
            {
                CloseLeftovers();
            }
        }

        [Fact]
        public void AcceptSavesTheZonesToTheServerAndCancelLeavesThem()
        {
            try
            {
                ZoneForm z = Open(out Form1 f, 3);
                Raise(z, "zoneDlg1_ButtonZoneType", Args(2));
                Raise(z, "zoneDlg1_ButtonClear", EventArgs.Empty);
                DrawZone(z, 30, 40, 90, 40, 60, 100);
                Raise(z, "zoneDlg1_ButtonAccept", EventArgs.Empty);
                Assert.Equal(10102, WaitForExit(f));

                z = Open(out f, 3);
                Raise(z, "zoneDlg1_ButtonZoneType", Args(2));
                Assert.Equal(new[] { new[] { 30, 40, 90, 40, 60, 100 } }, Zones(z));
                DrawZone(z, 5, 5, 25, 5, 25, 25);
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                Assert.Equal(0, WaitForExit(f));

                z = Open(out f, 3);
                Raise(z, "zoneDlg1_ButtonZoneType", Args(2));
                Assert.Single(Zones(z));
                Raise(z, "zoneDlg1_ButtonCancel", EventArgs.Empty);
                WaitForExit(f);
            }
            finally
            {
                CloseLeftovers();
            }
        }
    }
}

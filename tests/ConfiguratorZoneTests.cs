/*
 * Drives the configurator's zone dialog end to end. Each test launches Form1 through Launch with
 * the client's arguments, waits for the ZoneForm, then presses buttons and sends mouse events to
 * the video window. State is read back in three ways: private fields through Field, pointer-typed
 * fields through Native (which emits a small IL reader), and the drawn zones by walking native
 * memory in Zones. Most tests end with Close, which presses Cancel or Accept and returns what
 * WaitForExit reports: 0 after Cancel and 10102 after an accepting save. The first test also opens
 * a second SDK connection to take access away from the dialog.
 */
extern alias ValroZoDll;
using System;
using System.Collections.Generic;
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
    // The zone dialog of the configurator (003 Form1 -> 005 ZoneForm) against the stand-in server: 4 cameras
    // (0 and 2 fixed, 1 and 3 PTZ), admin/admin with every camera, installer/installer configuring cameras 0 and 2.
    public class ConfiguratorZoneTests : ConfiguratorTest
    {
        /// <summary>
        /// Page indexes this array with GetZoneType, so the order must follow the zone type
        /// numbers. For example, type 1 gives panelDetection1, which is what the test pressing
        /// BtnDetection expects.
        /// </summary>
        static readonly string[] s_aPanels = { "panelMask1", "panelDetection1", "panelTransition1", "panelDimension1", "panelMotion1", "panelAll1" };

        /// <summary>
        /// These helpers resolve the control again from the form on every call, so they always
        /// reach whatever control is current.
        /// </summary>
        static Control Dlg(ZoneForm z) { return Part(z, "zoneDlg1"); }
        static Control Video(ZoneForm z) { return Part(Dlg(z), "videoWnd1"); }
        // The page of the zone type shown, and a control of it.
        static Control Page(ZoneForm z) { return Part(Part(Dlg(z), "zonePanel1"), s_aPanels[Ui.Run(() => ((DialogInterface.ZoneDlg)Dlg(z)).GetZoneType())]); }
        static Control Page(ZoneForm z, string name) { return Part(Page(z), name); }
        /// <summary>
        /// The List1 looked up here belongs to the page shown now, so the same button name reaches
        /// a different list after the zone type changes.
        /// </summary>
        static Control ListButton(ZoneForm z, string name) { return Part(Page(z, "List1"), name); }
        static Control CameraButton(ZoneForm z, int i)
        {
            // The camera buttons live in the selector's inner cameraSelector1. Its
            // GetButtonFromIndex is reached by reflection whatever its visibility and invoked on
            // the UI thread.
            object oCameras = Field(Part(Dlg(z), "configCameraSelector1"), "cameraSelector1");
            return Ui.Run(() => (Control)oCameras.GetType().GetMethod("GetButtonFromIndex", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(oCameras, new object[] { i }));
        }

        // Starts the configurator as the client does (dialog 1, the camera, local server, user) and waits for the zones.
        static ZoneForm Open(out Form1 f, int nCam, string sUser = "admin")
        {
            // The user name is passed twice, as name and password, matching the admin/admin and
            // installer/installer accounts on the server.
            f = Launch("1", nCam.ToString(), "1", "localhost", "5000", sUser, sUser, "0", "0");
            return WaitForZoneDialog();
        }

        /// <summary>
        /// Cancel is the default, so a test that wants its edits saved must pass BtnAccept. The
        /// assertions expect 0 back after Cancel and 10102 after Accept.
        /// </summary>
        static int Close(ZoneForm z, Form1 f, string sButton = "BtnCancel")
        {
            Press(Part(Dlg(z), sButton));
            return WaitForExit(f);
        }

        // A native pointer field of the form (reflection under Mono does not box pointer fields).
        static unsafe byte* Native(object o, string name)
        {
            FieldInfo f = null;
            // The search starts at the runtime type and climbs the base types, because the field
            // may be declared in a base class of the form. The field must exist.
            for (Type t = o.GetType(); f == null; t = t.BaseType)
                f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            // The dynamic method is owned by the declaring type and skips visibility checks, so
            // its IL may load a private field. It hands the raw pointer back as IntPtr.
            var oGet = new System.Reflection.Emit.DynamicMethod("", typeof(IntPtr), new[] { typeof(object) }, f.DeclaringType, true);
            var il = oGet.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            // The object arrives typed as object, so it is cast to the declaring type before ldfld
            // can read the field.
            il.Emit(System.Reflection.Emit.OpCodes.Castclass, f.DeclaringType);
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, f);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            // A new delegate is built on each call and run at once. Its IntPtr result is turned
            // into a byte pointer for offset arithmetic.
            return (byte*)((Func<object, IntPtr>)oGet.CreateDelegate(typeof(Func<object, IntPtr>)))(o);
        }

        // The zones shown (CZones list at +44), each as its points x0, y0, x1, y1 ...
        static unsafe List<int[]> Zones(ZoneForm z)
        {
            // The whole walk runs inside one Ui.Run call, so the count and the entries are read
            // together on the UI thread.
            return Ui.Run(() =>
            {
                // The word stored 44 bytes into the object behind m_pZones is taken as an int
                // array. Its element 2 points to the zone pointer array and its element 3 is the
                // count.
                int* pList = (int*)*(int*)(Native(z, "m_pZones") + 44);
                var oZones = new List<int[]>();
                for (int i = 0; i < pList[3]; i++)
                {
                    byte* pZone = (byte*)((int*)pList[2])[i];
                    // Each zone holds its point count at +272 and its coordinates from +276. A
                    // count of 3 therefore yields six ints: x0, y0, x1, y1, x2, y2.
                    oZones.Add(Enumerable.Range(0, *(int*)(pZone + 272) * 2).Select(k => ((int*)(pZone + 276))[k]).ToArray());
                }
                return oZones;
            });
        }

        // Clicks on the video at the given points.
        static void ClickVideo(ZoneForm z, params int[] xy)
        {
            // Coordinates are taken in pairs, so the argument count must be even or xy[i + 1] runs
            // past the end.
            for (int i = 0; i < xy.Length; i += 2)
            {
                // A down and an up at the same point make one click. Every pair of coordinates
                // adds one vertex.
                Mouse(Video(z), "OnMouseDown", xy[i], xy[i + 1]);
                Mouse(Video(z), "OnMouseUp", xy[i], xy[i + 1]);
            }
        }

        // Draw, the points clicked on the video, Close.
        static void DrawZone(ZoneForm z, params int[] xy)
        {
            // The order matters: Draw starts a zone, each click adds a vertex, and CloseZone ends
            // it. Three points give a triangle.
            Press(Page(z, "BtnDraw"));
            ClickVideo(z, xy);
            Press(Page(z, "BtnCloseZone"));
        }

        [Fact]
        public unsafe void ConnectsDownloadsTheConfigurationAndLeavesWhenAccessOrTheConnectionIsLost()
        {
            // A second SDK client handle, separate from the dialog's own connection. The finally
            // block closes and deletes it whatever fails.
            int hOther = Sdk.VSCCreate();
            // The connection strings are copied into unmanaged ANSI memory for the sbyte*
            // parameters and freed in the finally block.
            IntPtr hAddress = Marshal.StringToHGlobalAnsi("localhost"), hAdmin = Marshal.StringToHGlobalAnsi("admin");
            try
            {
                ZoneForm z = Open(out Form1 f, 0);
                Assert.Equal(4, (int)Field(z, "m_nCamCount"));
                Assert.StartsWith("/tmp/stubcfg-", Ui.Run(() => new string((sbyte*)Native(z, "m_pConfigFileName"))));

                // Another client takes the configuration over: the server tells the dialog, which leaves unsaved.
                Sdk.VSCSetConnectionInfo(hOther, true, (sbyte*)hAddress, 5000, (sbyte*)hAdmin, (sbyte*)hAdmin, false, false);
                // The second client must open before it can ask for access. The SDK reports
                // success as 0.
                Assert.Equal(0, Sdk.VSCOpen(hOther));
                // A forced access request from the second client takes the configuration away from
                // the dialog.
                Assert.Equal(0, Sdk.VSCRequestCfgAccessForce(hOther, false));
                // AnswerMessageBox returns the box's title and text and answers it with OK.
                Assert.Equal(new[] { "Access Lost", "You were disconnected from the configuration of the server by another user." }, AnswerMessageBox(DialogResult.OK));
                // An exit of 0 matches the Cancel path, so nothing was saved.
                Assert.Equal(0, WaitForExit(f));

                // The connection drops under the dialog: it tells so and leaves unsaved.
                Sdk.VSCReleaseCfgAccess(hOther);
                // The second client released its access first, so the reopened dialog can take the
                // configuration again.
                z = Open(out f, 0);
                // The int 8 bytes into m_pSystemConnection is used as the dialog's own SDK handle,
                // and it is closed to cut the connection under the dialog.
                Sdk.VSCClose(*(int*)(Native(z, "m_pSystemConnection") + 8));
                Assert.Equal(new[] { "Connection Lost", "The connection with the server has been lost." }, AnswerMessageBox(DialogResult.OK));
                Assert.Equal(0, WaitForExit(f));
            }
            finally
            {
                // The cleanup runs even when an assertion throws, so a failed test leaves no open
                // second connection.
                Sdk.VSCClose(hOther);
                Sdk.VSCDelete(hOther);
                Marshal.FreeHGlobal(hAddress);
                Marshal.FreeHGlobal(hAdmin);
            }
        }

        [Fact]
        public unsafe void LiveVideoShowsObjectOutlinesAndThePtzCameraFollowsTheControls()
        {
            // Camera 1 is a PTZ camera, so the PTZ pad is shown and the camera position is
            // tracked.
            ZoneForm z = Open(out Form1 f, 1);
            // The stand-in's frames carry one object, a green box 100,60-180,140: its outline is drawn into the frame.
            Assert.True(Ui.WaitFor(() => Field(z, "m_nCurrentWidth") is int w && w == 320, 10000), "no frame arrived");
            // The pixel is read at x 140, y 60 of a 320-wide frame at 3 bytes per pixel, i.e. byte
            // offset (60 * 320 + 140) * 3 = 58020. That point lies on the top edge of the 100..180
            // box.
            byte[] oPixel = Ui.Run(() => { byte* p = Native(z, "m_pCurrentFrame") + (60 * 320 + 140) * 3; return new[] { p[0], p[1], p[2] }; });
            Assert.Equal(new byte[] { 0, 255, 0 }, oPixel);

            // Pan, tilt and zoom are read as floats in a single UI call, so the three values come
            // from the same moment.
            Func<float[]> Position = () => Ui.Run(() => new[] { (float)Field(z, "m_nCurrentPanPos"), (float)Field(z, "m_nCurrentTiltPos"), (float)Field(z, "m_nCurrentZoomPos") });
            Control oPtz = Page(z, "ptzControl1");
            Mouse(Part(oPtz, "bullseye1"), "OnMouseDown", 90, 62);     // pan 270, tilt 45
            Mouse(Part(oPtz, "sliderZoom"), "OnMouseDown", 93, 30);    // zoom 75
            Mouse(Part(oPtz, "sliderZoom"), "OnMouseUp", 93, 30);
            // The wait polls until all three values match. On timeout the message shows the
            // position actually reached.
            Assert.True(Ui.WaitFor(() => Position().SequenceEqual(new[] { 270f, 45f, 75f }), 5000), "absolute move: " + string.Join(",", Position()));
            Press(Page(z, "BtnPtz"));
            Mouse(Part(oPtz, "rosace1"), "OnMouseDown", 75, 150);     // zoom in one step
            Mouse(Part(oPtz, "rosace1"), "OnMouseUp", 75, 150);
            // A wheel delta of 120 is one notch.
            Raise(Video(z), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 200, 120)); // and one more
            // Two single steps take the zoom from 75 to 85, i.e. 5 per step in this run.
            Assert.True(Ui.WaitFor(() => Position()[2] == 85f, 5000), "zoom: " + Position()[2]);
            // The drag goes from x 600 to x 500. Only a changed pan is asserted, not its direction
            // or size.
            Mouse(Video(z), "OnMouseDown", 600, 100);
            Mouse(Video(z), "OnMouseMove", 500, 100);
            Mouse(Video(z), "OnMouseUp", 500, 100);
            Assert.True(Ui.WaitFor(() => Position()[0] != 270f, 5000), "the mouse drag did not move the camera");
            Assert.Equal(0, Close(z, f));
        }

        [Fact]
        public void AFixedCameraShowsNoPtzControlsAndOnlyItsZoneTypes()
        {
            // Camera 0 is fixed, so the dialog starts without the PTZ pad and with BtnDimension
            // disabled.
            ZoneForm z = Open(out Form1 f, 0);
            // The PTZ pad or its buttons, and the dimension zones (the code gives them to PTZ cameras only).
            Func<bool[]> Shown = () => Ui.Run(() => new[] { Page(z, "ptzControl1").Visible || Page(z, "BtnPtz").Visible, Part(Dlg(z), "BtnDimension").Enabled });
            Assert.Equal(new[] { false, false }, Shown());
            // Switching to camera 1 in the same dialog must bring both back, so they follow the
            // camera selected, not the one opened.
            Press(CameraButton(z, 1));
            Assert.Equal(new[] { true, true }, Shown());
            Assert.Equal(0, Close(z, f));
        }

        [Fact]
        public void CamerasWithoutPermissionAreLockedAndEachCameraKeepsItsZones()
        {
            // installer may configure cameras 0 and 2: asked for camera 1, the dialog starts on 0 and locks 1 and 3.
            ZoneForm z = Open(out Form1 f, 1, "installer");
            // Camera 1 was requested, but installer may not configure it, so the dialog falls back
            // to camera 0.
            Assert.Equal(0, (int)Field(z, "m_nCamNo"));
            // Buttons 1 and 3 are disabled because they are the cameras without permission.
            Assert.Equal(new[] { true, false, true, false }, Ui.Run(() => Enumerable.Range(0, 4).Select(i => CameraButton(z, i).Enabled).ToArray()));
            // The exit value is not checked here. Only the permission state mattered.
            Close(z, f);

            z = Open(out f, 0);
            DrawZone(z, 10, 10, 60, 10, 60, 50);
            // Switching to camera 2 must show an empty list, so zones are kept per camera.
            Press(CameraButton(z, 2));
            Assert.Equal(2, (int)Field(z, "m_nCamNo"));
            Assert.Empty(Zones(z));
            Press(CameraButton(z, 0));
            // Back on camera 0, the triangle drawn before the switch is still there.
            Assert.Equal(new[] { new[] { 10, 10, 60, 10, 60, 50 } }, Zones(z));
            Close(z, f);
        }

        [Fact]
        public void AddThenClicksOnTheVideoDrawTheNewZone()
        {
            ZoneForm z = Open(out Form1 f, 0);
            // Add followed by video clicks draws the zone without pressing Draw first.
            Press(ListButton(z, "BtnAdd"));
            ClickVideo(z, 40, 30, 120, 30, 80, 90);
            Press(Page(z, "BtnCloseZone"));
            Assert.Equal(new[] { new[] { 40, 30, 120, 30, 80, 90 } }, Zones(z));
            // A zone added this way gets the default name Zone 1, read back through GetZoneName.
            Assert.Equal(new[] { "Zone 1" }, Ui.Run(() => { string s = ""; ((DialogInterface.ZoneDlg)Dlg(z)).GetZoneName(0, ref s); return new[] { s }; }));
            Assert.Equal(0, Close(z, f));
        }

        [Fact]
        public void ZonesAreDrawnEditedMovedReorderedDeletedAndClearedPerType()
        {
            ZoneForm z = Open(out Form1 f, 0);
            // Two triangles of the mask type, drawn in this order, are zones 0 and 1.
            DrawZone(z, 10, 10, 100, 10, 100, 80);
            DrawZone(z, 200, 200, 260, 200, 260, 260);
            Assert.Equal(new[] { new[] { 10, 10, 100, 10, 100, 80 }, new[] { 200, 200, 260, 200, 260, 260 } }, Zones(z));

            // Erase mode drags a point.
            Press(Page(z, "BtnErase"));
            // The press lands at 101,79, one pixel from vertex 100,80, which grabs that vertex.
            // The release at 120,90 leaves it there.
            Mouse(Video(z), "OnMouseDown", 101, 79);
            Mouse(Video(z), "OnMouseMove", 110, 85);
            Mouse(Video(z), "OnMouseUp", 120, 90);
            // A zone picked in the list follows the mouse.
            ClickLine(Page(z, "List1"), 0);
            // After the zone is picked in the list, a drag from 80,20 to 90,30 shifts every vertex
            // by 10,10. For example 10,10 becomes 20,20 and the dragged 120,90 becomes 130,100.
            Mouse(Video(z), "OnMouseDown", 80, 20);
            Mouse(Video(z), "OnMouseUp", 90, 30);
            Assert.Equal(new[] { 20, 20, 110, 20, 130, 100 }, Zones(z)[0]);

            // BtnDown moves the selected zone 0 one place down, so the second triangle now comes
            // first.
            Press(ListButton(z, "BtnDown"));
            Assert.Equal(new[] { 200, 200, 260, 200, 260, 260 }, Zones(z)[0]);
            ClickLine(Page(z, "List1"), 0);
            Press(ListButton(z, "BtnDelete"));
            Assert.Equal(new[] { new[] { 20, 20, 110, 20, 130, 100 } }, Zones(z));

            // Another type has zones of its own.
            Press(Part(Dlg(z), "BtnDetection"));
            Assert.Equal("panelDetection1", Ui.Run(() => Page(z).Name));
            // The detection type starts with no zones although the mask type has one.
            Assert.Empty(Zones(z));
            Press(Part(Dlg(z), "BtnMask"));
            // Switching back to the mask type shows its single zone again.
            Assert.Single(Zones(z));

            // Clear empties the zones of the type shown, which is the mask type here.
            Press(Page(z, "BtnClear"));
            Assert.Empty(Zones(z));
            Assert.Equal(0, Close(z, f));
        }

        [Fact]
        public unsafe void PatternListIsAddedRenamedReorderedAndDeletedWithinOneToSixteenAndEachPatternHasItsZones()
        {
            // Camera 0 is used with the admin account.
            ZoneForm z = Open(out Form1 f, 0);
            Func<string[]> Patterns = () => Ui.Run(() =>
            {
                int* pList = (int*)Native(z, "m_pPatternLists");   // masking patterns come first
                // The pattern list has the same layout as the zone list: element 2 points to an
                // array of name pointers and element 3 is the count.
                return Enumerable.Range(0, pList[3]).Select(i => new string((sbyte*)((int*)pList[2])[i])).ToArray();
            });
            // Each call presses BtnPattern and waits until a PatternForm is visible, so the list
            // dialog can be opened again after it closes.
            Func<PatternForm> OpenPatterns = () =>
            {
                Press(Page(z, "BtnPattern"));
                return WaitForForm<PatternForm>(p => p.Visible);
            };

            PatternForm oForm = OpenPatterns();
            object oDlg = Field(oForm, "patternDlg1"), oList = Field(oDlg, "List1");
            Func<int> Lines = () => Ui.Run(() => ((GalraRo.ConfigurableList)oList).GetLineCount());
            // The list is filled to 16 lines. The next add must be refused with a message and
            // leave the count at 16.
            while (Lines() < 16)
                Press(Part(oList, "BtnAdd"));
            Press(Part(oList, "BtnAdd"));
            Assert.Equal("Masking Pattern List Full", AnswerMessageBox(DialogResult.OK)[0]);
            Assert.Equal(16, Lines());

            Ui.Run(() => ((GalraRo.ConfigurableList)oList).ModifyLine(0, "Hall"));
            ClickLine(oList, 0);
            Press(Part(oList, "BtnDown"));
            while (Lines() > 2)
            {
                ClickLine(oList, 2);
                Press(Part(oList, "BtnDelete"));
            }
            string sSecond = Ui.Run(() => ((GalraRo.ConfigurableList)oList).GetLine(0));
            Press(Part(oDlg, "BtnAccept"));
            Assert.True(Ui.WaitFor(() => oForm.IsDisposed), "the pattern list did not close");
            // After Accept, the dialog's native list holds the kept entries in the new order.
            Assert.Equal(new[] { sSecond, "Hall" }, Patterns());

            // An empty list is refused; cancelling keeps the list as it was.
            oForm = OpenPatterns();
            oDlg = Field(oForm, "patternDlg1");
            oList = Field(oDlg, "List1");
            // Both lines are deleted, so the list to accept is empty.
            for (int i = 0; i < 2; i++)
            {
                ClickLine(oList, 0);
                Press(Part(oList, "BtnDelete"));
            }
            Press(Part(oDlg, "BtnAccept"));
            // The empty list is refused with this message, and the dialog stays open for Cancel.
            Assert.Equal("Invalid Detection Mask List", AnswerMessageBox(DialogResult.OK)[0]);
            Press(Part(oDlg, "BtnCancel"));
            Assert.True(Ui.WaitFor(() => oForm.IsDisposed), "the pattern list did not close");
            // Cancel discards the deletions, so the native list still holds both names.
            Assert.Equal(new[] { sSecond, "Hall" }, Patterns());

            // The second pattern, picked with the keyboard, has zones of its own.
            DrawZone(z, 10, 10, 60, 10, 60, 50);
            // The Down key moves the combo to the second pattern, whose zone list is empty.
            Raise(Page(z, "comboPattern"), "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Empty(Zones(z));
            // Up returns to the first pattern, and its triangle is shown again.
            Raise(Page(z, "comboPattern"), "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.Single(Zones(z));
            Close(z, f);
        }

        [Fact]
        public void AcceptSavesTheZonesToTheServerForTheNextProcessAndCancelLeavesThem()
        {
            // Camera 2 is fixed and is one of installer's cameras. Here the admin account is used.
            ZoneForm z = Open(out Form1 f, 2);
            Press(Part(Dlg(z), "BtnTransition"));
            DrawZone(z, 30, 40, 90, 40, 60, 100);
            // An accepting close is expected to return 10102, unlike the 0 returned after Cancel.
            Assert.Equal(10102, Close(z, f, "BtnAccept"));

            // This is called between the save and the next launch.
            ReadServerAgain();
            z = Open(out f, 2);
            Press(Part(Dlg(z), "BtnTransition"));
            // The new session shows the transition zone saved by the previous one.
            Assert.Equal(new[] { new[] { 30, 40, 90, 40, 60, 100 } }, Zones(z));
            // This second zone is closed with Cancel, so it must not be saved.
            DrawZone(z, 5, 5, 25, 5, 25, 25);
            Assert.Equal(0, Close(z, f));

            z = Open(out f, 2);
            Press(Part(Dlg(z), "BtnTransition"));
            // Only the zone saved with Accept remains.
            Assert.Single(Zones(z));
            Close(z, f);
        }
    }
}

/*
 * Exercises the controls of the GalraRo assembly. Each test builds a control on a shown form
 * inside Ui.Run, feeds it synthetic Win32 messages through the protected Control.WndProc, and
 * asserts on the events raised and the state reported afterwards. Small helpers pack mouse
 * coordinates, send press/release pairs, type characters and search the control tree. Show hosts a
 * control on a new form and pumps messages, so handles and layout exist before input arrives. Each
 * test closes its form at the end, and a few tests read private fields or methods by reflection to
 * reach popups and layout tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace Tests
{
    // The jobs of the 004 control library, driven through the controls' own window messages
    // (mouse, keys, characters) on a shown form under the 32-bit runtime.
    public class GalraRoTests
    {
        /// <summary>
        /// Standard Win32 message identifiers; WM_LBUTTONDBLCLK (0x203) is sent as a bare literal
        /// in the inline-edit test.
        /// </summary>
        const int WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202, WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205,
            WM_MOUSEWHEEL = 0x20A, WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102;

        /// <summary>
        /// Handles the message synchronously, as if it came from the message loop, and creates the
        /// window first if needed, because reading c.Handle does so. Nothing is queued, so anything
        /// the control posts in response still needs Ui.Pump before it runs.
        /// </summary>
        static void Send(Control c, int nMsg, int wParam, int lParam)
        {
            Message m = Message.Create(c.Handle, nMsg, (IntPtr)wParam, (IntPtr)lParam);
            // WndProc is looked up on Control, but MethodInfo.Invoke still dispatches to the
            // override of c's own class.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { m });
        }
        /// <summary>
        /// Packs a client point into lParam the way Windows does, with y in the high word and x in
        /// the low 16 bits: XY(10, 12) = (12 &lt;&lt; 16) | 10 = 0xC000A. Masking x keeps a
        /// negative x from spilling into y.
        /// </summary>
        static int XY(int x, int y) { return (y << 16) | (x & 0xFFFF); }
        /// <summary>
        /// wParam 1 is MK_LBUTTON, the left button held; Move also sends it so moves count as
        /// drags, while Up sends 0 because the button is released by then.
        /// </summary>
        static void Down(Control c, int x, int y) { Send(c, WM_LBUTTONDOWN, 1, XY(x, y)); }
        static void Move(Control c, int x, int y) { Send(c, WM_MOUSEMOVE, 1, XY(x, y)); }
        static void Up(Control c, int x, int y) { Send(c, WM_LBUTTONUP, 0, XY(x, y)); }
        /// <summary>
        /// A press and release at the same point with no move in between; a drag needs separate
        /// Down, Move and Up calls.
        /// </summary>
        static void Click(Control c, int x, int y) { Down(c, x, y); Up(c, x, y); }
        // Puts the screen pointer over (x, y) of c, for controls that check Control.MousePosition.
        static void Point(Control c, int x, int y) { Cursor.Position = c.PointToScreen(new Point(x, y)); Ui.Pump(30); }
        /// <summary>
        /// Space on a button acts as a press, and the pump lets anything the key posts run before
        /// the caller asserts.
        /// </summary>
        static void Key(Control c, Keys k) { Send(c, WM_KEYDOWN, (int)k, 0); Send(c, WM_KEYUP, (int)k, 0); Ui.Pump(); }
        /// <summary>
        /// Sends WM_CHAR only, one message per character, with no key down or up and no pump
        /// afterwards.
        /// </summary>
        static void Chars(Control c, string s) { foreach (char ch in s) Send(c, WM_CHAR, ch, 0); }
        /// <summary>
        /// Depth-first search of c's descendants, not c itself, in Controls order. It returns the
        /// first T whose Name equals sName, or any T when sName is null, and null when none exists.
        /// A parent is tested before its children, so an outer match wins over a nested one.
        /// </summary>
        static T Find<T>(Control c, string sName = null) where T : Control
        {
            foreach (Control o in c.Controls)
            {
                if (o is T && (sName == null || o.Name == sName)) return (T)o;
                T r = Find<T>(o, sName);
                if (r != null) return r;
            }
            return null;
        }
        /// <summary>
        /// Lazy depth-first walk over every descendant of type T, each parent yielded before its
        /// children; c itself is never yielded.
        /// </summary>
        static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control o in c.Controls)
            {
                if (o is T) yield return (T)o;
                foreach (T r in All<T>(o)) yield return r;
            }
        }
        /// <summary>
        /// The client area is 20 pixels larger than w by h and c sits at (10, 10), leaving a
        /// 10-pixel margin on each side. w and h only size the form, so tests needing a given
        /// control size set c.Size first. The 100 ms pump lets the form show, lay out and paint
        /// before any input.
        /// </summary>
        static void Show(Control c, int w, int h)
        {
            Form f = new Form();
            f.ClientSize = new Size(w + 20, h + 20);
            c.Location = new Point(10, 10);
            f.Controls.Add(c);
            f.Show();
            Ui.Pump(100);
        }
        /// <summary>
        /// Closing a form shown with Show also disposes it and the controls it holds, so each test
        /// leaves no window behind.
        /// </summary>
        static void Close(Control c) { c.FindForm().Close(); }

        [Fact]
        public void EveryControlLoadsItsArtAndShows()
        {
            Ui.Run(() =>
            {
                var oFailed = new List<string>();
                // Exceptions thrown while painting or handling messages reach
                // Application.ThreadException rather than the try block below. The handler
                // collects them into the same list and is removed after the loop.
                ThreadExceptionEventHandler h = (s, e) => oFailed.Add(e.Exception.Message);
                Application.ThreadException += h;
                // Takes every public, non-abstract Control type from the assembly that holds
                // VstButtonV02.
                foreach (Type t in typeof(VstButtonV02).Assembly.GetExportedTypes().Where(o => typeof(Control).IsAssignableFrom(o) && !o.IsAbstract))
                {
                    // Activator wraps a constructor's exception in a TargetInvocationException, so
                    // the catch reports the inner exception's message when there is one.
                    try
                    {
                        // Prefers a parameterless constructor, then one taking an IContainer,
                        // which gets a fresh Container; a type with neither gives null and is
                        // skipped.
                        Control c = t.GetConstructor(Type.EmptyTypes) != null ? (Control)Activator.CreateInstance(t)
                            : t.GetConstructor(new[] { typeof(System.ComponentModel.IContainer) }) != null ? (Control)Activator.CreateInstance(t, new System.ComponentModel.Container()) : null;
                        if (c == null) continue;
                        // Each control is shown at its own default size.
                        Show(c, c.Width, c.Height);
                        // Refresh paints synchronously, so a failure while drawing surfaces here
                        // rather than at some later paint.
                        c.Refresh();
                        Close(c);
                    }
                    catch (Exception e) { oFailed.Add(t.Name + ": " + (e.InnerException ?? e).Message); }
                }
                Application.ThreadException -= h;
                // All failures are reported together, one per type, instead of stopping at the
                // first.
                Assert.Empty(oFailed);
            });
        }

        [Fact]
        public void ButtonPressAndLatch()
        {
            Ui.Run(() =>
            {
                // The button is driven with Space key presses rather than mouse clicks.
                var b = new VstButtonV02(); b.PushMode = true; Show(b, 90, 38);
                var oClicks = new List<bool>();
                // Logs the pushed state carried by each ButtonClick, so the final list shows both
                // which presses raised the event and in what state.
                b.ButtonClick += (s, e) => oClicks.Add(e.bPushed);
                Key(b, Keys.Space);
                Assert.True(b.Pushed);
                Key(b, Keys.Space);                 // latched: a press cannot release it
                Assert.True(b.Pushed);
                // With Unpushable set, the same press now releases the latched button.
                b.Unpushable = true;
                Key(b, Keys.Space);
                Assert.False(b.Pushed);
                // The second press raised no ButtonClick, so only the push and the later release
                // appear, in that order.
                Assert.Equal(new[] { true, false }, oClicks);
                Close(b);
            });
        }

        [Fact]
        public void CameraSelectorPicksOneCamera()
        {
            Ui.Run(() =>
            {
                var cs = new CameraSelector(); Show(cs, 400, 60);
                // With four cameras, four buttons are visible; sorting them by Left maps list
                // position to camera index, as the picked values 2 and 0 confirm.
                cs.SelectCameraCount(4);
                var oPicked = new List<long>();
                cs.ButtonCamera += (s, e) => oPicked.Add(e.nParam1);
                var oBtns = All<VstButtonV02>(cs).Where(o => o.Visible).OrderBy(o => o.Left).ToList();
                Assert.Equal(4, oBtns.Count);
                // Pressing camera 2 then camera 0 moves the pushed state to the latest press, so
                // only one button stays pushed and GetSelectedCamera returns 0.
                Key(oBtns[2], Keys.Space);
                Key(oBtns[0], Keys.Space);
                Assert.Equal(new long[] { 2, 0 }, oPicked);
                Assert.True(oBtns[0].Pushed);
                Assert.False(oBtns[2].Pushed);
                Assert.Equal(0, cs.GetSelectedCamera());
                // Setting a camera type on camera 1 gives its button a footer icon, and locking
                // camera 3 disables its button.
                cs.SetCameraType(1, 1);
                Assert.NotNull(oBtns[1].FooterIcon);
                cs.LockCamera(3, true);
                Assert.False(oBtns[3].Enabled);
                Close(cs);
            });
        }

        /// <summary>
        /// The numbered cells of the split window are the VideoTitleBorderWnd children with an int
        /// Tag, sorted by that Tag. The child with a null Tag is the big cell used by view mode 2.
        /// </summary>
        static List<VideoTitleBorderWnd> Cells(VideoSplitWnd w)
        {
            return w.Controls.OfType<VideoTitleBorderWnd>().Where(o => o.Tag != null).OrderBy(o => (int)o.Tag).ToList();
        }

        [Fact]
        public void VideoSplitLaysOutTitledCells()
        {
            Ui.Run(() =>
            {
                // Size is set before Show because Show only sizes the form around the control.
                var w = new VideoSplitWnd(); w.Size = new Size(640, 480); Show(w, 640, 480);
                // Nine cameras should give a 3 x 3 grid, checked by counting distinct Left and Top
                // values among the cells.
                w.SetCameraCount(9);
                w.SetCameraName(4, "Door"); w.SetServerName(4, "Srv");
                Ui.Pump();
                var oCells = Cells(w);
                Assert.Equal(9, oCells.Count);
                Assert.All(oCells, o => Assert.True(o.Visible));
                Assert.Equal(3, oCells.Select(o => o.Left).Distinct().Count());      // 3 x 3
                Assert.Equal(3, oCells.Select(o => o.Top).Distinct().Count());
                // The title of cell 4 joins the two names as "server - camera".
                Assert.Contains(All<Label>(oCells[4]), o => o.Text == "Srv - Door");
                Assert.NotEqual(IntPtr.Zero, w.GetVideoWnd(8));

                // In view mode 2 the null-Tag big cell appears, and every strip cell is at most
                // half its width and never overlaps it.
                w.SetViewMode(2);                                                        // one big + strip
                Ui.Pump();
                var oBig = w.Controls.OfType<VideoTitleBorderWnd>().Single(o => o.Tag == null);
                Assert.True(oBig.Visible);
                Assert.All(Cells(w), o => Assert.True(o.Width * 2 <= oBig.Width));
                Assert.All(Cells(w), o => Assert.False(o.Bounds.IntersectsWith(oBig.Bounds)));
                // With a single camera the strip still has one cell of nonzero width beside the
                // big one.
                w.SetCameraCount(1);                                                     // one strip kind only
                Ui.Pump();
                Assert.True(Cells(w)[0].Width > 0 && !Cells(w)[0].Bounds.IntersectsWith(oBig.Bounds));
                Close(w);
            });
        }

        [Fact]
        public void VideoCellSelectionRectAndMousePtzReachSplitWnd()
        {
            Ui.Run(() =>
            {
                var w = new VideoSplitWnd(); w.Size = new Size(640, 480); Show(w, 640, 480);
                var oLog = new List<string>();
                w.SelectionRectBeginEvent += (s, e) => oLog.Add("begin " + e.nParam1);
                w.SelectionRectDoneEvent += (s, e) => oLog.Add($"rect {e.nParam1} {e.nX1},{e.nY1}-{e.nX2},{e.nY2}");
                w.MousePtzBeginEvent += (s, e) => oLog.Add($"ptz {e.nParam1} {e.nX1},{e.nY1} {e.nWidth}x{e.nHeight}");
                w.MousePtzMoveEvent += (s, e) => oLog.Add($"move {e.nX1},{e.nY1}");
                w.MousePtzDoneEvent += (s, e) => oLog.Add("done " + e.nParam1);
                w.MousePtzWheelEvent += (s, e) => oLog.Add($"wheel {e.nParam1} {e.nParam2}");
                // Mouse input goes to the VideoWnd inside cell 0, and the split window raises it
                // again as its own events with the cell index in nParam1.
                var oVideo = Find<VideoWnd>(Cells(w)[0]);

                // The down point starts the rectangle and the up point ends it, not the last move,
                // so the reported rectangle is 10,12 to 50,40.
                w.EnableSelectionRect(0, 1);
                Down(oVideo, 10, 12); Move(oVideo, 30, 25); Up(oVideo, 50, 40);
                w.EnableSelectionRect(0, 0);
                // With mouse PTZ on, the begin event carries the down point and the video window's
                // size, the move event carries the new point, and the release carries only the
                // cell.
                w.EnableMousePtz(0, 1);
                Down(oVideo, 20, 20); Move(oVideo, 60, 30); Up(oVideo, 60, 30);
                // The high word of wParam holds the wheel delta, 120 here, which is reported as
                // nParam2.
                Send(oVideo, WM_MOUSEWHEEL, 120 << 16, 0);
                Assert.Equal(new[] { "begin 0", "rect 0 10,12-50,40", $"ptz 0 20,20 {oVideo.Width}x{oVideo.Height}",
                    "move 60,30", "done 0", "wheel 0 120" }, oLog);

                // Big + strip: the strip cells take clicks only, mouse work goes to the big copy of the selected camera.
                w.CameraClickEvent += (s, e) => oLog.Add("camera " + e.nParam1);
                // Camera 2 is selected before switching to view mode 2, and selection rectangles
                // are then enabled for camera 2.
                w.SelectCamera(2); w.SetViewMode(2); w.EnableSelectionRect(2, 1);
                oLog.Clear();
                var oStrip = Find<VideoWnd>(Cells(w)[2]);
                // This press and release on strip cell 2 adds nothing to the expected log.
                Down(oStrip, 5, 5); Up(oStrip, 9, 9);
                var oBig = Find<VideoWnd>(w.Controls.OfType<VideoTitleBorderWnd>().Single(o => o.Tag == null));
                // The same gesture on the big copy yields the begin and rectangle events for
                // camera 2.
                Down(oBig, 5, 5); Up(oBig, 9, 9);
                // A plain click on strip cell 1 only reports CameraClickEvent with index 1.
                Click(Find<VideoWnd>(Cells(w)[1]), 5, 5);
                Assert.Equal(new[] { "begin 2", "rect 2 5,5-9,9", "camera 1" }, oLog);
                Close(w);
            });
        }

        [Fact]
        public void RosaceDirectionPadStartsAndStopsPtz()
        {
            Ui.Run(() =>
            {
                var r = new Rosace(); Show(r, 128, 176);
                var oLog = new List<string>();
                r.PtzStart += (s, e) => oLog.Add("start " + e.nParam1);
                r.PtzStop += (s, e) => oLog.Add("stop");
                // Each click on a zone starts PTZ with that zone's code and stops on release; the
                // expected codes are 2 for this point and 8 for the next.
                Click(r, 100, 60);       // right
                Click(r, 75, 150);       // zoom in
                // A click outside every zone still sends a stop without a start.
                Click(r, 2, 2);          // no zone: stop only
                // A disabled pad sends nothing, so the log ends with the third stop.
                r.Enabled = false;
                Click(r, 60, 20);
                Assert.Equal(new[] { "start 2", "stop", "start 8", "stop", "stop" }, oLog);
                Close(r);
            });
        }

        [Fact]
        public void BullseyeClickGivesAbsolutePanTilt()
        {
            Ui.Run(() =>
            {
                var b = new Bullseye(); Show(b, 128, 126);
                var oLog = new List<string>();
                b.PtzAbsolutePositionning += (s, e) => oLog.Add(e.nParam1 + "/" + e.nParam2);
                // Each click gives one pair in nParam1/nParam2, logged as "first/second"; the
                // expected pairs follow in click order.
                Click(b, 90, 62);        // right of centre
                Click(b, 62, 6);         // top edge
                Click(b, 34, 90);        // lower left
                Assert.Equal(new[] { "270/45", "0/0", "135/26" }, oLog);
                Close(b);
            });
        }

        [Fact]
        public void PlayerButtonsStepSpeedPerDirection()
        {
            Ui.Run(() =>
            {
                var p = new PlayerButtons(); Show(p, 662, 219);
                var oLog = new List<string>();
                p.PlayerButton += (s, e) => oLog.Add(e.nParam1 + "x" + e.nParam2);
                // Each named button gets a Space press. In the expected log, four fast-forward
                // presses step the second value 2, 4, 8 and back to 2, rewind and skip then start
                // at 2, and pause and play give 1.
                foreach (string sBtn in new[] { "BtnFfwd2", "BtnFfwd2", "BtnFfwd2", "BtnFfwd2", "BtnRew2", "BtnSkip2", "BtnPause2", "BtnPlay2" })
                    Key(Find<VstButtonV02>(p, sBtn), Keys.Space);
                Assert.Equal(new[] { "2x2", "2x4", "2x8", "2x2", "3x2", "4x2", "1x1", "0x1" }, oLog);
                Close(p);
            });
        }

        [Fact]
        public void ConfigurableListMovesAndDeletesLines()
        {
            Ui.Run(() =>
            {
                // The indice column is turned on before showing.
                var l = new ConfigurableList(); l.IndiceColVisible = true; Show(l, 541, 358);
                foreach (string s in new[] { "a", "b", "c" }) l.AddLine(s);
                var oLog = new List<string>();
                l.LineSelected += (s, e) => oLog.Add("sel " + e.nParam1);
                // The handlers perform the swap and the delete on the list, as a host would, after
                // logging the indices they were given.
                l.ButtonUp += (s, e) => { oLog.Add($"up {e.nParam1}>{e.nParam2}"); l.SwapLines((int)e.nParam1, (int)e.nParam2); };
                l.ButtonDelete += (s, e) => { oLog.Add("del " + e.nParam1); l.DeleteLine((int)e.nParam1); };
                // The lowest grid line holds "c", the last line added; clicking its last label
                // selects it.
                var oLine = All<VstGridLineV01>(l).OrderBy(o => o.Top).Last();
                Click(All<VstLabelV01>(oLine).Last(), 5, 5);                  // the user picks "c"
                Key(Find<VstButtonV02>(l, "BtnUp"), Keys.Space);
                // Up moved "c" from index 2 to 1, and the selection followed it to 1.
                Assert.Equal(new[] { "a", "c", "b" }, Enumerable.Range(0, 3).Select(l.GetLine));
                Assert.Equal(1, l.GetSelectedIndex());
                // Delete acts on the selected index 1, removing "c".
                Key(Find<VstButtonV02>(l, "BtnDelete"), Keys.Space);
                Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, l.GetLineCount()).Select(l.GetLine));
                Assert.Equal(new[] { "sel 2", "up 2>1", "del 1" }, oLog);
                Close(l);
            });
        }

        [Fact]
        public void ConfigurableListEditsInlineExceptLockedRows()
        {
            Ui.Run(() =>
            {
                // Row 0 is locked, and double-click editing is enabled before the form is shown.
                var l = new ConfigurableList(); l.LockedRows = 1; l.DoubleClickEditable = true; Show(l, 541, 358);
                l.AddLine("fixed"); l.AddLine("free");
                // With the locked row selected, Delete and Down are disabled; row 1, right under
                // it, enables Delete but keeps Up disabled.
                l.SelectLine(0);
                Assert.False(Find<VstButtonV02>(l, "BtnDelete").Enabled);
                Assert.False(Find<VstButtonV02>(l, "BtnDown").Enabled);
                l.SelectLine(1);
                Assert.True(Find<VstButtonV02>(l, "BtnDelete").Enabled);
                Assert.False(Find<VstButtonV02>(l, "BtnUp").Enabled);
                // The first line by position is the header, so it is skipped.
                var oLines = All<VstGridLineV01>(l).OrderBy(o => o.Top).Skip(1).ToList();      // after the header
                // The locked line gets no inline editor.
                Assert.Null(Find<VstTextBoxV01>(oLines[0]));
                var oEditor = Find<VstTextBoxV01>(oLines[1]);                    // inline edit of the free line
                // The last label beside the editor shows the line's text and receives the double
                // click.
                var oShown = All<VstLabelV01>(oEditor.Parent).Last();
                // 0x203 is WM_LBUTTONDBLCLK, followed by the button release.
                Send(oShown, 0x203, 1, XY(5, 5)); Up(oShown, 5, 5);             // double click
                Assert.True(oEditor.Visible);
                Chars(Find<TextBox>(oEditor), "X");
                // Enter commits the typed "X": the editor hides, and both the list line and the
                // shown label carry the new text.
                Key(Find<TextBox>(oEditor), Keys.Enter);
                Assert.False(oEditor.Visible);
                Assert.Contains("X", l.GetLine(1));
                Assert.Equal(l.GetLine(1), oShown.Text);
                Close(l);
            });
        }

        [Fact]
        public void GridEditsTypedCells()
        {
            Ui.Run(() =>
            {
                var g = new VstGridV01(); Show(g, 500, 200);
                g.AddLine(24);
                g.AddCell(0, VstGridV01.CellTypes.CELL_STRG_RO, 80, 0, false);
                g.AddCell(0, VstGridV01.CellTypes.CELL_STRG_RW, 100, 0, false);
                g.AddCell(0, VstGridV01.CellTypes.CELL_LIST_RW, 100, 0, false);
                // Cell 3 is created from the raw type number 3, which CellChanged later reports as
                // its nCellType.
                g.AddCell(0, 3, 100, 0, false);
                g.SetText(0, 0, "Cam 1");
                g.ListAdd(0, 2, "Low"); g.ListAdd(0, 2, "High");
                g.SetText(0, 3, "Record");
                Ui.Pump();
                var oLog = new List<string>();
                // The handler is attached after setup, so the SetText and ListAdd calls above log
                // nothing.
                g.CellChanged += (s, e) => oLog.Add($"{e.nLineNo}/{e.nCellNo}/{e.nCellType}");
                // The first TextBox in the line belongs to cell 1, the first writable string cell,
                // as GetText(0, 1) confirms.
                var oBox = Find<TextBox>(Find<VstGridLineV01>(g));
                Chars(oBox, "abc");
                Click(Find<CheckBox>(Find<VstCheckBoxV01>(g)), 40, 5);
                Assert.Equal("abc", g.GetText(0, 1));
                Assert.True(g.GetCheck(0, 3));
                g.SetSelectedIndex(0, 2, 1);
                Assert.Equal(1, g.GetSelectedIndex(0, 2));
                // Only the checkbox click raised CellChanged; typed text and the index set from
                // code did not.
                Assert.Equal(new[] { "0/3/3" }, oLog);
                g.AddHeaderCell(80, 0, "Name");
                // The cells are captured, header included, before clearing, so their disposal can
                // be checked afterwards.
                var oCells = All<VstGridCellV01>(g).ToList();
                g.ClearHeaderLine(); g.Clear();
                Assert.All(oCells, o => Assert.True(o.IsDisposed));                 // cleared cells free their windows
                Close(g);
            });
        }

        [Fact]
        public void GridMultiCheckCellKeepsChecksSetBeforeFirstDropDown()
        {
            Ui.Run(() =>
            {
                var g = new VstGridV01(); Show(g, 300, 100);
                g.AddLine(24);
                g.AddCell(0, 5, 200, 0, false);
                foreach (string s in new[] { "Mon", "Tue", "Wed" }) g.ListAdd(0, 0, s);
                // The mask has one bit per list item: 5 is binary 101, meaning items 0 and 2. It
                // is set before any drop-down opened and reads back unchanged.
                g.SetChecks(0, 0, 5UL);
                Assert.Equal(5UL, g.GetChecks(0, 0));
                Close(g);
            });
        }

        /// <summary>
        /// Puts the real cursor over the right edge first, as Point does for controls that check
        /// Control.MousePosition, then clicks and pumps so the popup shows. The popup's list box is
        /// read from the private m_oListBox field.
        /// </summary>
        static VstListBoxV01 OpenDropDown(VstComboBoxV02 c)
        {
            Point(c, c.Width - 5, 5);
            Down(c, c.Width - 5, 5); Up(c, c.Width - 5, 5);
            Ui.Pump(100);
            return (VstListBoxV01)typeof(VstComboBoxV02).GetField("m_oListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        [Fact]
        public void ComboPicksOneItemOrChecksSeveral()
        {
            Ui.Run(() =>
            {
                var c = new VstComboBoxV02(); c.Size = new Size(160, 24); Show(c, 160, 24);
                foreach (string s in new[] { "Low", "Mid", "High" }) c.AddString(s);
                var oLog = new List<long>();
                c.SelectedIndexChanged += (s, e) => oLog.Add(e.nParam1);
                var oList = OpenDropDown(c);
                Assert.NotNull(oList);
                Assert.True(oList.Visible);
                var oInner = Find<ListBox>(oList);
                // Clicks 5,3 inside item 2's rectangle so the point falls within the item.
                Rectangle r = oInner.GetItemRectangle(2);
                Click(oInner, r.X + 5, r.Y + 3);
                Ui.Pump();
                Assert.Equal(2, c.SelectedIndex);
                Assert.Equal("High", c.GetString(c.SelectedIndex));
                Assert.Equal(new long[] { 2 }, oLog);
                // Picking an item closes the list.
                Assert.False(oList.Visible);

                // In checkbox mode the drop-down becomes a checked list, and the pump lets the
                // change settle before reopening.
                c.CheckBoxMode = true;
                Ui.Pump(200);
                oList = OpenDropDown(c);
                oInner = Find<ListBox>(oList);
                // Checking items 0 and 2 sets bits 0 and 2: 1 + 4 = 5.
                foreach (int i in new[] { 0, 2 }) { r = oInner.GetItemRectangle(i); Click(oInner, r.X + 5, r.Y + 3); Ui.Pump(); }
                Assert.Equal(5UL, c.GetChecks());
                ((ToolStripDropDown)typeof(VstComboBoxV02).GetField("m_poperContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c)).Close();
                // The popup was closed through the private ToolStripDropDown, then it is reopened
                // to check that the checks are kept.
                Ui.Pump(200);
                Assert.True(OpenDropDown(c).Visible);    // the checks survive closing and reopening
                Assert.Equal(5UL, c.GetChecks());
                Close(c);
            });
        }

        [Fact]
        public void ListBoxBrowsesChecksAndFollowsWithScrollbar()
        {
            Ui.Run(() =>
            {
                var l = new VstListBoxV01(); l.Size = new Size(200, 120); l.CheckBoxMode = true; Show(l, 200, 120);
                for (int i = 0; i < 30; i++) l.Add("Item " + i);
                var oLog = new List<long>();
                l.SelectedIndexChanged += (s, e) => oLog.Add(e.nParam1);
                var oInner = Find<ListBox>(l);
                // Clicking item 1 both selects it and checks it.
                Rectangle r = oInner.GetItemRectangle(1);
                Click(oInner, r.X + 5, r.Y + 3);
                // Twenty-four Down keys from item 1 reach item 25. With 30 items in 120 pixels the
                // inner list scrolls, and the scrollbar has to follow its TopIndex.
                for (int i = 0; i < 24; i++) Key(oInner, Keys.Down);
                Assert.Equal(25, l.SelectedIndex);
                Assert.Equal(25, oLog.Last());
                Assert.True(l.GetCheck(1));
                // Only item 1 is checked, and bit 1 gives 2.
                Assert.Equal(2UL, l.GetChecks());
                var oBar = Find<VstScrollbarV01>(l, "VScroll1");
                Assert.True(oBar.Visible);
                Assert.Equal(oInner.TopIndex, oBar.Value);
                Assert.True(oBar.Value > 0);
                Close(l);
            });
        }

        [Fact]
        public void TextBoxNumericOnlyRefusesLetters()
        {
            Ui.Run(() =>
            {
                var t = new VstTextBoxV01(); t.NumericOnly = true; Show(t, 120, 23);
                int nEnter = 0;
                t.EnterKey += (s, e) => nEnter++;
                var oBox = Find<TextBox>(t);
                // Letters and '-' are dropped and digits are kept, so "1a2-b3" becomes "123".
                Chars(oBox, "1a2-b3");
                Key(oBox, Keys.Enter);
                Assert.Equal("123", t.Text);
                Assert.Equal(1, nEnter);
                // Turning NumericOnly off only affects later input, so "x" is appended to the kept
                // text.
                t.NumericOnly = false;
                Chars(oBox, "x");
                Assert.Equal("123x", t.Text);
                Close(t);
            });
        }

        /// <summary>
        /// Finds a point the calendar maps to day d by scanning every third pixel of each rectangle
        /// in the private LISTR list and asking the private XYtoDATE. The fourth argument is by
        /// reference, so after Invoke a[3] holds its output, and points where it comes back true
        /// are skipped.
        /// </summary>
        static Point DayPoint(VstCalendar c, DateTime d)
        {
            MethodInfo m = typeof(VstCalendar).GetMethod("XYtoDATE", BindingFlags.Instance | BindingFlags.NonPublic);
            var oRects = (System.Collections.ArrayList)typeof(VstCalendar).GetField("LISTR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
            for (int i = 0; i < oRects.Count; i++)
            {
                Rectangle r = (Rectangle)oRects[i];
                for (int y = r.Top; y < r.Bottom; y += 3)
                    for (int x = r.Left; x < r.Right; x += 3)
                    {
                        // Only y is made relative to the rectangle's top; x is passed unchanged,
                        // along with the rectangle's index.
                        object[] a = { x, y - r.Y, i, false };
                        if ((DateTime)m.Invoke(c, a) == d && !(bool)a[3]) return new Point(x, y);
                    }
            }
            // Reached only when no scanned point maps to d.
            throw new Exception("day not drawn: " + d);
        }

        [Fact]
        public void CalendarAndDateTimePickerPickADate()
        {
            Ui.Run(() =>
            {
                var c = new VstCalendar(); c.Size = new Size(220, 200); Show(c, 220, 200);
                c.SelectDate(new DateTime(2024, 3, 10));
                Ui.Pump();
                var oPicked = new List<DateTime>();
                // SELCHANGE's sender is the picked DateTime itself.
                c.SELCHANGE += (s, e) => oPicked.Add(s);
                Point p = DayPoint(c, new DateTime(2024, 3, 21));
                Click(c, p.X, p.Y);
                Assert.Equal(new[] { new DateTime(2024, 3, 21) }, oPicked);
                Close(c);

                var d = new VstDateTimePickerV01(); d.Size = new Size(150, 24); d.Value = new DateTime(2024, 3, 10); Show(d, 150, 24);
                var oValues = new List<DateTime>();
                d.ValueChanged += (s, e) => oValues.Add(e.oDateTime.Date);
                // The drop button is the rightmost PictureBox in the picker.
                var oButton = All<PictureBox>(d).OrderBy(o => o.Left).Last();
                Point(oButton, 5, 5);
                Down(oButton, 5, 5); Up(oButton, 5, 5);
                Ui.Pump(100);
                // The popped calendar is read from the private m_popedControl field.
                var oCal = (VstCalendar)typeof(VstDateTimePickerV01).GetField("m_popedControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                Assert.True(oCal.Visible);
                p = DayPoint(oCal, new DateTime(2024, 3, 15));
                Click(oCal, p.X, p.Y);
                // Pumps 400 ms before checking the value, the event and the closed popup.
                Ui.Pump(400);
                Assert.Equal(new DateTime(2024, 3, 15), d.Value.Date);
                Assert.Equal(new[] { new DateTime(2024, 3, 15) }, oValues);
                Assert.False(oCal.Visible);
                Close(d);
            });
        }

        [Fact]
        public void AlarmButtonAsksForTheOtherState()
        {
            Ui.Run(() =>
            {
                var a = new VstAlarmButtonV01(); Show(a, 13, 13);
                var oLog = new List<long>();
                a.ButtonClick += (s, e) => oLog.Add(e.nParam1);
                var oPic = Find<PictureBox>(a);
                // The first click asks for state 1 while State is still false. The host then sets
                // State, so the next click asks for 0.
                Click(oPic, 5, 5);
                a.State = true;                      // the host confirms
                Click(oPic, 5, 5);
                // Once Clickable is false, the third click raises nothing.
                a.Clickable = false;
                Click(oPic, 5, 5);
                Assert.Equal(new long[] { 1, 0 }, oLog);
                Close(a);
            });
        }

        [Fact]
        public void ScrollbarScrollsByUserOnly()
        {
            Ui.Run(() =>
            {
                var v = new VstScrollbarV01(); v.Size = new Size(19, 200); v.Maximum = 20; Show(v, 19, 200);
                var oLog = new List<long>();
                v.Scroll += (s, e) => oLog.Add(e.nParam1);
                var oBar = Find<ScrollBar>(v);
                // Clicks 5 pixels above the bottom, on the down arrow; Scroll reports the new
                // value, 1.
                Click(oBar, 9, oBar.Height - 5);     // the down arrow
                Ui.Pump();
                v.Value = 20;                        // from code: no Scroll
                // At Maximum 20 the down arrow raises no Scroll.
                Click(oBar, 9, oBar.Height - 5);     // already at the end
                // The up arrow from 20 reports 19, which Value also holds afterwards.
                Click(oBar, 9, 5);                   // the up arrow
                Ui.Pump();
                Assert.Equal(new long[] { 1, 19 }, oLog);
                Assert.Equal(19, v.Value);
                Close(v);
            });
        }
    }
}

/*
 * Hosts video rendering through its window handle and turns mouse input into events. Each mouse
 * handler first raises the raw VideoWnd event, then advances one of two drags. m_bMousePtzMoving
 * tracks a PTZ drag and m_bSelecting a selection drag; each is started in OnMouseDown, followed in
 * OnMouseMove and ended in OnMouseUp. The two enable flags decide whether a press may start a
 * drag, and OnPaint draws the rectangle only while a selection is running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Black surface the video renderer draws into (through GetHwnd). Turns the mouse into
    /// selection-rectangle and mouse-PTZ events, and passes the plain mouse events on. All
    /// positions are in pixels of this window; nWidth/nHeight carry its size.
    /// </summary>
    public class VideoWnd : UserControl
    {
        public event GarneNix.SimpleEventHandler SelectionRectBegin;
        public event GarneNix.PositionEventHandler SelectionRectDone;
        public event GarneNix.PositionEventHandler MousePtzBegin;
        public event GarneNix.PositionEventHandler MousePtzMove;
        public event GarneNix.PositionEventHandler MousePtzDone;
        // nParam1 is the wheel delta.
        public event GarneNix.SimpleEventHandler MousePtzWheel;
        public event GarneNix.PositionEventHandler VideoWndClick;
        public event GarneNix.PositionEventHandler VideoWndRightClick;
        public event GarneNix.PositionEventHandler VideoWndMouseDown;
        public event GarneNix.PositionEventHandler VideoWndMouseMove;
        public event GarneNix.PositionEventHandler VideoWndMouseUp;
        public event EventHandler VideoWndMouseEnter;
        public event EventHandler VideoWndMouseLeave;

        private bool m_bSelectionRectEnabled = false;
        private bool m_bMousePtzEnabled = false;
        private bool m_bSelecting = false;
        private bool m_bMousePtzMoving = false;
        /// <summary>
        /// Press and current drag points, in client pixels.
        /// </summary>
        private Point m_oStartPoint = Point.Empty;
        private Point m_oEndPoint = Point.Empty;
        private Pen m_oPenSelection = new Pen(Color.White);

        public VideoWnd()
        {
            this.BackColor = Color.Black;
            // The rectangle is redrawn through Invalidate on every move during a selection, so
            // double buffering keeps it steady.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public IntPtr GetHwnd()
        {
            // Reading Handle creates the window if it does not exist yet, so the renderer always
            // gets a valid handle.
            return this.Handle;
        }

        /// <summary>
        /// 0: arrow, 1: selection cross, 2: mouse PTZ hand.
        /// </summary>
        public void SelectMouseCursor(int nCursorNo)
        {
            // Any other number, 0 included, gives the default arrow.
            if (nCursorNo == 1) this.Cursor = Cursors.Cross;
            else if (nCursorNo == 2) this.Cursor = Cursors.Hand;
            else this.Cursor = Cursors.Default;
        }

        public void EnableSelectionRect(bool bEnable)
        {
            m_bSelectionRectEnabled = bEnable;
            // Switching off during a drag drops the selection and repaints to erase the rectangle;
            // no SelectionRectDone is raised.
            if (!bEnable && m_bSelecting)
            {
                m_bSelecting = false;
                Invalidate();
            }
        }

        public void EnableMousePtz(bool bEnable)
        {
            m_bMousePtzEnabled = bEnable;
            // A running PTZ drag is ended silently, without MousePtzDone.
            if (!bEnable) m_bMousePtzMoving = false;
        }

        private GarneNix.PositionEventArgs MakePosition(int nX1, int nY1, int nX2, int nY2)
        {
            // The window's current Width and Height go with every position, so receivers can scale
            // the pixel coordinates.
            return new GarneNix.PositionEventArgs(0, 0, nX1, nY1, nX2, nY2, Width, Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (VideoWndMouseDown != null) VideoWndMouseDown(this, MakePosition(e.X, e.Y, 0, 0));
            // Mouse PTZ drags with the left button; while it is on, the selection rectangle is
            // drawn with the right one (a right click without drag stays a right click).
            if (e.Button != MouseButtons.Left && (e.Button != MouseButtons.Right || !m_bMousePtzEnabled)) return;

            // Both points start at the press, so the first paint of a new selection is a rectangle
            // of no size.
            m_oStartPoint = e.Location;
            m_oEndPoint = e.Location;
            // PTZ wins the left button. With both modes on, a left press starts PTZ and a right
            // press starts a selection; with only selection on, a right press has already
            // returned.
            if (m_bMousePtzEnabled && e.Button == MouseButtons.Left)
            {
                m_bMousePtzMoving = true;
                if (MousePtzBegin != null) MousePtzBegin(this, MakePosition(e.X, e.Y, 0, 0));
            }
            else if (m_bSelectionRectEnabled)
            {
                m_bSelecting = true;
                if (SelectionRectBegin != null) SelectionRectBegin(this, new GarneNix.SimpleEventArgs(0, 0));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (VideoWndMouseMove != null) VideoWndMouseMove(this, MakePosition(e.X, e.Y, 0, 0));

            // At most one of the two flags is set by OnMouseDown, so a move feeds either PTZ or
            // the rectangle, never both.
            if (m_bMousePtzMoving)
            {
                if (MousePtzMove != null) MousePtzMove(this, MakePosition(e.X, e.Y, 0, 0));
            }
            else if (m_bSelecting)
            {
                m_oEndPoint = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (VideoWndMouseUp != null) VideoWndMouseUp(this, MakePosition(e.X, e.Y, 0, 0));

            // VideoWndClick follows every left release, after any PTZ or selection end, even when
            // the mouse was dragged.
            if (e.Button == MouseButtons.Left)
            {
                if (m_bMousePtzMoving)
                {
                    m_bMousePtzMoving = false;
                    if (MousePtzDone != null) MousePtzDone(this, MakePosition(e.X, e.Y, 0, 0));
                }
                else if (m_bSelecting)
                    // A click without drag is reported too, as a rectangle of no size.
                    EndSelection(e.Location);
                if (VideoWndClick != null) VideoWndClick(this, MakePosition(e.X, e.Y, 0, 0));
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right release away from the press point ends a right-button selection. A
                // release on the same point, or with no selection running, cancels any selection
                // and reports a right click.
                if (m_bSelecting && e.Location != m_oStartPoint)
                    EndSelection(e.Location);
                else
                {
                    m_bSelecting = false;
                    if (VideoWndRightClick != null) VideoWndRightClick(this, MakePosition(e.X, e.Y, 0, 0));
                }
            }
        }

        private void EndSelection(Point oEndPoint)
        {
            // The flag is cleared before Invalidate so the next paint erases the rectangle. The
            // points are sent as pressed and released, not sorted, so X1 may exceed X2.
            m_bSelecting = false;
            m_oEndPoint = oEndPoint;
            Invalidate();
            if (SelectionRectDone != null) SelectionRectDone(this, MakePosition(m_oStartPoint.X, m_oStartPoint.Y, m_oEndPoint.X, m_oEndPoint.Y));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Wheel deltas reach MousePtzWheel only while mouse PTZ is on.
            if (m_bMousePtzEnabled && MousePtzWheel != null) MousePtzWheel(this, new GarneNix.SimpleEventArgs(e.Delta, 0));
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (VideoWndMouseEnter != null) VideoWndMouseEnter(this, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (VideoWndMouseLeave != null) VideoWndMouseLeave(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_bSelecting) return;
            // The corners are sorted so dragging in any direction works. Example: start (50,40)
            // and end (10,70) give a rectangle from (10,40) to (50,70).
            Rectangle oRect = Rectangle.FromLTRB(Math.Min(m_oStartPoint.X, m_oEndPoint.X), Math.Min(m_oStartPoint.Y, m_oEndPoint.Y),
                                                 Math.Max(m_oStartPoint.X, m_oEndPoint.X), Math.Max(m_oStartPoint.Y, m_oEndPoint.Y));
            e.Graphics.DrawRectangle(m_oPenSelection, oRect);
        }
    }
}

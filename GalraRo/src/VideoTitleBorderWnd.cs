/*
 * Wraps a VideoTitleWnd in a user control that leaves a 3-pixel strip on the left, right and
 * bottom, and colors that strip to show focus or mouse hover. Sizes and status properties pass
 * straight through to the inner window, with the frame added or subtracted on the way. Events from
 * the inner window are re-raised with this control as sender, while clicks on the strip itself
 * come out as border events. Hover is confirmed against the cursor's screen position and polled by
 * a 50 ms timer. ResizeBegin and ResizeEnd bracket an interactive resize and must be called in
 * that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalraRo
{
    public partial class VideoTitleBorderWnd : UserControl
    {
        #region CONSTANTS
        /// <summary>
        /// Thickness in pixels of the frame on the left, right and bottom; the top has none, so the
        /// inner window starts at Top = 0.
        /// </summary>
        private const int BORDER_SIZE = 3;
        #endregion

        #region Memebers
        /// <summary>
        /// True between ResizeBegin and ResizeEnd; while it is set, Resize events leave the inner
        /// window's size alone.
        /// </summary>
        private bool m_bResizeBeginned = false;
        /// <summary>
        /// BackColor saved by ResizeBegin and restored by ResizeEnd; if ResizeEnd runs without a
        /// prior ResizeBegin, it restores this initial Black.
        /// </summary>
        private Color m_oBackupColor = Color.Black;
        #endregion

        #region Constructor
        public VideoTitleBorderWnd()
        {
            InitializeComponent();
            m_bResizeBeginned = false;
            m_oBackupColor = Color.Black;
        }
        #endregion

        #region Operations

        #region Handling Form Events
        /// <summary>
        /// Places the inner window inside the left border and sizes it to the current control. It
        /// then starts out in the focused state, so the frame shows the focus color until
        /// SetFocusRect(false) is called.
        /// </summary>
        private void VideoTitleBorderWnd_Load(System.Object sender, System.EventArgs e)
        {
            VideoWnd1.Left = BORDER_SIZE;
            VideoWnd1.Top = 0;

            ResizeInternal();
            SetFocusRect(true);
        }
        #endregion

        #region Handling Resizing
        /// <summary>
        /// Fits the inner window into the frame: the width loses two borders and the height one.
        /// With the designer size 329 x 258 this gives 323 x 255. The position is not touched here;
        /// Load sets it once.
        /// </summary>
        private void ResizeInternal()
        {
            VideoWnd1.Width = this.Width - BORDER_SIZE - BORDER_SIZE;
            VideoWnd1.Height = this.Height - BORDER_SIZE;
        }

        /// <summary>
        /// Shows a black, 3D-bordered placeholder with the video window hidden, after saving the
        /// current back color for ResizeEnd. The flag set here stops the Resize handler from
        /// refitting the hidden window on every step.
        /// </summary>
        public void ResizeBegin()
        {
            m_oBackupColor = BackColor;
            this.BackColor = Color.Black;
            BorderStyle = BorderStyle.Fixed3D;

            m_bResizeBeginned = true;

            VideoWnd1.Visible = false;
        }

        /// <summary>
        /// Outside a ResizeBegin/ResizeEnd bracket, each size change refits the inner window at
        /// once.
        /// </summary>
        private void VideoTitleBorderWnd_Resize(object sender, EventArgs e)
        {
            if (!m_bResizeBeginned)
                ResizeInternal();
        }

        /// <summary>
        /// Restores the saved color and flat border, refits the inner window once to the final
        /// size, then shows it again. The flag is cleared last, so later Resize events refit as
        /// usual.
        /// </summary>
        public void ResizeEnd()
        {
            this.BackColor = m_oBackupColor;
            BorderStyle = BorderStyle.None;
            ResizeInternal();

            VideoWnd1.Visible = true;

            m_bResizeBeginned = false;
        }

        /// <summary>
        /// Inverse of ResizeInternal: it asks the inner window for the size that fits the given
        /// video dimensions and adds the frame. For example, 320 x 240 from VideoWnd1 becomes 326 x
        /// 243 for this control.
        /// </summary>
        public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
        {
            Size oCellSize = VideoWnd1.GetFittingSize(nVideoWidth, nVideoHeight);
            oCellSize.Width = oCellSize.Width + BORDER_SIZE + BORDER_SIZE;
            oCellSize.Height = oCellSize.Height + BORDER_SIZE;

            return oCellSize;
        }

        public int CameraType
        {
            get { return VideoWnd1.CameraType; }
            set { VideoWnd1.CameraType = value; }
        }
        #endregion

        #region Handling Border Rect
        /// <summary>
        /// Records focus and recolors the frame. Focus takes priority over hover in
        /// UpdateVisibility, so a focused cell keeps the focus color while the mouse moves over it.
        /// </summary>
        public void SetFocusRect(bool bOnFocus)
        {
            m_bFocused = bOnFocus;
            UpdateVisibility();
        }
        #endregion


        #region Activating Mouse Functions
        public void ActivateMouseFunctions(bool bActivate)
        {
            VideoWnd1.ActivateMouseFunctions(bActivate);
        }
        #endregion

        #region Handling Status
        /// <summary>
        /// This and the following properties read and write VideoWnd1 directly; this control keeps
        /// no copy of the values.
        /// </summary>
        public bool PlaybackIconVisible
        {
            get { return VideoWnd1.PlaybackIconVisible; }
            set { VideoWnd1.PlaybackIconVisible = value; }
        }

        public int PlaybackIconNo
        {
            get { return VideoWnd1.PlaybackIconNo; }
            set { VideoWnd1.PlaybackIconNo = value; }
        }

        public bool SpeedVisible
        {
            get { return VideoWnd1.SpeedVisible; }
            set { VideoWnd1.SpeedVisible = value; }
        }

        public string Speed
        {
            get { return VideoWnd1.Speed; }
            set { VideoWnd1.Speed = value; }
        }

        public bool LabelLiveVisible
        {
            get { return VideoWnd1.LabelLiveVisible; }
            set { VideoWnd1.LabelLiveVisible = value; }
        }
        #endregion

        #region Handling Title
        public string CameraName
        {
            get { return VideoWnd1.CameraName; }
            set { VideoWnd1.CameraName = value; }
        }

        public string ServerName
        {
            get { return VideoWnd1.ServerName; }
            set { VideoWnd1.ServerName = value; }
        }

        public bool ActionIconVisible
        {
            get { return VideoWnd1.ActionIconVisible; }
            set { VideoWnd1.ActionIconVisible = value; }
        }

        public bool WarningIconVisible
        {
            get { return VideoWnd1.WarningIconVisible; }
            set { VideoWnd1.WarningIconVisible = value; }
        }

        public string IconToolTip
        {
            get { return VideoWnd1.IconToolTip; }
            set { VideoWnd1.IconToolTip = value; }
        }
        #endregion

        #region Handling Time
        public string LabelTime
        {
            get { return VideoWnd1.LabelTime; }
            set { VideoWnd1.LabelTime = value; }
        }

        public bool LabelTimeVisible
        {
            get { return VideoWnd1.LabelTimeVisible; }
            set { VideoWnd1.LabelTimeVisible = value; }
        }
        #endregion

        #region Handling Selection
        /// <summary>
        /// Values of SelectionRectMode (0: off, 1: always on, 2: on focus only).
        /// </summary>
        public class SelectionRectType
        {
            public const int INVISIBLE = 0;
            public const int PTZCAMERATYPE = 1;
        }

        /// <summary>
        /// Values of SelectMouseCursor: arrow, selection cross (shown only while the selection
        /// rectangle is on), mouse PTZ hand.
        /// </summary>
        public class MouseCursorType
        {
            public const int ARROWMOUSE = 0;
            public const int IPCAMERAMOUSE = 1;
            public const int PTZCAMERAMOUSE = 2;
        }

        public int SelectionRectMode
        {
            get { return VideoWnd1.SelectionRectMode; }
            set { VideoWnd1.SelectionRectMode = value; }
        }
        #endregion

        #region Mouse Functions
        public int MousePtzMode
        {
            get { return VideoWnd1.MousePtzMode; }
            set { VideoWnd1.MousePtzMode = value; }
        }

        /// <summary>
        /// Forwards the cursor number, one of the MouseCursorType values, to the inner window.
        /// </summary>
        public void SelectMouseCursor(int nCursorNo)
        {
            VideoWnd1.SelectMouseCursor(nCursorNo);
        }
        #endregion

        #region Getting Video Window
        public IntPtr GetVideoWnd()
        {
            return VideoWnd1.GetVideoWnd();
        }
        #endregion

        #endregion

        #region Events

        #region Handling BorderClickEvent
        public delegate void BorderClickHandler(object sender, MouseEventArgs e);
        public event BorderClickHandler BorderClickEvent;
        /// <summary>
        /// Raised for clicks on this control's own surface, which VideoWnd1 leaves uncovered only
        /// along the left, right and bottom strips. The event passes this control as sender.
        /// </summary>
        private void VideoTitleBorderWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (BorderClickEvent != null)
                BorderClickEvent(this, e);
        }
        #endregion

        #region Handling BorderDoubleClickEvent
        public delegate void BorderDoubleClickHandler(object sender, MouseEventArgs e);
        public event BorderDoubleClickHandler BorderDoubleClickEvent;
        private void VideoTitleBorderWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BorderDoubleClickEvent != null)
                BorderDoubleClickEvent(this, e);
        }
        #endregion

        #region Handling SelectionRectBeginEvent
        public delegate void SelectionRectBeginHandler(object sender, GarneNix.SimpleEventArgs e);
        public event SelectionRectBeginHandler SelectionRectBeginEvent;
        /// <summary>
        /// Like the other forwarders below, re-raises the inner window's event with this control as
        /// sender instead of the inner VideoTitleWnd. Nothing is raised when there are no
        /// subscribers.
        /// </summary>
        private void VideoWnd1_SelectionRectBeginEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null)
                SelectionRectBeginEvent(this, e);
        }
        #endregion

        #region Handling SelectionRectDoneEvent
        public delegate void SelectionRectDoneHandler(object sender, GarneNix.PositionEventArgs e);
        public event SelectionRectDoneHandler SelectionRectDoneEvent;
        private void VideoWnd1_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null)
                SelectionRectDoneEvent(this, e);
        }
        #endregion

        #region Handling TitleClickEvent
        public delegate void TitleClickHandler(object sender, MouseEventArgs e);
        public event TitleClickHandler TitleClickEvent;
        private void VideoWnd1_TitleClickEvent(object sender, MouseEventArgs e)
        {
            if (TitleClickEvent != null)
                TitleClickEvent(this, e);
        }
        #endregion

        #region Handling TitleDoubleClickEvent
        public delegate void TitleDoubleClickHandler(object sender, MouseEventArgs e);
        public event TitleDoubleClickHandler TitleDoubleClickEvent;

        private void VideoWnd1_TitleDoubleClickEvent(object sender, MouseEventArgs e)
        {
            if (TitleDoubleClickEvent != null)
                TitleDoubleClickEvent(this, e);
        }
        #endregion

        #region Handling VideoWndRightClickEvent
        public delegate void VideoWndRightClickHandler(object sender, GarneNix.PositionEventArgs e);
        public event VideoWndRightClickHandler VideoWndRightClickEvent;
        private void VideoWnd1_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
        {
            if (VideoWndRightClickEvent != null)
                VideoWndRightClickEvent(this, e);
        }
        #endregion

        #region Handling VideoWndClickEvent
        public delegate void VideoWndClickHandler(object sender, GarneNix.PositionEventArgs e);
        public event VideoWndClickHandler VideoWndClickEvent;
        private void VideoWnd1_VideoWndClickEvent(object sender, GarneNix.PositionEventArgs e)
        {
            if (VideoWndClickEvent != null)
                VideoWndClickEvent(this, e);
        }
        #endregion

        #region Handling MousePtzBeginEvent
        public delegate void MousePtzBeginHandler(object sender, GarneNix.PositionEventArgs e);
        public event MousePtzBeginHandler MousePtzBeginEvent;
        private void VideoWnd1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
        {
            if (MousePtzBeginEvent != null)
                MousePtzBeginEvent(this, e);
        }
        #endregion

        #region Handling MousePtzMoveEvent
        public delegate void MousePtzMoveHandler(object sender, GarneNix.PositionEventArgs e);
        public event MousePtzMoveHandler MousePtzMoveEvent;
        private void VideoWnd1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
        {
            if (MousePtzMoveEvent != null)
                MousePtzMoveEvent(this, e);
        }
        #endregion

        #region Handling MousePtzDoneEvent
        public delegate void MousePtzDoneHandler(object sender, GarneNix.PositionEventArgs e);
        public event MousePtzDoneHandler MousePtzDoneEvent;
        private void VideoWnd1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
        {
            if (MousePtzDoneEvent != null)
                MousePtzDoneEvent(this, e);
        }
        #endregion

        #region Handling MousePtzWheelEvent
        public delegate void MousePtzWheelHandler(object sender, GarneNix.SimpleEventArgs e);
        public event MousePtzWheelHandler MousePtzWheelEvent;
        private void VideoWnd1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
        {
            if (MousePtzWheelEvent != null)
                MousePtzWheelEvent(this, e);
        }
        #endregion

        #region Handling VideoWndMouseDown
        public event GarneNix.PositionEventHandler VideoWndMouseDown;
        /// <summary>
        /// Mouse down, move and up go through protected virtual On methods, so a derived control
        /// can override them to intercept or extend the forwarding.
        /// </summary>
        protected virtual void OnVideoWndMouseDown(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseDown != null)
                VideoWndMouseDown(this, e);
        }
        #endregion

        #region Handling VideoWndMouseMove
        public event GarneNix.PositionEventHandler VideoWndMouseMove;
        protected virtual void OnVideoWndMouseMove(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseMove != null)
                VideoWndMouseMove(this, e);
        }
        #endregion

        #region Handling VideoWndMouseUp
        public event GarneNix.PositionEventHandler VideoWndMouseUp;
        protected virtual void OnVideoWndMouseUp(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseUp != null)
                VideoWndMouseUp(this, e);
        }
        #endregion

        /// <summary>
        /// Designer-wired handlers that pass the inner window's mouse events to the On methods
        /// above.
        /// </summary>
        private void VideoWnd1_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseDown(e);
        }
        private void VideoWnd1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseMove(e);
        }
        private void VideoWnd1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseUp(e);
        }


        #endregion

        #region Handling MouseHover Event

        /// <summary>
        /// Whether the cursor is currently judged to be over this control, as confirmed by
        /// PerformMouseEnter and PerformMouseLeave.
        /// </summary>
        bool m_bMouseHover = false;
        /// <summary>
        /// Set only by SetFocusRect and read by UpdateVisibility.
        /// </summary>
        bool m_bFocused = false;
        /// <summary>
        /// Enter and leave events from three sources (this control, the inner control and its video
        /// area) all funnel into the same two methods, so the result does not depend on which one
        /// fired.
        /// </summary>
        private void VideoWnd1_MouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }
        private void VideoWnd1_MouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }
        private void VideoWnd1_VideoWndMouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }
        private void VideoWnd1_VideoWndMouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }
        private void VideoTitleBorderWnd_MouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }
        private void VideoTitleBorderWnd_MouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        /// <summary>
        /// Accepts an enter only if the cursor really is inside the screen rectangle. The frame is
        /// recolored and the polling timer started only on the change from not hovering to
        /// hovering, so repeated enters from the nested controls have no further effect.
        /// </summary>
        private void PerformMouseEnter()
        {
            if (GetScreenRect().Contains(Control.MousePosition))
            {
                bool bEnabling = !m_bMouseHover;
                m_bMouseHover = true;
                if (bEnabling)
                {
                    UpdateVisibility();
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A leave from an inner control can fire while the cursor is still on the frame, so hover
        /// is cleared, and the timer stopped, only when the cursor is outside the whole control.
        /// UpdateVisibility runs only when hover actually went from true to false. For example,
        /// moving from VideoWnd1 onto the border keeps m_bMouseHover true and recolors nothing.
        /// </summary>
        private void PerformMouseLeave()
        {
            bool bDisabling = m_bMouseHover;
            if (!GetScreenRect().Contains(Control.MousePosition))
            {
                m_bMouseHover = false;
                timer1.Enabled = false;
            }

            if (bDisabling != m_bMouseHover)
            {
                UpdateVisibility();
            }
        }

        /// <summary>
        /// Converts the control's full area, starting at its client origin, into screen coordinates
        /// for comparison with Control.MousePosition.
        /// </summary>
        private Rectangle GetScreenRect()
        {
            Rectangle oScreenRect = RectangleToScreen(
                new Rectangle(0, 0, Width, Height));
            return oScreenRect;
        }

        #endregion

        /// <summary>
        /// Every 50 ms while hovering, re-checks the cursor position so that hover ends even when
        /// no leave event arrives. That check stops the timer once the cursor is outside.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        /// <summary>
        /// Picks the frame color by priority: focus first, then hover, then the idle state. Only
        /// the hover and idle branches also recolor VideoWnd1 to match the frame.
        /// </summary>
        private void UpdateVisibility()
        {
            if (m_bFocused)
            {
                this.BackColor = Color.FromArgb(49, 106, 197);
                VideoWnd1.SetFocusRect(true);
            }
            else if (m_bMouseHover)
            {
                this.BackColor = Color.FromArgb(212, 212, 212);
                VideoWnd1.SetFocusRect(false);
                VideoWnd1.BackColor = Color.FromArgb(212, 212, 212);
            }
            else
            {
                this.BackColor = Color.Silver;
                VideoWnd1.SetFocusRect(false);
                VideoWnd1.BackColor = Color.Silver;
            }
        }
    }
}

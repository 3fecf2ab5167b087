/*
 * Frames a video surface under a title strip that shows a camera icon, a server and camera name, a
 * time, a speed, a playback icon and a live marker, and re-raises mouse events from both areas as
 * its own events. Property setters store values in fields. Before Load they touch the child
 * controls only where a setter writes to them directly. VideoTitleWnd_Load then pushes every
 * stored value at once, and from then on setters update controls immediately. RefreshVideoWnd
 * combines focus, the activation flag and the two mode fields into what the inner video window
 * enables, and is rerun whenever any of them changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class VideoTitleWnd : UserControl
    {
        public delegate void TitleClickHandler(object sender, MouseEventArgs e);
        public delegate void TitleDoubleClickHandler(object sender, MouseEventArgs e);

        /// <summary>
        /// False until VideoTitleWnd_Load runs. Setters check it so values assigned earlier stay in
        /// fields and are applied in one pass at load time.
        /// </summary>
        bool m_bLoaded = false;
        /// <summary>
        /// Last value passed to SetFocusRect. RefreshVideoWnd reads it for mode 2 ("on focus
        /// only").
        /// </summary>
        bool m_bOnFocus;
        bool m_bActivatedMouseFunctions;
        /// <summary>
        /// Cursor number requested by the caller. RefreshVideoWnd may pass a different number to
        /// the video window than the one stored here.
        /// </summary>
        int m_nMouseCursor;

        /// <summary>
        /// Only 0 and 2 are tested, so any other value behaves like 1, always on.
        /// </summary>
        int m_nSelectionRectMode = 0;   // 0: always off, 1: always on, 2: on focus only
        int m_nMousePtzEnabledMode = 0; // 0: always off, 1: always on, 2: on focus only

        string m_sCameraName = "Camera";
        string m_sServerName ="";
        int m_nCameraType = 1;
        bool m_bPlaybackIconVisible = true;
        bool m_bSpeedVisible = true;
        string m_sSpeed = "25X";
        string m_sLabelTime = "";
        bool m_bLabelTimeVisible = true;
        /// <summary>
        /// VideoTitleWnd_Load copies this onto labelLive, so the default true overrides the hidden
        /// state set in InitializeComponent.
        /// </summary>
        bool m_bLabelLiveVisible = true;

        /// <summary>
        /// Mouse functions start active and the control starts unfocused. These fields are set
        /// before InitializeComponent creates the child controls.
        /// </summary>
        public VideoTitleWnd()
        {
            m_bActivatedMouseFunctions = true;
            m_bOnFocus = false;
            m_nMouseCursor = 0;
            InitializeComponent();
        }
 
        /// <summary>
        /// Load order matters. The icon's Top must be fixed before ResizeInternal places the video
        /// window below it. SetFocusRect(false) applies the unfocused colours and the first
        /// RefreshVideoWnd. The final SelectMouseCursor(1) becomes cursor 0 unless the selection
        /// rectangle ends up enabled.
        /// </summary>
        private void VideoTitleWnd_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // The icon is pinned at Top 1 with height 16 (its min and max height), so the video
            // window starts at 1 + 16 + 1 = 18.
            cameraIcon1.Left = 2;
            cameraIcon1.Top = 1;
            playbackIcon1.Top = 2;

            ResizeInternal();
            UpdateCameraIcon();

            playbackIcon1.Visible = m_bPlaybackIconVisible;
            SetFocusRect(false);

            labelSpeed.Visible = m_bSpeedVisible;
            labelSpeed.Text = m_sSpeed;

            labelTime.Visible = m_bLabelTimeVisible;
            labelTime.Text = m_sLabelTime;

            labelLive.Visible = m_bLabelLiveVisible;

            UpdateCameraName();
            RefreshVideoWnd();
            SelectMouseCursor(1);
        }

        /// <summary>
        /// Property: 0: No camera
        /// </summary>
        public int CameraType
        {
            get
            {
                return m_nCameraType;
            }
            set
            {
                // The icon receives the type at once. Hiding, width and the name label's position
                // follow only after load, through UpdateCameraIcon.
                m_nCameraType = value;
                cameraIcon1.CameraType = value;

                if (m_bLoaded)
                    UpdateCameraIcon();
            }
        }

        /// <summary>
        /// Type 0 hides the icon but keeps its width in the layout. The name label always sits 3
        /// pixels past the icon's right edge, e.g. Left 2 and width 16 put it at 21.
        /// </summary>
        private void UpdateCameraIcon()
        {
            cameraIcon1.Visible = (m_nCameraType != 0);
            cameraIcon1.Width = cameraIcon1.GetFittingWidth();

            labelCameraName.Left = cameraIcon1.Left + cameraIcon1.Width + 3;
        }

        /// <summary>
        /// Get the handle of the video window.
        /// Use the handle to display live videos or playback videos.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            // Returns the native handle of the inner window that callers render live or playback
            // video into.
            return videoWnd1.GetHwnd();
        }

        /// <summary>
        /// Draw sunken 3D rectangle when this video window is on focus.
        /// </summary>
        public void SetFocusRect(bool bOnFocus)
        {
            // Stored before RefreshVideoWnd runs at the end, because modes set to 2 read it.
            m_bOnFocus = bOnFocus;

            if (m_bOnFocus)
            {
                BackColor = Color.FromArgb(49,106,197);
                
                labelCameraName.ForeColor = Color.White;
                labelTime.ForeColor = Color.White;
                labelSpeed.ForeColor = Color.White;
                labelLive.ForeColor = Color.White;

                // Keyboard focus moves to the video window only when gaining focus. Losing focus
                // leaves it where it is.
                videoWnd1.Focus();
            }
            else
            {
                BackColor = Color.Silver;
                labelCameraName.ForeColor = Color.Black;
                labelTime.ForeColor = Color.Black;
                labelSpeed.ForeColor = Color.Black;
                labelLive.ForeColor = Color.Black;
            }
            // Both icons are told the focus state after the colours change so they can match the
            // strip.
            playbackIcon1.SetFocus(m_bOnFocus);
            cameraIcon1.SetFocus(m_bOnFocus);
            RefreshVideoWnd();
        }

        public void ActivateMouseFunctions(bool bActivate)
        {
            // False disables the selection rectangle and mouse PTZ whatever their modes say. True
            // restores what the modes and focus allow.
            m_bActivatedMouseFunctions = bActivate;
            RefreshVideoWnd();
        }

        private void VideoTitleWnd_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// The video window spans the full width below the strip. For a 316x222 control: video
        /// height 222 - 18 = 204, time label left 158 - 46 = 112, playback icon at 316 - 21 - 5 =
        /// 290, speed label at 290 - 34 = 256, live label at 316 - 49 = 267.
        /// </summary>
        private void ResizeInternal()
        {
            videoWnd1.Left = 0;
            videoWnd1.Width = Width;
            videoWnd1.Top = cameraIcon1.Top + cameraIcon1.Height + 1;
            videoWnd1.Height = Height - videoWnd1.Top;

            labelTime.Left = Width / 2 - labelTime.Width / 2;
            playbackIcon1.Left = Width - playbackIcon1.Width - 5;
            labelSpeed.Left = playbackIcon1.Left - labelSpeed.Width;
            labelLive.Left = Width - labelLive.Width;
        }

        /// <summary>
        /// Adds the strip height to the video size, e.g. 320x240 video gives a 320x258 control.
        /// </summary>
        public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
        {
            Size cWndSize = new Size(nVideoWidth, nVideoHeight + cameraIcon1.Top + cameraIcon1.Height + 1);
            return cWndSize;
        }

        /// <summary>
        /// Property
        /// </summary>
        public bool PlaybackIconVisible
        {
            get
            {
                return m_bPlaybackIconVisible;
            }
            set
            {
                // Stored so the value survives until load. After load it is applied straight to
                // the icon.
                m_bPlaybackIconVisible = value;

                if (m_bLoaded)
                    playbackIcon1.Visible = m_bPlaybackIconVisible;
            }
        }
        /// <summary>
        /// Not stored in a field and not gated by load. The value goes straight to the playback
        /// icon.
        /// </summary>
        public int PlaybackIconNo
        {
            get
            {
                return playbackIcon1.IconNo;
            }
            set
            {
                playbackIcon1.IconNo = value;
            }
        }
        public bool SpeedVisible
        {
            get
            {
                return m_bSpeedVisible;
            }
            set
            {
                m_bSpeedVisible = value;

                if (m_bLoaded)
                    labelSpeed.Visible = value;
            }
        }
        public string Speed
        {
            get
            {
                return m_sSpeed;
            }
            set
            {
                // The label text follows only after load. Before that, VideoTitleWnd_Load applies
                // the stored string.
                m_sSpeed = value;
                if (m_bLoaded)
                    labelSpeed.Text = value;
            }
        }
        public string CameraName
        {
            get
            {
                return m_sCameraName;
            }
            set
            {
                m_sCameraName= value;

                if (m_bLoaded)
                    UpdateCameraName();
            }
        }
        /// <summary>
        /// Server "S1" and camera "Cam 2" give "S1 - Cam 2". An empty server name gives just "Cam
        /// 2". CameraName and ServerName both rebuild the label through here.
        /// </summary>
        private void UpdateCameraName()
        {
            string szName = "";
            if (m_sServerName != "")
                szName = m_sServerName + " - ";                      
            szName += m_sCameraName;
            labelCameraName.Text = szName;
        }
        public string ServerName
        {
            get
            {
                return m_sServerName;
            }
            set
            {
                m_sServerName = value;

                if (m_bLoaded)
                    UpdateCameraName();
            }
        }
        public string LabelTime
        {
            get
            {
                return m_sLabelTime;
            }
            set
            {
                m_sLabelTime = value;

                if (m_bLoaded)
                    labelTime.Text = value;
            }
        }
        public bool LabelTimeVisible
        {
            get
            {
                return m_bLabelTimeVisible;
            }
            set
            {
                m_bLabelTimeVisible = value;

                if (m_bLoaded)
                    labelTime.Visible = value;
            }
        }

        public bool LabelLiveVisible
        {
            get
            {
                return m_bLabelLiveVisible;
            }
            set
            {
                m_bLabelLiveVisible = value;
                if (m_bLoaded)
                    labelLive.Visible = value;
            }
        }

        public int SelectionRectMode
        {
            get
            {
                return m_nSelectionRectMode;
            }
            set
            {
                // Changing the mode after load recomputes the video window's enabled functions at
                // once. Before load, VideoTitleWnd_Load does it.
                m_nSelectionRectMode = value;

                // 0: always off, 1: always on, 2: on focus only
                if (m_bLoaded)
                    RefreshVideoWnd();
            }
        }

        public int MousePtzMode
        {
            get
            {
                return m_nMousePtzEnabledMode;
            }
            set
            {
                m_nMousePtzEnabledMode = value;

                // 0: always off, 1: always on, 2: on focus only
                if (m_bLoaded)
                    RefreshVideoWnd();
            }
        }

        /// <summary>
        /// Not gated by m_bLoaded. The video window exists from InitializeComponent, so the cursor
        /// is applied immediately.
        /// </summary>
        public void SelectMouseCursor(int nCursorNo)
        {
            m_nMouseCursor = nCursorNo;
            RefreshVideoWnd();
        }

        private void RefreshVideoWnd()
        {
            // Sensitive sequences of function calls.
            //
            // Order is selection rectangle first, and then MousePtz enable function
            // Reason:
            //      MousePtz use Left mouse button to draw an action rectangle.
            //      Drawing a rectangle if SelectionRect is enable, it also use Left mouse button, but
            //      functions to draw this rectangle will be bypassed if MousePtz is enable.

            bool bEnableSelectionRect = (m_nSelectionRectMode != 0);
            // Mode 2 ties the rectangle to focus, so SetFocusRect toggles it.
            if (m_nSelectionRectMode == 2)
                bEnableSelectionRect = m_bOnFocus;
            // The activation flag is checked last so it overrides both the mode and focus.
            if (!m_bActivatedMouseFunctions)
                bEnableSelectionRect = false;
            
            bool bEnableMousePtz = (m_nMousePtzEnabledMode != 0);
            if (m_nMousePtzEnabledMode == 2)
                bEnableMousePtz = m_bOnFocus;
            if (!m_bActivatedMouseFunctions)
                bEnableMousePtz = false;

            // Cursor 1 is kept only while the selection rectangle is enabled. E.g. mode 2 without
            // focus turns a requested 1 into 0. Other cursor numbers pass through unchanged.
            int nMouseCursor = m_nMouseCursor;
            if (m_nMouseCursor == 1)
            {
                if (!bEnableSelectionRect)
                    nMouseCursor = 0;
            }
            
            videoWnd1.SelectMouseCursor(nMouseCursor);
            videoWnd1.EnableSelectionRect (bEnableSelectionRect);            
            videoWnd1.EnableMousePtz (bEnableMousePtz);          
        }

        /// <summary>
        /// Add mouse event handlers
        /// </summary>
        public event TitleClickHandler TitleClickEvent;
        public delegate void SelectionRectBeginHandler(object sender, GarneNix.SimpleEventArgs e);
        /// <summary>
        /// Moves focus into the video window first, then raises the event with this control as
        /// sender. The original child sender is dropped, and the MouseEventArgs coordinates stay
        /// relative to whichever child was clicked.
        /// </summary>
        private void RaiseTitleMouseClick(object sender, MouseEventArgs e)
        {
            videoWnd1.Focus();

            if (TitleClickEvent != null)
            {
                TitleClickEvent(this, e);
            }
        }

        public event TitleDoubleClickHandler TitleDoubleClickEvent;
        /// <summary>
        /// Unlike single clicks, a double click does not move focus.
        /// </summary>
        private void RaiseTitleMouseDblClick(object sender, MouseEventArgs e)
        {
            if (TitleDoubleClickEvent != null)
            {
                TitleDoubleClickEvent(this, e);
            }
        }

        /// <summary>
        /// Every title element (the control itself, both icons and all four labels) routes clicks
        /// and double clicks through the two raise methods above.
        /// </summary>
        private void VideoTitleWnd_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void playbackIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void cameraIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void labelCameraName_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void labelTime_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void labelSpeed_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void VideoTitleWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        private void cameraIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        private void labelCameraName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        private void labelTime_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        private void labelSpeed_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        private void playbackIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        // When the selection rectangle begins.
        public event SelectionRectBeginHandler SelectionRectBeginEvent;
        /// <summary>
        /// Relays the inner window's events with this control as sender, so subscribers get the
        /// VideoTitleWnd rather than its child.
        /// </summary>
        private void videoWnd1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null)
            {
                SelectionRectBeginEvent(this, e);
            }
        }

        // When the region of interest was selected by user dragging.
        public delegate void SelectionRectDoneHandler(object sender, GarneNix.PositionEventArgs e);
        public event SelectionRectDoneHandler SelectionRectDoneEvent;
        private void videoWnd1_SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null)
            {
                SelectionRectDoneEvent(this, e);
            }
        }

        private void labelLive_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseClick(sender, e);
        }

        private void labelLive_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaiseTitleMouseDblClick(sender, e);
        }

        /// <summary>
        /// Video-area events go through the protected On... methods so derived classes can override
        /// them; each reports this control as sender.
        /// </summary>
        private void videoWnd1_VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndRightClick(e);
        }

        private void videoWnd1_VideoWndClick(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndClick(e);
        }

        private void videoWnd1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzBegin(e);
        }

        private void videoWnd1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoWnd1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzDone(e);
        }

        private void videoWnd1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
        {
            OnMousePtzWheel(e);
        }

        // Is action icon visible?
        public bool ActionIconVisible
        {
            // No field of its own: the state lives in the camera icon, so setting it before load
            // still reaches the icon.
            get
            {
                return cameraIcon1.ActionIconVisible;
            }
            set
            {
                cameraIcon1.ActionIconVisible = value;
                if (m_bLoaded)
                {
                    // Width is refitted so the name label moves with the icon's new width.
                    UpdateCameraIcon();
                }
            }
        }

        // Is warning icon visible?
        public bool WarningIconVisible
        {
            get
            {
                return cameraIcon1.WarningIconVisible;
            }
            set
            {
                cameraIcon1.WarningIconVisible = value;
                if (m_bLoaded)
                {
                    UpdateCameraIcon();
                }
            }
        }

        // Mouse tool tip string. Display tool tip, so that user can know what icons are in what states.
        public string IconToolTip
        {
            get
            {
                // Passes straight through to the camera icon, with no load check.
                return cameraIcon1.ToolTip;
            }
            set
            {
                cameraIcon1.ToolTip = value;
            }
        }

        /// <summary>
        /// Mouse down, move, up, enter and leave are relayed the same way, each through its On...
        /// method.
        /// </summary>
        private void videoWnd1_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseDown(e);
        }

        private void videoWnd1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseMove(e);
        }

        private void videoWnd1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
        {
            OnVideoWndMouseUp(e);
        }

        private void videoWnd1_VideoWndMouseEnter(object sender, EventArgs e)
        {
            OnVideoWndMouseEnter(e);
        }

        private void videoWnd1_VideoWndMouseLeave(object sender, EventArgs e)
        {
            OnVideoWndMouseLeave(e);
        }
    }
}

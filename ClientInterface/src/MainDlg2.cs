/*
 * A composite control that lays out a video split window, a bottom button bar, a decoration frame
 * and a side panel, and republishes their user actions as its own events. It keeps the selected
 * camera, the view mode, the camera count and per-camera PTZ enable flags, and pushes every
 * selection change to both the video window and the side panel through one internal routine.
 * ResizeInterface picks one of three layouts from two flags: full screen first, then full
 * interface, otherwise a mini layout with only the side panel. The host is expected to call
 * SetCameraCount before selecting cameras, since clicks, combo changes and the arrow buttons are
 * range-checked against that count. Most other public members hand their values straight to the
 * side panel or the video window and keep no copy here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GarneNix;

namespace ClientInterface
{
    public partial class MainDlg2 : UserControl
    {
        private const int MINI_INTERFACE_HEIGHT = 574;
        /// <summary>
        /// Intercepted in WndProc so that the hourglass flag, not the default handling, decides the
        /// cursor.
        /// </summary>
        private const int WM_SETCURSOR = 0x0020;    // From windows.h

        /// <summary>
        /// Per-camera PTZ flags indexed by camera number, 256 slots each; a camera index below 0 or
        /// above 255 throws IndexOutOfRangeException wherever these arrays are read or written.
        /// </summary>
        private bool[] m_bEnableRelativeControls = new bool[256];
        private bool[] m_bEnableAbsoluteControls = new bool[256];
        /// <summary>
        /// Used only by LoadOemSkin to read caption overrides.
        /// </summary>
        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        /// <summary>
        /// The wrap logic in the arrow buttons and JoystickSwitchCam keeps this in
        /// 0..m_nCameraCount-1, but SelectCamera stores whatever it is given.
        /// </summary>
        private long m_nCurrentSelectedCamera;
        /// <summary>
        /// Holds 0, 1 or 2 when set through SetViewMode, or any value the split buttons report; a
        /// double-click toggles between 0 and the remembered split mode.
        /// </summary>
        private long m_nCurrentViewMode;
        /// <summary>
        /// Starts at 1, so before SetCameraCount only camera 0 passes the range checks.
        /// </summary>
        private long m_nCameraCount;
        /// <summary>
        /// Last mode picked on the split buttons; a double-click in mode 0 returns to it, treating
        /// any value other than 1 as 2.
        /// </summary>
        private long m_nLastSplitViewMode;
        /// <summary>
        /// Read by WndProc on each WM_SETCURSOR, so the wait cursor persists even when other code
        /// resets the cursor.
        /// </summary>
        private bool m_bShowHourglass;
        private bool m_bFullInterfaceMode;
        /// <summary>
        /// Takes precedence over m_bFullInterfaceMode in ResizeInterface.
        /// </summary>
        private bool m_bFullScreenMode;

        public MainDlg2()
        {
            m_bFullScreenMode = false;
            m_bFullInterfaceMode = true;
            InitializeComponent();
            m_bShowHourglass = false;
            m_nCameraCount = 1;
            m_nCurrentSelectedCamera = 0;
            m_nCurrentViewMode = 0;
            m_nLastSplitViewMode = 1;

            // Both arrays are already false after allocation; this makes explicit that every
            // camera starts with relative and absolute PTZ controls disabled.
            for (long i = 0; i < 256; i++)
            {
                m_bEnableRelativeControls[i] = false;
                m_bEnableAbsoluteControls[i] = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each event below is paired with a protected virtual On method that raises it only when
        /// at least one handler is attached, with this control as sender, synchronously on the
        /// calling thread.
        /// </summary>
        public event ButtonConfigEventHandler ButtonConfig;
        protected virtual void OnButtonConfig(ButtonConfigEventArgs e)
        {
            if (ButtonConfig != null) ButtonConfig(this, e);
        }

        /// <summary>
        /// Raised when the side panel reports its login button, with the panel's arguments passed
        /// through unchanged.
        /// </summary>
        public event SimpleEventHandler ButtonConnectServer;
        protected virtual void OnButtonConnectServer(SimpleEventArgs e)
        {
            if (ButtonConnectServer != null) ButtonConnectServer(this, e);
        }

        /// <summary>
        /// Raised from the side panel's logoff button.
        /// </summary>
        public event System.EventHandler ButtonDisconnectServer;
        protected virtual void OnButtonDisconnectServer(EventArgs e)
        {
            if (ButtonDisconnectServer != null) ButtonDisconnectServer(this, e);
        }

        public event SimpleEventHandler ComboServerChanged;
        protected virtual void OnComboServerChanged(SimpleEventArgs e)
        {
            if (ComboServerChanged != null) ComboServerChanged(this, e);
        }

        public event SimpleEventHandler ButtonCallPreset;
        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (ButtonCallPreset != null) ButtonCallPreset(this, e);
        }

        public event System.EventHandler ButtonCamera;
        protected virtual void OnButtonCamera(EventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        /// <summary>
        /// Raised from the side panel's alarm output buttons; the panel's arguments are forwarded
        /// as they are.
        /// </summary>
        public event SimpleEventHandler AlarmOutputClicked;
        protected virtual void OnAlarmOutputClicked(SimpleEventArgs e)
        {
            if (AlarmOutputClicked != null) AlarmOutputClicked(this, e);
        }

        public event SimpleEventHandler ButtonManual;
        protected virtual void OnButtonManual(SimpleEventArgs e)
        {
            if (ButtonManual != null) ButtonManual(this, e);
        }

        /// <summary>
        /// Raised from the side panel's client setup button.
        /// </summary>
        public event EventHandler ButtonSetup;
        protected virtual void OnButtonSetup(EventArgs e)
        {
            if (ButtonSetup != null) ButtonSetup(this, e);
        }

        /// <summary>
        /// Raised both by the bottom-bar Playback button and by the side panel's playback button,
        /// each time with new empty EventArgs.
        /// </summary>
        public event EventHandler ButtonPlayback;
        protected virtual void OnButtonPlayback(EventArgs e)
        {
            if (ButtonPlayback != null) ButtonPlayback(this, e);
        }

        /// <summary>
        /// Raised by the bottom-bar Fullscreen button and by the leave-fullscreen button alike;
        /// this control does not change its own mode, so the host must call SetFullScreen to
        /// switch.
        /// </summary>
        public event EventHandler ButtonFullscreen;
        protected virtual void OnButtonFullscreen(EventArgs e)
        {
            if (ButtonFullscreen != null) ButtonFullscreen(this, e);
        }

        public event SimpleEventHandler CheckBoxRememberMe;
        protected virtual void OnCheckBoxRememberMe(SimpleEventArgs e)
        {
            if (CheckBoxRememberMe != null) CheckBoxRememberMe(this, e);
        }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null) PtzStart(this, e);
        }

        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null) PtzStop(this, e);
        }

        public event PositionEventHandler WindowRightClick;
        protected virtual void OnWindowRightClick(PositionEventArgs e)
        {
            if (WindowRightClick != null) WindowRightClick(this, e);
        }

        /// <summary>
        /// Carries no position; the finished rectangle arrives later through WindowRectDrawn.
        /// </summary>
        public event EventHandler WindowRectDrawBegin;
        protected virtual void OnWindowRectDrawBegin(EventArgs e)
        {
            if (WindowRectDrawBegin != null) WindowRectDrawBegin(this, e);
        }

        public event PositionEventHandler WindowRectDrawn;
        protected virtual void OnWindowRectDrawn(PositionEventArgs e)
        {
            if (WindowRectDrawn != null) WindowRectDrawn(this, e);
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null) ZoomSliderChanged(this, e);
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e);
        }

        /// <summary>
        /// Arguments carry the current view mode first and the selected camera second; raised after
        /// a split change, a camera click, double-click, combo change, arrow button or joystick
        /// move, but not after SetViewMode or SelectCamera.
        /// </summary>
        public event SimpleEventHandler ViewChanged;
        protected virtual void OnViewChanged(SimpleEventArgs e)
        {
            if (ViewChanged != null) ViewChanged(this, e);
        }

        /// <summary>
        /// The three mouse-PTZ events forward the video window's begin, move and done notifications
        /// in that order, with positions unchanged.
        /// </summary>
        public event PositionEventHandler MousePtzMoveBegin;
        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null) MousePtzMoveBegin(this, e);
        }

        public event PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null) MousePtzMove(this, e);
        }

        public event PositionEventHandler MousePtzMoveDone;
        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (MousePtzMoveDone != null) MousePtzMoveDone(this, e);
        }

        /// <summary>
        /// Aligns the video window and side panel with the initial state (camera 0, mode 0) and
        /// then applies the interface mode, which also performs the first layout.
        /// </summary>
        private void MainDlg2_Load(object sender, EventArgs e)
        {
            videoSplitWnd1.SetCameraCount((int)m_nCameraCount);
            videoSplitWnd1.SetViewMode(0);
            videoSplitWnd1.SelectCamera(0);
            mainPanel.SelectedCamera = 0;
            this.SetInterfaceMode(m_bFullInterfaceMode);

            Bitmap oBitmap = ClientInterface.Properties.Resources.LeaveFullscreen2;
            // The colour of the top-left pixel becomes transparent throughout the bitmap, so the
            // icon's background must be uniform and match that corner.
            oBitmap.MakeTransparent(oBitmap.GetPixel(0,0));
            this.buttonLeaveFullscreen.BackgroundImage = oBitmap;

            // These values replace the counts set in the designer, so the side panel starts with 8
            // inputs and 16 outputs.
            mainPanel.AlarmInputCount = 8;
            mainPanel.AlarmOutputCount = 16;
        }

        private void MainDlg2_Resize(object sender, EventArgs e)
        {
            this.ResizeInterface();
        }

        /// <summary>
        /// Both resize hooks are forwarded to the video window unchanged.
        /// </summary>
        public void ResizeBegin()
        {
            videoSplitWnd1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            videoSplitWnd1.ResizeEnd();
        }

        /// <summary>
        /// Full screen wins over the interface mode; leaving full screen falls back to whichever
        /// interface mode is stored.
        /// </summary>
        private void ResizeInterface()
        {
            if (m_bFullScreenMode)
            {
                videoSplitWnd1.Visible = true;
                videoWndDecoration1.Visible = false;
                bottomPanel.Visible = true;
                mainPanel.Visible = false;

                // The video window covers the whole control; the bottom panel is made visible but
                // not moved, so it keeps its last position and may sit beneath the video window.
                videoSplitWnd1.Location = new Point(0, 0);
                videoSplitWnd1.Size = new Size(this.Width, this.Height);

                // Keeps the leave button 3 pixels from the right edge and 2 from the top; for a
                // width of 790 and the 21-pixel button, Left becomes 766.
                buttonLeaveFullscreen.Left = this.Width - buttonLeaveFullscreen.Width - 3;
                buttonLeaveFullscreen.Top = 2;
            }
            else if (m_bFullInterfaceMode)
            {
                Point oLocation = new Point(0, 0);
                
                videoWndDecoration1.Location = oLocation;
                videoWndDecoration1.Visible = true;

                videoSplitWnd1.Visible = true;
                bottomPanel.Visible = true;
                mainPanel.Visible = true;

                // Right-aligns the side panel 3 pixels below the top; with width 790 and a
                // 209-pixel panel, X is 581.
                oLocation = new Point(this.Width - mainPanel.Width, 3);

                // If the control is narrower than the side panel, X is negative and the whole
                // layout below is skipped, leaving every child where it was; Y is always 3 and
                // never fails.
                if ((oLocation.X >= 0) && (oLocation.Y >= 0))
                {
                    mainPanel.Location = oLocation;

                    oLocation = new Point(0, this.Height - bottomPanel.Height);
                    bottomPanel.Location = oLocation;

                    // The frame fills the space left of the side panel and above the bottom bar;
                    // for 790 by 601 with a 56-pixel bar this is 581 by 545.
                    Size oSize = new Size(mainPanel.Left, bottomPanel.Top);
                    videoWndDecoration1.Size = oSize;

                    Rectangle oRectangle = videoWndDecoration1.GetVideoWndRectangle();

                    // The video window is placed one pixel outside the frame's inner rectangle on
                    // every side, hence the 1-pixel shift of the origin and the 2-pixel growth of
                    // each dimension.
                    oRectangle.X = oRectangle.X + (videoWndDecoration1.Location.X - 1);
                    oRectangle.Y = oRectangle.Y + (videoWndDecoration1.Location.Y - 1);
                    oRectangle.Width += 2;
                    oRectangle.Height += 2;

                    videoSplitWnd1.Location = oRectangle.Location;
                    videoSplitWnd1.Size = oRectangle.Size;
                }
            }
            else
            {
                // Mini layout: only the side panel is placed; the decoration frame's visibility is
                // left as it was.
                mainPanel.Visible = true;

                mainPanel.Location = new Point(0, 0);

                videoSplitWnd1.Visible = false;
                bottomPanel.Visible = false;
            }

            // The leave button is visible in full screen only, whichever branch ran above.
            buttonLeaveFullscreen.Visible = m_bFullScreenMode;
        }

        private void mainPanel_ButtonConfig(object sender, SimpleEventArgs e)
        {
            // Only nParam1 of the panel's arguments is carried into the config event.
            ButtonConfigEventArgs oArg = new ButtonConfigEventArgs(e.nParam1);
            OnButtonConfig(oArg);
        }

        private void mainPanel_ButtonLogin(object sender, SimpleEventArgs e)
        {
            OnButtonConnectServer(e);
        }

        private void mainPanel_ButtonLogoff(object sender, EventArgs e)
        {
            OnButtonDisconnectServer(e);
        }

        private void mainPanel_ButtonClientSetup(object sender, EventArgs e)
        {
            OnButtonSetup(e);
        }

        private void mainPanel_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void mainPanel_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        public int GetSmallVideoWnd(int nCamera)
        {
            return (int)videoSplitWnd1.GetVideoWnd(nCamera);
        }

        public int GetDuplicateVideoWnd()
        {
            return (int)videoSplitWnd1.GetDuplicateVideoWnd();
        }

        /// <summary>
        /// Pushes the count to the video window first, then hides the playback icon, speed, time
        /// and live labels on each camera window; the current selection is left as it is even if it
        /// now lies beyond the new count.
        /// </summary>
        public void SetCameraCount(int nCount)
        {
            videoSplitWnd1.SetCameraCount(nCount);
            m_nCameraCount = nCount;

            for (int i = 0; i < (int)m_nCameraCount; i++)
            {
                videoSplitWnd1.ShowPlaybackIcon(i, false);
                videoSplitWnd1.ShowSpeed(i, false);
                videoSplitWnd1.ShowLabelTime(i, false);
                videoSplitWnd1.ShowLabelLive(i, false);
            }
        }

        #region Alarms
        public void EnableSetAlarmPinStates(bool bEnable)
        {
            mainPanel.EnableManualAlarmOutput(bEnable);
        }

        public int AlarmOutputCount
        {
            get
            {
                return mainPanel.AlarmOutputCount;
            }
            set
            {
                mainPanel.AlarmOutputCount = value;
            }
        }

        public int AlarmInputCount
        {
            get
            {
                return mainPanel.AlarmInputCount;
            }
            set
            {
                mainPanel.AlarmInputCount = value;
            }
        }

        public void SetAlarmOutputType(int nIndex, bool bReliability)
        {
            mainPanel.SetAlarmOutputType(nIndex, bReliability);
        }

        public void SetAlarmOutputName(Int16 nIndex, String sName)
        {
            mainPanel.SetAlarmOutputName(nIndex, sName);
        }

        public void SetAlarmInputName(Int16 nIndex, String sName)
        {
            mainPanel.SetAlarmInputName(nIndex, sName);
        }
        #endregion

        /// <summary>
        /// These properties keep no local copy; they read and write the side panel directly.
        /// </summary>
        public string Status
        {
            get
            {
                return mainPanel.Status;
            }
            set
            {
                mainPanel.Status = value;
            }
        }

        public string Action
        {
            get
            {
                return mainPanel.Action;
            }
            set
            {
                mainPanel.Action = value;
            }
        }

        public string Username
        {
            get
            {
                return mainPanel.Username;
            }
            set
            {
                mainPanel.Username = value;
            }
        }

        public string Password
        {
            get
            {
                return mainPanel.Password;
            }
            set
            {
                mainPanel.Password = value;
            }
        }

        public void RemoveAllCfgButtons()
        {
            mainPanel.RemoveAllCfgButtons();
        }

        public void AddCfgButton(string sKeyName, string sDefaultName, int nSection)
        {
            mainPanel.AddCfgButton(sKeyName,sDefaultName,nSection);
        }

        public void ShowSecretSection(bool bShow)
        {
            mainPanel.ShowSecretSection(bShow);
        }

        public void ClearPresetList()
        {
            mainPanel.PresetListClear();
        }

        public void AddPreset(string name)
        {
            mainPanel.PresetListAdd(name);
        }

        public void ClearServerList()
        {
            mainPanel.ServerListClear();
        }

        /// <summary>
        /// Servers and groups share one list in the side panel, told apart by the flag passed with
        /// the name.
        /// </summary>
        public void AddServer(string name)
        {
            mainPanel.ServerListAdd(name,false);
        }

        public void AddGroup(string name)
        {
            mainPanel.ServerListAdd(name,true);
        }

        public void ClearCameraList()
        {
            mainPanel.CameraListClear();
        }

        public void AddCamera(string name)
        {
            mainPanel.CameraListAdd(name);
        }

        /// <summary>
        /// The video window receives nMode unchanged, but local state and the split buttons get 1,
        /// 2, or 0 for anything else, so nMode 5 gives the video window 5 and stores 0;
        /// m_nLastSplitViewMode is not touched and no event is raised.
        /// </summary>
        public void SetViewMode(int nMode)
        {
            videoSplitWnd1.SetViewMode(nMode);
            if (nMode == 1)
            {
                m_nCurrentViewMode = 1;
            }
            else if (nMode == 2)
            {
                m_nCurrentViewMode = 2;
            }
            else
            {
                m_nCurrentViewMode = 0;
            }
            splitButtons.SetSplitMode((int)m_nCurrentViewMode);
        }

        /// <summary>
        /// No range check here; a value outside 0..255 throws in SelectCameraInternal, and no
        /// ViewChanged is raised because the host itself made the change.
        /// </summary>
        public void SelectCamera(int nCamera)
        {
            m_nCurrentSelectedCamera = nCamera;

            SelectCameraInternal(false);
        }

        public int GetSelectedCamera()
        {
            return (int)m_nCurrentSelectedCamera;
        }

        /// <summary>
        /// Single path for applying a selection: the video window and side panel are updated, the
        /// camera's stored PTZ flags are applied, and ViewChanged is raised only for user-initiated
        /// changes.
        /// </summary>
        void SelectCameraInternal(bool bRaiseEvent)
        {
            int nValue = (int)m_nCurrentSelectedCamera;
            videoSplitWnd1.SelectCamera(nValue);
            mainPanel.SelectedCamera = nValue;
            mainPanel.EnablePtzControls(m_bEnableRelativeControls[nValue], m_bEnableAbsoluteControls[nValue]);

            if (bRaiseEvent)
            {
                SimpleEventArgs oArg = new SimpleEventArgs(m_nCurrentViewMode, m_nCurrentSelectedCamera);
                OnViewChanged(oArg);
            }
        }

        /// <summary>
        /// Can be called from any thread; Invoke blocks the caller until the UI thread has run the
        /// recursive call.
        /// </summary>
        public void JoystickSwitchCam(long nDirection)
        {
            if (this.InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                MethodInvoker delegateMethod = delegate()
                {
                    JoystickSwitchCam(nDirection);
                };
                Invoke(delegateMethod);
            }
            else
            {
                // We are on the creating thread, so we can call the method directly

                if (nDirection > 0)
                {
                    m_nCurrentSelectedCamera++;
                }
                else if (nDirection < 0)
                {
                    m_nCurrentSelectedCamera--;
                }
                                    
                // Wraps around at both ends; with 4 cameras, camera 3 plus one becomes 0 and
                // camera 0 minus one becomes 3, and a selection left out of range by SelectCamera
                // is corrected here.
                if (m_nCurrentSelectedCamera >= m_nCameraCount)
                {
                    m_nCurrentSelectedCamera = 0;
                }
                if (m_nCurrentSelectedCamera < 0)
                {
                    m_nCurrentSelectedCamera = m_nCameraCount - 1;
                }

                SelectCameraInternal(true);
            }
        }

        public int GetSelectedPreset()
        {
            return mainPanel.SelectedPreset;
        }

        public void SelectPreset(int PresetNo)
        {
            mainPanel.SelectedPreset = PresetNo;
        }

        public int GetSelectedServer()
        {
            return mainPanel.SelectedServer;                       
        }

        public void SelectServer(int ServerNo)
        {
            mainPanel.SelectedServer = ServerNo;
        }

        public void SetConnectionState(bool bConnected)
        {
            mainPanel.Connected = bConnected;
        }

        public void ShowRememberMe(bool bShow)
        {
            mainPanel.RememberMeVisible = bShow;
        }

        public void SetRemoteMode(bool bRemote)
        {
            mainPanel.RemoteMode = bRemote;
        }

        public void SetCmdLineMode(bool bCmdLineMode)
        {
            mainPanel.CmdLineMode = bCmdLineMode;
        }

        public void SetCmdLineServerName(string sServerName)
        {
            mainPanel.CmdLineServerName = sServerName;
        }

        /// <summary>
        /// Stores the mode before relaying out, because ResizeInterface reads the field.
        /// </summary>
        public void SetInterfaceMode(bool bFullMode)
        {
            m_bFullInterfaceMode = bFullMode;
            mainPanel.SetInterfaceMode(bFullMode);
            ResizeInterface();
        }

        public Size GetMiniInterfaceSize()
        {
            // Adds 20 pixels to the side panel's height; for the designer size of 209 by 571 this
            // returns 209 by 591.
            Size oSize = new Size(mainPanel.Width, mainPanel.Height + 20);
            return oSize;
        }

        public void SetCameraName(int nCamera, string oName)
        {
            videoSplitWnd1.SetCameraName(nCamera, oName);
        }

        public void SetZoomLevel(int nPos)
        {
            mainPanel.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            return mainPanel.ZoomLevel;
        }

        /// <summary>
        /// Flags are stored for any camera, but the side panel is refreshed with the current
        /// camera's flags, so an update for an unselected camera only takes effect once that camera
        /// is selected.
        /// </summary>
        public void EnablePtzControls(
            int nCamera,
            bool bEnableRelative,
            bool bEnableAbsolute)
        {
            m_bEnableRelativeControls[nCamera] = bEnableRelative;
            m_bEnableAbsoluteControls[nCamera] = bEnableAbsolute;

            mainPanel.EnablePtzControls(
                m_bEnableRelativeControls[m_nCurrentSelectedCamera], 
                m_bEnableAbsoluteControls[m_nCurrentSelectedCamera]);
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            mainPanel.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            mainPanel.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        /// <summary>
        /// Section buttons and config buttons are addressed by fixed indices in two separate index
        /// spaces of the side panel.
        /// </summary>
        public void EnableButtonBullseye(bool bEnable)
        {
            mainPanel.EnableSectionButton(1, bEnable);
        }

        public void EnableButtonPtz(bool bEnable)
        {
            mainPanel.EnableSectionButton(2, bEnable);
        }

        public void EnableCfgButton(int nButtonIdx, bool bEnable)
        {
            mainPanel.EnableConfigButton(nButtonIdx, bEnable);
        }

        public void EnableButtonAlarmState(bool bEnable)
        {
            mainPanel.EnableSectionButton(3, bEnable);
        }

        public void EnableButtonSettings(bool bEnable)
        {
            mainPanel.EnableSectionButton(4, bEnable);
        }

        public void EnableButtonGeneral(bool bEnable)
        {
            mainPanel.EnableConfigButton(1, bEnable);
        }

        public void EnableButtonSystem(bool bEnable)
        {
            mainPanel.EnableConfigButton(9, bEnable);
        }

        public void EnableButtonRecording(bool bEnable)
        {
            mainPanel.EnableConfigButton(10, bEnable);
        }

        public void EnableButtonBridge(bool bEnable)
        {
            mainPanel.EnableConfigButton(7, bEnable);
        }

        public void EnableButtonZone(bool bEnable)
        {
            mainPanel.EnableConfigButton(2, bEnable);
        }

        public void EnableButtonPreset(bool bEnable)
        {
            mainPanel.EnableConfigButton(3, bEnable);
        }

        public void EnableButtonTour(bool bEnable)
        {
            mainPanel.EnableConfigButton(4, bEnable);
        }

        public void EnableButtonSchedule(bool bEnable)
        {
            mainPanel.EnableConfigButton(8, bEnable);
        }

        public void EnableButtonCamera(bool bEnable)
        {
            mainPanel.EnableConfigButton(11, bEnable);
        }

        public void EnableButtonAlarm(bool bEnable)
        {
            mainPanel.EnableConfigButton(5, bEnable);
        }

        public void EnableButtonProfile(bool bEnable)
        {
            mainPanel.EnableConfigButton(6, bEnable);
        }

        /// <summary>
        /// Passes state 2 when enabling and 0 otherwise; no other state can be sent from here.
        /// </summary>
        public void EnableDrawingRect(int nCamera, bool bEnable)
        {
            int nState = 0;

            if (bEnable == true)
            {
                nState = 2;
            }

            videoSplitWnd1.EnableSelectionRect(nCamera, nState);
        }

        /// <summary>
        /// Same state mapping as EnableDrawingRect, 2 for enabled and 0 for disabled.
        /// </summary>
        public void EnableMousePtz(int nCamera, bool bEnable)
        {
            int nState = 0;

            if (bEnable == true)
            {
                nState = 2;
            }

            videoSplitWnd1.EnableMousePtz(nCamera, nState);
        }

        /// <summary>
        /// Relays out immediately; the interface-mode flag is kept, so turning full screen off
        /// restores the previous layout.
        /// </summary>
        public void SetFullScreen(bool bFullScreen)
        {
            m_bFullScreenMode = bFullScreen;
            ResizeInterface();            
        }

        public void LoadOemSkin(string oPath)
        {
            // Load custom Oem strings with controls tag: UniqueName
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // Load controls images from local paths
                mainPanel.LoadOemSkin(oPath);
            }
        }

        public void SetCameraType(int nCamera, int nType)
        {
            videoSplitWnd1.SetCameraType(nCamera, nType);
        }

        public void ShowActionIcon(int nCamera, bool bShow)
        {
            videoSplitWnd1.ShowActionIcon(nCamera, bShow);
        }

        public void ShowWarningIcon(int nCamera, bool bShow)
        {
            videoSplitWnd1.ShowWarningIcon(nCamera, bShow);
        }

        public void SetIconToolTip(int nCamera, string sToolTip)
        {
            videoSplitWnd1.SetIconToolTip(nCamera, sToolTip);
        }

        public void PushManualButton(bool bPushed)
        {
            mainPanel.ManualButtonPushed = bPushed;
        }

        public void EnableButtonManual(bool bEnable)
        {
            mainPanel.ManualButtonEnabled = bEnable;
        }

        public void EnableManualPresetCall(bool bEnable)
        {
            mainPanel.PresetListEnabled = bEnable;
        }

        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, String oClientVersion, String oServerVersion)
        {
            mainPanel.SetVersionMismatchInfo(bNewerServer, bConfiguratorFound, oClientVersion, oServerVersion);
        }

        public void SetAlarmStates(UInt32 nOutputLow, UInt32 nOutputHi, UInt32 nInputLow, UInt32 nInputHi)
        {
            mainPanel.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        public void EnableButtonPlayback(bool bEnable)
        {
            // Playback is enabled or disabled on both the bottom bar and the side panel so the two
            // entry points stay in step.
            BtnPlayback.Enabled = bEnable;
            mainPanel.EnableButtonPlayback(bEnable);
        }

        public void SetCheckRemember(bool bChecked)
        {
            mainPanel.RememberMeChecked = bChecked;
        }

        public bool GetCheckRemember()
        {
            return mainPanel.RememberMeChecked;
        }

        public void ShowHourglass()
        {
            // The flag makes WndProc keep the wait cursor on every set-cursor message; the
            // property assignments cover the cursor on child controls.
            m_bShowHourglass = true;

            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
        }

        public void HideHourglass()
        {
            // Clearing the flag lets WndProc switch back to the default arrow on the next
            // set-cursor message.
            m_bShowHourglass = false;

            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void sidePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
        {
            PerformCameraClick(e.nParam1);
        }

        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, SimpleEventArgs e)
        {
            PerformCameraDoubleClick(e.nParam1);
        }

        /// <summary>
        /// Toggles between mode 0 and the remembered split mode; in mode 0 with last split mode 1
        /// it goes to 1, with any other remembered value to 2, and from any non-zero mode back to
        /// 0. Camera indices outside the current count are ignored.
        /// </summary>
        private void PerformCameraDoubleClick(long nCamera)
        {
            if ((nCamera >= 0) && (nCamera < m_nCameraCount))
            {
                m_nCurrentSelectedCamera = nCamera;
                if (m_nCurrentViewMode == 0)
                {
                    if (m_nLastSplitViewMode == 1)
                    {
                        m_nCurrentViewMode = 1;
                    }
                    else
                    {
                        m_nCurrentViewMode = 2;
                    }
                }
                else
                {
                    m_nCurrentViewMode = 0;
                }
                videoSplitWnd1.SetViewMode((int)m_nCurrentViewMode);
                splitButtons.SetSplitMode((int)m_nCurrentViewMode);
                SelectCameraInternal(true);
            }
        }

        /// <summary>
        /// Out-of-range indices are ignored so the selection never points past the camera count.
        /// </summary>
        private void PerformCameraClick(long nCamera)
        {
            if ((nCamera >= 0) && (nCamera < m_nCameraCount))
            {
                m_nCurrentSelectedCamera = nCamera;
                SelectCameraInternal(true);
            }
        }

        private void mainPanel_ButtonManual(object sender, SimpleEventArgs e)
        {
            OnButtonManual(e);
        }

        private void mainPanel_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
            OnButtonCallPreset(e);
        }

        private void mainPanel_AlarmOutputButtonClick(object sender, SimpleEventArgs e)
        {
            OnAlarmOutputClicked(e);
        }

        private void mainPanel_CheckRememberMe(object sender, SimpleEventArgs e)
        {
            OnCheckBoxRememberMe(e);
        }

        /// <summary>
        /// Same range check as a click; a combo index beyond the camera count is dropped without an
        /// event.
        /// </summary>
        private void mainPanel_ComboCameraChanged(object sender, SimpleEventArgs e)
        {
            Int64 nValue = e.nParam1;
            if ((nValue >= 0) && (nValue < m_nCameraCount))
            {
                m_nCurrentSelectedCamera = nValue;
                SelectCameraInternal(true);
            }
        }

        private void mainPanel_ComboServerChanged(object sender, SimpleEventArgs e)
        {
            OnComboServerChanged(e);
        }

        private void mainPanel_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void mainPanel_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void buttonLeaveFullscreen_Click(object sender, EventArgs e)
        {
            this.OnButtonFullscreen(e);
        }

        /// <summary>
        /// Returning without calling base skips the default handling for this message entirely, so
        /// the hourglass flag alone picks the cursor over this control's window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int nMessage = (int)m.Msg;

            if (nMessage == WM_SETCURSOR)
            {
                if (m_bShowHourglass == true)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    return;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }

            base.WndProc(ref m);
        }

        private void BtnPlayback_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs oEventArg = new EventArgs();
            OnButtonPlayback(oEventArg);
        }

        private void BtnFullscreen_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs oEventArg = new EventArgs();
            OnButtonFullscreen(oEventArg);
        }

        /// <summary>
        /// Steps to the next camera, wrapping from the last back to 0; with 3 cameras, camera 2
        /// becomes 0.
        /// </summary>
        private void BtnViewModeRight_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nCurrentSelectedCamera++;
            if (m_nCurrentSelectedCamera >= m_nCameraCount)
            {
                m_nCurrentSelectedCamera = 0;
            }
            SelectCameraInternal(true);
        }

        /// <summary>
        /// Steps to the previous camera, wrapping from 0 to the last; with 3 cameras, camera 0
        /// becomes 2.
        /// </summary>
        private void BtnViewModeLeft_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nCurrentSelectedCamera--;
            if (m_nCurrentSelectedCamera < 0)
            {
                m_nCurrentSelectedCamera = m_nCameraCount - 1;
            }
            SelectCameraInternal(true);
        }

        /// <summary>
        /// The reported mode becomes both the current and the remembered split mode, so a later
        /// double-click returns to it; the split buttons are not updated because they are the
        /// source of the change.
        /// </summary>
        private void splitButtons_SplitChanged(object sender, SimpleEventArgs e)
        {
            Int64 nValue = e.nParam1;
            m_nCurrentViewMode = nValue;
            m_nLastSplitViewMode = nValue;
            videoSplitWnd1.SetViewMode((int)nValue);

            SimpleEventArgs oArg = new SimpleEventArgs(m_nCurrentViewMode, m_nCurrentSelectedCamera);
            OnViewChanged(oArg);
        }

        private void videoSplitWnd1_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnWindowRightClick(e);
        }

        private void videoSplitWnd1_SelectionRectBeginEvent(object sender, SimpleEventArgs e)
        {
            EventArgs oEventArg = new EventArgs();
            OnWindowRectDrawBegin(oEventArg);
        }

        private void videoSplitWnd1_SelectionRectDoneEvent(object sender, PositionEventArgs e)
        {
            OnWindowRectDrawn(e);
        }

        private void videoSplitWnd1_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveBegin(e);
        }

        private void videoSplitWnd1_MousePtzMoveEvent(object sender, PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoSplitWnd1_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        private void videoSplitWnd1_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
        {

        }

        private void mainPanel_ButtonPlayback(object sender, EventArgs e)
        {
            // A new empty EventArgs is raised rather than the panel's own arguments, matching the
            // bottom-bar Playback button.
            EventArgs oEventArg = new EventArgs();
            OnButtonPlayback(oEventArg);
        }
    }
}

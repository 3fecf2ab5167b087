/*
 * Implements a WinForms playback window that shows recorded video from up to 16 registered cameras
 * across four window positions, through a native multi-playback viewer reached via Module1.
 * Callers first register cameras with ClearCameraList, AddCamera and SetInitialCamera.
 * SwitchCamera then opens connections, loads the log and jumps to the dialog's date and time.
 * Playback runs on a software sync clock (m_pSyncTime, m_nSyncSpeed, m_nLastSyncTime) that button
 * handlers change and timer1_Tick pushes to every playback about once per second. A Win32
 * semaphore serializes screenshot zoom and painting across handlers, and the m_bClosing and
 * m_bSwitching flags keep callbacks out while the form closes or changes camera.
 */
using System;
using System.Windows.Forms;
using GarneNix;

namespace ElsaLix
{
    public partial class PlaybackForm : Form
    {
        /// <summary>
        /// Number of window positions polled by ValidateConnection.
        /// </summary>
        private const int VMV_VIDEO_WINDOW_COUNT = 4;
        /// <summary>
        /// Minimum elapsed milliseconds before timer1_Tick commits the sync clock and sends it to
        /// the playbacks.
        /// </summary>
        private const uint CLOCK_TIME = 1000;
        /// <summary>
        /// Base step for next/previous; SkipSyncTimeVar multiplies it by 30, giving 30,000 ms.
        /// </summary>
        private const long STEP_FOR_NEXT_SEC = 1000;

        private System.Windows.Forms.Timer timer1;
        private ClientInterface.PlaybackDlg UIPlaybackDlg1;
        private System.ComponentModel.IContainer components;
        private OnUiAction UiActionDelegate;
        private ProgressForm m_pProgressForm;
        private ExportForm m_pExportForm;
        /// <summary>
        /// Native viewer that owns the per-position playback connections; every Module1 playback
        /// call goes through it.
        /// </summary>
        private unsafe CMultiPlaybackViewer* m_pMultiPlaybackViewer;
        private unsafe CVideoDisplaySystem*[] m_pVideoDisplaySystem;
        private unsafe CScreenshotToolsWrapper* m_pScreenshotTools;
        private unsafe CVideoDisplaySystem* m_pVideoDisplaySystem2;
        private unsafe CVideoCallback* m_pVideoCallback;
        private unsafe stColorRect* m_pColorRectArray;
        private unsafe sbyte* m_pInstalledPath;
        private unsafe sbyte* m_pTemporaryFileName;
        private bool m_bDownloadingLog;
        private unsafe byte* m_pCurrentProgress;
        private int m_nScreenshotWndWidth;
        private int m_nScreenshotWndHeight;
        private bool m_bLoaded;
        private bool m_bClosing;
        private bool m_bSwitching;
        private bool m_bResizeBeginned;
        private bool m_bGroupMode;
        private int m_nCameraCount;
        /// <summary>
        /// Camera table filled by AddCamera; indexes 0 to m_nCameraCount-1 are valid, and AddCamera
        /// stops at 16 entries.
        /// </summary>
        private unsafe stPlaybackCameraElement* m_pCameraElement;
        /// <summary>
        /// Currently active window position; it indexes m_nCamIdx and is set by
        /// UIPlaybackDlg1_WndPosChanged.
        /// </summary>
        private int m_nWndPos;
        /// <summary>
        /// Camera index chosen for each window position, or -1 when the position has no camera.
        /// </summary>
        private int[] m_nCamIdx;
        private bool m_bScreenshotVisible;
        private bool m_bMustResetScreenshotWnd;
        private bool m_bExporting;
        /// <summary>
        /// Byte count of the export, shown in kilobytes by UpdateExportProgress.
        /// </summary>
        private long m_nExportByteCount;
        private bool m_bMustShowBoxes;
        private bool m_bMustShowTimestamp;
        private bool m_bMustReloadLog;
        private bool m_bMustDownloadLog;
        private unsafe CVstTime* m_pCurrentDay;
        private unsafe CVstTime* m_pDisplayTime;
        private unsafe CVstTime*[] m_pCurrentFrameTime;
        private unsafe CVstTime* m_pExportStartTime;
        private unsafe CVstTime* m_pExportEndTime;
        private unsafe CVstTime* m_pSyncTime;
        /// <summary>
        /// GetTickCount value at the last commit of the sync clock; elapsed time is measured from
        /// it.
        /// </summary>
        private uint m_nLastSyncTime;
        private bool m_bSyncMode;
        /// <summary>
        /// Signed multiplier for elapsed real time: 0 pauses, 1 plays, and negative values run
        /// backward.
        /// </summary>
        private int m_nSyncSpeed;
        private int m_nExportStatus;
        private unsafe stServerInfo* m_pServerInfo;
        private bool m_bCurrentFrameNull;
        private bool m_bLastFrameNull;
        private bool m_bLastFrameSyncMode;
        private int m_nCurrentFrameFlags;
        private int m_nCurrentWidth;
        private int m_nCurrentHeight;
        private int m_nCurrentResolution;
        private int m_nCurrentQuality;
        private string m_sMsgConnectionFailed1;
        private string m_sMsgConnectionFailed2;
        private string m_sMsgAccessRefused1;
        private string m_sMsgAccessRefused2;
        private string m_sLbProgressTitle;
        private string m_sLbProgressDescLocal;
        private string m_sLbProgressDescRemote;
        private string m_sLbProgressDescFormatting;
        private string m_sBtnCancel;
        private bool m_bShowHourglass;
        private uint m_nHourglassAutoHideTime;
        private bool m_bHourglassAutoHide;
        private unsafe WindowHandle*[] m_hBigVideoWnd;
        private unsafe WindowHandle*[] m_hMediumVideoWnd;
        private unsafe WindowHandle* m_hScreenshotWnd;
        /// <summary>
        /// Semaphore handle acquired with an infinite wait around every screenshot zoom or repaint.
        /// </summary>
        private unsafe void* m_hSemaphore;

        /// <summary>
        /// Signature of UiAction, which InvokeSwitchCamera queues through BeginInvoke.
        /// </summary>
        private delegate void OnUiAction(int nAction, int nParam1);

        /// <summary>
        /// Button codes sent to SendSpeedCommandToAll; the dialog reports them zero-based, so
        /// UIPlaybackDlg1_ButtonPlayback adds one.
        /// </summary>
        private enum EBtn
        {
            _BTN_PLAY = 1,
            _BTN_PAUSE = 2,
            _BTN_JUMP_PLUS = 3,
            _BTN_JUMP_MINUS = 4,
            _BTN_NEXT = 5,
            _BTN_PREV = 6
        }

        /// <summary>
        /// Resolution views; combo indexes 0, 1 and 2 map to 0, 1 and 3, so the value 2 never
        /// occurs.
        /// </summary>
        private enum EVSSView
        {
            EVSS_VIEW_HIGH = 0,
            EVSS_VIEW_MEDIUM = 1,
            EVSS_VIEW_THUMBNAIL = 3
        }

        /// <summary>
        /// Export states checked by UpdateExportProgress; any state other than STATUS_CREATING ends
        /// the export dialog.
        /// </summary>
        private enum STEXPORT_STATUS
        {
            STATUS_CREATING = 1,
            STATUS_THE_END = 3
        }

        #region Form designer
        /// <summary>
        /// Builds the dialog control, connects all its events to this form, and sets timer1 to tick
        /// every 300 ms.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.SizeF autoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackForm));
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UIPlaybackDlg1 = new ClientInterface.PlaybackDlg();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UIPlaybackDlg1
            // 
            this.UIPlaybackDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.UIPlaybackDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UIPlaybackDlg1.Location = new System.Drawing.Point(0, 0);
            this.UIPlaybackDlg1.MinimumSize = new System.Drawing.Size(600, 412);
            this.UIPlaybackDlg1.Name = "UIPlaybackDlg1";
            this.UIPlaybackDlg1.Size = new System.Drawing.Size(934, 703);
            this.UIPlaybackDlg1.TabIndex = 0;
            this.UIPlaybackDlg1.WndPosChanged += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_WndPosChanged);
            this.UIPlaybackDlg1.CheckShowDetectionBoxes += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowDetectionBoxes);
            this.UIPlaybackDlg1.ScreenshotWndRightClick += new ClientInterface.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRightClick);
            this.UIPlaybackDlg1.ScreenshotVisibilityChanged += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_ScreenshotVisibilityChanged);
            this.UIPlaybackDlg1.ButtonRefresh += new System.EventHandler(this.UIPlaybackDlg1_ButtonRefresh);
            this.UIPlaybackDlg1.ButtonCamera += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_ButtonCamera);
            this.UIPlaybackDlg1.Load += new System.EventHandler(this.UIPlaybackDlg1_Load);
            this.UIPlaybackDlg1.SliderQualityChanged += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_SliderQualityChanged);
            this.UIPlaybackDlg1.ButtonPlayback += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_ButtonPlayback);
            this.UIPlaybackDlg1.DateTimeChanged += new ClientInterface.DayTimeEventHandler(this.UIPlaybackDlg1_DateTimeChanged);
            this.UIPlaybackDlg1.ButtonImageMove += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_ButtonImageMove);
            this.UIPlaybackDlg1.ComboResolutionChanged += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_ComboResolutionChanged);
            this.UIPlaybackDlg1.PrepareDateTimeChange += new System.EventHandler(this.UIPlaybackDlg1_PrepareDateTimeChange);
            this.UIPlaybackDlg1.CheckShowTimestamp += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowTimestamp);
            this.UIPlaybackDlg1.ScreenshotWndRectDrawn += new ClientInterface.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRectDrawn);
            this.UIPlaybackDlg1.SplitChanged += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_SplitChanged);
            this.UIPlaybackDlg1.ButtonClose += new System.EventHandler(this.UIPlaybackDlg1_ButtonClose);
            this.UIPlaybackDlg1.ButtonExportImage += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportImage);
            this.UIPlaybackDlg1.FilterChanged += new System.EventHandler(this.UIPlaybackDlg1_FilterChanged);
            this.UIPlaybackDlg1.CameraSwitchFromLog += new ClientInterface.SimpleEventHandler(this.UIPlaybackDlg1_CameraSwitchFromLog);
            this.UIPlaybackDlg1.ButtonExportVideo += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportVideo);
            // 
            // PlaybackForm
            // 
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(947, 702);
            this.Controls.Add(this.UIPlaybackDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 486);
            this.Name = "PlaybackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PlaybackForm";
            this.Load += new System.EventHandler(this.PlaybackForm_Load);
            this.ResizeBegin += new System.EventHandler(this.PlaybackForm_ResizeBegin);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlaybackForm_FormClosing);
            this.Resize += new System.EventHandler(this.PlaybackForm_Resize);
            this.ResizeEnd += new System.EventHandler(this.PlaybackForm_ResizeEnd);
            this.ResumeLayout(false);

        }
        #endregion

        #region External functions
        /// <summary>
        /// Only resets the count and group flag; old entries stay in memory until AddCamera
        /// overwrites them.
        /// </summary>
        public void ClearCameraList()
        {
            m_bGroupMode = false;
            m_nCameraCount = 0;
        }

        /// <summary>
        /// Copies one camera's connection data into the next free slot and returns false once 16
        /// slots are used. Group mode turns on when the new entry's server name, address or port
        /// differs from the previous entry, or when its camera number differs from its own
        /// zero-based index. For example, a second camera with nCamNo 5 lands at index 1, 5 != 1,
        /// so group mode is set. Once set, later entries never clear it.
        /// </summary>
        unsafe public bool AddCamera(sbyte* pServerName, int nServerId, int nCamNo, bool bLocked, bool bLocalServer, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword)
        {
            if (m_nCameraCount >= 16)
                return false;

            Module1.CopyToNameBuffer(&m_pCameraElement[m_nCameraCount].chServerName, pServerName);
            m_pCameraElement[m_nCameraCount].nServerId = nServerId;
            m_pCameraElement[m_nCameraCount].nCamNo = nCamNo;
            m_pCameraElement[m_nCameraCount].bLocked = bLocked;
            m_pCameraElement[m_nCameraCount].bLocalServer = bLocalServer;
            Module1.CopyToNameBuffer(&m_pCameraElement[m_nCameraCount].chAddress, pAddress);
            m_pCameraElement[m_nCameraCount].nPort = nPort;
            Module1.CopyToNameBuffer(&m_pCameraElement[m_nCameraCount].chUsername, pUsername);
            Module1.CopyToNameBuffer(&m_pCameraElement[m_nCameraCount].chPassword, pPassword);
            ++m_nCameraCount;

            // A single camera can never be in group mode, so the flag is reset here.
            if (m_nCameraCount <= 1)
            {
                m_bGroupMode = false;
            }
            else
            {
                int cur = (int)m_nCameraCount - 1;
                int prev = cur - 1;
                if (Module1.strcmp((sbyte*)&m_pCameraElement[cur].chServerName, (sbyte*)&m_pCameraElement[prev].chServerName) != 0)
                    m_bGroupMode = true;
                if (Module1.strcmp((sbyte*)&m_pCameraElement[cur].chAddress, (sbyte*)&m_pCameraElement[prev].chAddress) != 0)
                    m_bGroupMode = true;
                if (m_pCameraElement[cur].nPort != m_pCameraElement[prev].nPort)
                    m_bGroupMode = true;

                // Comparing against cur means camera numbers are expected to run 0, 1, 2 in
                // insertion order within a single-server list.
                if (nCamNo != cur)
                    m_bGroupMode = true;
            }

            return true;
        }

        /// <summary>
        /// Stores the index for the active position without checking it; OpenConnection clamps it
        /// later.
        /// </summary>
        public void SetInitialCamera(int nCamIdx)
        {
            m_nCamIdx[m_nWndPos] = nCamIdx;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Connects the active position to its selected camera, or deactivates it, then opens all
        /// playbacks and returns that call's code. SwitchCamera treats 0 as success, 105 as access
        /// refused and 104 as an error that gets no message.
        /// </summary>
        unsafe public int OpenConnection()
        {
            // Any index outside -1 to m_nCameraCount-1 falls back to -1. For example, 7 with 3
            // cameras becomes -1, which deactivates the position instead of reading past the
            // table.
            if (m_nCamIdx[m_nWndPos] >= m_nCameraCount || m_nCamIdx[m_nWndPos] < -1)
                m_nCamIdx[m_nWndPos] = -1;
            int nCamIdx = m_nCamIdx[m_nWndPos];
            if (nCamIdx == -1)
            {
                Module1.TryDeactivatePosition(m_pMultiPlaybackViewer, m_nWndPos);
            }
            else
            {
                Module1.OpenPositionConnection(
                    m_pMultiPlaybackViewer,
                    m_nWndPos,
                    m_pCameraElement[nCamIdx].bLocalServer,
                    (sbyte*)&m_pCameraElement[nCamIdx].chServerName,
                    (sbyte*)&m_pCameraElement[nCamIdx].chAddress,
                    m_pCameraElement[nCamIdx].nPort,
                    m_pCameraElement[nCamIdx].nCamNo,
                    (sbyte*)&m_pCameraElement[nCamIdx].chUsername,
                    (sbyte*)&m_pCameraElement[nCamIdx].chPassword);
            }
            int nReturn = Module1.OpenAllPlaybacks(m_pMultiPlaybackViewer);

            return nReturn;
        }

        unsafe public void CloseConnection()
        {
            Module1.CloseAllPlaybacks(m_pMultiPlaybackViewer);
        }

        /// <summary>
        /// Returns true if at least one of the four positions is ready, and only then refreshes the
        /// camera info. Dialog handlers return early on false so they never drive a viewer that has
        /// no open playback.
        /// </summary>
        unsafe protected bool ValidateConnection()
        {
            int i;
            bool bOneCameraStillOpen = false;
            for (i = 0; i < VMV_VIDEO_WINDOW_COUNT; ++i)
            {
                if (Module1.IsPositionReady(m_pMultiPlaybackViewer, i))
                    bOneCameraStillOpen = true;
            }
            if (bOneCameraStillOpen)
                FillCameraInfo();
            return bOneCameraStillOpen;
        }

        /// <summary>
        /// Sends the camera count, the active position's selection and each camera's lock flag to
        /// the dialog.
        /// </summary>
        unsafe protected void LockUnavailableCameras()
        {
            int i;
            UIPlaybackDlg1.SelectCameraCount(m_nCameraCount);
            UIPlaybackDlg1.SelectCamera(m_nWndPos, m_nCamIdx[m_nWndPos]);
            for (i = 0; i < m_nCameraCount; ++i)
                UIPlaybackDlg1.LockCamera(i, m_pCameraElement[i].bLocked);
        }

        /// <summary>
        /// Either downloads the log for pTime (bDayChanged) or only redisplays the loaded one, with
        /// an optional modal-like progress form. When the form is shown, the dialog stays disabled
        /// and m_bDownloadingLog is set, so timer1_Tick can update progress, pass on a cancel and
        /// re-enable the dialog once the download stops.
        /// </summary>
        unsafe protected void RequestLogFile(CVstTime* pTime, bool bAsync, bool bCancelIfTooBig, bool bShowProgressDlg, bool bDayChanged)
        {
            int nCamIdx = m_nCamIdx[m_nWndPos];

            if (bShowProgressDlg)
            {
                m_pProgressForm = new ProgressForm();
                m_pProgressForm.SetTitle(m_sLbProgressTitle);
                if (bDayChanged)
                {
                    // A local camera gets the "loading" text. A remote camera, or no camera (-1),
                    // gets the "downloading" text.
                    if (nCamIdx != -1 && m_pCameraElement[nCamIdx].bLocalServer)
                        m_pProgressForm.SetDesc(m_sLbProgressDescLocal);
                    else
                        m_pProgressForm.SetDesc(m_sLbProgressDescRemote);
                }
                else
                {
                    m_pProgressForm.SetDesc(m_sLbProgressDescFormatting);
                }
                m_pProgressForm.SetButtonLabel(m_sBtnCancel);
                System.Windows.Forms.Form parentForm = this;
                // Centers the progress form over this form. For example, X=100, width 947 and
                // progress width 400 give 100 + 473 - 200 = 373.
                int posx = parentForm.Location.X + parentForm.Width / 2 - m_pProgressForm.Width / 2;
                int posy = parentForm.Location.Y + parentForm.Height / 2 - m_pProgressForm.Height / 2;
                System.Drawing.Point pos = new System.Drawing.Point(posx, posy);
                m_pProgressForm.Location = pos;
                m_pProgressForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                m_pProgressForm.SetProgress(0);
                *m_pCurrentProgress = 0;
                m_pProgressForm.Show(this);
                UIPlaybackDlg1.Enabled = false;
                m_bMustReloadLog = false;
            }

            if (!bDayChanged)
            {
                Module1.RedisplayCurrent(m_pMultiPlaybackViewer);
            }
            else
            {
                Module1.DownloadAndDisplayCurrent(m_pMultiPlaybackViewer, pTime, bAsync, bCancelIfTooBig);
            }

            // Set after the request so the timer starts polling only once the download has been
            // started.
            if (bShowProgressDlg)
                m_bDownloadingLog = true;
        }

        /// <summary>
        /// Defers the switch through BeginInvoke so the calling event handler returns first.
        /// m_bSwitching is raised right away so frame-time and resolution callbacks are ignored
        /// until UiAction clears it. Action code 1 is the only action UiAction handles.
        /// </summary>
        protected void InvokeSwitchCamera(int nCamIdx)
        {
            m_bSwitching = true;
            object[] args = new object[2];
            args[0] = 1;
            args[1] = nCamIdx;
            BeginInvoke(UiActionDelegate, args);
        }

        /// <summary>
        /// Makes nCamIdx current for the active position, pauses playback, reconnects and reports
        /// errors. It then refreshes camera info, clears the video windows and jumps to the date
        /// and time now shown in the dialog.
        /// </summary>
        unsafe protected void SwitchCamera(int nCamIdx)
        {
            int second = 0;
            int day = 0;
            int month = 0;
            m_nCamIdx[m_nWndPos] = nCamIdx;

            ExecuteButtonPlayback((int)EBtn._BTN_PAUSE, 0);
            UIPlaybackDlg1.Pause();

            int nError = OpenConnection();

            if (nError != 0)
            {
                if (nError == 105)
                {
                    UIPlaybackDlg1.ShowMessageBox(m_sMsgAccessRefused1, m_sMsgAccessRefused2, 2);
                    UIPlaybackDlg1.LockCamera(m_nCamIdx[m_nWndPos], true);
                }
                else if (nError != 104)
                {
                    UIPlaybackDlg1.ShowMessageBox(m_sMsgConnectionFailed1, m_sMsgConnectionFailed2, 2);
                }

                // On failure, loads the "empty" log so the log view does not keep showing the
                // previous camera's entries. LoadLogFileContinue is polled in steps of 100 until
                // it returns false.
                UIPlaybackDlg1.SetLogFileName("empty");
                if (UIPlaybackDlg1.LoadLogFileBegin())
                {
                    while (UIPlaybackDlg1.LoadLogFileContinue(100)) ;
                    UIPlaybackDlg1.LoadLogFileDone();
                }
            }

            FillCameraInfo();
            if (m_nCamIdx[m_nWndPos] != -1)
                UIPlaybackDlg1.SetMainCameraNo(m_pCameraElement[m_nCamIdx[m_nWndPos]].nCamNo);
            int year = 0;
            UIPlaybackDlg1.GetDateTime(ref year, ref month, ref day, ref second);

            FillWithBlack(true, true);

            // In group mode the log must be reloaded because the new camera can be on another
            // server.
            if (m_bGroupMode)
                m_bMustReloadLog = true;

            // The dialog returns time of day in seconds. For example, 3600 becomes 3,600,000 ms,
            // which is 01:00:00.
            long nMilliseconds = second * 1000;
            JumpToDateTime(year, month, day, nMilliseconds);
        }

        /// <summary>
        /// Percent is the frame's offset from the export start over the whole export span. For
        /// example, a 10-minute export (600,000 ms) with the frame at 3 minutes gives 180,000 * 100
        /// / 600,000 = 30. A zero or negative span leaves it at 0. Bytes are shown in KB, so
        /// 5,242,880 becomes 5120.
        /// </summary>
        unsafe protected void UpdateExportProgress(CVstTime* pFrameTime, long nExportByteCount, int nExportStatus)
        {
            long fullMilliDuration = Module1.dorrezo_time_get_diff_msec(m_pExportEndTime, m_pExportStartTime);
            long framePosMillisec = Module1.dorrezo_time_get_diff_msec(pFrameTime, m_pExportStartTime);
            long percent = 0;
            if (fullMilliDuration > 0)
                percent = framePosMillisec * 100 / fullMilliDuration;
            int nSizekb = (int)(nExportByteCount / 1024);
            m_pExportForm.SetProgress((int)percent, nSizekb, Module1.dorrezo_time_get_year(pFrameTime),
                Module1.dorrezo_time_get_month(pFrameTime), Module1.dorrezo_time_get_mday(pFrameTime),
                Module1.dorrezo_time_get_hour(pFrameTime), Module1.dorrezo_time_get_min(pFrameTime),
                Module1.dorrezo_time_get_sec(pFrameTime), Module1.dorrezo_time_get_msec(pFrameTime));
            // Any status other than STATUS_CREATING ends the export: abort is disabled, close is
            // enabled and the bar is forced to 100. Only STATUS_THE_END first resends the progress
            // with a size of 0.
            if (nExportStatus != (int)STEXPORT_STATUS.STATUS_CREATING)
            {
                if (nExportStatus == (int)STEXPORT_STATUS.STATUS_THE_END)
                {
                    m_pExportForm.SetProgress((int)percent, 0, Module1.dorrezo_time_get_year(pFrameTime),
                        Module1.dorrezo_time_get_month(pFrameTime), Module1.dorrezo_time_get_mday(pFrameTime),
                        Module1.dorrezo_time_get_hour(pFrameTime), Module1.dorrezo_time_get_min(pFrameTime),
                        Module1.dorrezo_time_get_sec(pFrameTime), Module1.dorrezo_time_get_msec(pFrameTime));
                }
                m_pExportForm.EnableAbortButton(false);
                m_pExportForm.EnableCloseButton(true);
                m_pExportForm.SetProgressPercent(100);
                m_pExportForm.SetStatus(nExportStatus);
            }
        }

        /// <summary>
        /// Advances the sync clock by elapsed ticks times m_nSyncSpeed, but only once at least
        /// nTimeBeforeUpdating ms have passed, and returns whether it did. Otherwise it can still
        /// set the display time to the sync clock plus the unapplied elapsed time. Unsigned
        /// subtraction keeps nDiffTime right across a GetTickCount wrap. For example, with
        /// last=1000 and threshold 1000: at 1700, display = sync + 700*speed; at 2100, sync
        /// advances by 1100*speed and last becomes 2100.
        /// </summary>
        unsafe protected bool UpdateSyncTimeVar(uint nTimeBeforeUpdating, bool bUpdateDisplayTimeVar)
        {
            uint nNewTime = Module1.GetTickCount();
            uint nDiffTime = nNewTime - m_nLastSyncTime;
            bool bTimeIsUpdated = false;
            
            if (nDiffTime >= nTimeBeforeUpdating)
            {
                long nMilliSecToAdd = nDiffTime;
                // Widened to long before multiplying so a large elapsed count times the speed
                // cannot overflow 32 bits.
                nMilliSecToAdd *= m_nSyncSpeed;
                Module1.dorrezo_time_add_msec(m_pSyncTime, nMilliSecToAdd);

                m_nLastSyncTime = nNewTime;
                bTimeIsUpdated = true;

                if (bUpdateDisplayTimeVar)
                    Module1.AssignTime(m_pDisplayTime, m_pSyncTime);
            }
            else if (bUpdateDisplayTimeVar)
            {
                long nMilliSecToAdd = nDiffTime;
                nMilliSecToAdd *= m_nSyncSpeed;
                Module1.AssignTime(m_pDisplayTime, m_pSyncTime);
                Module1.dorrezo_time_add_msec(m_pDisplayTime, nMilliSecToAdd);
            }

            return bTimeIsUpdated;
        }

        /// <summary>
        /// Moves the sync clock 30,000 ms forward, or backward when bBackward is set. The tick base
        /// is reset first so time that elapsed before the skip is not applied again on the next
        /// update.
        /// </summary>
        unsafe protected void SkipSyncTimeVar(bool bBackward)
        {
            m_nLastSyncTime = Module1.GetTickCount();
            const long nMilliSecToAdd = STEP_FOR_NEXT_SEC * 30;
            long n = nMilliSecToAdd;
            if (bBackward)
                n = nMilliSecToAdd * -1;

            Module1.dorrezo_time_add_msec(m_pSyncTime, n);
        }

        /// <summary>
        /// Repaints the screenshot under the semaphore; skipped while closing so it cannot paint
        /// into windows being destroyed. 0 is WAIT_OBJECT_0, meaning the semaphore was acquired.
        /// </summary>
        unsafe protected void RefreshResolution()
        {
            if (!m_bClosing)
            {
                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    CreateAndPaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
                }
            }
        }

        /// <summary>
        /// Runs the same semaphore-guarded repaint as RefreshResolution, so the quality chosen in
        /// m_nCurrentQuality is used.
        /// </summary>
        unsafe protected void RefreshQuality()
        {
            if (!m_bClosing)
            {
                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    CreateAndPaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
                }
            }
        }

        /// <summary>
        /// Entry point for playback callbacks on any thread; it marshals to the UI thread with a
        /// blocking Invoke and re-checks the flags there. It does nothing while closing or
        /// switching.
        /// </summary>
        protected void RefreshFrameTimeFromCallback()
        {
            if (!m_bClosing && !m_bSwitching)
            {
                if (InvokeRequired == true)
                {
                    Invoke(new MethodInvoker(this.RefreshFrameTimeFromCallback));
                    return;
                }
                RefreshFrameTime();
            }
        }

        /// <summary>
        /// Same pattern as RefreshFrameTimeFromCallback, ending in RefreshResolution on the UI
        /// thread.
        /// </summary>
        protected void RefreshResolutionFromCallback()
        {
            if (!m_bClosing && !m_bSwitching)
            {
                if (InvokeRequired == true)
                {
                    Invoke(new MethodInvoker(this.RefreshResolutionFromCallback));
                    return;
                }
                RefreshResolution();
            }
        }

        /// <summary>
        /// Commits the elapsed time at the old speed before changing it, so time played at speed 1
        /// is not counted at the new speed. A threshold of 0 always commits. Next and previous keep
        /// the speed and skip 30 s. Every button is also sent to all playbacks with nSpeed
        /// unchanged.
        /// </summary>
        unsafe protected void ExecuteButtonPlayback(int nButton, int nSpeed)
        {
            UpdateSyncTimeVar(0, false);
            if (nButton == (int)EBtn._BTN_PLAY)
                m_nSyncSpeed = 1;
            else if (nButton == (int)EBtn._BTN_PAUSE)
                m_nSyncSpeed = 0;
            else if (nButton == (int)EBtn._BTN_JUMP_PLUS)
                m_nSyncSpeed = nSpeed;
            else if (nButton == (int)EBtn._BTN_JUMP_MINUS)
                m_nSyncSpeed = nSpeed * -1;
            else if (nButton == (int)EBtn._BTN_NEXT)
                SkipSyncTimeVar(false);
            else if (nButton == (int)EBtn._BTN_PREV)
                SkipSyncTimeVar(true);
            Module1.SendSpeedCommandToAll(m_pMultiPlaybackViewer, nButton, nSpeed);
        }
        
        protected void ShowHourglass(uint nTimeout)
        {
        }
        
        protected void HideHourglass()
        {
        }
        
        /// <summary>
        /// Does nothing before the form has loaded. During a drag resize only the dialog is
        /// resized, and the videos are resized once at ResizeEnd to avoid rebuilding them on every
        /// step.
        /// </summary>
        protected void ResizeInternal()
        {
            if (!m_bLoaded)
                return;

            System.Drawing.Rectangle pRect1 = ClientRectangle;
            System.Drawing.Rectangle pRect2 = ClientRectangle;
            UIPlaybackDlg1.Size = new System.Drawing.Size(pRect2.Width, pRect1.Height);
            if (!m_bResizeBeginned)
                ResizeAllVideos();
        }

        /// <summary>
        /// Fills a buffer of 3-byte pixels with 255,0,0 each. The buffer must hold nWidth*nHeight*3
        /// bytes; for example, 2x2 writes 12 bytes.
        /// </summary>
        unsafe protected void BlueOutFrame(byte* pBuffer, int nWidth, int nHeight)
        {
            int i;
            int nPixelCount = nWidth * nHeight;
            for (i = 0; i < nPixelCount; ++i)
            {
                *pBuffer = 255;
                ++pBuffer;
                *pBuffer = 0;
                ++pBuffer;
                *pBuffer = 0;
                ++pBuffer;
            }
        }

        /// <summary>
        /// Same layout as BlueOutFrame, writing 0,255,0 per pixel.
        /// </summary>
        unsafe protected void GreenOutFrame(byte* pBuffer, int nWidth, int nHeight)
        {
            int i;
            int nPixelCount = nWidth * nHeight;
            for (i = 0; i < nPixelCount; ++i)
            {
                *pBuffer = 0;
                ++pBuffer;
                *pBuffer = 255;
                ++pBuffer;
                *pBuffer = 0;
                ++pBuffer;
            }
        }
        #endregion

        #region Event Response
        /// <summary>
        /// Runs on the UI thread after InvokeSwitchCamera. It clears m_bSwitching only after
        /// SwitchCamera has finished, so callbacks resume against the new camera.
        /// </summary>
        void UiAction(int nAction, int nParam1)
        {
            if (nAction == 1)
            {
                this.ShowHourglass(2000);

                int nCamIdx = nParam1;
                this.SwitchCamera(nCamIdx);

                m_bSwitching = false;
                this.HideHourglass();
            }            
        }

        /// <summary>
        /// Reads the window title and message and label texts from Playback.ini under the install
        /// path's Captions folder, passing a default text for each key. It then lets the dialog
        /// load its skin from the same install path.
        /// </summary>
        unsafe void LoadOemSkin()
        {
            string sfile = "";
            string strVal = null;
            sfile = new string(m_pInstalledPath) + "\\Captions";

            // NLS
            Module1.ReadCaptionString(ref strVal, "LABELS", "LB_WINDOW_TITLE", "Playback", sfile, "Playback.ini");
            Text = strVal;

            Module1.ReadCaptionString(ref m_sMsgConnectionFailed1, "MESSAGES", "MSG_CONNECTION_FAILED1", "Connection Failed", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sMsgConnectionFailed2, "MESSAGES", "MSG_CONNECTION_FAILED2", "The connection to the playback camera failed.", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sMsgAccessRefused1, "MESSAGES", "MSG_ACCESS_REFUSED1", "Access Refused", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sMsgAccessRefused2, "MESSAGES", "MSG_ACCESS_REFUSED2", "The access to this playback camera is refused.", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sLbProgressTitle, "LABELS", "LB_PROGRESS_TITLE", "Preparing Log", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sLbProgressDescLocal, "LABELS", "LB_PROGRESS_DESC_LOCAL", "Loading and formatting log...", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sLbProgressDescRemote, "LABELS", "LB_PROGRESS_DESC_REMOTE", "Downloading and formatting log...", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sLbProgressDescFormatting, "LABELS", "LB_PROGRESS_DESC_FORMATTING", "Formatting log...", sfile, "Playback.ini");
            Module1.ReadCaptionString(ref m_sBtnCancel, "BUTTONS", "BTN_CANCEL", "Cancel", sfile, "Playback.ini");

            UIPlaybackDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        /// <summary>
        /// Sets the dialog to today's date and the current resolution and quality, then opens the
        /// current camera. Resolution maps back to the combo: high is 0, medium is 1 and any other
        /// value is 2, which mirrors UIPlaybackDlg1_ComboResolutionChanged.
        /// </summary>
        void FillUserInterface()
        {
            UIPlaybackDlg1.SetDateToday();
            int nResolutionIdx = 0;
            if (m_nCurrentResolution == (int)EVSSView.EVSS_VIEW_HIGH)
                nResolutionIdx = 0;
            else if (m_nCurrentResolution == (int)EVSSView.EVSS_VIEW_MEDIUM)
                nResolutionIdx = 1;
            else
                nResolutionIdx = 2;
            UIPlaybackDlg1.SetResolution(nResolutionIdx);
            UIPlaybackDlg1.SetQuality(m_nCurrentQuality);

            SwitchCamera(m_nCamIdx[m_nWndPos]);
        }

        unsafe void ShowExportDialog()
        {
        }
        #endregion

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Closing takes two passes. The first sets the closing flags, aborts any download, cancels
        /// this close and posts a new Close. When that Close arrives, it closes the playbacks and
        /// deletes the video windows. This lets queued callbacks see m_bClosing before native
        /// objects are torn down.
        /// </summary>
        unsafe void PlaybackForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!m_bClosing)
            {
                m_bClosing = true;
                m_bSwitching = true;
                Module1.AbortDownload(m_pMultiPlaybackViewer);
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                if (m_pMultiPlaybackViewer != null)
                    Module1.CloseAllPlaybacks(m_pMultiPlaybackViewer);

                DeleteVideoWindows();
                UIPlaybackDlg1.Cleanup();
            }
        }

        void UIPlaybackDlg1_ButtonClose(object sender, EventArgs e)
        {
            this.ShowHourglass(5000);
            this.Close();
        }

        void UIPlaybackDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            int nCamIdx = (int)e.nParam1;
            InvokeSwitchCamera(nCamIdx);
        }

        /// <summary>
        /// Jumps all playbacks to the chosen moment, then re-syncs the display time from the sync
        /// clock.
        /// </summary>
        unsafe void UIPlaybackDlg1_DateTimeChanged(object sender, DayTimeEventArgs e)
        {
            if (!ValidateConnection())
                return;
            JumpToDateTime((int)e.nYear, (int)e.nMonth, (int)e.nDay, e.nMilliseconds);
            UpdateSyncTimeVar(0, true);
        }

        unsafe void UIPlaybackDlg1_ButtonPlayback(object sender, SimpleEventArgs e)
        {
            if (!ValidateConnection())
                return;
            // Example: nParam1 = 2 becomes 3, which is _BTN_JUMP_PLUS.
            int nButton = (int)e.nParam1 + 1; // in CPlaybackFrame, 0 means not defined and is not used
            int nSpeed = (int)e.nParam2;
            ExecuteButtonPlayback(nButton, nSpeed);
        }

        /// <summary>
        /// Stores the flag, then repaints synchronously on the UI thread through RefreshResolution.
        /// </summary>
        unsafe void UIPlaybackDlg1_CheckShowDetectionBoxes(object sender, SimpleEventArgs e)
        {
            bool bShow = e.nParam1 == 1 ? true : false;
            m_bMustShowBoxes = bShow;
            this.Invoke(new MethodInvoker(this.RefreshResolution));
        }

        unsafe void UIPlaybackDlg1_CheckShowTimestamp(object sender, SimpleEventArgs e)
        {
            bool bShow = e.nParam1 == 1 ? true : false;
            m_bMustShowTimestamp = bShow;
            this.Invoke(new MethodInvoker(this.RefreshResolution));
        }

        /// <summary>
        /// Movement codes 0 to 5 are up, right, down, left, zoom in and zoom out; any other code
        /// only repaints. The whole step runs while holding the semaphore.
        /// </summary>
        unsafe void UIPlaybackDlg1_ButtonImageMove(object sender, SimpleEventArgs e)
        {
            int nMovement = (int)e.nParam1;

            if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
            {
                switch (nMovement)
                {
                    case 0: Module1.ScreenshotMoveUp(m_pScreenshotTools); break;
                    case 1: Module1.ScreenshotMoveRight(m_pScreenshotTools); break;
                    case 2: Module1.ScreenshotMoveDown(m_pScreenshotTools); break;
                    case 3: Module1.ScreenshotMoveLeft(m_pScreenshotTools); break;
                    case 4: Module1.ScreenshotZoomIn(m_pScreenshotTools); break;
                    case 5: Module1.ScreenshotZoomOut(m_pScreenshotTools); break;
                }
                PaintScreenshot(false);
                Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// Showing the screenshot resizes its display and repaints it; hiding it only stores the
        /// flag.
        /// </summary>
        unsafe void UIPlaybackDlg1_ScreenshotVisibilityChanged(object sender, SimpleEventArgs e)
        {
            bool bVisible = e.nParam1 == 1 ? true : false;
            m_bScreenshotVisible = bVisible;
            if (m_bScreenshotVisible)
            {
                Module1.VideoDisplayResizeAll(m_pVideoDisplaySystem2);
                PaintScreenshot(false);
            }
        }

        /// <summary>
        /// A drag under 5 px in either direction counts as a click and only recenters. For example,
        /// (10,10)-(12,40) has width 2, so it centers on (10,10). Larger rectangles set the zoom
        /// area.
        /// </summary>
        unsafe void UIPlaybackDlg1_ScreenshotWndRectDrawn(object sender, PositionEventArgs e)
        {
            int x1 = (int)e.nX1;
            int y1 = (int)e.nY1;
            int x2 = (int)e.nX2;
            int y2 = (int)e.nY2;
            if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
            {
                int width = Math.Abs(x2 - x1);
                int height = Math.Abs(y2 - y1);
                if (width >= 5 && height >= 5)
                    Module1.ScreenshotSetZoomRectFromZoomed(m_pScreenshotTools, x1, y1, x2, y2);
                else
                    Module1.ScreenshotSetCenterPointFromZoomed(m_pScreenshotTools, x1, y1);
                PaintScreenshot(false);
                Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// Recenters on the clicked point and zooms out one step, under the semaphore.
        /// </summary>
        unsafe void UIPlaybackDlg1_ScreenshotWndRightClick(object sender, PositionEventArgs e)
        {
            int xPos = (int)e.nX1;
            int yPos = (int)e.nY1;
            if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
            {
                Module1.ScreenshotSetCenterPointFromZoomed(m_pScreenshotTools, xPos, yPos);
                Module1.ScreenshotZoomOut(m_pScreenshotTools);
                PaintScreenshot(false);
                Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// Maps combo indexes 0 and 1 to high and medium, and any other index to thumbnail, then
        /// repaints synchronously.
        /// </summary>
        void UIPlaybackDlg1_ComboResolutionChanged(object sender, SimpleEventArgs e)
        {
            int nRes = (int)e.nParam1;

            if (nRes == 0)
                m_nCurrentResolution = (int)EVSSView.EVSS_VIEW_HIGH;
            else if (nRes == 1)
                m_nCurrentResolution = (int)EVSSView.EVSS_VIEW_MEDIUM;
            else
                m_nCurrentResolution = (int)EVSSView.EVSS_VIEW_THUMBNAIL;

            Invoke(new MethodInvoker(this.RefreshResolution));
        }

        void UIPlaybackDlg1_SliderQualityChanged(object sender, SimpleEventArgs e)
        {
            m_nCurrentQuality = (int)e.nParam1;

            Invoke(new MethodInvoker(this.RefreshQuality));
        }

        /// <summary>
        /// Runs every 300 ms and does three jobs in order. It clears the hourglass once its
        /// deadline tick is reached, and it polls an active log download for progress, cancel and
        /// completion. In sync mode it refreshes the frame time, and once at least CLOCK_TIME ms
        /// have passed it sends the committed sync time to every playback as UTC file time.
        /// </summary>
        unsafe void timer1_Tick(object sender, EventArgs e)
        {
            if (m_bHourglassAutoHide)
            {
                uint nTime = Module1.GetTickCount();
                if (nTime >= m_nHourglassAutoHideTime)
                {
                    m_bHourglassAutoHide = false;
                    m_bShowHourglass = false;
                }
            }

            if (m_bDownloadingLog)
            {
                m_pProgressForm.SetProgress(*m_pCurrentProgress);

                // Cancel only requests an abort; the form stays visible until IsDownloading
                // returns false.
                if (m_pProgressForm.bWasCancelled())
                    Module1.AbortDownload(m_pMultiPlaybackViewer);
                if (!Module1.IsDownloading(m_pMultiPlaybackViewer))
                {
                    m_bDownloadingLog = false;
                    m_pProgressForm.Hide();
                    UIPlaybackDlg1.Enabled = true;
                }
            }
            
            if (m_bSyncMode)
            {
                RefreshFrameTime();
                if (UpdateSyncTimeVar(CLOCK_TIME, true))
                    Module1.SetAllPlaybackSyncTime(m_pMultiPlaybackViewer, Module1.GetUtcFileTime(m_pSyncTime));
            }
        }

        void UIPlaybackDlg1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refresh downloads the current day's log again, asynchronously and with a progress form.
        /// </summary>
        unsafe void UIPlaybackDlg1_ButtonRefresh(object sender, EventArgs e)
        {
            RequestLogFile(m_pCurrentDay, true, false, true, true);
        }

        /// <summary>
        /// A filter change only reformats the loaded log; bDayChanged is false, so nothing is
        /// downloaded.
        /// </summary>
        unsafe void UIPlaybackDlg1_FilterChanged(object sender, EventArgs e)
        {
            RequestLogFile(m_pCurrentDay, true, false, true, false);
        }

        /// <summary>
        /// Makes the new position active. If it has no camera it stops there and leaves the
        /// dialog's camera info unchanged. In group mode playback is paused and a log reload is
        /// flagged, because the position's camera can be on another server.
        /// </summary>
        unsafe void UIPlaybackDlg1_WndPosChanged(object sender, SimpleEventArgs e)
        {
            int camidx;
            m_nWndPos = (int)e.nParam1;
            Module1.SetActivePosition(m_pMultiPlaybackViewer, m_nWndPos);
            camidx = m_nCamIdx[m_nWndPos];
            if (camidx == -1)
                return;
            UIPlaybackDlg1.SetMainCameraNo(m_pCameraElement[camidx].nCamNo);
            FillCameraInfo();
            if (m_bGroupMode)
            {
                ExecuteButtonPlayback((int)EBtn._BTN_PAUSE, 0);
                UIPlaybackDlg1.Pause();
                m_bMustReloadLog = true;
            }
        }

        /// <summary>
        /// Stops the sync clock before the user picks a new time. Committing first keeps the
        /// elapsed time, and speed 0 with a pause command freezes every playback.
        /// </summary>
        unsafe void UIPlaybackDlg1_PrepareDateTimeChange(object sender, EventArgs e)
        {
            if (!ValidateConnection())
                return;
            UpdateSyncTimeVar(0, true);
            m_nSyncSpeed = 0;
            Module1.SendSpeedCommandToAll(m_pMultiPlaybackViewer, (int)EBtn._BTN_PAUSE, m_nSyncSpeed);
        }

        void PlaybackForm_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        void PlaybackForm_ResizeBegin(object sender, EventArgs e)
        {
            m_bResizeBeginned = true;
            UIPlaybackDlg1.ResizeBegin();
        }

        /// <summary>
        /// Resizes the videos before clearing the flag, so ResizeInternal skips them until the drag
        /// has ended.
        /// </summary>
        void PlaybackForm_ResizeEnd(object sender, EventArgs e)
        {
            UIPlaybackDlg1.ResizeEnd();
            ResizeAllVideos();
            m_bResizeBeginned = false;
        }

        /// <summary>
        /// Finds the table index for the camera number clicked in the log. Without a break the last
        /// match wins; for example, cameras numbered 2, 5, 5 give index 2 for number 5. Unknown
        /// numbers are ignored.
        /// </summary>
        unsafe void UIPlaybackDlg1_CameraSwitchFromLog(object sender, SimpleEventArgs e)
        {
            int nCamIdxTarget = -1;
            int nNoCamTarget = (int)e.nParam1;

            for (int i = 0; i < m_nCameraCount; ++i)
            {
                if (m_pCameraElement[i].nCamNo == nNoCamTarget)
                {
                    nCamIdxTarget = i;
                }
            }
            if (nCamIdxTarget == -1)
                return;

            UIPlaybackDlg1.SelectCamera(m_nWndPos, nCamIdxTarget);
            UIPlaybackDlg1.SetMainCameraNo(m_pCameraElement[nCamIdxTarget].nCamNo);

            InvokeSwitchCamera(nCamIdxTarget);
        }

        /// <summary>
        /// ReleaseResources runs inside try so base.Dispose still runs if it throws. On the
        /// finalizer path only the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

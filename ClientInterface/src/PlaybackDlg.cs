/*
 * A user control for reviewing recorded video: a split view of up to four video windows, a slider
 * covering one local day, player and split buttons, a camera selector, and a side panel for the
 * log and settings. Actions from the child controls are mostly re-raised unchanged as this
 * control's own events for the host. The host pushes playback times, names and settings back in
 * through the public methods. The current local day, the time zone and the m_bScrolling flag are
 * shared by those paths: day changes, event picks and slider drags set m_bScrolling so incoming
 * playback times cannot move the slider, and each reports the chosen position through
 * DateTimeChanged in milliseconds from local midnight. ResizeInternal lays everything out from the
 * outer size, and a 100 ms timer restores the steady playback icon after a temporary one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalraRo;
using GarneNix;
using SolreNor;

namespace ClientInterface
{
	public class PlaybackDlg : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Number of video windows. It sizes m_sServerName and is the bound for every window index
		/// checked in SelectCamera, SetServerName and the split window click handler, so any window
		/// position that passes those checks lies in 0 to 3.
		/// </summary>
		private const int MAX_WND_COUNT = 4;

		private System.ComponentModel.IContainer components = null;

		private Panel panelTop;
		private Panel panelBottom;
		private Panel panelRight;
		private PlaybackPanel playbackPanel1;
		private Label labelTime;
		private Panel panelBottomRight;
		private PlaybackScreenshotWnd ScreenshotWnd1;
		private Panel panelVideoNotAvailable;
		private Label labelVideoNotAvailable;
		private VideoSplitWnd videoSplitWnd1;
		private VideoWndDecoration videoWndDecoration1;
		private Timer timer1;
		/// <summary>
		/// Used by LoadOemSkin to find the captions file and apply its strings to the child
		/// controls.
		/// </summary>
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
		/// <summary>
		/// The local day the slider covers. Day changes set only its Year, Month and Day.
		/// SetUtcSliderTime replaces the whole value from the playback time.
		/// </summary>
		private SYSTEMTIME m_oCurrentLocalDay = new SYSTEMTIME();
		/// <summary>
		/// Starts as the machine's zone and can be replaced by SetTimeZoneInfo. It is used for
		/// every UTC to local conversion and for the day length behind the slider range.
		/// </summary>
		private TIME_ZONE_INFORMATION m_oTimeZoneInfo = new TIME_ZONE_INFORMATION();
		private GalraRo.VstButtonV02 BtnClose;
		private GalraRo.VstSliderV01 Slider1;
		/// <summary>
		/// Index of the selected video window. It starts at 0, matching the window selected in
		/// PlaybackDlg_Load, and is only ever assigned values already checked against
		/// MAX_WND_COUNT.
		/// </summary>
		private int m_nWndPos;
		/// <summary>
		/// True while a drag, a day change or an event pick is choosing a position. While it is
		/// set, SetUtcSliderTime and the window time labels ignore incoming times.
		/// </summary>
		private bool m_bScrolling;
		private bool m_bVideoNotAvailable;
		private GalraRo.SplitButtons splitButtons1;
		private GalraRo.PlayerButtons playerButtons1;
		private GalraRo.MultiCameraSelector multiCameraSelector1;
		/// <summary>
		/// Last steady icon (0 to 3) given to SetIconAndSpeed. timer1_Tick puts it back after a
		/// temporary icon.
		/// </summary>
		private int m_nCurrentPlaybackIcon;
		/// <summary>
		/// Milliseconds counted by timer1_Tick since the last temporary icon. It is reset to 0 when
		/// a new one is shown.
		/// </summary>
		private int m_nResetPlaybackIconCounter;
		private bool m_bMustResetPlaybackIcon;
		/// <summary>
		/// One server name per window, indexed by window position, so the side panel can be given
		/// the selected window's name on every selection change.
		/// </summary>
		private string[] m_sServerName = new string[MAX_WND_COUNT];

		/// <summary>
		/// Host-facing events. Each is raised through its matching virtual On method below, mostly
		/// with the child control's arguments passed on unchanged.
		/// </summary>
		public event EventHandler ButtonClose;
		public event EventHandler ButtonExportVideo;
		public event EventHandler ButtonExportImage;
		public event SimpleEventHandler ButtonImageMove;
		public event SimpleEventHandler ButtonCamera;
		public event EventHandler ButtonRefresh;
		public event EventHandler FilterChanged;
		public event SimpleEventHandler CheckShowDetectionBoxes;
		public event SimpleEventHandler CheckShowTimestamp;
		public event SimpleEventHandler ComboResolutionChanged;
		/// <summary>
		/// Raised once at the start of a slider drag, before the final position arrives through
		/// DateTimeChanged.
		/// </summary>
		public event EventHandler PrepareDateTimeChange;
		/// <summary>
		/// Carries the local day and a time in milliseconds from local midnight. It is raised for
		/// event picks, day changes and the end of a slider drag.
		/// </summary>
		public event DayTimeEventHandler DateTimeChanged;
		public event SimpleEventHandler ButtonPlayback;
		public event SimpleEventHandler ScreenshotVisibilityChanged;
		public event PositionEventHandler ScreenshotWndRectDrawn;
		public event PositionEventHandler ScreenshotWndRightClick;
		public event SimpleEventHandler SliderQualityChanged;
		public event SimpleEventHandler SplitChanged;
		public event SimpleEventHandler WndPosChanged;
		public event SimpleEventHandler CameraSwitchFromLog;

		public PlaybackDlg()
		{
			// Starts every window with an empty server name, so UpdateServerName has a string to
			// pass before any SetServerName call.
			for(int i = 0; i < MAX_WND_COUNT; i++)
			{
				m_sServerName[i] = "";
			}

			InitializeComponent();

			// Local time zone by default; SetTimeZoneInfo replaces it for the slider, labels and
			// panel.
			NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);
			m_bScrolling = false;
		}

		/// <summary>
		/// Disposing components also disposes timer1, the only component registered with that
		/// container here. The child controls are disposed through base.Dispose as members of
		/// Controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The locations and sizes here are only a starting point, because
		/// ResizeInternal and the two panel Resize handlers recompute them on load and on every
		/// resize. Controls added earlier to this.Controls sit above later ones, so panelBottom is
		/// frontmost and videoWndDecoration1, added last, lies behind the split window it frames.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelTop = new System.Windows.Forms.Panel();
			this.multiCameraSelector1 = new GalraRo.MultiCameraSelector();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.splitButtons1 = new GalraRo.SplitButtons();
			this.playerButtons1 = new GalraRo.PlayerButtons();
			this.Slider1 = new GalraRo.VstSliderV01();
			this.labelTime = new System.Windows.Forms.Label();
			this.panelRight = new System.Windows.Forms.Panel();
			this.playbackPanel1 = new ClientInterface.PlaybackPanel();
			this.panelBottomRight = new System.Windows.Forms.Panel();
			this.BtnClose = new GalraRo.VstButtonV02();
			this.panelVideoNotAvailable = new System.Windows.Forms.Panel();
			this.labelVideoNotAvailable = new System.Windows.Forms.Label();
			this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
			this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ScreenshotWnd1 = new ClientInterface.PlaybackScreenshotWnd();
			this.panelTop.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelBottomRight.SuspendLayout();
			this.panelVideoNotAvailable.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.multiCameraSelector1);
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(774, 39);
			this.panelTop.TabIndex = 4;
			// 
			// multiCameraSelector1
			// 
			this.multiCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.multiCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.multiCameraSelector1.Location = new System.Drawing.Point(6, 5);
			this.multiCameraSelector1.Name = "multiCameraSelector1";
			this.multiCameraSelector1.Size = new System.Drawing.Size(616, 36);
			this.multiCameraSelector1.TabIndex = 1;
			this.multiCameraSelector1.ButtonCamera += new GalraRo.MultiCameraSelector.ButtonCameraHandler(this.multiCameraSelector1_ButtonCamera);
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.splitButtons1);
			this.panelBottom.Controls.Add(this.playerButtons1);
			this.panelBottom.Controls.Add(this.Slider1);
			this.panelBottom.Controls.Add(this.labelTime);
			this.panelBottom.Location = new System.Drawing.Point(0, 659);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(702, 90);
			this.panelBottom.TabIndex = 5;
			this.panelBottom.Resize += new System.EventHandler(this.panelBottom_Resize);
			// 
			// splitButtons1
			// 
			this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.splitButtons1.ButtonMultiVisible = false;
			this.splitButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.splitButtons1.Location = new System.Drawing.Point(3, 46);
			this.splitButtons1.Name = "splitButtons1";
			this.splitButtons1.Size = new System.Drawing.Size(94, 43);
			this.splitButtons1.TabIndex = 3;
			this.splitButtons1.Load += new System.EventHandler(this.splitButtons1_Load);
			this.splitButtons1.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons1_SplitChanged);
			// 
			// playerButtons1
			// 
			this.playerButtons1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.playerButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playerButtons1.Location = new System.Drawing.Point(150, 46);
			this.playerButtons1.Name = "playerButtons1";
			this.playerButtons1.Size = new System.Drawing.Size(294, 43);
			this.playerButtons1.TabIndex = 0;
			this.playerButtons1.PlayerButton += new GalraRo.PlayerButtons.PlayerButtonHandler(this.playerButtons1_PlayerButton);
			// 
			// Slider1
			// 
			this.Slider1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Slider1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Slider1.Location = new System.Drawing.Point(16, 16);
			this.Slider1.MaximumSize = new System.Drawing.Size(9999, 9999);
			this.Slider1.MinimumSize = new System.Drawing.Size(18, 28);
			this.Slider1.Name = "Slider1";
			this.Slider1.ShowCaption = false;
			this.Slider1.ShowCaptionPercentSign = false;
			this.Slider1.Size = new System.Drawing.Size(421, 28);
			this.Slider1.TabIndex = 5;
			this.Slider1.Value = 50;
			this.Slider1.ValueChanged += this.Slider1_ValueChanged;
			this.Slider1.Scrolling += this.Slider1_Scrolling;
			// 
			// labelTime
			// 
			this.labelTime.AutoSize = true;
			this.labelTime.ForeColor = System.Drawing.Color.White;
			this.labelTime.Location = new System.Drawing.Point(155, 0);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(85, 16);
			this.labelTime.TabIndex = 2;
			this.labelTime.Text = "00:00:00.000";
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.playbackPanel1);
			this.panelRight.Location = new System.Drawing.Point(928, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(382, 565);
			this.panelRight.TabIndex = 7;
			this.panelRight.Resize += new System.EventHandler(this.panelRight_Resize);
			// 
			// playbackPanel1
			// 
			this.playbackPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.playbackPanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playbackPanel1.Location = new System.Drawing.Point(3, 3);
			this.playbackPanel1.Name = "playbackPanel1";
			this.playbackPanel1.Size = new System.Drawing.Size(376, 550);
			this.playbackPanel1.TabIndex = 4;
			this.playbackPanel1.CheckShowDetectionBoxes += this.playbackPanel1_CheckShowDetectionBoxes;
			this.playbackPanel1.ButtonRefresh += new System.EventHandler(this.playbackPanel1_ButtonRefresh);
			this.playbackPanel1.SliderQualityChanged += this.playbackPanel1_SliderQualityChanged;
			this.playbackPanel1.ButtonImageMove += this.playbackPanel1_ButtonImageMove;
			this.playbackPanel1.ComboResolutionChanged += this.playbackPanel1_ComboResolutionChanged;
			this.playbackPanel1.CheckShowTimestamp += this.playbackPanel1_CheckShowTimestamp;
			this.playbackPanel1.ButtonExportVideo += new System.EventHandler(this.playbackPanel1_ButtonExportVideo);
			this.playbackPanel1.PanelChanged += this.playbackPanel1_PanelChanged;
			this.playbackPanel1.ButtonExportImage += new System.EventHandler(this.playbackPanel1_ButtonExportImage);
			this.playbackPanel1.DayChanged += this.playbackPanel1_DayChanged;
			this.playbackPanel1.FilterChanged += new System.EventHandler(this.playbackPanel1_FilterChanged);
			this.playbackPanel1.CameraSwitchFromLog += this.playbackPanel1_CameraSwitchFromLog;
			this.playbackPanel1.EventSelected += this.playbackPanel1_EventSelected;
			// 
			// panelBottomRight
			// 
			this.panelBottomRight.Controls.Add(this.BtnClose);
			this.panelBottomRight.Location = new System.Drawing.Point(1170, 659);
			this.panelBottomRight.Name = "panelBottomRight";
			this.panelBottomRight.Size = new System.Drawing.Size(121, 42);
			this.panelBottomRight.TabIndex = 8;
			// 
			// BtnClose
			// 
			this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnClose.CustomInt1 = 0;
			this.BtnClose.CustomInt2 = 0;
			this.BtnClose.CustomInt3 = 0;
			this.BtnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnClose.Location = new System.Drawing.Point(26, 1);
			this.BtnClose.Margin = new System.Windows.Forms.Padding(2);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new System.Drawing.Size(90, 38);
			this.BtnClose.TabIndex = 23;
			this.BtnClose.Tag = "BTN_CLOSE";
			this.BtnClose.Text = "Close";
			this.BtnClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnClose.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnClose_ButtonClick);
			// 
			// panelVideoNotAvailable
			// 
			this.panelVideoNotAvailable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.panelVideoNotAvailable.Controls.Add(this.labelVideoNotAvailable);
			this.panelVideoNotAvailable.Location = new System.Drawing.Point(112, 403);
			this.panelVideoNotAvailable.Name = "panelVideoNotAvailable";
			this.panelVideoNotAvailable.Size = new System.Drawing.Size(335, 162);
			this.panelVideoNotAvailable.TabIndex = 10;
			// 
			// labelVideoNotAvailable
			// 
			this.labelVideoNotAvailable.AutoSize = true;
			this.labelVideoNotAvailable.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelVideoNotAvailable.ForeColor = System.Drawing.Color.White;
			this.labelVideoNotAvailable.Location = new System.Drawing.Point(76, 89);
			this.labelVideoNotAvailable.Name = "labelVideoNotAvailable";
			this.labelVideoNotAvailable.Size = new System.Drawing.Size(170, 23);
			this.labelVideoNotAvailable.TabIndex = 0;
			this.labelVideoNotAvailable.Tag = "LB_VIDEO_NOT_AVAILABLE";
			this.labelVideoNotAvailable.Text = "Video Not Available";
			// 
			// videoSplitWnd1
			// 
			this.videoSplitWnd1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.videoSplitWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoSplitWnd1.Location = new System.Drawing.Point(268, 115);
			this.videoSplitWnd1.Name = "videoSplitWnd1";
			this.videoSplitWnd1.Size = new System.Drawing.Size(413, 267);
			this.videoSplitWnd1.TabIndex = 11;
			this.videoSplitWnd1.Load += new System.EventHandler(this.videoSplitWnd1_Load);
			this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
			this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
			// 
			// videoWndDecoration1
			// 
			this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoWndDecoration1.Location = new System.Drawing.Point(0, 44);
			this.videoWndDecoration1.Name = "videoWndDecoration1";
			this.videoWndDecoration1.Size = new System.Drawing.Size(504, 325);
			this.videoWndDecoration1.TabIndex = 12;
			this.videoWndDecoration1.ThicknessStyle = 0;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ScreenshotWnd1
			// 
			this.ScreenshotWnd1.BackColor = System.Drawing.Color.Black;
			this.ScreenshotWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ScreenshotWnd1.Location = new System.Drawing.Point(469, 403);
			this.ScreenshotWnd1.Name = "ScreenshotWnd1";
			this.ScreenshotWnd1.Size = new System.Drawing.Size(242, 159);
			this.ScreenshotWnd1.TabIndex = 9;
			this.ScreenshotWnd1.ScreenshotWndRightClick += this.ScreenshotWnd1_ScreenshotWndRightClick;
			this.ScreenshotWnd1.ScreenshotWndRectDrawn += this.ScreenshotWnd1_ScreenshotWndRectDrawn;
			// 
			// PlaybackDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelVideoNotAvailable);
			this.Controls.Add(this.videoSplitWnd1);
			this.Controls.Add(this.ScreenshotWnd1);
			this.Controls.Add(this.panelBottomRight);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.videoWndDecoration1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimumSize = new System.Drawing.Size(600, 412);
			this.Name = "PlaybackDlg";
			this.Size = new System.Drawing.Size(1393, 788);
			this.Load += new System.EventHandler(this.PlaybackDlg_Load);
			this.Resize += new System.EventHandler(this.PlaybackDlg_Resize);
			this.panelTop.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			this.panelRight.ResumeLayout(false);
			this.panelBottomRight.ResumeLayout(false);
			this.panelVideoNotAvailable.ResumeLayout(false);
			this.panelVideoNotAvailable.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Each On method raises its event only when a handler is attached, so a control with no
		/// subscribers raises nothing. They are virtual, so a derived control can intercept a
		/// notification before the host sees it.
		/// </summary>
		protected virtual void OnButtonClose(EventArgs e)
		{
			if(ButtonClose != null)
				ButtonClose(this, e);
		}

		protected virtual void OnButtonExportVideo(EventArgs e)
		{
			if(ButtonExportVideo != null)
				ButtonExportVideo(this, e);
		}

		protected virtual void OnButtonExportImage(EventArgs e)
		{
			if(ButtonExportImage != null)
				ButtonExportImage(this, e);
		}

		protected virtual void OnButtonImageMove(SimpleEventArgs e)
		{
			if(ButtonImageMove != null)
				ButtonImageMove(this, e);
		}

		protected virtual void OnButtonCamera(SimpleEventArgs e)
		{
			if(ButtonCamera != null)
				ButtonCamera(this, e);
		}

		protected virtual void OnButtonRefresh(EventArgs e)
		{
			if(ButtonRefresh != null)
				ButtonRefresh(this, e);
		}

		protected virtual void OnFilterChanged(EventArgs e)
		{
			if(FilterChanged != null)
				FilterChanged(this, e);
		}

		protected virtual void OnCheckShowDetectionBoxes(SimpleEventArgs e)
		{
			if(CheckShowDetectionBoxes != null)
				CheckShowDetectionBoxes(this, e);
		}

		protected virtual void OnCheckShowTimestamp(SimpleEventArgs e)
		{
			if(CheckShowTimestamp != null)
				CheckShowTimestamp(this, e);
		}

		protected virtual void OnComboResolutionChanged(SimpleEventArgs e)
		{
			if(ComboResolutionChanged != null)
				ComboResolutionChanged(this, e);
		}

		protected virtual void OnPrepareDateTimeChange(EventArgs e)
		{
			if(PrepareDateTimeChange != null)
				PrepareDateTimeChange(this, e);
		}

		/// <summary>
		/// Receives the day and millisecond position built by the event, day and slider handlers.
		/// </summary>
		protected virtual void OnDateTimeChanged(DayTimeEventArgs e)
		{
			if(DateTimeChanged != null)
				DateTimeChanged(this, e);
		}

		/// <summary>
		/// The arguments carry an icon number and a speed, in the same order that SetIconAndSpeed
		/// takes them.
		/// </summary>
		protected virtual void OnButtonPlayback(SimpleEventArgs e)
		{
			if(ButtonPlayback != null)
				ButtonPlayback(this, e);
		}

		protected virtual void OnScreenshotVisibilityChanged(SimpleEventArgs e)
		{
			if(ScreenshotVisibilityChanged != null)
				ScreenshotVisibilityChanged(this, e);
		}

		protected virtual void OnScreenshotWndRectDrawn(PositionEventArgs e)
		{
			if(ScreenshotWndRectDrawn != null)
				ScreenshotWndRectDrawn(this, e);
		}

		protected virtual void OnScreenshotWndRightClick(PositionEventArgs e)
		{
			if(ScreenshotWndRightClick != null)
				ScreenshotWndRightClick(this, e);
		}

		protected virtual void OnSliderQualityChanged(SimpleEventArgs e)
		{
			if(SliderQualityChanged != null)
				SliderQualityChanged(this, e);
		}

		protected virtual void OnSplitChanged(SimpleEventArgs e)
		{
			if(SplitChanged != null)
				SplitChanged(this, e);
		}

		protected virtual void OnWndPosChanged(SimpleEventArgs e)
		{
			if(WndPosChanged != null)
				WndPosChanged(this, e);
		}

		protected virtual void OnCameraSwitchFromLog(SimpleEventArgs e)
		{
			if(CameraSwitchFromLog != null)
				CameraSwitchFromLog(this, e);
		}

		private void PlaybackDlg_Load(object sender, EventArgs e)
		{
			// The split window is given all four windows, starts in view mode 0 and has window 0
			// selected. This matches the initial m_nWndPos of 0.
			videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
			videoSplitWnd1.SetViewMode(0);
			videoSplitWnd1.SelectCamera(0);

			// Each window is set to cursor 0, with its selection rectangle off and its live label
			// hidden.
			for(int i = 0; i < MAX_WND_COUNT; i++)
			{
				videoSplitWnd1.SelectMouseCursor(i, 0);
				videoSplitWnd1.EnableSelectionRect(i, 0);
				videoSplitWnd1.ShowLabelLive(i, false);
			}

			// The screenshot window is brought forward first and the not-available panel after it.
			// Both share one rectangle, so the panel ends on top.
			ScreenshotWnd1.Visible = false;
			ScreenshotWnd1.BringToFront();

			multiCameraSelector1.EnableUnselect(true);
			panelTop.Location = new Point(0, 0);

			// Sets the slider range for today before anything reads Slider1.Value. Its
			// PauseInternal(false) sets the buttons and icons without raising ButtonPlayback.
			SetDateToday();
			ShowVideoNotAvailable(false);
			panelVideoNotAvailable.BringToFront();

			SelectCameraCount(1);
			SetCameraName(0, "Dehors");
			// Because m_nWndPos is still 0, this also passes the name to the side panel.
			SetServerName(0, "Serv1");
			SetGroupMode(false);

			// Lays the controls out for the real size, replacing the designer positions.
			ResizeInternal();

			// The interval must stay at 100 because timer1_Tick adds a fixed 100 per tick to count
			// elapsed milliseconds.
			timer1.Interval = 100;
			timer1.Start();
		}

		/// <summary>
		/// Disposes only the split window. The other child controls are left to this control's own
		/// Dispose.
		/// </summary>
		public void Cleanup()
		{
			videoSplitWnd1.Dispose();
		}

		/// <summary>
		/// The not-available panel is hidden during a resize. ResizeEnd restores it from
		/// m_bVideoNotAvailable, which is why that flag is kept separately from Visible.
		/// </summary>
		public void ResizeBegin()
		{
			videoSplitWnd1.ResizeBegin();
			panelVideoNotAvailable.Visible = false;
		}

		public void ResizeEnd()
		{
			// The panel goes back to the last value given to ShowVideoNotAvailable, not to
			// whatever Visible held before ResizeBegin.
			videoSplitWnd1.ResizeEnd();
			panelVideoNotAvailable.Visible = m_bVideoNotAvailable;
		}

		private void PlaybackDlg_Resize(object sender, EventArgs e)
		{
			ResizeInternal();
		}

		/// <summary>
		/// The order of steps matters. panelRight and panelBottom are sized first because the
		/// decoration's size uses them, the decoration is placed before its video rectangle is
		/// read, and the split window is placed before the screenshot window, which the
		/// not-available panel and label copy. At the designer size of 1393 by 788, with panelRight
		/// 382 wide and panelTop 39 and panelBottom 90 high, the decoration sits at (0, 39) and is
		/// 1011 by 659. Setting panelRight.Height and panelBottom.Width here also fires their
		/// Resize handlers.
		/// </summary>
		private void ResizeInternal()
		{
			panelRight.Left = this.Width - panelRight.Width;
			panelRight.Height = this.Height;
			panelTop.Width = this.Width;
			panelBottom.Top = this.Height - panelBottom.Height;
			panelBottom.Width = this.Width - panelRight.Width;
			panelBottomRight.Location = new Point(this.Width - panelBottomRight.Width, this.Height - panelBottomRight.Height);

			videoWndDecoration1.Location = new Point(0, panelTop.Height);
			videoWndDecoration1.Size = new Size(this.Width - panelRight.Width, this.Height - panelTop.Height - panelBottom.Height);

			// The split window is grown by 1 pixel on every side beyond the decoration's video
			// rectangle, so it overlaps the decoration's inner edge.
			Rectangle oVideoRect = videoWndDecoration1.GetVideoWndRectangle();
			// The rectangle is moved into this control's coordinates by adding the decoration's
			// location.
			oVideoRect.X += videoWndDecoration1.Location.X - 1;
			oVideoRect.Y += videoWndDecoration1.Location.Y - 1;
			oVideoRect.Width += 2;
			oVideoRect.Height += 2;
			videoSplitWnd1.Location = oVideoRect.Location;
			videoSplitWnd1.Size = oVideoRect.Size;

			// Inset 3 px on left and right, 18 px at the top and 3 px at the bottom (21 = 18 + 3)
			// inside the split window.
			ScreenshotWnd1.Location = new Point(videoSplitWnd1.Left + 3, videoSplitWnd1.Top + 18);
			ScreenshotWnd1.Size = new Size(videoSplitWnd1.Width - 6, videoSplitWnd1.Height - 21);

			panelVideoNotAvailable.Location = ScreenshotWnd1.Location;
			panelVideoNotAvailable.Size = ScreenshotWnd1.Size;

			// Centres the label with integer division: a 600 px window and a 170 px label give 300
			// - 85 = 215.
			int nLabelX = ScreenshotWnd1.Width / 2 - labelVideoNotAvailable.Width / 2;
			int nLabelY = ScreenshotWnd1.Height / 2 - labelVideoNotAvailable.Height / 2;
			labelVideoNotAvailable.Location = new Point(nLabelX, nLabelY);
		}

		/// <summary>
		/// Runs when ResizeInternal sets panelRight.Height. A panel of 382 by 788 gives a log panel
		/// of 376 by 785.
		/// </summary>
		private void panelRight_Resize(object sender, EventArgs e)
		{
			// 3 px margin on the left, right and top of the log panel; none at the bottom.
			playbackPanel1.Location = new Point(3, 3);
			playbackPanel1.Size = new Size(panelRight.Width - 6, panelRight.Height - 3);
		}

		/// <summary>
		/// Runs when ResizeInternal sets panelBottom.Width. At a width of 1011 the slider is 979
		/// wide. The player buttons go to 505 - 147 = 358, which clears the minimum of 3 + 94 + 10
		/// = 107. At a width of 200 the centred value of -47 is pushed up to 107.
		/// </summary>
		private void panelBottom_Resize(object sender, EventArgs e)
		{
			// The slider has a 16 px margin on each side (Left 16, width minus 32) and never goes
			// below 50 px.
			int nSliderWidth = panelBottom.Width - 32;
			if(nSliderWidth < 50)
				nSliderWidth = 50;
			Slider1.Width = nSliderWidth;

			// The player buttons are centred, but are pushed right to stay 10 px clear of the
			// split buttons on narrow widths.
			int nPlayerLeft = panelBottom.Width / 2 - playerButtons1.Width / 2;
			int nMinLeft = splitButtons1.Left + splitButtons1.Width + 10;
			if(nPlayerLeft < nMinLeft)
				nPlayerLeft = nMinLeft;
			playerButtons1.Left = nPlayerLeft;

			// Puts the time label 35 px left of the panel's centre, so 1011 gives 470.
			labelTime.Left = panelBottom.Width / 2 - 35;
		}

		public void SetCheckShowTimestamp(bool bShow)
		{
			playbackPanel1.SetCheckShowTimestamp(bShow);
		}

		public bool GetCheckShowTimestamp()
		{
			return playbackPanel1.GetCheckShowTimestamp();
		}

		public void SetCheckShowDetectionBoxes(bool bShow)
		{
			playbackPanel1.SetCheckShowDetectionBoxes(bShow);
		}

		public bool GetCheckShowDetectionBoxes()
		{
			return playbackPanel1.GetCheckShowDetectionBoxes();
		}

		public int GetBigVideoWnd(int nCamera)
		{
			return (int)videoSplitWnd1.GetVideoWnd(nCamera);
		}

		public int GetSmallVideoWnd(int nCamera)
		{
			return 0;
		}

		public int GetScreenshotWnd()
		{
			return ScreenshotWnd1.GetScreenshotWnd();
		}

		public void SetUtcSliderTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			// The parts form a UTC SYSTEMTIME. The conversion below turns it into local time with
			// m_oTimeZoneInfo.
			SYSTEMTIME oUtcTime = new SYSTEMTIME();
			DateTimeTools.InitSystemTime(ref oUtcTime, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);

			// While the user drags the slider, or a day or event change is in progress,
			// m_bScrolling is true. Playback time reports are then ignored so they cannot
			// overwrite the position being chosen.
			if(!m_bScrolling)
			{
				string sTime = "";
				long nElapsedSeconds = 0;
				DateTime oLocalDate = new DateTime();
				DateTimeTools.GetTimeStringAndElapsedSecondsAndLocalDate(ref oUtcTime, ref sTime, ref nElapsedSeconds, ref oLocalDate, ref m_oTimeZoneInfo);

				labelTime.Text = sTime;
				// The slider holds whole seconds from local midnight, so a local time of
				// 13:02:03.250 puts it at 46923. The milliseconds go separately to the panel.
				Slider1.Value = (int)nElapsedSeconds;
				playbackPanel1.SyncWithTime(ref oLocalDate, nElapsedSeconds, nMilliseconds);
				// Playback that runs past local midnight moves m_oCurrentLocalDay forward here.
				// This happens without going through playbackPanel1_DayChanged.
				DateTimeTools.DateTimeToSystemTime(ref oLocalDate, ref m_oCurrentLocalDay);
			}
		}

		public void ShowUtcCameraTime(int nCamera, bool bShow)
		{
			videoSplitWnd1.ShowLabelTime(nCamera, bShow);
		}

		public void SetUtcCameraTime(int nCamera, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			SYSTEMTIME oUtcTime = new SYSTEMTIME();
			DateTimeTools.InitSystemTime(ref oUtcTime, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);

			// The frame time for the selected window is passed on even while scrolling. Only the
			// per-window time label waits for scrolling to end.
			if(nCamera == m_nWndPos)
				playbackPanel1.SetUtcFrameTime(ref oUtcTime);

			if(!m_bScrolling)
			{
				string sTime = "";
				long nElapsedSeconds = 0;
				DateTime oLocalDate = new DateTime();
				DateTimeTools.GetTimeStringAndElapsedSecondsAndLocalDate(ref oUtcTime, ref sTime, ref nElapsedSeconds, ref oLocalDate, ref m_oTimeZoneInfo);
				// Only the time string is needed for the per-window label.
				videoSplitWnd1.SetLabelTime(nCamera, sTime);
			}
		}

		public void ShowSpeed(int nCamera, bool bShow)
		{
			videoSplitWnd1.ShowSpeed(nCamera, bShow);
		}

		public void ShowPlaybackIcon(int nCamera, bool bShow)
		{
			videoSplitWnd1.ShowPlaybackIcon(nCamera, bShow);
		}

		/// <summary>
		/// Same sequence as playbackPanel1_DayChanged, but no Pause or DateTimeChanged event is
		/// raised.
		/// </summary>
		public void SetDateToday()
		{
			// Pauses only when no scroll is under way, as in playbackPanel1_DayChanged.
			if(!m_bScrolling)
				PauseInternal(false);

			m_bScrolling = true;

			// Only the date fields are replaced; the time fields of m_oCurrentLocalDay keep their
			// earlier values.
			DateTime oToday = DateTime.Today;
			m_oCurrentLocalDay.Year = (short)oToday.Year;
			m_oCurrentLocalDay.Month = (short)oToday.Month;
			m_oCurrentLocalDay.Day = (short)oToday.Day;

			// The range is rebuilt before the label is drawn, since the length of the day comes
			// from the new date.
			UpdateSliderFromDate(ref m_oCurrentLocalDay);
			DisplayTimeFromScrollbar();
			playbackPanel1.SetDateToday();

			m_bScrolling = false;
		}

		public void GetDate(ref int nYear, ref int nMonth, ref int nDay)
		{
			nYear = m_oCurrentLocalDay.Year;
			nMonth = m_oCurrentLocalDay.Month;
			nDay = m_oCurrentLocalDay.Day;
		}

		/// <summary>
		/// nSeconds is the slider position in seconds since the start of the local day.
		/// </summary>
		public void GetDateTime(ref int nYear, ref int nMonth, ref int nDay, ref int nSeconds)
		{
			nYear = m_oCurrentLocalDay.Year;
			nMonth = m_oCurrentLocalDay.Month;
			nDay = m_oCurrentLocalDay.Day;
			nSeconds = Slider1.Value;
		}

		public void GetExportStartUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			playbackPanel1.GetExportStartUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public void GetExportEndUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			playbackPanel1.GetExportEndUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public bool ShowMessageBox(string sTitle, string sDescription, int nIcon)
		{
			return GalraRo.MsgBox.ShowModal(sTitle, sDescription, nIcon, this);
		}

		public void LoadOemSkin(string oPath)
		{
			// Captions are reloaded only if Playback.ini is found under Captions. A relayout
			// follows because the new texts can change label sizes.
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				playbackPanel1.LoadOemSkin(oPath);
				ResizeInternal();
			}
		}

		/// <summary>
		/// The log calls may come from another thread and are marshalled onto the panel's UI
		/// thread.
		/// </summary>
		public void SetLogFileName(string oFileName)
		{
			if(playbackPanel1.InvokeRequired)
			{
				// The delegate calls this same method on the panel's thread, where InvokeRequired
				// is false, so the call falls through to the real work. Invoke blocks the caller
				// until it finishes.
				playbackPanel1.Invoke(new MethodInvoker(delegate { SetLogFileName(oFileName); }));
				return;
			}

			// The log is opened for the day currently shown, not for today.
			playbackPanel1.SetLogFile(ref oFileName, m_oCurrentLocalDay.Year, m_oCurrentLocalDay.Month, m_oCurrentLocalDay.Day);
		}

		public void ClearLogFile(int nMsgNo)
		{
			if(playbackPanel1.InvokeRequired)
			{
				playbackPanel1.Invoke(new MethodInvoker(delegate { ClearLogFile(nMsgNo); }));
				return;
			}

			playbackPanel1.ClearLogFile(nMsgNo);
		}

		public bool LoadLogFileBegin()
		{
			if(playbackPanel1.InvokeRequired)
			{
				bool bResult = false;
				// Invoke is synchronous, so bResult is set before it is returned.
				playbackPanel1.Invoke(new MethodInvoker(delegate { bResult = LoadLogFileBegin(); }));
				return bResult;
			}

			return playbackPanel1.LoadLogFileBegin();
		}

		/// <summary>
		/// Each call is marshalled on its own, so the UI thread can handle other messages between
		/// Continue calls made from a worker thread.
		/// </summary>
		public bool LoadLogFileContinue(int nMaxLinePerCall)
		{
			if(playbackPanel1.InvokeRequired)
			{
				bool bResult = false;
				playbackPanel1.Invoke(new MethodInvoker(delegate { bResult = LoadLogFileContinue(nMaxLinePerCall); }));
				return bResult;
			}

			return playbackPanel1.LoadLogFileContinue(nMaxLinePerCall);
		}

		public void LoadLogFileDone()
		{
			if(playbackPanel1.InvokeRequired)
			{
				playbackPanel1.Invoke(new MethodInvoker(delegate { LoadLogFileDone(); }));
				return;
			}

			playbackPanel1.LoadLogFileDone();
		}

		public void ShowVideoNotAvailable(bool bShow)
		{
			// The flag is kept so ResizeEnd can restore the panel after ResizeBegin has hidden it.
			m_bVideoNotAvailable = bShow;
			panelVideoNotAvailable.Visible = bShow;
		}

		/// <summary>
		/// Does not raise ButtonPlayback, unlike the pauses started from inside the control.
		/// </summary>
		public void Pause()
		{
			PauseInternal(false);
		}

		/// <summary>
		/// Icon 1 is a steady icon, so it becomes m_nCurrentPlaybackIcon. A reset that is still
		/// pending from a temporary icon then also lands on icon 1. The windows get speed 0 and the
		/// event reports speed 1; SetIconAndSpeed shows no speed text for either value.
		/// </summary>
		private void PauseInternal(bool bRaiseEvent)
		{
			playerButtons1.Pause();
			SetIconAndSpeed(1, 0);

			if(bRaiseEvent)
			{
				SimpleEventArgs oArgs = new SimpleEventArgs(1L, 1L);
				OnButtonPlayback(oArgs);
			}
		}

		/// <summary>
		/// m_nWndPos indexes m_sServerName, so out-of-range positions are dropped here to keep it
		/// within 0 to MAX_WND_COUNT - 1.
		/// </summary>
		public void SelectCamera(int nWndPos, int Index)
		{
			if(nWndPos < 0 || nWndPos >= MAX_WND_COUNT)
				return;

			m_nWndPos = nWndPos;
			// Only the selector and the side panel follow. The split window's own selection is
			// left as it is and WndPosChanged is not raised, unlike a click in the split window.
			multiCameraSelector1.SelectCamera(nWndPos, Index);
			UpdateServerName();
		}

		public int GetSelectedWndPos()
		{
			return m_nWndPos;
		}

		public void LockCamera(int Index, bool bLocked)
		{
			multiCameraSelector1.LockCamera(Index, bLocked);
		}

		public void SetCameraType(int Index, int nType)
		{
			videoSplitWnd1.SetCameraType(Index, nType);
		}

		public void SelectCameraCount(int nCount)
		{
			multiCameraSelector1.SelectCameraCount(nCount);
		}

		public void SetCameraName(int nCamera, string oName)
		{
			videoSplitWnd1.SetCameraName(nCamera, oName);
		}

		/// <summary>
		/// Names are kept per window so UpdateServerName can resend the right one whenever the
		/// selected window changes. The panel is updated directly only for the selected window.
		/// </summary>
		public void SetServerName(int nCamera, string oName)
		{
			if(nCamera < 0 || nCamera >= MAX_WND_COUNT)
				return;

			m_sServerName[nCamera] = oName;
			videoSplitWnd1.SetServerName(nCamera, oName);

			if(nCamera == m_nWndPos)
				playbackPanel1.SetServerName(ref oName);
		}

		private void UpdateServerName()
		{
			// Safe to index because every assignment to m_nWndPos is range-checked first.
			playbackPanel1.SetServerName(ref m_sServerName[m_nWndPos]);
		}

		public void SetMainCameraNo(int nCamNo)
		{
			playbackPanel1.SelectCamera(nCamNo);
		}

		public void SetQuality(int nQuality)
		{
			playbackPanel1.SetQuality(nQuality);
		}

		public int GetQuality()
		{
			return playbackPanel1.GetQuality();
		}

		public void SetResolution(int nResolution)
		{
			playbackPanel1.SetResolution(nResolution);
		}

		public int GetResolution()
		{
			return playbackPanel1.GetResolution();
		}

		public void SetScreenshotImageResolution(int nWidth, int nHeight)
		{
			ScreenshotWnd1.SetScreenshotImageResolution(nWidth, nHeight);
		}

		public void SetGroupMode(bool bGroupMode)
		{
			playbackPanel1.SetGroupMode(bGroupMode);
		}

		public void EnableCameraSwitchFromLog(bool bEnable)
		{
			playbackPanel1.EnableCameraSwitchFromLog(bEnable);
		}

		public void SetCameraFilterCheck(int nIndex, bool bChecked)
		{
			playbackPanel1.SetCameraFilterCheck(nIndex, bChecked);
		}

		public void SetSystemFilterCheck(bool bChecked)
		{
			playbackPanel1.SetSystemFilterCheck(bChecked);
		}

		/// <summary>
		/// The slider range and labels pick up the new zone only at the next day change or time
		/// report.
		/// </summary>
		public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
		{
			m_oTimeZoneInfo = oTimeZoneInfo;
			playbackPanel1.SetTimeZoneInfo(ref oTimeZoneInfo);
		}

		private void playbackPanel1_FilterChanged(object sender, EventArgs e)
		{
			OnFilterChanged(e);
		}

		private void playbackPanel1_CheckShowDetectionBoxes(object sender, SimpleEventArgs e)
		{
			OnCheckShowDetectionBoxes(e);
		}

		private void playbackPanel1_CheckShowTimestamp(object sender, SimpleEventArgs e)
		{
			OnCheckShowTimestamp(e);
		}

		/// <summary>
		/// The range is zero-based, so a day of 86400 seconds gives 0 to 86399. The length comes
		/// from DateTimeTools using m_oTimeZoneInfo, so it is recomputed on every day change.
		/// </summary>
		private void UpdateSliderFromDate(ref SYSTEMTIME oLocalDate)
		{
			long nSecondsInDay = DateTimeTools.GetSecondsInDate(ref oLocalDate, ref m_oTimeZoneInfo);
			Slider1.Minimum = 0;
			Slider1.Maximum = (int)(nSecondsInDay - 1);
		}

		private void DisplayTimeFromScrollbar()
		{
			string sTime = "";
			DateTimeTools.TimeStringFromLocalDayAndSeconds(ref sTime, m_oCurrentLocalDay, Slider1.Value, ref m_oTimeZoneInfo);
			labelTime.Text = sTime;
		}

		private void DisplayTimeFromSeconds(long nEventTimeInSeconds)
		{
			string sTime = "";
			DateTimeTools.TimeStringFromLocalDayAndSeconds(ref sTime, m_oCurrentLocalDay, nEventTimeInSeconds, ref m_oTimeZoneInfo);
			labelTime.Text = sTime;
		}

		/// <summary>
		/// Used for event picks so the label keeps the milliseconds that the slider drops.
		/// </summary>
		private void DisplayTimeFromMilliseconds(long nEventTimeInMilliseconds)
		{
			string sTime = "";
			DateTimeTools.TimeStringFromLocalDayAndMilliseconds(ref sTime, m_oCurrentLocalDay, nEventTimeInMilliseconds, ref m_oTimeZoneInfo);
			labelTime.Text = sTime;
		}

		/// <summary>
		/// nParam1 is the icon and nParam2 the speed. The host receives a new args object with the
		/// same two values.
		/// </summary>
		private void playerButtons1_PlayerButton(object sender, SimpleEventArgs e)
		{
			long nIcon = e.nParam1;
			long nSpeed = e.nParam2;
			SetIconAndSpeed(nIcon, nSpeed);

			SimpleEventArgs oArgs = new SimpleEventArgs(e.nParam1, e.nParam2);
			OnButtonPlayback(oArgs);
		}

		/// <summary>
		/// Icons 0 to 3 are steady states and are remembered in m_nCurrentPlaybackIcon. Any higher
		/// icon is only shown briefly: timer1_Tick puts the remembered icon back about 500 ms
		/// later. Speed text appears only above 1, so 4 gives "4X" while 0 or 1 give an empty
		/// label.
		/// </summary>
		private void SetIconAndSpeed(long nIcon, long nSpeed)
		{
			string sSpeed = "";
			if(nSpeed > 1)
				sSpeed = nSpeed.ToString() + "X";

			// Every window gets the same icon and speed, whatever the view mode.
			for(int i = 0; i < MAX_WND_COUNT; i++)
			{
				videoSplitWnd1.SetSpeed(i, sSpeed);
				videoSplitWnd1.SetPlaybackIcon(i, (int)nIcon);
			}

			if(nIcon <= 3)
			{
				m_nCurrentPlaybackIcon = (int)nIcon;
				return;
			}

			// Restarts the 500 ms countdown, so a second temporary icon within the window extends
			// the display rather than stacking.
			m_nResetPlaybackIconCounter = 0;
			m_bMustResetPlaybackIcon = true;
		}

		/// <summary>
		/// The host is told to pause before the seek, so it stops before DateTimeChanged arrives.
		/// The event time is in milliseconds and is truncated to whole seconds for the slider:
		/// 3723500 ms puts the slider at 3723, while the label still shows the .500.
		/// </summary>
		private void playbackPanel1_EventSelected(object sender, SimpleEventArgs e)
		{
			PauseInternal(true);

			long nEventTimeInMilliseconds = e.nParam1;
			long nEventTimeInSeconds = nEventTimeInMilliseconds / 1000;

			// Held true while the host handles DateTimeChanged, so time reports made during that
			// call do not move the slider. It is cleared at the end even if a drag had set it.
			m_bScrolling = true;
			Slider1.Value = (int)nEventTimeInSeconds;
			DisplayTimeFromMilliseconds(nEventTimeInMilliseconds);

			DayTimeEventArgs oArgs = new DayTimeEventArgs(0, 0, m_oCurrentLocalDay.Year, m_oCurrentLocalDay.Month, m_oCurrentLocalDay.Day, nEventTimeInMilliseconds);
			OnDateTimeChanged(oArgs);
			m_bScrolling = false;
		}

		private void playbackPanel1_CameraSwitchFromLog(object sender, SimpleEventArgs e)
		{
			OnCameraSwitchFromLog(e);
		}

		/// <summary>
		/// The Pause event is raised only when no scroll is already in progress, so a drag followed
		/// by a day change pauses once. The slider keeps its seconds value and that time is re-sent
		/// for the new day.
		/// </summary>
		private void playbackPanel1_DayChanged(object sender, DayTimeEventArgs e)
		{
			if(!m_bScrolling)
				PauseInternal(true);

			m_bScrolling = true;

			m_oCurrentLocalDay.Year = (short)e.nYear;
			m_oCurrentLocalDay.Month = (short)e.nMonth;
			m_oCurrentLocalDay.Day = (short)e.nDay;

			UpdateSliderFromDate(ref m_oCurrentLocalDay);
			DisplayTimeFromScrollbar();

			// The unchanged slider position is re-sent for the new day, so 3600 goes out as
			// 3600000.
			DayTimeEventArgs oArgs = new DayTimeEventArgs(0, 0, m_oCurrentLocalDay.Year, m_oCurrentLocalDay.Month, m_oCurrentLocalDay.Day, Slider1.Value * 1000);
			OnDateTimeChanged(oArgs);
			m_bScrolling = false;
		}

		private void playbackPanel1_ButtonExportImage(object sender, EventArgs e)
		{
			OnButtonExportImage(e);
		}

		private void playbackPanel1_ButtonExportVideo(object sender, EventArgs e)
		{
			OnButtonExportVideo(e);
		}

		private void playbackPanel1_ButtonImageMove(object sender, SimpleEventArgs e)
		{
			OnButtonImageMove(e);
		}

		private void playbackPanel1_ComboResolutionChanged(object sender, SimpleEventArgs e)
		{
			OnComboResolutionChanged(e);
		}

		private void ScreenshotWnd1_ScreenshotWndRectDrawn(object sender, PositionEventArgs e)
		{
			OnScreenshotWndRectDrawn(e);
		}

		private void ScreenshotWnd1_ScreenshotWndRightClick(object sender, PositionEventArgs e)
		{
			OnScreenshotWndRightClick(e);
		}

		/// <summary>
		/// The screenshot window is shown only while panel page 2 is active.
		/// </summary>
		private void playbackPanel1_PanelChanged(object sender, SimpleEventArgs e)
		{
			bool bVisible = e.nParam1 == 2;
			ScreenshotWnd1.Visible = bVisible;

			SimpleEventArgs oArgs = new SimpleEventArgs(bVisible, 0L);
			OnScreenshotVisibilityChanged(oArgs);
		}

		private void playbackPanel1_SliderQualityChanged(object sender, SimpleEventArgs e)
		{
			OnSliderQualityChanged(e);
		}

		private void playbackPanel1_ButtonRefresh(object sender, EventArgs e)
		{
			OnButtonRefresh(e);
		}

		private void splitButtons1_SplitChanged(object sender, SimpleEventArgs e)
		{
			// The mode goes through ChangeSplitMode with events, so the host hears of user clicks
			// on the split buttons.
			int nMode = (int)e.nParam1;
			ChangeSplitMode(nMode, true);
		}

		/// <summary>
		/// The selector's second parameter is forwarded as the first parameter of ButtonCamera.
		/// </summary>
		private void multiCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
		{
			SimpleEventArgs oArgs = new SimpleEventArgs(e.nParam2, 0L);
			OnButtonCamera(oArgs);
		}

		private void videoSplitWnd1_Load(object sender, EventArgs e)
		{
		}

		private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
		{
			int nWndPos = (int)e.nParam1;
			// Out-of-range positions are ignored. A valid click updates the split window, the
			// selector and the side panel, then raises WndPosChanged with the new position.
			if(nWndPos >= 0 && nWndPos < MAX_WND_COUNT)
			{
				m_nWndPos = nWndPos;
				videoSplitWnd1.SelectCamera(nWndPos);
				multiCameraSelector1.SelectSelector(nWndPos);
				UpdateServerName();

				SimpleEventArgs oArgs = new SimpleEventArgs((long)nWndPos, 0L);
				OnWndPosChanged(oArgs);
			}
		}

		/// <summary>
		/// Double-click goes from mode 0 to mode 1. From any other mode it goes back to mode 0.
		/// </summary>
		private void videoSplitWnd1_CameraDoubleClickEvent(object sender, SimpleEventArgs e)
		{
			int nMode = 0;
			if(splitButtons1.GetSplitMode() == 0)
				nMode = 1;

			ChangeSplitMode(nMode, true);
		}

		/// <summary>
		/// Any mode other than 0 is multi-view. In multi-view, export and skip are disabled, the
		/// panel is forced to page 0, and the screenshot window is hidden. The visibility event is
		/// raised before SplitChanged so the host sees the screenshot window hidden first.
		/// </summary>
		private void ChangeSplitMode(int nMode, bool bRaiseEvent)
		{
			splitButtons1.SetSplitMode(nMode);
			videoSplitWnd1.SetViewMode(nMode);

			if(nMode != 0)
			{
				playbackPanel1.SelectPanel(0);
				playbackPanel1.EnableExportButton(false);
				playerButtons1.EnableSkipButtons(false);
				ScreenshotWnd1.Visible = false;
			}
			else
			{
				// Going back to mode 0 leaves the screenshot window hidden; it reappears only when
				// the panel switches to page 2.
				playbackPanel1.EnableExportButton(true);
				playerButtons1.EnableSkipButtons(true);
			}

			if(bRaiseEvent)
			{
				// Reports the screenshot window's state after the mode change, whether it was just
				// hidden or left as it was.
				SimpleEventArgs oVisibilityArgs = new SimpleEventArgs(ScreenshotWnd1.Visible, 0L);
				OnScreenshotVisibilityChanged(oVisibilityArgs);

				SimpleEventArgs oSplitArgs = new SimpleEventArgs((long)nMode, 0L);
				OnSplitChanged(oSplitArgs);
			}
		}

		/// <summary>
		/// Fires every 100 ms, matching the Interval set in PlaybackDlg_Load, so adding 100 per
		/// tick counts elapsed milliseconds. After five ticks (500 ms) the temporary icon is
		/// replaced by the last steady icon on all four windows. If the interval changes, the step
		/// here must change with it.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if(m_bMustResetPlaybackIcon)
			{
				m_nResetPlaybackIconCounter += 100;
				if(m_nResetPlaybackIconCounter >= 500)
				{
					m_bMustResetPlaybackIcon = false;
					m_nResetPlaybackIconCounter = 0;

					for(int i = 0; i < MAX_WND_COUNT; i++)
					{
						// Puts back m_nCurrentPlaybackIcon, so a steady icon set during the wait
						// is the one that returns.
						videoSplitWnd1.SetPlaybackIcon(i, m_nCurrentPlaybackIcon);
					}
				}
			}
		}

		private void splitButtons1_Load(object sender, EventArgs e)
		{
		}

		private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
		{
			// ButtonEventArgs is passed on as the EventArgs of ButtonClose.
			OnButtonClose(e);
		}

		/// <summary>
		/// Final value of a slider move. e.nParam1 is seconds since the start of the local day, and
		/// it is sent on in milliseconds (e.g. 3600 becomes 3600000). Clearing m_bScrolling lets
		/// playback times update the slider again.
		/// </summary>
		private void Slider1_ValueChanged(object sender, SimpleEventArgs e)
		{
			DateTime oLocalDate = new DateTime();
			DateTimeTools.SystemTimeToDateTime(ref m_oCurrentLocalDay, ref oLocalDate);
			// The panel is synced to the whole second with 0 milliseconds, since a slider move has
			// no finer position.
			playbackPanel1.SyncWithTime(ref oLocalDate, e.nParam1, 0);

			DayTimeEventArgs oArgs = new DayTimeEventArgs(0, 0, m_oCurrentLocalDay.Year, m_oCurrentLocalDay.Month, m_oCurrentLocalDay.Day, e.nParam1 * 1000);
			OnDateTimeChanged(oArgs);
			m_bScrolling = false;
		}

		/// <summary>
		/// Only the first Scrolling notification of a drag pauses playback and raises
		/// PrepareDateTimeChange. m_bScrolling then stays true until Slider1_ValueChanged clears it
		/// at the end of the drag.
		/// </summary>
		private void Slider1_Scrolling(object sender, SimpleEventArgs e)
		{
			if(!m_bScrolling)
			{
				PauseInternal(false);
				OnPrepareDateTimeChange(new EventArgs());
			}

			m_bScrolling = true;
			// During a drag the label follows the slider while playback time reports are being
			// ignored.
			DisplayTimeFromScrollbar();
		}
	}
}

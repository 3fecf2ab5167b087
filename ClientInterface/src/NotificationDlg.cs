/*
 * Combines a split video view, a playback button strip, split-mode buttons, a close button and a
 * notification list into one control, and re-raises the user actions of those children as its own
 * events unless the UI is locked. Selecting a notification pauses playback, derives a camera count
 * of 0 to 2 from the notification's camera numbers, forces split mode 1 and moves the selected
 * window. The three shared fields for camera count, window position and split mode decide which
 * labels, cursors, selection rectangles, PTZ dragging and player buttons are active. List entries
 * get time, date and description labels built from the stored time zone and from OEM strings read
 * by LoadOemSkin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClientInterface
{
	public delegate void SimpleEventHandler(object sender, GarneNix.SimpleEventArgs e);
	public delegate void PositionEventHandler(object sender, GarneNix.PositionEventArgs e);

	public class NotificationDlg : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Fixed number of windows in the split view; every per-window loop runs over 0..3, and a
		/// camera count of 2 uses all four (0-1 live, 2-3 playback).
		/// </summary>
		private const int           MAX_WND_COUNT         = 4;

		/// <summary>
		/// Starts as the local machine's zone (filled in the constructor), can be replaced through
		/// SetTimeZoneInfo, and is used for every time and date label this control produces.
		/// </summary>
		private TIME_ZONE_INFORMATION m_oTimeZoneInfo = new TIME_ZONE_INFORMATION();
		private System.ComponentModel.IContainer components;
		private GalraRo.VideoWndDecoration videoWndDecoration1;
		private GalraRo.VideoSplitWnd videoSplitWnd1;
		private System.Windows.Forms.Panel panelBottom;
		private GalraRo.SplitButtons splitButtons1;
		private GalraRo.PlayerButtons playerButtons1;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelBottomRight;
		private NotificationPanel notificationPanel1;
		private System.Windows.Forms.Timer timer1;
		private GalraRo.VstButtonV02 btnClose;

		/// <summary>
		/// Last icon value of 3 or less; the timer restores all windows to it after a higher,
		/// temporary icon has been shown.
		/// </summary>
		private int m_nCurrentPlaybackIcon = 0;
		/// <summary>
		/// Milliseconds counted by the timer since a temporary icon was shown, advanced by 100 per
		/// tick.
		/// </summary>
		private int m_nResetPlaybackIconCounter = 0;
		private bool m_bMustResetPlaybackIcon = false;
		/// <summary>
		/// Number of cameras in the current layout, clamped to 0..2 by ChangeCameraCount; it
		/// decides which window positions count as playback windows.
		/// </summary>
		private int m_nCameraCount = 0;
		/// <summary>
		/// Index of the selected window, kept within 0..MAX_WND_COUNT-1 by ChangeWndPos.
		/// </summary>
		private int m_nWndPos = 0;
		/// <summary>
		/// When set, every handler for a user action returns early, so no event reaches listeners;
		/// the public methods keep working.
		/// </summary>
		private bool m_bLockedUI = false;
		/// <summary>
		/// Split mode last applied, kept so the split buttons can be put back when a press arrives
		/// while locked.
		/// </summary>
		private int m_nSplitMode = 0;

		/// <summary>
		/// Reads the OEM caption file that LoadOemSkin points it at.
		/// </summary>
		SolreNor.CIniFileTools       m_oIniFile                  = new SolreNor.CIniFileTools();
		/// <summary>
		/// The OEM strings below hold their initial values until LoadOemSkin finds its ini file, so
		/// descriptions built before then lack their text.
		/// </summary>
		private   string             m_oOemIniPath               = "";
		private   string             m_oOemImagesPath            = "";
		private   string             m_oOemLbCamera              = "";
		private   string             m_oOemLbCam                 = "";
		private   string             m_oOemEventTracking         = "";
		private   string             m_oOemEventSignalLost       = "";
		private   string             m_oOemEventCommError        = "";
		private   string             m_oOemEventObjectPerson     = "";
		private   string             m_oOemEventObjectCar        = "";
		private   string             m_oOemEventObjectOther      = "";
		private   string             m_oOemEventMotion           = "";
		private   string             m_oOemEventDetectZonePerson = "";
		private   string             m_oOemEventDetectZoneCar    = "";
		private   string             m_oOemEventDetectZoneOther  = "";
		private   string             m_oOemEventTransZonePerson  = "";
		private   string             m_oOemEventTransZoneCar     = "";
		private   string             m_oOemEventTransZoneOther   = "";
		private   string             m_oOemLbZone                = "";
		private   string             m_oOemEventPerson           = "";
		private   string             m_oOemEventCar              = "";
		private   string             m_oOemEventOther            = "";
		private   string             m_oOemEventObjectDetection  = "";
		private   string             m_oOemEventDetectZone       = "";
		private   string             m_oOemEventTransZone        = "";

		/// <summary>
		/// Each On* method raises its event only when at least one handler is attached.
		/// </summary>
		public event EventHandler ButtonClose;
		protected virtual void OnButtonClose(EventArgs e) {
			if (ButtonClose != null) {
				ButtonClose(this, e);
			}
		}

		public event EventHandler ButtonOptions;
		protected virtual void OnButtonOptions(EventArgs e) {
			if (ButtonOptions != null) {
				ButtonOptions(this, e);
			}
		}

		/// <summary>
		/// Raised with the arguments the notification panel sent, passed on unchanged.
		/// </summary>
		public event SimpleEventHandler OpenWithClient;
		protected virtual void OnOpenWithClient(GarneNix.SimpleEventArgs e) {
			if (OpenWithClient != null) {
				OpenWithClient(this, e);
			}
		}

		/// <summary>
		/// nParam1 carries the button's current state and nParam2 its new state.
		/// </summary>
		public event SimpleEventHandler ButtonPlayback;
		protected virtual void OnButtonPlayback(GarneNix.SimpleEventArgs e) {
			if (ButtonPlayback != null) {
				ButtonPlayback(this, e);
			}
		}

		/// <summary>
		/// nParam1 carries the new split mode.
		/// </summary>
		public event SimpleEventHandler SplitChanged;
		protected virtual void OnSplitChanged(GarneNix.SimpleEventArgs e) {
			if (SplitChanged != null) {
				SplitChanged(this, e);
			}
		}

		/// <summary>
		/// nParam1 carries the newly selected window index.
		/// </summary>
		public event SimpleEventHandler WndPosChanged;
		protected virtual void OnWndPosChanged(GarneNix.SimpleEventArgs e) {
			if (WndPosChanged != null) {
				WndPosChanged(this, e);
			}
		}

		public event GarneNix.NotificationEventHandler NotificationSelected;
		protected virtual void OnNotificationSelected(GarneNix.NotificationEventArgs e) {
			if (NotificationSelected != null) {
				NotificationSelected(this, e);
			}
		}

		public event SimpleEventHandler SelectionRectBegin;
		protected virtual void OnSelectionRectBegin(GarneNix.SimpleEventArgs e) {
			if (SelectionRectBegin != null) {
				SelectionRectBegin(this, e);
			}
		}

		public event PositionEventHandler SelectionRectDone;
		protected virtual void OnSelectionRectDone(GarneNix.PositionEventArgs e) {
			if (SelectionRectDone != null) {
				SelectionRectDone(this, e);
			}
		}

		public event PositionEventHandler VideoWndRightClick;
		protected virtual void OnVideoWndRightClick(GarneNix.PositionEventArgs e) {
			if (VideoWndRightClick != null) {
				VideoWndRightClick(this, e);
			}
		}

		public event PositionEventHandler MousePtzBegin;
		protected virtual void OnMousePtzBegin(GarneNix.PositionEventArgs e) {
			if (MousePtzBegin != null) {
				MousePtzBegin(this, e);
			}
		}

		public event PositionEventHandler MousePtzMove;
		protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e) {
			if (MousePtzMove != null) {
				MousePtzMove(this, e);
			}
		}

		public event PositionEventHandler MousePtzDone;
		protected virtual void OnMousePtzDone(GarneNix.PositionEventArgs e) {
			if (MousePtzDone != null) {
				MousePtzDone(this, e);
			}
		}

		public event SimpleEventHandler MousePtzWheel;
		protected virtual void OnMousePtzWheel(GarneNix.SimpleEventArgs e) {
			if (MousePtzWheel != null) {
				MousePtzWheel(this, e);
			}
		}

		/// <summary>
		/// The components container owns timer1 (it was created with it), so disposing the
		/// container also stops and frees the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components    = new System.ComponentModel.Container();
			this.panelBottom   = new Panel();
			this.splitButtons1 = new GalraRo.SplitButtons();
			this.playerButtons1   = new GalraRo.PlayerButtons();
			this.panelRight    = new Panel();
			this.notificationPanel1 = new NotificationPanel();
			this.panelBottomRight  = new Panel();
			this.btnClose = new GalraRo.VstButtonV02();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.videoSplitWnd1    = new GalraRo.VideoSplitWnd();
			this.videoWndDecoration1    = new GalraRo.VideoWndDecoration();
			this.panelBottom.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelBottomRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.splitButtons1);
			this.panelBottom.Controls.Add(this.playerButtons1);
			this.panelBottom.Location = new System.Drawing.Point(0, 506);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(702, 42);
			this.panelBottom.TabIndex = 15;
			this.panelBottom.Resize += new System.EventHandler(this.panelBottom_Resize);
			// 
			// splitButtons1
			// 
			this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.splitButtons1.ButtonMultiVisible = false;
			this.splitButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.splitButtons1.Location = new System.Drawing.Point(3, 0);
			this.splitButtons1.Name = "splitButtons1";
			this.splitButtons1.Size = new System.Drawing.Size(94, 43);
			this.splitButtons1.TabIndex = 3;
			this.splitButtons1.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons1_SplitChanged);
			// 
			// playerButtons1
			// 
			this.playerButtons1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.playerButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playerButtons1.Location   = new System.Drawing.Point(150, 0);
			this.playerButtons1.Name       = "playerButtons1";
			this.playerButtons1.Size       = new System.Drawing.Size(294, 43);
			this.playerButtons1.TabIndex   = 0;
			this.playerButtons1.Load       += new System.EventHandler(this.playerButtons1_Load);
			this.playerButtons1.PlayerButton += new GalraRo.PlayerButtons.PlayerButtonHandler(this.playerButtons1_PlayerButton);
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.notificationPanel1);
			this.panelRight.Location = new System.Drawing.Point(544, 28);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(376, 406);
			this.panelRight.TabIndex = 16;
			this.panelRight.Resize += new System.EventHandler(this.panelRight_Resize);
			// 
			// notificationPanel1
			// 
			this.notificationPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.notificationPanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.notificationPanel1.Location = new System.Drawing.Point(17, 25);
			this.notificationPanel1.Name = "notificationPanel1";
			this.notificationPanel1.Size = new System.Drawing.Size(293, 340);
			this.notificationPanel1.TabIndex = 0;
			this.notificationPanel1.OpenWithClient += new SimpleEventHandler(this.notificationPanel1_OpenWithClient);
			this.notificationPanel1.NotificationSelected += new GarneNix.NotificationEventHandler(this.notificationPanel1_NotificationSelected);
			this.notificationPanel1.ButtonOptions += new EventHandler(this.notificationPanel1_ButtonOptions);
			// 
			// panelBottomRight
			// 
			this.panelBottomRight.Controls.Add(this.btnClose);
			this.panelBottomRight.Location = new System.Drawing.Point(749, 475);
			this.panelBottomRight.Name = "panelBottomRight";
			this.panelBottomRight.Size = new System.Drawing.Size(121, 42);
			this.panelBottomRight.TabIndex = 17;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.btnClose.CustomInt1 = 0;
			this.btnClose.CustomInt2 = 0;
			this.btnClose.CustomInt3 = 0;
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnClose.Location = new System.Drawing.Point(26, 3);
			this.btnClose.Margin = new System.Windows.Forms.Padding(2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 38);
			this.btnClose.TabIndex = 1;
			this.btnClose.Tag = "BTN_CLOSE";
			this.btnClose.Text = "Close";
			this.btnClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnClose.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.btnClose_ButtonClick);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// videoSplitWnd1
			// 
			this.videoSplitWnd1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.videoSplitWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoSplitWnd1.Location = new System.Drawing.Point(104, 93);
			this.videoSplitWnd1.Name = "videoSplitWnd1";
			this.videoSplitWnd1.Size = new System.Drawing.Size(413, 267);
			this.videoSplitWnd1.TabIndex = 14;
			this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
			this.videoSplitWnd1.VideoWndRightClickEvent += new GalraRo.VideoSplitWnd.VideoWndRightClickHandler(this.videoSplitWnd1_VideoWndRightClickEvent);
			this.videoSplitWnd1.SelectionRectDoneEvent += new GalraRo.VideoSplitWnd.SelectionRectDoneHandler(this.videoSplitWnd1_SelectionRectDoneEvent);
			this.videoSplitWnd1.MousePtzWheelEvent += new GalraRo.VideoSplitWnd.MousePtzWheelHandler(this.videoSplitWnd1_MousePtzWheelEvent);
			this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
			this.videoSplitWnd1.MousePtzBeginEvent += new GalraRo.VideoSplitWnd.MousePtzBeginHandler(this.videoSplitWnd1_MousePtzBeginEvent);
			this.videoSplitWnd1.SelectionRectBeginEvent += new GalraRo.VideoSplitWnd.SelectionRectBeginHandler(this.videoSplitWnd1_SelectionRectBeginEvent);
			this.videoSplitWnd1.MousePtzMoveEvent += new GalraRo.VideoSplitWnd.MousePtzMoveHandler(this.videoSplitWnd1_MousePtzMoveEvent);
			this.videoSplitWnd1.MousePtzDoneEvent += new GalraRo.VideoSplitWnd.MousePtzDoneHandler(this.videoSplitWnd1_MousePtzDoneEvent);
			// 
			// videoWndDecoration1
			// 
			this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
			this.videoWndDecoration1.Name = "videoWndDecoration1";
			this.videoWndDecoration1.Size = new System.Drawing.Size(504, 325);
			this.videoWndDecoration1.TabIndex = 13;
			this.videoWndDecoration1.ThicknessStyle = 0; // STYLE_NORMAL
			// 
			// NotificationDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor     = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.panelBottomRight);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.videoSplitWnd1);
			this.Controls.Add(this.videoWndDecoration1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "NotificationDlg";
			this.Size = new System.Drawing.Size(923, 548);
			this.Load += new System.EventHandler(this.NotificationDlg_Load);
			this.Resize += new System.EventHandler(this.NotificationDlg_Resize);
			this.panelBottom.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelBottomRight.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// InitializeComponent must run first so the child controls exist before they are
		/// positioned.
		/// </summary>
		public NotificationDlg()
		{
			InitializeComponent();

			// Fills the stored zone with the local machine's settings, so time labels work before
			// any caller supplies one.
			NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);

			panelRight.Top          = 0;
			notificationPanel1.Left = 0;
			// panelRight_Resize relies on this top offset: the list's height is the panel height
			// minus it.
			notificationPanel1.Top  = 5;
		}

		/// <summary>
		/// Sets all four windows to a neutral state (hand cursor, no selection rectangle, no PTZ)
		/// before the layout is chosen. ChangeCameraCount(2) then runs from a count of 0, so the
		/// count changes and window 0 is selected without an event.
		/// </summary>
		private void NotificationDlg_Load(object sender, System.EventArgs e)
		{
			videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
			videoSplitWnd1.SetViewMode(1); // two _h_orizontal windows

			videoSplitWnd1.SelectCamera(0);

			for (int i = 0; i < MAX_WND_COUNT; i++){
				videoSplitWnd1.SelectMouseCursor(i, 0); // MOUSE_CURSOR_HAND
				videoSplitWnd1.EnableSelectionRect(i, 0); // SEL_RECT_LABEL_DISABLED
				videoSplitWnd1.EnableMousePtz(i, 0);
			}
			ChangeCameraCount(2);
			ChangeSplitMode(1, false);
			notificationPanel1.SelectDisplayPanel(0);
			// 100 ms matches the step timer1_Tick adds to the reset counter, so five ticks make
			// the 500 ms wait.
			timer1.Interval = 100;
			timer1.Start();
		}

		public void LockUI()
		{
			m_bLockedUI = true;
		}

		public void UnlockUI()
		{
			m_bLockedUI = false;
		}

		/// <summary>
		/// Forwards to both resizable children; callers are expected to pair it with ResizeEnd.
		/// </summary>
		public void ResizeBegin()
		{
			videoSplitWnd1.ResizeBegin();
			notificationPanel1.ResizeBegin();
		}

		public void ResizeEnd()
		{
			videoSplitWnd1.ResizeEnd();
			notificationPanel1.ResizeEnd();
		}
		
		/// <summary>
		/// Pins the right panel to the right edge at full height, puts the bottom panel under the
		/// video area and lets the decoration fill the rest. The split window then sits on the
		/// decoration's inner video rectangle, grown by one pixel on each side.
		/// </summary>
		private void NotificationDlg_Resize(object sender, System.EventArgs e)
		{
			panelRight.Left = this.Width - panelRight.Width;
			panelRight.Height = this.Height;

			panelBottom.Top = this.Height - panelBottom.Height;
			panelBottom.Width = this.Width - panelRight.Width;

			panelBottomRight.Location = new Point(this.Width - panelBottomRight.Width, this.Height - panelBottomRight.Height);

			videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
			videoWndDecoration1.Size     = new System.Drawing.Size(this.Width - panelRight.Width, this.Height - panelBottom.Height);
			Rectangle rect = videoWndDecoration1.GetVideoWndRectangle();

			// Converts the inner rectangle into this control's coordinates and widens it by one
			// pixel per side. Example: inner rectangle (10,10,200,100) with the decoration at
			// (0,0) becomes (9,9) with size 202 x 102.
			rect.X += videoWndDecoration1.Location.X-1;
			rect.Y += videoWndDecoration1.Location.Y-1;
			rect.Width  += 2;
			rect.Height += 2;

			videoSplitWnd1.Location      = rect.Location;
			videoSplitWnd1.Size          = rect.Size;
		}

		private void panelBottom_Resize(object sender, EventArgs e)
		{
			int nRequiredWidth = panelBottom.Width - 32;
			if (nRequiredWidth < 50) nRequiredWidth = 50;

			// Centres the player buttons but keeps them at least 10 px right of the split buttons.
			// Example: panel width 400 and button width 294 give 200-147 = 53, but the minimum
			// 3+94+10 = 107 wins.
			int nLeft = panelBottom.Width/2 - playerButtons1.Width/2;
			int nLeftMin = splitButtons1.Left + splitButtons1.Width + 10;
			if (nLeft < nLeftMin) nLeft = nLeftMin;
			playerButtons1.Left = nLeft;
		}

		private void panelRight_Resize(object sender, EventArgs e)
		{
			// Leaves 5 px at the right edge and fills the height below the list's top offset.
			notificationPanel1.Width  = panelRight.Width  - 5;
			notificationPanel1.Height = panelRight.Height - notificationPanel1.Top;
		}

		/// <summary>
		/// The server list methods below forward straight to the notification panel.
		/// </summary>
		public void ServerListClear()
		{
			notificationPanel1.ServerListClear();
		}

		public bool ServerListAdd(ref VstDefines.stNotifServerElement oElement)
		{
			return notificationPanel1.ServerListAdd(ref oElement);
		}

		public void ServerListSetState(int nIndex, int nState)
		{
			notificationPanel1.ServerListSetState(nIndex, nState);
		}

		public void SetConnectionCount(int nConnectedCount, int nTotalCount)
		{
			notificationPanel1.SetConnectionCount(nConnectedCount, nTotalCount);
		}


		/// <summary>
		/// Returns the split window's value for that position, cast to int.
		/// </summary>
		public int GetVideoWnd(int nWndPos)
		{
			return (int)videoSplitWnd1.GetVideoWnd(nWndPos);
		}

		/// <summary>
		/// Type 1 or 2 gets a hand cursor and selection rectangle unless the window is a playback
		/// window, or unless the type is 2 with fewer than two cameras. PTZ dragging is added only
		/// for type 1 windows that passed those checks. Example: camera count 2, position 2, type 1
		/// is a playback window, so cursor, selection and PTZ are all set to 0.
		/// </summary>
		public void SetCameraType(int nWndPos, int nType) // VstDefines.CAM_TYPE_NONE, VstDefines.CAM_TYPE_REMOTE, VstDefines.CAM_TYPE_BUFFER
		{
			videoSplitWnd1.SetCameraType(nWndPos, nType);

			bool bMouseCursor = true;
			bool bMouseFrame  = (nType == 1)?true:false;

			if ((nType <= 0) || (nType > 2)){
				bMouseCursor = false;

			}else if (bIsPlaybackWnd(nWndPos, m_nCameraCount)){
				bMouseCursor = false;

			}else if ((nType == 2) && (m_nCameraCount <= 1)){
				bMouseCursor = false;
			}

			if (bMouseCursor){
				videoSplitWnd1.SelectMouseCursor(nWndPos, 1);
				videoSplitWnd1.EnableSelectionRect(nWndPos, 2);

			}else{
				videoSplitWnd1.SelectMouseCursor(nWndPos, 0);
				videoSplitWnd1.EnableSelectionRect(nWndPos, 0);
			}

			if (bMouseCursor && bMouseFrame){
				videoSplitWnd1.EnableMousePtz(nWndPos, 2);
			}else{
				videoSplitWnd1.EnableMousePtz(nWndPos, 0);
			}
		}

		public void SetCameraName(int nWndPos, string oName)
		{
			videoSplitWnd1.SetCameraName(nWndPos, oName);
		}

		public void SetServerName(int nWndPos, string oName)
		{
			videoSplitWnd1.SetServerName(nWndPos, oName);
		}

		public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
		{
			m_oTimeZoneInfo = oTimeZoneInfo;
		}

		private void playerButtons1_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Updates the icon and speed overlays from the button's state pair, then re-raises the
		/// pair in a fresh args object.
		/// </summary>
		private void playerButtons1_PlayerButton(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			long nButtonCurrentState = e.nParam1;
			long nButtonNewState     = e.nParam2;

			SetIconAndSpeedInternal(nButtonCurrentState, nButtonNewState);

			// tell whoever is interested in this event
			GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(e.nParam1, e.nParam2);
			OnButtonPlayback(oEventArgs);
		}

		/// <summary>
		/// Pauses without raising ButtonPlayback; the notification-selection path uses
		/// PauseInternal(true) instead.
		/// </summary>
		public void Pause()
		{
			PauseInternal(false);
		}

		private void PauseInternal(bool bRaiseEvent)
		{
			playerButtons1.Pause();

			// Icon 1 is stored as the persistent icon because it is 3 or less; speed 0 clears the
			// speed text.
			SetIconAndSpeedInternal(1, 0);

			if (bRaiseEvent){
				// tell whoever is interested in this event
				long nButtonCurrentState = 1;
				// The raised event reports both the current and the new state as 1.
				long nButtonNewState     = 1;

				GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(nButtonCurrentState, nButtonNewState);
				OnButtonPlayback(oEventArgs);
			}
		}

		public void SetIconAndSpeed(long nIcon, long nSpeed)
		{
			SetIconAndSpeedInternal(nIcon, nSpeed);
		}

		/// <summary>
		/// Applies the same icon and speed text to all four windows. Icons of 3 or less become the
		/// persistent icon. Higher icons are shown briefly: each one restarts the reset counter so
		/// the timer restores the persistent icon 500 ms after the latest such call.
		/// </summary>
		private void SetIconAndSpeedInternal(long nIcon, long nSpeed)
		{
			// set icon and speed for all four windows
			string oSpeed = "";
			// Speeds of 1 or less show no text; 4 shows "4X".
			if (nSpeed > 1){
				oSpeed = nSpeed.ToString()+"X";
			}

			for (int i = 0; i < MAX_WND_COUNT; i++){
				videoSplitWnd1.SetSpeed(i, oSpeed);
				videoSplitWnd1.SetPlaybackIcon(i, (int)nIcon);
			}

			if (nIcon <= 3){
				m_nCurrentPlaybackIcon = (int)nIcon;
			}else{
				m_nResetPlaybackIconCounter = 0;
				m_bMustResetPlaybackIcon    = true;
			}
		}

		/// <summary>
		/// With the flag set, tick 5 brings the counter from 400 to 500, so all windows go back to
		/// m_nCurrentPlaybackIcon and the flag clears. Otherwise the tick does nothing.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (m_bMustResetPlaybackIcon){
				m_nResetPlaybackIconCounter += 100;
				if (m_nResetPlaybackIconCounter >= 500){
					m_bMustResetPlaybackIcon    = false;
					m_nResetPlaybackIconCounter = 0;
					for (int i = 0; i < MAX_WND_COUNT; i++){
						videoSplitWnd1.SetPlaybackIcon(i, m_nCurrentPlaybackIcon);
					}
				}
			}
		}

		private void notificationPanel1_NotificationSelected(object sender, GarneNix.NotificationEventArgs e)
		{
			// Pauses and raises ButtonPlayback before the layout changes, so listeners see the
			// pause first.
			PauseInternal(true);

			// NOTE: NotificationSelected is sent after UTC time list actually changed
			// note that this function was not raised, because ButtonClick event was not raised for playerbuttons

			if (e.nCamNo1 <= -1){
				ChangeCameraCount(0);
			}else if (e.nCamNo2 <= -1){
				ChangeCameraCount(1);
			}else{
				ChangeCameraCount(2);
			}
			// Split mode 1 is applied without raising SplitChanged; the NotificationSelected event
			// below is the only one listeners get for this.
			ChangeSplitMode(1, false);

			// tell whoever is interested in this event
			OnNotificationSelected(e);
		}

		/// <summary>
		/// Clamps the count to 0..2 and sets the visible windows and their labels. Count 0 shows
		/// one empty window; count 1 shows a live window 0 and a playback window 1; count 2 shows
		/// live windows 0-1 and playback windows 2-3. Only when the count actually changes is the
		/// selection moved.
		/// </summary>
		private void ChangeCameraCount(int nCount)
		{
			int nOldCamCount = m_nCameraCount;
			int nOldWndPos   = m_nWndPos;

			if (nCount < 0){
				nCount = 0;
			}
			if (nCount > 2){
				nCount = 2;
			}

			m_nCameraCount = nCount;

			// show/hide labels
			if (nCount == 0){
				// With no camera the single window is reset to type 0 and an empty name, and every
				// label on it is hidden.
				videoSplitWnd1.SetCameraVisibleCount(1);
				videoSplitWnd1.SetCameraType(0, 0);
				videoSplitWnd1.ShowLabelTime(0, false);
				videoSplitWnd1.ShowPlaybackIcon(0, false);
				videoSplitWnd1.ShowSpeed(0, false);
				videoSplitWnd1.SetCameraName(0, "");
				videoSplitWnd1.ShowLabelLive(0, false);

			}else if (nCount == 1){
				videoSplitWnd1.SetCameraVisibleCount(2);
				videoSplitWnd1.ShowLabelTime(0, true);
				videoSplitWnd1.ShowLabelTime(1, true);
				videoSplitWnd1.ShowPlaybackIcon(0, false);
				videoSplitWnd1.ShowPlaybackIcon(1, true);
				videoSplitWnd1.ShowSpeed(0, false);
				videoSplitWnd1.ShowSpeed(1, true);
				videoSplitWnd1.ShowLabelLive(0, true);
				videoSplitWnd1.ShowLabelLive(1, false);

			}else if (nCount == 2){
				videoSplitWnd1.SetCameraVisibleCount(MAX_WND_COUNT);
				videoSplitWnd1.ShowLabelTime(0, true);
				videoSplitWnd1.ShowLabelTime(1, true);
				videoSplitWnd1.ShowLabelTime(2, true);
				videoSplitWnd1.ShowLabelTime(3, true);
				videoSplitWnd1.ShowPlaybackIcon(0, false);
				videoSplitWnd1.ShowPlaybackIcon(1, false);
				videoSplitWnd1.ShowPlaybackIcon(2, true);
				videoSplitWnd1.ShowPlaybackIcon(3, true);
				videoSplitWnd1.ShowSpeed(0, false);
				videoSplitWnd1.ShowSpeed(1, false);
				videoSplitWnd1.ShowSpeed(2, true);
				videoSplitWnd1.ShowSpeed(3, true);
				videoSplitWnd1.ShowLabelLive(0, true);
				videoSplitWnd1.ShowLabelLive(1, true);
				videoSplitWnd1.ShowLabelLive(2, false);
				videoSplitWnd1.ShowLabelLive(3, false);
			}

			// changed?
			if (nOldCamCount != m_nCameraCount){
				// A selection that was on a playback window moves to the first playback window of
				// the new layout; any other selection moves to window 0. Example: count 2 with
				// window 3 selected, new count 1, gives window 1.
				int nNewWndPos = 0;
				if (m_nCameraCount > 0){
					// The old count is used because which positions are playback windows depends
					// on the layout in force before the change.
					bool bOldWndWasPlaybackWnd = bIsPlaybackWnd(nOldWndPos, nOldCamCount);
					if (m_nCameraCount == 1){
						if (bOldWndWasPlaybackWnd){
							nNewWndPos = 1;
						}

					}else{
						if (bOldWndWasPlaybackWnd){
							nNewWndPos = 2;
						}
					}
				}

				ChangeWndPos(nNewWndPos, false);
			}
		}

		/// <summary>
		/// nParam1 carries the clicked window index.
		/// </summary>
		private void videoSplitWnd1_CameraClickEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			// change wnd
			int nWndPos = (int)e.nParam1;
			ChangeWndPos(nWndPos, true);
		}

		/// <summary>
		/// Out-of-range positions are ignored entirely: no state change, no selection and no event.
		/// </summary>
		private void ChangeWndPos(int nWndPos, bool bRaiseEvent)
		{
			if ((nWndPos >= 0) && (nWndPos < MAX_WND_COUNT)){
				m_nWndPos = nWndPos;
				videoSplitWnd1.SelectCamera(nWndPos);

				// Reads the split mode back from the buttons rather than from m_nSplitMode.
				ChangePlayerButtonsAvailability(splitButtons1.GetSplitMode(), m_nCameraCount, m_nWndPos);

				if (bRaiseEvent){
					// tell whoever is interested in this event
					GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(nWndPos, 0);
					OnWndPosChanged(oEventArgs);
				}
			}
		}

		/// <summary>
		/// Toggles between the two modes: mode 0 becomes 1, and any other mode becomes 0.
		/// </summary>
		private void videoSplitWnd1_CameraDoubleClickEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			// change split mode
			int nMode = 0;
			if (splitButtons1.GetSplitMode() == 0){
				nMode = 1;
			}

			ChangeSplitMode(nMode, true);
		}

		/// <summary>
		/// Keeps the field, the split buttons and the video view on the same mode. The event is
		/// raised only when a user action caused the change.
		/// </summary>
		private void ChangeSplitMode(int nMode, bool bRaiseEvent)
		{
			m_nSplitMode = nMode;
			splitButtons1.SetSplitMode(nMode);
			videoSplitWnd1.SetViewMode(nMode);

			ChangePlayerButtonsAvailability(nMode, m_nCameraCount, m_nWndPos);

			if (bRaiseEvent){
				// tell whoever is interested in this event
				GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(nMode, 0);
				OnSplitChanged(oEventArgs);
			}
		}

		/// <summary>
		/// Example: mode 0 with two cameras and window 0 selected enables the skip buttons but
		/// hides the player strip, because window 0 is live in that layout.
		/// </summary>
		private void ChangePlayerButtonsAvailability(int nSplitMode, int nCameraCount, int nWndPos)
		{
			// skip buttons
			bool bEnableSkipButtons = (nSplitMode == 0) || (nCameraCount <= 1);
			playerButtons1.EnableSkipButtons(bEnableSkipButtons);

			// show player buttons
			bool bShowPlayerButtons = bIsPlaybackWnd(nWndPos, m_nCameraCount) || (nSplitMode != 0);
			playerButtons1.Visible  = bShowPlayerButtons;
		}

		/// <summary>
		/// Playback windows are position 1 with one camera and positions 2 and 3 with two cameras;
		/// with no camera there is none.
		/// </summary>
		private bool bIsPlaybackWnd(int nWndPos, int nCameraCount)
		{
			if (nCameraCount <= 0){
				return false;

			}else if ((nCameraCount == 1) && nWndPos == 1){
				return true;

			}else if ((nCameraCount == 2) && nWndPos >= 2){
				return true;
			}

			return false;
		}

		public void ClearUtcCameraTime(int nWndPos)
		{
			string oTimeString      = "";
			videoSplitWnd1.SetLabelTime(nWndPos, oTimeString);
		}

		/// <summary>
		/// Builds a SYSTEMTIME from the UTC parts and converts it with the stored time zone into a
		/// label string. The missed-seconds and local-date outputs of the conversion are computed
		/// but only the string is shown.
		/// </summary>
		public void SetUtcCameraTime(int nWndPos, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			SYSTEMTIME oSystemTime = new SYSTEMTIME();
			DateTimeTools.InitSystemTime(ref oSystemTime, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);

			string   oTimeString      = "";
			long     nMissedSeconds   = 0;
			DateTime oNewDateTimeLocal = new DateTime();
			DateTimeTools.GetTimeStringAndElapsedSecondsAndLocalDate(ref oSystemTime, ref oTimeString, ref nMissedSeconds, ref oNewDateTimeLocal, ref m_oTimeZoneInfo);
			videoSplitWnd1.SetLabelTime(nWndPos, oTimeString);
		}

		private void splitButtons1_SplitChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// The pressed button has already latched; while locked, the mode on view is put back.
			if (m_bLockedUI)
			{
				splitButtons1.SetSplitMode(m_nSplitMode);
				return;
			}

			// nParam1 carries the mode the user picked.
			int nMode = (int)e.nParam1;
			ChangeSplitMode(nMode, true);
		}

		/// <summary>
		/// The list methods forward to the notification panel, and the add and update methods first
		/// build the labels the panel stores.
		/// </summary>
		public void ListClear(long nMsgNo)
		{
			notificationPanel1.ListClear(nMsgNo);
		}

		public void ListSetMinUtcTime(long nUtcTime)
		{
			notificationPanel1.ListSetMinUtcTime(nUtcTime);
		}

		public VstDefines.stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
		{
			// Both labels come from the same UTC id; the flag pattern selects the time part here
			// and the date part on the next line.
			string oLabelTime = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
			string oLabelDate = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);

			string oDesc = FormatDescString(nEventNos, nSubEventNo);

			return notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref oLabelTime, ref oLabelDate, ref oDesc);
		}

		public VstDefines.stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
		{
			string oLabelTime = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
			string oLabelDate = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);

			string oDesc = FormatDescString(nEventNos, nSubEventNo);

			return notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref oLabelTime, ref oLabelDate, ref oDesc);
		}

		/// <summary>
		/// Tries the update first and adds only when the entry did not exist, so an existing entry
		/// is updated rather than added a second time.
		/// </summary>
		public VstDefines.stNotificationResult ListAddOrUpdate(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
		{
			VstDefines.stNotificationResult oResult;

			string oLabelTime = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
			string oLabelDate = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);

			string oDesc = FormatDescString(nEventNos, nSubEventNo);

			oResult = notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref oLabelTime, ref oLabelDate, ref oDesc);
			if (oResult.bExisted){
				return oResult;
			}

			oResult = notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref oLabelTime, ref oLabelDate, ref oDesc);
			return oResult;
		}

		public bool ListGetSelected(out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
		{
			return notificationPanel1.ListGetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
		}

		public void ListSelectNone()
		{
			notificationPanel1.ListSelectNone();
		}

		/// <summary>
		/// When the selection will raise an event, the notification panel is switched to display
		/// panel 0, the same panel chosen at load, before selecting.
		/// </summary>
		public void ListSelectLast(bool bRaiseEvent)
		{
			if (bRaiseEvent){
				notificationPanel1.SelectDisplayPanel(0);
			}
			notificationPanel1.ListSelectLast(bRaiseEvent);
		}

		public bool ListSelect(long nUtcTimeID, int nServerNo, bool bRaiseEvent)
		{
			if (bRaiseEvent){
				notificationPanel1.SelectDisplayPanel(0);
			}
			return notificationPanel1.ListSelect(nUtcTimeID, nServerNo, bRaiseEvent);
		}

		public bool ListForceReselect(bool bRaiseEvent)
		{
			if (bRaiseEvent){
				notificationPanel1.SelectDisplayPanel(0);
			}
			return notificationPanel1.ListForceReselect(bRaiseEvent);
		}

		public bool ListIsAcked(long nUtcTimeID, int nServerNo)
		{
			return notificationPanel1.ListIsAcked(nUtcTimeID, nServerNo);
		}

		public bool ListIsAckedSelected()
		{
			return notificationPanel1.ListIsAckedSelected();
		}

		/// <summary>
		/// Turns each set bit of nEventNos into a caption and joins them with no separator. Bits
		/// 3-5, 14-16 and 17-19 are person/car/other triples for object, detection-zone and
		/// transition-zone events. Bits 7-13 and 20-24 add "Reserved", and bits above 24 add
		/// nothing. Example: bits 6 and 14 (0x4040) with sub-event 2 give the motion caption, the
		/// detection-zone caption, " " plus the person caption, then " [" plus the zone label field
		/// plus "2]".
		/// </summary>
		private string FormatDescString(long nEventNos, int nSubEventNo)
		{
			bool[] bEvents = new bool[64];

			long nMask = 0;
			int  i;

			for (i = 0; i < 64; i++){

				bEvents[i] = false;
				nMask      = 1 << i;

				if ((nEventNos & nMask) != 0){
					bEvents[i] = true;
				}
			}

			// if one of the OBJECT_DETECTION events is set, then the other events change their string
			// i.e.m "Motion + Object Detection: Person"
			bool bObjectDetected  = bEvents[3] 
					    || bEvents[4] 
					    || bEvents[5] 
					    || bEvents[14] 
					    || bEvents[15] 
					    || bEvents[16] 
					    || bEvents[17] 
					    || bEvents[18] 
					    || bEvents[19];

			string oDesc = "";

			// event NULL (tracking)
			if (bEvents[0]){
				// The tracking caption is dropped whenever any object or zone bit is also set.
				if (!bObjectDetected){
					oDesc += m_oOemEventTracking;// "Tracking";
				}
			}

			// event signal lost
			if (bEvents[1]){
				oDesc += m_oOemEventSignalLost; // "Signal Lost";
			}

			// event comm error
			if (bEvents[2]){
				oDesc += m_oOemEventCommError; // "Communication Error";
			}

			// event object detection
			if (bEvents[3] || bEvents[4] || bEvents[5]){
				oDesc += m_oOemEventObjectDetection+ FormatObjectString(bEvents[3], bEvents[4], bEvents[5]);
			}

			// event motion
			if (bEvents[6]){
				oDesc += m_oOemEventMotion; // "Motion";
			}

			// event recorded (not used)
			if (bEvents[7]){
				oDesc += "Reserved";
			}

			// event resolution change (not used)
			if (bEvents[8]){
				oDesc += "Reserved";
			}

			// event decompression fail (not used)
			if (bEvents[9]){
				oDesc += "Reserved";
			}

			// event intercom call (not used)
			if (bEvents[10]){
				oDesc += "Reserved";
			}

			// event DVR initialize (not used)
			if (bEvents[11]){
				oDesc += "Reserved";
			}

			// event watch alarm (not used)
			if (bEvents[12]){
				oDesc += "Reserved";
			}

			// event watchdog (not used)
			if (bEvents[13]){
				oDesc += "Reserved";
			}

			// event detect zone detection
			if (bEvents[14] || bEvents[15] || bEvents[16]){
				// Zone captions append the sub-event number in brackets; if both zone kinds are
				// set, both carry the same number.
				oDesc = oDesc + m_oOemEventDetectZone + FormatObjectString(bEvents[14], bEvents[15], bEvents[16])+" ["+m_oOemLbZone +nSubEventNo.ToString()+"]";
			}

			// event trans zone detection
			if (bEvents[17] || bEvents[18] || bEvents[19]){
				oDesc = oDesc + m_oOemEventTransZone + FormatObjectString(bEvents[17], bEvents[18], bEvents[19])+" ["+m_oOemLbZone +nSubEventNo.ToString()+"]";
			}

			// event audio detection (not used)
			if (bEvents[20]){
				oDesc += "Reserved";
			}

			// event temperature difference (not used)
			if (bEvents[21]){
				oDesc += "Reserved";
			}

			// event sensor high (not used)
			if (bEvents[22]){
				oDesc += "Reserved";
			}

			// event offline recovery (not used)
			if (bEvents[23]){
				oDesc += "Reserved";
			}

			// event Smart Daemon (not used)
			if (bEvents[24]){
				oDesc += "Reserved";
			}

			return oDesc;
		}

		/// <summary>
		/// Returns a string that starts with a space. Person and car are joined by " + ", and other
		/// is added only when neither person nor car is set. Example: all three set gives " " plus
		/// the person caption, " + ", and the car caption.
		/// </summary>
		private string FormatObjectString(bool bPerson, bool bCar, bool bOther)
		{
			string oString = " ";
			bool   bor     = false;

			if (bPerson){
				oString = oString+ m_oOemEventPerson;
				bor     = true;
			}
			if (bCar){
				if (bor){
					oString = oString + " + ";
				}
				oString = oString + m_oOemEventCar; 
				bor     = true;
			}
			if (bOther && !bor){
				oString = oString+ m_oOemEventOther; 
			}

			return oString;
		}

		/// <summary>
		/// Does nothing unless the ini file can be set up at the given path; the strings then keep
		/// their earlier values. On success it relabels tagged child controls, reads each caption
		/// with its built-in default, and passes the same path to the notification panel.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				// ----------
				m_oOemEventPerson            = m_oIniFile.Read("LABELS", "LB_EVENT_PERSON",                    "Person");
				m_oOemEventCar               = m_oIniFile.Read("LABELS", "LB_EVENT_VEHICLE",                    "Vehicle");
				m_oOemEventOther             = m_oIniFile.Read("LABELS", "LB_EVENT_OTHER",                    "Other");
				m_oOemEventObjectDetection   = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_DETECTION",         "Object Detection:");
				m_oOemEventDetectZone   = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE",         "Detection Zone:");
				m_oOemEventTransZone   = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE",         "Transition Zone:");
				m_oOemEventTracking          = m_oIniFile.Read("LABELS", "LB_EVENT_TRACKING",                "Tracking");
				m_oOemEventSignalLost        = m_oIniFile.Read("LABELS", "LB_EVENT_SIGNAL_LOST",             "Signal Lost");
				m_oOemEventCommError         = m_oIniFile.Read("LABELS", "LB_EVENT_COMM_ERROR",              "Communication Error");
				m_oOemEventObjectPerson      = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_PERSON",           "Object Detection: Person");
				m_oOemEventObjectCar         = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_VEHICLE",           "Object Detection: Vehicle");
				m_oOemEventObjectOther       = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_OTHER",            "Object Detection: Other");
				m_oOemEventMotion            = m_oIniFile.Read("LABELS", "LB_EVENT_MOTION",                  "Motion");
				m_oOemEventDetectZonePerson  = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_PERSON",       "Detection Zone: Person");
				m_oOemEventDetectZoneCar     = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_VEHICLE",       "Detection Zone: Vehicle");
				m_oOemEventDetectZoneOther   = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_OTHER",        "Detection Zone: Other");
				m_oOemEventTransZonePerson   = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_PERSON",        "Transition Zone: Person");
				m_oOemEventTransZoneCar      = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_VEHICLE",        "Transition Zone: Vehicle");
				m_oOemEventTransZoneOther    = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_OTHER",         "Transition Zone: Other");

				notificationPanel1.LoadOemSkin(oPath);
			}
		}

		/// <summary>
		/// Returns the last nLen characters, or the whole string when it is shorter. Example:
		/// "12345" with 2 gives "45".
		/// </summary>
		private string StringRight(ref string s, int nLen)
		{
			int i = s.Length - nLen;
			if(i < 0){
				i = 0;
			}
			return s.Substring(i);
		}

		/// <summary>
		/// The handlers below all drop the action while locked and otherwise forward it to this
		/// control's listeners.
		/// </summary>
		private void notificationPanel1_ButtonOptions(object sender, EventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnButtonOptions(e);
		}

		private void videoSplitWnd1_SelectionRectBeginEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			// tell whoever is interested in this event
			GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(e.nParam1, e.nParam2);
			OnSelectionRectBegin(oEventArgs);
		}

		private void videoSplitWnd1_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_bLockedUI)
				return;

			// tell whoever is interested in this event
			GarneNix.PositionEventArgs oPositionEventArgs = new GarneNix.PositionEventArgs(e.nParam1, e.nParam2, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			OnSelectionRectDone(oPositionEventArgs);
		}

		private void videoSplitWnd1_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_bLockedUI)
				return;

			// tell whoever is interested in this event
			OnVideoWndRightClick(e);
		}

		private void videoSplitWnd1_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnMousePtzBegin(e);
		}

		private void videoSplitWnd1_MousePtzMoveEvent(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnMousePtzMove(e);
		}

		private void videoSplitWnd1_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnMousePtzDone(e);
		}

		private void videoSplitWnd1_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnMousePtzWheel(e);
		}

		/// <summary>
		/// The button's args are forwarded as the EventArgs of ButtonClose.
		/// </summary>
		private void btnClose_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnButtonClose(e);
		}

		private void notificationPanel1_OpenWithClient(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_bLockedUI)
				return;

			OnOpenWithClient(e);
		}

	}
}

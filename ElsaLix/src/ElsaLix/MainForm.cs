/*
 * Main client window that routes user interface events and native callbacks into camera and server
 * calls on Module1 through the unmanaged m_pMultiServerInstance pointer. Native notifications only
 * set m_bMust* flags; timer1_Tick turns the wizard flags into actions. Interface-thread work is
 * run by InterfaceThreadEvent under m_pMutex. Closing takes two passes: the first records the
 * layout and sets m_bClosing and m_bThreadStop, and a later pass stops the streams, resets the
 * server list and joins m_pInterfaceThread. View mode and current camera index together decide
 * which overlays are shown, each camera's frame-rate cap and which live source it gets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using GarneNix;
using SolreNor;
using GalraRo;

namespace ElsaLix
{
	public unsafe partial class MainForm: System.Windows.Forms.Form
	{
		/// <summary>
		/// Notification type codes compared against nNotifyType in OnNotifyCallback; any other code
		/// is ignored there.
		/// </summary>
		private const uint	NOTIFY_ON_CONNECTION_CHANGE		= 10;
		private const uint	NOTIFY_ON_STATUS_CHANGE			= 11;
		private const uint	NOTIFY_ON_ALARM_PIN_CHANGE		= 23;
		private const uint	NOTIFY_ON_BANDWIDTH_INFO_CHANGE	= 25;

		private const int	JOYSTICK_EVENT_BUTTON	= 0;
		private const int	JOYSTICK_EVENT_MOVE		= 1;
		private const int	JOYSTICK_EVENT_POV		= 2;
		private const int	JOYSTICK_EVENT_UNPLUG	= 3;

		private const int	VIEW_MODE_SINGLE_VIEW	= 0;
		private const int	VIEW_MODE_MULTIVIEW		= 1;
		private const int	VIEW_MODE_BIG_MULTIVIEW	= 2;

		private const int	LIVE_VIDEO_OFF			= 0;
		private const int	LIVE_VIDEO_VIDEO_ONLY	= 1;
		private const int	LIVE_VIDEO_NORMAL		= 2;

		private const int	LV_EXCLUSIVE	= 0;
		private const int	LV_SMALL		= 1;
		private const int	LV_LARGE		= 2;
		private const int	LV_DUPLICATE	= 3;

		/// <summary>
		/// Event numbers dispatched by InterfaceThreadEvent from m_nInterfaceThreadEventNo.
		/// </summary>
		private const int	THREAD_EVENT_REFRESH_STATUS			= 110;
		private const int	THREAD_EVENT_REFRESH_CAMERA_STATUS	= 111;
		private const int	THREAD_EVENT_REFRESH_MANUAL_MODE	= 112;
		private const int	THREAD_EVENT_REFRESH_ZOOM_POS		= 113;
		private const int	THREAD_EVENT_REFRESH_PANTILT_POS	= 114;
		private const int	THREAD_EVENT_REFRESH_INTERFACE		= 115;
		private const int	THREAD_EVENT_REFRESH_ALARM_PINS		= 116;
		private const int	THREAD_EVENT_REFRESH_BANDWIDTH_INFO	= 117;
		private const int	THREAD_EVENT_LOGOFF					= 118;

		private const int	WM_SETCURSOR				= 0x0020;
		/// <summary>
		/// Private window message numbers handled in WndProc; both go to ToggleNotificationDialog,
		/// whose body is empty.
		/// </summary>
		private const int	WM_HIDE_ANNOUNCE_DIALOG		= 1143;
		private const int	WM_SHOW_ANNOUNCE_DIALOG		= 1144;

		/// <summary>
		/// Dialog identifiers passed to OpenExternDialog: the wizard from timer1_Tick and the
		/// camera dialog from the camera button.
		/// </summary>
		private const int	EXTRN_DLG_ID_WIZARD		= 0;
		private const int	EXTRN_DLG_ID_CAMERA		= 11;

		private System.Windows.Forms.Timer timer1;
		private ClientInterface.MainDlg2 UIMainDlg;
		private CAppMessageFilter m_pAppMessageFilter;
		private CFormPositionManager m_oFormPositionManager;
		private System.ComponentModel.IContainer components;

		private CMultiServerInstance* m_pMultiServerInstance;
		private CConfigClientSystem* m_pConfigClientSystem;
		private CVstEventLogger2 * m_pEventLogger;
		private CConfiguratorLauncher m_pConfiguratorLauncher;
		private stCameraStatus *m_pCameraStatus;
		private bool 		m_bCmdLineServer;
		private sbyte* 		m_pCmdLineServerName;
		private int			m_nCmdLineDefaultCam;
		private stConnectionInfo *m_pCmdLineConnectionInfo;
		private sbyte *		m_pInstalledPath;
		private SplashForm	m_oSplashForm;
		/// <summary>
		/// Read by WndProc on WM_SETCURSOR so the wait cursor stays up while the hourglass is
		/// shown.
		/// </summary>
		private bool		m_bShowHourglass;
		/// <summary>
		/// Tick count at which timer1_Tick hides the hourglass, used only while
		/// m_bHourglassAutoHide is set.
		/// </summary>
		private uint		m_nHourglassAutoHideTime;
		private bool		m_bHourglassAutoHide;
		private int			m_nCurrentViewMode;
		private int			m_nCurrentCamIdx;
		private int			m_nAutoLogonGroup;
		private int			m_nInterfaceMode;
		private bool		m_bLoaded;
		private bool		m_bResizing;
		private bool		m_bSkipResize;
		private bool		m_bFullScreen;
		private bool		m_bInConfigDialog;
		/// <summary>
		/// Set on the first close request; from then on notifications, joystick events and
		/// interface-thread events are ignored.
		/// </summary>
		private bool		m_bClosing;
		private bool		m_bMustClearPassword;
		private bool		m_bMustRefreshInterface;
		private bool		m_bMustRefreshAlarmPins;
		private bool		m_bMustRefreshBandwidthTransmission;
		private bool		m_bMustRefreshBandwidthInfo;

		public delegate void OnInterfaceThreadEvent();
		private int			m_nInterfaceThreadEventNo;
		private int			m_nInterfaceThreadEventSubNo;
		public OnInterfaceThreadEvent InterfaceThreadEventDelegate;
		public bool			m_bManualMode;
		public int			m_nZoomPosRound;
		public int			m_nPanPosRound;
		public int			m_nTiltPosRound;
		/// <summary>
		/// Serializes InterfaceThreadEvent against the final teardown in MainForm_FormClosing, so a
		/// refresh cannot run while streams stop and the server list is reset.
		/// </summary>
		private System.Threading.Mutex m_pMutex;

		private CNotifyCallback* m_pNotifyCallback;
		public CJoystickCallback* m_pJoystickCallback;

		public delegate void OnAutoLogoff();
		public OnAutoLogoff AutoLogoffDelegate;

		public bool 		m_bSecretStuffVisible;

		public delegate void OnSecretStringTyped();
		public OnSecretStringTyped SecretStringTypedDelegate;
		public delegate void OnHideSecretStuff();
		public OnHideSecretStuff HideSecretStuffDelegate;
		
		public delegate void OnEscKeyTyped();
		public OnEscKeyTyped EscKeyTypedDelegate;
		
		public delegate void OnMouseWheelScrolled(int nDelta);
		public OnMouseWheelScrolled MouseWheelScrolledDelegate;

		private bool 		m_bMustShowWizard;
		private bool 		m_bMustCheckShowWizard;
		private bool 		m_bAutoWizardLaunchAllowed;
		private bool 		m_bThreadStop;
		private System.Threading.Thread m_pInterfaceThread;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void ReleaseResources()
		{
			// The message filter is disposed before Cleanup and CoUninitialize, so no filtered
			// message reaches the form while native state is being torn down.
			if(m_pAppMessageFilter != null)
			{
				m_pAppMessageFilter.Dispose();
			}
			Cleanup();

			Module1.CoUninitialize();
			if(components != null) 
			{
				components.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.UIMainDlg = new ClientInterface.MainDlg2();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 300;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// UIMainDlg
			// 
			this.UIMainDlg.Action = "Home Preset Call";
			this.UIMainDlg.AlarmInputCount = 8;
			this.UIMainDlg.AlarmOutputCount = 16;
			this.UIMainDlg.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.UIMainDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UIMainDlg.Location = new System.Drawing.Point(0, 0);
			this.UIMainDlg.Name = "UIMainDlg";
			this.UIMainDlg.Password = null;
			this.UIMainDlg.Size = new System.Drawing.Size(790, 601);
			this.UIMainDlg.Status = "Disabled";
			this.UIMainDlg.TabIndex = 0;
			this.UIMainDlg.Username = null;
			this.UIMainDlg.AlarmOutputClicked += new ClientInterface.SimpleEventHandler(this.UIMainDlg_AlarmOutputClicked);
			this.UIMainDlg.ButtonFullscreen += new System.EventHandler(this.UIMainDlg_ButtonFullscreen);
			this.UIMainDlg.ViewChanged += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ViewChanged);
			this.UIMainDlg.Load += new System.EventHandler(this.UIMainDlg_Load);
			this.UIMainDlg.WindowRectDrawn += new ClientInterface.PositionEventHandler(this.UIMainDlg_WindowRectDrawn);
			this.UIMainDlg.ButtonConnectServer += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ButtonConnectServer);
			this.UIMainDlg.WindowRightClick += new ClientInterface.PositionEventHandler(this.UIMainDlg_WindowRightClick);
			this.UIMainDlg.WindowRectDrawBegin += new System.EventHandler(this.UIMainDlg_WindowRectDrawBegin);
			this.UIMainDlg.PtzAbsolutePositionning += new ClientInterface.SimpleEventHandler(this.UIMainDlg_PtzAbsolutePositionning);
			this.UIMainDlg.PtzStop += new System.EventHandler(this.UIMainDlg_PtzStop);
			this.UIMainDlg.MousePtzMoveBegin += new ClientInterface.PositionEventHandler(this.UIMainDlg_MousePtzMoveBegin);
			this.UIMainDlg.ZoomSliderChanged += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ZoomSliderChanged);
			this.UIMainDlg.ButtonPlayback += new System.EventHandler(this.UIMainDlg_ButtonPlayback);
			this.UIMainDlg.ButtonCallPreset += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ButtonCallPreset);
			this.UIMainDlg.CheckBoxRememberMe += new ClientInterface.SimpleEventHandler(this.UIMainDlg_CheckBoxRememberMe);
			this.UIMainDlg.PtzStart += new ClientInterface.SimpleEventHandler(this.UIMainDlg_PtzStart);
			this.UIMainDlg.MousePtzMove += new ClientInterface.PositionEventHandler(this.UIMainDlg_MousePtzMove);
			this.UIMainDlg.ComboServerChanged += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ComboServerChanged);
			this.UIMainDlg.ButtonConfig += new ClientInterface.ButtonConfigEventHandler(this.UIMainDlg_ButtonConfig);
			this.UIMainDlg.MousePtzMoveDone += new ClientInterface.PositionEventHandler(this.UIMainDlg_MousePtzMoveDone);
			this.UIMainDlg.ButtonCamera += new System.EventHandler(this.UIMainDlg_ButtonCamera);
			this.UIMainDlg.ButtonManual += new ClientInterface.SimpleEventHandler(this.UIMainDlg_ButtonManual);
			this.UIMainDlg.ButtonDisconnectServer += new System.EventHandler(this.UIMainDlg_ButtonDisconnectServer);
			this.UIMainDlg.ButtonSetup += new System.EventHandler(this.UIMainDlg_ButtonSetup);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ClientSize = new System.Drawing.Size(793, 596);
			this.Controls.Add(this.UIMainDlg);
			this.Enabled = false;
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(731, 400);
			this.Name = "MainForm";
			this.Text = "VST OneTrack Client";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
			this.ResumeLayout(false);

		}

		#region accessors
		/// <summary>
		/// Runs for native notifications and does no user interface work itself; it only raises
		/// m_bMust* flags. Both bandwidth flags copy m_bSecretStuffVisible, so they stay false
		/// while that section is hidden.
		/// </summary>
		public void OnNotifyCallback(UInt32 nNotifyType, UInt32 nNotifySubType)
		{
			if(m_bClosing)
				return;

			switch(nNotifyType)
			{
			case NOTIFY_ON_CONNECTION_CHANGE:
				// The wizard check is deferred while a configuration dialog is open, because
				// connection changes caused by that dialog should not trigger it.
				if(!m_bInConfigDialog)
					m_bMustCheckShowWizard = true;

				m_bMustRefreshInterface				= true;
				m_bMustRefreshBandwidthTransmission = m_bSecretStuffVisible;
				break;

			case NOTIFY_ON_STATUS_CHANGE:
				m_bMustRefreshInterface = true;
				break;

			case NOTIFY_ON_ALARM_PIN_CHANGE:
				m_bMustRefreshAlarmPins = true;
				break;

			case NOTIFY_ON_BANDWIDTH_INFO_CHANGE:
				m_bMustRefreshBandwidthInfo = m_bSecretStuffVisible;
				break;
			}
		}

		/// <summary>
		/// Maps joystick events to camera commands on the current camera. A button press and an
		/// unplug both stop movement. A move passes the three axis values as pan, tilt and zoom
		/// speeds. A POV event recalls the preset numbered by nParam1.
		/// </summary>
		public unsafe void OnJoystickCallback(Int32 nEvent, Int32 nParam1, Int32 nParam2, Int32 nParam3) 
		{
			if(m_bClosing)
				return;

			if(nEvent == JOYSTICK_EVENT_BUTTON)
			{
				Module1.StopCameraMovement(m_pMultiServerInstance, m_nCurrentCamIdx);
			}
			else if(nEvent == JOYSTICK_EVENT_MOVE)
			{
				Module1.SetCameraPanTiltZoomSpeed(m_pMultiServerInstance, m_nCurrentCamIdx, nParam1, nParam2, nParam3);
			}
			else if(nEvent == JOYSTICK_EVENT_POV)
			{
				Module1.RecallCameraPreset(m_pMultiServerInstance, m_nCurrentCamIdx, nParam1);
			}
			else if(nEvent == JOYSTICK_EVENT_UNPLUG)
			{
				Module1.StopCameraMovement(m_pMultiServerInstance, m_nCurrentCamIdx);
				// After an unplug, nParam1 selects the camera the interface switches to.
				UIMainDlg.JoystickSwitchCam(nParam1);
			}
		}

		/// <summary>
		/// Overlays 0 and 1 of the camera are disabled while a manual rectangle is being drawn and
		/// re-enabled afterwards, so they do not cover the rectangle.
		/// </summary>
		public unsafe void RefreshDisplayWindowClipping(Int32 nCamIdx, [MarshalAs(UnmanagedType.U1)] bool bInManualRect)
		{
			if(bInManualRect)
			{
				Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 0, false);
				Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 1, false);
			}
			else
			{
				Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 0, true);
				Module1.SetOverlayEnabled(m_pMultiServerInstance, nCamIdx, 1, true);
			}
		}

		/// <summary>
		/// First sets overlay visibility for all 16 camera slots from the view mode, then caps each
		/// slot's frame rate. In single view, only overlay 0 of the current camera stays visible.
		/// </summary>
		public unsafe void RefreshDisplayWindowVisibility()
		{
			Int32 i,nWeight,nW0;

			if(m_nCurrentViewMode == VIEW_MODE_SINGLE_VIEW)
			{
				for(i=0; i<16; i++)
				{
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 0, false);
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 1, false);
				}
				Module1.SetOverlayVisible(m_pMultiServerInstance, m_nCurrentCamIdx, 0, true);
			}
			else if(m_nCurrentViewMode == VIEW_MODE_MULTIVIEW)
			{
				for(i=0; i<16; i++)
				{
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 0, true);
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 1, false);
				}
			}
			else if(m_nCurrentViewMode == VIEW_MODE_BIG_MULTIVIEW)
			{
				for(i=0; i<16; i++)
				{
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 0, true);
					Module1.SetOverlayVisible(m_pMultiServerInstance, i, 1, true);
				}
			}

			// The camera count is clamped to at least 1 so the divisions below can never divide by
			// zero.
			Int32 nEnabled		= Module1.GetCameraCount(m_pMultiServerInstance);
			if(nEnabled <= 0)
				nEnabled = 1;

			// Example: with 4 cameras outside multiview, every slot is capped at 90/4 = 22 and the
			// current camera gets 30. In multiview, 120/4 = 30 applies to all slots, including the
			// current one.
			nWeight				= 90 / nEnabled;
			nW0					= 30;

			if(m_nCurrentViewMode == VIEW_MODE_MULTIVIEW)
			{
				nWeight = 120 / nEnabled;
				nW0     = nWeight;
			}

			// With more than 90 cameras, or more than 120 in multiview, the integer division gives
			// 0, which is raised to 1.
			if(nWeight < 1)
				nWeight = 1;

			for(i=0; i<16; i++)
				Module1.SetCameraMaxFps(m_pMultiServerInstance, i, nWeight);

			// Runs after the loop so that the current camera's cap overrides the shared one.
			Module1.SetCameraMaxFps(m_pMultiServerInstance, m_nCurrentCamIdx, nW0);
		}
		#endregion

		#region IForm Imp

		/// <summary>
		/// The window title is read from OEM.ini in the Captions folder under the installed path.
		/// When the screen DPI is not 96, the message read from Main.ini is appended after " - ".
		/// </summary>
		public unsafe void LoadOemSkin()
		{
		
			string filename;
			string cstmFilename		= null;
			string formTitle		= null;
			string sInstalledPath	= new string(m_pInstalledPath);
			string sCaptionFolder	= sInstalledPath + ("\\" + "Captions");
		
			Module1.ReadCaptionString(ref formTitle, "COMPANY", "APPLICATION_TITLE", "VST OneTrack", sCaptionFolder, "OEM.ini");
			if((Int32)CreateGraphics().DpiX != 96)
			{
				Module1.ReadCaptionString(ref cstmFilename, "MESSAGES", "MSG_WRONG_DPI", "WARNING: The screen DPI should be set to 96 for proper display", sCaptionFolder, "Main.ini");
				formTitle = formTitle + (" - " + cstmFilename);
			}
		
			Text = formTitle;

			filename = new string(m_pInstalledPath);
			// The same installed path is given to both the global skin loader and the dialog's
			// skin loader.
			SolreNor.COemGlobal.Load(filename);
			UIMainDlg.LoadOemSkin(filename);
		}

		/// <summary>
		/// Clears auto-hide first, so a call with nTimeout 0 cancels any pending auto-hide.
		/// Example: nTimeout 5000 at tick 1000 sets the hide time to 6000, which timer1_Tick checks
		/// every 300 ms.
		/// </summary>
		public void ShowHourglass(UInt32 nTimeout)
		{
			m_bHourglassAutoHide	= false;
			m_bShowHourglass		= true;

			this.UseWaitCursor = true;
			this.Cursor = Cursors.WaitCursor;

			UIMainDlg.ShowHourglass();

			if(nTimeout > 0)
			{
				m_nHourglassAutoHideTime	= (UInt32)Module1.GetTickCount() + nTimeout;
				m_bHourglassAutoHide		= true;
			}
		}

		/// <summary>
		/// Leaves m_bHourglassAutoHide alone; timer1_Tick clears that flag itself before calling
		/// this method.
		/// </summary>
		public void HideHourglass()
		{
			m_bShowHourglass = false;
			UIMainDlg.HideHourglass();
			this.Cursor = Cursors.Default;
			this.UseWaitCursor = false;
		}

		public void OnMessageHideDialog(Int32 nParam)
		{
			ToggleNotificationDialog(false, true);
		}

		public void OnMessageShowDialog(Int32 nParam)
		{
			ToggleNotificationDialog(true, false);
		}

		/// <summary>
		/// Runs the refresh chosen by m_nInterfaceThreadEventNo while holding m_pMutex. When
		/// m_bClosing is set, no refresh runs, but the mutex is still taken and released.
		/// </summary>
		public void InterfaceThreadEvent()
		{
			SimpleEventArgs args = null;
			m_pMutex.WaitOne();

			if(!m_bClosing)
			{
				switch (m_nInterfaceThreadEventNo)
				{
					case THREAD_EVENT_REFRESH_STATUS:
						RefreshStatus();
						break;
					
					case THREAD_EVENT_REFRESH_CAMERA_STATUS:
						RefreshCameraStatus();
						break;
                    
					case THREAD_EVENT_REFRESH_MANUAL_MODE:
						RefreshManualMode();
						break;
					
					case THREAD_EVENT_REFRESH_ZOOM_POS:
						RefreshZoomPos();
						break;
					
					case THREAD_EVENT_REFRESH_PANTILT_POS:
						RefreshPanTiltPos();
						break;

					case THREAD_EVENT_REFRESH_INTERFACE:
						RefreshInterface();
						break;

					case THREAD_EVENT_REFRESH_ALARM_PINS:
						RefreshAlarmPins();
						break;

					case THREAD_EVENT_REFRESH_BANDWIDTH_INFO:
						RefreshBandwidthInfo();
						break;

					// A logoff is handled by calling the connect-button handler with zero
					// parameters.
					case THREAD_EVENT_LOGOFF:
						args = new GarneNix.SimpleEventArgs(0,0);
						UIMainDlg_ButtonConnectServer(null, args);
						break;
				}
			}

			m_pMutex.ReleaseMutex();
			return;
		}

		/// <summary>
		/// The native buffer holds 16 records of 514 bytes. Each record starts with a camera string
		/// read as UTF-16 characters, followed by an action flag byte at offset 512 and a warning
		/// flag byte at offset 513.
		/// </summary>
		public unsafe void RefreshCameraStatus()
		{
			Int32 i;
			stCameraStatusDetails *pCamStatus = (stCameraStatusDetails *)Module1.AllocateBuffer(16 * 514);
			Module1.GetCameraStatusDetails(m_pMultiServerInstance, 16, m_pCameraStatus, pCamStatus);
			string sCamName;
			string sStatus = null;

			// The action text is shown only for a current index between 0 and 15, but the icons
			// and tooltips are updated for all 16 slots.
			if(m_nCurrentCamIdx >= 0 && m_nCurrentCamIdx < 16)
			{
				sStatus = new string((char*)((byte *)pCamStatus + m_nCurrentCamIdx*514));
				UIMainDlg.Action = sStatus;
			}


			for(i=0; i<16; i++)
			{
				UIMainDlg.ShowActionIcon(i,  *((byte *)pCamStatus + i*514 + 512) != 0);
				UIMainDlg.ShowWarningIcon(i, *((byte *)pCamStatus + i*514 + 513) != 0);

				sCamName = new string((char*)((byte *)pCamStatus + i*514));
				UIMainDlg.SetIconToolTip(i, sCamName);
			}

			// The buffer came from Module1.AllocateBuffer and is released with the matching
			// FreeBuffer.
			Module1.FreeBuffer(pCamStatus);
		}

		public void RefreshManualMode()
		{
			UIMainDlg.PushManualButton(m_bManualMode);
		}

		public void RefreshZoomPos()
		{
			UIMainDlg.SetZoomLevel(m_nZoomPosRound);
		}

		public void RefreshPanTiltPos()
		{
			UIMainDlg.SetAbsolutePanTilt(m_nPanPosRound, m_nTiltPosRound);
		}

		/// <summary>
		/// Servers are not detached while a configuration dialog is open.
		/// </summary>
		public unsafe void AutoLogoff()
		{
			if(!m_bInConfigDialog)
				Module1.DetachServers(m_pMultiServerInstance);
		}

		/// <summary>
		/// Toggles the section and then turns all servers on or off to match its new state. Camera
		/// names and status are refilled because their content depends on the flag.
		/// </summary>
		public unsafe void SecretStringTyped()
		{
			m_bSecretStuffVisible	= (m_bSecretStuffVisible == false);
			UIMainDlg.ShowSecretSection(m_bSecretStuffVisible);
			FillCameraNames();

			RefreshStatus();
			Module1.SetAllServersEnabled(m_pMultiServerInstance, m_bSecretStuffVisible);
	   }

		/// <summary>
		/// Unlike SecretStringTyped, this checks the server instance for null, since it can run
		/// before that pointer is set.
		/// </summary>
		public unsafe void HideSecretStuff()
		{
			m_bSecretStuffVisible	= false;
		
			if(m_pMultiServerInstance != null)
				Module1.SetAllServersEnabled(m_pMultiServerInstance, m_bSecretStuffVisible);

			UIMainDlg.ShowSecretSection(m_bSecretStuffVisible);
			FillCameraNames();

			RefreshStatus();
		}

		public void EscKeyTyped()
		{
			SetFullScreen(false);
		}

		public unsafe void MouseWheelScrolled(Int32 nDelta)
		{
			if(m_bInConfigDialog)
				return;

			// Axis 10 carries the wheel delta as a zoom request; MousePtzMoveDone uses axis 9 with
			// zero values.
			const Int32 AXIS_ZOOM = 10;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, AXIS_ZOOM, nDelta, 0, 0, 0, 0, 0);
		}

		public void CreateNotificationDialog()
		{
		}


		public void  ToggleNotificationDialog([MarshalAs(UnmanagedType.U1)] bool bForceShow, [MarshalAs(UnmanagedType.U1)] bool bForceHide)
		{
		}

		/// <summary>
		/// Fits the dialog to the client area and pauses all streams while the size changes.
		/// </summary>
		public unsafe void ResizeInternal()
		{
			UIMainDlg.Size = this.ClientSize;
       
			if(m_pMultiServerInstance != null)
				Module1.PauseAllStreams(m_pMultiServerInstance);
		}

		/// <summary>
		/// Chooses a live source for each of the 16 slots. Example: in single view with current
		/// camera 2, slot 2 gets LV_DUPLICATE and the others LV_EXCLUSIVE. In big multiview, the
		/// current slot gets LV_DUPLICATE and the rest LV_SMALL. LIVE_VIDEO_OFF gives LV_EXCLUSIVE
		/// to every slot.
		/// </summary>
		public unsafe void EnableLiveVideo(Int32 nEnable)
		{
			Int32 i, nLiveSource = LV_EXCLUSIVE;
			// The last argument is true only for LIVE_VIDEO_NORMAL; LIVE_VIDEO_VIDEO_ONLY passes
			// false.
			bool  bEnableAV	= (nEnable == LIVE_VIDEO_NORMAL ? true : false);

			for(i=0; i<16; i++)
			{
				if(nEnable == LIVE_VIDEO_OFF)
					nLiveSource = LV_EXCLUSIVE;
				else if(m_nCurrentViewMode == VIEW_MODE_SINGLE_VIEW)
					nLiveSource = (i == m_nCurrentCamIdx) ? LV_DUPLICATE : LV_EXCLUSIVE;
				else if(m_nCurrentViewMode == VIEW_MODE_MULTIVIEW)
					nLiveSource = LV_LARGE;
				else if(m_nCurrentViewMode == VIEW_MODE_BIG_MULTIVIEW)
				{
					if(i == m_nCurrentCamIdx) 
						nLiveSource	= LV_DUPLICATE;
					else						
						nLiveSource = LV_SMALL;
				}

				Module1.SetCameraResolution(m_pMultiServerInstance, i, nLiveSource, bEnableAV);
			}
		}

		/// <summary>
		/// Copies the ANSI form of oString into the caller's buffer, which must be large enough for
		/// it and its terminator. A null string yields a zero pointer, so an empty string is
		/// written instead.
		/// </summary>
		public unsafe void StringToCharPtr(sbyte *pStr, string oString)
		{
			sbyte*		pTempStr;
			System.IntPtr	rPtr	= System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oString);

			pTempStr				= (sbyte *)rPtr.ToPointer();
			if(pTempStr != null)
				Module1.strcpy(pStr, pTempStr);
			else
				*pStr				= 0;

			System.Runtime.InteropServices.Marshal.FreeHGlobal(rPtr);
		}

	#endregion

	#region overrides
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		  /*SKIP THE backgrond Painting! THIS WILL BE COVERED BY OUR CONTROLS*/
		}
		#endregion
		#region event handlers
		/// <summary>
		/// Returning early on WM_SETCURSOR skips the base handler, so it cannot reset the cursor
		/// while the hourglass shows. Every other message still reaches base.WndProc.
		/// </summary>
		unsafe protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case WM_SETCURSOR:
				{	if(m_bShowHourglass)
					{
						Cursor.Current = Cursors.WaitCursor;
						return;
					}
					else
						Cursor.Current = Cursors.Default;
				} 
					break;
				case WM_HIDE_ANNOUNCE_DIALOG:
				{
					IntPtr wParam = m.WParam;
					OnMessageHideDialog((Int32)wParam);
					break;
				}
				case WM_SHOW_ANNOUNCE_DIALOG:
				{	
					IntPtr wParam = m.WParam;
					OnMessageShowDialog((Int32)wParam);
					break;
				}
			}

			base.WndProc(ref m);
		}

		private void UIMainDlg_Load(object sender, System.EventArgs e)
		{
		}

		private void UIMainDlg_ButtonConfig(object sender, ClientInterface.ButtonConfigEventArgs e)
		{
			OpenExternDialog(GetConfigDialogId((int)e.DialogNo));
		}

		/// <summary>
		/// The hourglass auto-hides after 5000 ms. The password box is cleared only when
		/// m_bMustClearPassword is set.
		/// </summary>
		private unsafe void UIMainDlg_ButtonDisconnectServer(object sender, System.EventArgs e)
		{
			ShowHourglass(5000);
			Module1.StopServers(m_pMultiServerInstance);
			if(m_bMustClearPassword)
				UIMainDlg.Password = "";
		}

		private unsafe void UIMainDlg_ButtonCallPreset(object sender, SimpleEventArgs e)
		{
			Int32 nPresetNo = (Int32)e.nParam1;
			Module1.RecallCameraPreset(m_pMultiServerInstance, m_nCurrentCamIdx, nPresetNo);
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			if(m_bSkipResize || !m_bLoaded)
				return;

			UIMainDlg.Size	= this.ClientSize;
			m_oFormPositionManager.Update(this);

			if(m_bResizing == false)
				ResizeInternal();
		}

		/// <summary>
		/// Closing is refused while the splash form is visible. On the first request, the layout is
		/// saved, m_bClosing and m_bThreadStop are set and the close is cancelled. A later request
		/// does the teardown.
		/// </summary>
		private unsafe void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(m_oSplashForm != null && m_oSplashForm.bStillVisible())
			{
				e.Cancel = true;
				return;
			}

			if(!m_bClosing)
			{
				m_oFormPositionManager.SaveWindowPositionning(this, (CConfigSystemBase*)m_pConfigClientSystem, m_nCurrentViewMode, m_nCurrentCamIdx); 
				Module1.StartAllStreams(m_pMultiServerInstance);

				m_bClosing		= true;
				m_bThreadStop	= true;
				e.Cancel		= true;
				return;
			}
			this.timer1.Enabled = false;

			// Waits up to one second for the mutex, then waits without a limit, so teardown does
			// not overlap a running InterfaceThreadEvent.
			if(m_pMutex.WaitOne(1000) == false)
			{
				if(m_pMutex.WaitOne() == false)
					return;
			}

			Module1.StopAllStreams(m_pMultiServerInstance);

			this.Hide();
			Module1.ResetServerList(m_pMultiServerInstance);
			m_pMutex.ReleaseMutex();
			// The join comes after the mutex is released, because the interface thread may need
			// the mutex to finish its current event.
			m_pInterfaceThread.Join();
		}

		/// <summary>
		/// Does nothing when neither the view mode nor the camera changed. Staying in multiview
		/// skips the visibility and live-video refresh, since multiview settings do not depend on
		/// the current camera.
		/// </summary>
		private unsafe void UIMainDlg_ViewChanged(object sender, SimpleEventArgs e)
		{
			Int32 nNewViewMode, nNewCamIdx;

			Int32 nOldViewMode	= m_nCurrentViewMode;
			Int32 nOldCamIdx	= m_nCurrentCamIdx;

			nNewViewMode    = (Int32)e.nParam1;
			nNewCamIdx		= (Int32)e.nParam2;

			bool bRefreshVisibility = true;

			if(nNewViewMode == nOldViewMode && nNewCamIdx == nOldCamIdx)
				return;

			if(m_nCurrentViewMode == VIEW_MODE_MULTIVIEW && nNewViewMode == VIEW_MODE_MULTIVIEW)
				bRefreshVisibility = false;
		
			m_nCurrentViewMode	= nNewViewMode;
			m_nCurrentCamIdx	= nNewCamIdx;

			// Leaving big multiview detaches the duplicate window from the old camera, and
			// entering it attaches that window to the new camera. A camera change inside big
			// multiview does both.
			bool bUnhookDuplicateVideoWindow		= (nOldViewMode == VIEW_MODE_BIG_MULTIVIEW);
			bool bHookDuplicateVideoWindow			= (nNewViewMode == VIEW_MODE_BIG_MULTIVIEW);
			
			WindowHandle *pDuplicateVideoWnd = null;

			if(bUnhookDuplicateVideoWindow == true || bHookDuplicateVideoWindow == true)
				pDuplicateVideoWnd	   = (WindowHandle*)UIMainDlg.GetDuplicateVideoWnd();
		
			if(bUnhookDuplicateVideoWindow == true)
				Module1.DetachVideoWindow(m_pMultiServerInstance, nOldCamIdx, pDuplicateVideoWnd); // shall be done BEFORE resizing the image display
			if(bHookDuplicateVideoWindow == true)
				Module1.AttachVideoWindow(m_pMultiServerInstance, nNewCamIdx, pDuplicateVideoWnd); // shall be done BEFORE resizing the image display
			if(bHookDuplicateVideoWindow == true)
				RefreshDisplayWindowClipping(nNewCamIdx, false); // shall be done BEFORE resizing the image display

			Module1.PauseAllStreams(m_pMultiServerInstance);

			if(bRefreshVisibility)
			{
				RefreshDisplayWindowVisibility();
				EnableLiveVideo(LIVE_VIDEO_VIDEO_ONLY);
			}

			// The lists below depend on the current camera and are refilled on every change,
			// including when visibility was not refreshed.
			FillPresetListBox();
			FillAlarmNames();
			RefreshAlarmPins();
			FillPermissions();
			FillPermissionsSelectedCamera(m_nCurrentCamIdx);
		}

		private void UIMainDlg_ComboServerChanged(object sender, SimpleEventArgs e)
		{
			Int32 nServerIndex = (Int32)e.nParam1;
			FillRememberMe(nServerIndex);
		}

		private unsafe void UIMainDlg_AlarmOutputClicked(object sender, SimpleEventArgs e)
		{
			Int32 nAlarmOutputNo = (Int32)e.nParam1;
			// Only the value 1 in nParam2 means active; any other value deactivates the output.
			bool  bActive = (e.nParam2 == 1 ? true : false);

			Module1.SetAlarmPinState(m_pMultiServerInstance, m_nCurrentCamIdx, nAlarmOutputNo, 0, bActive);
		}

		private unsafe void UIMainDlg_PtzStart(object sender, SimpleEventArgs e)
		{
			// The cast to Byte keeps only the low 8 bits of nParam1.
			Byte nTiltSpeed = (Byte)(Int32)e.nParam1;
			Module1.MoveCameraInDirection(m_pMultiServerInstance, m_nCurrentCamIdx, nTiltSpeed);
		}

		private unsafe void UIMainDlg_PtzStop(object sender, EventArgs e)
		{
			Module1.StopCameraMovement(m_pMultiServerInstance, m_nCurrentCamIdx);
		}

		private unsafe void UIMainDlg_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			Int32 nPanRound  = (Int32)e.nParam1;
			Int32 nTiltRound = (Int32)e.nParam2;

			// The two true flags apply pan and tilt and the false one leaves zoom unchanged. The
			// zoom slider handler sets the opposite flags.
			Module1.SetCameraPanTiltZoomPosition(m_pMultiServerInstance, m_nCurrentCamIdx, (Single)nPanRound, (Single)nTiltRound, (Single)0, true, true, false);
		}

		private unsafe void UIMainDlg_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			Int32 nZoomPos = (Int32)e.nParam1;
			Module1.SetCameraPanTiltZoomPosition(m_pMultiServerInstance, m_nCurrentCamIdx, 0, 0, (Single)nZoomPos, false, false, true);
		}

		private void UIMainDlg_WindowRectDrawBegin(object sender, EventArgs e)
		{
			RefreshDisplayWindowClipping(m_nCurrentCamIdx, true);
		}

		private unsafe void UIMainDlg_ButtonManual(object sender, SimpleEventArgs e)
		{
			bool bManualState = (e.nParam1 == 1 ? true : false);
			Module1.SetCameraManualMode(m_pMultiServerInstance, m_nCurrentCamIdx, bManualState);
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void UIMainDlg_ButtonFullscreen(object sender, EventArgs e)
		{
			bool bNewFullScreen = (m_bFullScreen == true ? false : true);
			SetFullScreen(bNewFullScreen);
		}

		private void UIMainDlg_ButtonCamera(object sender, System.EventArgs e)
		{
		    OpenExternDialog(EXTRN_DLG_ID_CAMERA);
		}

		/// <summary>
		/// Runs every 300 ms. The wizard check is consumed once and then disables future automatic
		/// launches. It asks for the wizard only when not in direct mode and server 0 is connected.
		/// The wizard itself waits until the splash form exists and is no longer visible.
		/// </summary>
		private unsafe void timer1_Tick(object sender, EventArgs e)
		{
			if(m_bMustCheckShowWizard)
			{
				m_bMustCheckShowWizard				= false;

				bool bRet = false;
				if(!Module1.IsDirectMode(m_pMultiServerInstance) && (m_bAutoWizardLaunchAllowed == true) )
				{
					bRet = Module1.IsServerConnected(m_pMultiServerInstance, 0);
				}

				m_bAutoWizardLaunchAllowed = false;
				if(bRet)
					m_bMustShowWizard = true;
			}

			if(m_bMustShowWizard && m_oSplashForm != null && !m_oSplashForm.bStillVisible())
			{
				m_bMustShowWizard = false;
				this.OpenExternDialog(EXTRN_DLG_ID_WIZARD);
			}

			if(m_bHourglassAutoHide)
			{
				UInt32 nCurrentTime	= (UInt32)Module1.GetTickCount();
				if(nCurrentTime >= m_nHourglassAutoHideTime)
				{
                    // The flags are cleared and the hourglass is hidden, which also stops
                    // WM_SETCURSOR from forcing the wait cursor.
                    m_bHourglassAutoHide = false;
					HideHourglass();
				}
			}
		}

		private void UIMainDlg_Load_2(object sender, EventArgs e)
		{

		}

		private void MainForm_Move(object sender, EventArgs e)
		{
			m_oFormPositionManager.Update(this);
		}

		/// <summary>
		/// Ends a mouse drag with a zero-valued axis 9 request and restores the overlays that were
		/// disabled when drawing began.
		/// </summary>
		private unsafe void UIMainDlg_MousePtzMoveDone(object sender, PositionEventArgs e)
		{
			Int32 kAxisDrag = 9;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, kAxisDrag, 0, 0, 0, 0, 0, 0);
			RefreshDisplayWindowClipping(m_nCurrentCamIdx, false);
		}

		/// <summary>
		/// While m_bResizing is set, MainForm_Resize only resizes the dialog and skips
		/// ResizeInternal.
		/// </summary>
		private void MainForm_ResizeBegin(object sender, EventArgs e)
		{
			m_bResizing = true;
			UIMainDlg.ResizeBegin();
		}

		private unsafe void MainForm_ResizeEnd(object sender, EventArgs e)
		{
			m_bResizing = false;
			UIMainDlg.ResizeEnd();

			if(m_pMultiServerInstance != null)
				Module1.PauseAllStreams(m_pMultiServerInstance);
		}

		/// <summary>
		/// Finishes a resize that never received ResizeEnd, so the dialog and streams do not stay
		/// in resize mode.
		/// </summary>
		private unsafe void MainForm_Activated(object sender, EventArgs e)
		{
			if(m_bResizing)
			{
				m_bResizing = false;
				UIMainDlg.ResizeEnd();
		   
				if(m_pMultiServerInstance != null)
					Module1.PauseAllStreams(m_pMultiServerInstance);
			}
		}

		#endregion
		#region Clean up
		/// <summary>
		/// The base Dispose runs in finally, so it still runs if ReleaseResources throws.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if(disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);
		}
		#endregion 
		#endregion
	}
}

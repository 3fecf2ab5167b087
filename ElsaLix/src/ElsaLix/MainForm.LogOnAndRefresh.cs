/*
 * Sets up the main window and runs log-on, log-off and the interface refreshes against one
 * multi-server instance. The constructor copies the command-line connection into native buffers
 * and loads the client configuration from the installed path. It also creates the multi-server
 * instance and the joystick, with callback holders pointing back at the form, and prepares a
 * background thread. MainForm_Load fills the window, starts the timer, that thread and the
 * joystick, and then may log on by itself. The thread polls request flags and the current camera's
 * position and marshals each refresh onto the form's thread, where the Fill and Refresh methods
 * rebuild the controls for m_nCurrentCamIdx. Cleanup releases the native objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GarneNix;

namespace ElsaLix
{
	// Constructor, load, log on/off and the interface refreshes of the main window.
	// Client configuration server records (stCCfgFileServer): +0 name, +256 local, +257 address,
	// +516 port, +520 user, +776 password (the stServerElement layout).
	public unsafe partial class MainForm
	{
		public MainForm(bool bCmdLineServer, string sServerName, string sAddress, string sPort, string sUsername, string sPassword, string sDefaultCam)
		{
			InitializeComponent();

			m_pMutex = new System.Threading.Mutex();
			m_oFormPositionManager = new CFormPositionManager();
			m_pAppMessageFilter = new CAppMessageFilter();
			m_pConfiguratorLauncher = null;

			InterfaceThreadEventDelegate = new OnInterfaceThreadEvent(this.InterfaceThreadEvent);
			AutoLogoffDelegate = new OnAutoLogoff(this.AutoLogoff);
			SecretStringTypedDelegate = new OnSecretStringTyped(this.SecretStringTyped);
			HideSecretStuffDelegate = new OnHideSecretStuff(this.HideSecretStuff);
			EscKeyTypedDelegate = new OnEscKeyTyped(this.EscKeyTyped);
			MouseWheelScrolledDelegate = new OnMouseWheelScrolled(this.MouseWheelScrolled);

			m_bCmdLineServer = bCmdLineServer;
			m_pCmdLineServerName = (sbyte*)Module1.@new(256u);
			// The 776 zeroed bytes leave any value not supplied as an empty string. The address
			// goes at +1, the port at +260, the user at +264 and the password at +520, and
			// MainForm_Load and the connect handler read these same offsets.
			m_pCmdLineConnectionInfo = (stConnectionInfo*)Module1.@new(776u);
			Module1.memset(m_pCmdLineConnectionInfo, 0, 776u);
			StringToCharPtr(m_pCmdLineServerName, sServerName);
			StringToCharPtr((sbyte*)m_pCmdLineConnectionInfo + 1, sAddress);
			StringToCharPtr((sbyte*)m_pCmdLineConnectionInfo + 264, sUsername);
			StringToCharPtr((sbyte*)m_pCmdLineConnectionInfo + 520, sPassword);
			int nPort, nCam;
			*(int*)((byte*)m_pCmdLineConnectionInfo + 260) = Int32.TryParse(sPort, out nPort) ? nPort : 0;
			m_nCmdLineDefaultCam = Int32.TryParse(sDefaultCam, out nCam) ? nCam : 0;

			m_pCameraStatus = (stCameraStatus*)Module1.@new(16u * 12u);
			Module1.memset(m_pCameraStatus, 0, 16u * 12u);
			m_pInstalledPath = (sbyte*)Module1.@new(260u);
			*m_pInstalledPath = 0;

			m_pConfigClientSystem = Module1.CreateConfigClientSystem();
			// The order matters: the installed path gives the configuration file name, and Load
			// needs that name.
			Module1.ConfigClientReadInstalledPath(m_pConfigClientSystem, m_pInstalledPath, 260);
			Module1.ConfigClientSetFilenameFromInstalledPath(m_pConfigClientSystem, m_pInstalledPath);
			Module1.ConfigClientLoad(m_pConfigClientSystem);

			// The notify callback's first four bytes hold the address of a handle holder aimed at
			// this form, and the multi-server instance is created with this callback.
			m_pNotifyCallback = (CNotifyCallback*)Module1.@new(4u);
			HandleHolder* holder = (HandleHolder*)Module1.@new(4u);
			Module1.AllocHandleHolder(holder);
			Module1.SetHandleTarget(holder, this);
			*(int*)m_pNotifyCallback = (int)holder;
			m_pMultiServerInstance = Module1.CreateMultiServerInstance(m_pNotifyCallback);

			// The joystick's events come to OnJoystickCallback through the same kind of holder.
			m_pJoystickCallback = (CJoystickCallback*)Module1.@new(4u);
			HandleHolder* joystickHolder = (HandleHolder*)Module1.@new(4u);
			Module1.AllocHandleHolder(joystickHolder);
			Module1.SetHandleTarget(joystickHolder, this);
			*(int*)m_pJoystickCallback = (int)joystickHolder;
			// Cleanup later passes the int at +8 of this 12-byte wrapper to VJSDelete.
			m_pJoystick = (CVstJoystickWrapper*)Module1.@new(12u);
			Module1.InitWrapper(m_pJoystick, Module1.VJSCreate());
			Module1.RegisterJoystickCallback(m_pJoystick, m_pJoystickCallback);
			Module1.SetPath(m_pMultiServerInstance, m_pInstalledPath);

			m_nCurrentViewMode = VIEW_MODE_SINGLE_VIEW;
			m_nCurrentCamIdx = 0;
			m_nAutoLogonGroup = -1;
			m_bAutoWizardLaunchAllowed = true;

			// The thread is only created here; MainForm_Load starts it. As a background thread it
			// does not keep the process alive.
			m_pInterfaceThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.InterfaceThreadProc));
			m_pInterfaceThread.IsBackground = true;
		}

		/// <summary>
		/// Raises the refresh events the notifications asked for, one at a time on the form's thread.
		/// </summary>
		private void InterfaceThreadProc()
		{
			while (!m_bThreadStop)
			{
				if (m_bMustRefreshInterface)
				{
					// Each flag is cleared before its event is raised, so a request set while the
					// refresh runs is picked up on the next pass rather than lost.
					m_bMustRefreshInterface = false;
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_INTERFACE);
				}
				if (m_bMustRefreshAlarmPins)
				{
					m_bMustRefreshAlarmPins = false;
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_ALARM_PINS);
				}
				if (m_bMustRefreshBandwidthInfo)
				{
					m_bMustRefreshBandwidthInfo = false;
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_BANDWIDTH_INFO);
				}
				// The camera status refresh is raised on every pass, about every 200 ms.
				RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_CAMERA_STATUS);

				// Position and manual mode of the current camera, as its notifications keep them.
				float nPan = 0, nTilt = 0, nZoom = 0;
				Module1.GetCameraPanTiltZoomPosition(m_pMultiServerInstance, m_nCurrentCamIdx, &nPan, &nTilt, &nZoom, false);
				// Only whole-number changes raise an event: pan 10.4 then 10.6 rounds to 10 then
				// 11 and triggers, while 10.4 then 10.45 does not.
				if ((int)Math.Round(nPan) != m_nPanPosRound || (int)Math.Round(nTilt) != m_nTiltPosRound)
				{
					m_nPanPosRound = (int)Math.Round(nPan);
					m_nTiltPosRound = (int)Math.Round(nTilt);
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_PANTILT_POS);
				}
				if ((int)Math.Round(nZoom) != m_nZoomPosRound)
				{
					m_nZoomPosRound = (int)Math.Round(nZoom);
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_ZOOM_POS);
				}
				bool bManualMode = Module1.IsCameraOnline(m_pMultiServerInstance, m_nCurrentCamIdx);
				if (bManualMode != m_bManualMode)
				{
					m_bManualMode = bManualMode;
					RaiseInterfaceThreadEvent(THREAD_EVENT_REFRESH_MANUAL_MODE);
				}
				Thread.Sleep(200);
			}
			// The second close request finishes what MainForm_FormClosing started.
			this.BeginInvoke(new MethodInvoker(this.Close));
		}

		private void RaiseInterfaceThreadEvent(int nEventNo)
		{
			// Nothing is raised before the window handle exists or once closing has begun.
			if (m_bClosing || !IsHandleCreated)
				return;
			try
			{
				// Invoke blocks the worker until the form's thread has stored the event number and
				// run the handler, so events never overlap. The two catches absorb a form that is
				// disposed or loses its handle between the check and the call.
				this.Invoke(new MethodInvoker(delegate { m_nInterfaceThreadEventNo = nEventNo; InterfaceThreadEvent(); }));
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// These start from the constructor's defaults and are overwritten by the restored
			// window positions.
			int nViewMode = m_nCurrentViewMode, nCamIdx = m_nCurrentCamIdx;
			string sInstalledPath = new string(m_pInstalledPath);

			m_oSplashForm = new SplashForm();
			m_oSplashForm.SetInstalledPath(sInstalledPath);
			// The 64-byte buffer starts empty, so the splash shows an empty version if nothing is
			// read.
			sbyte* pVersion = stackalloc sbyte[64];
			*pVersion = 0;
			Module1.ConfigClientReadCurrentVersion(m_pConfigClientSystem, pVersion, 64);
			m_oSplashForm.SetVersionString(new string(pVersion));
			m_oSplashForm.StartDisplay();

			LoadOemSkin();
			FillConfigButtons();
			UIMainDlg.ShowSecretSection(m_bSecretStuffVisible);
			m_oFormPositionManager.RestoreWindowPositionning(this, (CConfigSystemBase*)m_pConfigClientSystem, ref nViewMode, ref nCamIdx);
			m_nCurrentViewMode = nViewMode;
			m_nCurrentCamIdx = nCamIdx;
			UIMainDlg.SetViewMode(nViewMode);
			m_nInterfaceMode = Module1.ConfigClientGetInterfaceMode(m_pConfigClientSystem);
			UIMainDlg.SetInterfaceMode(m_nInterfaceMode == 0);
			TopMost = Module1.ConfigClientGetAlwaysOnTop(m_pConfigClientSystem);
			UIMainDlg.Size = this.ClientSize;

			UIMainDlg.SetCmdLineMode(m_bCmdLineServer);
			// In command-line mode the server list is not filled; only the name and the
			// credentials from the constructor's buffers are shown.
			if (m_bCmdLineServer)
			{
				UIMainDlg.SetCmdLineServerName(new string(m_pCmdLineServerName));
				UIMainDlg.Username = new string((sbyte*)m_pCmdLineConnectionInfo + 264);
				UIMainDlg.Password = new string((sbyte*)m_pCmdLineConnectionInfo + 520);
			}
			else
				FillServerList();

			UIMainDlg.SetConnectionState(false);
			FillCameraNames();
			RefreshStatus();

			m_pAppMessageFilter.Initialize(this);
			Enabled = true;
			m_bLoaded = true;
			timer1.Enabled = true;
			// The interface thread and the joystick start only after the form is marked loaded and
			// its handle exists, because the joystick needs that window handle.
			m_pInterfaceThread.Start();
			Module1.JoystickStart(m_pJoystick, (WindowHandle*)Handle.ToPointer());
			m_oSplashForm.StopDisplay();

			// Started with a server on the command line: log on at once.
			if (m_bCmdLineServer)
				UIMainDlg_ButtonConnectServer(this, new SimpleEventArgs(0, 0));
			else
			{
				bool bAutoLogon = false;
				int nAutoLogonServer = -1;
				sbyte* pName = stackalloc sbyte[256];
				sbyte* pPassword = stackalloc sbyte[256];
				// Auto log-on needs a successful read, the flag set and a server index of at least
				// 0; the entry is then selected and its remembered credentials filled before
				// connecting.
				if (Module1.ConfigClientReadAutoLogon(m_pConfigClientSystem, &bAutoLogon, &nAutoLogonServer, pName, pPassword) && bAutoLogon && nAutoLogonServer >= 0)
				{
					UIMainDlg.SelectServer(nAutoLogonServer);
					FillRememberMe(nAutoLogonServer);
					UIMainDlg_ButtonConnectServer(this, new SimpleEventArgs(0, 0));
				}
			}
		}

		private void FillServerList()
		{
			stCCfgFileServer server;
			stCCfgFileGroup group;

			// Servers come first and groups after in one list. With 3 servers, list entry 4 is
			// group 1, which is how the connect handler splits the selection.
			UIMainDlg.ClearServerList();
			for (int i = 0; i < Module1.ConfigClientGetServerCount(m_pConfigClientSystem); i++)
			{
				Module1.ConfigClientGetServer(m_pConfigClientSystem, i, &server);
				UIMainDlg.AddServer(new string((sbyte*)&server));
			}
			for (int i = 0; i < Module1.ConfigClientGetGroupCount(m_pConfigClientSystem); i++)
			{
				Module1.ConfigClientGetGroup(m_pConfigClientSystem, i, &group);
				UIMainDlg.AddGroup(new string((sbyte*)&group));
			}
			if (Module1.ConfigClientGetServerCount(m_pConfigClientSystem) + Module1.ConfigClientGetGroupCount(m_pConfigClientSystem) > 0)
			{
				UIMainDlg.SelectServer(0);
				FillRememberMe(0);
			}
		}

		/// <summary>
		/// Connect when not connected (the selected server or group, or the command-line server),
		/// otherwise log off.
		/// </summary>
		private void UIMainDlg_ButtonConnectServer(object sender, SimpleEventArgs e)
		{
			// When a server is active the button logs off: servers are stopped, the tables are
			// cleared and the window shows disconnected. The password is cleared too unless
			// remember-me is checked.
			if (Module1.IsAnyServerActive(m_pMultiServerInstance))
			{
				ShowHourglass(5000);
				Module1.StopServers(m_pMultiServerInstance);
				Module1.ResetServerList(m_pMultiServerInstance);
				Module1.ClearCameraTables(m_pMultiServerInstance);
				UIMainDlg.SetConnectionState(false);
				FillCameraNames();
				RefreshStatus();
				if (m_bMustClearPassword)
					UIMainDlg.Password = "";
				return;
			}

			sbyte* pUsername = stackalloc sbyte[256];
			sbyte* pPassword = stackalloc sbyte[256];
			// A null field becomes an empty string, copied into 256-byte buffers for the native
			// calls.
			StringToCharPtr(pUsername, UIMainDlg.Username ?? "");
			StringToCharPtr(pPassword, UIMainDlg.Password ?? "");

			ShowHourglass(5000);
			Module1.ClearCameraTables(m_pMultiServerInstance);
			if (m_bCmdLineServer)
			{
				stConnectionInfo* p = m_pCmdLineConnectionInfo;
				Module1.TryAddRemoteServer(m_pMultiServerInstance, m_pCmdLineServerName, false, (sbyte*)p + 1, *(int*)((byte*)p + 260), pUsername, pPassword);
				// A command-line logon queues cameras 0 to 15 of server 0 and then selects the
				// command-line default camera.
				for (int c = 0; c < 16; c++)
					Module1.QueueCamera(m_pMultiServerInstance, 0, c);
				m_nCurrentCamIdx = m_nCmdLineDefaultCam;
			}
			else
			{
				int nIndex = UIMainDlg.GetSelectedServer();
				int nServerCount = Module1.ConfigClientGetServerCount(m_pConfigClientSystem);
				// With nothing selected the hourglass is hidden and no logon is tried.
				if (nIndex < 0)
				{
					HideHourglass();
					return;
				}
				if (nIndex < nServerCount)
					QueueConfigServer(nIndex, pUsername, pPassword, null);
				else
				{
					stCCfgFileGroupServer groupServer;
					stCCfgFileGroupCamera groupCamera;
					int nGroup = nIndex - nServerCount;
					for (int i = 0; i < Module1.ConfigClientGetGroupServerCount(m_pConfigClientSystem, nGroup); i++)
					{
						Module1.ConfigClientGetGroupServerAt(m_pConfigClientSystem, nGroup, i, &groupServer);
						// Each group server record holds a configuration server index at +0, a
						// user at +4 and a password at +260. Passing the group pointer stops
						// QueueConfigServer from queuing all 16 cameras.
						QueueConfigServer(*(int*)&groupServer, (sbyte*)&groupServer + 4, (sbyte*)&groupServer + 260, &nGroup);
					}
					for (int i = 0; i < Module1.ConfigClientGetGroupCameraCount(m_pConfigClientSystem, nGroup); i++)
					{
						Module1.ConfigClientGetGroupCameraAt(m_pConfigClientSystem, nGroup, i, &groupCamera);
						// A group camera names its server by its position in the group.
						if (*(int*)&groupCamera < Module1.ConfigClientGetGroupServerCount(m_pConfigClientSystem, nGroup))
							Module1.QueueCamera(m_pMultiServerInstance, *(int*)&groupCamera, *((int*)&groupCamera + 1));
					}
				}
				// The current user is recorded only for logons from the configuration, not for the
				// command line.
				Module1.ConfigClientSetCurrentUser(m_pConfigClientSystem, pUsername);
			}

			Module1.RefreshConnections(m_pMultiServerInstance);
			Module1.ApplyModeToServers(m_pMultiServerInstance);
			UIMainDlg.SetConnectionState(true);
			// The full refresh is left to the interface thread, which raises it within about 200
			// ms.
			m_bMustRefreshInterface = true;
		}

		/// <summary>
		/// Queues server nServer of the configuration with its 16 cameras (a group queues only its
		/// listed cameras, pGroup set).
		/// </summary>
		private void QueueConfigServer(int nServer, sbyte* pUsername, sbyte* pPassword, int* pGroup)
		{
			stCCfgFileServer server;
			if (!Module1.ConfigClientGetServer(m_pConfigClientSystem, nServer, &server))
				return;
			// The queued count read before the add is used as the new server's position when its
			// cameras are queued.
			int nQueued = Module1.GetQueuedServerCount(m_pMultiServerInstance);
			Module1.TryAddRemoteServer(m_pMultiServerInstance, (sbyte*)&server, *((byte*)&server + 256) != 0, (sbyte*)&server + 257, *(int*)((byte*)&server + 516), pUsername, pPassword);
			if (pGroup == null)
				for (int c = 0; c < 16; c++)
					Module1.QueueCamera(m_pMultiServerInstance, nQueued, c);
		}

		private void UIMainDlg_CheckBoxRememberMe(object sender, SimpleEventArgs e)
		{
			// Unchecking the box, with nParam1 0, makes the next log-off clear the password field.
			m_bMustClearPassword = (e.nParam1 == 0);
		}

		/// <summary>
		/// The user and password kept for the server (remember me) fill the log-on fields.
		/// </summary>
		public void FillRememberMe(int nServerIndex)
		{
			stCCfgFileServer server;
			if (nServerIndex >= 0 && Module1.ConfigClientGetServer(m_pConfigClientSystem, nServerIndex, &server))
			{
				// The remembered user is at +520 and the password at +776. A non-empty password
				// ticks remember-me.
				string sPassword = new string((sbyte*)&server + 776);
				UIMainDlg.Username = new string((sbyte*)&server + 520);
				UIMainDlg.Password = sPassword;
				UIMainDlg.SetCheckRemember(sPassword.Length > 0);
			}
		}

		public void RefreshStatus()
		{
			// Unlike the other name buffers this is a char buffer, so the status text arrives as
			// UTF-16.
			char* pText = stackalloc char[256];
			*pText = '\0';
			Module1.GetCameraStatusText(m_pMultiServerInstance, m_nCurrentCamIdx, pText, 256);
			UIMainDlg.Status = new string(pText);
		}

		/// <summary>
		/// Video windows are attached once per connection; the flag resets while disconnected so
		/// the next logon attaches them again.
		/// </summary>
		private bool m_bVideoAttached;

		public void RefreshInterface()
		{
			// Connected here means a server is active and server 0 reports connected.
			bool bConnected = Module1.IsAnyServerActive(m_pMultiServerInstance) && Module1.IsServerConnected(m_pMultiServerInstance, 0);
			// Once logged on, every camera is started and shown in its small video window.
			if (bConnected && !m_bVideoAttached)
			{
				for (int i = 0; i < Module1.GetCameraCount(m_pMultiServerInstance); i++)
				{
					Module1.SetCameraEnabled(m_pMultiServerInstance, i, true);
					Module1.AttachVideoWindow(m_pMultiServerInstance, i, (WindowHandle*)UIMainDlg.GetSmallVideoWnd(i));
				}
				m_bVideoAttached = true;
			}
			else if (!bConnected)
				m_bVideoAttached = false;
			UIMainDlg.SetConnectionState(Module1.IsAnyServerActive(m_pMultiServerInstance));
			UIMainDlg.EnableButtonPlayback(bConnected);
			FillCameraNames();
			FillPresetListBox();
			FillAlarmNames();
			RefreshAlarmPins();
			FillPermissions();
			FillPermissionsSelectedCamera(m_nCurrentCamIdx);
			RefreshDisplayWindowVisibility();
			EnableLiveVideo(m_nInterfaceMode == 0 ? LIVE_VIDEO_NORMAL : LIVE_VIDEO_VIDEO_ONLY);
			RefreshStatus();
			HideHourglass();
		}

		public void FillCameraNames()
		{
			int nCount = Module1.GetCameraCount(m_pMultiServerInstance);
			sbyte* pName = stackalloc sbyte[256];
			bool bEnabled, bAbsolute, bPresets;
			int nType;

			UIMainDlg.ClearCameraList();
			UIMainDlg.SetCameraCount(nCount);
			for (int i = 0; i < nCount; i++)
			{
				*pName = 0;
				nType = 0;
				Module1.GetCameraInfo(m_pMultiServerInstance, i, pName, 256, &bEnabled, &bAbsolute, &nType, &bPresets);
				string sName = new string(pName);
				UIMainDlg.AddCamera(sName);
				UIMainDlg.SetCameraName(i, sName);
				UIMainDlg.SetCameraType(i, nType);
			}
			if (nCount > 0)
				UIMainDlg.SelectCamera(m_nCurrentCamIdx < nCount ? m_nCurrentCamIdx : 0);
		}

		public void FillPresetListBox()
		{
			sbyte* pName = stackalloc sbyte[256];
			UIMainDlg.ClearPresetList();
			// At most 256 presets are read, stopping at the first index that does not return a
			// name.
			for (int i = 0; i < 256; i++)
			{
				*pName = 0;
				if (!Module1.GetPresetName(m_pMultiServerInstance, m_nCurrentCamIdx, i, pName, 256))
					break;
				UIMainDlg.AddPreset(new string(pName));
			}
		}

		public void FillAlarmNames()
		{
			sbyte* pName = stackalloc sbyte[256];
			int nType;
			int nInputs = Module1.GetInputCount(m_pMultiServerInstance, m_nCurrentCamIdx);
			int nOutputs = Module1.GetOutputCount(m_pMultiServerInstance, m_nCurrentCamIdx);

			// A negative count shows as 0, and the loops below then do nothing.
			UIMainDlg.AlarmInputCount = Math.Max(0, nInputs);
			UIMainDlg.AlarmOutputCount = Math.Max(0, nOutputs);
			for (int i = 0; i < nInputs; i++)
			{
				*pName = 0;
				Module1.GetInputName(m_pMultiServerInstance, m_nCurrentCamIdx, i, pName, 256);
				UIMainDlg.SetAlarmInputName((short)i, new string(pName));
			}
			for (int i = 0; i < nOutputs; i++)
			{
				*pName = 0;
				nType = 0;
				Module1.GetOutputInfo(m_pMultiServerInstance, m_nCurrentCamIdx, i, &nType, pName, 256);
				UIMainDlg.SetAlarmOutputName((short)i, new string(pName));
				UIMainDlg.SetAlarmOutputType(i, nType != 0);
			}
		}

		public void RefreshAlarmPins()
		{
			uint nOutputLow = 0, nOutputHi = 0, nInputLow = 0, nInputHi = 0;
			// When the masks cannot be read the alarm states on screen are left unchanged.
			if (Module1.GetIoMasks(m_pMultiServerInstance, m_nCurrentCamIdx, &nOutputLow, &nOutputHi, &nInputLow, &nInputHi))
				UIMainDlg.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
		}

		public void RefreshBandwidthInfo()
		{
			stBandwidthInfo info;
			Module1.GetCameraBandwidthInfo(m_pMultiServerInstance, m_nCurrentCamIdx, &info);
		}

		/// <summary>
		/// Buttons follow the user's rights on the server of the current camera (permission bit values
		/// as the FindFirst*Camera checks read them).
		/// </summary>
		public void FillPermissions()
		{
			// A zeroed 168-byte permission manager is built for the current camera and deleted
			// before returning.
			CUserPermissionManager* pPermissions = (CUserPermissionManager*)Module1.@new(168u);
			Module1.memset(pPermissions, 0, 168u);
			Module1.UpdateCameraPermissions(m_pMultiServerInstance, m_nCurrentCamIdx, pPermissions);
			bool bConfig = Module1.HasCameraBit1And256(pPermissions, m_nCurrentCamIdx);
			UIMainDlg.EnableButtonSettings(bConfig);
			UIMainDlg.EnableButtonCamera(bConfig);
			UIMainDlg.EnableButtonPlayback(Module1.HasBaseAccess(pPermissions, m_nCurrentCamIdx));
			UIMainDlg.EnableButtonAlarmState(Module1.HasAccessWithGlobalBit64(pPermissions, m_nCurrentCamIdx));
			Module1.delete(pPermissions);
		}

		public void FillPermissionsSelectedCamera(int nCamIdx)
		{
			CUserPermissionManager* pPermissions = (CUserPermissionManager*)Module1.@new(168u);
			Module1.memset(pPermissions, 0, 168u);
			Module1.UpdateCameraPermissions(m_pMultiServerInstance, nCamIdx, pPermissions);
			// The PTZ controls need the permission check and a camera state of 1; otherwise every
			// control below is disabled.
			bool bPtz = Module1.HasGlobalBits2And8(pPermissions, nCamIdx) && Module1.GetCameraState(m_pMultiServerInstance, nCamIdx) == 1;
			UIMainDlg.EnablePtzControls(nCamIdx, bPtz, bPtz);
			UIMainDlg.EnableButtonManual(bPtz);
			UIMainDlg.EnableManualPresetCall(bPtz);
			UIMainDlg.EnableMousePtz(nCamIdx, bPtz);
			UIMainDlg.EnableDrawingRect(nCamIdx, bPtz);
			Module1.delete(pPermissions);
		}

		public void SetFullScreen(bool bFullScreen)
		{
			if (bFullScreen == m_bFullScreen)
				return;
			m_bFullScreen = bFullScreen;
			// Resizes are skipped while the position manager switches the window, and one
			// ResizeInternal runs afterwards.
			m_bSkipResize = true;
			if (bFullScreen)
				m_oFormPositionManager.EnterFullScreen(this);
			else
				m_oFormPositionManager.LeaveFullScreen(this);
			m_bSkipResize = false;
			UIMainDlg.SetFullScreen(bFullScreen);
			ResizeInternal();
		}

		/// <summary>
		/// Runs the configurator for dialog nDialogNo on the current server and camera.
		/// </summary>
		public void OpenExternDialog(int nDialogNo)
		{
			sbyte* pName = stackalloc sbyte[256];
			sbyte* pAddress = stackalloc sbyte[256];
			sbyte* pUsername = stackalloc sbyte[256];
			sbyte* pPassword = stackalloc sbyte[256];
			int nServerNo = 0, nCamNo = 0, nPort = 0;
			bool bLocal = false;
			// Nothing runs when the current camera's details cannot be read.
			if (!Module1.GetCameraDetails(m_pMultiServerInstance, m_nCurrentCamIdx, pName, 256, &nServerNo, &nCamNo, &bLocal, pAddress, 256, &nPort, pUsername, 256, pPassword, 256))
				return;

			// The flag is held for as long as the modal configurator is open, and the launcher is
			// disposed and cleared afterwards.
			m_bInConfigDialog = true;
			m_pConfiguratorLauncher = new CConfiguratorLauncher();
			m_pConfiguratorLauncher.SetInstalledPath(new string(m_pInstalledPath));
			// The configurator's command line: dialog id, camera, local, address, port, user, password, force, owner.
			m_pConfiguratorLauncher.SetArguments(String.Format("{0} {1} {2} \"{3}\" {4} \"{5}\" \"{6}\" 0 0",
				nDialogNo, nCamNo, bLocal ? 1 : 0, new string(pAddress), nPort, new string(pUsername), new string(pPassword)));
			m_pConfiguratorLauncher.ShowDialog(this);
			m_pConfiguratorLauncher.Dispose();
			m_pConfiguratorLauncher = null;
			m_bInConfigDialog = false;
			this.Activate();
		}

		/// <summary>
		/// The settings buttons are the dialog module's dialogs, in its order.
		/// </summary>
		private void FillConfigButtons()
		{
			int nId = 0, nSection = 0;
			string sKeyName = null, sName = null;
			CConfiguratorLauncher oLauncher = new CConfiguratorLauncher();
			UIMainDlg.RemoveAllCfgButtons();
			oLauncher.InitLibrary();
			// Buttons are added in dialog index order, and GetConfigDialogId reads the dialog at a
			// button's number as that index.
			for (int i = 0; i < oLauncher.GetDialogCount(); i++)
				if (oLauncher.GetDialogInfo(i, ref nId, ref nSection, ref sKeyName, ref sName))
					UIMainDlg.AddCfgButton(sKeyName, sName, nSection);
			oLauncher.Dispose();
		}

		/// <summary>
		/// Id of the dialog behind settings button nButton (-1 when the module has none there).
		/// </summary>
		private int GetConfigDialogId(int nButton)
		{
			int nId = -1, nSection = 0;
			string sKeyName = null, sName = null;
			CConfiguratorLauncher oLauncher = new CConfiguratorLauncher();
			oLauncher.InitLibrary();
			oLauncher.GetDialogInfo(nButton, ref nId, ref nSection, ref sKeyName, ref sName);
			oLauncher.Dispose();
			return nId;
		}

		private void UIMainDlg_ButtonSetup(object sender, EventArgs e)
		{
			LocalSetupForm oForm = new LocalSetupForm();
			CConfigClientSystem* pModified = null;
			oForm.SetInstalledPath(m_pInstalledPath);
			// The setup form works on its own configuration. Only on accept is the modified one
			// copied into the main configuration, saved, and applied to the interface mode and
			// topmost setting.
			oForm.SetOriginalConfig(m_pConfigClientSystem);
			m_bInConfigDialog = true;
			oForm.ShowDialog(this);
			m_bInConfigDialog = false;
			if (oForm.bSelectedAccept())
			{
				oForm.GetModifiedConfig(&pModified);
				Module1.ConfigClientCopyConfigTo(pModified, m_pConfigClientSystem);
				Module1.ConfigClientSave(m_pConfigClientSystem);
				m_nInterfaceMode = Module1.ConfigClientGetInterfaceMode(m_pConfigClientSystem);
				UIMainDlg.SetInterfaceMode(m_nInterfaceMode == 0);
				TopMost = Module1.ConfigClientGetAlwaysOnTop(m_pConfigClientSystem);
				// In command-line mode the server list is not shown, so it is not refilled.
				if (!m_bCmdLineServer)
					FillServerList();
			}
			oForm.Dispose();
		}

		private void UIMainDlg_ButtonPlayback(object sender, EventArgs e)
		{
			PlaybackForm oForm = new PlaybackForm();
			sbyte* pName = stackalloc sbyte[256];
			sbyte* pAddress = stackalloc sbyte[256];
			sbyte* pUsername = stackalloc sbyte[256];
			sbyte* pPassword = stackalloc sbyte[256];
			int nServerNo, nCamNo, nPort;
			bool bLocal;
			CUserPermissionManager* pPermissions = (CUserPermissionManager*)Module1.@new(168u);
			Module1.memset(pPermissions, 0, 168u);
			// The permissions are built once, for the current camera, and the same manager is then
			// checked for each camera index.
			Module1.UpdateCameraPermissions(m_pMultiServerInstance, m_nCurrentCamIdx, pPermissions);

			oForm.SetInstalledPath(m_pInstalledPath);
			oForm.ClearCameraList();
			for (int i = 0; i < Module1.GetCameraCount(m_pMultiServerInstance); i++)
			{
				// A camera whose details cannot be read is left out of the playback list.
				if (Module1.GetCameraDetails(m_pMultiServerInstance, i, pName, 256, &nServerNo, &nCamNo, &bLocal, pAddress, 256, &nPort, pUsername, 256, pPassword, 256))
					oForm.AddCamera(pName, nServerNo, nCamNo, !Module1.HasBaseAccess(pPermissions, i), bLocal, pAddress, nPort, pUsername, pPassword);
			}
			Module1.delete(pPermissions);
			oForm.SetInitialCamera(m_nCurrentCamIdx);
			m_bInConfigDialog = true;
			oForm.ShowDialog(this);
			m_bInConfigDialog = false;
			oForm.Dispose();
		}

		private void UIMainDlg_WindowRectDrawn(object sender, PositionEventArgs e)
		{
			const int kAxisRect = 5;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, kAxisRect, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
			// Clipping is refreshed with false after a finished rectangle and with true when a
			// mouse drag begins.
			RefreshDisplayWindowClipping(m_nCurrentCamIdx, false);
		}

		private void UIMainDlg_WindowRightClick(object sender, PositionEventArgs e)
		{
			// A rectangle of no size: the camera turns to the point without zooming.
			const int kAxisCenter = 5;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, kAxisCenter, (int)e.nX1, (int)e.nY1, (int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
		}

		private void UIMainDlg_MousePtzMoveBegin(object sender, PositionEventArgs e)
		{
			const int kAxisPress = 7;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, kAxisPress, (int)e.nX1, (int)e.nY1, 0, 0, (int)e.nWidth, (int)e.nHeight);
			RefreshDisplayWindowClipping(m_nCurrentCamIdx, true);
		}

		private void UIMainDlg_MousePtzMove(object sender, PositionEventArgs e)
		{
			const int kAxisMove = 8;
			Module1.SetCameraTrackArea(m_pMultiServerInstance, m_nCurrentCamIdx, kAxisMove, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
		}

		private CVstJoystickWrapper* m_pJoystick;

		private void Cleanup()
		{
			if (m_pJoystick != null)
			{
				// The joystick is stopped before its native object and wrapper are freed, and then
				// its callback is released.
				Module1.JoystickStop(m_pJoystick);
				Module1.VJSDelete(*(int*)((byte*)m_pJoystick + 8));
				Module1.delete(m_pJoystick);
				m_pJoystick = null;
			}
			if (m_pJoystickCallback != null)
			{
				Module1.ReleaseJoystickCallback(m_pJoystickCallback, 1u);
				m_pJoystickCallback = null;
			}
			if (m_pMultiServerInstance != null)
			{
				// The server instance is released before the notify callback it was created with.
				// Each pointer is then set to null, so a second Cleanup skips what is already
				// gone.
				Module1.ReleaseServerInstance(m_pMultiServerInstance, 1u);
				m_pMultiServerInstance = null;
			}
			if (m_pNotifyCallback != null)
			{
				Module1.ReleaseNotifyCallback(m_pNotifyCallback, 1u);
				m_pNotifyCallback = null;
			}
		}
	}
}

using System;
using System.Windows.Forms;
using ClientInterface;
using GarneNix;

namespace VeldeLia
{
	public partial class NotificationForm
	{
		/// <summary>
		/// The native objects live as long as the form; ReleaseResources frees them.
		/// </summary>
		public unsafe NotificationForm()
		{
			int i;

			InitializeComponent();

			m_oFormPositionManager = new CFormPositionManager();
			m_pVideoDisplaySystem = new CVideoDisplaySystem*[4];
			m_hBigVideoWnd = new WindowHandle*[4];
			m_pCurrentFrameTime = new CDorrezoTime*[4];

			m_pInstalledPath = DorrezoDllMgdVars.NewVar_TextMax();
			*m_pInstalledPath = 0;
			m_pConfigCmsSystem = Module1.NewConfigCmsSystem();
			m_pNotifMultiServerInstance = Module1.NewNotifMultiServerInstance();
			m_pMultiPlaybackViewer = (CMultiPlaybackViewer*)Module1.NewMultiViewer();
			m_pMultiLiveViewer = (CMultiLiveViewer*)Module1.NewMultiViewer();
			m_pPlaybackVideoCallback = Module1.NewVideoCallback(this);
			m_pLiveVideoCallback = Module1.NewVideoCallback(this);
			Module1.SetViewerCallback(m_pMultiPlaybackViewer, m_pPlaybackVideoCallback);
			Module1.SetViewerCallback(m_pMultiLiveViewer, m_pLiveVideoCallback);
			m_pSyncTime = Module1.NewDorrezoTime();
			m_pDisplayTime = Module1.NewDorrezoTime();
			for (i=0;i<4;i++)
				m_pCurrentFrameTime[i] = Module1.NewDorrezoTime();

			m_nSyncSpeed = 1;
			m_nAutoSaveTime = 600000;
			timer1.Interval = 500;
		}

		protected unsafe void ReleaseResources()
		{
			int i;

			timer1.Stop();
			if (m_pNotifMultiServerInstance != null)
			{
				Module1.DeleteNotifMultiServerInstance(m_pNotifMultiServerInstance);
				m_pNotifMultiServerInstance = null;
			}
			if (m_pMultiPlaybackViewer != null)
			{
				WrapperDll.StopPlaybackCameras(m_pMultiPlaybackViewer);
				WrapperDll.FreeVar((void*)m_pMultiPlaybackViewer);
				m_pMultiPlaybackViewer = null;
			}
			if (m_pMultiLiveViewer != null)
			{
				WrapperDll.StopLiveCameras(m_pMultiLiveViewer);
				WrapperDll.FreeVar((void*)m_pMultiLiveViewer);
				m_pMultiLiveViewer = null;
			}
			DeleteVideoWindows();
			if (m_pPlaybackVideoCallback != null)
			{
				Module1.DeleteVideoCallback(m_pPlaybackVideoCallback, 1u);
				m_pPlaybackVideoCallback = null;
			}
			if (m_pLiveVideoCallback != null)
			{
				Module1.DeleteVideoCallback(m_pLiveVideoCallback, 1u);
				m_pLiveVideoCallback = null;
			}
			if (m_pConfigCmsSystem != null)
			{
				Module1.DeleteConfigCmsSystem(m_pConfigCmsSystem);
				m_pConfigCmsSystem = null;
			}
			if (m_pSyncTime != null)
			{
				WrapperDll.FreeVar((void*)m_pSyncTime);
				m_pSyncTime = null;
			}
			if (m_pDisplayTime != null)
			{
				WrapperDll.FreeVar((void*)m_pDisplayTime);
				m_pDisplayTime = null;
			}
			for (i=0;i<4;i++)
			{
				if (m_pCurrentFrameTime != null && m_pCurrentFrameTime[i] != null)
				{
					WrapperDll.FreeVar((void*)m_pCurrentFrameTime[i]);
					m_pCurrentFrameTime[i] = null;
				}
			}
			if (m_pInstalledPath != null)
			{
				WrapperDll.FreeVar((void*)m_pInstalledPath);
				m_pInstalledPath = null;
			}
		}

		/// <summary>
		/// Loads the CMS configuration from the installed path, creates one video display per
		/// window and connects to every server of the list.
		/// </summary>
		protected unsafe void LoadInternal()
		{
			int i;
			int hVCMS;

			hVCMS = Module1.ConfigCmsGetHandle(m_pConfigCmsSystem);
			Module1.VCMSReadInstalledPath(hVCMS, m_pInstalledPath, 260);
			Module1.VCMSSetFilenameFromInstalledPath(hVCMS, m_pInstalledPath);
			Module1.VCMSLoad(hVCMS);

			LoadOemSkin();
			m_oFormPositionManager.RestoreWindowPositionning(this, (CConfigSystemBase*)m_pConfigCmsSystem);

			for (i=0;i<4;i++)
			{
				m_hBigVideoWnd[i] = (WindowHandle*)UINotificationDlg1.GetVideoWnd(i);
				m_pVideoDisplaySystem[i] = Module1.NewVideoDisplaySystem(m_hBigVideoWnd[i], 0, 0);
			}
			ResizeAllVideos();
			ClearCameraInfo();
			StartServerConnections();
			timer1.Start();
		}

		/// <summary>
		/// One server instance and one list entry per CMS server, same index; then all connect.
		/// </summary>
		protected unsafe void StartServerConnections()
		{
			int i;
			int nCount;
			int hVCMS;
			stCmsCfgFileServer oCmsCfgSvr;
			VstDefines.stNotifServerElement oElement = new VstDefines.stNotifServerElement();

			hVCMS = Module1.ConfigCmsGetHandle(m_pConfigCmsSystem);
			nCount = Module1.VCMSGetServerCount(hVCMS);
			for (i=0;i<nCount;i++)
			{
				DorrezoMgdLib.memset((void*)&oCmsCfgSvr, 0, (uint)sizeof(stCmsCfgFileServer));
				Module1.VCMSGetServer(hVCMS, i, &oCmsCfgSvr);
				Module1.AddNotifServer(m_pNotifMultiServerInstance, &oCmsCfgSvr);
				CLocalUtils.ConvertStruct(ref oElement, &oCmsCfgSvr);
				UINotificationDlg1.ServerListAdd(ref oElement);
			}
			Module1.RequestConnectAllNotifServers(m_pNotifMultiServerInstance);
		}

		/// <summary>
		/// Live windows show the live viewer's camera, playback windows the playback viewer's.
		/// </summary>
		protected unsafe void FillCameraInfo()
		{
			int i;
			int hViewer;
			sbyte* pText;

			pText = DorrezoDllMgdVars.NewVar_TextMax();
			for (i=0;i<4;i++)
			{
				*pText = 0;
				if (Module1.IsPositionActive((CMultiPlaybackViewer*)m_pMultiLiveViewer, i))
				{
					hViewer = *(int*)((byte*)m_pMultiLiveViewer + 2064 + i * 1044 + 4);
					Module1.VLVGetCameraName(hViewer, pText, DorrezoDllMgdVars.TEXT_MAX);
					UINotificationDlg1.SetCameraName(i, new string(pText));
					UINotificationDlg1.SetCameraType(i, Module1.VLVGetCameraType(hViewer));
				}
				else if (Module1.IsPositionActive(m_pMultiPlaybackViewer, i))
				{
					hViewer = *(int*)((byte*)m_pMultiPlaybackViewer + 2064 + i * 1044 + 4);
					Module1.VPVGetCameraName(hViewer, pText, DorrezoDllMgdVars.TEXT_MAX);
					UINotificationDlg1.SetCameraName(i, new string(pText));
					UINotificationDlg1.SetCameraType(i, Module1.VPVGetCameraType(hViewer));
				}
			}
			WrapperDll.FreeVar((void*)pText);
		}

		/// <summary>
		/// Shows each playback window's last frame time; in sync mode all show the display time.
		/// </summary>
		protected unsafe void RefreshFrameTime()
		{
			int i;
			CDorrezoTime* pTime;
			short* pUtc;

			for (i=0;i<4;i++)
			{
				if (!Module1.IsPositionActive(m_pMultiPlaybackViewer, i))
					continue;

				pTime = m_bSyncMode ? m_pDisplayTime : m_pCurrentFrameTime[i];
				if (WrapperDll.GetDorrezoTimeAsUtc(pTime) == 0)
					continue;

				// UTC SYSTEMTIME: year, month, day of week, day, hour, minute, second, ms.
				pUtc = (short*)*(int*)((byte*)pTime + 232);
				UINotificationDlg1.SetUtcCameraTime(i, pUtc[0], pUtc[1], pUtc[3], pUtc[4], pUtc[5], pUtc[6], pUtc[7]);
			}
		}

		protected unsafe void ResizeAllVideos()
		{
			int i;
			Control oVideoWnd;

			if (m_pVideoDisplaySystem == null)
				return;

			for (i=0;i<4;i++)
			{
				if (m_pVideoDisplaySystem[i] == null)
					continue;

				oVideoWnd = Control.FromHandle((IntPtr)m_hBigVideoWnd[i]);
				if (oVideoWnd != null)
					Module1.VVDSResize(Module1.VideoDisplayGetHandle(m_pVideoDisplaySystem[i]), 0, 0, oVideoWnd.ClientSize.Width, oVideoWnd.ClientSize.Height);
			}
		}

		protected unsafe void FillWithBlack()
		{
			for (int i=0;i<4;i++)
			{
				if (m_pVideoDisplaySystem[i] != null)
					Module1.VVDSFillWithBlack(Module1.VideoDisplayGetHandle(m_pVideoDisplaySystem[i]));
			}
		}

		protected unsafe void DeleteVideoWindows()
		{
			if (m_pVideoDisplaySystem == null)
				return;

			for (int i=0;i<4;i++)
			{
				if (m_pVideoDisplaySystem[i] != null)
				{
					Module1.DeleteVideoDisplaySystem(m_pVideoDisplaySystem[i]);
					m_pVideoDisplaySystem[i] = null;
				}
			}
		}

		/// <summary>
		/// Moves every notification the servers have pushed into the event list.
		/// </summary>
		protected unsafe void AddPendingNotifications()
		{
			int nServerNo;
			stNotificationEvent oEvent;
			byte* pEvent = (byte*)&oEvent;

			while (Module1.TryGetServerNotification(m_pNotifMultiServerInstance, &nServerNo, &oEvent))
			{
				// +0 UTC time, +8 event bits, +16 sub event, +20/+24 cameras, +28 duration, +32 prebuffer.
				UINotificationDlg1.ListAddOrUpdate(*(long*)pEvent, nServerNo, *(long*)(pEvent + 8), *(int*)(pEvent + 16), *(int*)(pEvent + 20), *(int*)(pEvent + 24), *(int*)(pEvent + 28), *(int*)(pEvent + 32));
			}
		}

		/// <summary>
		/// Each server whose state changed, then the connected/total count when it changed.
		/// </summary>
		protected unsafe void UpdateConnectionStates()
		{
			int nServerNo;
			int nState;
			int nConnectedCount;
			int nServerCount;

			while (Module1.TryGetNotifServerStateChange(m_pNotifMultiServerInstance, &nServerNo, &nState))
			{
				UINotificationDlg1.ServerListSetState(nServerNo, nState);
				// A server connected again: the videos that lost their connection are reopened.
				if (nState == 1)
					ValidateCameraConnections();
			}

			if (Module1.TryGetNotifConnectionCountChange(m_pNotifMultiServerInstance, &nConnectedCount, &nServerCount))
				UINotificationDlg1.SetConnectionCount(nConnectedCount, nServerCount);
		}

		/// <summary>
		/// Opens the event's cameras on its server: one camera gives window 0 live and window 1
		/// playback, two cameras windows 0 and 1 live and 2 and 3 playback (NotificationDlg's
		/// layout). Playback starts at the event time less its prebuffer, in split mode 1.
		/// </summary>
		protected unsafe void ExecuteNotification(NotificationEventArgs e, bool bMustInvoke)
		{
			object []lstParams = null;

			if (m_bSwitching)
				return;

			if (bMustInvoke)
			{
				bMustInvoke = false;
				lstParams = new object[2];
				lstParams[0] = e;
				lstParams[1] = bMustInvoke;
				BeginInvoke(new ExecuteNotificationDelegate(ExecuteNotification), lstParams);
				return;
			}

			int i;
			int nLiveCount;
			long nUtcStartTime;
			stConnectionInfo oConnInfo;
			sbyte* pServerName;

			m_bSwitching = true;
			LockUI();
			CloseCameraConnections();
			ClearCameraInfo();
			for (i=0;i<4;i++)
			{
				Module1.ClearViewerPosition(m_pMultiLiveViewer, i);
				Module1.ClearViewerPosition(m_pMultiPlaybackViewer, i);
			}

			nLiveCount = 0;
			if (e.nCamNo1 > -1)
				nLiveCount = (e.nCamNo2 > -1) ? 2 : 1;

			pServerName = DorrezoDllMgdVars.NewVar_TextMax();
			if (nLiveCount > 0 && Module1.GetNotifServerConnectionInfo(m_pNotifMultiServerInstance, e.nServerNo, &oConnInfo) && Module1.GetNotifServerName(m_pNotifMultiServerInstance, e.nServerNo, pServerName, DorrezoDllMgdVars.TEXT_MAX))
			{
				for (i=0;i<nLiveCount;i++)
				{
					Module1.SetViewerPosition(m_pMultiLiveViewer, i, &oConnInfo, pServerName, (i == 0) ? e.nCamNo1 : e.nCamNo2);
					Module1.SetViewerPosition(m_pMultiPlaybackViewer, nLiveCount + i, &oConnInfo, pServerName, (i == 0) ? e.nCamNo1 : e.nCamNo2);
					UINotificationDlg1.SetServerName(i, new string(pServerName));
					UINotificationDlg1.SetServerName(nLiveCount + i, new string(pServerName));
				}
			}
			WrapperDll.FreeVar((void*)pServerName);

			m_nCameraCount = OpenCameraConnections();
			FillCameraInfo();
			m_bSwitching = false;

			// Positioned once the switch is over, so the first frames of the new cameras are kept.
			// The speed stays as the dialog's pause on selection set it.
			nUtcStartTime = e.nUtcTimeID - (long)e.nPrebufferInSeconds * 10000000;
			m_nLastSyncTime = WrapperDll.GetTickCount();
			WrapperDll.SetDorrezoTimeAsUtc(m_pDisplayTime, nUtcStartTime);
			PrepareSyncMode(1, m_nCameraCount, nUtcStartTime, true);
			UnlockUI(0);
		}

		/// <summary>
		/// Playback and export frames: the frame time is kept for RefreshFrameTime (timer1) and the
		/// frame drawn in its window. Nothing here waits for the UI thread, which may be closing
		/// this viewer and waiting for the callback to return.
		/// </summary>
		internal unsafe void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, stObjectElement* pObjectArray, int nObjectCount)
		{
			if (m_bClosing || m_bSwitching)
				return;

			WrapperDll.SetDorrezoTimeAsUtc(m_pCurrentFrameTime[nPos], nUtcTime);
			if (pBuffer != null && m_pVideoDisplaySystem[nPos] != null)
				Module1.VVDSDrawRGB24(Module1.VideoDisplayGetHandle(m_pVideoDisplaySystem[nPos]), pBuffer, nWidth, nHeight, 0, 0, nWidth, nHeight);
		}

		/// <summary>
		/// Live frames; a black frame (camera lost) is cleared before it is drawn.
		/// </summary>
		internal unsafe void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount)
		{
			if (m_bClosing || m_bSwitching)
				return;

			if (pBuffer == null || m_pVideoDisplaySystem[nPos] == null)
				return;

			if (bBlackFrame)
				BlackOutFrame(pBuffer, nWidth, nHeight);
			Module1.VVDSDrawRGB24(Module1.VideoDisplayGetHandle(m_pVideoDisplaySystem[nPos]), pBuffer, nWidth, nHeight, 0, 0, nWidth, nHeight);
		}

		/// <summary>
		/// Mouse PTZ as the live viewer takes it: 7 begins a drag with the fitted 4:3 picture size,
		/// 8 moves, 9 ends, 10 is the wheel, 5 zooms into a rectangle and 3 zooms out.
		/// </summary>
		private unsafe void UINotificationDlg1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
		{
			int nVideoX, nVideoY, nVideoWidth, nVideoHeight;

			Module1.WindowToVideoPointNoClamp((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight, &nVideoX, &nVideoY, &nVideoWidth, &nVideoHeight);
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, (int)e.nParam1, 7, nVideoX, nVideoY, 0, 0, nVideoWidth, nVideoHeight);
		}

		private unsafe void UINotificationDlg1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
		{
			int nVideoX, nVideoY, nVideoWidth, nVideoHeight;

			Module1.WindowToVideoPointNoClamp((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight, &nVideoX, &nVideoY, &nVideoWidth, &nVideoHeight);
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, (int)e.nParam1, 8, nVideoX, nVideoY, 0, 0, 0, 0);
		}

		private unsafe void UINotificationDlg1_SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
		{
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, (int)e.nParam1, 5, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
		}

		private unsafe void UINotificationDlg1_VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
		{
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, (int)e.nParam1, 3, (int)e.nX1, (int)e.nY1, (int)e.nX1 + 1, (int)e.nY1 + 1, (int)e.nWidth, (int)e.nHeight);
		}

		/// <summary>
		/// Starts the main client (ElsaLix, beside this program) on the server and camera of the
		/// event: -sn name, -ad address, -po port, -un user, -pa password, -dc camera (if any).
		/// </summary>
		private unsafe void UINotificationDlg1_OpenWithClient(object sender, GarneNix.SimpleEventArgs e)
		{
			stConnectionInfo oConnInfo;
			sbyte* pServerName;
			byte* pConnInfo = (byte*)&oConnInfo;
			string oArguments = null;

			pServerName = DorrezoDllMgdVars.NewVar_TextMax();
			if (Module1.GetNotifServerConnectionInfo(m_pNotifMultiServerInstance, (int)e.nParam1, &oConnInfo) && Module1.GetNotifServerName(m_pNotifMultiServerInstance, (int)e.nParam1, pServerName, DorrezoDllMgdVars.TEXT_MAX))
			{
				oArguments = "\"-sn:" + new string(pServerName) + "\" \"-ad:" + new string((sbyte*)(pConnInfo + 1)) + "\" \"-po:" + *(int*)(pConnInfo + 260)
					+ "\" \"-un:" + new string((sbyte*)(pConnInfo + 264)) + "\" \"-pa:" + new string((sbyte*)(pConnInfo + 520)) + "\"";
				// A server opened from the list has no camera (-1): the main client starts on the server only.
				if (e.nParam2 > -1)
					oArguments += " \"-dc:" + e.nParam2 + "\"";
			}
			WrapperDll.FreeVar((void*)pServerName);

			if (oArguments != null)
				System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "ElsaLix.exe"), oArguments);
		}

		/// <summary>
		/// Edits a copy of the CMS configuration; on Accept it is saved and every server
		/// reconnected from the new list.
		/// </summary>
		private unsafe void UINotificationDlg1_ButtonOptions(object sender, System.EventArgs e)
		{
			NotificationSetupForm oSetupForm;
			CConfigCmsSystem* pModifiedConfig = null;
			sbyte* pVersion;
			int hVCMS;

			hVCMS = Module1.ConfigCmsGetHandle(m_pConfigCmsSystem);
			pVersion = DorrezoDllMgdVars.NewVar_TextMax();
			*pVersion = 0;
			Module1.VCMSReadCurrentVersion(hVCMS, pVersion, DorrezoDllMgdVars.TEXT_MAX);

			oSetupForm = new NotificationSetupForm();
			oSetupForm.SetInstalledPath(m_pInstalledPath);
			oSetupForm.SetVersionString(new string(pVersion));
			oSetupForm.SetOriginalConfig(m_pConfigCmsSystem);
			WrapperDll.FreeVar((void*)pVersion);

			oSetupForm.ShowDialog(this);
			if (oSetupForm.bSelectedAccept())
			{
				oSetupForm.GetModifiedConfig(&pModifiedConfig);
				DorrezoDllMgdVars.CopyVar_ConfigCmsSystem(pModifiedConfig, m_pConfigCmsSystem);
				Module1.VCMSSave(hVCMS);

				StopServerConnections();
				StartServerConnections();
			}
			oSetupForm.Dispose();
		}
	}
}

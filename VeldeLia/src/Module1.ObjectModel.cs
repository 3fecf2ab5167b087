internal partial class Module1 {

	[System.STAThread]
	internal static int Main(string[] args) {
		return main(args);
	}

	/// <summary>
	/// Kernel handles are kept in int slots (32-bit process); these forward them to the externs.
	/// </summary>
	internal unsafe static uint WaitForSingleObject(int hHandle, uint nMilliseconds) {
		return WaitForSingleObject((void*)hHandle, nMilliseconds);
	}

	internal unsafe static int ReleaseSemaphore(int hSemaphore, int nReleaseCount, int pPreviousCount) {
		return ReleaseSemaphore((void*)hSemaphore, nReleaseCount, (int*)pPreviousCount);
	}

	internal unsafe static int SetEvent(int hEvent) {
		return SetEvent((void*)hEvent);
	}

	/// <summary>
	/// A position is used only when it is 0 to 3, marked active and holds a viewer handle.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsPositionActive(CMultiPlaybackViewer* pThis, int nPos) {
		if (nPos < 0 || nPos >= 4) {
			return false;
		}
		if (*(byte*)((nint)pThis + 2064 + nPos * 1044) == 0) {
			return false;
		}
		return *(int*)((nint)pThis + 2064 + nPos * 1044 + 4) != 0;
	}

	internal unsafe static void PlaybackSetSyncTime(int hVPV, long nUtcTime) {
		VPVSetSyncTime(hVPV, nUtcTime);
	}

	internal unsafe static void PlaybackExportStart(int hVPV, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportDetectionBoxes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution) {
		VPVExportStart(hVPV, nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution);
	}

	internal unsafe static void PlaybackExportStop(int hVPV) {
		VPVExportStop(hVPV);
	}

	/// <summary>
	/// Connects the server from the connection block at 264 (local flag, address at +1, port at
	/// +260, user at +264, password at +520). Notifications are requested, no connect event is
	/// logged. The state at 1492 follows the connection.
	/// </summary>
	internal unsafe static void ConnectNotifServer(CNotifSingleServerInstance* pThis) {
		int hVSC = *(int*)((nint)pThis + 1488);
		*(int*)((nint)pThis + 1492) = 0;
		if (hVSC == 0) {
			return;
		}
		byte* pConnInfo = (byte*)((nint)pThis + 264);
		VSCSetConnectionInfo(hVSC, *pConnInfo != 0, (sbyte*)(pConnInfo + 1), *(int*)(pConnInfo + 260), (sbyte*)(pConnInfo + 264), (sbyte*)(pConnInfo + 520), false, true);
		VSCOpen(hVSC);
		if (SystemIsConnected(hVSC)) {
			*(int*)((nint)pThis + 1492) = 1;
		}
	}

	internal static void SystemClose(int hVSC) {
		VSCClose(hVSC);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool SystemIsConnected(int hVSC) {
		return VSCbIsConnected(hVSC);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SystemGetLastNotification(int hVSC, stNotificationEvent* pNotificationEvent) {
		return VSCGetLastNotification(hVSC, pNotificationEvent);
	}

	/// <summary>
	/// The iterator holds the container's aux object, which points back to the container.
	/// </summary>
	internal unsafe static std._Container_base_aux* GetIteratorContainer(std._Iterator_base_aux* pThis) {
		return GetContainerPointer((std._Aux_cont*)*(int*)pThis);
	}

	internal unsafe static void DestroyListAux(std.ei* pThis) {
		DeallocateAux((std.em*)((nint)pThis + 4), (std._Aux_cont*)*(int*)pThis, 1u);
		DestroyContainer((std._Container_base_aux*)pThis);
	}

	internal unsafe static std.eh._Node* AllocateNodeMemory(uint _Count, int _Hint) {
		return (std.eh._Node*)@new(_Count * 12u);
	}

	internal unsafe static std._Aux_cont* AllocateAuxMemory(uint _Count, int _Hint) {
		return (std._Aux_cont*)@new(_Count * 4u);
	}

	/// <summary>
	/// YV16 is planar 4:2:2 with the V plane before the U plane, each half a row wide.
	/// </summary>
	internal unsafe static void IppYV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height) {
		byte** pPlanes = stackalloc byte*[3];
		IppiSize oSize;
		oSize.width = Width;
		oSize.height = Height;
		pPlanes[0] = pYV16;
		pPlanes[2] = pYV16 + Width * Height;
		pPlanes[1] = pPlanes[2] + Width * Height / 2;
		ippiYUV422ToRGB_8u_P3C3(pPlanes, pRgb, oSize);
	}

	/// <summary>
	/// Same conversion with the picture turned upside down (bottom-up bitmap rows).
	/// </summary>
	internal unsafe static void IppYV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height) {
		IppiSize oSize;
		oSize.width = Width;
		oSize.height = Height;
		IppYV16toRgb24(pRgb, pYV16, Width, Height);
		ippiMirror_8u_C3IR(pRgb, Width * 3, oSize, IppiAxis.ippAxsHorizontal);
	}

	internal unsafe static void ippBgr24ToRgb24(byte* pRgb, byte* pBgr, int Width, int Height) {
		int* pOrder = stackalloc int[3];
		IppiSize oSize;
		oSize.width = Width;
		oSize.height = Height;
		pOrder[0] = 2;
		pOrder[1] = 1;
		pOrder[2] = 0;
		ippiSwapChannels_8u_C3R(pBgr, Width * 3, pRgb, Width * 3, oSize, pOrder);
	}

	internal unsafe static void ippBgr24ToRgb24(byte* pBuf, int Width, int Height) {
		int* pOrder = stackalloc int[3];
		IppiSize oSize;
		oSize.width = Width;
		oSize.height = Height;
		pOrder[0] = 2;
		pOrder[1] = 1;
		pOrder[2] = 0;
		ippiSwapChannels_8u_C3IR(pBuf, Width * 3, oSize, pOrder);
	}

	/// <summary>
	/// Allocates and zeroes the multi-server instance and creates its lock (2064). No server is
	/// held yet, and no base form is set (0). The cached counts start at -1 so the first counts
	/// are always reported by TryGetNotifConnectionCountChange.
	/// </summary>
	internal unsafe static CNotifMultiServerInstance* NewNotifMultiServerInstance() {
		CNotifMultiServerInstance* pThis = (CNotifMultiServerInstance*)@new(2068u);
		memset((void*)pThis, 0, 2068u);
		*(int*)((nint)pThis + 2056) = -1;
		*(int*)((nint)pThis + 2060) = -1;
		*(int*)((nint)pThis + 2064) = (int)CreateSemaphoreW(null, 1, 1, null);
		return pThis;
	}

	/// <summary>
	/// Adds one server of the CMS list in the next free slot and starts its worker thread. The
	/// slot's cached state starts at -1, so the first state seen by TryGetNotifServerStateChange is always reported.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AddNotifServer(CNotifMultiServerInstance* pThis, stCmsCfgFileServer* pCmsCfgSvr) {
		bool bAdded = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			int nServer = *(int*)((nint)pThis + 4);
			if (nServer < 256) {
				*(int*)((nint)pThis + 8 + nServer * 8) = (int)NewNotifSingleServerInstance(pCmsCfgSvr);
				*(int*)((nint)pThis + 8 + nServer * 8 + 4) = -1;
				*(int*)((nint)pThis + 4) = nServer + 1;
				bAdded = true;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		return bAdded;
	}

	/// <summary>
	/// Disconnects and deletes every server, leaving an empty instance. The cached counts are
	/// reset to -1 so TryGetNotifConnectionCountChange reports the new totals.
	/// </summary>
	internal unsafe static void RemoveAllNotifServers(CNotifMultiServerInstance* pThis) {
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			int nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0) {
					DeleteNotifSingleServerInstance((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8));
					*(int*)((nint)pThis + 8 + nServer * 8) = 0;
				}
				nServer = nServer + 1;
			}
			*(int*)((nint)pThis + 4) = 0;
			*(int*)((nint)pThis + 2056) = -1;
			*(int*)((nint)pThis + 2060) = -1;
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
	}

	internal unsafe static void DeleteNotifMultiServerInstance(CNotifMultiServerInstance* pThis) {
		RemoveAllNotifServers(pThis);
		CloseHandle((void*)*(int*)((nint)pThis + 2064));
		delete((void*)pThis);
	}

	/// <summary>
	/// Name at 6, connection block at 264 (local flag, address, port, user, password, as
	/// ConnectServer reads it), system connection at 1488, lock at 1496, stop event at 1504 and
	/// exit event at 1508. The worker thread RunNotifServerThread starts at once and waits for a request.
	/// </summary>
	internal unsafe static CNotifSingleServerInstance* NewNotifSingleServerInstance(stCmsCfgFileServer* pCmsCfgSvr) {
		CNotifSingleServerInstance* pThis = (CNotifSingleServerInstance*)@new(1512u);
		memset((void*)pThis, 0, 1512u);
		strcpy_s((sbyte*)((nint)pThis + 6), 258u, (sbyte*)pCmsCfgSvr);
		strcpy_s((sbyte*)((nint)pThis + 264 + 1), 259u, (sbyte*)((nint)pCmsCfgSvr + 256));
		*(int*)((nint)pThis + 264 + 260) = *(int*)((nint)pCmsCfgSvr + 512);
		strcpy_s((sbyte*)((nint)pThis + 264 + 264), 256u, (sbyte*)((nint)pCmsCfgSvr + 516));
		strcpy_s((sbyte*)((nint)pThis + 264 + 520), 256u, (sbyte*)((nint)pCmsCfgSvr + 772));
		*(int*)((nint)pThis + 1488) = VSCCreate();
		*(int*)((nint)pThis + 1496) = (int)CreateSemaphoreW(null, 1, 1, null);
		*(int*)((nint)pThis + 1504) = (int)CreateEventW(null, 1, 0, null);
		*(int*)((nint)pThis + 1508) = (int)CreateEventW(null, 1, 0, null);
		System.Threading.Thread oThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(NotifServerThread));
		oThread.IsBackground = true;
		oThread.Start((System.IntPtr)pThis);
		return pThis;
	}

	internal unsafe static void NotifServerThread(object oParam) {
		RunNotifServerThread((void*)(System.IntPtr)oParam);
	}

	/// <summary>
	/// Stops the worker thread and waits until it has left its loop (1508) before the connection
	/// is closed and the instance freed.
	/// </summary>
	internal unsafe static void DeleteNotifSingleServerInstance(CNotifSingleServerInstance* pThis) {
		SetEvent(*(int*)((nint)pThis + 1504));
		WaitForSingleObject(*(int*)((nint)pThis + 1508), 4294967295u);
		DisconnectNotifServer(pThis);
		VSCDelete(*(int*)((nint)pThis + 1488));
		CloseHandle((void*)*(int*)((nint)pThis + 1496));
		CloseHandle((void*)*(int*)((nint)pThis + 1504));
		CloseHandle((void*)*(int*)((nint)pThis + 1508));
		delete((void*)pThis);
	}

	/// <summary>
	/// CMS configuration: created flag at 4, VCMS handle at 8.
	/// </summary>
	internal unsafe static CConfigCmsSystem* NewConfigCmsSystem() {
		CConfigCmsSystem* pThis = (CConfigCmsSystem*)@new(12u);
		memset((void*)pThis, 0, 12u);
		*(int*)((nint)pThis + 8) = VCMSCreate();
		if (*(int*)((nint)pThis + 8) != 0) {
			*(sbyte*)((nint)pThis + 4) = 1;
		}
		return pThis;
	}

	internal unsafe static void DeleteConfigCmsSystem(CConfigCmsSystem* pThis) {
		if (*(sbyte*)((nint)pThis + 4) != 0) {
			VCMSDelete(*(int*)((nint)pThis + 8));
		}
		delete((void*)pThis);
	}

	internal unsafe static int ConfigCmsGetHandle(CConfigCmsSystem* pThis) {
		if (*(sbyte*)((nint)pThis + 4) == 0) {
			return 0;
		}
		return *(int*)((nint)pThis + 8);
	}

	/// <summary>
	/// Only the source's flag is checked, as in the client configuration.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool ConfigCmsCopyConfigTo(CConfigCmsSystem* pThis, CConfigCmsSystem* pDest) {
		if (*(sbyte*)((nint)pThis + 4) == 0) {
			return false;
		}
		return VCMSCopyConfigTo(*(int*)((nint)pThis + 8), *(int*)((nint)pDest + 8));
	}

	/// <summary>
	/// CDorrezoTime: the four views live in the 48-byte block at 8 (local SYSTEMTIME, UTC
	/// SYSTEMTIME, local FILETIME, UTC FILETIME) and are reached through the pointers at 228 to
	/// 240. The zone at 56 is the machine's.
	/// </summary>
	internal unsafe static CDorrezoTime* NewDorrezoTime() {
		CDorrezoTime* pThis = (CDorrezoTime*)@new(244u);
		memset((void*)pThis, 0, 244u);
		*(int*)((nint)pThis + 228) = (int)((nint)pThis + 8);
		*(int*)((nint)pThis + 232) = (int)((nint)pThis + 24);
		*(int*)((nint)pThis + 236) = (int)((nint)pThis + 40);
		*(int*)((nint)pThis + 240) = (int)((nint)pThis + 48);
		GetTimeZoneInformation((_TIME_ZONE_INFORMATION*)((nint)pThis + 56));
		return pThis;
	}

	internal unsafe static void SetUtcTimeFromFileTime(CDorrezoTime* pThis, _FILETIME* pTime) {
		memcpy((void*)*(int*)((nint)pThis + 240), (void*)pTime, 8u);
		FileTimeToSystemTime((_FILETIME*)*(int*)((nint)pThis + 240), (_SYSTEMTIME*)*(int*)((nint)pThis + 232));
		SystemTimeToTzSpecificLocalTime((_TIME_ZONE_INFORMATION*)((nint)pThis + 56), (_SYSTEMTIME*)*(int*)((nint)pThis + 232), (_SYSTEMTIME*)*(int*)((nint)pThis + 228));
		SystemTimeToFileTime((_SYSTEMTIME*)*(int*)((nint)pThis + 228), (_FILETIME*)*(int*)((nint)pThis + 236));
	}

	/// <summary>
	/// Only the time block and the zone are copied; the view pointers stay the instance's own.
	/// </summary>
	internal unsafe static CDorrezoTime* AssignTime(CDorrezoTime* pThis, CDorrezoTime* rTime) {
		memcpy((void*)((nint)pThis + 8), (void*)((nint)rTime + 8), 48u);
		memcpy((void*)((nint)pThis + 56), (void*)((nint)rTime + 56), 172u);
		return pThis;
	}

	/// <summary>
	/// Position slots of the multi viewers (2064 + nPos * 1044): active byte, viewer handle, then
	/// the connection and camera of that position.
	/// </summary>
	internal unsafe static void* NewMultiViewer() {
		void* pThis = @new(6240u);
		memset(pThis, 0, 6240u);
		return pThis;
	}

	/// <summary>
	/// Fills one position from the event's server (connection block as in CNotifSingleServerInstance)
	/// and camera; the position becomes active when the viewer is started.
	/// </summary>
	internal unsafe static void SetViewerPosition(void* pThis, int nPos, stConnectionInfo* pConnInfo, sbyte* pServerName, int nCamNo) {
		byte* pSlot = (byte*)((nint)pThis + 2064 + nPos * 1044);
		*(pSlot + 8) = *(byte*)pConnInfo;
		strcpy_s((sbyte*)(pSlot + 9), 256u, pServerName);
		strcpy_s((sbyte*)(pSlot + 265), 259u, (sbyte*)((nint)pConnInfo + 1));
		*(int*)(pSlot + 524) = *(int*)((nint)pConnInfo + 260);
		*(int*)(pSlot + 528) = nCamNo;
		strcpy_s((sbyte*)(pSlot + 532), 256u, (sbyte*)((nint)pConnInfo + 264));
		strcpy_s((sbyte*)(pSlot + 788), 256u, (sbyte*)((nint)pConnInfo + 520));
		*pSlot = 1;
	}

	internal unsafe static void ClearViewerPosition(void* pThis, int nPos) {
		*(byte*)((nint)pThis + 2064 + nPos * 1044) = 0;
	}

	/// <summary>
	/// One display per video window: created flag at 4, VVDS handle at 8. The window is a child
	/// of hParent, sized to it.
	/// </summary>
	internal unsafe static CVideoDisplaySystem* NewVideoDisplaySystem(WindowHandle* hParent, int nWidth, int nHeight) {
		CVideoDisplaySystem* pThis = (CVideoDisplaySystem*)@new(12u);
		memset((void*)pThis, 0, 12u);
		*(int*)((nint)pThis + 8) = VVDSCreate();
		if (*(int*)((nint)pThis + 8) != 0) {
			*(sbyte*)((nint)pThis + 4) = 1;
			VVDSCreateWindow(*(int*)((nint)pThis + 8), hParent, 0, 0, nWidth, nHeight);
		}
		return pThis;
	}

	internal unsafe static void DeleteVideoDisplaySystem(CVideoDisplaySystem* pThis) {
		if (*(sbyte*)((nint)pThis + 4) != 0) {
			VVDSPrepareRemoveAll(*(int*)((nint)pThis + 8));
			VVDSRemoveAll(*(int*)((nint)pThis + 8));
			VVDSDelete(*(int*)((nint)pThis + 8));
		}
		delete((void*)pThis);
	}

	internal unsafe static int VideoDisplayGetHandle(CVideoDisplaySystem* pThis) {
		if (*(sbyte*)((nint)pThis + 4) == 0) {
			return 0;
		}
		return *(int*)((nint)pThis + 8);
	}

	/// <summary>
	/// The notification client's configuration is the CMS one; it keeps the window state and
	/// rectangle only, so split mode and camera are left as they are.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool ConfigReadLastWindowPosition(CConfigSystemBase* b, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, int* nSelectedCam) {
		if (*(sbyte*)((nint)b + 4) == 0) {
			return false;
		}
		return VCMSReadLastWindowPosition(*(int*)((nint)b + 8), nWindowState, pRestoreRect);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool ConfigWriteLastWindowPosition(CConfigSystemBase* b, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, int nSelectedCam) {
		if (*(sbyte*)((nint)b + 4) == 0) {
			return false;
		}
		return VCMSWriteLastWindowPosition(*(int*)((nint)b + 8), nWindowState, pRestoreRect);
	}

	/// <summary>
	/// Register the live (ForwardLiveVideoCallback) and playback (ForwardVideoCallback) frame callbacks of one viewer handle with its
	/// context and the position the stand-in hands back. Not part of the vendor SDK's original surface: the stand-in
	/// provides it because the native code that registered callbacks is not in the suite.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	internal unsafe static extern void VPVSetCallbacks(int hVPV, System.IntPtr pfnVideo, System.IntPtr pfnNotify, void* pContext, int nPos);

	[System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	internal unsafe static extern void VLVSetCallbacksPos(int hVLV, System.IntPtr pfnVideo, System.IntPtr pfnNotify, void* pContext, int nPos);

	internal unsafe delegate void LiveVideoCallbackDelegate(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount);

	internal unsafe static LiveVideoCallbackDelegate s_oLiveVideoCallback = new LiveVideoCallbackDelegate(ForwardLiveVideoCallback);

	internal unsafe delegate void PlaybackVideoCallbackDelegate(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, stObjectElement* pObjectArray, int nObjectCount);

	/// <summary>
	/// Kept for the life of the process, as the native side holds its function pointer.
	/// </summary>
	internal unsafe static PlaybackVideoCallbackDelegate s_oPlaybackVideoCallback = new PlaybackVideoCallbackDelegate(ForwardVideoCallback);

	/// <summary>
	/// CVideoCallback: a dv (gcroot) holding the form, at 0.
	/// </summary>
	internal unsafe static CVideoCallback* NewVideoCallback(VeldeLia.NotificationForm oForm) {
		CVideoCallback* pThis = (CVideoCallback*)@new(4u);
		dv* pHandle = (dv*)@new(4u);
		AllocEmptyHandle(pHandle);
		SetHandleTarget(pHandle, oForm);
		*(int*)pThis = (int)pHandle;
		return pThis;
	}

	/// <summary>
	/// The multi viewer keeps the callback context of its positions at 0.
	/// </summary>
	internal unsafe static void SetViewerCallback(void* pMultiViewer, CVideoCallback* pVideoCallback) {
		*(int*)pMultiViewer = (int)pVideoCallback;
	}
}

using System;
using System.Runtime.InteropServices;
using System.Threading;

// Object model of the client: user permissions, status manager, creation and start of the server and
// camera instances under CMultiServerInstance, and the thread that drives each connection manager.
internal unsafe partial class Module1
{
    #region CUserPermissionManager (+4 global flags, +8 + 4*cam camera words, +136 + cam enable bytes)

    internal static void ClearPermissions(CUserPermissionManager* b)
    {
        memset((byte*)b + 4, 0, 164u);
    }

    internal static uint GetGlobalPermission(CUserPermissionManager* b)
    {
        return *(uint*)((byte*)b + 4);
    }

    internal static void SetGlobalPermission(CUserPermissionManager* b, uint nPermission)
    {
        *(uint*)((byte*)b + 4) = nPermission;
    }

    internal static uint GetCameraPermission(CUserPermissionManager* b, int nCamNo)
    {
        return *(uint*)((byte*)b + 8 + nCamNo * 4);
    }

    internal static void SetCameraPermission(CUserPermissionManager* b, int nCamNo, uint nPermission)
    {
        *(uint*)((byte*)b + 8 + nCamNo * 4) = nPermission;
    }

    internal static bool IsCameraEnabled(CUserPermissionManager* b, int nCamNo)
    {
        return *((byte*)b + 136 + nCamNo) != 0;
    }

    internal static void SetCameraEnabled(CUserPermissionManager* b, int nCamNo, bool bEnabled)
    {
        *((byte*)b + 136 + nCamNo) = (byte)(bEnabled ? 1 : 0);
    }

    /// <summary>
    /// Camera enabled and camera bit value 1: the base every other check builds on.
    /// </summary>
    internal static bool HasBaseAccess(CUserPermissionManager* b, int nCamNo)
    {
        return nCamNo >= 0 && nCamNo < 32 && IsCameraEnabled(b, nCamNo) && (GetCameraPermission(b, nCamNo) & 1u) != 0;
    }

    private static bool HasCameraBit(CUserPermissionManager* b, int nCamNo, uint nBit)
    {
        return HasBaseAccess(b, nCamNo) && (GetCameraPermission(b, nCamNo) & nBit) != 0;
    }

    internal static bool HasAccessWithBit4(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 4u); }
    internal static bool HasAccessWithBit8(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 8u); }
    internal static bool HasAccessWithBit16(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 16u); }
    internal static bool HasAccessWithBit32(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 32u); }
    internal static bool HasAccessWithBit64(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 64u); }
    internal static bool HasAccessWithBit128(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 128u); }
    internal static bool HasCameraBit1And256(CUserPermissionManager* b, int nCamNo) { return HasCameraBit(b, nCamNo, 256u); }

    internal static bool HasAccessWithGlobalBit64(CUserPermissionManager* b, int nCamNo)
    {
        return HasBaseAccess(b, nCamNo) && (GetGlobalPermission(b) & 64u) != 0;
    }

    internal static bool HasGlobalBits2And8(CUserPermissionManager* b, int nCamNo)
    {
        return HasBaseAccess(b, nCamNo) && (GetGlobalPermission(b) & 2u) != 0 && (GetGlobalPermission(b) & 8u) != 0;
    }

    #endregion

    #region CStatusManager (+0 status code, +4 warning flag, +8 path (260 wide chars), +528 16 camera status records)

    private static readonly string[] s_sStatusText = {
        "Disconnected", "Connecting...", "Connected", "Disconnected", "Invalid username", "Invalid password",
        "Connection refused", "Connection failed", "Reconnecting...", "Connection failed", "Connection refused" };

    /// <summary>
    /// A warning (a failed log-on) stays shown until another status than 0 replaces it: the
    /// connection manager's fall-back steps set 0 right after reporting the failure.
    /// </summary>
    internal static void SetStatus(CStatusManager* b, int nStatus, bool bWarning)
    {
        if (b == null || (nStatus == 0 && *((byte*)b + 4) != 0))
            return;
        *(int*)b = nStatus;
        *((byte*)b + 4) = (byte)(bWarning ? 1 : 0);
    }

    internal static int GetStatus(CStatusManager* b)
    {
        return *(int*)b;
    }

    /// <summary>
    /// Writes the text of the current status into pString (nDim wide chars); returns its length.
    /// </summary>
    internal static int GetStatusText(CStatusManager* b, char* pString, int nDim)
    {
        return GetStatusCodeText(*(int*)b, pString, nDim);
    }

    internal static int GetStatusCodeText(int nStatus, char* pString, int nDim)
    {
        string sText = (nStatus >= 0 && nStatus < s_sStatusText.Length) ? s_sStatusText[nStatus] : "";
        int n = Math.Min(sText.Length, nDim - 1);
        for (int i = 0; i < n; i++)
            pString[i] = sText[i];
        pString[n] = '\0';
        return n;
    }

    internal static void SetCameraStatus(CStatusManager* b, int nCamNo, stCameraStatus* pCameraStatus)
    {
        if (pCameraStatus == null)
            memset((byte*)b + 528, 0, 16u * 12u);
        else if (nCamNo >= 0 && nCamNo < 16)
            memcpy((byte*)b + 528 + nCamNo * 12, pCameraStatus, 12u);
    }

    internal static void UpdateCameraStatus(CStatusManager* b, int nCamNo, stCameraStatus* pCameraStatus)
    {
        if (b != null)
            SetCameraStatus(b, nCamNo, pCameraStatus);
    }

    internal static void SetStatusPath(CStatusManager* b, char* pPath)
    {
        wcscpy_s((char*)((byte*)b + 8), 260u, pPath);
    }

    internal static void ReloadStatus(CStatusManager* b)
    {
        SetStatus(b, *(int*)b, *((byte*)b + 4) != 0);
    }

    #endregion

    #region Native constructors of the object model

    /// <summary>
    /// The form's notification callback is kept at +54928, after the lock.
    /// </summary>
    internal static CMultiServerInstance* CreateMultiServerInstance(CNotifyCallback* pNotifyCallback)
    {
        CMultiServerInstance* b = (CMultiServerInstance*)@new(54932u);
        memset(b, 0, 54932u);
        *(CNotifyCallback**)((byte*)b + 54928) = pNotifyCallback;
        for (int d = 0; d < 16; d++) {
            *(int*)((byte*)b + 17316 + d * 8) = -1;
            *(int*)((byte*)b + 17316 + d * 8 + 4) = -1;
            *(int*)((byte*)b + 33956 + d * 8) = -1;
            *(int*)((byte*)b + 33956 + d * 8 + 4) = -1;
        }
        *(int*)((byte*)b + 54924) = CreateSemaphoreW(0, 1, 1, 0);
        *((byte*)b + 780) = 1;
        return b;
    }

    internal static void DisposeServerInstance(CMultiServerInstance* b)
    {
        DisconnectAllServers(b);
        CloseHandle(*(int*)((byte*)b + 54924));
    }

    internal static void InitWrapper(void* pWrapper, int nHandle)
    {
        *((byte*)pWrapper + 4) = (byte)(nHandle != 0 ? 1 : 0);
        *(int*)((byte*)pWrapper + 8) = nHandle;
    }

    internal static CCameraInstance* CreateCameraInstance()
    {
        CCameraInstance* b = (CCameraInstance*)@new(204u);
        memset(b, 0, 204u);
        InitWrapper((byte*)b + 8, VVDSCreate());
        CVstLiveViewer* viewer = (CVstLiveViewer*)@new(12u);
        InitWrapper(viewer, VLVCreate());
        *(CVstLiveViewer**)((byte*)b + 68) = viewer;
        *(int*)((byte*)b + 140) = CreateSemaphoreW(0, 1, 1, 0);
        InitFpsCounter((CFpsCounter*)((byte*)b + 20), 30, 20);
        RegisterCameraCallbacks(b);
        return b;
    }

    internal static CConfigClientSystem* CreateConfigClientSystem()
    {
        CConfigClientSystem* b = (CConfigClientSystem*)@new(12u);
        memset(b, 0, 12u);
        InitWrapper(b, VCLSCreate());
        return b;
    }

    /// <summary>
    /// The virtual calls of CConfigSystemBase that CFormPositionManager makes: the client's configuration is a
    /// CConfigClientSystem, whose functions replace the base ones (ConfigBase*, which keep no position).
    /// </summary>
    internal static bool ConfigReadLastWindowPosition(CConfigSystemBase* b, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, int* nSelectedCam)
    {
        return ConfigClientReadLastWindowPosition((CConfigClientSystem*)b, nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
    }

    internal static bool ConfigWriteLastWindowPosition(CConfigSystemBase* b, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, int nSelectedCam)
    {
        return ConfigClientWriteLastWindowPosition((CConfigClientSystem*)b, nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
    }

    internal static int GetQueuedServerCount(CMultiServerInstance* b)
    {
        return *(int*)((byte*)b + 792);
    }

    internal static void DeleteCameraInstance(CCameraInstance* b)
    {
        SetCameraActive(b, false);
        CameraStop(b);
        CVstLiveViewer* viewer = *(CVstLiveViewer**)((byte*)b + 68);
        VLVDelete(*(int*)((byte*)viewer + 8));
        VVDSDelete(*(int*)((byte*)b + 16));
        CloseHandle(*(int*)((byte*)b + 140));
        delete(viewer);
        delete(b);
    }

    internal static CServerInstance* CreateServerInstance(CMultiServerInstance* multi)
    {
        CServerInstance* b = (CServerInstance*)@new(2904u);
        memset(b, 0, 2904u);
        InitWrapper((byte*)b + 4, VSCCreate());
        *(int*)((byte*)b + 2900) = CreateSemaphoreW(0, 1, 1, 0);
        ConnectionManagerSetServerInstance((CConnectionManager*)((byte*)b + 248), b);
        ConnectionManagerSetStatusManager((CConnectionManager*)((byte*)b + 248), (CStatusManager*)((byte*)multi + 36132));
        *(int*)((byte*)b + 1836) = (int)((byte*)multi + 36132);
        RegisterServerCallback(b, multi);
        return b;
    }

    internal static void DeleteServerInstance(CServerInstance* b)
    {
        ConnectionManagerStop((CConnectionManager*)((byte*)b + 248));
        lock (s_oConnectionThreads)
            s_oConnectionThreads.Remove((int)b);
        ResetServerState(b);
        for (int nCam = 0; nCam < 16; nCam++) {
            if (*(CCameraInstance**)((byte*)b + 16 + nCam * 4) != null)
                DeleteCameraInstance(*(CCameraInstance**)((byte*)b + 16 + nCam * 4));
        }
        VSCDelete(*(int*)((byte*)b + 12));
        CloseHandle(*(int*)((byte*)b + 2900));
        delete(b);
    }

    #endregion

    #region Server start (called with the CMultiServerInstance lock held)

    private static readonly System.Collections.Generic.Dictionary<int, Thread> s_oConnectionThreads = new System.Collections.Generic.Dictionary<int, Thread>();

    /// <summary>
    /// One thread per server steps its connection manager every 100 ms until the server is deleted;
    /// a connect (10) or a loss (11) is notified as a connection change.
    /// </summary>
    private static void StartConnectionThread(CMultiServerInstance* multi, CServerInstance* b)
    {
        int nServer = (int)b, nMulti = (int)multi;
        Thread pThread = new Thread(delegate() {
            while (true) {
                int nChange;
                lock (s_oConnectionThreads) {
                    if (!s_oConnectionThreads.ContainsKey(nServer))
                        return;
                    nChange = RunConnectionStateMachine((CConnectionManager*)((byte*)nServer + 248));
                }
                if (nChange == 10 || nChange == 11)
                    HandleServerNotify((CMultiServerInstance*)nMulti, 10u, 0u);
                Thread.Sleep(100);
            }
        });
        pThread.IsBackground = true;
        lock (s_oConnectionThreads)
            s_oConnectionThreads[nServer] = pThread;
        pThread.Start();
    }

    /// <summary>
    /// Creates the instance of server nServerNo of the table at +804 with the cameras the camera
    /// table at +17316 gives it, and starts its connection manager; ApplyModeToServers then connects
    /// it in the reconnect mode that fits.
    /// </summary>
    private static void StartServerAt(CMultiServerInstance* b, int nServerNo)
    {
        CServerInstance* server = *(CServerInstance**)((byte*)b + 34084 + nServerNo * 4);
        if (server == null) {
            server = CreateServerInstance(b);
            *(CServerInstance**)((byte*)b + 34084 + nServerNo * 4) = server;
            *(int*)((byte*)b + 35108 + nServerNo * 4) = (int)((byte*)b + 36132);
            for (int i = 0; i < *(int*)((byte*)b + 788); i++) {
                int nCamNo = *(int*)((byte*)b + 17316 + i * 8 + 4);
                if (*(int*)((byte*)b + 17316 + i * 8) == nServerNo && nCamNo >= 0 && nCamNo < 16 && *(CCameraInstance**)((byte*)server + 16 + nCamNo * 4) == null)
                    *(CCameraInstance**)((byte*)server + 16 + nCamNo * 4) = CreateCameraInstance();
            }
        }
        stConnectionInfo* pConnInfo = (stConnectionInfo*)((byte*)b + 804 + nServerNo * 1032 + 256);
        ConnectionManagerSetConnectionInfo((CConnectionManager*)((byte*)server + 248), pConnInfo);
        ConnectionManagerStart((CConnectionManager*)((byte*)server + 248));
        if (!s_oConnectionThreads.ContainsKey((int)server))
            StartConnectionThread(b, server);
    }

    internal static void StartSingleServer(CMultiServerInstance* b, bool bFirstStart)
    {
        *((byte*)b + 801) = 1;
        if (*(int*)((byte*)b + 784) > 0)
            StartServerAt(b, 0);
    }

    internal static void StartMultipleServers(CMultiServerInstance* b, bool bFirstStart)
    {
        *((byte*)b + 801) = 1;
        for (int i = 0; i < *(int*)((byte*)b + 784); i++)
            StartServerAt(b, i);
    }

    /// <summary>
    /// A queue filled by QueueCamera/TryAddRemoteServer while servers run is taken over here.
    /// </summary>
    internal static void ProcessPendingUnlocked(CMultiServerInstance* b)
    {
        if (*((byte*)b + 802) == 0 && *(int*)((byte*)b + 792) > 0) {
            ReloadServersAndCameras(b);
            *((byte*)b + 802) = 1;
        }
    }

    internal static void DisconnectAllServers(CMultiServerInstance* b)
    {
        for (int i = 0; i < 256; i++) {
            CServerInstance* server = *(CServerInstance**)((byte*)b + 34084 + i * 4);
            if (server != null) {
                DeleteServerInstance(server);
                *(CServerInstance**)((byte*)b + 34084 + i * 4) = null;
                *(int*)((byte*)b + 35108 + i * 4) = 0;
            }
        }
    }

    /// <summary>
    /// Server notifications go on to the form's callback kept at +54928.
    /// </summary>
    internal static void HandleServerNotify(CMultiServerInstance* b, uint nNotifyType, uint nNotifySubType)
    {
        if (*(int*)((byte*)b + 54928) != 0)
            OnNotifyCallbackFromNative(*(CNotifyCallback**)((byte*)b + 54928), nNotifyType, nNotifySubType);
    }

    /// <summary>
    /// Fills nCount 514-byte records: the status text of each camera, its action and warning flags.
    /// A camera's own status (pCameraStatus, 4 bytes a camera: the first word its live viewer reports,
    /// numbered as the connection states) stands before its server's.
    /// </summary>
    internal static void GetCameraStatusDetails(CMultiServerInstance* b, int nCount, stCameraStatus* pCameraStatus, stCameraStatusDetails* pDetails)
    {
        memset(pDetails, 0, (uint)(nCount * 514));
        for (int i = 0; i < nCount && i < 16; i++) {
            byte* pRecord = (byte*)pDetails + i * 514;
            if (i < GetCameraCount(b)) {
                GetCameraOwnStatus(b, i, (stCameraStatus*)((byte*)pCameraStatus + i * 4));
                int nStatus = *(ushort*)((byte*)pCameraStatus + i * 4);
                if (nStatus != 0)
                    GetStatusCodeText(nStatus, (char*)pRecord, 256);
                else {
                    GetCameraStatusText(b, i, (char*)pRecord, 256);
                    nStatus = GetCameraStatusCode(b, i);
                }
                *(pRecord + 512) = (byte)(nStatus == 1 || nStatus == 8 ? 1 : 0);
                *(pRecord + 513) = (byte)(nStatus >= 4 && nStatus != 8 ? 1 : 0);
            }
        }
    }

    #endregion

    #region CServerInstance / CCameraInstance helpers

    /// <summary>
    /// Name, enabled, absolute (PTZ), type and presets of camera nCamIdx, from its server, as the
    /// other per-camera getters of CMultiServerInstance map the index.
    /// </summary>
    internal static bool GetCameraInfo(CMultiServerInstance* b, int nCamIdx, sbyte* pCameraName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
    {
        if (WaitForSingleObject(*(void**)((byte*)b + 54924), uint.MaxValue) != 0U)
            return false;
        if (*((byte*)b + 780) == 0 || nCamIdx >= *(int*)((byte*)b + 788)) {
            ReleaseSemaphore(*(void**)((byte*)b + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)b + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)b + 17316 + nCamIdx * 8 + 4);
        bool result = *(CServerInstance**)((byte*)b + 34084 + nServerNo * 4) != null
            && GetCameraInfoLocked(*(CServerInstance**)((byte*)b + 34084 + nServerNo * 4), nCamNo, pCameraName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
        ReleaseSemaphore(*(void**)((byte*)b + 54924), 1, null);
        return result;
    }

    internal static void SetServerInstanceEnabled(CServerInstance* b, bool bEnable)
    {
        SetWrapperEnabled(b, bEnable);
    }

    internal static bool IsCameraAvailable(CServerInstance* b, int nCamNo)
    {
        return nCamNo >= 0 && nCamNo < 16 && *(CCameraInstance**)((byte*)b + 16 + nCamNo * 4) != null;
    }

    /// <summary>
    /// The status camera nCamIdx's live viewer last reported (zeros before it is open), taken under
    /// the same locks as its type.
    /// </summary>
    internal static void GetCameraOwnStatus(CMultiServerInstance* b, int nCamIdx, stCameraStatus* pCameraStatus)
    {
        *(int*)pCameraStatus = 0;
        if (WaitForSingleObject(*(void**)((byte*)b + 54924), uint.MaxValue) != 0U)
            return;
        if (*((byte*)b + 780) != 0 && nCamIdx < *(int*)((byte*)b + 788)) {
            CServerInstance* server = *(CServerInstance**)((byte*)b + 34084 + *(int*)((byte*)b + 17316 + nCamIdx * 8) * 4);
            int nCamNo = *(int*)((byte*)b + 17316 + nCamIdx * 8 + 4);
            if (server != null && WaitForSingleObject(*(int*)((byte*)server + 2900), uint.MaxValue) == 0) {
                if (IsCameraAvailable(server, nCamNo))
                    CameraGetCameraStatus(*(CCameraInstance**)((byte*)server + 16 + nCamNo * 4), pCameraStatus);
                ReleaseSemaphore(*(int*)((byte*)server + 2900), 1, 0);
            }
        }
        ReleaseSemaphore(*(void**)((byte*)b + 54924), 1, null);
    }

    internal static int GetCameraStateLocked(CServerInstance* b, int nCamNo)
    {
        int nState = -1;
        if (WaitForSingleObject(*(int*)((byte*)b + 2900), uint.MaxValue) == 0) {
            if (IsCameraAvailable(b, nCamNo))
                nState = GetCameraState(*(CCameraInstance**)((byte*)b + 16 + nCamNo * 4));
            ReleaseSemaphore(*(int*)((byte*)b + 2900), 1, 0);
        }
        return nState;
    }

    /// <summary>
    /// Opens the system connection with the info ConnectServer set: 0 when logged on, 11 when the
    /// server cannot be reached, 101 unknown user, 102 wrong password (the SDK's log-on results).
    /// </summary>
    internal static int GetServerConnectionState(CServerInstance* b)
    {
        int nResult = SystemOpen((CVstSystemConnectionWrapper*)((byte*)b + 4));
        // Logged on: the server's name (+2432), version (+2688) and the valid flag (+2876) that
        // ResetServerState clears; the server's time zone block (+2704) is this machine's.
        byte* pInfo = stackalloc byte[256];
        if (nResult == 0 && SystemRequestServerInfo((CVstSystemConnectionWrapper*)((byte*)b + 4), (stServerInfo*)pInfo) == 0) {
            strcpy_s((sbyte*)((byte*)b + 2432), 256u, (sbyte*)(pInfo + 32));
            strcpy_s((sbyte*)((byte*)b + 2688), 16u, (sbyte*)pInfo);
            GetTimeZoneInformation((_TIME_ZONE_INFORMATION*)((byte*)b + 2704));
            *((byte*)b + 2876) = 1;
            // The user's rights on this server fill its permission manager (+80).
            CUserPermissionManager* pPermissions = GetUserPermissionManager(b);
            int nCamCount = SystemGetCameraCount((CVstSystemConnectionWrapper*)((byte*)b + 4));
            SetGlobalPermission(pPermissions, SystemGetGlobalPermissions((CVstSystemConnectionWrapper*)((byte*)b + 4)));
            for (int nCam = 0; nCam < 32; nCam++) {
                SetCameraPermission(pPermissions, nCam, nCam < nCamCount ? SystemGetCameraPermissions((CVstSystemConnectionWrapper*)((byte*)b + 4), nCam) : 0u);
                SetCameraEnabled(pPermissions, nCam, nCam < nCamCount);
            }
        }
        return nResult;
    }

    /// <summary>
    /// Called with the camera lock (+140) held. Enables the camera and, unless it runs already,
    /// starts its worker: +196 stop event, +200 done event, +192 worker handle (ShutdownCamera
    /// undoes all three).
    /// </summary>
    internal static void StartCamera(CCameraInstance* b)
    {
        *((byte*)b + 146) = 1;
        if (*((byte*)b + 145) != 0)
            return;
        *((byte*)b + 145) = 1;
        *(int*)((byte*)b + 196) = CreateEventW(0, 1, 0, 0);
        *(int*)((byte*)b + 200) = CreateEventW(0, 1, 0, 0);
        *(int*)((byte*)b + 192) = CreateEventW(0, 1, 0, 0);
        int nCamera = (int)b, hStop = *(int*)((byte*)b + 196), hDone = *(int*)((byte*)b + 200);
        Thread pThread = new Thread(delegate() { CameraWorker((CCameraInstance*)nCamera, hStop, hDone); });
        pThread.IsBackground = true;
        pThread.Start();
    }

    /// <summary>
    /// Opens the live viewer (again every second while it fails) until the stop event, waking each
    /// second (a wait in native code cannot be aborted at shutdown); once open,
    /// the PTZ gate (+147) is set and position, manual mode and status are read.
    /// </summary>
    private static void CameraWorker(CCameraInstance* b, int hStop, int hDone)
    {
        while (WaitForSingleObject(hStop, 0) != 0) {
            if (*((byte*)b + 147) == 0 && LiveViewerOpen(*(CVstLiveViewer**)((byte*)b + 68)) == 0) {
                *((byte*)b + 147) = 1;
                CameraUpdatePtzPosition(b);
                CameraUpdateManualMode(b);
                CameraUpdateCameraStatus(b);
            }
            WaitForSingleObject(hStop, 1000u);
        }
        SetEvent(hDone);
    }

    internal static void CameraGetPanTiltZoom(CCameraInstance* b, float* nPanPos, float* nTiltPos, float* nZoomPos, bool bForceRequest)
    {
        if (bForceRequest)
            CameraUpdatePtzPosition(b);
        *nPanPos = *(float*)((byte*)b + 160);
        *nTiltPos = *(float*)((byte*)b + 164);
        *nZoomPos = *(float*)((byte*)b + 168);
    }

    internal static void AudioRelayStop(CAudioRelay* b)
    {
        ResetRelayHandles(b, 0, 0);
    }

    #endregion
}

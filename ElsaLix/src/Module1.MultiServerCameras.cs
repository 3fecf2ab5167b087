/*
 * Routes camera commands and queries made with a global camera index to the server that owns that
 * camera. It also wraps a single server's connection manager, status manager and camera slots.
 * Each multi-server method takes the semaphore whose handle is at offset 54924, and most return
 * early when the flag byte at 780 is zero or the index is not below the mapped camera count at
 * 788. Otherwise a method reads a (server index, local camera number) pair from the table at
 * 17316, takes the server pointer from 34084, calls the per-server routine and releases the
 * semaphore on every path. Per-server methods use a second semaphore at offset 2900, and pointers
 * are stored as 4-byte ints, so this layout holds only in a 32-bit process.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Applies bSkip to each connected server through SetAllCamerasSkip while holding the
    /// multi-server semaphore. When the flag byte at 780 is zero, no server is touched. The server
    /// count at 784 is reread on each pass, so a count of zero makes this a lock and release with
    /// no calls.
    /// </summary>
    internal static unsafe void SetSkipFlagOnAllServers(CMultiServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        // uint.MaxValue is INFINITE, so this blocks until the semaphore is signalled. Only a
        // return of 0 (WAIT_OBJECT_0) counts as owning it; any other result returns without
        // touching the server.
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        // A zero byte here means the object does no routing. The semaphore must still be released
        // before returning, or every later caller would block forever.
        if (*((byte*)server + 780) == 0)
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = 0;
        while (serverIndex < *(int*)((byte*)server + 784))
        {
            // Server pointers are 4-byte ints starting at offset 34084; server 2, for example, is
            // read from 34084 + 8 = 34092.
            SetAllCamerasSkip((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), bSkip);
            serverIndex = serverIndex + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Walks the servers the same way as SetSkipFlagOnAllServers, but calls SetAllCamerasBypass on
    /// each one instead of SetAllCamerasSkip.
    /// </summary>
    internal static unsafe void SetSkipFlagOnAllServersLive(CMultiServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0)
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = 0;
        while (serverIndex < *(int*)((byte*)server + 784))
        {
            SetAllCamerasBypass((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), bSkip);
            serverIndex = serverIndex + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Forwards a resolution for one global camera index to the owning server, passing
    /// bHideIfRemote through unchanged. Nothing happens when the wait fails, the flag at 780 is
    /// zero, or nCamIdx is not below the mapped camera count at 788.
    /// </summary>
    internal static unsafe void SetCameraResolution(CMultiServerInstance* server, int nCamIdx, int nResolution, [MarshalAs(UnmanagedType.U1)] bool bHideIfRemote)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        // The count at 788 bounds the routing table below, so an index equal to the count is
        // rejected.
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        // The routing table holds 8-byte entries: the owning server's index, then the camera's
        // number on that server. For nCamIdx 3, the server index is at 17316 + 24 = 17340 and the
        // local number is at 17344.
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        // The overload taking CServerInstance* is the per-server routine. It runs while the
        // multi-server semaphore is still held, so no other routed call can start until it
        // returns.
        SetCameraResolution((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nResolution, bHideIfRemote);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Routes a maximum frame rate to the owning server's camera, using the same lock, guard and
    /// table lookup as SetCameraResolution.
    /// </summary>
    internal static unsafe void SetCameraMaxFps(CMultiServerInstance* server, int nCamIdx, int nMaxFps)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraMaxFps((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nMaxFps);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Routes the three direction speeds unchanged to SetCameraPanTiltZoomSpeed on the owning
    /// server.
    /// </summary>
    internal static unsafe void SetCameraPanTiltZoomSpeed(CMultiServerInstance* server, int nCamIdx, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraPanTiltZoomSpeed((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Resolves the global index and calls HomeCamera for that camera on the owning server, with
    /// the usual lock and guard.
    /// </summary>
    internal static unsafe void StopCameraMovement(CMultiServerInstance* server, int nCamIdx)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        HomeCamera((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Passes nDirection as a single byte to MoveCameraDirection on the owning server; its values
    /// are interpreted there.
    /// </summary>
    internal static unsafe void MoveCameraInDirection(CMultiServerInstance* server, int nCamIdx, byte nDirection)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        MoveCameraDirection((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nDirection);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Resolves the camera and calls StopCameraPtz on its server with only the local camera number.
    /// </summary>
    internal static unsafe void StartCameraPatrol(CMultiServerInstance* server, int nCamIdx)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        StopCameraPtz((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Sends nPresetNo to GoToCameraPreset for the mapped camera; the preset number is not checked
    /// here.
    /// </summary>
    internal static unsafe void RecallCameraPreset(CMultiServerInstance* server, int nCamIdx, int nPresetNo)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        GoToCameraPreset((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nPresetNo);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Forwards the pan, tilt and zoom targets to the owning server, with the three axis flags
    /// passed through unchanged beside the values.
    /// </summary>
    internal static unsafe void SetCameraPanTiltZoomPosition(CMultiServerInstance* server, int nCamIdx, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraPanTiltZoomPosition((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Passes the two corner points, the track type and the image size unchanged to the owning
    /// server's SetCameraTrackArea. No coordinate is clamped or scaled here.
    /// </summary>
    internal static unsafe void SetCameraTrackArea(CMultiServerInstance* server, int nCamIdx, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraTrackArea((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Routes the 3-D target to MoveCameraToPoint on the owning server, with the three move flags
    /// passed through unchanged.
    /// </summary>
    internal static unsafe void SetCameraPosition3D(CMultiServerInstance* server, int nCamIdx, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        MoveCameraToPoint((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Forwards the centre point, four corner points, coordinate type, track type and image size,
    /// all unchanged, to the owning server's SetCameraTrackCoordinates.
    /// </summary>
    internal static unsafe void SetCameraTrackCoordinates(CMultiServerInstance* server, int nCamIdx, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraTrackCoordinates((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Routes bManualMode to SetCameraManualMode for the mapped camera.
    /// </summary>
    internal static unsafe void SetCameraManualMode(CMultiServerInstance* server, int nCamIdx, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraManualMode((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, bManualMode);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Routes nMenuCommand to the owning server's SendCameraMenuCommand for the mapped camera.
    /// </summary>
    internal static unsafe void SendCameraMenuCommand(CMultiServerInstance* server, int nCamIdx, int nMenuCommand)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SendCameraMenuCommand((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nMenuCommand);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Only nLenCommand reaches the server, through SetCameraCommandLength for the mapped camera.
    /// </summary>
    internal static unsafe void SendCameraCommand(CMultiServerInstance* server, int nCamIdx, int nLenCommand)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        SetCameraCommandLength((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nLenCommand);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Returns IsCameraActive for the mapped camera. False is also returned when the wait fails,
    /// the flag at 780 is zero or the index is out of range, so a caller cannot tell an inactive
    /// camera from a rejected request.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraOnline(CMultiServerInstance* server, int nCamIdx)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return false;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return false;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        // The result is captured before the release so that the semaphore is freed on the success
        // path as well.
        bool active = IsCameraActive((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
        return active;
    }

    /// <summary>
    /// Fills the three float outputs through GetCameraPanTiltZoom on the owning server. On a failed
    /// wait or a rejected index the outputs are left untouched, so callers should initialise them
    /// first.
    /// </summary>
    internal static unsafe void GetCameraPanTiltZoomPosition(CMultiServerInstance* server, int nCamIdx, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        GetCameraPanTiltZoom((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, nPanPos, nTiltPos, nZoomPos, bForceRequest);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Entry point for server notifications. pContext must point to a CMultiServerInstance; it is
    /// cast back and handed to HandleServerNotify, and no semaphore is taken here.
    /// </summary>
    internal static unsafe void OnServerNotify(void* pContext, uint nNotifyType, uint nNotifySubType)
    {
        CMultiServerInstance* server = (CMultiServerInstance*)pContext;
        HandleServerNotify(server, nNotifyType, nNotifySubType);
    }

    /// <summary>
    /// Hands each of nCamCount status records to the status manager of that camera's server.
    /// Records are read from pCameraStatus at a stride of 4 bytes.
    /// </summary>
    internal static unsafe void DistributeCameraStatuses(CMultiServerInstance* server, int nCamCount, stCameraStatus* pCameraStatus)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        // With routing off, every record goes to the embedded manager at offset 36132 with camera
        // number 0.
        if (*((byte*)server + 780) == 0)
        {
            int statusIndex = 0;
            while (statusIndex < nCamCount)
            {
                UpdateCameraStatus((CStatusManager*)((byte*)server + 36132), 0, (stCameraStatus*)((byte*)pCameraStatus + statusIndex * 4));
                statusIndex = statusIndex + 1;
            }
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int camera = 0;
        while (camera < nCamCount)
        {
            int camIdx = camera;
            // A record index past the mapped count is redirected to camera 0. With 4 mapped
            // cameras, for example, record 5 updates camera 0's server.
            if (camIdx >= *(int*)((byte*)server + 788))
            {
                camIdx = 0;
            }
            // This second test can pass only when the mapped count is zero or less, because camera
            // 0 then does not exist either. In that case the current record goes to the embedded
            // manager, and the method returns without processing the remaining records.
            if (camIdx >= *(int*)((byte*)server + 788))
            {
                UpdateCameraStatus((CStatusManager*)((byte*)server + 36132), 0, (stCameraStatus*)((byte*)pCameraStatus + camera * 4));
                ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
                return;
            }
            int serverIndex = *(int*)((byte*)server + 17316 + camIdx * 8);
            int serverCamIdx = *(int*)((byte*)server + 17316 + camIdx * 8 + 4);
            // Per-server status managers are pointers at offset 35108, indexed like the server
            // table. The record is applied with the camera's local number on that server.
            UpdateCameraStatus((CStatusManager*)*(int*)((byte*)server + 35108 + serverIndex * 4), serverCamIdx, (stCameraStatus*)((byte*)pCameraStatus + camera * 4));
            camera = camera + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Returns the status held by the status manager of the camera's server, not a value for the
    /// camera itself, and returns 0 if the wait fails. When routing is off or no cameras are
    /// mapped, the embedded manager at 36132 answers instead.
    /// </summary>
    internal static unsafe int GetCameraStatusCode(CMultiServerInstance* server, int nCamIdx)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return 0;
        }
        int status;
        if (*((byte*)server + 780) == 0)
        {
            status = GetStatus((CStatusManager*)((byte*)server + 36132));
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return status;
        }
        // An out-of-range index falls back to camera 0, as in DistributeCameraStatuses, so any
        // index that is too large reads camera 0's server status.
        if (nCamIdx >= *(int*)((byte*)server + 788))
        {
            nCamIdx = 0;
        }
        // Reachable only when no cameras are mapped, since index 0 is then still out of range.
        if (nCamIdx >= *(int*)((byte*)server + 788))
        {
            status = GetStatus((CStatusManager*)((byte*)server + 36132));
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return status;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        // Only the server index is read, because the status comes from a per-server manager.
        status = GetStatus((CStatusManager*)*(int*)((byte*)server + 35108 + serverIndex * 4));
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
        return status;
    }

    /// <summary>
    /// Writes the text from the same status source as GetCameraStatusCode into pString, passing
    /// nDim to GetStatusText, and returns that call's result. If the wait fails it returns 0
    /// without writing.
    /// </summary>
    internal static unsafe int GetCameraStatusText(CMultiServerInstance* server, int nCamIdx, char* pString, int nDim)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return 0;
        }
        int result;
        if (*((byte*)server + 780) == 0)
        {
            result = GetStatusText((CStatusManager*)((byte*)server + 36132), pString, nDim);
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return result;
        }
        if (nCamIdx >= *(int*)((byte*)server + 788))
        {
            nCamIdx = 0;
        }
        if (nCamIdx >= *(int*)((byte*)server + 788))
        {
            result = GetStatusText((CStatusManager*)((byte*)server + 36132), pString, nDim);
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return result;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        result = GetStatusText((CStatusManager*)*(int*)((byte*)server + 35108 + serverIndex * 4), pString, nDim);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
        return result;
    }

    /// <summary>
    /// Calls SetWrapperEnabled with bEnable on each connected server under the multi-server lock,
    /// and does nothing when the flag at 780 is zero.
    /// </summary>
    internal static unsafe void SetAllServersEnabled(CMultiServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0)
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = 0;
        while (serverIndex < *(int*)((byte*)server + 784))
        {
            SetWrapperEnabled((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), bEnable);
            serverIndex = serverIndex + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Reads one camera's bandwidth figures from its server through GetBandwidthInfoLocked.
    /// </summary>
    internal static unsafe void GetCameraBandwidthInfo(CMultiServerInstance* server, int nCamIdx, stBandwidthInfo* pBandwidthInfo)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return;
        }
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            // On this path 16 bytes of the output are zeroed so the caller gets defined values. A
            // failed wait returns before this and leaves the output untouched.
            memset((void*)pBandwidthInfo, 0, 16u);
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        int serverCamIdx = *(int*)((byte*)server + 17316 + nCamIdx * 8 + 4);
        GetBandwidthInfoLocked((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), serverCamIdx, pBandwidthInfo);
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
    }

    /// <summary>
    /// Polls the servers in index order and stops at the first one with a pending event, so
    /// lower-numbered servers are served first when several have events. *nServerNo is written only
    /// when true is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetServerNotification(CMultiServerInstance* server, int* nServerNo, stNotificationEvent* pNotificationEvent)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return false;
        }
        if (*((byte*)server + 780) == 0)
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return false;
        }
        bool found = false;
        int serverIndex = 0;
        while (serverIndex < *(int*)((byte*)server + 784))
        {
            // Only a true result from GetNotificationEvent stops the loop and makes the method
            // report pNotificationEvent as filled.
            if (GetNotificationEvent((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4), pNotificationEvent))
            {
                *nServerNo = serverIndex;
                found = true;
                break;
            }
            serverIndex = serverIndex + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
        return found;
    }

    /// <summary>
    /// Rebuilds pUserPermissionManager from the servers' own permission managers. The global
    /// permission is taken from the server that owns nCamIdx, then a permission and an enabled flag
    /// are copied for every mapped camera under its global number. Returns false only when the wait
    /// fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UpdateCameraPermissions(CMultiServerInstance* server, int nCamIdx, CUserPermissionManager* pUserPermissionManager)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 54924), uint.MaxValue) == 0u;
        if (!locked)
        {
            return false;
        }
        // Clearing comes first, so routing off or an out-of-range nCamIdx leaves an emptied
        // manager while still returning true.
        ClearPermissions(pUserPermissionManager);
        if (*((byte*)server + 780) == 0 || nCamIdx >= *(int*)((byte*)server + 788))
        {
            ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
            return true;
        }
        int serverIndex = *(int*)((byte*)server + 17316 + nCamIdx * 8);
        CUserPermissionManager* permissions = GetUserPermissionManager((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4));
        // A server without a permission manager leaves the global permission as ClearPermissions
        // set it.
        if (permissions != null)
        {
            uint globalPermission = GetGlobalPermission(permissions);
            if (*((byte*)server + 800) != 0)
            {
                // When the byte at 800 is non-zero, the bit with value 2 is removed; a server
                // value of 7, for example, becomes 5.
                globalPermission = globalPermission & ~2u;
            }
            SetGlobalPermission(pUserPermissionManager, globalPermission);
        }
        // This loop covers every mapped camera whatever nCamIdx is, writing each server-local
        // permission under the global camera number.
        int camera = 0;
        while (camera < *(int*)((byte*)server + 788))
        {
            serverIndex = *(int*)((byte*)server + 17316 + camera * 8);
            int serverCamIdx = *(int*)((byte*)server + 17316 + camera * 8 + 4);
            permissions = GetUserPermissionManager((CServerInstance*)*(int*)((byte*)server + 34084 + serverIndex * 4));
            // A camera whose server has no permission manager is skipped and keeps its cleared
            // state.
            if (permissions != null)
            {
                uint cameraPermission = GetCameraPermission(permissions, serverCamIdx);
                bool cameraEnabled = IsCameraEnabled(permissions, serverCamIdx);
                SetCameraPermission(pUserPermissionManager, camera, cameraPermission);
                SetCameraEnabled(pUserPermissionManager, camera, cameraEnabled);
            }
            camera = camera + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 54924), 1, 0);
        return true;
    }

    /// <summary>
    /// The first 4 bytes of a CNotifyCallback hold a HandleHolder pointer, which is released with a
    /// flag of 1 when it is not null. The callback object itself is not freed here.
    /// </summary>
    internal static unsafe void ReleaseNotifyContext(CNotifyCallback* callback)
    {
        HandleHolder* holder = (HandleHolder*)*(int*)callback;
        if (holder != null)
        {
            ReleaseHandleHolder(holder, 1u);
        }
    }

    /// <summary>
    /// Entry point for native notifications. pContext is a CNotifyCallback whose stored holder
    /// resolves to the MainForm, which receives the notify type and subtype unchanged.
    /// </summary>
    internal static unsafe void OnNotifyCallbackFromNative(void* pContext, uint nNotifyType, uint nNotifySubType)
    {
        ElsaLix.MainForm form = null;
        CNotifyCallback* callback = (CNotifyCallback*)pContext;
        form = GetHandleTarget((HandleHolder*)*(int*)callback);
        form.OnNotifyCallback(nNotifyType, nNotifySubType);
    }

    /// <summary>
    /// Releases the callback's handle, then frees the object itself only when bit 0 of flags is
    /// set. The pointer is returned in both cases, so after a freeing call it must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* DeleteVideoCallback(CVideoCallback* callback, uint flags)
    {
        ReleaseCallbackHandle(callback);
        if ((flags & 1u) != 0u)
        {
            delete((void*)callback);
        }
        return (void*)callback;
    }

    /// <summary>
    /// Under the server's own semaphore at offset 2900, stores the status manager pointer at 1836
    /// and passes it to the connection manager embedded at offset 248, so both hold the same
    /// manager. If the wait fails, neither is updated and no error is reported.
    /// </summary>
    internal static unsafe void SetStatusManager(CServerInstance* server, CStatusManager* pStatusManager)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2900), uint.MaxValue) == 0u)
        {
            *(int*)((byte*)server + 1836) = (int)pStatusManager;
            ConnectionManagerSetStatusManager((CConnectionManager*)((byte*)server + 248), pStatusManager);
            ReleaseSemaphore(*(int*)((byte*)server + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Sets the path on the audio relay object embedded at offset 1840 while holding the server
    /// semaphore. A failed wait skips the call without reporting it.
    /// </summary>
    internal static unsafe void SetAudioRelayPath(CServerInstance* server, sbyte* pPath)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2900), uint.MaxValue) == 0u)
        {
            SetRelayPath((CAudioRelay*)((byte*)server + 1840), pPath);
            ReleaseSemaphore(*(int*)((byte*)server + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Walks all 16 camera slots, stored as 4-byte pointers from offset 16, and calls
    /// ClearCameraEnabled on each occupied slot. Returns false only when the server lock cannot be
    /// taken.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CloseAllChannels(CServerInstance* server)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 2900), uint.MaxValue) == 0u;
        if (!locked)
        {
            return false;
        }
        int channel = 0;
        while (channel < 16)
        {
            // An empty slot holds zero and is skipped.
            if (*(int*)((byte*)server + 16 + channel * 4) != 0)
            {
                ClearCameraEnabled((CCameraInstance*)*(int*)((byte*)server + 16 + channel * 4));
            }
            channel = channel + 1;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 2900), 1, 0);
        return true;
    }

    /// <summary>
    /// Sets the active state of the camera in slot nCamNo, read at 16 + nCamNo * 4. An empty slot
    /// is skipped but true is still returned, so true means only that the lock was taken.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetChannelEnabled(CServerInstance* server, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        bool locked = WaitForSingleObject(*(int*)((byte*)server + 2900), uint.MaxValue) == 0u;
        if (!locked)
        {
            return false;
        }
        if (*(int*)((byte*)server + 16 + nCamNo * 4) != 0)
        {
            SetCameraActive((CCameraInstance*)*(int*)((byte*)server + 16 + nCamNo * 4), bEnable);
        }
        ReleaseSemaphore(*(int*)((byte*)server + 2900), 1, 0);
        return true;
    }

    /// <summary>
    /// This and the following connection methods call the connection manager at offset 248
    /// directly, without the semaphore at 2900. This one passes bEnabled and pConnectionInfo to
    /// ConnectionManagerSetSecondaryConnectionInfo.
    /// </summary>
    internal static unsafe void ApplyConnectionSettings(CServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bEnabled, stConnectionInfo* pConnectionInfo)
    {
        ConnectionManagerSetSecondaryConnectionInfo((CConnectionManager*)((byte*)server + 248), bEnabled, pConnectionInfo);
    }

    /// <summary>
    /// Passes pConnectionInfo to ConnectionManagerSetConnectionInfo on the embedded connection
    /// manager.
    /// </summary>
    internal static unsafe void ConnectToServer(CServerInstance* server, stConnectionInfo* pConnectionInfo)
    {
        ConnectionManagerSetConnectionInfo((CConnectionManager*)((byte*)server + 248), pConnectionInfo);
    }

    /// <summary>
    /// Passes pConnectionInfo to ConnectionManagerGetConnectionInfo on the embedded connection
    /// manager.
    /// </summary>
    internal static unsafe void DisconnectFromServer(CServerInstance* server, stConnectionInfo* pConnectionInfo)
    {
        ConnectionManagerGetConnectionInfo((CConnectionManager*)((byte*)server + 248), pConnectionInfo);
    }

    /// <summary>
    /// Calls ConnectionManagerStart on the embedded connection manager.
    /// </summary>
    internal static unsafe void StartConnection(CServerInstance* server)
    {
        ConnectionManagerStart((CConnectionManager*)((byte*)server + 248));
    }

    /// <summary>
    /// Calls ConnectionManagerStop on the embedded connection manager.
    /// </summary>
    internal static unsafe void StopConnection(CServerInstance* server)
    {
        ConnectionManagerStop((CConnectionManager*)((byte*)server + 248));
    }

    /// <summary>
    /// nAutoReconnectMode is the only argument passed to ConnectionManagerConnect.
    /// </summary>
    internal static unsafe void SetAutoReconnectMode(CServerInstance* server, int nAutoReconnectMode)
    {
        ConnectionManagerConnect((CConnectionManager*)((byte*)server + 248), nAutoReconnectMode);
    }

    /// <summary>
    /// Calls ConnectionManagerDisconnect on the embedded connection manager.
    /// </summary>
    internal static unsafe void ResetConnectionState(CServerInstance* server)
    {
        ConnectionManagerDisconnect((CConnectionManager*)((byte*)server + 248));
    }

    /// <summary>
    /// Calls BeginConnectionAttempt on the embedded connection manager.
    /// </summary>
    internal static unsafe void ClearConnectionState(CServerInstance* server)
    {
        BeginConnectionAttempt((CConnectionManager*)((byte*)server + 248));
    }
}

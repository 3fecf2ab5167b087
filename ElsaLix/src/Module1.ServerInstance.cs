/*
 * Exposes a CServerInstance, reached only through a raw pointer, as static helpers that read
 * fields at fixed byte offsets. Calls are forwarded either to the system connection wrapper
 * embedded at offset 4 or to per-camera objects held in a 16-slot pointer table starting at offset
 * 16. Most calls that touch the wrapper or a camera first wait, without timeout, on the semaphore
 * handle stored at offset 2900, do one piece of work and release one count, so those calls are
 * serialized against each other. If the wait does not return 0, the work is skipped and a default
 * result (false, 0 or -1) comes back. Plain field reads, ConnectServer, ResetServerState,
 * GetNotificationEvent and IsWrapperReady do not take the semaphore. ConnectServer pushes
 * connection data to the wrapper and every camera and then starts or stops the cameras from the
 * resulting state, while ResetServerState stops cameras, closes the wrapper and clears the cached
 * server details.
 */
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    /// <summary>
    /// Reports whether the connection manager embedded at byte offset 248 of the server is
    /// connected, reading it without taking the semaphore at offset 2900; the bool is marshalled as
    /// a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsConnectionManagerActive(CServerInstance* pServer)
    {
        bool result = IsConnected((CConnectionManager*)((byte*)pServer + 248));
        return result;
    }

    /// <summary>
    /// Returns a pointer into the server itself: the permission manager is embedded at offset 80,
    /// directly after the camera table spanning bytes 16 to 79, so the pointer is only usable while
    /// the server is. ResetServerState clears it in place.
    /// </summary>
    internal static CUserPermissionManager* GetUserPermissionManager(CServerInstance* pServer)
    {
        CUserPermissionManager* result = (CUserPermissionManager*)((byte*)pServer + 80);
        return result;
    }

    /// <summary>
    /// Copies the NUL-terminated server name cached at offset 2432 into the caller's buffer, with
    /// nDim as the destination size in bytes including the terminator. The cached field runs 256
    /// bytes up to the version field at 2688 and is zeroed by ResetServerState.
    /// </summary>
    internal static void GetServerName(CServerInstance* pServer, sbyte* pServerName, int nDim)
    {
        strcpy_s(pServerName, (uint)nDim, (sbyte*)((byte*)pServer + 2432));
    }

    /// <summary>
    /// Same copy for the version string at offset 2688; that field lies between 2688 and the time
    /// zone block at 2704, 16 bytes in all.
    /// </summary>
    internal static void GetServerVersion(CServerInstance* pServer, sbyte* pServerVersion, int nDim)
    {
        strcpy_s(pServerVersion, (uint)nDim, (sbyte*)((byte*)pServer + 2688));
    }

    /// <summary>
    /// Copies the whole 172-byte _TIME_ZONE_INFORMATION block stored at bytes 2704 to 2875 into the
    /// caller's struct. After ResetServerState this block holds the local machine's time zone,
    /// because that method refills it with GetTimeZoneInformation.
    /// </summary>
    internal static void GetServerTimeZone(CServerInstance* pServer, _TIME_ZONE_INFORMATION* pServerTimeZoneInfo)
    {
        memcpy((void*)pServerTimeZoneInfo, (void*)((byte*)pServer + 2704), 172u);
    }

    /// <summary>
    /// Reads the single byte at offset 2876, right after the time zone block, and treats any
    /// nonzero value as set. ResetServerState zeroes it, since its 448-byte clear from 2432 reaches
    /// up to byte 2879.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsServerFlagSet(CServerInstance* pServer)
    {
        bool result = *((byte*)pServer + 2876) != 0;
        return result;
    }

    /// <summary>
    /// Takes the semaphore, asks the wrapper for the last enabled camera and returns that value
    /// plus one, turning a zero-based index into a count: a last enabled camera of 5 gives 6, and a
    /// result of -1 would give 0. When the wait fails it returns 0, which callers cannot tell apart
    /// from an empty result.
    /// </summary>
    internal static int GetWrapperCountLocked(CServerInstance* pServer)
    {
        int nLocked;
        // uint.MaxValue is INFINITE, so this blocks until the semaphore is signalled; only a
        // return of 0 (WAIT_OBJECT_0) counts as acquired, and any other result skips the work and
        // the release.
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        int result;
        if (nLocked == 0)
        {
            result = 0;
        }
        else
        {
            int value = SystemGetLastEnabledCamera((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
            // The count is released before the +1 is applied, so the semaphore is held only for
            // the wrapper call; every acquired path in this class releases exactly once, and a
            // missing release would leave later callers waiting forever.
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value + 1;
        }

        return result;
    }

    /// <summary>
    /// Fills the caller's name buffer (nDim bytes) and the enabled, absolute, type and presets
    /// outputs for camera nCamNo from the wrapper under the semaphore. On a failed wait it returns
    /// false and writes none of the outputs, so callers should read them only when the result is
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetCameraInfoLocked(CServerInstance* pServer, int nCamNo, sbyte* pCameraName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = SystemGetCamera((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nCamNo, pCameraName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Runs IsCameraAvailable for nCamNo with the semaphore already held and returns its answer, or
    /// false when the wait fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCameraAvailableLocked(CServerInstance* pServer, int nCamNo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = IsCameraAvailable(pServer, nCamNo);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Reads the login the wrapper holds: the local-server flag, address, port, user name and
    /// password, each string into a buffer of the given size. The result only reports whether the
    /// semaphore was obtained; whatever SystemGetConnectionInfo reports is not looked at, so true
    /// does not by itself mean the buffers were filled.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetServerLoginLocked(CServerInstance* pServer, bool* bLocalServer, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            SystemGetConnectionInfo((CVstSystemConnectionWrapper*)((byte*)pServer + 4), bLocalServer, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Returns the wrapper's preset count for camera nCamNo; a failed wait gives 0, the same value
    /// as a camera with no presets.
    /// </summary>
    internal static int GetCameraValueLocked(CServerInstance* pServer, int nCamNo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        int result;
        if (nLocked == 0)
        {
            result = 0;
        }
        else
        {
            int value = SystemGetPresetCount((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nCamNo);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Copies the name of preset nPresetNo of camera nCamNo into a buffer of nDim bytes. When
    /// iterating with the count from GetCameraValueLocked, note the semaphore is released between
    /// the two calls, so the count can change in between.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetCameraPresetNameLocked(CServerInstance* pServer, int nCamNo, int nPresetNo, sbyte* pPresetName, int nDim)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = SystemGetPreset((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nCamNo, nPresetNo, pPresetName, nDim);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Returns the alarm input count, or -1 when the semaphore is not obtained, so unlike the
    /// camera and preset counts a failure is distinguishable from zero inputs.
    /// </summary>
    internal static int GetInputCountLocked(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        int result;
        if (nLocked == 0)
        {
            result = -1;
        }
        else
        {
            int value = SystemGetAlarmInputCount((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Alarm output counterpart of GetInputCountLocked, with the same -1 on a failed wait.
    /// </summary>
    internal static int GetOutputCountLocked(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        int result;
        if (nLocked == 0)
        {
            result = -1;
        }
        else
        {
            int value = SystemGetAlarmOutputCount((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Copies the name of alarm input nInputNo into nDim bytes of the caller's buffer, returning
    /// the wrapper's result, or false when the wait fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInputNameLocked(CServerInstance* pServer, int nInputNo, sbyte* pInputName, int nDim)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = SystemGetAlarmInputName((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nInputNo, pInputName, nDim);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Fetches both the name and the type of alarm output nOutputNo under one acquisition of the
    /// semaphore, so no other locked call in this class can run between the two wrapper calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetOutputNameLocked(CServerInstance* pServer, int nOutputNo, int* nType, sbyte* pOutputName, int nDim)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            // The type fetched on the next line is stored in *nType whatever this returns; only
            // this name result decides the method's return value.
            bool value = SystemGetAlarmOutputName((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nOutputNo, pOutputName, nDim);
            *nType = SystemGetAlarmOutputType((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nOutputNo);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Sets alarm pin nAlarmPinNo of type nAlarmPinType to bState through the wrapper, which
    /// returns an error code. Code 0 maps to true and any other code to false, as does a failed
    /// wait, so callers cannot tell a lock failure from a rejected change.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SetAlarmPinStateLocked(CServerInstance* pServer, int nAlarmPinNo, int nAlarmPinType, [MarshalAs(UnmanagedType.U1)] bool bState)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            int nError = SystemSetAlarmPinState((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nAlarmPinNo, nAlarmPinType, bState);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            int nSuccess;
            if (nError == 0)
            {
                nSuccess = 1;
            }
            else
            {
                nSuccess = 0;
            }

            result = nSuccess != 0;
        }

        return result;
    }

    /// <summary>
    /// Reads the pin states as four 32-bit outputs, a low and a high half for outputs and for
    /// inputs, giving 64 bits per direction. The outputs are written only by the wrapper call, so
    /// after a failed wait they keep whatever the caller put there.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetIoStateLocked(CServerInstance* pServer, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = SystemGetAlarmPinStates((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nOutputLow, nOutputHi, nInputLow, nInputHi);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Under the semaphore, hands hWnd to RefreshDisplayWindow on the camera in slot nCamNo. An
    /// empty slot or a failed wait makes it a silent no-op, and nothing is returned to say which
    /// happened.
    /// </summary>
    internal static void AttachCameraWindow(CServerInstance* pServer, int nCamNo, WindowHandle* hWnd)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            // The slot address is server + 16 + nCamNo * 4, so camera 3 lives at byte 28. nCamNo
            // is not range-checked here and must stay within 0 to 15 to land inside the table,
            // which ends where the permission manager starts at 80.
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                RefreshDisplayWindow(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), hWnd);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Passes hWnd to AttachDisplayWindow for the camera in slot nCamNo under the semaphore; an
    /// empty slot or failed wait does nothing.
    /// </summary>
    internal static void DetachCameraWindow(CServerInstance* pServer, int nCamNo, WindowHandle* hWnd)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                AttachDisplayWindow(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), hWnd);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Forwards nIndex and bVisible to SetDisplayVisibility on camera nCamNo while holding the
    /// semaphore; it is a no-op for an empty slot.
    /// </summary>
    internal static void SetCameraVisibility(CServerInstance* pServer, int nCamNo, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bVisible)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                SetDisplayVisibility(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nIndex, bVisible);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Same pattern, forwarding nIndex and bEnable to SetDisplayOption on camera nCamNo.
    /// </summary>
    internal static void SetCameraEnabled(CServerInstance* pServer, int nCamNo, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                SetDisplayOption(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nIndex, bEnable);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Walks all 16 slots under a single acquisition of the semaphore and calls ResetDisplay on
    /// each occupied one, skipping nulls. The whole sweep therefore runs without any other locked
    /// call in this class interleaving.
    /// </summary>
    internal static void StopAllCameraStreams(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            int nCam;
            // 16 matches the table size: 16 four-byte slots between offsets 16 and 80.
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    ResetDisplay(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
                }
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Same 16-slot sweep under one acquisition, calling ReinitDisplay on each camera present.
    /// </summary>
    internal static void ResetAllCameras(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            int nCam;
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    ReinitDisplay(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
                }
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Same sweep, calling RedrawDisplay on each present camera; the slot pointers themselves are
    /// left in place by this method.
    /// </summary>
    internal static void DisconnectAllCameras(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            int nCam;
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    RedrawDisplay(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
                }
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Applies bSkip to every present camera through SetSkipFlagA under one hold of the semaphore.
    /// </summary>
    internal static void SetAllCamerasSkip(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            int nCam;
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    SetSkipFlagA(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4), bSkip);
                }
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Counterpart that applies the flag through SetSkipFlagB to every present camera; the
    /// parameter is named bSkip here as well.
    /// </summary>
    internal static void SetAllCamerasBypass(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            int nCam;
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    SetSkipFlagB(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4), bSkip);
                }
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Asks camera nCamNo to select nResolution through CameraSelectPreferredResolution, passing
    /// bHideIfRemote through unchanged.
    /// </summary>
    internal static void SetCameraResolution(CServerInstance* pServer, int nCamNo, int nResolution, [MarshalAs(UnmanagedType.U1)] bool bHideIfRemote)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraSelectPreferredResolution(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nResolution, bHideIfRemote);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Forwards nMaxFps to CameraSetMaxFps for camera nCamNo; the value is not checked here.
    /// </summary>
    internal static void SetCameraMaxFps(CServerInstance* pServer, int nCamNo, int nMaxFps)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraSetMaxFps(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nMaxFps);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Sends the three direction-speed values to CameraJoystickPtzMove for camera nCamNo;
    /// StopCameraPtz calls the matching CameraJoystickPtzStop.
    /// </summary>
    internal static void SetCameraPanTiltZoomSpeed(CServerInstance* pServer, int nCamNo, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraJoystickPtzMove(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Calls CameraManualPtzStop on camera nCamNo, the stop that pairs with the
    /// CameraManualPtzStart used by MoveCameraDirection.
    /// </summary>
    internal static void HomeCamera(CServerInstance* pServer, int nCamNo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraManualPtzStop(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4));
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Starts a manual PTZ move on camera nCamNo in nDirection through CameraManualPtzStart;
    /// HomeCamera calls the matching CameraManualPtzStop.
    /// </summary>
    internal static void MoveCameraDirection(CServerInstance* pServer, int nCamNo, byte nDirection)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraManualPtzStart(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nDirection);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Calls CameraJoystickPtzStop, the stop that pairs with the CameraJoystickPtzMove used by
    /// SetCameraPanTiltZoomSpeed.
    /// </summary>
    internal static void StopCameraPtz(CServerInstance* pServer, int nCamNo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraJoystickPtzStop(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4));
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Calls CameraCallPreset with nPresetNo; preset numbers and names can be read with
    /// GetCameraValueLocked and GetCameraPresetNameLocked.
    /// </summary>
    internal static void GoToCameraPreset(CServerInstance* pServer, int nCamNo, int nPresetNo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraCallPreset(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nPresetNo);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Passes absolute pan, tilt and zoom targets to CameraPtzAbsoluteMove together with the
    /// per-axis flags bPan, bTilt and bZoom.
    /// </summary>
    internal static void SetCameraPanTiltZoomPosition(CServerInstance* pServer, int nCamNo, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraPtzAbsoluteMove(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Passes the rectangle from (nX1, nY1) to (nX2, nY2), the image size nImageWidth by
    /// nImageHeight and nTrackType unchanged to CameraPtzWindowMove.
    /// </summary>
    internal static void SetCameraTrackArea(CServerInstance* pServer, int nCamNo, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraPtzWindowMove(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Unlike most per-camera forwards here, this also passes nCamNo itself to
    /// CameraPtzAbsoluteMoveWorldCoord, along with the point and the per-axis move flags.
    /// </summary>
    internal static void MoveCameraToPoint(CServerInstance* pServer, int nCamNo, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraPtzAbsoluteMoveWorldCoord(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Forwards a centre point and four corner points, each as x, y, z, plus coordinate type, track
    /// type and image size to CameraPtzFixedWindowMove, again passing nCamNo alongside the
    /// instance.
    /// </summary>
    internal static void SetCameraTrackCoordinates(CServerInstance* pServer, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraPtzFixedWindowMove(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Forwards bManualMode to CameraSetManualMode for camera nCamNo.
    /// </summary>
    internal static void SetCameraManualMode(CServerInstance* pServer, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraSetManualMode(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), bManualMode);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Sends nMenuCommand to CameraOsdMenu for camera nCamNo.
    /// </summary>
    internal static void SendCameraMenuCommand(CServerInstance* pServer, int nCamNo, int nMenuCommand)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraOsdMenu(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nMenuCommand);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Forwards nLenCommand to CameraLens for camera nCamNo.
    /// </summary>
    internal static void SetCameraCommandLength(CServerInstance* pServer, int nCamNo, int nLenCommand)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraLens(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nLenCommand);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Fills the three position outputs through CameraGetPanTiltZoom, passing bForceRequest
    /// through. On a failed wait or an empty slot the outputs are not written, so callers should
    /// preset them before calling.
    /// </summary>
    internal static void GetCameraPanTiltZoom(CServerInstance* pServer, int nCamNo, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                CameraGetPanTiltZoom(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4), nPanPos, nTiltPos, nZoomPos, bForceRequest);
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Returns IsAutoTrackEnabled for camera nCamNo under the semaphore. value starts false, so an
    /// empty slot reads as false, just like a failed wait.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCameraActive(CServerInstance* pServer, int nCamNo)
    {
        bool result;
        bool value = false;
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4) != null)
            {
                value = IsAutoTrackEnabled(*(CCameraInstance**)((byte*)pServer + 16 + nCamNo * 4));
            }

            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Turns bandwidth transmission on the wrapper on or off with bEnable under the semaphore; a
    /// failed wait drops the request without any signal.
    /// </summary>
    internal static void SetWrapperEnabled(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        if (nLocked != 0)
        {
            SystemEnableBandwidthTransmission((CVstSystemConnectionWrapper*)((byte*)pServer + 4), bEnable);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
        }
    }

    /// <summary>
    /// Returns the wrapper's server bandwidth value, or 0 when the wait fails.
    /// </summary>
    internal static uint GetConnectionStatusLocked(CServerInstance* pServer)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        uint result;
        if (nLocked == 0)
        {
            result = 0;
        }
        else
        {
            uint value = SystemGetServerBandwidth((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Fills pBandwidthInfo for camera nCamNo from the wrapper; false means either the wait failed
    /// or the wrapper reported failure.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetBandwidthInfoLocked(CServerInstance* pServer, int nCamNo, stBandwidthInfo* pBandwidthInfo)
    {
        int nLocked;
        if (WaitForSingleObject(*(int*)((byte*)pServer + 2900), uint.MaxValue) == 0)
        {
            nLocked = 1;
        }
        else
        {
            nLocked = 0;
        }

        bool result;
        if (nLocked == 0)
        {
            result = false;
        }
        else
        {
            bool value = SystemGetCameraBandwidth((CVstSystemConnectionWrapper*)((byte*)pServer + 4), nCamNo, pBandwidthInfo);
            ReleaseSemaphore(*(int*)((byte*)pServer + 2900), 1, 0);
            result = value;
        }

        return result;
    }

    /// <summary>
    /// Reads the last notification from the wrapper into pNotificationEvent without taking the
    /// semaphore, so it does not block while another thread holds it for a locked call here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetNotificationEvent(CServerInstance* pServer, stNotificationEvent* pNotificationEvent)
    {
        bool result = SystemGetLastNotification((CVstSystemConnectionWrapper*)((byte*)pServer + 4), pNotificationEvent);
        return result;
    }

    /// <summary>
    /// Stores the connection data on the wrapper and hands pConnInfo to every present camera. It
    /// then reads the overall connection state and starts all present cameras unless that state is
    /// 11, in which case it stops them. It does not take the semaphore at 2900, and it returns the
    /// state it read.
    /// </summary>
    internal static int ConnectServer(CServerInstance* pServer, stConnectionInfo* pConnInfo, [MarshalAs(UnmanagedType.U1)] bool bLogConnectEvent)
    {
        // stConnectionInfo is read by offset: byte 0 is the local-server flag, the address string
        // starts at 1, the port int at 260, the user name at 264 and the password at 520. That
        // leaves 259 bytes for the address and 256 for the user name; the final false is a fixed
        // argument.
        SystemSetConnectionInfo((CVstSystemConnectionWrapper*)((byte*)pServer + 4), *(byte*)pConnInfo != 0, (sbyte*)((byte*)pConnInfo + 1), *(int*)((byte*)pConnInfo + 260), (sbyte*)((byte*)pConnInfo + 264), (sbyte*)((byte*)pConnInfo + 520), bLogConnectEvent, false);
        int nCam = 0;
        for (nCam = 0; nCam < 16; nCam++)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
            {
                // Each camera receives its own slot index alongside the same connection record.
                CameraSetConnectionInfo(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4), nCam, pConnInfo);
            }
        }

        // The state is read only after the wrapper and every present camera have been given the
        // new connection data.
        int nState = GetServerConnectionState(pServer);
        // Only state 11 leads to stopping the cameras; any other value starts them.
        if (nState != 11)
        {
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    CameraStart(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
                }
            }
        }
        else
        {
            for (nCam = 0; nCam < 16; nCam++)
            {
                if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
                {
                    CameraStop(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
                }
            }
        }

        int result = nState;
        return result;
    }

    /// <summary>
    /// Tears the server down in a fixed order: cameras are stopped first, then the audio relay at
    /// offset 1840 and the wrapper are shut down, permissions are cleared, and the cached details
    /// are wiped. No semaphore is taken here.
    /// </summary>
    internal static void ResetServerState(CServerInstance* pServer)
    {
        int nCam;
        for (nCam = 0; nCam < 16; nCam++)
        {
            if (*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4) != null)
            {
                CameraStop(*(CCameraInstance**)((byte*)pServer + 16 + nCam * 4));
            }
        }

        AudioRelayStop((CAudioRelay*)((byte*)pServer + 1840));
        SystemClose((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
        ClearPermissions((CUserPermissionManager*)((byte*)pServer + 80));
        // 448 bytes from 2432 end at 2879. This covers the name at 2432, the version at 2688, the
        // time zone at 2704 to 2875 and the flag byte at 2876 read by IsServerFlagSet, so
        // afterwards GetServerName and GetServerVersion copy empty strings.
        memset((void*)((byte*)pServer + 2432), 0, 448u);
        // Refills the just-zeroed time zone block with the local machine's settings, so
        // GetServerTimeZone returns local data until something overwrites it.
        GetTimeZoneInformation((_TIME_ZONE_INFORMATION*)((byte*)pServer + 2704));
    }

    /// <summary>
    /// Asks the wrapper at offset 4 whether it is connected, without the semaphore; this is a
    /// separate check from IsConnectionManagerActive, which looks at the object at offset 248.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWrapperReady(CServerInstance* pServer)
    {
        bool result = SystemIsConnected((CVstSystemConnectionWrapper*)((byte*)pServer + 4));
        return result;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Appends one (server number, camera number) pair to the fixed queue of pending camera
    /// entries, under the instance semaphore. It returns false if the wait fails, if the server
    /// number is not below the stored server count at offset 792, or if the queue already holds 16
    /// entries.
    /// </summary>
    internal static unsafe bool QueueCamera(CMultiServerInstance* instance, int nServerNo, int nCamNo)
    {
        // Each public entry point in this file waits with no timeout on the semaphore handle kept
        // at offset 54924 and treats any result other than zero as failure. Each path after a
        // successful wait releases it once before returning.
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        // The queue count lives at offset 796. Entries are 8 bytes each and start at 33956, so the
        // cap of 16 keeps writes below offset 34084, where the server pointer table begins.
        if (nServerNo >= *(int*)((byte*)instance + 792) || *(int*)((byte*)instance + 796) >= 16) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        // Example: with 3 queued entries the new element goes to 33956 + 3 * 8 = 33980. Its first
        // int takes the server number, the next int takes the camera number, and the count becomes
        // 4.
        stCameraElement* element = (stCameraElement*)((byte*)instance + 33956 + *(int*)((byte*)instance + 796) * 8);
        *(int*)element = nServerNo;
        *(int*)((byte*)element + 4) = nCamNo;
        *(int*)((byte*)instance + 796) = *(int*)((byte*)instance + 796) + 1;
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return true;
    }

    /// <summary>
    /// Resolves a camera index through the camera table at offset 17316, whose 8-byte entries hold
    /// a server number and then a camera number, and forwards the enable flag to that server's
    /// channel. Returns false when the index is not below the count at offset 788 or when the
    /// server slot is null.
    /// </summary>
    internal static unsafe bool SetCameraEnabled(CMultiServerInstance* instance, int nCamIdx, bool bEnable)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        // Example: index 2 reads the server number from 17316 + 16 = 17332 and the camera number
        // from 17336.
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        bool result = false;
        // Server slots are 4-byte pointers starting at offset 34084, so server n is read at 34084
        // + n * 4. A null slot leaves the result false.
        if (*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4) != null) {
            result = SetChannelEnabled(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, bEnable);
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// This one checks the server number against 0 and 256 rather than a stored count. It does
    /// nothing, and reports nothing, if the wait fails or the slot is empty.
    /// </summary>
    internal static unsafe void SetServerEnabled(CMultiServerInstance* instance, int nServerNo, bool bEnable)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (nServerNo >= 0 && nServerNo < 256 && *(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4) != null) {
            SetServerInstanceEnabled(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), bEnable);
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Hands the connection info to DisconnectFromServer for the chosen server slot. The bound here
    /// is the server instance count at offset 784, not the stored element count at 792 that
    /// QueueCamera checks. True means a non-null slot received the call.
    /// </summary>
    internal static unsafe bool ApplyConnectionInfo(CMultiServerInstance* instance, int nServerNo, stConnectionInfo* pConnInfo)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (nServerNo >= *(int*)((byte*)instance + 784)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        bool result = false;
        if (*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4) != null) {
            DisconnectFromServer(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), pConnInfo);
            result = true;
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Drains pending work and then picks a start path from two counts. If 784 equals 1, a single
    /// server is started, with true passed only when 792 is also 1. If 784 is above 1, multiple
    /// servers are started with false. Otherwise StartServers rebuilds from the stored lists.
    /// </summary>
    internal static unsafe void RefreshConnections(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        // Uses the unlocked variant because the semaphore is already held here; ProcessPending is
        // the locking wrapper.
        ProcessPendingUnlocked(instance);
        if (*(int*)((byte*)instance + 784) == 1) {
            if (*(int*)((byte*)instance + 792) == 1) {
                StartSingleServer(instance, true);
            } else {
                StartSingleServer(instance, false);
            }
        } else if (*(int*)((byte*)instance + 784) > 1) {
            StartMultipleServers(instance, false);
        } else {
            StartServers(instance);
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Takes no semaphore, so it can run inside callers that already hold it, as StopServers does.
    /// It returns at once when both counts are 1 or when no servers are stored. Otherwise it
    /// processes pending work and restarts through StartServers.
    /// </summary>
    internal static unsafe void ResumeServers(CMultiServerInstance* instance)
    {
        if (*(int*)((byte*)instance + 784) == 1 && *(int*)((byte*)instance + 792) == 1) {
            return;
        }
        if (*(int*)((byte*)instance + 792) <= 0) {
            return;
        }
        ProcessPendingUnlocked(instance);
        StartServers(instance);
    }

    /// <summary>
    /// Also takes no lock. With no stored servers nothing changes. Otherwise the tables are rebuilt
    /// and the byte at 802 is set. A single stored server then goes to StartSingleServer with true,
    /// and two or more go to StartMultipleServers with true.
    /// </summary>
    internal static unsafe void StartServers(CMultiServerInstance* instance)
    {
        if (*(int*)((byte*)instance + 792) <= 0) {
            return;
        }
        ReloadServersAndCameras(instance);
        *((byte*)instance + 802) = 1;
        if (*(int*)((byte*)instance + 792) == 1) {
            StartSingleServer(instance, true);
        } else {
            StartMultipleServers(instance, true);
        }
    }

    /// <summary>
    /// Locking wrapper around ProcessPendingUnlocked for callers that do not already hold the
    /// semaphore.
    /// </summary>
    internal static unsafe void ProcessPending(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        ProcessPendingUnlocked(instance);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Requires the byte at 780 to be set. It then clears 802, sets 801, and pushes one reconnect
    /// mode to the slots below the count at 784.
    /// </summary>
    internal static unsafe void ApplyModeToServers(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        *((byte*)instance + 802) = 0;
        *((byte*)instance + 801) = 1;
        // Mode selection: 1 when the byte at 800 is set; otherwise 0 when counts 784 and 792 are
        // both 1 and the byte at 1060 equals 1; otherwise 2. Example: 800 clear, 784 = 1 and 792 =
        // 2 gives mode 2.
        int mode = 2;
        if (*((byte*)instance + 800) != 0) {
            mode = 1;
        } else if (*(int*)((byte*)instance + 784) == 1 && *(int*)((byte*)instance + 792) == 1 && *((byte*)instance + 1060) == 1) {
            mode = 0;
        }
        // The same mode goes to every slot from 0 up to, but not including, the count at 784.
        for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
            SetAutoReconnectMode(*(CServerInstance**)((byte*)instance + 34084 + i * 4), mode);
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Clears the server tables, then replays the stored server elements and after them the queued
    /// camera pairs. It takes no lock, so callers hold the semaphore, as StartServers' callers do.
    /// </summary>
    internal static unsafe void ReloadServersAndCameras(CMultiServerInstance* instance)
    {
        ClearServerTables(instance);
        for (int i = 0; i < *(int*)((byte*)instance + 792); i++) {
            // Server elements are 1032 bytes apart starting at offset 17444. The start of each
            // element is passed as its name string, and the bytes from offset 256 within it are
            // passed as its connection info. Example: element 1 starts at 18476, and its
            // connection info at 18732.
            stServerElement* server = (stServerElement*)((byte*)instance + 17444 + i * 1032);
            TryAddServerUnlocked(instance, (sbyte*)server, (stConnectionInfo*)((byte*)server + 256));
        }
        for (int i = 0; i < *(int*)((byte*)instance + 796); i++) {
            // Replays each pair written by QueueCamera, in queue order.
            stCameraElement* camera = (stCameraElement*)((byte*)instance + 33956 + i * 8);
            TryAddCameraUnlocked(instance, *(int*)camera, *(int*)((byte*)camera + 4));
        }
    }

    /// <summary>
    /// With the byte at 780 set, it clears 802 and 801 and resets the connection state of each slot
    /// below 784. It then calls ResumeServers, which takes no lock and so can run here under the
    /// held semaphore.
    /// </summary>
    internal static unsafe void StopServers(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        *((byte*)instance + 802) = 0;
        *((byte*)instance + 801) = 0;
        for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
            ResetConnectionState(*(CServerInstance**)((byte*)instance + 34084 + i * 4));
        }
        // ResumeServers returns at once when both counts are 1 or when no servers are stored,
        // which leaves the servers reset but not restarted.
        ResumeServers(instance);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Acts only when 780 is set and 800 is clear: it clears 801 and 802 and clears the connection
    /// state of each slot below 784. With 800 set it changes nothing and just releases.
    /// </summary>
    internal static unsafe void DetachServers(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        if (*((byte*)instance + 800) == 0) {
            *((byte*)instance + 801) = 0;
            *((byte*)instance + 802) = 0;
            for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
                ClearConnectionState(*(CServerInstance**)((byte*)instance + 34084 + i * 4));
            }
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Returns false on a failed wait, when 780 is clear, or when there are no server slots. With
    /// 800 set, the answer is the byte at 801, which ApplyModeToServers sets and StopServers and
    /// DetachServers clear.
    /// </summary>
    internal static unsafe bool IsAnyServerActive(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        bool result = false;
        if (*(int*)((byte*)instance + 784) <= 0) {
            result = false;
        } else if (*((byte*)instance + 800) != 0) {
            result = *((byte*)instance + 801) != 0;
        } else {
            // Only the first slot at 34084 is asked, even when the count at 784 is above 1.
            result = IsConnectionManagerActive(*(CServerInstance**)((byte*)instance + 34084));
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Reports whether the byte at 800 is set. A failed wait also yields false, the same answer as
    /// a clear flag.
    /// </summary>
    internal static unsafe bool IsDirectMode(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        bool result = *((byte*)instance + 800) != 0;
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// On a failed wait the buffer is left untouched. Once the lock is held, the first byte is
    /// zeroed before the checks, so a rejected server number yields an empty string rather than the
    /// buffer's old contents.
    /// </summary>
    internal static unsafe void GetServerName(CMultiServerInstance* instance, int nServerNo, sbyte* pServerName, int nDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        *pServerName = 0;
        if (*((byte*)instance + 780) == 0 || nServerNo >= *(int*)((byte*)instance + 784)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        GetServerName(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), pServerName, nDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Same pattern as GetServerName: it zeroes the first byte, then fills the buffer from the
    /// server slot if 780 is set and the number is below 784.
    /// </summary>
    internal static unsafe void GetServerVersion(CMultiServerInstance* instance, int nServerNo, sbyte* pServerVersion, int nDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        *pServerVersion = 0;
        if (*((byte*)instance + 780) == 0 || nServerNo >= *(int*)((byte*)instance + 784)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        GetServerVersion(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), pServerVersion, nDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// The time zone structure is not cleared, so on any failure it keeps whatever the caller put
    /// in it.
    /// </summary>
    internal static unsafe void GetServerTimeZone(CMultiServerInstance* instance, int nServerNo, _TIME_ZONE_INFORMATION* pServerTimeZoneInfo)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0 || nServerNo >= *(int*)((byte*)instance + 784)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        GetServerTimeZone(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), pServerTimeZoneInfo);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// A failed wait, a clear 780, an out-of-range number and a slot whose flag is not set all give
    /// the same false.
    /// </summary>
    internal static unsafe bool IsServerConnected(CMultiServerInstance* instance, int nServerNo)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nServerNo >= *(int*)((byte*)instance + 784)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        bool result = IsServerFlagSet(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4));
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// The count is resolved in order. It is zero when 780 is clear or when the camera count at 788
    /// is not positive. With 800 set, it is the count at 788 only while 801 or 802 is set.
    /// Otherwise the first server slot supplies it. Example: 800 set, 801 clear, 802 set and 788 =
    /// 5 gives 5.
    /// </summary>
    internal static unsafe int GetCameraCount(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return 0;
        }
        int result = 0;
        if (*((byte*)instance + 780) == 0) {
            result = 0;
        } else if (*(int*)((byte*)instance + 788) <= 0) {
            result = 0;
        } else if (*((byte*)instance + 800) != 0) {
            if (*((byte*)instance + 801) != 0) {
                result = *(int*)((byte*)instance + 788);
            } else if (*((byte*)instance + 802) != 0) {
                result = *(int*)((byte*)instance + 788);
            } else {
                result = 0;
            }
        } else {
            // As in IsAnyServerActive, only the first server slot is consulted here.
            result = GetWrapperCountLocked(*(CServerInstance**)((byte*)instance + 34084));
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Looks up the camera's server and camera number in the table at 17316 and asks that server
    /// for the camera's state. 0 also stands for a failed wait or a rejected index.
    /// </summary>
    internal static unsafe int GetCameraState(CMultiServerInstance* instance, int nCamIdx)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return 0;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return 0;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        int result = GetCameraStateLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Fills the caller's outputs for one camera index. The server and camera numbers come from the
    /// camera table, the name is copied from the array at 804 with a 1032-byte stride, and the
    /// login fields come from the server slot. nServerNo is written first and read back to index
    /// both the name and the slot.
    /// </summary>
    internal static unsafe bool GetCameraDetails(CMultiServerInstance* instance, int nCamIdx, sbyte* pServerName, int nServerNameDim, int* nServerNo, int* nCamNo, bool* bLocalServer, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        *nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        *nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        if (pServerName != null) {
            // strcpy_s is bounded by nServerNameDim. A null name pointer skips the copy, but the
            // other outputs are still filled and true is returned.
            strcpy_s(pServerName, (uint)nServerNameDim, (sbyte*)((byte*)instance + 804 + *nServerNo * 1032));
        }
        GetServerLoginLocked(*(CServerInstance**)((byte*)instance + 34084 + *nServerNo * 4), bLocalServer, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return true;
    }

    /// <summary>
    /// Same lookup as GetCameraState, but returns the server's per-camera value from
    /// GetCameraValueLocked, with 0 on failure.
    /// </summary>
    internal static unsafe int GetCameraFlags(CMultiServerInstance* instance, int nCamIdx)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return 0;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return 0;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        int result = GetCameraValueLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Passes the camera number from the table along with the preset number, and returns the
    /// server's answer unchanged.
    /// </summary>
    internal static unsafe bool GetPresetName(CMultiServerInstance* instance, int nCamIdx, int nPresetNo, sbyte* pPresetName, int nDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        bool result = GetCameraPresetNameLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, nPresetNo, pPresetName, nDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Only the server number is taken from the camera table, so cameras on the same server get the
    /// same count. -1 marks a failed wait or a rejected index, which keeps it apart from a real
    /// count of zero.
    /// </summary>
    internal static unsafe int GetOutputCount(CMultiServerInstance* instance, int nCamIdx)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return -1;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return -1;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int result = GetOutputCountLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4));
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Same as GetOutputCount but for inputs, with -1 again marking failure.
    /// </summary>
    internal static unsafe int GetInputCount(CMultiServerInstance* instance, int nCamIdx)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return -1;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return -1;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int result = GetInputCountLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4));
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Input names are looked up on the server by input number. The camera's own number from the
    /// table is not used.
    /// </summary>
    internal static unsafe bool GetInputName(CMultiServerInstance* instance, int nCamIdx, int nInputNo, sbyte* pInputName, int nDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        bool result = GetInputNameLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nInputNo, pInputName, nDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// The type and the name of one output of the camera's server both come back through the
    /// caller's pointers. The server's result is returned as is.
    /// </summary>
    internal static unsafe bool GetOutputInfo(CMultiServerInstance* instance, int nCamIdx, int nOutputNo, int* nType, sbyte* pOutputName, int nDim)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        bool result = GetOutputNameLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nOutputNo, nType, pOutputName, nDim);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// The pin number, pin type and state go straight to SetAlarmPinStateLocked on the server
    /// behind the camera index.
    /// </summary>
    internal static unsafe bool SetAlarmPinState(CMultiServerInstance* instance, int nCamIdx, int nAlarmPinNo, int nAlarmPinType, bool bState)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        bool result = SetAlarmPinStateLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nAlarmPinNo, nAlarmPinType, bState);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// All four mask outputs are filled from the camera's server in a single call made under the
    /// lock. On a failed wait or a rejected index they are not touched.
    /// </summary>
    internal static unsafe bool GetIoMasks(CMultiServerInstance* instance, int nCamIdx, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return false;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return false;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        bool result = GetIoStateLocked(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nOutputLow, nOutputHi, nInputLow, nInputHi);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
        return result;
    }

    /// <summary>
    /// Attaches the window handle to the camera by its number on its server. Nothing is returned,
    /// so a rejected index or a failed wait goes unreported.
    /// </summary>
    internal static unsafe void AttachVideoWindow(CMultiServerInstance* instance, int nCamIdx, WindowHandle* hWnd)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        AttachCameraWindow(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, hWnd);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Mirror of AttachVideoWindow, passing the same server and camera numbers to
    /// DetachCameraWindow.
    /// </summary>
    internal static unsafe void DetachVideoWindow(CMultiServerInstance* instance, int nCamIdx, WindowHandle* hWnd)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        DetachCameraWindow(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, hWnd);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// Forwards the overlay index and the visibility flag to SetCameraVisibility for the camera
    /// resolved from the table.
    /// </summary>
    internal static unsafe void SetOverlayVisible(CMultiServerInstance* instance, int nCamIdx, int nIndex, bool bVisible)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        SetCameraVisibility(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, nIndex, bVisible);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// The call below is a different SetCameraEnabled from the one above in this class. It is
    /// chosen by its CServerInstance pointer and its extra index argument.
    /// </summary>
    internal static unsafe void SetOverlayEnabled(CMultiServerInstance* instance, int nCamIdx, int nIndex, bool bEnable)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0 || nCamIdx >= *(int*)((byte*)instance + 788)) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        int nServerNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8);
        int nCamNo = *(int*)((byte*)instance + 17316 + nCamIdx * 8 + 4);
        SetCameraEnabled(*(CServerInstance**)((byte*)instance + 34084 + nServerNo * 4), nCamNo, nIndex, bEnable);
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// While 780 is set, calls StopAllCameraStreams on each server slot below the count at 784.
    /// </summary>
    internal static unsafe void StartAllStreams(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
            StopAllCameraStreams(*(CServerInstance**)((byte*)instance + 34084 + i * 4));
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// While 780 is set, calls ResetAllCameras on each server slot below the count at 784.
    /// </summary>
    internal static unsafe void StopAllStreams(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
            ResetAllCameras(*(CServerInstance**)((byte*)instance + 34084 + i * 4));
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }

    /// <summary>
    /// While 780 is set, calls DisconnectAllCameras on each server slot below the count at 784.
    /// </summary>
    internal static unsafe void PauseAllStreams(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject(*(void**)((byte*)instance + 54924), uint.MaxValue) != 0U) {
            return;
        }
        if (*((byte*)instance + 780) == 0) {
            ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
            return;
        }
        for (int i = 0; i < *(int*)((byte*)instance + 784); i++) {
            DisconnectAllCameras(*(CServerInstance**)((byte*)instance + 34084 + i * 4));
        }
        ReleaseSemaphore(*(void**)((byte*)instance + 54924), 1, null);
    }
}

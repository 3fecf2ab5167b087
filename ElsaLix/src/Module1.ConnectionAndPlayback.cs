internal partial class Module1 {
    /// <summary>
    /// Acts only when the int at offset 1572 is zero and the bytes at 1564 and 1565 are both
    /// nonzero; otherwise it does nothing. When it acts, it sets status 3 and clears the request
    /// flags at 1576, 1569 and 1568. It then raises 1567, which the next RunConnectionStateMachine
    /// pass consumes with a single TryConnectWithStoredInfo attempt.
    /// </summary>
    internal static unsafe void BeginConnectionAttempt(CConnectionManager* b) {
        if (*(int*)((nint)b + 1572) == 0 && *(byte*)((nint)b + 1564) != 0 && *(byte*)((nint)b + 1565) != 0) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 3, false);
            *(sbyte*)((nint)b + 1576) = 0;
            *(sbyte*)((nint)b + 1569) = 0;
            *(sbyte*)((nint)b + 1568) = 0;
            *(sbyte*)((nint)b + 1567) = 1;
        }
    }
    internal static unsafe void RequestReconnect(CConnectionManager* b) {
        // Raises the flag at 1569. RunConnectionStateMachine handles it only after any pending
        // 1568 or 1567 request, because those flags are checked first.
        SetStatus((CStatusManager*)*(int*)((nint)b + 4), 8, false);
        *(sbyte*)((nint)b + 1569) = 1;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsConnected(CConnectionManager* b) {
        // The byte at 1565 is cleared at the start of every Try* connect method and set again only
        // by a successful TryConnectToServer or TryConnectRemote. During an attempt, and after
        // TryConnectWithStoredInfo or TryConnectWithSecondaryInfo, it reads false.
        bool d = *(byte*)((nint)b + 1565) != 0;
        return d;
    }
    /// <summary>
    /// Runs one step per call and returns 10 when an attempt succeeded on this pass, 11 when the
    /// connection is treated as lost or reset, and 0 when nothing changed. The branches are checked
    /// in a fixed priority order, so at most one request flag is consumed per call. The byte at
    /// 1570 remembers whether the last non-zero result was 10.
    /// </summary>
    internal static unsafe int RunConnectionStateMachine(CConnectionManager* b) {
        uint d;
        bool e, f;
        // The tick is read once and used for both timers below. After an attempt the timers are
        // restamped with a fresh GetTickCount, so each wait is measured from the end of the last
        // attempt, not from its start.
        uint g = GetTickCount();
        d = 0u;
        int m;
        // While the byte at 1566 is zero, the only action is teardown: if the wrapper reports
        // ready, server state is reset and 11 is returned. No request flag is consumed, so pending
        // requests survive until 1566 is set.
        if (*(byte*)((nint)b + 1566) == 0) {
            if (IsWrapperReady((CServerInstance*)*(int*)((nint)b + 8))) {
                ResetServerState((CServerInstance*)*(int*)((nint)b + 8));
                d = 11u;
            }
        } else if (*(byte*)((nint)b + 1568) != 0) {
            *(sbyte*)((nint)b + 1568) = 0;
            // The 1568 request tries the connection info at offset 12 first and falls back to the
            // info at offset 788. Either success yields 10; only a double failure yields 11.
            f = TryConnectToServer(b);
            if (f) {
                d = 10u;
            } else {
                f = TryConnectWithStoredInfo(b);
                if (f) {
                    d = 10u;
                } else {
                    d = 11u;
                }
            }
        } else {
            bool r, s, t;
            if (*(byte*)((nint)b + 1567) != 0) {
                *(sbyte*)((nint)b + 1567) = 0;
                // The request raised by BeginConnectionAttempt uses only the stored info at offset
                // 788.
                bool u = TryConnectWithStoredInfo(b);
                if (u) {
                    d = 10u;
                } else {
                    d = 11u;
                }
            } else if (*(byte*)((nint)b + 1569) != 0) {
                *(sbyte*)((nint)b + 1569) = 0;
                e = false;
                // The reconnect path tries the offset-12 info only if the byte at 1565 was set
                // when the request was handled. Otherwise it goes straight to the stored info.
                if (*(byte*)((nint)b + 1565) != 0) {
                    e = TryConnectToServer(b);
                    if (!e) {
                        e = TryConnectWithStoredInfo(b);
                    }
                } else {
                    e = TryConnectWithStoredInfo(b);
                }
                if (e) {
                    d = 10u;
                } else {
                    d = 11u;
                }
            } else if (*(byte*)((nint)b + 1570) == 0 && *(byte*)((nint)b + 1576) != 0) {
                // The subtraction is done in 32-bit arithmetic and compared unsigned, so it stays
                // correct when the tick counter wraps. For example, a stamp of -4096 (0xFFFFF000)
                // and a current tick of 1000 give 5096, which is at least 5000, so a retry runs.
                if ((uint)((int)g - *(int*)((nint)b + 1584)) >= 5000u) {
                    // A failed remote attempt leaves the result at 0, so the byte at 1570 stays
                    // clear. This branch then repeats every 5000 ms for as long as 1576 remains
                    // set.
                    t = TryConnectRemote(b);
                    if (t) {
                        d = 10u;
                    }
                    *(int*)((nint)b + 1584) = (int)GetTickCount();
                }
            } else if (*(byte*)((nint)b + 1570) == 0 && *(byte*)((nint)b + 1564) != 0) {
                // Reached only when 1570 is clear and 1576 is not set. It retries the secondary
                // info every 5000 ms while the byte at 1564 is set.
                if ((uint)((int)g - *(int*)((nint)b + 1584)) >= 5000u) {
                    s = TryConnectWithSecondaryInfo(b);
                    if (s) {
                        d = 10u;
                    }
                    *(int*)((nint)b + 1584) = (int)GetTickCount();
                }
            } else if ((uint)((int)g - *(int*)((nint)b + 1580)) >= 1000u) {
                // Reached when 1570 is set or no retry source is enabled. Every 1000 ms it polls
                // the wrapper; if the wrapper is not ready while 1570 is set, it returns 11, which
                // clears 1570.
                r = IsWrapperReady((CServerInstance*)*(int*)((nint)b + 8));
                if (!r && *(byte*)((nint)b + 1570) != 0) {
                    d = 11u;
                }
                *(int*)((nint)b + 1580) = (int)GetTickCount();
            }
        }
        // Only results 10 and 11 change the byte at 1570. A result of 0 leaves the previous state
        // in place, and the timed retry branches depend on this.
        if (d == 10u) {
            *(sbyte*)((nint)b + 1570) = 1;
        } else if (d == 11u) {
            *(sbyte*)((nint)b + 1570) = 0;
        }
        m = (int)d;
        return m;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryConnectToServer(CConnectionManager* b) {
        int d;
        bool e = false;
        *(sbyte*)((nint)b + 1565) = 0;
        // Uses the connection info at offset 12 with true as the last argument. A return of 0 is
        // success; 101, 102, 103 and 111 map to statuses 4, 5, 6 and 10, and any other value maps
        // to 7. Failures pass true to SetStatus, while success passes false.
        d = ConnectServer((CServerInstance*)*(int*)((nint)b + 8), (stConnectionInfo*)((nint)b + 12), true);
        if (d == 0) {
            e = true;
            *(sbyte*)((nint)b + 1565) = 1;
            // On success, a nonzero int at 1572 enables the timed remote retry by setting 1576.
            if (*(int*)((nint)b + 1572) != 0) {
                *(sbyte*)((nint)b + 1576) = 1;
            }
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 2, false);
        } else if (d == 101) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 4, true);
        } else if (d == 102) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 5, true);
        } else if (d == 103) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 6, true);
        } else if (d == 111) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 10, true);
        } else {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 7, true);
        }
        // This check runs whether or not the connect succeeded. When 1572 equals 1, every call
        // leaves 1576 set, so the 5000 ms TryConnectRemote retry takes over once 1570 is clear.
        if (*(int*)((nint)b + 1572) == 1) {
            *(sbyte*)((nint)b + 1576) = 1;
        }
        bool f = e;
        return f;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryConnectWithStoredInfo(CConnectionManager* b) {
        // Connects only when the byte at 1564 is set, using the info at offset 788 with false as
        // the last argument. Server state is reset in both cases. This method clears 1565 and does
        // not set it again, even on success.
        bool d = false;
        *(sbyte*)((nint)b + 1565) = 0;
        bool e;
        if (*(byte*)((nint)b + 1564) != 0) {
            ResetServerState((CServerInstance*)*(int*)((nint)b + 8));
            int f = ConnectServer((CServerInstance*)*(int*)((nint)b + 8), (stConnectionInfo*)((nint)b + 788), false);
            if (f == 0) {
                d = true;
            }
        } else {
            ResetServerState((CServerInstance*)*(int*)((nint)b + 8));
        }
        // Unlike the other connect methods, this one checks the status-manager pointer at offset 4
        // before using it. Status 0 is set whether or not the connect succeeded.
        if (*(int*)((nint)b + 4) != 0) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 0, false);
        }
        e = d;
        return e;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryConnectRemote(CConnectionManager* b) {
        // Works like TryConnectToServer with three differences: status 8 is set first, an
        // unrecognized failure code maps to status 9 instead of 7, and the flag at 1576 is never
        // touched.
        SetStatus((CStatusManager*)*(int*)((nint)b + 4), 8, true);
        int d;
        bool e = false;
        *(sbyte*)((nint)b + 1565) = 0;
        d = ConnectServer((CServerInstance*)*(int*)((nint)b + 8), (stConnectionInfo*)((nint)b + 12), true);
        if (d == 0) {
            e = true;
            *(sbyte*)((nint)b + 1565) = 1;
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 2, false);
        } else if (d == 101) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 4, true);
        } else if (d == 102) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 5, true);
        } else if (d == 103) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 6, true);
        } else if (d == 111) {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 10, true);
        } else {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 9, true);
        }
        bool f = e;
        return f;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryConnectWithSecondaryInfo(CConnectionManager* b) {
        // Sets status 8, resets server state, then connects with the offset-788 info. The outcome
        // is status 0 on success or status 9 on failure, both passed with false.
        SetStatus((CStatusManager*)*(int*)((nint)b + 4), 8, true);
        bool d = false;
        *(sbyte*)((nint)b + 1565) = 0;
        ResetServerState((CServerInstance*)*(int*)((nint)b + 8));
        bool e;
        int f = ConnectServer((CServerInstance*)*(int*)((nint)b + 8), (stConnectionInfo*)((nint)b + 788), false);
        if (f == 0) {
            d = true;
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 0, false);
        } else {
            SetStatus((CStatusManager*)*(int*)((nint)b + 4), 9, false);
        }
        e = d;
        return e;
    }
    internal static unsafe int CopyToNameBuffer(NameBuffer256* _Dest, sbyte* _Source) {
        // Because strcpy_s is given a fixed limit of 256 bytes, the source plus its terminator
        // must fit in 256. The CRT error code is returned, zero on success.
        int b = strcpy_s((sbyte*)_Dest, 256u, _Source);
        return b;
    }
    internal static unsafe void CopyAnsiString(sbyte* pStr, uint nSize, string oString) {
        *pStr = 0;
        sbyte* b;
        System.IntPtr d = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oString);
        b = (sbyte*)d.ToPointer();
        if (b != null) {
            strcpy_s(pStr, nSize, b);
        }
        // FreeHGlobal is called on every path, because the unmanaged copy belongs to this method.
        // Freeing a zero pointer is a no-op.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(d);
    }
    internal static unsafe void CopyUnicodeString(char* pStr, uint nSize, string oString) {
        *(short*)pStr = 0;
        char* b;
        System.IntPtr d = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(oString);
        b = (char*)d.ToPointer();
        if (b != null) {
            wcscpy_s(pStr, nSize, b);
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal(d);
    }
    internal static unsafe int AppendAnsiPath(PathBuffer260* _Dest, sbyte* _Source) {
        // The 260 limit covers the whole buffer, so existing content plus the appended text plus
        // the terminator must fit in 260 bytes.
        int b = strcat_s((sbyte*)_Dest, 260u, _Source);
        return b;
    }
    internal static unsafe int CopyWidePath(PathBuffer* _Dest, char* _Source) {
        // The limit is 260 wide characters, which is 520 bytes.
        int b = wcscpy_s((char*)_Dest, 260u, _Source);
        return b;
    }
    internal static unsafe int AppendWidePath(PathBuffer* _Dest, char* _Source) {
        int b = wcscat_s((char*)_Dest, 260u, _Source);
        return b;
    }
    internal static unsafe void* ReleaseHandleHolder(HandleHolder* b, uint d) {
        // The object is always disposed first; its memory is freed only when bit 0 of d is set.
        // The same pointer is returned in both cases, so callers must not use it after a freeing
        // call. The other Release* methods below follow the same pattern.
        FreeHandleHolder(b);
        if ((d & 1u) != 0u) {
            delete((void*)b);
        }
        void* e = (void*)b;
        return e;
    }
    internal static unsafe void ForwardJoystickEvent(void* pContext, int nEvent, int nParam1, int nParam2, int nParam3) {
        ElsaLix.MainForm b = null;
        CJoystickCallback* d = (CJoystickCallback*)pContext;
        // The first 32-bit field of the callback context holds a HandleHolder pointer. Its target
        // must have been set through SetHandleTarget before any event arrives, because
        // OnJoystickCallback is called on it without a null check.
        b = GetHandleTarget((HandleHolder*)*(int*)d);
        b.OnJoystickCallback(nEvent, nParam1, nParam2, nParam3);
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HandleHolder* AllocHandleHolder(HandleHolder* b) {
        // Allocates a normal GCHandle with no target, which keeps whatever is assigned to it alive
        // until FreeHandleHolder runs. The handle value is kept in a 32-bit field, like every
        // pointer field read in this file.
        System.IntPtr d = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)b = (int)d.ToPointer();
        return b;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandleHolder(HandleHolder* b) {
        // Frees the GCHandle and zeroes the field, so the holder no longer refers to a live
        // handle.
        nint d = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle e = (System.Runtime.InteropServices.GCHandle)d;
        e.Free();
        *(int*)b = 0;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HandleHolder* SetHandleTarget(HandleHolder* b, ElsaLix.MainForm t) {
        HandleHolder* d;
        nint e = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle f = (System.Runtime.InteropServices.GCHandle)e;
        // GCHandle is a struct, but setting Target on this local copy still updates the shared
        // handle entry, so the stored handle value sees the new object.
        f.Target = (object)t;
        d = b;
        return d;
    }
    internal static unsafe ElsaLix.MainForm GetHandleTarget(HandleHolder* b) {
        ElsaLix.MainForm d;
        nint e = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle f = (System.Runtime.InteropServices.GCHandle)e;
        d = (ElsaLix.MainForm)f.Target;
        return d;
    }
    internal static int RoundToInt(float f) {
        int b;
        // Rounds half away from zero. For example, 2.5 becomes 3.0 and truncates to 3; -2.5
        // becomes -3.0 and gives -3; -2.4 becomes -2.9 and truncates toward zero to -2.
        if (f < 0d) {
            b = (int)(f - 0.5);
        } else {
            b = (int)(f + 0.5);
        }
        return b;
    }
    internal static unsafe void* ReleaseServerInstance(CMultiServerInstance* b, uint d) {
        DisposeServerInstance(b);
        if ((d & 1u) != 0u) {
            delete((void*)b);
        }
        void* e = (void*)b;
        return e;
    }
    internal static unsafe void* ReleaseNotifyCallback(CNotifyCallback* b, uint d) {
        ReleaseNotifyContext(b);
        if ((d & 1u) != 0u) {
            delete((void*)b);
        }
        void* e = (void*)b;
        return e;
    }
    internal static unsafe void* ReleaseJoystickCallback(CJoystickCallback* b, uint d) {
        DisposeJoystickCallback(b);
        if ((d & 1u) != 0u) {
            delete((void*)b);
        }
        void* e = (void*)b;
        return e;
    }
    internal static unsafe void* ReleaseEventLogger(CVstEventLogger2* b, uint d) {
        DisposeEventLogger(b);
        if ((d & 1u) != 0u) {
            delete((void*)b);
        }
        void* e = (void*)b;
        return e;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValidPosition(CMultiPlaybackViewer* b, int nPos) {
        bool d;
        // The valid slot range is 0 to 3; the viewer pointer b is not read.
        if (nPos < 0 || nPos >= 4) {
            d = false;
        } else {
            d = true;
        }
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPositionActive(CMultiPlaybackViewer* b, int nPos) {
        bool d;
        if (!IsValidPosition(b, nPos)) {
            d = false;
        } else if (*(byte*)((nint)b + 2064 + nPos * 1044) == 0) {
            d = false;
        } else if (*(int*)((nint)b + 2064 + nPos * 1044 + 4) == 0) {
            d = false;
        } else {
            d = true;
        }
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryDeactivatePosition(CMultiPlaybackViewer* b, int nPos) {
        bool d;
        if (!IsValidPosition(b, nPos)) {
            d = false;
        } else {
            *(sbyte*)((nint)b + 2064 + nPos * 1044) = 0;
            d = true;
        }
        return d;
    }
    internal static unsafe void ClearAllPositions(CMultiPlaybackViewer* b) {
        for (int d = 0; d < 4; d++) {
            *(sbyte*)((nint)b + 2064 + d * 1044) = 0;
        }
    }
    internal static unsafe int OpenAllPlaybacks(CMultiPlaybackViewer* b) {
        // The downloader is created lazily on first open. The download, redisplay and abort
        // methods below fetch it without a null check, so they rely on this having run.
        if (GetDownloaderTarget((DownloaderHandle*)((nint)b + 6240)) == null) {
            SetDownloaderTarget((DownloaderHandle*)((nint)b + 6240), new CLogFileDownloader());
        }
        int d, e;
        int f = 0;
        for (d = 0; d < 4; d++) {
            if (IsPositionActive(b, d)) {
                // Passes the slot's byte at +8 as a flag, together with its strings at +265, +532
                // and +788 and its ints at +524 and +528, before opening the viewer.
                PlaybackSetConnectionInfo((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4), *(byte*)((nint)b + 2064 + d * 1044 + 8) != 0, (sbyte*)((nint)b + 2064 + d * 1044 + 265), *(int*)((nint)b + 2064 + d * 1044 + 524), *(int*)((nint)b + 2064 + d * 1044 + 528), (sbyte*)((nint)b + 2064 + d * 1044 + 532), (sbyte*)((nint)b + 2064 + d * 1044 + 788));
                e = PlaybackOpen((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4));
                // A later failing slot overwrites an earlier error code. The result is therefore
                // the error of the highest-numbered failing slot, or 0 if every open succeeded or
                // no slot is active.
                if (e != 0) {
                    f = e;
                }
            }
        }
        int g = f;
        return g;
    }
    internal static unsafe void CloseAllPlaybacks(CMultiPlaybackViewer* b) {
        for (int d = 0; d < 4; d++) {
            // Every slot with a viewer pointer is closed, active or not, so slots deactivated
            // earlier are closed too.
            if (*(int*)((nint)b + 2064 + d * 1044 + 4) != 0) {
                PlaybackClose((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4));
            }
        }
        if (GetDownloaderTarget((DownloaderHandle*)((nint)b + 6240)) != null) {
            System.IDisposable e = GetDownloaderTarget((DownloaderHandle*)((nint)b + 6240));
            if (e != null) {
                e.Dispose();
            }
            // The handle's target is cleared after disposal, so the next OpenAllPlaybacks creates
            // a new downloader instead of reusing the disposed one.
            SetDownloaderTarget((DownloaderHandle*)((nint)b + 6240), null);
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPositionReady(CMultiPlaybackViewer* b, int nPos) {
        bool d;
        if (!IsPositionActive(b, nPos)) {
            d = false;
        } else if (PlaybackIsConnected((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4))) {
            d = true;
        } else if (PlaybackOpen((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4)) == 0) {
            d = true;
        } else {
            d = false;
        }
        return d;
    }
    internal static unsafe void SetActivePosition(CMultiPlaybackViewer* b, int nPos) {
        // An out-of-range position is ignored and the previous value at 2060 is kept. This value
        // selects the slot used by DownloadAndDisplayCurrent and RedisplayCurrent.
        if (!IsValidPosition(b, nPos)) {
        } else {
            *(int*)((nint)b + 2060) = nPos;
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetServerInfo(CMultiPlaybackViewer* b, int nPos, stServerInfo* pServerInfo) {
        bool d;
        if (!IsPositionActive(b, nPos)) {
            d = false;
        } else {
            d = PlaybackGetServerInfo((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4), pServerInfo);
        }
        return d;
    }
    internal static unsafe void GetCameraName(CMultiPlaybackViewer* b, int nPos, sbyte* pCameraName, int nDim) {
        if (!IsPositionActive(b, nPos)) {
        } else {
            // If the slot is inactive, the caller's buffer is left untouched.
            PlaybackGetCameraName((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4), pCameraName, nDim);
        }
    }
    internal static unsafe void GetServerName(CMultiPlaybackViewer* b, int nPos, sbyte* pServerName, int nDim) {
        if (!IsPositionActive(b, nPos)) {
        } else {
            // The name is copied from the slot's own string at +9, not fetched from the viewer.
            // nDim is the caller's buffer size in bytes, and an inactive slot leaves the buffer
            // unchanged.
            strcpy_s(pServerName, (uint)nDim, (sbyte*)((nint)b + 2064 + nPos * 1044 + 9));
        }
    }
    internal static unsafe int GetCameraNumber(CMultiPlaybackViewer* b, int nPos) {
        int d;
        if (!IsPositionActive(b, nPos)) {
            d = 0;
        } else {
            // Returns 0 for an inactive or out-of-range slot; otherwise returns what
            // PlaybackGetCameraType reports.
            d = PlaybackGetCameraType((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4));
        }
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPositionOpen(CMultiPlaybackViewer* b, int nPos) {
        bool d = IsPositionActive(b, nPos);
        return d;
    }
    internal static unsafe void SendSpeedCommandToAll(CMultiPlaybackViewer* b, int nCommand, int nSpeed) {
        for (int d = 0; d < 4; d++) {
            // Inactive slots are skipped. The time-setting and sync loops below use the same
            // filter.
            if (IsPositionActive(b, d)) {
                PlaybackNavigate((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4), nCommand, nSpeed);
            }
        }
    }
    internal static unsafe void SetAllPlaybackTime(CMultiPlaybackViewer* b, long nUtcTime) {
        for (int d = 0; d < 4; d++) {
            if (IsPositionActive(b, d)) {
                PlaybackSeekAbsolute((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4), nUtcTime);
            }
        }
    }
    internal static unsafe void SetAllPlaybackStartTime(CMultiPlaybackViewer* b, long nUtcTime) {
        for (int d = 0; d < 4; d++) {
            if (IsPositionActive(b, d)) {
                PlaybackSyncStart((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4), nUtcTime);
            }
        }
    }
    internal static unsafe void ResumeAllPlaybacks(CMultiPlaybackViewer* b) {
        for (int d = 0; d < 4; d++) {
            if (IsPositionActive(b, d)) {
                PlaybackSyncStop((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4));
            }
        }
    }
    internal static unsafe void SetAllPlaybackSyncTime(CMultiPlaybackViewer* b, long nUtcTime) {
        for (int d = 0; d < 4; d++) {
            if (IsPositionActive(b, d)) {
                PlaybackSetSyncTime((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4), nUtcTime);
            }
        }
    }
    internal static unsafe void ExportPlaybackClip(CMultiPlaybackViewer* b, int nPos, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportDetectionBoxes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution) {
        // The export is ignored when the slot is inactive; there is no return value to signal
        // this.
        if (IsPositionActive(b, nPos)) {
            PlaybackExportStart((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4), nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution);
        }
    }
    internal static unsafe void StopPlaybackClipExport(CMultiPlaybackViewer* b, int nPos) {
        if (IsPositionActive(b, nPos)) {
            PlaybackExportStop((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + nPos * 1044 + 4));
        }
    }
    internal static unsafe void SetPlaybackDialog(CMultiPlaybackViewer* b, ClientInterface.PlaybackDlg pPlaybackDlg) {
        // The downloader is used directly, so OpenAllPlaybacks must have created it, and
        // CloseAllPlaybacks must not have run since.
        GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetUIPlaybackDlg(pPlaybackDlg);
    }
    internal static unsafe void SetDownloadProgress(CMultiPlaybackViewer* b, byte* pPercentVar) {
        GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetProgressVariable(pPercentVar);
    }
    internal static unsafe void DownloadAndDisplayCurrent(CMultiPlaybackViewer* b, CVstTime* pDayTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAsync, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bCancelIfTooBig) {
        // The downloader is rebound to the current slot's viewer and flag on every call, so a
        // change made through SetActivePosition takes effect on the next download.
        int d = *(int*)((nint)b + 2060);
        if (!IsPositionActive(b, d)) {
        } else {
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetPlaybackViewer((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4));
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetConnectionInfo(*(byte*)((nint)b + 2064 + d * 1044 + 8) != 0);
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).DownloadAndDisplay(pDayTime, bAsync, bCancelIfTooBig);
        }
    }
    internal static unsafe void RedisplayCurrent(CMultiPlaybackViewer* b) {
        int d = *(int*)((nint)b + 2060);
        if (!IsPositionActive(b, d)) {
        } else {
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetPlaybackViewer((CVstPlaybackViewer*)*(int*)((nint)b + 2064 + d * 1044 + 4));
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).SetConnectionInfo(*(byte*)((nint)b + 2064 + d * 1044 + 8) != 0);
            GetDownloader((DownloaderHandle*)((nint)b + 6240)).Redisplay();
        }
    }
    internal static unsafe void AbortDownload(CMultiPlaybackViewer* b) {
        // Like the other downloader calls, this needs a downloader that exists and has not been
        // disposed.
        GetDownloader((DownloaderHandle*)((nint)b + 6240)).Abort();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDownloading(CMultiPlaybackViewer* b) {
        bool d = GetDownloader((DownloaderHandle*)((nint)b + 6240)).bDownloading();
        return d;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DownloaderHandle* AllocDownloaderHandle(DownloaderHandle* b) {
        System.IntPtr d = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)b = (int)d.ToPointer();
        return b;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDownloaderHandle(DownloaderHandle* b) {
        nint d = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle e = (System.Runtime.InteropServices.GCHandle)d;
        e.Free();
        *(int*)b = 0;
    }
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe DownloaderHandle* SetDownloaderTarget(DownloaderHandle* b, CLogFileDownloader t) {
        DownloaderHandle* d;
        nint e = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle f = (System.Runtime.InteropServices.GCHandle)e;
        f.Target = (object)t;
        d = b;
        return d;
    }
    internal static unsafe CLogFileDownloader GetDownloaderTarget(DownloaderHandle* b) {
        CLogFileDownloader d;
        nint e = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle f = (System.Runtime.InteropServices.GCHandle)e;
        d = (CLogFileDownloader)f.Target;
        return d;
    }
    internal static unsafe CLogFileDownloader GetDownloader(DownloaderHandle* b) {
        // Does the same work as GetDownloaderTarget: it reads the handle from the first field and
        // casts its target.
        CLogFileDownloader d;
        nint e = new System.IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle f = (System.Runtime.InteropServices.GCHandle)e;
        d = (CLogFileDownloader)f.Target;
        return d;
    }
    internal static unsafe void SetRecordPath(CMultiServerInstance* b, char* pPath) {
        int d;
        // Every method that changes this object waits without a timeout on the semaphore handle at
        // 54924 and proceeds only on a return of 0. Any other result leaves the object unchanged,
        // and the semaphore is released once after the work.
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            d = 1;
        } else {
            d = 0;
        }
        if (d == 0) {
        } else {
            // The wide record path sits at offset 0 and holds 260 wide characters. After copying,
            // the same path is handed to the status manager at 36132, which is then reloaded.
            CopyWidePath((PathBuffer*)b, pPath);
            SetStatusPath((CStatusManager*)((nint)b + 36132), pPath);
            ReloadStatus((CStatusManager*)((nint)b + 36132));
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
        }
    }
    internal static unsafe void SetPath(CMultiServerInstance* b, sbyte* pPath) {
        int d;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            d = 1;
        } else {
            d = 0;
        }
        if (d == 0) {
        } else {
            // The ANSI path at 520 starts right after the 260-character wide path, which takes 520
            // bytes.
            CopyPathString((PathBuffer260*)((nint)b + 520), pPath);
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
        }
    }
    internal static unsafe void ResetServerList(CMultiServerInstance* b) {
        int d;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            d = 1;
        } else {
            d = 0;
        }
        if (d == 0) {
        } else {
            ClearServerTables(b);
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
        }
    }
    /// <summary>
    /// Must be called with the semaphore already held, as ResetServerList does. It disconnects
    /// first and then zeroes the 16 server entries of 1032 bytes at 804; these end at 17316,
    /// exactly where the 16 camera pairs begin. The pairs are set to -1 and end at 17444.
    /// </summary>
    internal static unsafe void ClearServerTables(CMultiServerInstance* b) {
        DisconnectAllServers(b);
        for (int d = 0; d < 16; d++) {
            memset((void*)((nint)b + 804 + d * 1032), 0, 1032u);
            *(int*)((nint)b + 17316 + d * 8) = -1;
            *(int*)((nint)b + 17316 + d * 8 + 4) = -1;
        }
        SetCameraStatus((CStatusManager*)((nint)b + 36132), 0, null);
        SetStatus((CStatusManager*)((nint)b + 36132), 0, false);
        *(int*)((nint)b + 784) = 0;
        *(int*)((nint)b + 788) = 0;
        *(sbyte*)((nint)b + 800) = 0;
        *(sbyte*)((nint)b + 801) = 0;
        *(sbyte*)((nint)b + 802) = 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddServer(CMultiServerInstance* b, sbyte* pServerName, stConnectionInfo* pConnectionInfo) {
        int f;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            f = 1;
        } else {
            f = 0;
        }
        bool d;
        if (f == 0) {
            d = false;
        } else {
            // Takes the semaphore, delegates to the unlocked version and releases the semaphore,
            // so the result is false only if the wait or the add fails.
            bool e = TryAddServerUnlocked(b, pServerName, pConnectionInfo);
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
            d = e;
        }
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddServerUnlocked(CMultiServerInstance* b, sbyte* pServerName, stConnectionInfo* pConnectionInfo) {
        int d;
        stServerElement* e;
        bool f;
        // The table holds at most 16 servers. Each entry is a 256-byte name followed by 776 bytes
        // of connection info, 1032 bytes in all.
        if (*(int*)((nint)b + 784) >= 16) {
            f = false;
        } else {
            e = (stServerElement*)((nint)b + 804 + *(int*)((nint)b + 784) * 1032);
            CopyToNameBuffer((NameBuffer256*)e, pServerName);
            memcpy((void*)((nint)e + 256), (void*)pConnectionInfo, 776u);
            *(int*)((nint)b + 784) = *(int*)((nint)b + 784) + 1;
            // The flag at 800 is set once more than one server exists. For example, the second add
            // makes the count 2 and writes 1.
            if (*(int*)((nint)b + 784) > 1) {
                d = 1;
            } else {
                d = 0;
            }
            *(sbyte*)((nint)b + 800) = (sbyte)d;
            f = true;
        }
        return f;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddCamera(CMultiServerInstance* b, int nServerNo, int nCamNo) {
        int f;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            f = 1;
        } else {
            f = 0;
        }
        bool d;
        if (f == 0) {
            d = false;
        } else {
            bool e = TryAddCameraUnlocked(b, nServerNo, nCamNo);
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
            d = e;
        }
        return d;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddCameraUnlocked(CMultiServerInstance* b, int nServerNo, int nCamNo) {
        stCameraElement* d;
        bool e;
        // Rejects a server number at or above the current server count, and rejects any add once
        // 16 cameras are stored.
        if (nServerNo >= *(int*)((nint)b + 784) || *(int*)((nint)b + 788) >= 16) {
            e = false;
        } else {
            // The flag at 800 is set when a camera number differs from its slot index. Adding
            // cameras 0, 1 and 2 in order leaves it alone, while adding camera 5 first (slot 0)
            // sets it.
            if (nCamNo != *(int*)((nint)b + 788)) {
                *(sbyte*)((nint)b + 800) = 1;
            }
            d = (stCameraElement*)((nint)b + 17316 + *(int*)((nint)b + 788) * 8);
            *(int*)d = nServerNo;
            *(int*)((nint)d + 4) = nCamNo;
            *(int*)((nint)b + 788) = *(int*)((nint)b + 788) + 1;
            e = true;
        }
        return e;
    }
    internal static unsafe void ClearCameraTables(CMultiServerInstance* b) {
        int e;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            e = 1;
        } else {
            e = 0;
        }
        if (e == 0) {
        } else {
            // Operates on the second pair of tables: 16 entries of 1032 bytes at 17444, followed
            // by 16 pairs at 33956 that are set to -1. The counts at 792 and 796 are reset. Unlike
            // ClearServerTables, it does not disconnect servers.
            for (int d = 0; d < 16; d++) {
                memset((void*)((nint)b + 17444 + d * 1032), 0, 1032u);
                *(int*)((nint)b + 33956 + d * 8) = -1;
                *(int*)((nint)b + 33956 + d * 8 + 4) = -1;
            }
            SetCameraStatus((CStatusManager*)((nint)b + 36132), 0, null);
            SetStatus((CStatusManager*)((nint)b + 36132), 0, false);
            *(int*)((nint)b + 792) = 0;
            *(int*)((nint)b + 796) = 0;
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryAddRemoteServer(CMultiServerInstance* b, sbyte* pServerName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bLocalServer, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword) {
        int f;
        if (WaitForSingleObject(*(int*)((nint)b + 54924), uint.MaxValue) == 0u) {
            f = 1;
        } else {
            f = 0;
        }
        stServerElement* d;
        bool e;
        if (f == 0) {
            e = false;
        } else if (*(int*)((nint)b + 792) >= 16) {
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
            e = false;
        } else {
            d = (stServerElement*)((nint)b + 17444 + *(int*)((nint)b + 792) * 1032);
            CopyToNameBuffer((NameBuffer256*)d, pServerName);
            *(bool*)((nint)d + 256) = bLocalServer;
            CopyToNameBuffer((NameBuffer256*)((nint)d + 257), pAddress);
            *(int*)((nint)d + 516) = nPort;
            CopyToNameBuffer((NameBuffer256*)((nint)d + 520), pUsername);
            CopyToNameBuffer((NameBuffer256*)((nint)d + 776), pPassword);
            *(int*)((nint)b + 792) = *(int*)((nint)b + 792) + 1;
            ReleaseSemaphore(*(int*)((nint)b + 54924), 1, 0);
            e = true;
        }
        return e;
    }
}

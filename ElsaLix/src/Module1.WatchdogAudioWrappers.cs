internal unsafe partial class Module1
{
    /// <summary>
    /// Returns milliseconds since system start as an unsigned 32-bit value that wraps to zero after
    /// about 49.7 days; PulseWatchdog compares ticks with unsigned subtraction so that the wrap
    /// does not stall the pulse.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern uint GetTickCount();

    /// <summary>
    /// Secure C runtime string copy: p0 is the destination buffer, p1 its size in bytes and p2 the
    /// null-terminated source; StartWatchdog calls it with a 256-byte size for each name buffer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR80", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern int VSCPtzTourTestStop(int p0, int p1);

    /// <summary>
    /// StartPtzTour passes the preset count as p3 and a pointer to that many preset numbers as p4,
    /// so the array must hold at least p3 ints.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("DorrezoMediaClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern int VSCPtzTourTestStart(int p0, int p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, int p3, int* p4);

    [System.Runtime.InteropServices.DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VWCSTestWatchdog(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VWCSUnregister(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void VWCSTrigger(int p0);

    /// <summary>
    /// StartWatchdog and PulseWatchdog both call this, with the handle, three name strings and the
    /// failure timeout in milliseconds; the bool result becomes m_bRegistered.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VWCSRegister(int p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPRestart(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPbIsPlaying(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPStop(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPPause(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPPlay(int p0);

    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void VAFPClose(int p0);

    /// <summary>
    /// Every audio player entry takes the wrapper's native handle as p0; VAFPOpen also takes a
    /// null-terminated file name.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("DorrezoAudioFilePlayerWrapper2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static extern bool VAFPOpen(int p0, sbyte* p1);

    /// <summary>
    /// Returns -1 without calling native code when the library is not loaded; otherwise it returns
    /// whatever the native tour start returns, unchanged.
    /// </summary>
    internal static int StartPtzTour(CVstSystemConnectionWrapper* b, int nCamNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bUseIntermediateSteps, int nPresetCount, int* pPresetNoArray)
    {
        int ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = -1;
        }
        else
        {
            ret = Module1.VSCPtzTourTestStart(b->m_nHandle, nCamNo, bUseIntermediateSteps, nPresetCount, pPresetNoArray);
        }
        return ret;
    }

    /// <summary>
    /// Same guard as StartPtzTour: -1 when the library is not loaded, else the native stop result.
    /// </summary>
    internal static int StopPtzTour(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        int ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = -1;
        }
        else
        {
            ret = Module1.VSCPtzTourTestStop(b->m_nHandle, nCamNo);
        }
        return ret;
    }

    /// <summary>
    /// Only stores the flag; PulseWatchdog reads it to decide whether an unregistered client
    /// re-registers on its next due pulse or sends a trigger instead.
    /// </summary>
    internal static void SetWatchdogAutoRetry(CWatchdogClientWrapper* b, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAutoRetry)
    {
        b->m_bAutoRetry = bAutoRetry;
    }

    /// <summary>
    /// Returns false and leaves every field untouched when the library is not loaded; otherwise it
    /// stores the settings PulseWatchdog needs and returns the registration result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StartWatchdog(CWatchdogClientWrapper* b, sbyte* pApplicationName, sbyte* pModuleName, sbyte* pThreadName, uint nFailureTimeout)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
            return ret;
        }
        // The names are copied into the wrapper's own 256-byte buffers because PulseWatchdog
        // re-registers with these copies later, after the caller's strings may be gone; each
        // source must fit in 256 bytes including its terminator.
        Module1.strcpy_s(b->m_pApplicationName, 256u, pApplicationName);
        Module1.strcpy_s(b->m_pModuleName, 256u, pModuleName);
        Module1.strcpy_s(b->m_pThreadName, 256u, pThreadName);
        b->m_nFailureTimeout = (int)nFailureTimeout;
        // The trigger interval is one sixth of the failure timeout, so six pulses fit in one
        // timeout; for example, 30000 ms gives an interval of 5000 ms. The timeout must be at
        // least 6, or the interval is 0 and the division on the next line throws
        // DivideByZeroException.
        b->m_nTriggerInterval = (int)(nFailureTimeout / 6u);
        // Backdating the last trigger by one interval makes the first PulseWatchdog call due at
        // once instead of one interval later.
        b->m_nLastTriggerTick = (int)Module1.GetTickCount() - b->m_nTriggerInterval;
        // Retries are budgeted to span about one minute of pulses: with a 5000 ms interval this
        // gives 60000 / 5000 = 12 attempts.
        b->m_nRetryCount = (int)(60000u / (uint)b->m_nTriggerInterval);
        // Registration uses the caller's pointers here; only later retries use the stored copies.
        b->m_bRegistered = Module1.VWCSRegister(b->m_nHandle, pApplicationName, pModuleName, pThreadName, nFailureTimeout);
        ret = (b->m_bRegistered ? 1 : 0) != 0;
        return ret;
    }

    /// <summary>
    /// Meant to be called often; it acts at most once per trigger interval and does nothing when
    /// the library is not loaded.
    /// </summary>
    internal static void PulseWatchdog(CWatchdogClientWrapper* b)
    {
        if (b->m_bLibraryLoaded)
        {
            uint tickCount = Module1.GetTickCount();
            // Unsigned subtraction keeps the elapsed time right across a tick wrap: a last tick of
            // 0xFFFFFF00 and a current tick of 0x00000100 give 0x200, which is 512 ms.
            if (unchecked((uint)((int)tickCount - b->m_nLastTriggerTick)) >= (uint)b->m_nTriggerInterval)
            {
                // The retry branch is taken only when the client is unregistered and auto-retry is
                // on. In every other case, including unregistered with auto-retry off, the else
                // branch sends a trigger.
                if (!b->m_bRegistered && b->m_bAutoRetry)
                {
                    // Once the retry budget reaches zero, a due pulse neither registers nor
                    // triggers, but the tick below still advances.
                    if (b->m_nRetryCount > 0)
                    {
                        b->m_nRetryCount--;
                        b->m_bRegistered = Module1.VWCSRegister(b->m_nHandle, b->m_pApplicationName, b->m_pModuleName, b->m_pThreadName, (uint)b->m_nFailureTimeout);
                    }
                }
                else
                {
                    Module1.VWCSTrigger(b->m_nHandle);
                }
                // The tick is updated after a trigger, a retry or a skipped retry, so successive
                // attempts stay spaced by one interval.
                b->m_nLastTriggerTick = (int)tickCount;
            }
        }
    }

    /// <summary>
    /// Returns false when the library is not loaded, else the native unregister result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StopWatchdog(CWatchdogClientWrapper* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            // The flag is cleared before unregistering and stays cleared even if unregistering
            // fails. With auto-retry on and retries left, the next due PulseWatchdog will
            // therefore register again.
            b->m_bRegistered = 0 != 0;
            ret = Module1.VWCSUnregister(b->m_nHandle);
        }
        return ret;
    }

    /// <summary>
    /// Returns false without a native call when the library is not loaded; otherwise it forwards
    /// the native test result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TestWatchdog(CWatchdogClientWrapper* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VWCSTestWatchdog(b->m_nHandle);
        }
        return ret;
    }

    /// <summary>
    /// Like every audio wrapper below, it reports false when the library is not loaded. Otherwise
    /// it passes the handle, and the file name here, to the native player and returns its result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool OpenAudioFile(CWrapAudioFilePlayer* b, sbyte* pFileName)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPOpen(b->m_nHandle, pFileName);
        }
        return ret;
    }

    /// <summary>
    /// Has no result, so a caller cannot tell whether the native close ran or the library was
    /// missing.
    /// </summary>
    internal static void CloseAudioFile(CWrapAudioFilePlayer* b)
    {
        if (!b->m_bLibraryLoaded)
        {
            return;
        }
        Module1.VAFPClose(b->m_nHandle);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PlayAudioFile(CWrapAudioFilePlayer* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPPlay(b->m_nHandle);
        }
        return ret;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PauseAudioFile(CWrapAudioFilePlayer* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPPause(b->m_nHandle);
        }
        return ret;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StopAudioFile(CWrapAudioFilePlayer* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPStop(b->m_nHandle);
        }
        return ret;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsAudioPlaying(CWrapAudioFilePlayer* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPbIsPlaying(b->m_nHandle);
        }
        return ret;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool RestartAudioFile(CWrapAudioFilePlayer* b)
    {
        bool ret;
        if (!b->m_bLibraryLoaded)
        {
            ret = 0 != 0;
        }
        else
        {
            ret = Module1.VAFPRestart(b->m_nHandle);
        }
        return ret;
    }
}

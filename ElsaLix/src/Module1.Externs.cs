/*
 * Declares as P/Invoke methods on Module1 the Win32 calls, C runtime functions and video SDK
 * functions the program uses. Each declaration gives only the DLL and the calling convention, and
 * the runtime finds the export by the method name unless EntryPoint names another. The DLL is
 * loaded on the first call, so a missing DLL or export throws DllNotFoundException or
 * EntryPointNotFoundException at that call, not at startup. Handles travel as int and buffers as
 * typed unsafe pointers, so the int handles hold whole pointers only in a 32-bit process. Every
 * SDK bool is marshalled as one byte with U1, while the Win32 BOOL results stay int.
 */
using System;
using System.Runtime.InteropServices;

// Outside functions the client calls and did not declare: Win32, the C runtime and the vendor video SDK,
// each under its DLL's name (mapped to the stand-ins of stubs/ by ElsaLix.exe.config).
internal unsafe partial class Module1
{
    /// <summary>
    /// Like the other kernel32 BOOL results here, a nonzero return means success. PlaybackForm
    /// casts its void* semaphore to int for this call.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int CloseHandle(int hObject);

    /// <summary>
    /// Each successful COM initialization on a thread must be balanced by exactly one
    /// CoUninitialize on that same thread.
    /// </summary>
    [DllImport("ole32", CallingConvention = CallingConvention.StdCall)]
    public static extern void CoUninitialize();

    /// <summary>
    /// Returns -1, 0 or 1 when the first time is earlier than, equal to or later than the second.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int CompareFileTime(_FILETIME* lpFileTime1, _FILETIME* lpFileTime2);

    /// <summary>
    /// The path is a zero-terminated UTF-16 string, and a null attributes pointer gives default
    /// security. The call returns 0 if the directory already exists as well as on other failures.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int CreateDirectoryW(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes);

    /// <summary>
    /// The attributes and name are int, so callers pass 0 for null. PlaybackForm passes counts 1
    /// and 1, creating an unnamed semaphore with a single count. Returns 0 on failure.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int CreateSemaphoreW(int lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, int lpName);

    /// <summary>
    /// A nonzero bManualReset keeps the event signalled until it is reset; zero releases one waiter
    /// and resets the event automatically. Returns 0 on failure.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int CreateEventW(int lpEventAttributes, int bManualReset, int bInitialState, int lpName);

    /// <summary>
    /// Takes the handle returned by RegisterEventSourceA; each registered source is closed by one
    /// call here.
    /// </summary>
    [DllImport("advapi32", CallingConvention = CallingConvention.StdCall)]
    public static extern int DeregisterEventSource(int hEventLog);

    /// <summary>
    /// lpStrings points at an array of wNumStrings ANSI string pointers. dwDataSize bytes from
    /// lpRawData are attached as binary data, so a size of 0 with a null pointer attaches nothing.
    /// </summary>
    [DllImport("advapi32", CallingConvention = CallingConvention.StdCall)]
    public static extern int ReportEventA(int hEventLog, ushort wType, ushort wCategory, uint dwEventID, void* lpUserSid, ushort wNumStrings, uint dwDataSize, sbyte** lpStrings, void* lpRawData);

    /// <summary>
    /// A FILETIME counts 100-nanosecond ticks since 1 January 1601 UTC; values with the top bit set
    /// make the call fail with 0.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int FileTimeToSystemTime(_FILETIME* lpFileTime, _SYSTEMTIME* lpSystemTime);

    /// <summary>
    /// The handle is an IntPtr, the same type Module1.LoadLibrary returns, so that handle can be
    /// passed back without a cast.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int FreeLibrary(IntPtr hLibModule);

    /// <summary>
    /// Returns 0xFFFFFFFF (INVALID_FILE_ATTRIBUTES) when the path cannot be read, so callers
    /// compare the result with uint.MaxValue.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern uint GetFileAttributesW(char* lpFileName);

    /// <summary>
    /// Returns 0 both for an unknown index and for a metric whose value really is 0.
    /// </summary>
    [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
    public static extern int GetSystemMetrics(int nIndex);

    /// <summary>
    /// Kernel time includes idle time. Busy time over an interval is therefore kernel + user −
    /// idle, using the differences between two calls. For example, 10,000,000 kernel, 5,000,000
    /// user and 12,000,000 idle ticks give 3,000,000 busy ticks out of 15,000,000, which is 20 %.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int GetSystemTimes(_FILETIME* lpIdleTime, _FILETIME* lpKernelTime, _FILETIME* lpUserTime);

    /// <summary>
    /// Returns 0, 1 or 2 for unknown, standard or daylight time, and 0xFFFFFFFF on failure.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern uint GetTimeZoneInformation(_TIME_ZONE_INFORMATION* lpTimeZoneInformation);

    /// <summary>
    /// Atomically adds 1 to *lpAddend and returns the new value: two threads incrementing 5 get 6
    /// and 7, never 6 twice. The int must not move during the call, which unmanaged memory or a
    /// fixed block guarantees.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int InterlockedIncrement(int* lpAddend);

    /// <summary>
    /// A cbMultiByte of -1 reads up to and including the terminator. A cchWideChar of 0 only
    /// returns the number of UTF-16 units needed, so "abc" with -1 reports 4.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);

    /// <summary>
    /// Sends a zero-terminated UTF-16 string to an attached debugger and returns nothing.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern void OutputDebugStringW(char* lpOutputString);

    /// <summary>
    /// lpUNCServerName is an int so that callers can pass 0 for the local computer. Returns 0 on
    /// failure.
    /// </summary>
    [DllImport("advapi32", CallingConvention = CallingConvention.StdCall)]
    public static extern int RegisterEventSourceA(int lpUNCServerName, sbyte* lpSourceName);

    /// <summary>
    /// The three overloads differ only in the types of the handle and the last argument, and C#
    /// picks one from the arguments. A literal 0 in last place matches this int form, while null
    /// converts only to a pointer.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int ReleaseSemaphore(int hSemaphore, int lReleaseCount, int lpPreviousCount);

    /// <summary>
    /// PlaybackForm's void* semaphore and a null last argument select this overload. A release that
    /// would raise the count above its maximum fails with 0, so on a count-1 semaphore a release
    /// without a prior wait is refused.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int ReleaseSemaphore(void* hSemaphore, int lReleaseCount, int* lpPreviousCount);

    /// <summary>
    /// Takes an int handle with an int* last argument. A non-null pointer receives the count held
    /// before the release.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int ReleaseSemaphore(int hSemaphore, int lReleaseCount, int* lpPreviousCount);

    /// <summary>
    /// Returns nonzero on success. An auto-reset event stays signalled only until one waiter has
    /// been released.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int SetEvent(int hEvent);

    /// <summary>
    /// Both windows are WindowHandle pointers, the same type PlaybackForm keeps its video windows
    /// in. uFlags selects which of position, size and z-order the call applies.
    /// </summary>
    [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
    public static extern int SetWindowPos(WindowHandle* hWnd, WindowHandle* hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    /// <summary>
    /// Returns 0 for out-of-range fields, such as month 13 or day 31 in a 30-day month.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int SystemTimeToFileTime(_SYSTEMTIME* lpSystemTime, _FILETIME* lpFileTime);

    /// <summary>
    /// A null zone pointer means the current time zone, and the result includes the daylight bias
    /// in force at that UTC instant.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int SystemTimeToTzSpecificLocalTime(_TIME_ZONE_INFORMATION* lpTimeZone, _SYSTEMTIME* lpUniversalTime, _SYSTEMTIME* lpLocalTime);

    /// <summary>
    /// Converts in the opposite direction from the call above, again using the current zone when
    /// the pointer is null.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern int TzSpecificLocalTimeToSystemTime(_TIME_ZONE_INFORMATION* lpTimeZoneInformation, _SYSTEMTIME* lpLocalTime, _SYSTEMTIME* lpUniversalTime);

    /// <summary>
    /// The destination is cleared before the copy, so it must already hold a valid VARIANT, such as
    /// one set up by VariantInit.
    /// </summary>
    [DllImport("oleaut32", CallingConvention = CallingConvention.StdCall)]
    public static extern int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

    /// <summary>
    /// Sets the type to VT_EMPTY without freeing anything the VARIANT held before.
    /// </summary>
    [DllImport("oleaut32", CallingConvention = CallingConvention.StdCall)]
    public static extern void VariantInit(tagVARIANT* pvarg);

    /// <summary>
    /// Returns 0 once the object is acquired, 0x102 on timeout and 0xFFFFFFFF on failure. Passing
    /// 0xFFFFFFFF as dwMilliseconds waits without limit.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern uint WaitForSingleObject(int hHandle, uint dwMilliseconds);

    /// <summary>
    /// This void* form takes PlaybackForm's semaphore field without a cast.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    public static extern uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

    /// <summary>
    /// Copies _Size bytes between regions that must not overlap. Sizes are uint, the width of
    /// size_t in a 32-bit process.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* memcpy(void* _Dst, void* _Src, uint _Size);

    /// <summary>
    /// Only the low byte of _Val is written, so a value of 0x1FF fills the block with 0xFF.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* memset(void* _Dst, int _Val, uint _Size);

    /// <summary>
    /// Counts the bytes before the terminator: "abc" gives 3, so a copy of it needs 4 bytes.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint strlen(sbyte* _Str);

    /// <summary>
    /// Counts UTF-16 units, not bytes, before the terminator.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint wcslen(char* _Str);

    /// <summary>
    /// Returns a negative, zero or positive value; only its sign carries meaning.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern int strcmp(sbyte* _Str1, sbyte* _Str2);

    /// <summary>
    /// Copies up to and including the terminator with no size argument, so the destination must
    /// hold strlen(_Source) + 1 bytes.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern sbyte* strcpy(sbyte* _Dest, sbyte* _Source);

    /// <summary>
    /// _SizeInBytes is the size of the whole buffer: appending "de" to "abc" needs at least 6. A
    /// buffer that is too small goes to the C runtime's invalid-parameter handling instead of being
    /// written past its end.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern int strcat_s(sbyte* _Dst, uint _SizeInBytes, sbyte* _Src);

    /// <summary>
    /// Sizes are counted in characters: a 260-character buffer passes 260, not 520.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern int wcscpy_s(char* _Dst, uint _SizeInWords, char* _Src);

    /// <summary>
    /// Uses the same character count as wcscpy_s, which must cover the existing text, the appended
    /// text and the terminator.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern int wcscat_s(char* _Dst, uint _SizeInWords, char* _Src);

    /// <summary>
    /// Takes and returns int; any value that is not an uppercase letter comes back unchanged.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern int tolower(int _C);

    /// <summary>
    /// The @ prefix lets the C# keyword serve as the method name, and EntryPoint binds the export
    /// named new. PlaybackForm allocates its native buffers through this call.
    /// </summary>
    [DllImport("MSVCR80", EntryPoint = "new", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* @new(uint _Size);

    [DllImport("MSVCR80", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl)]
    public static extern void delete(void* _Ptr);

    /// <summary>
    /// Bound to strrchr: returns a pointer to the last _Ch in _Str, or null if there is none. With
    /// _Ch equal to 0 it points at the terminator. For a path such as C:\a\b.txt and a backslash,
    /// it points at the backslash before b.txt.
    /// </summary>
    [DllImport("MSVCR80", EntryPoint = "strrchr", CallingConvention = CallingConvention.Cdecl)]
    public static extern sbyte* cgj(sbyte* _Str, int _Ch);

    /// <summary>
    /// Ends the process without running the functions registered with atexit.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void abort();

    /// <summary>
    /// Runs the C runtime's exit cleanup, such as atexit functions and stream flushing, and then
    /// returns instead of ending the process.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void _cexit();

    /// <summary>
    /// Returns an encoded form of _Ptr that only the matching decode call turns back into the
    /// original pointer.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void* _encode_pointer(void* _Ptr);

    /// <summary>
    /// Reports an invalid argument through the C runtime's invalid-parameter handling.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Throws a C++ _com_error carrying the HRESULT hr.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl)]
    public static extern void _com_issue_error(int hr);

    // Vendor video SDK (DorrezoMediaClientWrapper1)
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCCreate();
    /// <summary>
    /// The Create and Delete calls come in pairs by prefix: VSC, VLV, VPV, VVDS, VCLS, VSM and VJS
    /// each have one of each. Each Create returns an int handle and each Delete returns a one-byte
    /// bool. Without U1, the runtime would read a four-byte BOOL and could treat leftover upper
    /// bytes as true.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCDelete(int h);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VLVCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVDelete(int h);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VPVDelete(int h);
    /// <summary>
    /// Like the other Create calls, this one returns an int handle. Its value must not be truncated
    /// or widened, because every later call with this prefix takes it back as p0.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSDelete(int h);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSDelete(int h);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSMCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSMDelete(int h);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VJSCreate();
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VJSDelete(int h);
    /// <summary>
    /// The st… structures travel by pointer with no marshalling, so their C# layout must match the
    /// native one in field order, packing and sizes. A mismatch shifts every later field.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSAddGroup(int p0, stCCfgFileGroup* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSAddGroupCamera(int p0, int p1, stCCfgFileGroupCamera* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSAddGroupServer(int p0, int p1, stCCfgFileGroupServer* p2);
    /// <summary>
    /// VCLSAddServer returns nothing, unlike VCLSAddGroup's bool, so a failed add cannot be seen
    /// from this call.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSAddServer(int p0, stCCfgFileServer* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSClear(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSClearGroupCameraList(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSClearGroupServerList(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSClearGroups(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSClearServers(int p0);
    /// <summary>
    /// Takes two int handles of the same kind as p0 and returns a one-byte bool.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSCopyConfigTo(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSDeleteGroup(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSDeleteServer(int p0, int p1);
    /// <summary>
    /// The getter returns a one-byte bool, and VCLSSetAlwaysOnTop further down passes the value the
    /// same way.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSGetAlwaysOnTop(int p0);
    /// <summary>
    /// The caller owns the structure the pointer addresses. It must stay in place for the whole
    /// call, as a stack local or a fixed object does.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSGetGroup(int p0, int p1, stCCfgFileGroup* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSGetGroupCameraAt(int p0, int p1, int p2, stCCfgFileGroupCamera* p3);
    /// <summary>
    /// Count calls return a plain int that the caller uses as a loop limit for the indexed getters
    /// beside them.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSGetGroupCameraCount(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSGetGroupCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSGetGroupServerAt(int p0, int p1, int p2, stCCfgFileGroupServer* p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSGetGroupServerCount(int p0, int p1);
    /// <summary>
    /// The interface mode is a plain int both here and in VCLSSetInterfaceMode, so no enum type
    /// checks the values.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSGetInterfaceMode(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSGetServer(int p0, int p1, stCCfgFileServer* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VCLSGetServerCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSLoad(int p0);
    /// <summary>
    /// Each bool* points at a C# bool, which occupies one byte in memory, so the native side must
    /// write exactly one byte there. An int* and two sbyte* buffers follow.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadAutoLogon(int p0, bool* p1, int* p2, sbyte* p3, sbyte* p4);
    /// <summary>
    /// sbyte* marks ANSI byte strings throughout this section. The runtime passes the address
    /// unchanged without converting it, so managed strings must first be copied out, for example
    /// with Marshal.StringToHGlobalAnsi as PlaybackForm does.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadCurrentVersion(int p0, sbyte* p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadInstalledPath(int p0, sbyte* p1, int p2);
    /// <summary>
    /// The read form takes int* and tagRECT* where the matching write call takes plain int values,
    /// so the two mirror each other field by field.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadLastWindowPosition(int p0, int* p1, tagRECT* p2, int* p3, int* p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadLocalMode(int p0, bool* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadSaveImagePath(int p0, sbyte* p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadSaveVideoPath(int p0, sbyte* p1, int p2);
    /// <summary>
    /// The port is written through an int* into memory the caller supplies.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReadServerPort(int p0, int* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSRemoveGroupCameraAt(int p0, int p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSRemoveGroupServerAt(int p0, int p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReplaceGroupCameraAt(int p0, int p1, int p2, stCCfgFileGroupCamera* p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSReplaceGroupServerAt(int p0, int p1, int p2, stCCfgFileGroupServer* p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSSave(int p0);
    /// <summary>
    /// A U1 bool argument is passed as one byte, 0 or 1, widened to a full stack slot under
    /// StdCall.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSSetAlwaysOnTop(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSSetCurrentUser(int p0, sbyte* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSSetFilename(int p0, sbyte* p1);
    /// <summary>
    /// Takes one ANSI string pointer after the handle; PlaybackForm keeps its installed path in a
    /// 260-byte buffer of this kind.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSSetFilenameFromInstalledPath(int p0, sbyte* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSSetGroup(int p0, int p1, stCCfgFileGroup* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VCLSSetInterfaceMode(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSSetServer(int p0, int p1, stCCfgFileServer* p2);
    /// <summary>
    /// The four swap arguments are all int; the camera and server variants share this shape.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSSwapGroupCamera(int p0, int p1, int p2, int p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSSwapGroupServer(int p0, int p1, int p2, int p3);
    /// <summary>
    /// Takes the same tagRECT pointer as the read call above, but plain ints for the other values.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSWriteLastWindowPosition(int p0, int p1, tagRECT* p2, int p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSWriteSaveImagePath(int p0, sbyte* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VCLSWriteSaveVideoPath(int p0, sbyte* p1);
    /// <summary>
    /// Takes a WindowHandle pointer, the same type the video display calls use, and returns a
    /// one-byte bool.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VJSStart(int p0, WindowHandle* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VJSStop(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVAbortOpen(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVCallPreset(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVCameraLens(int p0, int p1);
    /// <summary>
    /// VLVClose and VLVPrepareClose further down both take only the handle and return nothing.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVClose(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetCameraAbsoluteMode(int p0);
    /// <summary>
    /// Returns a one-byte bool along with filling an ANSI buffer; the int that follows the buffer
    /// pointer is passed by value.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetCameraName(int p0, sbyte* p1, int p2);
    /// <summary>
    /// The status structure is passed by pointer like the other st… types, so its layout must match
    /// on both sides.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetCameraStatus(int p0, stCameraStatus* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VLVGetCameraType(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetCameraUnidirectional(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetManualMode(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VLVGetPresetCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetPresetName(int p0, int p1, sbyte* p2, int p3);
    /// <summary>
    /// Nine parameters mix three int*, two ANSI buffers with int arguments, and one short*, which
    /// points at a 2-byte value.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetPtzInfo(int p0, int* p1, sbyte* p2, int p3, int* p4, sbyte* p5, int p6, int* p7, short* p8);
    /// <summary>
    /// Three float* outputs are followed by a U1 bool input. The Ex form adds two more float*
    /// before its bool.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetPtzPosition(int p0, float* p1, float* p2, float* p3, [MarshalAs(UnmanagedType.U1)] bool p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVGetPtzPositionEx(int p0, float* p1, float* p2, float* p3, float* p4, float* p5, [MarshalAs(UnmanagedType.U1)] bool p6);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVJoystickPtzMove(int p0, int p1, int p2, int p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVJoystickPtzStop(int p0);
    /// <summary>
    /// The byte argument is passed as an unsigned 8-bit value widened to a 4-byte slot under
    /// StdCall.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVManualPtzStart(int p0, byte p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVManualPtzStop(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VLVOpen(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVOsdMenu(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVPrepareClose(int p0);
    /// <summary>
    /// Each float goes as a 4-byte single, not a double. The three U1 bools each take their own
    /// stack slot.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVPtzAbsoluteMove(int p0, float p1, float p2, float p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6);
    /// <summary>
    /// Adds one int after the handle, followed by the same three floats and three U1 bools as
    /// VLVPtzAbsoluteMove.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVPtzAbsoluteMoveWorldCoord(int p0, int p1, float p2, float p3, float p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);
    /// <summary>
    /// Has twenty-one parameters: four ints, fifteen floats and two ints. All of them must line up
    /// with the native declaration, since under StdCall the callee removes a fixed number of bytes
    /// from the stack.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVPtzFixedWindowMove(int p0, int p1, int p2, int p3, float p4, float p5, float p6, float p7, float p8, float p9, float p10, float p11, float p12, float p13, float p14, float p15, float p16, float p17, float p18, int p19, int p20);
    /// <summary>
    /// Takes eight plain ints, the handle included.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVPtzWindowMove(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVSelectPreferedResolution(int p0, int p1);
    /// <summary>
    /// VLVSetConnectionInfo and VPVSetConnectionInfo share one shape: a handle, a U1 bool, an ANSI
    /// string, two ints and two more ANSI strings.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVSetConnectionInfo(int p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, int p3, int p4, sbyte* p5, sbyte* p6);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVSetGeneralWizardMode(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVSetManualMode(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    /// <summary>
    /// The connection test returns a one-byte bool, as VPVbIsConnected and VSCbIsConnected do.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVbIsConnected(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VLVbUseCameraPresets(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVClose(int p0);
    /// <summary>
    /// Each 64-bit long takes two 4-byte stack slots under StdCall. The shape matches the arguments
    /// PlaybackForm passes to ExportPlaybackClip after the position: two 64-bit times, a file name,
    /// two bools, quality and resolution.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVExportStart(int p0, long p1, long p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, int p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVExportStop(int p0);
    /// <summary>
    /// Returns nothing, so a failed call can only be told apart by prefilling the buffer;
    /// FillCameraInfo empties its buffer before its viewer call.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVGetCameraName(int p0, sbyte* p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVGetCameraType(int p0);
    /// <summary>
    /// A block of sizeof(stServerInfo) bytes, like the one PlaybackForm's constructor allocates for
    /// m_pServerInfo, fits this pointer.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VPVGetServerInfo(int p0, stServerInfo* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVOpen(int p0);
    /// <summary>
    /// The 64-bit long is passed whole; splitting it into 32-bit halves, as OnVideoCallback does,
    /// happens only on the managed side.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVPlaybackAbsolute(int p0, long p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVPlaybackNavigate(int p0, int p1, int p2);
    /// <summary>
    /// Takes a 64-bit value, an ANSI buffer with an int, and a U1 bool, and returns an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVRequestLogFile(int p0, long p1, sbyte* p2, int p3, [MarshalAs(UnmanagedType.U1)] bool p4);
    /// <summary>
    /// Begin takes a 64-bit value and an int*, Continue only an int*, and Done an ANSI buffer with
    /// an int; all three return int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVRequestLogFileBegin(int p0, long p1, int* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVRequestLogFileContinue(int p0, int* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VPVRequestLogFileDone(int p0, sbyte* p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVSetConnectionInfo(int p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, int p3, int p4, sbyte* p5, sbyte* p6);
    /// <summary>
    /// VPVSetSyncTime and VPVSyncStart both take one 64-bit long after the handle, while
    /// VPVSyncStop takes only the handle.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVSetSyncTime(int p0, long p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVSyncStart(int p0, long p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVSyncStop(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VPVbIsConnected(int p0);
    /// <summary>
    /// Has twenty-two parameters, among them a U1 bool and three ANSI strings placed between the
    /// ints. Their order and types must match the native export exactly.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCChangePtzSettings(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, sbyte* p14, int p15, sbyte* p16, sbyte* p17, int p18, int p19, int p20, int p21);
    /// <summary>
    /// Has thirteen parameters, including a short, which is passed as a 2-byte value widened to one
    /// stack slot.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCChangeVideoSource(int p0, int p1, int p2, int p3, sbyte* p4, short p5, sbyte* p6, sbyte* p7, int p8, int p9, int p10, int p11, int p12);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSCClose(int p0);
    /// <summary>
    /// Both the argument and the result are U1 bools.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCEnableBandwidthTransmission(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Each alarm count has a matching name getter that takes the handle, an int and an ANSI buffer
    /// with an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetAlarmInputCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetAlarmInputName(int p0, int p1, sbyte* p2, int p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetAlarmOutputCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetAlarmOutputName(int p0, int p1, sbyte* p2, int p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetAlarmOutputType(int p0, int p1);
    /// <summary>
    /// Four uint* outputs, each pointing at caller memory of 4 bytes.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetAlarmPinStates(int p0, uint* p1, uint* p2, uint* p3, uint* p4);
    /// <summary>
    /// Three bool* outputs each point at a single byte, with an int* between them, after the ANSI
    /// buffer pair.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCamera(int p0, int p1, sbyte* p2, int p3, bool* p4, bool* p5, int* p6, bool* p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCameraBandwidth(int p0, int p1, stBandwidthInfo* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCameraCount(int p0);
    /// <summary>
    /// Permissions come back as uint, so a test of the top bit does not run into sign issues;
    /// VSCGetGlobalPermissions does the same.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern uint VSCGetCameraPermissions(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCameraType(int p0, int p1);
    /// <summary>
    /// Each GetCfg…Count call has a matching indexed getter that takes the handle and then an int.
    /// Brand, calibration, protocol and video source all follow this pattern.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgBrand(int p0, int p1, sbyte* p2, int p3, bool* p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCfgBrandCount(int p0);
    /// <summary>
    /// Nine parameters: an ANSI buffer pair, then int* and short* outputs, the short* pointing at 2
    /// bytes.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgCalibration(int p0, int p1, sbyte* p2, int p3, int* p4, short* p5, int* p6, int* p7, int* p8);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCfgCalibrationCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgFile(int p0, sbyte* p1, int p2);
    /// <summary>
    /// stLicenseInfo is passed by pointer here and again in VSCRequestLicenseInfo, so both calls
    /// rely on the same layout.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgLicenseInfo(int p0, stLicenseInfo* p1);
    /// <summary>
    /// Two int* outputs receive the ports.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgPorts(int p0, int* p1, int* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgProtocol(int p0, int p1, sbyte* p2, int p3, bool* p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCfgProtocolCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetCfgVideoSource(int p0, int p1, sbyte* p2, int p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetCfgVideoSourceCount(int p0);
    /// <summary>
    /// Returns nothing and writes through one bool*, three ANSI buffers each followed by an int,
    /// and one int*.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSCGetConnectionInfo(int p0, bool* p1, sbyte* p2, int p3, int* p4, sbyte* p5, int p6, sbyte* p7, int p8);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern uint VSCGetGlobalPermissions(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetLastEnabledCamera(int p0);
    /// <summary>
    /// The notification structure is passed by pointer; its layout must match the native one.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetLastNotification(int p0, stNotificationEvent* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCGetPreset(int p0, int p1, int p2, sbyte* p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCGetPresetCount(int p0, int p1);
    /// <summary>
    /// Bandwidth comes back as uint.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern uint VSCGetServerBandwidth(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCOpen(int p0);
    /// <summary>
    /// The store call takes three ints, and the test call adds three floats after its three ints.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCPtzPresetStore(int p0, int p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCPtzPresetTest(int p0, int p1, int p2, float p3, float p4, float p5);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCReleaseCfgAccess(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestActivateByPhone(int p0, sbyte* p1, sbyte* p2, sbyte* p3);
    /// <summary>
    /// Fourteen parameters: one ANSI string and a U1 bool, followed by eleven more ANSI strings.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestActivateOnline(int p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, sbyte* p3, sbyte* p4, sbyte* p5, sbyte* p6, sbyte* p7, sbyte* p8, sbyte* p9, sbyte* p10, sbyte* p11, sbyte* p12, sbyte* p13);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestCfgAccess(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestCfgAccessForce(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestCfgFull(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestCfgFullSave(int p0, sbyte* p1, int p2, int p3);
    /// <summary>
    /// The first and next certificate calls share one shape: an ANSI buffer, an int and an int*
    /// output.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestFirstCertificate(int p0, sbyte* p1, int p2, int* p3);
    /// <summary>
    /// Takes two structure pointers, stLicenseInfo and stRegInfo, and returns an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestLicenseInfo(int p0, stLicenseInfo* p1, stRegInfo* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestLicenseUpdate(int p0, int p1, sbyte* p2, sbyte* p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestNextCertificate(int p0, sbyte* p1, int p2, int* p3);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestRemoveByPhone(int p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestRemoveOnline(int p0, sbyte* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestServerDetails(int p0, sbyte* p1, int p2);
    /// <summary>
    /// Uses the same stServerInfo structure as VPVGetServerInfo but returns an int instead of a
    /// bool.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestServerInfo(int p0, stServerInfo* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCRequestSupportedRecordRes(int p0, int p1, stSupportedRecordRes* p2);
    /// <summary>
    /// Takes three ints and then a U1 bool.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCSetAlarmPinState(int p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);
    /// <summary>
    /// Unlike the VLV and VPV connection calls, this one takes an int and two ANSI strings after
    /// the first string and ends with two U1 bools.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSCSetConnectionInfo(int p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, int p3, sbyte* p4, sbyte* p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);
    /// <summary>
    /// Two byte* buffers follow a U1 bool; the caller provides their memory.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCTestMotionDetector(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, byte* p3, byte* p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCTestWatchdog(int p0);
    /// <summary>
    /// Alternates U1 bools and ints after the handle and an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VSCVideoAdjust(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3, [MarshalAs(UnmanagedType.U1)] bool p4, int p5, [MarshalAs(UnmanagedType.U1)] bool p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSCbIsConnected(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMAutoCenter(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Returns a byte* and writes the width and height through two int*. The managed side does not
    /// free the returned pointer; PlaybackForm checks the zoomed frame for null before drawing it.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern byte* VSMGetOriginalFrame(int p0, int* p1, int* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern byte* VSMGetZoomedFrame(int p0, int* p1, int* p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMIncludeColorRects(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMIncludeTimestamp(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    /// <summary>
    /// The file name is an ANSI string; StringToHGlobalAnsi replaces characters outside the system
    /// code page, so such names cannot reach this call intact. VSMSaveFile has the same shape.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSMLoadFile(int p0, sbyte* p1);
    /// <summary>
    /// The four move calls take only the handle and return nothing.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMMoveDown(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMMoveLeft(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMMoveRight(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMMoveUp(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMPreventBorder(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMPreviewWithCompression(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VSMSaveFile(int p0, sbyte* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetAsBlack(int p0);
    /// <summary>
    /// The two center-point calls share one shape: the handle and two ints.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetCenterPointFromOriginal(int p0, int p1, int p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetCenterPointFromZoomed(int p0, int p1, int p2);
    /// <summary>
    /// The double is passed as 8 bytes, taking two stack slots under StdCall.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetMinMaxZoomFactor(int p0, double p1, int p2);
    /// <summary>
    /// The eight parameters match the arguments PlaybackForm passes for the screenshot frame: a
    /// buffer, its size, a CVstTime pointer, a null list pointer, and the size again.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetOriginalFrame(int p0, byte* p1, int p2, int p3, CVstTime* p4, CLinkedList* p5, int p6, int p7);
    /// <summary>
    /// In place of the CVstTime* and CLinkedList*, this form takes a 64-bit value and an
    /// stColorRect pointer, and it adds one int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetOriginalFrame2(int p0, byte* p1, int p2, int p3, long p4, stColorRect* p5, int p6, int p7, int p8);
    /// <summary>
    /// The shape matches PlaybackForm's screenshot format call: width, height and quality after the
    /// handle.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetScreenshotFormat(int p0, int p1, int p2, int p3);
    /// <summary>
    /// The two zoom-rectangle calls share one shape: the handle and four ints.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetZoomRectFromOriginal(int p0, int p1, int p2, int p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMSetZoomRectFromZoomed(int p0, int p1, int p2, int p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMZoomIn(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMZoomOut(int p0);
    /// <summary>
    /// The zoom factor is passed as an 8-byte double.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSMZoomTo(int p0, double p1);
    /// <summary>
    /// Takes a WindowHandle pointer and returns an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSAdd(int p0, WindowHandle* p1);
    /// <summary>
    /// The tagPOINT is both read and written in place through its pointer.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSClientToScreen(int p0, tagPOINT* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSClientToScreen2(int p0, int p1, tagPOINT* p2);
    /// <summary>
    /// Takes a parent WindowHandle pointer and four ints, and returns an int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSCreateWindow(int p0, WindowHandle* p1, int p2, int p3, int p4, int p5);
    /// <summary>
    /// The draw calls share one shape: a buffer, two ints for its size, then four ints. An RGB24
    /// buffer holds 3 bytes per pixel, so a 704 x 576 frame is 1,216,512 bytes; RGB16 uses 2 bytes
    /// per pixel and RGB32 uses 4.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSDrawRGB16(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSDrawRGB24(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSDrawRGB32(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSDrawYV12B(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7);
    /// <summary>
    /// Each VVDS …2 form repeats its plain form with one extra int after the handle, as do
    /// ClientToScreen, GetClientRect, GetWindowRect, IsDirectDrawAvailable, Resize and SetDrawMode.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSEnableHardwareAcceleration(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSEnableHardwareAcceleration2(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSEnableSkipFrameWhenClipping(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSEnableSkipFrameWhenClipping2(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    /// <summary>
    /// Returns an int, unlike ScreenshotSetAsBlack's void.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSFillWithBlack(int p0);
    /// <summary>
    /// The tagRECT is written through its pointer into caller memory.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSGetClientRect(int p0, tagRECT* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSGetClientRect2(int p0, int p1, tagRECT* p2);
    /// <summary>
    /// Returns a WindowHandle pointer for the int after the handle.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern WindowHandle* VVDSGetHwnd(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSGetWindowRect(int p0, tagRECT* p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSGetWindowRect2(int p0, int p1, tagRECT* p2);
    /// <summary>
    /// Returns the window count as a plain int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern int VVDSGetWndCount(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSIsDirectDrawAvailable(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSIsDirectDrawAvailable2(int p0, int p1);
    /// <summary>
    /// PrepareRemoveAll, Remove, RemoveAll and RemoveByHandle all return one-byte bools.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSPrepareRemoveAll(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSRemove(int p0, int p1);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSRemoveAll(int p0);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSRemoveByHandle(int p0, WindowHandle* p1);
    /// <summary>
    /// Five ints, the handle included; Resize2 takes six.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSResize(int p0, int p1, int p2, int p3, int p4);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSResize2(int p0, int p1, int p2, int p3, int p4, int p5);
    /// <summary>
    /// Returns nothing; PlaybackForm calls it for each display system when the layout changes.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VVDSResizeAll(int p0);
    /// <summary>
    /// The two U1 bools are each passed as a single byte.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSSetDrawMode(int p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)][return: MarshalAs(UnmanagedType.U1)]
    public static extern bool VVDSSetDrawMode2(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);
    /// <summary>
    /// Takes the handle, an int and a U1 bool, and returns nothing.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VVDSSetVisible(int p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

}

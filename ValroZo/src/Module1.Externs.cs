/*
 * Declares the native entry points Module1 calls: C runtime memory and string helpers with the
 * Cdecl convention, and kernel32 timing and synchronization calls plus the video SDK's connection,
 * live-viewer, display and watchdog exports with StdCall. Handles and addresses cross the boundary
 * as ints or typed pointers, so only the bool arguments and results, sent as single bytes, need
 * marshalling. Blocks from @new go back through delete, as the zone vectors and DeleteZones do.
 */
using System.Runtime.InteropServices;
using System.Security;

// Outside native functions the dialog module calls: the C runtime, Win32 and the video SDK.
// Handles of kernel objects and SDK objects are ints (32-bit build).
internal unsafe partial class Module1
{
    // C runtime

    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, EntryPoint = "new"), SuppressUnmanagedCodeSecurity]
    internal static extern void* @new(uint _0);

    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, EntryPoint = "delete"), SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void* _0);

    /// <summary>
    /// Same export as the void* overload, but it takes an address held in an int field, so
    /// DeleteZones can free the graphics block stored at +24 of CZones without a pointer cast.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, EntryPoint = "delete"), SuppressUnmanagedCodeSecurity]
    internal static extern void delete(int _0);

    /// <summary>
    /// The size is the destination capacity in bytes, including the terminator; a non-zero result
    /// means the source did not fit or a pointer was null.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern int strcpy_s(sbyte* _0, uint _1, sbyte* _2);

    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern int strcpy_s(int _0, uint _1, sbyte* _2);

    /// <summary>
    /// In this wide form the size counts two-byte chars, not bytes.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern int wcscpy_s(char* _0, uint _1, char* _2);

    /// <summary>
    /// The copy is allowed to overlap, and it is refused when the count exceeds the destination
    /// size. In VectorPushBack, a full block of four 12-byte points grows to 4 + max(8, 2) = 12
    /// elements, so 144 bytes are reserved and 48 copied.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern int memmove_s(void* _0, uint _1, void* _2, uint _3);

    /// <summary>
    /// Character codes that are not uppercase letters in the current C locale come back unchanged.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern int tolower(int _0);

    /// <summary>
    /// Invokes the runtime's invalid-parameter handler directly.
    /// </summary>
    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo();

    // kernel32

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount();

    /// <summary>
    /// Returns 0 only when the object was signaled within the timeout in milliseconds; the
    /// display-list operations wait 10000 ms.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern uint WaitForSingleObject(int _0, uint _1);

    /// <summary>
    /// The third argument is the address that receives the previous count; the display-list calls
    /// pass 0 because they do not need it. Raising the count past the maximum fails.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseSemaphore(int _0, int _1, int _2);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseMutex(int _0);

    /// <summary>
    /// Security attributes, initial ownership and name are all ints, so 0 stands for null or false;
    /// a failure returns 0.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int CreateMutexW(int _0, int _1, int _2);

    /// <summary>
    /// Security attributes, initial count, maximum count and name; unlike its neighbours, it
    /// returns the handle as a pointer rather than an int.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void* CreateSemaphoreW(int _0, int _1, int _2, int _3);

    /// <summary>
    /// Returns non-zero when the handle was closed.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int CloseHandle(int _0);

    /// <summary>
    /// A source length of -1 converts through the terminator, and a destination size of 0 returns
    /// the number of chars needed instead of writing any.
    /// </summary>
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int MultiByteToWideChar(uint _0, uint _1, sbyte* _2, int _3, char* _4, int _5);

    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void OutputDebugStringW(char* _0);

    // Video SDK: system connection

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCCreate();

    /// <summary>
    /// The U1 return reads a one-byte native bool; the default four-byte BOOL marshalling would
    /// also read three bytes the callee never set.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCDelete(int hVSC);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCOpen(int hVSC);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VSCClose(int hVSC);

    /// <summary>
    /// The strings go as raw sbyte* pointers, so each must be null-terminated and stay in place
    /// during the call; each of the three flags is sent as one byte.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VSCSetConnectionInfo(int hVSC, [MarshalAs(UnmanagedType.U1)] bool ts, sbyte* serverIP, int serverPort, sbyte* userName, sbyte* pwd, [MarshalAs(UnmanagedType.U1)] bool sysPermissions, [MarshalAs(UnmanagedType.U1)] bool includeTaskbar);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestServerInfo(int _0, stServerInfo* _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgAccess(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgAccessForce(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCReleaseCfgAccess(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCbIsConnected(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgFull(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCameraType(int _0, int _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCameraCount(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern uint VSCGetGlobalPermissions(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern uint VSCGetCameraPermissions(int _0, int _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCGetCfgFile(int _0, sbyte* _1, int _2);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgFullSave(int _0, sbyte* _1, int _2, int _3);

    /// <summary>
    /// The callback goes as a raw address; if that address comes from a delegate, the delegate must
    /// stay referenced as long as native code may call it.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VSCSetNotifyCallback(int hVSC, System.IntPtr pfnNotify, void* pContext);

    // Video SDK: live viewer

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VLVCreate();

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVDelete(int hVLV);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetConnectionInfo(int hVLV, [MarshalAs(UnmanagedType.U1)] bool ts, sbyte* serverIP, int serverPort, int camIndex, sbyte* userName, sbyte* pwd);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VLVOpen(int hVLV);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVClose(int hVLV);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVManualPtzStart(int _0, byte _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVManualPtzStop(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzAbsoluteMove(int _0, float _1, float _2, float _3, [MarshalAs(UnmanagedType.U1)] bool _4, [MarshalAs(UnmanagedType.U1)] bool _5, [MarshalAs(UnmanagedType.U1)] bool _6);

    // Video SDK: video display and watchdog

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSFillWithBlack(int hVVD);

    [DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VWCSRegister(int p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4);

    /// <summary>
    /// Binds the same export as the overload above, with ints instead of the three string pointers,
    /// so callers can pass 0 or addresses already kept as ints.
    /// </summary>
    [DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = CallingConvention.StdCall, EntryPoint = "VWCSRegister", SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VWCSRegister(int p0, int p1, int p2, int p3, uint p4);

    [DllImport("DorrezoWatchdogClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VWCSTrigger(int p0);
}

/*
 * Declares, in one partial class, the native entry points the program calls: C runtime and C++
 * library helpers, kernel32 and user32 functions, IPP image and memory routines, and a media
 * client wrapper library whose exports fall into the VCMS, VVDS, VLV, VPV and VSC groups. No
 * managed logic runs here. Each extern hands its arguments to the platform invoke marshaller with
 * the calling convention in its attribute, and every DllImport sets SetLastError, so the thread's
 * last Win32 error is saved after each call. Each wrapper group has a Create function that returns
 * an int, and the group's other functions take an int as their first argument, so callers carry
 * that value from call to call. Pointer arguments are neither copied nor pinned by the marshaller,
 * so the caller must fix or natively allocate that memory for the length of each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal partial class Module1
{
	/// <summary>
	/// The FixedAddressValueType attribute gives each application domain its own copy of this
	/// static, kept at one address for the life of that domain. Native code can then keep a pointer
	/// to it. If the attribute is removed, the garbage collector may move the field and leave that
	/// pointer dangling.
	/// </summary>
	[FixedAddressValueType]
	internal static int fv;

	[FixedAddressValueType]
	internal static c.Progress.State fy;

	[FixedAddressValueType]
	internal static bool ga;

	[FixedAddressValueType]
	internal static c.Progress.State gd;

	[FixedAddressValueType]
	internal static int gf;

	[FixedAddressValueType]
	internal static c.Progress.State gi;

	[FixedAddressValueType]
	internal static c.Progress.State gl;

	/// <summary>
	/// This counts the entries in the per-domain exit list. The list is bounded by the begin and
	/// end pointers below. Keep it consistent with those pointers whenever an entry is added.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// This is the first slot of the list of function pointers that the C runtime runs when the
	/// application domain unloads. It is fixed per domain for the same reason as the fields above.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// This is one past the last used slot of the same exit list. Begin equal to end means the list
	/// is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal unsafe static void* kn;

	[FixedAddressValueType]
	internal static int ko;

	/// <summary>
	/// MethodImplOptions.Unmanaged marks a native body. PreserveSig keeps the signature exactly as
	/// written, so no HRESULT is turned into an exception. This function is declared without
	/// DllImport, so it binds to native code in the same image.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// In the C runtime, _amsg_exit reports a fatal runtime error and ends the process. Callers
	/// must not expect it to return.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int _0);

	/// <summary>
	/// This has to run before any function guarded by the stack cookie is entered. A cookie set up
	/// later would not match the value those frames already saved.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// The argument is in milliseconds. A value of 0 only gives up the rest of the time slice.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint _0);

	/// <summary>
	/// Shares the name asc with the one-argument declaration that follows. With no EntryPoint set,
	/// both bind to the same native export, and cdecl makes the caller pop what it pushed, so the
	/// different argument counts still leave the stack balanced. Under the default character set
	/// the string becomes a temporary null-terminated ANSI copy, which is released when the call
	/// returns, so the native side must not keep its address.
	/// </summary>
	[DllImport("msvcm80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asc(string _0, Exception _1);

	/// <summary>
	/// This is the one-string form of asc. Because CharSet is left at its default, ExactSpelling =
	/// false lets the runtime fall back to an export with an A suffix if none is named exactly asc.
	/// </summary>
	[DllImport("msvcm80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asc(string _0);

	/// <summary>
	/// Takes and returns nothing. Like the other msvcm80 imports it uses cdecl, so the caller
	/// removes the arguments from the stack, and here there are none.
	/// </summary>
	[DllImport("msvcm80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asd();

	/// <summary>
	/// Both arguments are managed exception references that use the default marshalling for class
	/// types. Changing either parameter type changes what the export receives, so this signature
	/// has to stay aligned with the export it binds to.
	/// </summary>
	[DllImport("msvcm80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ase(Exception _0, Exception _1);

	/// <summary>
	/// The EventHandler is marshalled as a native function pointer that calls back into the
	/// delegate. The marshaller does not keep the delegate alive on behalf of native code. The
	/// caller must hold a reference for as long as the native side may call through that pointer,
	/// because once the garbage collector reclaims the delegate, a later callback has nothing to
	/// land on.
	/// </summary>
	[DllImport("msvcm80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asf(EventHandler _0);

	/// <summary>
	/// _cexit runs the registered exit handlers and flushes the C runtime without ending the
	/// process.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	/// <summary>
	/// In the C++ runtime, terminate calls the installed terminate handler, and the default handler
	/// calls abort. On that default path control never returns here and the exit list is not run.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// With ThisCall the first pointer argument is the object the native member acts on. It must
	/// point to a live, constructed object of that type.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern locale.facet* ash(locale.facet* _0);

	/// <summary>
	/// Under ThisCall on 32-bit x86 the first pointer travels in ECX as the object, the rest are
	/// pushed right to left, and the callee pops them. This declaration and the one taking an
	/// sbyte* share the name asi, so both bind to one export and both signatures must suit it.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern aj* asi(aj* _0, aj* _1);

	/// <summary>
	/// With ThisCall and a single argument, only the object pointer is passed and there is no
	/// return value to check.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void asj(aj* _0);

	/// <summary>
	/// The returned sbyte* is a bare address. The marshaller neither copies the bytes behind it nor
	/// frees them, so reading and releasing that memory is left to the caller.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* ask(aj* _0);

	/// <summary>
	/// The size is a 32-bit unsigned count of bytes. Memory from here must be released through
	/// delete below, not through any IPP or managed free.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint _0);

	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* _0);

	/// <summary>
	/// Passes one raw pointer by value under cdecl. The marshaller does nothing to the memory
	/// behind it, so that memory must still be valid when the call is made.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void asl(void* _0);

	/// <summary>
	/// Passes a single 32-bit int by value under cdecl. There is no return value, so nothing comes
	/// back to managed code apart from the saved last error.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asm(int _0);

	[DllImport("msvcp80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void asn(int _0);

	/// <summary>
	/// Three overloads share the name aso and so bind to one export. This one takes a second
	/// exception pointer, another takes only the object, and the third takes an sbyte**. Under
	/// ThisCall the first pointer is the object and the callee restores the stack.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* aso(exception* _0, exception* _1);

	/// <summary>
	/// ThisCall with the object pointer alone, and no result.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void asp(exception* _0);

	/// <summary>
	/// abort ends the process at once by raising SIGABRT. Functions registered for normal exit are
	/// not run, which is the difference from _cexit, and buffered output may never be written.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void abort();

	/// <summary>
	/// _encode_pointer and _decode_pointer are a pair. A value must be decoded with _decode_pointer
	/// before it is used, because the encoded form is not a usable address.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* _0);

	/// <summary>
	/// For any pointer p encoded in this process, passing the result here gives back p. Decoding a
	/// value that was never encoded gives a meaningless address, so keep encoded and plain pointers
	/// in separate variables.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* _0);

	/// <summary>
	/// _encoded_null returns the encoded form of null. Compare stored encoded values against this,
	/// not against zero.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// The argument must point to a live _EXCEPTION_POINTERS structure, and such a structure exists
	/// only while an exception is being dispatched.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* _0);

	/// <summary>
	/// U1 marshals the return as a one-byte native bool. Without it the default 4-byte BOOL would
	/// read the upper bytes as well and could report true when the native side returned false.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VCMSCopyConfigTo(int hVCMS, int m_hVCMS);

	/// <summary>
	/// Both pointers are written by the callee. They must point to storage that stays pinned or on
	/// the stack for the whole call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VCMSReadLastWindowPosition(int hVCMS, int* pdwCmsN, tagRECT* pRect);

	/// <summary>
	/// Unlike VCMSReadLastWindowPosition, the window number goes in by value rather than through a
	/// pointer. The tagRECT is passed by address, so a stack local or a fixed field must back it
	/// during the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VCMSWriteLastWindowPosition(int hVCMS, int dwCmsN, tagRECT* pLWindowPos);

	/// <summary>
	/// dwPathLen is the capacity of szPath. Passing more than the real buffer size lets the callee
	/// write past its end.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VCMSReadInstalledPath(int hVCMS, sbyte* szPath, int dwPathLen);

	/// <summary>
	/// Takes the same kinds of argument as VCMSReadInstalledPath: the handle, a byte buffer for
	/// ANSI text, and an int in the place where that function takes the buffer capacity. For
	/// example, a fixed 260-byte buffer must be described as 260 or less.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VCMSReadCurrentVersion(int hVCMS, sbyte* szPath, int dwPathLen);

	/// <summary>
	/// The callee fills the structure pointed to by pCmsCfgSvr. Index 0 is the first server, so
	/// valid indexes run from 0 to the server count minus 1.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VCMSGetServer(int hVCMS, int dwServerIndex, stCmsCfgFileServer* pCmsCfgSvr);

	/// <summary>
	/// The structure is only read during the call, so the pointer does not need to stay valid
	/// afterwards.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VCMSAddServer(int hVCMS, stCmsCfgFileServer* pNewCmsCfgSvr);

	/// <summary>
	/// Returns a one-byte bool. Indexes used with VCMSGetServer before this call should not be
	/// reused afterwards, so call VCMSGetServerCount again first.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VCMSClearServers(int hVCMS);

	/// <summary>
	/// Use this count to bound VCMSGetServer. It is 0 after VCMSClearServers.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VCMSGetServerCount(int hVCMS);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool. On false, Marshal.GetLastWin32Error
	/// reports whatever error code was set on the thread when the call returned.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VCMSLoad(int hVCMS);

	/// <summary>
	/// Same shape as VCMSLoad: the handle goes in and a one-byte bool comes out, with the last
	/// error saved on the way back.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VCMSSave(int hVCMS);

	/// <summary>
	/// szPath must be a null-terminated ANSI string.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VCMSSetFilenameFromInstalledPath(int hVCMS, sbyte* szPath);

	/// <summary>
	/// szFilename is a raw sbyte* that the marshaller passes unchanged. Build it with a terminating
	/// zero byte, for example with Marshal.StringToHGlobalAnsi, and free that memory with
	/// Marshal.FreeHGlobal once the call returns.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VCMSSetFilename(int hVCMS, sbyte* szFilename);

	/// <summary>
	/// Takes only the handle. The void return means nothing reports success or failure back to
	/// managed code.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VCMSClear(int hVCMS);

	/// <summary>
	/// After this returns, the handle value must not be passed to any other VCMS function,
	/// including a second VCMSDelete.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VCMSDelete(int hVCMS);

	/// <summary>
	/// This returns an int handle that the other VCMS functions expect. Each handle it creates must
	/// be released once with VCMSDelete.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VCMSCreate();

	/// <summary>
	/// SetWindowPos returns nonzero on success. When it fails, SetLastError = true keeps the error
	/// code readable through Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("user32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetWindowPos(WindowHandle* _0, WindowHandle* _1, int _2, int _3, int _4, int _5, uint _6);

	/// <summary>
	/// The argument is an SM_ index from the Win32 headers. An unknown index returns 0.
	/// </summary>
	[DllImport("user32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetSystemMetrics(int _0);

	/// <summary>
	/// The size argument is the capacity of the destination in characters, counting the terminator.
	/// These functions return 0 on success. If the result would not fit, the destination is emptied
	/// and the invalid parameter handler runs instead of the buffer being overrun.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscat_s(char* _0, uint _1, char* _2);

	/// <summary>
	/// strcat_s appends to a string that is already null-terminated, so the size must cover the
	/// current contents, the new text and one terminator, all counted in bytes. For example, an
	/// 8-byte buffer holding "abc" can take "defg" (7 bytes plus the terminator), but appending
	/// "defgh" would need 9 and fails.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcat_s(sbyte* _0, uint _1, sbyte* _2);

	/// <summary>
	/// The size argument is given in characters. The return value is the number of characters
	/// copied, not counting the terminator. A truncated value returns size minus 1, and a missing
	/// key gives back the default string.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetPrivateProfileStringW(char* _0, char* _1, char* _2, char* _3, uint _4, char* _5);

	/// <summary>
	/// The size is in wide characters, so a 260-element char buffer is described as 260, not as 520
	/// bytes. Copying "abc" needs a size of at least 4 to leave room for the terminator.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscpy_s(char* _0, uint _1, char* _2);

	/// <summary>
	/// This is the ANSI form of the same call. Its size and return value count bytes.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetPrivateProfileStringA(sbyte* _0, sbyte* _1, sbyte* _2, sbyte* _3, uint _4, sbyte* _5);

	/// <summary>
	/// This is the narrow counterpart of wcscpy_s, and its size counts bytes. Copying the five
	/// characters of "hello" needs at least 6, and a size of 5 fails rather than writing a sixth
	/// byte.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* _0, uint _1, sbyte* _2);

	/// <summary>
	/// Only the low byte of the fill value is used. The count is in bytes.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* _0, int _1, uint _2);

	/// <summary>
	/// ThisCall with the object pointer only. The returned sbyte* is a bare address that the
	/// marshaller neither copies nor frees.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* asq(exception* _0);

	/// <summary>
	/// These __Cxx imports pass raw pointers by value under cdecl and return their int results
	/// unconverted. Any pointer handed in must refer to memory that stays valid until the call
	/// returns.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* _0, int _1);

	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* _0);

	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* _0, void* _1);

	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* _0, void* _1, int _2, void* _3);

	/// <summary>
	/// The result counts milliseconds in a uint and wraps to 0 after 2^32 ms, about 49.7 days.
	/// Measure elapsed time with unchecked unsigned subtraction, which stays right across one wrap.
	/// For example, a start of 0xFFFFFF00 and a later reading of 0x00000100 give 0x200, which is
	/// 512 ms.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetTickCount();

	[DllImport("msvcp80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* asr(uint _0);

	/// <summary>
	/// ReleaseSemaphore fails and leaves the count unchanged if the release would push the count
	/// above the maximum given at creation.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ReleaseSemaphore(void* _0, int _1, int* _2);

	/// <summary>
	/// The timeout is in milliseconds, and 0xFFFFFFFF waits forever. A return of 0 means the object
	/// was signalled, 0x102 means the wait timed out, and 0xFFFFFFFF means the call failed.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WaitForSingleObject(void* _0, uint _1);

	/// <summary>
	/// Each handle from CreateSemaphoreW or CreateEventW must be closed exactly once.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* _0);

	/// <summary>
	/// The initial count must lie between 0 and the maximum, and the maximum must be at least 1.
	/// Otherwise the call returns null.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateSemaphoreW(_SECURITY_ATTRIBUTES* _0, int _1, int _2, char* _3);

	/// <summary>
	/// Both arguments must be null-terminated byte strings. Only the sign of the result is
	/// meaningful: negative when the first string sorts before the second, 0 when they are equal,
	/// and positive otherwise. Test for &lt; 0 or &gt; 0, not for -1 or 1.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* _0, sbyte* _1);

	/// <summary>
	/// Returns nonzero on success. An event holds no count, so setting it twice before anyone waits
	/// releases waiters exactly as setting it once does.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetEvent(void* _0);

	/// <summary>
	/// The first int selects manual reset when nonzero; the second sets the initial state to
	/// signalled when nonzero. A manual-reset event stays signalled until it is reset, so it
	/// releases every waiter.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateEventW(_SECURITY_ATTRIBUTES* _0, int _1, int _2, char* _3);

	/// <summary>
	/// The source and destination must not overlap. The count is in bytes.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* _0, void* _1, uint _2);

	/// <summary>
	/// This asi takes an sbyte* where the other takes a second object pointer. The sbyte* is passed
	/// as a raw address, so the caller owns that memory and must keep it valid through the call.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern aj* asi(aj* _0, sbyte* _1);

	/// <summary>
	/// This throws a native C++ exception described by the throw info. Control does not return to
	/// the caller.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* _0, _s__ThrowInfo* _1);

	/// <summary>
	/// _invalid_parameter_noinfo calls the current invalid parameter handler without details. With
	/// the default handler the process ends, so code after this call must not count on running.
	/// </summary>
	[DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// The single-argument form of aso: under ThisCall only the object pointer is passed.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* aso(exception* _0);

	/// <summary>
	/// The sbyte** is the address of a pointer variable, so the caller passes &amp;p for an sbyte*
	/// p held in a local or a fixed location.
	/// </summary>
	[DllImport("msvcp80", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern exception* aso(exception* _0, sbyte** _1);

	/// <summary>
	/// Both steps are in bytes, so a padded row counts its padding. The scratch buffer must be at
	/// least the size reported by ippiResizeGetBufSize for the same rectangles and interpolation. A
	/// result below zero is an error status.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiResizeSqrPixel_8u_C3R(byte* _0, IppiSize _1, int _2, IppiRect _3, byte* _4, int _5, IppiRect _6, double _7, double _8, double _9, double _10, int _11, byte* _12);

	/// <summary>
	/// ippsFree only releases memory allocated by ippsMalloc. Buffers from ippiMalloc must go to
	/// ippiFree.
	/// </summary>
	[DllImport("ipps", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ippsFree(void* _0);

	/// <summary>
	/// This is the single-channel form, so each source row needs at least width bytes. For a
	/// 640-wide gray image the step is 640 or more. Destination coordinates follow x times xFactor
	/// plus xShift, and likewise for y, so factors of 0.5 with shifts of 0 map a 640x480 source
	/// onto a 320x240 destination.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiResizeSqrPixel_8u_C1R(byte* _0, IppiSize _1, int _2, IppiRect _3, byte* _4, int _5, IppiRect _6, double _7, double _8, double _9, double _10, int _11, byte* _12);

	/// <summary>
	/// This returns null when the allocation fails.
	/// </summary>
	[DllImport("ipps", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* ippsMalloc_8u(int _0);

	/// <summary>
	/// The rectangles and the interpolation passed here must match the later resize call. Otherwise
	/// the size it reports may be too small.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiResizeGetBufSize(IppiRect _0, IppiRect _1, int _2, int _3, int* _4);

	/// <summary>
	/// The int array holds three destination-to-source channel indexes. For example, {2,1,0} swaps
	/// the first and third channels of each pixel.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiSwapChannels_8u_C3IR(byte* _0, int _1, IppiSize _2, int* _3);

	/// <summary>
	/// Unlike the in-place form, this reads one buffer and writes another, each with its own byte
	/// step. Destination channel i takes source channel order[i]. For example, {0,0,0} copies
	/// channel 0 into all three destination channels. For in-place work use the IR form rather than
	/// passing the same buffer twice.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiSwapChannels_8u_C3R(byte* _0, int _1, byte* _2, int _3, IppiSize _4, int* _5);

	/// <summary>
	/// IppiAxis picks the flip. Mirroring about the horizontal axis swaps rows top to bottom, so in
	/// a 480-row image row 0 trades places with row 479. Mirroring about the vertical axis swaps
	/// columns left to right. Source and destination are separate buffers, each with its own step.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiMirror_8u_C3R(byte* _0, int _1, byte* _2, int _3, IppiSize _4, IppiAxis _5);

	/// <summary>
	/// The in-place single-channel mirror takes one pointer and one step, and its result overwrites
	/// the input.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiMirror_8u_C1IR(byte* _0, int _1, IppiSize _2, IppiAxis _3);
	/// <summary>
	/// The single-channel mirror with separate buffers. Each step here counts one byte per pixel
	/// plus any padding, whereas the three-channel form counts three bytes per pixel.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiMirror_8u_C1R(byte* _0, int _1, byte* _2, int _3, IppiSize _4, IppiAxis _5);

	/// <summary>
	/// This converts 4:2:2 planes to 4:2:0, which halves the chroma height. For a 640x480 frame,
	/// the Y plane stays 640x480 and each chroma plane goes from 320x480 to 320x240.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiYCbCr422ToYCbCr420_8u_P3R(byte** _0, int* _1, byte** _2, int* _3, IppiSize _4);

	/// <summary>
	/// The source has three bytes per pixel and the destination has two, because each horizontal
	/// pair of pixels shares its chroma samples. For a 640-wide frame the source step must be at
	/// least 1920 bytes and the destination step at least 1280.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiRGBToYUV422_8u_C3C2R(byte* _0, int _1, byte* _2, int _3, IppiSize _4);

	/// <summary>
	/// The step written through the pointer may be larger than width times 2 because rows are
	/// padded for alignment. Always use the returned step, never width times 2.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* ippiMalloc_8u_C2(int _0, int _1, int* _2);

	/// <summary>
	/// Each 32-bit element is XORed in place with the constant. The step is in bytes.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiXorC_32s_C1IR(int _0, int* _1, int _2, IppiSize _3);

	/// <summary>
	/// Reads one packed 4:2:2 buffer at two bytes per pixel and writes three planes in the order Y,
	/// Cr, Cb, so the chroma planes are stored in the opposite order from the P3R converter. The
	/// two pointers after the source are three-element arrays of plane pointers and steps. For
	/// 640x480, Y is 640x480 and each chroma plane is 320x240.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiYCbCr422ToYCrCb420_8u_C2P3R(byte* _0, int _1, byte** _2, int* _3, IppiSize _4);

	/// <summary>
	/// There are no step arguments, so every plane and the output must be tightly packed. For
	/// 640x480, Y takes 307200 bytes, each chroma plane is 320 by 480, which is 153600 bytes, and
	/// the RGB output needs 640 times 480 times 3, which is 921600 bytes.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiYUV422ToRGB_8u_P3C3(byte** _0, byte* _1, IppiSize _2);

	/// <summary>
	/// The in-place three-channel mirror. One buffer and one step are both read and written, so no
	/// separate destination is needed.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiMirror_8u_C3IR(byte* _0, int _1, IppiSize _2, IppiAxis _3);

	/// <summary>
	/// Releases memory that came from ippiMalloc_8u_C2 or ippiMalloc_8u_C3. Pass the exact pointer
	/// those functions returned, never an address offset into the image.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ippiFree(void* _0);

	/// <summary>
	/// There are no steps here either, so the planes must be packed. For 640x480, Y is 307200 bytes
	/// and each chroma plane is 320x240, which is 76800 bytes, so 460800 bytes of input produce
	/// 921600 bytes of RGB.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiYUV420ToRGB_8u_P3C3(byte** _0, byte* _1, IppiSize _2);

	/// <summary>
	/// This is the copying form of the XOR: source, source step, constant, destination, destination
	/// step and size. Steps are in bytes at four per element, so a 100-wide row needs a step of at
	/// least 400. Applying the same constant twice gives back the original values.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiXorC_32s_C1R(int* _0, int _1, int _2, int* _3, int _4, IppiSize _5);

	/// <summary>
	/// Works like ippiMalloc_8u_C2, but each pixel takes three bytes, so the step written back is
	/// at least width times 3. For example, a 100-pixel row has a step of at least 300. Release the
	/// block with ippiFree.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern byte* ippiMalloc_8u_C3(int _0, int _1, int* _2);

	/// <summary>
	/// This halves both width and height. A 640x480 source gives 320x240, so the destination size
	/// must be half the source size in each direction.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiSampleDownH2V2_JPEG_8u_C1R(byte* _0, int _1, IppiSize _2, byte* _3, int _4, IppiSize _5);

	/// <summary>
	/// This halves the width only. A 640x480 source gives 320x480.
	/// </summary>
	[DllImport("ippi", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern IppStatus ippiSampleDownH2V1_JPEG_8u_C1R(byte* _0, int _1, IppiSize _2, byte* _3, int _4, IppiSize _5);

	/// <summary>
	/// CompareFileTime returns -1 if the first time is earlier, 0 if the two are equal, and 1 if
	/// the first is later.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CompareFileTime(_FILETIME* _0, _FILETIME* _1);

	/// <summary>
	/// Converts to calendar fields without changing the time base, so a UTC FILETIME gives a UTC
	/// SYSTEMTIME. Precision below one millisecond is dropped: a tick count ending in 12345 keeps 1
	/// ms and loses 2345 ticks. Values of 0x8000000000000000 or more make the call fail and return
	/// 0.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int FileTimeToSystemTime(_FILETIME* _0, _SYSTEMTIME* _1);

	/// <summary>
	/// Passing null for the time zone uses the zone currently active on the system.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SystemTimeToTzSpecificLocalTime(_TIME_ZONE_INFORMATION* _0, _SYSTEMTIME* _1, _SYSTEMTIME* _2);

	/// <summary>
	/// This is the inverse of FileTimeToSystemTime. wDayOfWeek is ignored, and fields out of range,
	/// such as month 13 or February 30, make the call return 0.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SystemTimeToFileTime(_SYSTEMTIME* _0, _FILETIME* _1);

	/// <summary>
	/// This is the inverse of SystemTimeToTzSpecificLocalTime, and a null zone again means the
	/// current one. In a zone two hours ahead of UTC, 14:00 local becomes 12:00 UTC. A local time
	/// inside the hour repeated when daylight saving ends has two possible results.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int TzSpecificLocalTimeToSystemTime(_TIME_ZONE_INFORMATION* _0, _SYSTEMTIME* _1, _SYSTEMTIME* _2);

	/// <summary>
	/// A FILETIME counts 100-nanosecond intervals since 1 January 1601 in UTC.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void GetSystemTimeAsFileTime(_FILETIME* _0);

	/// <summary>
	/// This returns 0xFFFFFFFF on failure. Any other value identifies the daylight state, and the
	/// structure is filled in.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetTimeZoneInformation(_TIME_ZONE_INFORMATION* _0);

	/// <summary>
	/// The tagPOINT is passed by address, so the caller supplies a local or a fixed struct. The
	/// one-byte bool tells whether the call reported success.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSClientToScreen(int hVVD, tagPOINT* pPoint);

	/// <summary>
	/// The tagRECT is passed by address. Initialise it first, so that a false result does not leave
	/// uninitialised values to be read.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSGetClientRect(int hVVD, tagRECT* pRect);

	/// <summary>
	/// Same shape as VVDSGetClientRect: the handle plus one tagRECT pointer, with a one-byte bool
	/// result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSGetWindowRect(int hVVD, tagRECT* pRect);

	/// <summary>
	/// All five ints pass by value as plain 32-bit values, with no unit or coordinate conversion by
	/// the marshaller.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSResize(int hVVD, int x, int y, int width, int height);

	/// <summary>
	/// Returns an int rather than a bool, so its meaning has to be read from the value itself; the
	/// U1 rule does not apply here.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VVDSFillWithBlack(int hVVD);

	/// <summary>
	/// The pixel data goes as a raw byte pointer that the marshaller neither copies nor pins, so a
	/// managed array must be fixed for the whole call. Six ints follow by value.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSDrawRGB16(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

	/// <summary>
	/// Same argument list as VVDSDrawRGB16. Only the export differs, so the buffer rules are the
	/// same.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSDrawRGB24(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

	/// <summary>
	/// Again the same argument list: a handle, a raw byte pointer and six ints.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSDrawRGB32(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

	/// <summary>
	/// Same argument list as the RGB draw functions, so the byte pointer must stay fixed here too.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSDrawYV12B(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

	/// <summary>
	/// The functions ending in 2 take two ints first where the others take only hVVD. The second
	/// int sits where VVDSSetVisible and VVDSGetHwnd take an index.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSClientToScreen2(int _0, int _1, tagPOINT* _2);

	/// <summary>
	/// The second int comes before the tagRECT pointer. Swapping the first two arguments compiles
	/// without error, because both are int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSGetClientRect2(int _0, int _1, tagRECT* _2);

	/// <summary>
	/// Same layout as VVDSGetClientRect2: two ints and then a tagRECT pointer that must be fixed.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSGetWindowRect2(int _0, int _1, tagRECT* _2);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VVDSResizeAll(int hVVD);

	/// <summary>
	/// Six ints by value. In a 32-bit stdcall call that is 24 bytes for the callee to pop, so the
	/// count must match the export.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSResize2(int _0, int _1, int _2, int _3, int _4, int _5);

	/// <summary>
	/// Each bool parameter is marshaled as a single byte to match the native one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSSetDrawMode2(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2, [MarshalAs(UnmanagedType.U1)] bool _3);

	/// <summary>
	/// The bool is marshalled as one byte but still takes a full stack slot, so this call pushes
	/// three 4-byte values.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSEnableSkipFrameWhenClipping2(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2);

	/// <summary>
	/// Two ints in and a one-byte bool out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSIsDirectDrawAvailable2(int _0, int _1);

	/// <summary>
	/// Same layout as VVDSEnableSkipFrameWhenClipping2: two ints and a one-byte bool in, a one-byte
	/// bool out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSEnableHardwareAcceleration2(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2);

	/// <summary>
	/// Returns nothing, so whether the change took effect cannot be seen from this call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VVDSSetVisible(int hVVD, int index, [MarshalAs(UnmanagedType.U1)] bool visible);

	/// <summary>
	/// The WindowHandle* returned here is the same type that SetWindowPos, VVDSAdd and
	/// VVDSRemoveByHandle take, so it can be passed to them directly. The marshaller does not wrap
	/// or track it.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern WindowHandle* VVDSGetHwnd(int hVVD, int index);

	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VVDSGetWndCount(int hVVD);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSRemoveAll(int hVVD);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool, just as VVDSRemoveAll does.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSPrepareRemoveAll(int hVVD);

	/// <summary>
	/// Takes the same WindowHandle* type that VVDSAdd accepts and VVDSGetHwnd returns.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VVDSRemoveByHandle(int hVVD, WindowHandle* hWnd);

	/// <summary>
	/// This removes by an int index, whereas VVDSRemoveByHandle removes by window handle.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSRemove(int hVVD, int index);

	/// <summary>
	/// The window handle must stay valid while it is registered. Remove it with VVDSRemoveByHandle
	/// or VVDSRemove.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSAdd(int hVVD, WindowHandle* hWnd);

	/// <summary>
	/// The two bools are marshalled as single bytes, which matches the one-byte native bool.
	/// Without U1 each would go as a 4-byte BOOL.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSSetDrawMode(int hVVD, [MarshalAs(UnmanagedType.U1)] bool showDate, [MarshalAs(UnmanagedType.U1)] bool showOSD);

	/// <summary>
	/// The skip flag crosses as a single byte, and the result is a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSEnableSkipFrameWhenClipping(int hVVD, [MarshalAs(UnmanagedType.U1)] bool skip);

	/// <summary>
	/// Takes only the handle. The one-byte result is the whole answer.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSIsDirectDrawAvailable(int hVVD);

	/// <summary>
	/// The enable flag is a one-byte bool, and so is the result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSEnableHardwareAcceleration(int hVVD, [MarshalAs(UnmanagedType.U1)] bool enable);

	/// <summary>
	/// The parent goes in as a WindowHandle* and the position and size as four ints. The int result
	/// is returned unconverted.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VVDSCreateWindow(int hVVD, WindowHandle* hWndParent, int x, int y, int width, int height);

	/// <summary>
	/// After this returns, the handle value must not be passed to any other VVDS function.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VVDSDelete(int hVVD);

	/// <summary>
	/// Takes no arguments. The returned int is the value that the VVDS functions here take as hVVD.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VVDSCreate();

	/// <summary>
	/// Both arguments are ints by value, and there is no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVCameraLens(int hVLV, int _1);

	/// <summary>
	/// Same shape as VLVCameraLens: the handle and one int, with no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVOsdMenu(int hVLV, int _1);

	/// <summary>
	/// The bool is passed as a single byte, and nothing comes back.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVSetManualMode(int hVLV, [MarshalAs(UnmanagedType.U1)] bool _1);

	/// <summary>
	/// All floats are passed by value as 32-bit values, in stdcall order. The argument count must
	/// match the native export exactly, or the stack is left unbalanced.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVPtzFixedWindowMove(int _0, int _1, int _2, int _3, float _4, float _5, float _6, float _7, float _8, float _9, float _10, float _11, float _12, float _13, float _14, float _15, float _16, float _17, float _18, int _19, int _20);

	/// <summary>
	/// In a 32-bit stdcall call this pushes two ints, three floats and three one-byte bools, each
	/// in a 4-byte slot, which makes 32 bytes.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVPtzAbsoluteMoveWorldCoord(int _0, int _1, float _2, float _3, float _4, [MarshalAs(UnmanagedType.U1)] bool _5, [MarshalAs(UnmanagedType.U1)] bool _6, [MarshalAs(UnmanagedType.U1)] bool _7);

	/// <summary>
	/// Eight ints by value, which is 32 bytes on a 32-bit stdcall stack, with no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVPtzWindowMove(int _0, int _1, int _2, int _3, int _4, int _5, int _6, int _7);

	/// <summary>
	/// One int, three floats and three one-byte bools make seven 4-byte slots, or 28 bytes. This
	/// has one int fewer than VLVPtzAbsoluteMoveWorldCoord.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVPtzAbsoluteMove(int _0, float _1, float _2, float _3, [MarshalAs(UnmanagedType.U1)] bool _4, [MarshalAs(UnmanagedType.U1)] bool _5, [MarshalAs(UnmanagedType.U1)] bool _6);

	/// <summary>
	/// Two ints by value with no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVCallPreset(int _0, int _1);

	/// <summary>
	/// Takes only the handle.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVManualPtzStop(int _0);

	/// <summary>
	/// The byte is an unsigned 8-bit value from 0 to 255. It is widened into a full stack slot for
	/// the call, so values above 255 cannot be expressed.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVManualPtzStart(int _0, byte _1);

	/// <summary>
	/// Takes only the handle, like VLVManualPtzStop.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVJoystickPtzStop(int _0);

	/// <summary>
	/// Three ints follow the handle, all by value.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVJoystickPtzMove(int _0, int _1, int _2, int _3);

	/// <summary>
	/// buffLen is the capacity of buff. Index 0 is the first preset, so valid indexes run below the
	/// preset count.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetPresetName(int hVLV, int index, sbyte* buff, int buffLen);

	/// <summary>
	/// A count of 0 means there is no valid index to pass to VLVGetPresetName.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VLVGetPresetCount(int hVLV);

	/// <summary>
	/// stCameraStatus is passed by address, so its managed layout must match the native structure
	/// byte for byte, and the memory must stay fixed during the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetCameraStatus(int hVLV, stCameraStatus* pCamStat);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVGetManualMode(int hVLV);

	/// <summary>
	/// hasPan, hasTilt and hasZoom are int*, so the callee writes four bytes through each; passing
	/// a bool* there would let it write past a one-byte variable. pan_res is a short*, which takes
	/// two bytes. Each sbyte* buffer is followed by an int, as in the other string readers.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetPtzInfo(int hVLV, int* hasPan, sbyte* panType, int panTypeLen, int* hasTilt, sbyte* tiltType, int tiltTypeLen, int* hasZoom, short* pan_res);

	/// <summary>
	/// Every pointer is written by the callee and must refer to valid storage for the whole call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetPtzPositionEx(int hVLV, float* panPos, float* tiltPos, float* zoomPos, float* focPos, float* aspectRatio, [MarshalAs(UnmanagedType.U1)] bool retainCached);

	/// <summary>
	/// This is the shorter form of VLVGetPtzPositionEx, with three float pointers and no focus or
	/// aspect outputs. Each float* must refer to a fixed 4-byte location.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetPtzPosition(int hVLV, float* panPos, float* tiltPos, float* zoomPos, [MarshalAs(UnmanagedType.U1)] bool retainCached);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVbUseCameraPresets(int hVLV);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVGetCameraUnidirectional(int hVLV);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVGetCameraAbsoluteMode(int hVLV);

	/// <summary>
	/// The buffer is a raw sbyte* followed by an int in the capacity position, so the int must not
	/// exceed the buffer's real size.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VLVGetCameraName(int hVLV, sbyte* buff, int buffLen);

	/// <summary>
	/// Returns an int, passed back unconverted.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VLVGetCameraType(int hVLV);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVbIsConnected(int hVLV);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVClose(int hVLV);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVPrepareClose(int hVLV);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVAbortOpen(int hVLV);

	/// <summary>
	/// Returns an int rather than a bool, so a zero or nonzero test has no meaning fixed by this
	/// declaration.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VLVOpen(int hVLV);

	/// <summary>
	/// The flag crosses as one byte.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVSetGeneralWizardMode(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

	/// <summary>
	/// Two ints by value, with no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VLVSelectPreferedResolution(int hVLV, int index);

	/// <summary>
	/// The string pointers are read as null-terminated ANSI text. They must stay valid for the
	/// duration of the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VLVSetConnectionInfo(int hVLV, [MarshalAs(UnmanagedType.U1)] bool ts, sbyte* serverIP, int serverPort, int camIndex, sbyte* userName, sbyte* pwd);

	/// <summary>
	/// After this returns, the handle value must not be passed to any other VLV function.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VLVDelete(int hVLV);

	/// <summary>
	/// Takes no arguments. The returned int is the value that the VLV functions here take as hVLV.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VLVCreate();

	/// <summary>
	/// Takes only the handle.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVExportStop(int hVPV);

	/// <summary>
	/// The two long arguments are 64-bit values passed by value.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VPVExportStart(int _0, long _1, long _2, sbyte* _3, [MarshalAs(UnmanagedType.U1)] bool _4, [MarshalAs(UnmanagedType.U1)] bool _5, int _6, int _7);

	/// <summary>
	/// The sbyte* is followed by an int, as in the other buffer readers, and the call returns an
	/// int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VPVRequestLogFileDone(int hVPV, sbyte* _1, int _2);

	/// <summary>
	/// The int* must refer to a fixed 4-byte location that the callee may write.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VPVRequestLogFileContinue(int hVPV, int* _1);

	/// <summary>
	/// The long is 64 bits and is followed by an int* for output. In a 32-bit stdcall call that
	/// comes to 16 bytes.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VPVRequestLogFileBegin(int hVPV, long _1, int* _2);

	/// <summary>
	/// Four bytes for the handle, eight for the long, and four each for the pointer, the int and
	/// the one-byte bool make 24 bytes on a 32-bit stdcall stack.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VPVRequestLogFile(int hVPV, long _1, sbyte* _2, int _3, [MarshalAs(UnmanagedType.U1)] bool _4);

	/// <summary>
	/// time is a 64-bit long passed by value. In a 32-bit stdcall call it takes two slots, so this
	/// call pushes 12 bytes.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVSetSyncTime(int hVPV, long time);

	/// <summary>
	/// Takes only the handle.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVSyncStop(int hVPV);

	/// <summary>
	/// Same layout as VPVSetSyncTime: the handle and one 64-bit long.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVSyncStart(int hVPV, long time);

	/// <summary>
	/// The long passes as a full 64-bit value, so a value above 2,147,483,647 keeps its high bits.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVPlaybackAbsolute(int hVPV, long val);

	/// <summary>
	/// Two ints after the handle, and no result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVPlaybackNavigate(int hVPV, int _1, int _2);

	/// <summary>
	/// The buffer and its int capacity come back with no status. A caller cannot tell from the
	/// return whether anything was written, so clear the buffer first.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VPVGetCameraName(int hVPV, sbyte* buff, int buffLen);

	/// <summary>
	/// Returns an int unconverted.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VPVGetCameraType(int hVPV);

	/// <summary>
	/// stServerInfo is also the type that VSCRequestServerInfo fills, so one managed layout has to
	/// match the export for both calls.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VPVGetServerInfo(int hVPV, stServerInfo* serverInfo);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VPVbIsConnected(int hVPV);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VPVClose(int hVPV);

	/// <summary>
	/// Returns an int rather than a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VPVOpen(int hVPV);

	/// <summary>
	/// Takes the same argument list as VLVSetConnectionInfo, so the rules given there for its
	/// strings apply here too.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VPVSetConnectionInfo(int hVPV, [MarshalAs(UnmanagedType.U1)] bool ts, sbyte* serverIP, int serverPort, int camIndex, sbyte* userName, sbyte* pwd);

	/// <summary>
	/// After this returns, the handle value must not be passed to any other VPV function.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VPVDelete(int hVPV);

	/// <summary>
	/// Takes no arguments. The returned int is the value that the VPV functions here take as hVPV.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VPVCreate();

	/// <summary>
	/// Two ints in and an int out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCPtzTourTestStop(int hVSC, int _1);

	/// <summary>
	/// The bool crosses as one byte and the int* must point to a fixed 4-byte location.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCPtzTourTestStart(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2, int _3, int* _4);

	/// <summary>
	/// Three ints and three floats by value, which is 24 bytes on a 32-bit stdcall stack.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCPtzPresetTest(int _0, int _1, int _2, float _3, float _4, float _5);

	/// <summary>
	/// Three ints by value and an int result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCPtzPresetStore(int _0, int _1, int _2);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCTestWatchdog(int hVSC);

	/// <summary>
	/// Both byte pointers are raw addresses that the marshaller neither copies nor pins, so any
	/// managed arrays behind them must be fixed for the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCTestMotionDetector(int hVSC, int _1, [MarshalAs(UnmanagedType.U1)] bool _2, byte* _3, byte* _4);

	/// <summary>
	/// Twenty-two arguments in a 32-bit stdcall call take 88 bytes, because each int, pointer and
	/// one-byte bool fills a 4-byte slot, and the callee pops exactly what the export declares. A
	/// count or order that differs from the export leaves the stack unbalanced.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCChangePtzSettings(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2, int _3, int _4, int _5, int _6, int _7, int _8, int _9, int _10, int _11, int _12, int _13, sbyte* _14, int _15, sbyte* _16, sbyte* _17, int _18, int _19, int _20, int _21);

	/// <summary>
	/// The three one-byte bools alternate with ints, so the argument order has to be kept exactly.
	/// The eight arguments make 32 bytes on a 32-bit stack.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCVideoAdjust(int _0, int _1, [MarshalAs(UnmanagedType.U1)] bool _2, int _3, [MarshalAs(UnmanagedType.U1)] bool _4, int _5, [MarshalAs(UnmanagedType.U1)] bool _6, int _7);

	/// <summary>
	/// The short is a 16-bit value but still fills a 4-byte slot, so the thirteen arguments make 52
	/// bytes on a 32-bit stdcall stack.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCChangeVideoSource(int _0, int _1, int _2, int _3, sbyte* hwProtocol, short _5, sbyte* _6, sbyte* _7, int _8, int _9, int _10, int _11, int _12);

	/// <summary>
	/// One raw sbyte* between ints, with an int result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestCfgFullSave(int _0, sbyte* _1, int _2, int _3);

	/// <summary>
	/// stLicenseInfo is also filled by VSCRequestLicenseInfo, so its managed layout must match the
	/// export for both calls.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgLicenseInfo(int hVSC, stLicenseInfo* licenseInfo);

	/// <summary>
	/// Two int* outputs, each of which must refer to a fixed 4-byte location.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgPorts(int _0, int* _1, int* _2);

	/// <summary>
	/// An int, then a raw sbyte* and an int in the capacity position. The result is a one-byte
	/// bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgVideoSource(int _0, int _1, sbyte* _2, int _3);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCfgVideoSourceCount(int hVSC);

	/// <summary>
	/// A C# bool* points to one byte, which matches the one-byte native bool this output parameter
	/// expects.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgProtocol(int _0, int _1, sbyte* _2, int _3, bool* _4);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCfgProtocolCount(int hVSC);

	/// <summary>
	/// The outputs mix sizes. The int* targets take four bytes each and the short* takes two, so
	/// each variable must have exactly the matching type.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgCalibration(int _0, int _1, sbyte* _2, int _3, int* _4, short* _5, int* _6, int* _7, int* _8);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCfgCalibrationCount(int hVSC);

	/// <summary>
	/// Same argument layout as VSCGetCfgProtocol, including the one-byte bool* output.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgBrand(int _0, int _1, sbyte* _2, int _3, bool* _4);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCfgBrandCount(int hVSC);

	/// <summary>
	/// A raw sbyte* and an int in the capacity position, with a one-byte bool result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCfgFile(int _0, sbyte* _1, int _2);

	/// <summary>
	/// Takes only an int and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCRequestCfgFull(int _0);

	/// <summary>
	/// Takes only an int and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCReleaseCfgAccess(int _0);

	/// <summary>
	/// Same shape as VSCRequestCfgAccess: an int and a one-byte bool in, an int out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCRequestCfgAccessForce(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

	/// <summary>
	/// The flag crosses as one byte, and the int result is returned unconverted.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCRequestCfgAccess(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

	/// <summary>
	/// Same signature as VSCRequestFirstCertificate: a buffer, an int in the capacity position, and
	/// an int* output.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestNextCertificate(int _0, sbyte* _1, int _2, int* _3);

	/// <summary>
	/// The int* must refer to a fixed 4-byte location.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestFirstCertificate(int _0, sbyte* _1, int _2, int* _3);

	/// <summary>
	/// stSupportedRecordRes is passed by address, so its managed layout must match the native
	/// structure and stay fixed for the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestSupportedRecordRes(int _0, int _1, stSupportedRecordRes* _2);

	/// <summary>
	/// One raw sbyte*, so the caller must provide its bytes, including a terminating zero if the
	/// text is read as a C string.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestRemoveOnline(int _0, sbyte* _1);

	/// <summary>
	/// Four sbyte* strings and an int follow the handle, all as raw addresses that must stay valid
	/// through the call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestRemoveByPhone(int _0, sbyte* _1, sbyte* _2, sbyte* _3, sbyte* _4, int _5);

	/// <summary>
	/// Fourteen arguments, eleven of them sbyte*, make 56 bytes on a 32-bit stdcall stack. Each
	/// string pointer must stay valid until the call returns.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestActivateOnline(int _0, sbyte* _1, [MarshalAs(UnmanagedType.U1)] bool _2, sbyte* _3, sbyte* _4, sbyte* _5, sbyte* _6, sbyte* _7, sbyte* _8, sbyte* _9, sbyte* _10, sbyte* _11, sbyte* _12, sbyte* _13);

	/// <summary>
	/// Three raw sbyte* strings after the handle.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestActivateByPhone(int _0, sbyte* _1, sbyte* _2, sbyte* _3);

	/// <summary>
	/// Two ints, two raw sbyte* strings and an int, with an int result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestLicenseUpdate(int _0, int _1, sbyte* _2, sbyte* _3, int _4);

	/// <summary>
	/// Both structure pointers must refer to fixed storage that matches the native layouts.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestLicenseInfo(int _0, stLicenseInfo* _1, stRegInfo* _2);

	/// <summary>
	/// A raw sbyte* followed by an int in the capacity position.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestServerDetails(int _0, sbyte* _1, int _2);

	/// <summary>
	/// Shares the stServerInfo type with VPVGetServerInfo.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int VSCRequestServerInfo(int _0, stServerInfo* _1);

	/// <summary>
	/// stNotificationEvent is passed by address. The one-byte result is the only status.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetLastNotification(int _0, stNotificationEvent* _1);

	/// <summary>
	/// Two ints and a structure pointer, with a one-byte bool result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCameraBandwidth(int _0, int _1, stBandwidthInfo* _2);

	/// <summary>
	/// The result is unsigned. Casting it to int turns values above 2,147,483,647 negative; for
	/// example, 3,000,000,000 becomes -1,294,967,296.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint VSCGetServerBandwidth(int _0);

	/// <summary>
	/// The flag crosses as one byte, and so does the result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VSCEnableBandwidthTransmission(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

	/// <summary>
	/// Each of the four uint* points to a 32-bit location that the callee may write.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetAlarmPinStates(int _0, uint* _1, uint* _2, uint* _3, uint* _4);

	/// <summary>
	/// Three ints and a one-byte bool, with an int result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCSetAlarmPinState(int _0, int _1, int _2, [MarshalAs(UnmanagedType.U1)] bool _3);

	/// <summary>
	/// An int index, then a raw sbyte* and an int in the capacity position.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetAlarmOutputName(int _0, int _1, sbyte* _2, int _3);

	/// <summary>
	/// Same layout as VSCGetAlarmOutputName.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetAlarmInputName(int _0, int _1, sbyte* _2, int _3);

	/// <summary>
	/// Two ints in and an int out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetAlarmOutputType(int _0, int _1);

	/// <summary>
	/// Takes only an int and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetAlarmOutputCount(int _0);

	/// <summary>
	/// Takes only an int and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetAlarmInputCount(int _0);

	/// <summary>
	/// Three ints, a raw sbyte* and an int in the capacity position, with a one-byte bool result.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetPreset(int _0, int _1, int _2, sbyte* _3, int _4);

	/// <summary>
	/// Two ints in and an int out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetPresetCount(int _0, int _1);

	/// <summary>
	/// A uint result. Test bits against unsigned masks, because casting to int flips the sign when
	/// bit 31 is set; 0x80000000 becomes -2147483648.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint VSCGetCameraPermissions(int _0, int _1);

	/// <summary>
	/// Also a uint result, so the same unsigned handling applies.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint VSCGetGlobalPermissions(int _0);

	/// <summary>
	/// Takes only the handle and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetLastEnabledCamera(int hVSC);

	/// <summary>
	/// Two ints in and an int out.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCameraType(int _0, int _1);

	/// <summary>
	/// The three bool* outputs each take one byte and the int* takes four. With two ints, the
	/// buffer and its int, the call pushes eight slots, or 32 bytes, on a 32-bit stdcall stack.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool VSCGetCamera(int _0, int _1, sbyte* _2, int _3, bool* _4, bool* _5, int* _6, bool* _7);

	/// <summary>
	/// Takes only an int and returns an int.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCGetCameraCount(int _0);

	/// <summary>
	/// Takes only the handle and returns a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VSCbIsConnected(int hVSC);

	/// <summary>
	/// Takes only the handle and returns nothing.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void VSCClose(int hVSC);

	/// <summary>
	/// Returns an int rather than a one-byte bool.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCOpen(int hVSC);

	/// <summary>
	/// Each output buffer is paired with its capacity. The capacity must not exceed the real size
	/// of the buffer.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VSCGetConnectionInfo(int hVSC, bool* ts, sbyte* srvIP, int srvIPLen, int* srvPort, sbyte* userName, int userNameLen, sbyte* pwd, int pwdLen);

	/// <summary>
	/// Both bools are one byte wide. The strings are read as null-terminated ANSI text during the
	/// call.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void VSCSetConnectionInfo(int hVSC, [MarshalAs(UnmanagedType.U1)] bool ts, sbyte* serverIP, int serverPort, sbyte* userName, sbyte* pwd, [MarshalAs(UnmanagedType.U1)] bool sysPermissions, [MarshalAs(UnmanagedType.U1)] bool includeTaskbar);

	/// <summary>
	/// After this returns, the handle value must not be passed to any other VSC function.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool VSCDelete(int hVSC);

	/// <summary>
	/// This returns an int handle that the other VSC functions expect. Each handle must be released
	/// once with VSCDelete.
	/// </summary>
	[DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int VSCCreate();
}

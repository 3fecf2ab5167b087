/*
 * Declares the native memory shapes that Module1 points into. Most are opaque fixed-size blocks
 * with no fields, used only as pointer targets whose contents are reached by byte offset. A few
 * have explicit field offsets where the code names fields. The sizes must agree with the offsets
 * the code uses, such as 6244 bytes for CMultiPlaybackViewer and 244 for CVstTime. The empty
 * structs and namespaces hold no data and only provide names.
 */
using System.Runtime.InteropServices;

// Native C++ classes and records of the client, reached by pointer and byte offset (32-bit layout,
// 4-byte pointers). Sizes are those the code's offsets imply; only the fields the code names are declared.

// Object model
[StructLayout(LayoutKind.Sequential, Size = 54932)] public struct CMultiServerInstance { }
/// <summary>
/// RegisterServerCallback reads the SDK handle as the int at +12.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2904)] public struct CServerInstance { }
/// <summary>
/// +68 holds the pointer to this camera's CVstLiveViewer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 204)] public struct CCameraInstance { }
[StructLayout(LayoutKind.Sequential, Size = 1588)] public struct CConnectionManager { }
[StructLayout(LayoutKind.Sequential, Size = 18792)] public struct CStatusManager { }
[StructLayout(LayoutKind.Sequential, Size = 168)] public struct CUserPermissionManager { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CConfigClientSystem { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CConfigSystemBase { }
/// <summary>
/// 2064 plus four position slots of 1044 bytes reaches 6240, and the 4-byte downloader handle
/// completes the 6244.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 6244)] public struct CMultiPlaybackViewer { }
[StructLayout(LayoutKind.Sequential, Size = 588)] public struct CAudioRelay { }
[StructLayout(LayoutKind.Sequential, Size = 60)] public struct CVstObjectList { }
/// <summary>
/// The time zone record at +56 takes 172 bytes, up to +228, and the last pointer slot at +240 ends
/// at 244.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 244)] public struct CVstTime { }
[StructLayout(LayoutKind.Sequential, Size = 48)] public struct CFpsCounter { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct CCpuUsage { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct CLinkedList { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CVstEventLogger2 { }

// SDK wrappers: +4 "library loaded" byte, +8 instance handle
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstSystemConnectionWrapper
{
    /// <summary>
    /// Each offset has two names: isInstanced and m_bLibraryLoaded are the same byte, and nInstance
    /// and m_nHandle the same int, so writing one changes the other.
    /// </summary>
    [FieldOffset(4)] public byte isInstanced;
    [FieldOffset(4)] public bool m_bLibraryLoaded;
    [FieldOffset(8)] public int nInstance;
    [FieldOffset(8)] public int m_nHandle;
}
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstPlaybackViewer
{
    /// <summary>
    /// nInstance is the handle passed to VPVSetCallbacks and VPVDelete.
    /// </summary>
    [FieldOffset(4)] public byte isInstanced;
    [FieldOffset(8)] public int nInstance;
}
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CWrapAudioFilePlayer
{
    [FieldOffset(4)] public bool m_bLibraryLoaded;
    [FieldOffset(8)] public int m_nHandle;
}
/// <summary>
/// The flags at 20 and 21 take one byte each, leaving 22..23 as padding before the int at 24. The
/// three pointers at 28, 32 and 36 are four bytes apart, which fits 4-byte pointers only.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 44)]
public unsafe struct CWatchdogClientWrapper
{
    [FieldOffset(4)] public bool m_bLibraryLoaded;
    [FieldOffset(8)] public int m_nHandle;
    [FieldOffset(12)] public int m_nLastTriggerTick;
    [FieldOffset(16)] public int m_nTriggerInterval;
    [FieldOffset(20)] public bool m_bRegistered;
    [FieldOffset(21)] public bool m_bAutoRetry;
    [FieldOffset(24)] public int m_nRetryCount;
    [FieldOffset(28)] public sbyte* m_pApplicationName;
    [FieldOffset(32)] public sbyte* m_pModuleName;
    [FieldOffset(36)] public sbyte* m_pThreadName;
    [FieldOffset(40)] public int m_nFailureTimeout;
}
/// <summary>
/// These have the same 12-byte shape as the wrappers above; for CVstLiveViewer and
/// CVstJoystickWrapper the code reads the handle as the int at +8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CVstLiveViewer { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CVideoDisplaySystem { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CScreenshotToolsWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct CVstJoystickWrapper { }

// Callback holders and gcroot slots (a GCHandle kept in an int)
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CNotifyCallback { }
/// <summary>
/// Each is four bytes, matching int slots such as the DownloaderHandle at
/// CMultiPlaybackViewer+6240.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CJoystickCallback { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CVideoCallback { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct HandleSlot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct HandleHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct DownloaderHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct NativeHandleSlot { }

// Records
[StructLayout(LayoutKind.Sequential, Size = 776)] public struct stConnectionInfo { }
[StructLayout(LayoutKind.Sequential, Size = 1032)] public struct stServerElement { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct stCameraElement { }
[StructLayout(LayoutKind.Sequential, Size = 256)] public struct NameBuffer256 { }
/// <summary>
/// Sequential layout: four 256-byte buffers cover 0..1023, the ints sit at 1024, 1028 and 1032, and
/// the bools take one byte each at 1036 and 1037. Int alignment pads the total to 1040.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stPlaybackCameraElement
{
    public NameBuffer256 chServerName;
    public NameBuffer256 chAddress;
    public NameBuffer256 chUsername;
    public NameBuffer256 chPassword;
    public int nServerId;
    public int nCamNo;
    public int nPort;
    [MarshalAs(UnmanagedType.U1)] public bool bLocked;
    [MarshalAs(UnmanagedType.U1)] public bool bLocalServer;
}
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct stCameraStatus { }
/// <summary>
/// 514 records of 16 bytes, 8224 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 514 * 16)] public struct stCameraStatusDetails { }
/// <summary>
/// Ten bytes per element, the stride the frame callbacks' pObjectArray steps by.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 10)] public struct stObjectElement { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct stObjectsListV001 { }
[StructLayout(LayoutKind.Sequential, Size = 256)] public struct stServerInfo { }
[StructLayout(LayoutKind.Sequential, Size = 1024)] public struct stNotificationEvent { }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct stBandwidthInfo { }
[StructLayout(LayoutKind.Sequential, Size = 1024)] public struct stLicenseInfo { }
[StructLayout(LayoutKind.Sequential, Size = 1024)] public struct stRegInfo { }
[StructLayout(LayoutKind.Sequential, Size = 256)] public struct stSupportedRecordRes { }
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct stColorRect { }
[StructLayout(LayoutKind.Sequential, Size = 1032)] public struct stCCfgFileServer { }
[StructLayout(LayoutKind.Sequential, Size = 1032)] public struct stCCfgFileGroup { }
[StructLayout(LayoutKind.Sequential, Size = 516)] public struct stCCfgFileGroupServer { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct stCCfgFileGroupCamera { }

// Win32
public struct WindowHandle { }
/// <summary>
/// Declaration order gives offsets 0, 4, 8 and 12.
/// </summary>
public struct tagRECT { public int left, top, right, bottom; }
public struct tagPOINT { public int x, y; }
/// <summary>
/// Eight ushorts make 16 bytes, the size of each of CVstTime's slots at +8 and +24.
/// </summary>
public struct _SYSTEMTIME { public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }
/// <summary>
/// The low half comes first, matching how the long from ToFileTimeUtc lies in memory. At 8 bytes it
/// fits CVstTime's slots at +40 and +48.
/// </summary>
public struct _FILETIME { public uint dwLowDateTime, dwHighDateTime; }
/// <summary>
/// 172 bytes, the room CVstTime gives it from +56 to +228.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 172)] public struct _TIME_ZONE_INFORMATION { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct tagVARIANT { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct BstrWrapper { [StructLayout(LayoutKind.Sequential, Size = 12)] public struct Data_t { } }

// Buffers
[StructLayout(LayoutKind.Sequential, Size = 520)] public struct PathBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 260)] public struct PathBuffer260 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct MessageBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CvMatrix { }
public struct a { [StructLayout(LayoutKind.Sequential, Size = 1)] public struct CharBuffer { } }

// C++/CLI runtime start-up leftovers
public enum __enative_startup_state { __uninitialized, __initializing, __initialized }
namespace RuntimeSupport
{
    /// <summary>
    /// A struct with no fields has size 1 and carries no data.
    /// </summary>
    public struct LanguageSupport { }
    internal class ThisModule { }
    /// <summary>
    /// The State values are 0, 1 and 2 in the order declared.
    /// </summary>
    public struct Progress { public enum State { Before, Started, Done } }
}
namespace Vst.Element { } namespace Vst.VisionLib { } namespace Vst.Diagnostics { } namespace Vst.Configure { }
namespace Vst.Util.UserMsg { } namespace Vst.Util.Task { } namespace Vst.Tools { } namespace Vst.Log { } namespace Vst.PTZ { }
namespace JCS { }

// std::list and runtime library leftovers (MSVC 2005 layouts, reached by offset)
namespace std
{
    /// <summary>
    /// These empty structs can serve as type names or pointer targets, but any content has to be
    /// reached by offset.
    /// </summary>
    public struct NodeList { public struct NodeListIterator { } public struct NodeListConstIterator { } }
    public struct NodeStorage { public struct _Node { } }
    public struct NodeStorageBase { }
    public struct ListContainer { public struct IteratorCursor { } public struct ListHandle { } }
    public struct ListStorageCore { public struct _Node { } }
    public struct ListStorageRoot { } public struct ListStorage { } public struct ListStorageBase { }
    public struct NodeAllocator { } public struct NodeAllocator2 { } public struct NodeDeallocator { }
    public struct NodeLinkAllocator { } public struct AllocatorRef { } public struct SentinelTag { }
    public struct NodeContainer { } public struct NodeContainerBase { }
    public struct _Container_base_aux { } public struct _Iterator_base_aux { } public struct _Aux_cont { }
    public struct _Fac_node { } public struct locale { public struct facet { } }
    public struct logic_error { } public struct runtime_error { } public struct az { public struct sentry { } }
    public struct CharCell { } public struct StringRange { } public struct StringSpan { }
    public struct IteratorBaseHolder { } public struct IteratorBaseAdapter { } public struct bidirectional_iterator_tag { }
    public struct ListIteratorWrapper { } public struct ListIteratorCore { } public struct InputIterator { }
}
namespace cv
{
    /// <summary>
    /// These are also fieldless one-byte structs that carry no data.
    /// </summary>
    public struct Mat { } public struct MatND { } public struct SparseMat { } public struct SparseMatIterator { }
    public struct SparseMatConstIterator { } public struct FileNode { } public struct Point { } public struct PointF { }
    public struct Rect { } public struct Size { } public struct SizeF { } public struct Vector4d { } public struct Vector4dCell { }
    public struct ImageHeader { }
}

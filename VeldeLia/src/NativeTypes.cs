using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native C++ classes of the notification client, reached through pointers at 32-bit byte offsets
// (see Module1.NotifServersAndLists.cs). Only the sizes are declared; the fields are read and written
// by offset.

/// <summary>
/// +4 server count, +8 + n*8 slot {CNotifSingleServerInstance* as int, cached state} x 256,
/// +2056 cached connected count, +2060 cached server count, +2064 semaphore handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2068), NativeCppClass]
public struct CNotifMultiServerInstance { }

/// <summary>
/// +4 connect request, +5 disconnect request, +6 server name (258), +264 stConnectionInfo (776),
/// +1488 system connection handle, +1492 state (1 = connected), +1496 semaphore, +1504 stop event,
/// +1508 thread exited event.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1512), NativeCppClass]
internal struct CNotifSingleServerInstance { }

/// <summary>
/// +2060 active position; position slot at 2064 + nPos * 1044: +0 active, +4 viewer handle,
/// +8 local flag, +9 server name, +265 address, +524 port, +528 camera number, +532 user name,
/// +788 password.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 6240), NativeCppClass]
public struct CMultiPlaybackViewer { }

/// <summary>
/// Same position slots as CMultiPlaybackViewer, each holding a live viewer handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 6240), NativeCppClass]
public struct CMultiLiveViewer { }

/// <summary>
/// +0 dv* (the form's gcroot) as int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
public struct CVideoCallback { }

/// <summary>
/// +0 GCHandle of the NotificationForm as int.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
internal struct dv { }

/// <summary>
/// +4 created flag, +8 video display handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
public struct CVideoDisplaySystem { }

/// <summary>
/// +4 created flag, +8 configuration handle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
public struct CConfigSystemBase { }

/// <summary>
/// CConfigSystemBase with a CMS configuration handle (VCMS*) at +8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
public struct CConfigCmsSystem { }

/// <summary>
/// +8 time block (local SYSTEMTIME, UTC SYSTEMTIME, local FILETIME, UTC FILETIME: 48 bytes),
/// +56 TIME_ZONE_INFORMATION (172), +228/+232/+236/+240 pointers to the four views.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 244), NativeCppClass]
public struct CDorrezoTime { }

[StructLayout(LayoutKind.Sequential, Size = 40), NativeCppClass]
internal struct CLinkedList { }

[StructLayout(LayoutKind.Sequential, Size = 168), NativeCppClass]
internal struct CUserPermissionManager { }

// Vendor SDK records.
[StructLayout(LayoutKind.Sequential, Size = 776), NativeCppClass]
internal struct stConnectionInfo { }

[StructLayout(LayoutKind.Sequential, Size = 1028), NativeCppClass]
internal struct stCmsCfgFileServer { }

/// <summary>
/// +0 UTC time (FILETIME), +8 event bits, +16 sub event, +20 camera 1, +24 camera 2 (-1 none),
/// +28 duration and +32 prebuffer in seconds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
internal struct stNotificationEvent { }

[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
internal struct stServerInfo { }

[StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
internal struct stObjectElement { }

[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
internal struct stCameraStatus { }

[StructLayout(LayoutKind.Sequential, Size = 64), NativeCppClass]
internal struct stBandwidthInfo { }

[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
internal struct stLicenseInfo { }

[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
internal struct stRegInfo { }

[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
internal struct stSupportedRecordRes { }

// Win32.
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
public struct WindowHandle { }

internal struct tagRECT
{
	public int left;
	public int top;
	public int right;
	public int bottom;
}

internal struct tagPOINT
{
	public int x;
	public int y;
}

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct _SYSTEMTIME { }

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct _FILETIME { }

[StructLayout(LayoutKind.Sequential, Size = 172), NativeCppClass]
internal struct _TIME_ZONE_INFORMATION { }

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
internal struct _SECURITY_ATTRIBUTES { }

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct _EXCEPTION_POINTERS { }

[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
internal struct _s__ThrowInfo { }

// Intel IPP.
internal struct IppiSize
{
	public int width;
	public int height;
}

internal struct IppiRect
{
	public int x;
	public int y;
	public int width;
	public int height;
}

internal enum IppStatus
{
	ippStsNoErr = 0
}

internal enum IppiAxis
{
	ippAxsHorizontal = 0,
	ippAxsVertical = 1,
	ippAxsBoth = 2
}

// C++ runtime.
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
internal struct aj { }

[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
internal struct exception { }

internal struct locale
{
	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct facet { }
}

internal static class c
{
	internal static class Progress
	{
		internal enum State
		{
		}
	}
}

namespace std
{
	/// <summary>
	/// list&lt;void*&gt;: +8 node allocator, +12 link allocator, +16 value allocator, +20 head node,
	/// +24 size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
	internal struct dw
	{
		/// <summary>
		/// Iterator: +0 container, +4 node.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
		internal struct dx { }

		[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
		internal struct dy { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
	internal struct eh
	{
		/// <summary>
		/// +0 next, +4 prev, +8 value.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
		internal struct _Node { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct ea { }

	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
	internal struct ef { }

	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
	internal struct eg { }

	[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
	internal struct ei { }

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct ej { }

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct ek { }

	[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
	internal struct el { }

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct em { }

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct en { }

	[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
	internal struct _Aux_cont { }

	[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
	internal struct _Container_base_aux { }

	[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
	internal struct _Iterator_base_aux { }

	[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
	internal struct bidirectional_iterator_tag { }
}

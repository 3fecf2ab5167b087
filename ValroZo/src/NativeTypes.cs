using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native C++ classes and structs of the dialog module. They are only reached through pointers,
// at the 32-bit byte offsets Module1 uses; a name is given only to the fields the code reads by
// name. Sizes are those of the 32-bit build where the code shows them.

// Wrapper of a system connection of the video SDK: loaded flag at +4, SDK handle at +8. The
// configuration forms name the fields bCreated/pSystemConnection, ZoneForm names them
// m_bConnectionOpened/m_nSystemConnection.
[StructLayout(LayoutKind.Explicit, Size = 12), NativeCppClass]
public struct CVstSystemConnectionWrapper
{
    [FieldOffset(4)] public bool bCreated;
    [FieldOffset(4)] public byte m_bConnectionOpened;
    [FieldOffset(8)] public int pSystemConnection;
    [FieldOffset(8)] public int m_nSystemConnection;
}

// Wrapper of a live viewer of the video SDK, same layout (bValid = m_bConnectionOpened,
// pLiveViewer = m_nLiveViewer).
[StructLayout(LayoutKind.Explicit, Size = 12), NativeCppClass]
public struct CVstLiveViewer
{
    [FieldOffset(4)] public bool bValid;
    [FieldOffset(4)] public byte m_bConnectionOpened;
    [FieldOffset(8)] public int pLiveViewer;
    [FieldOffset(8)] public int m_nLiveViewer;
}

// Wrapper of the joystick of the video SDK, same layout.
[StructLayout(LayoutKind.Explicit, Size = 12), NativeCppClass]
public struct CVstJoystickWrapper
{
    [FieldOffset(4)] public bool bValid;
    [FieldOffset(8)] public int pJoystick;
}

// Wrapper of the watchdog client; InitWatchdogClient/PulseWatchdog reach the same fields by offset.
[StructLayout(LayoutKind.Explicit, Size = 44), NativeCppClass]
public struct CWatchdogClientWrapper
{
    [FieldOffset(4)] public bool m_bLibraryLoaded;
    [FieldOffset(8)] public int m_nHandle;
    [FieldOffset(12)] public uint m_nLastTriggerTick;
    [FieldOffset(16)] public uint m_nTriggerInterval;
    [FieldOffset(20)] public bool m_bRegistered;
    [FieldOffset(21)] public bool m_bAutoRetry;
    [FieldOffset(24)] public int m_nRetryCount;
    [FieldOffset(28)] public int m_pApplicationName;
    [FieldOffset(32)] public int m_pModuleName;
    [FieldOffset(36)] public int m_pThreadName;
    [FieldOffset(40)] public uint m_nFailureTimeout;
}

// Video display of the SDK: loaded flag at +4, handle at +8.
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass]
public struct CVideoDisplaySystem { }

// List of fixed-size entries (ConfigCore): element size at +4, entry blocks (an array of
// pointers kept as int) at +8, count at +12, capacity at +16.
[StructLayout(LayoutKind.Explicit, Size = 36), NativeCppClass]
public struct CLinkedList
{
    [FieldOffset(4)] public int ElementSize;
    [FieldOffset(8)] public int m_pEntries;
    [FieldOffset(12)] public int Count;
    [FieldOffset(16)] public int m_nCapacity;
}

// Zones of one camera: +24 CGraphicsGDI*, +28/+29 flags, +32 mode, +36 zone type, +40 mask, +72
// drawing flag.
[StructLayout(LayoutKind.Explicit, Size = 76), NativeCppClass]
public struct CZones
{
    [FieldOffset(72)] public int m_bDrawing;
}

// Server information: version string ("2.7.6") at 0, server name at 32.
[StructLayout(LayoutKind.Sequential, Size = 1024), NativeCppClass]
public unsafe struct stServerInfo
{
    public fixed sbyte Version[32];
    public fixed sbyte Name[256];
}

// Pattern entries; the sizes are the element sizes PatternForm gives each list.
[StructLayout(LayoutKind.Sequential, Size = 336), NativeCppClass]
public unsafe struct stCfgFileProfile { public fixed sbyte acName[256]; }
[StructLayout(LayoutKind.Sequential, Size = 8468), NativeCppClass]
public unsafe struct stCfgTourPattern { public fixed sbyte acName[256]; }
[StructLayout(LayoutKind.Sequential, Size = 1272), NativeCppClass]
public unsafe struct stCfgAlarmPattern { public fixed sbyte acName[256]; }
[StructLayout(LayoutKind.Sequential, Size = 276), NativeCppClass]
public unsafe struct stCfgZonePattern { public fixed sbyte acName[256]; }
[StructLayout(LayoutKind.Sequential, Size = 260), NativeCppClass]
public unsafe struct stCfgFileVideoAdjustPattern { public fixed sbyte acName[256]; }
[StructLayout(LayoutKind.Sequential, Size = 386), NativeCppClass]
public unsafe struct stCfgFileMotionZonePattern { public fixed sbyte acName[256]; }

// FTP settings block; FtpSettingsForm documents the byte map up to the flag at +2080.
[StructLayout(LayoutKind.Sequential, Size = 2084), NativeCppClass]
public struct stCfgFileFtpSettings { }

// One zone of the configuration file: name at 0, zone type at +256, levels at +260..+263,
// pattern at +264, camera at +268, point count at +272, up to 16 points (int x, int y) at +276.
[StructLayout(LayoutKind.Sequential, Size = 404), NativeCppClass]
public struct stCfgFileZone { }

// Object box: colour byte at 0, shorts x1, y1, x2, y2 at 2..8.
[StructLayout(LayoutKind.Sequential, Size = 10), NativeCppClass]
public struct stObjectElement { }

// Display window list: +4 CLinkedList, +40 window count, +60 record of one window, +100/+104
// half-size buffer and its size, +108 semaphore.
[StructLayout(LayoutKind.Sequential, Size = 112), NativeCppClass]
public struct CDisplayWindowList { }

// Error message list: +4 CLinkedList, +40 count, +60 record, +2128 semaphore.
[StructLayout(LayoutKind.Sequential, Size = 2132), NativeCppClass]
public struct CVstErrorMessage { }

// Permissions of the logged-on user: +4 global flags, +8 + 4 * cam camera bits, +136 + cam
// enable bytes (32 cameras).
[StructLayout(LayoutKind.Sequential, Size = 168), NativeCppClass]
public struct CUserPermissionManager { }

// Limits of the configuration: +4, +8, +12 limits (ptz, fixed, record), +16, +20, +24 counts.
[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass]
public struct CConfigServerValidator { }

// Window handle (HWND).
[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass]
public struct NativeWindowHandle { }

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CCallbackHelper { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CConfigServerSystem { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CCryptoTool { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CGraphicObject { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CJoystickCallbackHelper { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CNotifyCallbackHelper { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CVideoCallbackHelper { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CVstMutex { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct CVstObjectList { }
[StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass] public struct MaskOptions { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct PointerBlock { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct hk { }
[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass] public struct NativeRangeHandleG { }
[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass] public struct NativeRangeHandleH { }
[StructLayout(LayoutKind.Sequential, Size = 1), NativeCppClass] public struct NativeRangeHandleS { }

// Zones and their geometry (offsets in Module1).
[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass] public struct CZoneBase { }
[StructLayout(LayoutKind.Sequential, Size = 140), NativeCppClass] public struct CZoneFixedDetection { }
[StructLayout(LayoutKind.Sequential, Size = 140), NativeCppClass] public struct CZoneFixedMask { }
[StructLayout(LayoutKind.Sequential, Size = 196), NativeCppClass] public struct CZoneFixedTransition { }
[StructLayout(LayoutKind.Sequential, Size = 80), NativeCppClass] public struct CZonePtzMask { }
[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass] public struct CZonePtzDimension { }
[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass] public struct CZoneFixedDimension { }
[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass] public struct CZoneFixedDimensionFace { }
[StructLayout(LayoutKind.Sequential, Size = 36), NativeCppClass] public struct CZoneFixedDimensionLicense { }
[StructLayout(LayoutKind.Sequential, Size = 104), NativeCppClass] public struct DetectionState { }
[StructLayout(LayoutKind.Sequential, Size = 156), NativeCppClass] public struct Segment { }
[StructLayout(LayoutKind.Sequential, Size = 44), NativeCppClass] public struct Line2 { }
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] public struct ObjectPoint { }
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] public struct Direction2D { }
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass] public struct Vector3 { }
[StructLayout(LayoutKind.Sequential, Size = 68), NativeCppClass] public struct Matrix4 { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct FloatValue { }
[StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass] public struct MotionState { }
[StructLayout(LayoutKind.Sequential, Size = 792), NativeCppClass] public struct PerspectiveCamera { }
[StructLayout(LayoutKind.Sequential, Size = 68), NativeCppClass] public struct TriangleContext { }
[StructLayout(LayoutKind.Sequential, Size = 108), NativeCppClass] public struct TriangleRecord { }
[StructLayout(LayoutKind.Sequential, Size = 28), NativeCppClass] public struct EdgeRecord { }
[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass] public struct CTriangleIndex { }
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass] public struct VISUObjectType { }

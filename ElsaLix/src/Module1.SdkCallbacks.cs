/*
 * Connects the client's native objects to the video SDK. Each Register method reads an SDK
 * instance handle out of a native object at a fixed byte offset. It then passes the SDK a function
 * pointer made from one of the static delegates, plus a context pointer that the SDK hands back as
 * pContext. The Create methods allocate zeroed wrapper blocks and bind them to new SDK instances.
 * CreateMultiPlaybackViewer builds four playback viewers that share one video callback, and
 * DeleteMultiPlaybackViewer closes the playbacks before tearing the viewers down.
 */
using System;
using System.Runtime.InteropServices;

// Callbacks the client hands to the video SDK: the function pointers of delegates kept alive here for
// the life of the process, registered with the SDK's callback setters.
internal unsafe partial class Module1
{
    /// <summary>
    /// Pointers made from these delegates use StdCall, so the callee pops the arguments; pContext
    /// returns whatever context pointer the matching Register call gave the SDK.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate void NotifyCallbackProc(void* pContext, uint nNotifyType, uint nNotifySubType);

    /// <summary>
    /// bBlackFrame is marshalled as one byte, and pObjectArray points to nObjectCount records of 10
    /// bytes each.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate void LiveVideoCallbackProc(void* pContext, byte* pBuffer, int nWidth, int nHeight, [MarshalAs(UnmanagedType.U1)] bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate void PlaybackVideoCallbackProc(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, stObjectElement* pObjectArray, int nObjectCount);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate void JoystickCallbackProc(void* pContext, int nEvent, int nParam1, int nParam2, int nParam3);

    /// <summary>
    /// The static fields are what keep these delegates reachable.
    /// Marshal.GetFunctionPointerForDelegate does not keep a delegate alive, and the SDK would
    /// otherwise call into a collected delegate's thunk.
    /// </summary>
    private static readonly NotifyCallbackProc s_pServerNotify = OnServerNotify;
    private static readonly NotifyCallbackProc s_pCameraNotify = CameraNotifyCallback;
    private static readonly LiveVideoCallbackProc s_pCameraFrame = CameraFrameCallback;
    private static readonly PlaybackVideoCallbackProc s_pPlaybackFrame = ForwardVideoCallback;
    private static readonly JoystickCallbackProc s_pJoystick = ForwardJoystickEvent;

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VSCSetNotifyCallback(int hVSC, IntPtr pfnNotify, void* pContext);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VLVSetCallbacks(int hVLV, IntPtr pfnVideo, IntPtr pfnNotify, void* pContext);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VPVSetCallbacks(int hVPV, IntPtr pfnVideo, IntPtr pfnNotify, void* pContext, int nPos);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall)]
    public static extern void VJSSetCallback(int hVJS, IntPtr pfn, void* pContext);

    internal static void RegisterServerCallback(CServerInstance* server, CMultiServerInstance* multi)
    {
        // The handle is the int at server+12, but the context is the multi-server object, so
        // server notifications arrive with pContext pointing at CMultiServerInstance rather than
        // at the server.
        VSCSetNotifyCallback(*(int*)((byte*)server + 12), Marshal.GetFunctionPointerForDelegate(s_pServerNotify), multi);
    }

    internal static void RegisterCameraCallbacks(CCameraInstance* camera)
    {
        // There are two hops here: camera+68 holds a CVstLiveViewer pointer, and the int at +8 of
        // that viewer is the handle. Both the frame callback and the notify callback get the
        // camera as their context.
        VLVSetCallbacks(*(int*)((byte*)*(CVstLiveViewer**)((byte*)camera + 68) + 8), Marshal.GetFunctionPointerForDelegate(s_pCameraFrame), Marshal.GetFunctionPointerForDelegate(s_pCameraNotify), camera);
    }

    internal static void RegisterPlaybackCallback(CVstPlaybackViewer* viewer, CVideoCallback* callback, int nPos)
    {
        // No notify callback is registered (IntPtr.Zero); the position index goes to the SDK along
        // with the callback object as context.
        VPVSetCallbacks(viewer->nInstance, Marshal.GetFunctionPointerForDelegate(s_pPlaybackFrame), IntPtr.Zero, callback, nPos);
    }

    internal static void RegisterJoystickCallback(CVstJoystickWrapper* joystick, CJoystickCallback* callback)
    {
        VJSSetCallback(*(int*)((byte*)joystick + 8), Marshal.GetFunctionPointerForDelegate(s_pJoystick), callback);
    }

    internal static CVideoDisplaySystem* CreateVideoDisplaySystem()
    {
        // The block is zeroed so the flag at +4 and the handle at +8 start clear before
        // InitWrapper receives the handle that VVDSCreate returns.
        CVideoDisplaySystem* b = (CVideoDisplaySystem*)@new(12u);
        memset(b, 0, 12u);
        InitWrapper(b, VVDSCreate());
        return b;
    }

    internal static CScreenshotToolsWrapper* CreateScreenshotTools()
    {
        CScreenshotToolsWrapper* b = (CScreenshotToolsWrapper*)@new(12u);
        memset(b, 0, 12u);
        InitWrapper(b, VSMCreate());
        return b;
    }

    internal static CMultiPlaybackViewer* CreateMultiPlaybackViewer(CVideoCallback* callback)
    {
        // The block is 6244 bytes: four 1044-byte position slots from +2064 end at 6240, where the
        // 4-byte downloader handle sits.
        CMultiPlaybackViewer* b = (CMultiPlaybackViewer*)@new(6244u);
        memset(b, 0, 6244u);
        // Each position's viewer pointer is stored as an int at slot+4; for position 2 that is
        // 2064 + 2*1044 + 4 = 4156, which holds only with 4-byte pointers.
        for (int d = 0; d < 4; d++) {
            CVstPlaybackViewer* viewer = (CVstPlaybackViewer*)@new(12u);
            memset(viewer, 0, 12u);
            InitWrapper(viewer, VPVCreate());
            RegisterPlaybackCallback(viewer, callback, d);
            *(int*)((byte*)b + 2064 + d * 1044 + 4) = (int)viewer;
        }
        AllocDownloaderHandle((DownloaderHandle*)((byte*)b + 6240));
        SetDownloaderTarget((DownloaderHandle*)((byte*)b + 6240), new CLogFileDownloader());
        return b;
    }

    internal static void DeleteMultiPlaybackViewer(CMultiPlaybackViewer* b)
    {
        // Playbacks are closed while the viewer instances still exist, before any SDK instance is
        // deleted.
        CloseAllPlaybacks(b);
        for (int d = 0; d < 4; d++) {
            CVstPlaybackViewer* viewer = (CVstPlaybackViewer*)*(int*)((byte*)b + 2064 + d * 1044 + 4);
            VPVDelete(viewer->nInstance);
            delete(viewer);
        }
        // The target may be null, so Dispose is guarded, but the handle itself is freed either way
        // before the block is deleted.
        if (GetDownloaderTarget((DownloaderHandle*)((byte*)b + 6240)) != null)
            GetDownloaderTarget((DownloaderHandle*)((byte*)b + 6240)).Dispose();
        FreeDownloaderHandle((DownloaderHandle*)((byte*)b + 6240));
        delete(b);
    }
}

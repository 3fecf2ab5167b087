/*
 * Manages SDK handles for the system connection and the live viewer, copies camera permissions
 * into fixed slots of a permission manager, and draws rectangle outlines into RGB24 buffers. Each
 * Construct call stores a validity flag beside its handle, and the matching Destruct call releases
 * the handle only while that flag is set. The rectangle drawers pull both corners into the frame
 * and pass them to the line drawers. Frame drawers forward a frame to the native display only when
 * the display's loaded byte is set. The downsamplers build half-height frames by copying every
 * second row, and the DllImport declarations bind the native entry points.
 */
using System;
using System.Runtime.InteropServices;

// Native functions of the dialog module that the other Module1 files call: memory blocks,
// captions, SDK wrapper construction, the display drawers and the float constants of the zones.
internal unsafe partial class Module1
{
    internal static float FLOAT_EPSILON = 1.0E-5f;

    // Constants of the zone classes; each group holds four unit inputs, their scaled values and
    // atan(1), cot(1), tan(1) (filled by the Scale*/Init* functions).
    internal static float ud, uf, uh, uk, un, up, ur, ut, uu, uv, uw;
    /// <summary>
    /// ahl is aho doubled, ahj is ahp tripled, ahh is ahq times five and ahe is ahn tripled, while
    /// ahb, agz and agx receive atan(1) ≈ 0.7854, cot(1) ≈ 0.6421 and tan(1) ≈ 1.5574. Static
    /// floats start at 0, so each input must be set before its scaling function runs.
    /// </summary>
    internal static float agx, agz, ahb, ahe, ahh, ahj, ahl, ahn, aho, ahp, ahq;
    /// <summary>
    /// The same layout applies here. aix = aja * 2, aiv = ajb * 3, ait = ajc * 5 and aiq = aiz * 3,
    /// and ain, ail and aij hold atan(1), cot(1) and tan(1).
    /// </summary>
    internal static float aij, ail, ain, aiq, ait, aiv, aix, aiz, aja, ajb, ajc;
    /// <summary>
    /// The mask group follows the same layout. akd = akg * 2, akb = akh * 3, ajz = aki * 5 and ajw
    /// = akf * 3, and ajt, ajr and ajp hold atan(1), cot(1) and tan(1).
    /// </summary>
    internal static float ajp, ajr, ajt, ajw, ajz, akb, akd, akf, akg, akh, aki;
    internal static float ZoneBaseUnitA, ZoneBaseUnitB, ZoneBaseUnitC, ZoneBaseUnitD, ZoneBaseDoubled, ZoneBaseTripledA, ZoneBaseQuintupled, ZoneBaseTripledB, ZoneBaseQuarterPi, ZoneBaseCotOne, ZoneBaseTanOne;
    internal static float DetectionUnitA, DetectionUnitB, DetectionUnitC, DetectionUnitD, DetectionDoubled, DetectionTripledA, DetectionQuintupled, DetectionTripledB, DetectionQuarterPi, DetectionCotOne, DetectionTanOne;
    internal static float DimensionUnitA, DimensionUnitB, DimensionUnitC, DimensionUnitD, DimensionDoubled, DimensionTripledA, DimensionQuintupled, DimensionTripledB, DimensionQuarterPi, DimensionCotOne, DimensionTanOne;
    internal static float DimensionFaceUnitA, DimensionFaceUnitB, DimensionFaceUnitC, DimensionFaceUnitD, DimensionFaceDoubled, DimensionFaceTripledA, DimensionFaceQuintupled, DimensionFaceTripledB, DimensionFaceQuarterPi, DimensionFaceCotOne, DimensionFaceTanOne;
    internal static float DimensionLicenseUnitA, DimensionLicenseUnitB, DimensionLicenseUnitC, DimensionLicenseUnitD, DimensionLicenseDoubled, DimensionLicenseTripledA, DimensionLicenseQuintupled, DimensionLicenseTripledB, DimensionLicenseQuarterPi, DimensionLicenseCotOne, DimensionLicenseTanOne;
    internal static float MaskUnitA, MaskUnitB, MaskUnitC, MaskUnitD, MaskDoubled, MaskTripledA, MaskQuintupled, MaskTripledB, MaskQuarterPi, MaskCotOne, MaskTanOne;

    /// <summary>
    /// Blocks from here are returned through FreeBlock, so allocation and release use the matching
    /// native new and delete pair.
    /// </summary>
    internal static void* AllocateBuffer(uint nSize)
    {
        return @new(nSize);
    }

    internal static void FreeBlock(void* pBlock)
    {
        delete(pBlock);
    }

    /// <summary>
    /// Creates the SDK system connection; the wrapper is marked created only when the SDK hands
    /// out a handle.
    /// </summary>
    internal static void ConstructSystemConnection(CVstSystemConnectionWrapper* pWrapper)
    {
        pWrapper->pSystemConnection = VSCCreate();
        // A zero handle leaves bCreated false, so a later DestructSystemConnection skips VSCDelete
        // entirely.
        pWrapper->bCreated = pWrapper->pSystemConnection != 0;
    }

    internal static void DestructSystemConnection(CVstSystemConnectionWrapper* pWrapper)
    {
        // Because of this guard, a destruct after a failed create, or a second destruct, does
        // nothing. Zeroing the handle and the flag leaves the wrapper in the same state as a
        // failed create.
        if (pWrapper->bCreated)
        {
            VSCDelete(pWrapper->pSystemConnection);
            pWrapper->bCreated = false;
            pWrapper->pSystemConnection = 0;
        }
    }

    internal static void ConstructLiveViewer(CVstLiveViewer* pWrapper)
    {
        pWrapper->pLiveViewer = VLVCreate();
        pWrapper->bValid = pWrapper->pLiveViewer != 0;
    }

    internal static void DestructLiveViewer(CVstLiveViewer* pWrapper)
    {
        if (pWrapper->bValid)
        {
            // The viewer is closed and then deleted through the same handle, and only afterwards
            // are the flag and the handle cleared.
            VLVClose(pWrapper->pLiveViewer);
            VLVDelete(pWrapper->pLiveViewer);
            pWrapper->bValid = false;
            pWrapper->pLiveViewer = 0;
        }
    }

    /// <summary>
    /// Fills the permission manager from the SDK: global flags at +4, camera bits at +8 + 4 * cam,
    /// enable bytes at +136 + cam for the cameras the server has.
    /// </summary>
    internal static void LoadUserPermissions(CUserPermissionManager* pMgr, int hVSC, int nCamCount)
    {
        *(int*)((byte*)pMgr + 4) = (int)VSCGetGlobalPermissions(hVSC);
        // The loop covers a fixed 32 slots whatever nCamCount is. With nCamCount = 3, slots 0 to 2
        // get SDK bits and an enable byte of 1, and slots 3 to 31 get 0. Cameras beyond 32 are
        // ignored. The int slots end at offset 136, where the enable bytes begin.
        for (int i = 0; i < 32; i++)
        {
            *(int*)((byte*)pMgr + 8 + i * 4) = (i < nCamCount) ? (int)VSCGetCameraPermissions(hVSC, i) : 0;
            *((byte*)pMgr + 136 + i) = (byte)((i < nCamCount) ? 1 : 0);
        }
    }

    internal static void DrawThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b)
    {
        // Both corners are pulled into the frame before the four sides are drawn.
        if (x1 < 0) x1 = 0;
        if (y1 < 0) y1 = 0;
        if (x2 >= width) x2 = width - 1;
        if (y2 >= height) y2 = height - 1;
        // This second set of clamps covers a box lying wholly off one side. With width 640, x1 =
        // 700 and x2 = 800, x2 first becomes 639 and then x1 becomes 639, so a one-pixel column is
        // drawn at the right edge. The clamps do not swap corners, so x1 > x2 reaches the line
        // drawers unchanged.
        if (x2 < 0) x2 = 0;
        if (y2 < 0) y2 = 0;
        if (x1 >= width) x1 = width - 1;
        if (y1 >= height) y1 = height - 1;
        DrawVerticalLineRGB24(pRgb, width, height, x1, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2, y1, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2, r, g, b);
    }

    internal static void DrawDoubleThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r, byte g, byte b)
    {
        if (x1 < 0) x1 = 0;
        if (y1 < 0) y1 = 0;
        if (x2 >= width) x2 = width - 1;
        if (y2 >= height) y2 = height - 1;
        if (x2 < 0) x2 = 0;
        if (y2 < 0) y2 = 0;
        if (x1 >= width) x1 = width - 1;
        if (y1 >= height) y1 = height - 1;
        // Each side is drawn twice, the second line one pixel inward, giving a two-pixel outline.
        DrawVerticalLineRGB24(pRgb, width, height, x1, y1, y2, r, g, b);
        // For a box from x1 = 10 to x2 = 20, the vertical lines fall at columns 10, 11, 19 and 20,
        // and the horizontal lines likewise fall at y1, y1 + 1, y2 - 1 and y2.
        DrawVerticalLineRGB24(pRgb, width, height, x1 + 1, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2 - 1, y1, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1 + 1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2 - 1, r, g, b);
    }

    // Display of a frame in a video display of the SDK (loaded flag at +4, handle at +8).

    internal static void DrawRgb16Frame(CVideoDisplaySystem* pDisplay, byte* pFrame, int width, int height, int x, int y, int w, int h)
    {
        // When the loaded byte is 0, the frame is dropped with no signal. In all four drawers the
        // native return value is discarded.
        if (*((byte*)pDisplay + 4) != 0)
            VVDSDrawRGB16(*(int*)((byte*)pDisplay + 8), pFrame, width, height, x, y, w, h);
    }

    internal static void DrawRgb24Frame(CVideoDisplaySystem* pDisplay, byte* pFrame, int width, int height, int x, int y, int w, int h)
    {
        if (*((byte*)pDisplay + 4) != 0)
            VVDSDrawRGB24(*(int*)((byte*)pDisplay + 8), pFrame, width, height, x, y, w, h);
    }

    internal static void DrawRgb32Frame(CVideoDisplaySystem* pDisplay, byte* pFrame, int width, int height, int x, int y, int w, int h)
    {
        if (*((byte*)pDisplay + 4) != 0)
            VVDSDrawRGB32(*(int*)((byte*)pDisplay + 8), pFrame, width, height, x, y, w, h);
    }

    internal static void DrawYv12Frame(CVideoDisplaySystem* pDisplay, byte* pFrame, int width, int height, int x, int y, int w, int h)
    {
        if (*((byte*)pDisplay + 4) != 0)
            VVDSDrawYV12B(*(int*)((byte*)pDisplay + 8), pFrame, width, height, x, y, w, h);
    }

    // Half-height copies: every second row of the frame.

    private static void CopyEverySecondRow(byte* pSrc, byte* pDst, int nRowBytes, int height)
    {
        // Source row 2y goes to destination row y, so an odd height drops the last row. For
        // example, height 5 copies source rows 0 and 2 and skips row 4. The destination must hold
        // height / 2 rows of nRowBytes each.
        for (int y = 0; y < height / 2; y++)
            Buffer.MemoryCopy(pSrc + (y * 2) * nRowBytes, pDst + y * nRowBytes, nRowBytes, nRowBytes);
    }

    /// <summary>
    /// The destination arrives as an int and is cast to a pointer, so it carries a 32-bit address.
    /// </summary>
    internal static void Rgb16Downsample12(byte* pSrc, int pDst, int width, int height)
    {
        // Two bytes per pixel are used, so width 640 gives rows of 1280 bytes. The 24- and 32-bit
        // versions use 3 and 4 bytes per pixel.
        CopyEverySecondRow(pSrc, (byte*)pDst, width * 2, height);
    }

    internal static void Rgb24Downsample12(byte* pSrc, int pDst, int width, int height)
    {
        CopyEverySecondRow(pSrc, (byte*)pDst, width * 3, height);
    }

    internal static void Rgb32Downsample12(byte* pSrc, int pDst, int width, int height)
    {
        CopyEverySecondRow(pSrc, (byte*)pDst, width * 4, height);
    }

    /// <summary>
    /// YV12: the Y plane, then the two quarter-size chroma planes, each halved in height.
    /// </summary>
    internal static void Downsample12(byte* pSrc, int pDst, int width, int height, [MarshalAs(UnmanagedType.U1)] bool bYV12)
    {
        byte* pOut = (byte*)pDst;
        CopyEverySecondRow(pSrc, pOut, width, height);
        // With width 640 and height 480, the Y pass copies 240 rows of 640 bytes, and the chroma
        // source starts at byte 307200. The output chroma starts at 153600.
        byte* pChroma = pSrc + width * height;
        pOut += width * (height / 2);
        for (int plane = 0; plane < 2; plane++)
        {
            CopyEverySecondRow(pChroma, pOut, width / 2, height / 2);
            // Each chroma plane in the source is 320 × 240, which is 76800 bytes, and its output
            // is 120 rows, which is 38400 bytes. The whole output is therefore 230400 bytes, half
            // of the 460800-byte source.
            pChroma += (width / 2) * (height / 2);
            pOut += (width / 2) * (height / 4);
        }
    }

    /// <summary>
    /// Hands the full frame to the recorder at +92; the configuration forms keep no recorder.
    /// </summary>
    internal static void SendFrameToRecorder(CDisplayWindowList* _this, sbyte* pFrame, uint width, uint height, uint x, uint y, uint w, uint h, uint recorder)
    {
    }

    /// <summary>
    /// Each import below uses stdcall and SetLastError, so Marshal.GetLastWin32Error can read the
    /// code the native call set. Native handles travel as int.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSDrawRGB16(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSDrawRGB24(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSDrawRGB32(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSDrawYV12B(int hVVD, byte* _1, int _2, int _3, int _4, int _5, int _6, int _7);

    /// <summary>
    /// Both the returned bool and retainCached are marshalled as a single byte. The three float
    /// pointers must point to writable storage for the pan, tilt and zoom results.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVGetPtzPosition(int hVLV, float* panPos, float* tiltPos, float* zoomPos, [MarshalAs(UnmanagedType.U1)] bool retainCached);

    /// <summary>
    /// The callbacks are raw function pointers plus an untyped context. If these pointers come from
    /// managed delegates, the delegates must stay reachable for as long as the viewer may call
    /// them.
    /// </summary>
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetCallbacks(int hVLV, System.IntPtr pfnVideo, System.IntPtr pfnNotify, void* pContext);
}

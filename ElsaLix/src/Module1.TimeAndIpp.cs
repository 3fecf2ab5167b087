/*
 * Reads and writes CVstTime blocks and playback position slots by raw byte offset, and implements
 * the pixel routines of the frame pipeline in managed code. CreateVstTime points the block's
 * pointer slots at its own fields and seeds it with the current UTC time. The time helpers convert
 * to 64-bit FILETIME counts in 100 ns units to do millisecond arithmetic. The pixel helpers share
 * a few private kernels: ResizePlane for nearest-neighbour scaling, FlipRows for vertical flips,
 * and RgbToPlanar, PlanarToRgb and PackedToRgb for integer colour conversion, with Clamp bounding
 * each result to 0..255.
 */
using System;
using System.Runtime.InteropServices;

// CVstTime construction and the dorrezo_time_* calls of the playback window; the own IPP wrapper layer
// and the colour conversions the pixel helpers (Module1.PixelFormats.cs to Module1.ResizeCropDraw.cs)
// call, done in managed code.
internal unsafe partial class Module1
{
    #region CVstTime (+8 local / +24 UTC SYSTEMTIME, +40 local / +48 UTC FILETIME, +56 time zone, +228..240 pointers to them)

    internal static CVstTime* CreateVstTime()
    {
        // The pointers at +228..240 hold absolute addresses inside this same block, so a byte-wise
        // copy of the block would still point at the old one; the (int) casts assume 4-byte
        // pointers.
        CVstTime* b = (CVstTime*)@new(244u);
        memset(b, 0, 244u);
        *(int*)((int)b + 228) = (int)b + 8;
        *(int*)((int)b + 232) = (int)b + 24;
        *(int*)((int)b + 236) = (int)b + 40;
        *(int*)((int)b + 240) = (int)b + 48;
        GetTimeZoneInformation((_TIME_ZONE_INFORMATION*)((int)b + 56));
        // ToFileTimeUtc counts 100 ns ticks since 1601, the FILETIME scale, and on little-endian
        // x86 the long's low half comes first, so its address can serve as a _FILETIME*.
        long nNow = DateTime.UtcNow.ToFileTimeUtc();
        SetUtcTimeFromFileTime(b, (_FILETIME*)&nNow);
        return b;
    }

    internal static long GetUtcFileTime(CVstTime* b)
    {
        _FILETIME ft;
        GetUtcFileTime(b, &ft);
        // dwLowDateTime is a uint, so OR-ing it into the shifted high half does not sign-extend.
        return ((long)ft.dwHighDateTime << 32) | ft.dwLowDateTime;
    }

    internal static void dorrezo_time_add_msec(CVstTime* b, long nMilliSec)
    {
        _FILETIME ft;
        // One millisecond is 10,000 FILETIME units: adding 1500 ms adds 15,000,000, and a negative
        // value moves the time back.
        long nTime = GetUtcFileTime(b) + nMilliSec * 10000L;
        ft.dwLowDateTime = (uint)nTime;
        ft.dwHighDateTime = (uint)(nTime >> 32);
        SetUtcTimeFromFileTime(b, &ft);
    }

    internal static long dorrezo_time_get_diff_msec(CVstTime* b, CVstTime* pFrom)
    {
        // Integer division truncates toward zero, so a difference of 25,000 units gives 2 ms and
        // -25,000 gives -2.
        return (GetUtcFileTime(b) - GetUtcFileTime(pFrom)) / 10000L;
    }

    /// <summary>
    /// All seven getters read the SYSTEMTIME at +8, the local one, so they report local calendar
    /// fields rather than UTC ones.
    /// </summary>
    internal static int dorrezo_time_get_year(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wYear; }
    internal static int dorrezo_time_get_month(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wMonth; }
    internal static int dorrezo_time_get_mday(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wDay; }
    internal static int dorrezo_time_get_hour(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wHour; }
    internal static int dorrezo_time_get_min(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wMinute; }
    internal static int dorrezo_time_get_sec(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wSecond; }
    internal static int dorrezo_time_get_msec(CVstTime* b) { return ((_SYSTEMTIME*)((int)b + 8))->wMilliseconds; }

    #endregion

    #region Playback positions (+2064 + pos*1044: +0 active, +4 viewer, +8 local, +9 name, +265 address, +524 port, +528 camera, +532 user, +788 password)

    internal static void OpenPositionConnection(CMultiPlaybackViewer* b, int nPos, bool bLocalServer, sbyte* pServerName, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        if (!IsValidPosition(b, nPos))
            return;
        // The slot for nPos 1 starts at 2064 + 1044 = 3108, so its server name is at 3117.
        byte* p = (byte*)b + 2064 + nPos * 1044;
        *(p + 8) = (byte)(bLocalServer ? 1 : 0);
        strcpy_s((sbyte*)(p + 9), 256u, pServerName);
        strcpy_s((sbyte*)(p + 265), 256u, pAddress);
        *(int*)(p + 524) = nPort;
        *(int*)(p + 528) = nCamNo;
        strcpy_s((sbyte*)(p + 532), 256u, pUsername);
        // Each string field is the 256 bytes given to strcpy_s (9..264, 265..520, 532..787,
        // 788..1043). The active byte at +0 is set only after every field has been written.
        strcpy_s((sbyte*)(p + 788), 256u, pPassword);
        *p = 1;
    }

    #endregion

    #region Pixel work (YV12: Y, then V, then U planes; YV12b: Y, U, V)

    private static void ResizePlane(byte* pDst, byte* pSrc, int nSrcW, int nSrcH, int nDstW, int nDstH, int nPixel)
    {
        // Destination row y takes source row y*nSrcH/nDstH, and column x takes x*nSrcW/nDstW,
        // truncated; when halving a 640-wide plane, x=10 reads column 20. Rows in both buffers are
        // packed with no padding.
        for (int y = 0; y < nDstH; y++) {
            byte* s = pSrc + (y * nSrcH / nDstH) * nSrcW * nPixel;
            for (int x = 0; x < nDstW; x++)
                for (int c = 0; c < nPixel; c++)
                    *pDst++ = s[(x * nSrcW / nDstW) * nPixel + c];
        }
    }

    private static void ResizeYV12Planes(byte* pDst, byte* pSrc, int nW, int nH, double dX, double dY, bool bSwapUV)
    {
        // Sizes truncate, so 704 × 0.5 gives 352. The chroma planes use halved sizes and are a
        // quarter of the luma plane each, so an odd width loses a column.
        int nDstW = (int)(nW * dX), nDstH = (int)(nH * dY);
        ResizePlane(pDst, pSrc, nW, nH, nDstW, nDstH, 1);
        byte* pSrc1 = pSrc + nW * nH, pSrc2 = pSrc1 + nW * nH / 4;
        byte* pDst1 = pDst + nDstW * nDstH, pDst2 = pDst1 + nDstW * nDstH / 4;
        // With bSwapUV, the first source chroma plane lands in the second destination slot and the
        // second in the first, which reorders Y,V,U as Y,U,V.
        ResizePlane(bSwapUV ? pDst2 : pDst1, pSrc1, nW / 2, nH / 2, nDstW / 2, nDstH / 2, 1);
        ResizePlane(bSwapUV ? pDst1 : pDst2, pSrc2, nW / 2, nH / 2, nDstW / 2, nDstH / 2, 1);
    }

    internal static void ippResizeYV12(byte* pDst, byte* pSrc, int nW, int nH, double dX, double dY) { ResizeYV12Planes(pDst, pSrc, nW, nH, dX, dY, false); }
    internal static void ippResizeYV12b(byte* pDst, byte* pSrc, int nW, int nH, double dX, double dY) { ResizeYV12Planes(pDst, pSrc, nW, nH, dX, dY, false); }
    internal static void ippResizeRgb24(byte* pDst, byte* pSrc, int nW, int nH, double dX, double dY) { ResizePlane(pDst, pSrc, nW, nH, (int)(nW * dX), (int)(nH * dY), 3); }
    /// <summary>
    /// At scale 1.0 ResizePlane copies straight through, so this call only reorders the chroma
    /// planes.
    /// </summary>
    internal static void ippYV12ToYV12b(byte* pDst, byte* pSrc, int nW, int nH) { ResizeYV12Planes(pDst, pSrc, nW, nH, 1.0, 1.0, true); }

    internal static void ippYV12ToYV12bGrayscale(byte* pDst, byte* pSrc, int nW, int nH)
    {
        memcpy(pDst, pSrc, (uint)(nW * nH));
        // The two chroma planes together take nW*nH/2 bytes, and 128 is zero chroma, which gives a
        // grey picture.
        memset(pDst + nW * nH, 128, (uint)(nW * nH / 2));
    }

    internal static void ippYV12ToYV12b(byte* pBuf, int nW, int nH)
    {
        byte* p1 = pBuf + nW * nH, p2 = p1 + nW * nH / 4;
        // Swaps the two quarter-size chroma planes in place, so running it twice restores the
        // buffer.
        for (int i = 0; i < nW * nH / 4; i++) {
            byte t = p1[i]; p1[i] = p2[i]; p2[i] = t;
        }
    }

    internal static void ippYV12ToYV12bGrayscale(byte* pBuf, int nW, int nH)
    {
        memset(pBuf + nW * nH, 128, (uint)(nW * nH / 2));
    }

    internal static void ippRgb24ToBgr24(byte* pBuf, int nW, int nH, int nReserved)
    {
        // Passing one buffer as both source and destination works because each pixel's byte 0 is
        // saved in r before it is overwritten.
        ippRgb24ToBgr24(pBuf, pBuf, nW, nH);
    }

    internal static void ippYV16toYV12(byte* pDst, byte* pSrc, int nW, int nH)
    {
        // Luma is copied whole, and each 4:2:2 chroma plane (nW/2 by nH) keeps only its even rows.
        // At 720×576 the second source plane starts at 414720 + 207360 = 622080, and its
        // destination at 414720 + 103680 = 518400.
        memcpy(pDst, pSrc, (uint)(nW * nH));
        for (int p = 0; p < 2; p++) {
            byte* s = pSrc + nW * nH + p * (nW / 2) * nH;
            byte* d = pDst + nW * nH + p * (nW / 2) * (nH / 2);
            for (int y = 0; y < nH / 2; y++)
                memcpy(d + y * (nW / 2), s + 2 * y * (nW / 2), (uint)(nW / 2));
        }
    }

    private static void FlipRows(byte* pDst, byte* pSrc, int nStride, int nRows)
    {
        // A one-row buffer on the stack lets pDst equal pSrc. (nRows+1)/2 passes swap row y with
        // row nRows-1-y, and with an odd row count the middle row is copied onto itself.
        byte* pTmp = stackalloc byte[nStride];
        for (int y = 0; y < (nRows + 1) / 2; y++) {
            byte* a = pSrc + y * nStride, b = pSrc + (nRows - 1 - y) * nStride;
            memcpy(pTmp, a, (uint)nStride);
            memcpy(pDst + y * nStride, b, (uint)nStride);
            memcpy(pDst + (nRows - 1 - y) * nStride, pTmp, (uint)nStride);
        }
    }

    internal static void ippFlipRgb24(byte* pDst, byte* pSrc, int nW, int nH) { FlipRows(pDst, pSrc, nW * 3, nH); }
    internal static void ippFlipRgb24(byte* pBuf, int nW, int nH) { FlipRows(pBuf, pBuf, nW * 3, nH); }

    internal static void ippFlipYV12(byte* pBuf, int nW, int nH)
    {
        FlipRows(pBuf, pBuf, nW, nH);
        // The chroma planes are nW/2 by nH/2 at nW*nH and nW*nH*5/4, and each is flipped on its
        // own.
        FlipRows(pBuf + nW * nH, pBuf + nW * nH, nW / 2, nH / 2);
        FlipRows(pBuf + nW * nH * 5 / 4, pBuf + nW * nH * 5 / 4, nW / 2, nH / 2);
    }

    internal static void ippRgb24ToBgr24(byte* pDst, byte* pSrc, int nW, int nH)
    {
        for (int i = 0; i < nW * nH; i++) {
            byte r = pSrc[i * 3];
            pDst[i * 3 + 1] = pSrc[i * 3 + 1];
            pDst[i * 3] = pSrc[i * 3 + 2];
            pDst[i * 3 + 2] = r;
        }
    }

    private static byte Clamp(int v) { return (byte)(v < 0 ? 0 : (v > 255 ? 255 : v)); }

    /// <summary>
    /// BT.601 RGB24 (nBgr: B first) to planar 4:2:0; bUFirst puts U before V (YV12b).
    /// </summary>
    private static void RgbToPlanar(byte* pDst, byte* pRgb, int nW, int nH, bool bBgr, bool bUFirst)
    {
        // Chroma is taken from the top-left pixel of each 2×2 block (even x and even y), not
        // averaged. With bUFirst false the planes come out Y, V, U.
        byte* pY = pDst, pP1 = pDst + nW * nH, pP2 = pP1 + nW * nH / 4;
        for (int y = 0; y < nH; y++)
            for (int x = 0; x < nW; x++) {
                byte* s = pRgb + (y * nW + x) * 3;
                int r = bBgr ? s[2] : s[0], g = s[1], b = bBgr ? s[0] : s[2];
                // Addition binds tighter than >>, so this computes (sum + 128) >> 8. White gives
                // 56228 >> 8 = 219, plus 16 is 235, and black gives 16.
                pY[y * nW + x] = Clamp((66 * r + 129 * g + 25 * b + 128 >> 8) + 16);
                if ((x & 1) == 0 && (y & 1) == 0) {
                    byte u = Clamp((-38 * r - 74 * g + 112 * b + 128 >> 8) + 128);
                    byte v = Clamp((112 * r - 94 * g - 18 * b + 128 >> 8) + 128);
                    int i = (y / 2) * (nW / 2) + x / 2;
                    pP1[i] = bUFirst ? u : v;
                    pP2[i] = bUFirst ? v : u;
                }
            }
    }

    internal static void IppRgb24toYV12(byte* pDst, byte* pRgb, int nW, int nH) { RgbToPlanar(pDst, pRgb, nW, nH, false, false); }
    internal static void IppRgb24toYV12b(byte* pDst, byte* pRgb, int nW, int nH) { RgbToPlanar(pDst, pRgb, nW, nH, false, true); }
    internal static void IppBgr24toYV12b(byte* pDst, byte* pBgr, int nW, int nH) { RgbToPlanar(pDst, pBgr, nW, nH, true, true); }

    /// <summary>
    /// Planar YUV (chroma nChromaRows rows of nW/2) to RGB24 (B first when bBgr); bReverse flips vertically.
    /// </summary>
    private static void PlanarToRgb(byte* pRgb, byte* pY, byte* pU, byte* pV, int nW, int nH, int nChromaDivY, bool bReverse, int nBytes)
    {
        for (int y = 0; y < nH; y++)
            for (int x = 0; x < nW; x++) {
                // c scales luma by 298/256, so Y=235 with neutral chroma gives (219*298 + 128) >>
                // 8 = 255. nChromaDivY is 2 for 4:2:0 input and 1 for 4:2:2, and it selects the
                // chroma row.
                int c = (pY[y * nW + x] - 16) * 298, i = (y / nChromaDivY) * (nW / 2) + x / 2;
                int d = pU[i] - 128, e = pV[i] - 128;
                byte r = Clamp(c + 409 * e + 128 >> 8), g = Clamp(c - 100 * d - 208 * e + 128 >> 8), b = Clamp(c + 516 * d + 128 >> 8);
                byte* o = pRgb + ((bReverse ? nH - 1 - y : y) * nW + x) * nBytes;
                // Two-byte output is RGB565 (5 bits of red at the top, 6 of green, 5 of blue), so
                // white becomes 0xFFFF. Otherwise the bytes go blue, green, red, plus a zero
                // fourth byte for 4-byte output.
                if (nBytes == 2) {
                    *(ushort*)o = (ushort)((r >> 3) << 11 | (g >> 2) << 5 | b >> 3);
                } else {
                    o[0] = b; o[1] = g; o[2] = r;
                    if (nBytes == 4) o[3] = 0;
                }
            }
    }

    /// <summary>
    /// YV12 stores V before U, so U is passed from nW*nH*5/4 and V from nW*nH. The YV16 variants
    /// use nW*nH*3/2 and nW*nH, because each 4:2:2 chroma plane is nW*nH/2 bytes.
    /// </summary>
    internal static void IppYV12toRgb24(byte* pRgb, byte* pYV12, int nW, int nH) { PlanarToRgb(pRgb, pYV12, pYV12 + nW * nH * 5 / 4, pYV12 + nW * nH, nW, nH, 2, false, 3); }
    internal static void IppYV16toRgb24(byte* pRgb, byte* pYV16, int nW, int nH) { PlanarToRgb(pRgb, pYV16, pYV16 + nW * nH * 3 / 2, pYV16 + nW * nH, nW, nH, 1, false, 3); }
    internal static void IppYV16toRgb24Reverse(byte* pRgb, byte* pYV16, int nW, int nH) { PlanarToRgb(pRgb, pYV16, pYV16 + nW * nH * 3 / 2, pYV16 + nW * nH, nW, nH, 1, true, 3); }

    /// <summary>
    /// The caller passes each plane pointer, so the plane order is settled before these calls.
    /// </summary>
    internal static void YV12toRgb16Conversion(byte* pY, byte* pU, byte* pV, int nW, int nH, byte* pRgb, int* pTable) { PlanarToRgb(pRgb, pY, pU, pV, nW, nH, 2, false, 2); }
    internal static void YV12btoRgb16Conversion(byte* pY, byte* pU, byte* pV, int nW, int nH, byte* pRgb, int* pTable) { PlanarToRgb(pRgb, pY, pU, pV, nW, nH, 2, false, 2); }
    internal static void YV12btoRgb24Conversion(byte* pY, byte* pU, byte* pV, int nW, int nH, byte* pRgb, int* pTable) { PlanarToRgb(pRgb, pY, pU, pV, nW, nH, 2, false, 3); }

    /// <summary>
    /// Packed 4:2:2 (YUY2: Y0 U Y1 V; UYVY: U Y0 V Y1) to RGB16/RGB24.
    /// </summary>
    private static void PackedToRgb(byte* pSrc, int nW, int nH, byte* pRgb, bool bUyvy, int nBytes)
    {
        for (int i = 0; i < nW * nH; i++) {
            // Each pixel pair shares four bytes: pixel 5 reads from byte 8, and its odd index
            // picks Y at s[2] for YUY2 or s[3] for UYVY. Rows are taken as packed with no padding.
            byte* s = pSrc + (i & ~1) * 2;
            int yv = bUyvy ? s[(i & 1) * 2 + 1] : s[(i & 1) * 2], u = bUyvy ? s[0] : s[1], v = bUyvy ? s[2] : s[3];
            int c = (yv - 16) * 298, d = u - 128, e = v - 128;
            byte r = Clamp(c + 409 * e + 128 >> 8), g = Clamp(c - 100 * d - 208 * e + 128 >> 8), b = Clamp(c + 516 * d + 128 >> 8);
            byte* o = pRgb + i * nBytes;
            if (nBytes == 2)
                *(ushort*)o = (ushort)((r >> 3) << 11 | (g >> 2) << 5 | b >> 3);
            else {
                o[0] = b; o[1] = g; o[2] = r;
            }
        }
    }

    internal static void YUY2toRgb16Conversion(byte* pSrc, int nW, int nH, byte* pRgb, int* pTable) { PackedToRgb(pSrc, nW, nH, pRgb, false, 2); }
    internal static void YUY2toRgb24Conversion(byte* pSrc, int nW, int nH, byte* pRgb, int* pTable) { PackedToRgb(pSrc, nW, nH, pRgb, false, 3); }
    internal static void UYVYtoRgb16Conversion(byte* pSrc, int nW, int nH, byte* pRgb, int* pTable) { PackedToRgb(pSrc, nW, nH, pRgb, true, 2); }
    internal static void UYVYtoRgb24Conversion(byte* pSrc, int nW, int nH, byte* pRgb, int* pTable) { PackedToRgb(pSrc, nW, nH, pRgb, true, 3); }

    /// <summary>
    /// Outline of an object box (x1, y1, x2, y2) in an RGB24 frame, in the colour of its type;
    /// the double variant draws a second outline inside the first.
    /// </summary>
    internal static void DrawThinObjectInRGB24(byte* pFrame, int nW, int nH, short x1, short y1, short x2, short y2, byte nType)
    {
        // Odd types get 0x00FF00 and even types 0xFF0000. SetRgbPixel writes the low byte first,
        // so odd types set byte 1 of each pixel and even types byte 2.
        int nColor = (nType & 1) != 0 ? 0x00FF00 : 0xFF0000;
        // The loops clamp to the frame, and SetRgbPixel's bounds check drops edges lying outside
        // it. If x1 > x2 the horizontal loop draws nothing, and likewise for y.
        for (int x = Math.Max(0, (int)x1); x <= Math.Min(nW - 1, (int)x2); x++) {
            SetRgbPixel(pFrame, nW, nH, x, y1, nColor);
            SetRgbPixel(pFrame, nW, nH, x, y2, nColor);
        }
        for (int y = Math.Max(0, (int)y1); y <= Math.Min(nH - 1, (int)y2); y++) {
            SetRgbPixel(pFrame, nW, nH, x1, y, nColor);
            SetRgbPixel(pFrame, nW, nH, x2, y, nColor);
        }
    }

    internal static void DrawDoubleThinObjectInRGB24(byte* pFrame, int nW, int nH, short x1, short y1, short x2, short y2, byte nType)
    {
        DrawThinObjectInRGB24(pFrame, nW, nH, x1, y1, x2, y2, nType);
        // The inner box sits one pixel in from each side of the outer one.
        DrawThinObjectInRGB24(pFrame, nW, nH, (short)(x1 + 1), (short)(y1 + 1), (short)(x2 - 1), (short)(y2 - 1), nType);
    }

    private static void SetRgbPixel(byte* pFrame, int nW, int nH, int x, int y, int nColor)
    {
        if (x < 0 || y < 0 || x >= nW || y >= nH)
            return;
        byte* p = pFrame + (y * nW + x) * 3;
        p[0] = (byte)nColor; p[1] = (byte)(nColor >> 8); p[2] = (byte)(nColor >> 16);
    }

    #endregion
}

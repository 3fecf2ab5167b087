/* Stand-in for Intel IPP (ippi/ipps, colour conversion and JPEG sampling DLLs) on Linux/Mono: only the
 * functions the suite declares, doing the pixel work in plain C with IPP's semantics (steps in bytes, IppiSize
 * and IppiRect passed by value, IppStatus 0 = ippStsNoErr, negative = error). */
#include <stdlib.h>
#include <string.h>

#if defined(__i386__)
#define IPPAPI __attribute__((stdcall))
#else
#define IPPAPI
#endif
typedef unsigned char Ipp8u;
typedef struct { int width, height; } IppiSize;
typedef struct { int x, y, width, height; } IppiRect;
enum { ippStsNoErr = 0, ippStsSizeErr = -6, ippStsNullPtrErr = -8 };
enum { ippAxsHorizontal = 0, ippAxsVertical = 1, ippAxsBoth = 2 };
enum { IPPI_INTER_NN = 1 };

static Ipp8u Clip(int v) { return (Ipp8u)(v < 0 ? 0 : v > 255 ? 255 : v); }
static int BadSize(IppiSize s) { return s.width <= 0 || s.height <= 0; }

/* ---------------------------------------------------------------- memory (rows aligned to 32 bytes) */

IPPAPI Ipp8u *ippsMalloc_8u(int len) { void *p = NULL; return len > 0 && posix_memalign(&p, 32, len) == 0 ? p : NULL; }
IPPAPI void ippsFree(void *p) { free(p); }

static Ipp8u *ImageMalloc(int width, int height, int nBytesPerPixel, int *pStep)
{
    int step = (width * nBytesPerPixel + 31) & ~31;
    void *p = NULL;
    if (width <= 0 || height <= 0 || posix_memalign(&p, 32, (size_t)step * height) != 0) return NULL;
    *pStep = step;
    return p;
}
IPPAPI Ipp8u *ippiMalloc_8u_C2(int width, int height, int *pStep) { return ImageMalloc(width, height, 2, pStep); }
IPPAPI Ipp8u *ippiMalloc_8u_C3(int width, int height, int *pStep) { return ImageMalloc(width, height, 3, pStep); }
IPPAPI void ippiFree(void *p) { free(p); }

/* ---------------------------------------------------------------- mirror, channel swap, xor */

static int Mirror(const Ipp8u *pSrc, int srcStep, Ipp8u *pDst, int dstStep, IppiSize roi, int axis, int nCh)
{
    int y, x, c, rowBytes = roi.width * nCh;
    Ipp8u *copy;
    if (pSrc == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    /* a copy of the source first, so the in-place forms read nothing already overwritten */
    copy = malloc((size_t)rowBytes * roi.height);
    for (y = 0; y < roi.height; y++) memcpy(copy + (size_t)y * rowBytes, pSrc + (size_t)y * srcStep, rowBytes);
    for (y = 0; y < roi.height; y++)
    {
        const Ipp8u *s = copy + (size_t)(axis == ippAxsVertical ? y : roi.height - 1 - y) * rowBytes;
        Ipp8u *d = pDst + (size_t)y * dstStep;
        if (axis == ippAxsHorizontal)
            memcpy(d, s, rowBytes);
        else
            for (x = 0; x < roi.width; x++)
                for (c = 0; c < nCh; c++) d[x * nCh + c] = s[(roi.width - 1 - x) * nCh + c];
    }
    free(copy);
    return ippStsNoErr;
}
IPPAPI int ippiMirror_8u_C1R(const Ipp8u *s, int ss, Ipp8u *d, int ds, IppiSize roi, int axis) { return Mirror(s, ss, d, ds, roi, axis, 1); }
IPPAPI int ippiMirror_8u_C3R(const Ipp8u *s, int ss, Ipp8u *d, int ds, IppiSize roi, int axis) { return Mirror(s, ss, d, ds, roi, axis, 3); }
IPPAPI int ippiMirror_8u_C1IR(Ipp8u *p, int step, IppiSize roi, int axis) { return Mirror(p, step, p, step, roi, axis, 1); }
IPPAPI int ippiMirror_8u_C3IR(Ipp8u *p, int step, IppiSize roi, int axis) { return Mirror(p, step, p, step, roi, axis, 3); }

IPPAPI int ippiSwapChannels_8u_C3R(const Ipp8u *pSrc, int srcStep, Ipp8u *pDst, int dstStep, IppiSize roi,
                                   const int dstOrder[3])
{
    int x, y;
    if (pSrc == NULL || pDst == NULL || dstOrder == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    for (y = 0; y < roi.height; y++)
    {
        const Ipp8u *s = pSrc + (size_t)y * srcStep;
        Ipp8u *d = pDst + (size_t)y * dstStep;
        for (x = 0; x < roi.width; x++, s += 3, d += 3)
        {
            Ipp8u p0 = s[dstOrder[0]], p1 = s[dstOrder[1]], p2 = s[dstOrder[2]];
            d[0] = p0; d[1] = p1; d[2] = p2;
        }
    }
    return ippStsNoErr;
}
IPPAPI int ippiSwapChannels_8u_C3IR(Ipp8u *p, int step, IppiSize roi, const int dstOrder[3])
{
    return ippiSwapChannels_8u_C3R(p, step, p, step, roi, dstOrder);
}

IPPAPI int ippiXorC_32s_C1R(const int *pSrc, int srcStep, int value, int *pDst, int dstStep, IppiSize roi)
{
    int x, y;
    if (pSrc == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    for (y = 0; y < roi.height; y++)
    {
        const int *s = (const int *)((const Ipp8u *)pSrc + (size_t)y * srcStep);
        int *d = (int *)((Ipp8u *)pDst + (size_t)y * dstStep);
        for (x = 0; x < roi.width; x++) d[x] = s[x] ^ value;
    }
    return ippStsNoErr;
}
IPPAPI int ippiXorC_32s_C1IR(int value, int *p, int step, IppiSize roi) { return ippiXorC_32s_C1R(p, step, value, p, step, roi); }

/* ---------------------------------------------------------------- colour conversions (IPP's YUV: PAL coefficients) */

static void YuvToRgb(int Y, int U, int V, Ipp8u *d)
{
    U -= 128; V -= 128;
    d[0] = Clip(Y + (1140 * V) / 1000);
    d[1] = Clip(Y - (394 * U + 581 * V) / 1000);
    d[2] = Clip(Y + (2032 * U) / 1000);
}

/* planar Y, U, V (chroma half width; full height for 4:2:2, half height for 4:2:0) to packed RGB, no padding */
static int YuvPlanarToRgb(const Ipp8u *const pSrc[3], Ipp8u *pDst, IppiSize size, int bHalfHeight)
{
    int x, y, cw = size.width / 2;
    if (pSrc == NULL || pSrc[0] == NULL || pSrc[1] == NULL || pSrc[2] == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(size)) return ippStsSizeErr;
    for (y = 0; y < size.height; y++)
    {
        int cy = bHalfHeight ? y / 2 : y;
        for (x = 0; x < size.width; x++)
            YuvToRgb(pSrc[0][(size_t)y * size.width + x], pSrc[1][(size_t)cy * cw + x / 2], pSrc[2][(size_t)cy * cw + x / 2],
                     pDst + ((size_t)y * size.width + x) * 3);
    }
    return ippStsNoErr;
}
IPPAPI int ippiYUV422ToRGB_8u_P3C3(const Ipp8u *const pSrc[3], Ipp8u *pDst, IppiSize size) { return YuvPlanarToRgb(pSrc, pDst, size, 0); }
IPPAPI int ippiYUV420ToRGB_8u_P3C3(const Ipp8u *const pSrc[3], Ipp8u *pDst, IppiSize size) { return YuvPlanarToRgb(pSrc, pDst, size, 1); }

/* packed RGB to packed YUY2 (Y0 U Y1 V), chroma averaged over each pixel pair */
IPPAPI int ippiRGBToYUV422_8u_C3C2R(const Ipp8u *pSrc, int srcStep, Ipp8u *pDst, int dstStep, IppiSize roi)
{
    int x, y;
    if (pSrc == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    for (y = 0; y < roi.height; y++)
    {
        const Ipp8u *s = pSrc + (size_t)y * srcStep;
        Ipp8u *d = pDst + (size_t)y * dstStep;
        for (x = 0; x + 1 < roi.width + 1; x += 2)
        {
            const Ipp8u *a = s + x * 3, *b = (x + 1 < roi.width) ? a + 3 : a;
            int Ya = (299 * a[0] + 587 * a[1] + 114 * a[2]) / 1000, Yb = (299 * b[0] + 587 * b[1] + 114 * b[2]) / 1000;
            int Bm = (a[2] + b[2]) / 2, Rm = (a[0] + b[0]) / 2, Ym = (Ya + Yb) / 2;
            d[x * 2] = Clip(Ya);
            d[x * 2 + 1] = Clip((492 * (Bm - Ym)) / 1000 + 128);
            if (x + 1 < roi.width) d[x * 2 + 2] = Clip(Yb);
            d[x * 2 + 3] = Clip((877 * (Rm - Ym)) / 1000 + 128);
        }
    }
    return ippStsNoErr;
}

/* planar 4:2:2 to planar 4:2:0: luma copied, chroma rows averaged in pairs */
IPPAPI int ippiYCbCr422ToYCbCr420_8u_P3R(const Ipp8u *pSrc[3], int srcStep[3], Ipp8u *pDst[3], int dstStep[3], IppiSize roi)
{
    int x, y, p;
    if (pSrc == NULL || pDst == NULL || srcStep == NULL || dstStep == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    for (y = 0; y < roi.height; y++)
        memcpy(pDst[0] + (size_t)y * dstStep[0], pSrc[0] + (size_t)y * srcStep[0], roi.width);
    for (p = 1; p < 3; p++)
        for (y = 0; y < roi.height / 2; y++)
        {
            const Ipp8u *a = pSrc[p] + (size_t)(2 * y) * srcStep[p], *b = a + srcStep[p];
            Ipp8u *d = pDst[p] + (size_t)y * dstStep[p];
            for (x = 0; x < roi.width / 2; x++) d[x] = (Ipp8u)((a[x] + b[x] + 1) / 2);
        }
    return ippStsNoErr;
}

/* packed YUY2 (Y0 Cb Y1 Cr) to planes Y, Cr, Cb of 4:2:0 (YV12 order) */
IPPAPI int ippiYCbCr422ToYCrCb420_8u_C2P3R(const Ipp8u *pSrc, int srcStep, Ipp8u *pDst[3], int dstStep[3], IppiSize roi)
{
    int x, y;
    if (pSrc == NULL || pDst == NULL || dstStep == NULL) return ippStsNullPtrErr;
    if (BadSize(roi)) return ippStsSizeErr;
    for (y = 0; y < roi.height; y++)
    {
        const Ipp8u *s = pSrc + (size_t)y * srcStep;
        Ipp8u *d = pDst[0] + (size_t)y * dstStep[0];
        for (x = 0; x < roi.width; x++) d[x] = s[x * 2];
    }
    for (y = 0; y < roi.height / 2; y++)
    {
        const Ipp8u *a = pSrc + (size_t)(2 * y) * srcStep, *b = a + srcStep;
        Ipp8u *cr = pDst[1] + (size_t)y * dstStep[1], *cb = pDst[2] + (size_t)y * dstStep[2];
        for (x = 0; x < roi.width / 2; x++)
        {
            cb[x] = (Ipp8u)((a[x * 4 + 1] + b[x * 4 + 1] + 1) / 2);
            cr[x] = (Ipp8u)((a[x * 4 + 3] + b[x * 4 + 3] + 1) / 2);
        }
    }
    return ippStsNoErr;
}

/* ---------------------------------------------------------------- JPEG down-sampling (2x2 and 2x1 box filters) */

static int SampleDown(const Ipp8u *pSrc, int srcStep, IppiSize srcRoi, Ipp8u *pDst, int dstStep, IppiSize dstRoi, int bV2)
{
    int x, y;
    if (pSrc == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(srcRoi) || BadSize(dstRoi)) return ippStsSizeErr;
    for (y = 0; y < dstRoi.height; y++)
    {
        const Ipp8u *a = pSrc + (size_t)(bV2 ? 2 * y : y) * srcStep, *b = bV2 ? a + srcStep : a;
        Ipp8u *d = pDst + (size_t)y * dstStep;
        for (x = 0; x < dstRoi.width; x++)
            d[x] = bV2 ? (Ipp8u)((a[2 * x] + a[2 * x + 1] + b[2 * x] + b[2 * x + 1] + 1 + (x & 1)) / 4)
                       : (Ipp8u)((a[2 * x] + a[2 * x + 1] + (x & 1)) / 2);
    }
    return ippStsNoErr;
}
IPPAPI int ippiSampleDownH2V2_JPEG_8u_C1R(const Ipp8u *s, int ss, IppiSize sr, Ipp8u *d, int ds, IppiSize dr) { return SampleDown(s, ss, sr, d, ds, dr, 1); }
IPPAPI int ippiSampleDownH2V1_JPEG_8u_C1R(const Ipp8u *s, int ss, IppiSize sr, Ipp8u *d, int ds, IppiSize dr) { return SampleDown(s, ss, sr, d, ds, dr, 0); }

/* ---------------------------------------------------------------- resize */

IPPAPI int ippiResizeGetBufSize(IppiRect srcRoi, IppiRect dstRoi, int nChannel, int interpolation, int *pSize)
{
    if (pSize == NULL) return ippStsNullPtrErr;
    *pSize = 64;   /* this resize needs no scratch memory */
    return ippStsNoErr;
}

/* dst(x, y) = src((x - xShift) / xFactor, (y - yShift) / yFactor), nearest neighbour or bilinear; points up to one
 * pixel outside the source ROI take its edge */
static int ResizeSqrPixel(const Ipp8u *pSrc, IppiSize srcSize, int srcStep, IppiRect srcRoi, Ipp8u *pDst, int dstStep,
                          IppiRect dstRoi, double xFactor, double yFactor, double xShift, double yShift, int interpolation,
                          int nCh)
{
    int x, y, c, x0 = srcRoi.x, y0 = srcRoi.y, x1, y1;
    if (pSrc == NULL || pDst == NULL) return ippStsNullPtrErr;
    if (BadSize(srcSize) || srcRoi.width <= 0 || srcRoi.height <= 0 || dstRoi.width <= 0 || dstRoi.height <= 0 ||
        xFactor <= 0 || yFactor <= 0)
        return ippStsSizeErr;
    x1 = (srcRoi.x + srcRoi.width < srcSize.width ? srcRoi.x + srcRoi.width : srcSize.width) - 1;
    y1 = (srcRoi.y + srcRoi.height < srcSize.height ? srcRoi.y + srcRoi.height : srcSize.height) - 1;
    for (y = dstRoi.y; y < dstRoi.y + dstRoi.height; y++)
    {
        double sy = (y - yShift) / yFactor;
        if (sy < y0 - 1 || sy > y1 + 1) continue;
        if (sy < y0) sy = y0;
        if (sy > y1) sy = y1;
        for (x = dstRoi.x; x < dstRoi.x + dstRoi.width; x++)
        {
            double sx = (x - xShift) / xFactor;
            Ipp8u *d = pDst + (size_t)y * dstStep + (size_t)x * nCh;
            if (sx < x0 - 1 || sx > x1 + 1) continue;
            if (sx < x0) sx = x0;
            if (sx > x1) sx = x1;
            if (interpolation == IPPI_INTER_NN)
            {
                const Ipp8u *s = pSrc + (size_t)(int)(sy + 0.5) * srcStep + (size_t)(int)(sx + 0.5) * nCh;
                for (c = 0; c < nCh; c++) d[c] = s[c];
            }
            else
            {
                int ix = (int)sx, iy = (int)sy, jx = ix < x1 ? ix + 1 : ix, jy = iy < y1 ? iy + 1 : iy;
                double fx = sx - ix, fy = sy - iy;
                const Ipp8u *r0 = pSrc + (size_t)iy * srcStep, *r1 = pSrc + (size_t)jy * srcStep;
                for (c = 0; c < nCh; c++)
                {
                    double top = r0[ix * nCh + c] + (r0[jx * nCh + c] - r0[ix * nCh + c]) * fx;
                    double bot = r1[ix * nCh + c] + (r1[jx * nCh + c] - r1[ix * nCh + c]) * fx;
                    d[c] = Clip((int)(top + (bot - top) * fy + 0.5));
                }
            }
        }
    }
    return ippStsNoErr;
}

IPPAPI int ippiResizeSqrPixel_8u_C1R(const Ipp8u *pSrc, IppiSize srcSize, int srcStep, IppiRect srcRoi, Ipp8u *pDst,
                                     int dstStep, IppiRect dstRoi, double xFactor, double yFactor, double xShift,
                                     double yShift, int interpolation, Ipp8u *pBuffer)
{
    return ResizeSqrPixel(pSrc, srcSize, srcStep, srcRoi, pDst, dstStep, dstRoi, xFactor, yFactor, xShift, yShift,
                          interpolation, 1);
}

IPPAPI int ippiResizeSqrPixel_8u_C3R(const Ipp8u *pSrc, IppiSize srcSize, int srcStep, IppiRect srcRoi, Ipp8u *pDst,
                                     int dstStep, IppiRect dstRoi, double xFactor, double yFactor, double xShift,
                                     double yShift, int interpolation, Ipp8u *pBuffer)
{
    return ResizeSqrPixel(pSrc, srcSize, srcStep, srcRoi, pDst, dstStep, dstRoi, xFactor, yFactor, xShift, yShift,
                          interpolation, 3);
}

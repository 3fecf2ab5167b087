/*
 * Converts, crops, resizes and draws on raw video frames held in unmanaged buffers reached through
 * byte pointers. Packed RGB frames become UYVY through a caller-supplied block of lookup tables.
 * Planar YV12-style frames become gray RGB24 using only their luma plane. The crop routines copy
 * fixed windows row by row, and some also drop alternate rows or double pixels; the resize
 * routines work out scale ratios and hand the work to external routines. Rectangle drawing either
 * clamps its corners or passes them straight to line routines that clip each line themselves. No
 * method checks buffer lengths, so callers must supply buffers that match the stated or implied
 * dimensions.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads a bottom-up 32-bit BGRx frame and writes top-down UYVY, four bytes per pixel pair.
    /// pTable holds nine 256-entry int tables (Y, U and V contributions from R, G and B), followed
    /// by the clip tables.
    /// </summary>
    internal static void Rgb32toUYVYConversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
        int r1;
        int g1;
        int b1;
        int r2;
        int g2;
        int b2;
        int y;
        int u;
        int v;
        int w;
        int h;
        var pYFromR = pTable;
        var pYFromG = pYFromR + 256;
        var pYFromB = pYFromG + 256;
        var pUFromR = pYFromB + 256;
        var pUFromG = pUFromR + 256;
        var pUFromB = pUFromG + 256;
        var pVFromR = pUFromB + 256;
        var pVFromG = pVFromR + 256;
        var pVFromB = pVFromG + 256;
        // The Y clip table starts 320 entries into the clip area, so indices down to -320 stay
        // inside the table block. Each clip table is 1024 entries long.
        var pYClip = ((uint*)(pVFromB + 256)) + 320;
        var pUClip = pYClip + 1024;
        var pVClip = pUClip + 1024;

        // Starts at the last source row, so the first output row comes from the bottom of the RGB
        // buffer.
        rgb = (rgb + ((height - 1) * (width * 4)));
        h = 0;
        while (h < height)
        {
            w = 0;
            // Pixels are taken in pairs sharing one U and one V, so width is assumed to be even.
            while (w < width)
            {
                b1 = *(rgb + 0);
                g1 = *(rgb + 1);
                r1 = *(rgb + 2);
                rgb = (rgb + 4);
                b2 = *(rgb + 0);
                g2 = *(rgb + 1);
                r2 = *(rgb + 2);
                rgb = (rgb + 4);
                // The six contributions from both pixels are summed and halved, which gives the
                // pair's average chroma. Dividing by 32768 then turns the fixed-point sum into a
                // clip-table index; C# division truncates toward zero for negative sums.
                u = (pUFromR[r1] + pUFromG[g1] + pUFromB[b1] + pUFromR[r2] + pUFromG[g2] + pUFromB[b2]) / 2;
                *yuv = (byte)pUClip[u / 32768];
                yuv = (yuv + 1);
                y = pYFromR[r1] + pYFromG[g1] + pYFromB[b1];
                *yuv = (byte)pYClip[y / 32768];
                yuv = (yuv + 1);
                v = (pVFromR[r1] + pVFromG[g1] + pVFromB[b1] + pVFromR[r2] + pVFromG[g2] + pVFromB[b2]) / 2;
                *yuv = (byte)pVClip[v / 32768];
                yuv = (yuv + 1);
                y = pYFromR[r2] + pYFromG[g2] + pYFromB[b2];
                *yuv = (byte)pYClip[y / 32768];
                yuv = (yuv + 1);
                w += 2;
            }
            // After a row the pointer sits width*4 bytes past that row's start, so stepping back
            // 2*width*4 lands on the start of the row above. For example, with width 4 it moves
            // from offset +16 back by 32.
            rgb = (rgb - ((width * 2) * 4));
            h++;
        }
    }


    /// <summary>
    /// Same table layout, pairing and bottom-up row order as the 32-bit version, but each source
    /// pixel is a 16-bit 5-5-5 word.
    /// </summary>
    internal static void Rgb16toUYVYConversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
        ushort* ptr;
        int r1;
        int g1;
        int b1;
        int r2;
        int g2;
        int b2;
        int y;
        int u;
        int v;
        int w;
        int h;
        var pYFromR = pTable;
        var pYFromG = pYFromR + 256;
        var pYFromB = pYFromG + 256;
        var pUFromR = pYFromB + 256;
        var pUFromG = pUFromR + 256;
        var pUFromB = pUFromG + 256;
        var pVFromR = pUFromB + 256;
        var pVFromG = pVFromR + 256;
        var pVFromB = pVFromG + 256;
        var pYClip = ((uint*)(pVFromB + 256)) + 320;
        var pUClip = pYClip + 1024;
        var pVClip = pUClip + 1024;

        // The row pointer is a ushort pointer, so one row is width elements, or width*2 bytes.
        ptr = ((ushort*)(rgb + (((height - 1) * width) * 2)));
        h = 0;
        while (h < height)
        {
            w = 0;
            while (w < width)
            {
                // Each 5-bit field is shifted up to 8 bits. For example, 0x7FFF gives 248 for all
                // of r, g and b, which stays within the 256-entry tables.
                b1 = (*ptr & 0x1f) << 3;
                g1 = (*ptr & 0x3e0) >> 2;
                r1 = (*ptr & 0x7c00) >> 7;
                ptr = (ptr + 1);
                b2 = (*ptr & 0x1f) << 3;
                g2 = (*ptr & 0x3e0) >> 2;
                r2 = (*ptr & 0x7c00) >> 7;
                ptr = (ptr + 1);
                u = (pUFromR[r1] + pUFromG[g1] + pUFromB[b1] + pUFromR[r2] + pUFromG[g2] + pUFromB[b2]) / 2;
                *yuv = (byte)pUClip[u / 32768];
                yuv = (yuv + 1);
                y = pYFromR[r1] + pYFromG[g1] + pYFromB[b1];
                *yuv = (byte)pYClip[y / 32768];
                yuv = (yuv + 1);
                v = (pVFromR[r1] + pVFromG[g1] + pVFromB[b1] + pVFromR[r2] + pVFromG[g2] + pVFromB[b2]) / 2;
                *yuv = (byte)pVClip[v / 32768];
                yuv = (yuv + 1);
                y = pYFromR[r2] + pYFromG[g2] + pYFromB[b2];
                *yuv = (byte)pYClip[y / 32768];
                yuv = (yuv + 1);
                w += 2;
            }
            // Steps back two rows' worth of ushorts: one to undo the row just read and one to
            // reach the row above.
            ptr = (ptr - (width * 2));
            h++;
        }
    }


    /// <summary>
    /// Leaves the Width*Height luma plane untouched and zeroes the bytes after it. That is two
    /// quarter-size chroma planes, Width*Height/2 bytes in total.
    /// </summary>
    internal static void GrayScaleYV12b(byte* pYV12b, int Width, int Height)
    {
        var yuv = (pYV12b + (Width * Height));
        memset(yuv, 0, (uint)((Width * Height) / 2));
    }


    /// <summary>
    /// Produces gray 24-bit pixels from the luma plane alone; each output pixel gets the same value
    /// in all three bytes. In this format luma is stored as signed bytes.
    /// </summary>
    internal static void YV12btoRgb24Grayscale(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        var rgb = pRgb;
        sbyte* Y = ((sbyte*)pYV12b);
        sbyte* V = ((sbyte*)(pYV12b + (Width * Height)));
        sbyte* U = V + ((Width * Height) / 4);
        sbyte* v = V;
        sbyte* u = U;
        var up = 0.0;
        var uraw = 0.0;
        int a;
        var WOver2 = Width / 2;
        int x;
        int y;

        for (y = 0; y < Height; y++)
        {
            for (x = 0; x < Width; x++)
            {
                // Adding 128 moves the signed sample back to the 0..255 range before the 16..235
                // video range is stretched. For example, a stored 107 becomes 235, and 1.164*219
                // truncates to 254.
                up = 1.164 * (*Y + 128 - 16);
                uraw = up;
                a = (int)uraw;
                // Results below 16 before scaling would go negative, and values above 235 would
                // pass 255, so the result is clamped to a byte.
                if (a < 0)
                {
                    a = 0;
                }
                else if (a > 255)
                {
                    a = 255;
                }


                *rgb = (byte)a;
                *(byte*)(rgb + 1) = (byte)a;
                *(byte*)(rgb + 2) = (byte)a;
                rgb += 3;
                Y += 1;
                if ((x + 1) % 2 == 0)
                {
                    v += 1;
                    u += 1;
                }
            }

            if ((y + 1) % 2 == 0)
            {
                V += WOver2;
                U += WOver2;
            }

            v = V;
            u = U;
        }
    }


    /// <summary>
    /// Same gray conversion as the signed variant, but luma bytes are read unsigned, so no 128
    /// offset is applied.
    /// </summary>
    internal static void YV12toRgb24Grayscale(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        var rgb = pRgb;
        byte* Y = pYV12;
        byte* V = (pYV12 + (Width * Height));
        byte* U = V + ((Width * Height) / 4);
        byte* v = V;
        byte* u = U;
        var up = 0.0;
        var uraw = 0.0;
        int a;
        var WOver2 = Width / 2;
        int x;
        int y;

        for (y = 0; y < Height; y++)
        {
            for (x = 0; x < Width; x++)
            {
                // Stretches video-range luma to full range. For example, Y=16 gives 0, and Y=235
                // gives 254 after truncation.
                up = 1.164 * (*Y - 16);
                uraw = up;
                a = (int)uraw;
                if (a < 0)
                {
                    a = 0;
                }
                else if (a > 255)
                {
                    a = 255;
                }


                *rgb = (byte)a;
                *(byte*)(rgb + 1) = (byte)a;
                *(byte*)(rgb + 2) = (byte)a;
                rgb += 3;
                Y += 1;
                if ((x + 1) % 2 == 0)
                {
                    v += 1;
                    u += 1;
                }
            }

            if ((y + 1) % 2 == 0)
            {
                V += WOver2;
                U += WOver2;
            }

            v = V;
            u = U;
        }
    }


    /// <summary>
    /// Draws a one-pixel rectangle outline through the four ranged line routines. Corners are
    /// inclusive, and x1&lt;=x2 and y1&lt;=y2 are expected.
    /// </summary>
    internal static void DrawThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2, byte r,
        byte g, byte b, [MarshalAs(UnmanagedType.U1)] bool bCanBeOutside)
    {
        // When clamping is on, each coordinate is pulled into 0..width-1 or 0..height-1, so an
        // edge that lies off-image is drawn on the border instead. When clamping is off, the line
        // routines skip edges outside the image; for example, x1=-5 drops the left edge, and the
        // top and bottom edges then start at column 0.
        if (!bCanBeOutside)
        {
            if (x1 < 0)
            {
                x1 = 0;
            }

            if (y1 < 0)
            {
                y1 = 0;
            }

            if (x2 >= width)
            {
                x2 = width - 1;
            }

            if (y2 >= height)
            {
                y2 = height - 1;
            }

            if (x2 < 0)
            {
                x2 = 0;
            }

            if (y2 < 0)
            {
                y2 = 0;
            }

            if (x1 >= width)
            {
                x1 = width - 1;
            }

            if (y1 >= height)
            {
                y1 = height - 1;
            }
        }

        DrawVerticalLineRGB24(pRgb, width, height, x1, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2, y1, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2, r, g, b);
    }


    /// <summary>
    /// Same clamping as the thin rectangle, but each edge is drawn twice: a second line one pixel
    /// inward (x1+1, x2-1, y1+1, y2-1) doubles the thickness.
    /// </summary>
    internal static void DrawDoubleThinRectInRGB24(byte* pRgb, int width, int height, int x1, int y1, int x2, int y2,
        byte r, byte g, byte b, [MarshalAs(UnmanagedType.U1)] bool bCanBeOutside)
    {
        if (!bCanBeOutside)
        {
            if (x1 < 0)
            {
                x1 = 0;
            }

            if (y1 < 0)
            {
                y1 = 0;
            }

            if (x2 >= width)
            {
                x2 = width - 1;
            }

            if (y2 >= height)
            {
                y2 = height - 1;
            }

            if (x2 < 0)
            {
                x2 = 0;
            }

            if (y2 < 0)
            {
                y2 = 0;
            }

            if (x1 >= width)
            {
                x1 = width - 1;
            }

            if (y1 >= height)
            {
                y1 = height - 1;
            }
        }

        // The inner lines are not clamped again. If x1 is width-1, the line at x1+1 falls outside
        // and the vertical routine skips it.
        DrawVerticalLineRGB24(pRgb, width, height, x1, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x1 + 1, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2, y1, y2, r, g, b);
        DrawVerticalLineRGB24(pRgb, width, height, x2 - 1, y1, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y1 + 1, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2, r, g, b);
        DrawHorizontalLineRGB24(pRgb, width, height, x1, x2, y2 - 1, r, g, b);
    }


    /// <summary>
    /// Writes one byte per row at column nLineX on every row of a one-byte-per-pixel plane. There
    /// is no range check on nLineX.
    /// </summary>
    internal static void DrawVerticalLineGS(byte* pYuv, int width, int height, int nLineX, byte nNewX)
    {
        int y;
        y = 0;
        while (y < height)
        {
            pYuv = pYuv + nLineX;
            *pYuv = nNewX;
            // The two advances add up to exactly one row (nLineX + width - nLineX), so the pointer
            // lands on the same column of the next row.
            pYuv = pYuv + (width - nLineX);
            y++;
        }
    }


    /// <summary>
    /// Fills the whole row nLineY with nNewY. The row index is not checked.
    /// </summary>
    internal static void DrawHorizontalLineGS(byte* pYuv, int width, int height, int nLineY, byte nNewY)
    {
        pYuv = pYuv + (width * nLineY);
        memset(pYuv, nNewY, (uint)width);
    }


    /// <summary>
    /// Colours column nLineX on every row of a packed 24-bit frame, with rows width*3 bytes long
    /// and no padding. Bytes are written blue, green, red.
    /// </summary>
    internal static void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, byte nNewR, byte nNewG,
        byte nNewB)
    {
        int y;
        y = 0;
        while (y < height)
        {
            pRgb = pRgb + (nLineX * 3);
            *pRgb = nNewB;
            *(pRgb + 1) = nNewG;
            *(pRgb + 2) = nNewR;
            pRgb = pRgb + ((width * 3) - (nLineX * 3));
            y++;
        }
    }


    /// <summary>
    /// Clipping variant: it returns without drawing when the column is off-image, and clamps the
    /// row range to the image.
    /// </summary>
    internal static void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, int nLineY1, int nLineY2,
        byte nNewR, byte nNewG, byte nNewB)
    {
        int y;
        if ((nLineX < 0) || (nLineX >= width))
        {
            return;
        }

        if (nLineY1 < 0)
        {
            nLineY1 = 0;
        }

        if (nLineY2 >= height)
        {
            nLineY2 = height - 1;
        }

        pRgb = pRgb + ((width * 3) * nLineY1);
        y = nLineY1;
        // The row range is inclusive. If nLineY1 ends up greater than nLineY2 after clamping,
        // nothing is drawn.
        while (y <= nLineY2)
        {
            pRgb = pRgb + (nLineX * 3);
            *pRgb = nNewB;
            *(pRgb + 1) = nNewG;
            *(pRgb + 2) = nNewR;
            pRgb = pRgb + ((width * 3) - (nLineX * 3));
            y++;
        }
    }


    /// <summary>
    /// Colours all width pixels of row nLineY in blue, green, red byte order. nLineY is not
    /// range-checked.
    /// </summary>
    internal static void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineY, byte nNewR,
        byte nNewG, byte nNewB)
    {
        int x;
        pRgb = pRgb + ((width * 3) * nLineY);
        x = 0;
        while (x < width)
        {
            *pRgb = nNewB;
            pRgb = pRgb + 1;
            *pRgb = nNewG;
            pRgb = pRgb + 1;
            *pRgb = nNewR;
            pRgb = pRgb + 1;
            x++;
        }
    }


    /// <summary>
    /// Clipping variant: it skips rows outside the image and clamps the inclusive column range to
    /// 0..width-1. An empty range draws nothing.
    /// </summary>
    internal static void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineX1, int nLineX2,
        int nLineY, byte nNewR, byte nNewG, byte nNewB)
    {
        int x;
        if ((nLineY < 0) || (nLineY >= height))
        {
            return;
        }

        if (nLineX1 < 0)
        {
            nLineX1 = 0;
        }

        if (nLineX2 >= width)
        {
            nLineX2 = width - 1;
        }

        pRgb = pRgb + ((width * 3) * nLineY);
        pRgb = pRgb + (nLineX1 * 3);
        x = nLineX1;
        while (x <= nLineX2)
        {
            *pRgb = nNewB;
            pRgb = pRgb + 1;
            *pRgb = nNewG;
            pRgb = pRgb + 1;
            *pRgb = nNewR;
            pRgb = pRgb + 1;
            x++;
        }
    }


    /// <summary>
    /// Scale factors are output size over input size. For example, 320 to 640 gives 2.0. Note that
    /// the external call takes the destination before the source.
    /// </summary>
    internal static void ResizeYV12(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        var dRatioY = default(double);
        var dRatioX = nOutWidth / (double)nInWidth;

        dRatioY = nOutHeight / (double)nInHeight;
        ippResizeYV12(pOut, pIn, nInWidth, nInHeight, dRatioX, dRatioY);
    }


    /// <summary>
    /// Same ratio computation as ResizeYV12, for the signed-luma planar format.
    /// </summary>
    internal static void ResizeYV12b(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth,
        int nOutHeight)
    {
        var dRatioY = default(double);
        var dRatioX = nOutWidth / (double)nInWidth;

        dRatioY = nOutHeight / (double)nInHeight;
        ippResizeYV12b(pOut, pIn, nInWidth, nInHeight, dRatioX, dRatioY);
    }


    /// <summary>
    /// Same ratio computation for packed 24-bit frames.
    /// </summary>
    internal static void ResizeRgb24(byte* pIn, int nInWidth, int nInHeight, byte* pOut, int nOutWidth, int nOutHeight)
    {
        var dRatioY = default(double);
        var dRatioX = nOutWidth / (double)nInWidth;

        dRatioY = nOutHeight / (double)nInHeight;
        ippResizeRgb24(pOut, pIn, nInWidth, nInHeight, dRatioX, dRatioY);
    }


    /// <summary>
    /// Chooses the cheapest path to a 640x480 RGB24 frame. Sizes not listed go to the general
    /// resize.
    /// </summary>
    internal static void ResizeRgb24To640x480(byte* pIn, int nInWidth, int nInHeight, byte* pOut)
    {
        if ((nInWidth == 640) && (nInHeight == 480))
        {
            // 921600 bytes is 640*480*3, a full frame copied unchanged.
            memcpy(pOut, pIn, 921600u);
        }
        else if ((nInWidth == 640) && (nInHeight == 240))
        {
            Rgb24Upsample12(pIn, pOut, 640, 240);
        }
        else if ((nInWidth == 320) && (nInHeight == 240))
        {
            Rgb24Upsample2(pIn, pOut, 320, 240);
        }
        else
        {
            ResizeRgb24(pIn, nInWidth, nInHeight, pOut, 640, 480);
        }
    }


    /// <summary>
    /// Cuts 40 luma columns from each side (40+640+40 = 720) and 20 from each side of both 360-wide
    /// chroma planes. The three planes must follow one another in the input, since the pointer runs
    /// straight on from luma into chroma.
    /// </summary>
    internal static void CropYV12_720x480To640x480(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 480)
        {
            pIn = pIn + 40;
            memcpy(pOut, pIn, 640u);
            pIn = pIn + 640;
            pOut = pOut + 640;
            pIn = pIn + 40;
            y++;
        }

        // Chroma planes are half width and half height: 240 rows of 360, trimmed to 320.
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 20;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 20;
            y++;
        }

        y = 0;
        while (y < 240)
        {
            pIn = pIn + 20;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 20;
            y++;
        }
    }


    /// <summary>
    /// Same horizontal crop as the 640x480 version, but every second source row is skipped, so the
    /// output has half the rows: 240 luma rows and 120 rows per chroma plane.
    /// </summary>
    internal static void CropYV12_720x480To640x240(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 40;
            memcpy(pOut, pIn, 640u);
            pIn = pIn + 640;
            pOut = pOut + 640;
            pIn = pIn + 40;
            // Skips the next full 720-byte luma row, which drops the odd lines.
            pIn = pIn + 720;
            y++;
        }

        y = 0;
        while (y < 120)
        {
            pIn = pIn + 20;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 20;
            // 360 is a full chroma row, skipped in the same alternate-row pattern.
            pIn = pIn + 360;
            y++;
        }

        y = 0;
        while (y < 120)
        {
            pIn = pIn + 20;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 20;
            pIn = pIn + 360;
            y++;
        }
    }


    /// <summary>
    /// Trims 32 luma columns from each side (32+640+32 = 704) and 16 from each side of the 352-wide
    /// chroma planes. The planes must be contiguous.
    /// </summary>
    internal static void CropYV12_704x480To640x480(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 480)
        {
            pIn = pIn + 32;
            memcpy(pOut, pIn, 640u);
            pIn = pIn + 640;
            pOut = pOut + 640;
            pIn = pIn + 32;
            y++;
        }

        y = 0;
        while (y < 240)
        {
            pIn = pIn + 16;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 16;
            y++;
        }

        y = 0;
        while (y < 240)
        {
            pIn = pIn + 16;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 16;
            y++;
        }
    }


    /// <summary>
    /// Same 704-wide crop, but every second row of each plane is skipped, giving 640x240 luma and
    /// two 320x120 chroma planes.
    /// </summary>
    internal static void CropYV12_704x480To640x240(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 32;
            memcpy(pOut, pIn, 640u);
            pIn = pIn + 640;
            pOut = pOut + 640;
            pIn = pIn + 32;
            pIn = pIn + 704;
            y++;
        }

        y = 0;
        while (y < 120)
        {
            pIn = pIn + 16;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 16;
            pIn = pIn + 352;
            y++;
        }

        y = 0;
        while (y < 120)
        {
            pIn = pIn + 16;
            memcpy(pOut, pIn, 320u);
            pIn = pIn + 320;
            pOut = pOut + 320;
            pIn = pIn + 16;
            pIn = pIn + 352;
            y++;
        }
    }


    /// <summary>
    /// 96 bytes is 32 pixels at 3 bytes each; 96+1920+96 = 2112 bytes, one 704-pixel source row.
    /// </summary>
    internal static void CropRGB24_704x480to640x480(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 480)
        {
            pIn = pIn + 96;
            memcpy(pOut, pIn, 1920u);
            pIn = pIn + 1920;
            pOut = pOut + 1920;
            pIn = pIn + 96;
            y++;
        }
    }


    /// <summary>
    /// Crops like the full-height version, but skips a whole 2112-byte source row after each copied
    /// row, keeping 240 of 480 rows.
    /// </summary>
    internal static void CropRGB24_704x480to640x240(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 96;
            memcpy(pOut, pIn, 1920u);
            pIn = pIn + 1920;
            pOut = pOut + 1920;
            pIn = pIn + 96;
            pIn = pIn + 2112;
            y++;
        }
    }


    /// <summary>
    /// Same 32-pixel side trim as the 704x480 crop, over 240 rows.
    /// </summary>
    internal static void CropRGB24_704x240to640x240(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 96;
            memcpy(pOut, pIn, 1920u);
            pIn = pIn + 1920;
            pOut = pOut + 1920;
            pIn = pIn + 96;
            y++;
        }
    }


    /// <summary>
    /// 48 bytes is 16 pixels; 48+960+48 = 1056 bytes, one 352-pixel row.
    /// </summary>
    internal static void CropRGB24_352x240to320x240(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 48;
            memcpy(pOut, pIn, 960u);
            pIn = pIn + 960;
            pOut = pOut + 960;
            pIn = pIn + 48;
            y++;
        }
    }


    /// <summary>
    /// 24 bytes is 8 pixels; 24+480+24 = 528 bytes, one 176-pixel row.
    /// </summary>
    internal static void CropRGB24_176x120to160x120(byte* pIn, byte* pOut)
    {
        int y;
        y = 0;
        while (y < 120)
        {
            pIn = pIn + 24;
            memcpy(pOut, pIn, 480u);
            pIn = pIn + 480;
            pOut = pOut + 480;
            pIn = pIn + 24;
            y++;
        }
    }


    /// <summary>
    /// Trims 8 pixels from each side, then doubles every pixel across and every row down, turning
    /// 160x120 into 320x240.
    /// </summary>
    internal static void CropRGB24_176x120to320x240(byte* pIn, byte* pOut)
    {
        int x;
        int y;
        var temp = pOut;
        y = 0;
        while (y < 120)
        {
            pIn = pIn + 24;
            temp = pOut;
            x = 0;
            while (x < 160)
            {
                // Each source pixel is written twice, so 160 pixels fill a 960-byte, 320-pixel
                // output row.
                memcpy(pOut, pIn, 3u);
                memcpy(pOut + 3, pIn, 3u);
                pOut = pOut + 6;
                pIn = pIn + 3;
                x++;
            }

            // temp marks the start of the row just built, and copying it once gives the vertical
            // doubling. pOut then skips past the copy.
            memcpy(pOut, temp, 960u);
            pOut = pOut + 960;
            pIn = pIn + 24;
            y++;
        }
    }


    /// <summary>
    /// Same pixel and row doubling as the cropping version, but the source rows are used whole,
    /// with no side trim.
    /// </summary>
    internal static void CropRGB24_160x120to320x240(byte* pIn, byte* pOut)
    {
        int x;
        int y;
        var temp = pOut;
        y = 0;
        while (y < 120)
        {
            temp = pOut;
            x = 0;
            while (x < 160)
            {
                memcpy(pOut, pIn, 3u);
                memcpy(pOut + 3, pIn, 3u);
                pOut = pOut + 6;
                pIn = pIn + 3;
                x++;
            }

            memcpy(pOut, temp, 960u);
            pOut = pOut + 960;
            y++;
        }
    }


    /// <summary>
    /// 25344 is 24 rows of 1056 bytes. Those top rows are skipped and the next 240 are cropped,
    /// which leaves 24 rows unused at the bottom.
    /// </summary>
    internal static void CropRGB24_352x288to320x240(byte* pIn, byte* pOut)
    {
        int y;
        pIn = pIn + 25344;
        y = 0;
        while (y < 240)
        {
            pIn = pIn + 48;
            memcpy(pOut, pIn, 960u);
            pIn = pIn + 960;
            pOut = pOut + 960;
            pIn = pIn + 48;
            y++;
        }
    }


    /// <summary>
    /// 6336 is 12 rows of 528 bytes, skipped before taking 120 rows. Each row is then trimmed by 8
    /// pixels a side and doubled to 320x240.
    /// </summary>
    internal static void CropRGB24_176x144to320x240(byte* pIn, byte* pOut)
    {
        int x;
        int y;
        var temp = pOut;
        pIn = pIn + 6336;
        y = 0;
        while (y < 120)
        {
            pIn = pIn + 24;
            temp = pOut;
            x = 0;
            while (x < 160)
            {
                memcpy(pOut, pIn, 3u);
                memcpy(pOut + 3, pIn, 3u);
                pOut = pOut + 6;
                pIn = pIn + 3;
                x++;
            }

            memcpy(pOut, temp, 960u);
            pOut = pOut + 960;
            pIn = pIn + 24;
            y++;
        }
    }


    /// <summary>
    /// Delegates to Rgb24Downsample12, passing the 640x480 input size.
    /// </summary>
    internal static void CropRGB24_640x480to640x240(byte* pIn, byte* pOut)
    {
        Rgb24Downsample12(pIn, pOut, 640, 480);
    }


    /// <summary>
    /// Goes through the general resize with ratios of 640/480 and 480/360, both about 1.333.
    /// </summary>
    internal static void CropRGB24_480x360to640x480(byte* pIn, byte* pOut)
    {
        ResizeRgb24(pIn, 480, 360, pOut, 640, 480);
    }
}

internal partial class Module1
{
    /// <summary>
    /// Converts a planar 4:2:0 frame of signed-byte samples into packed 16-bit pixels with five
    /// bits per channel. Luma is stored as value minus 128, so adding 128 restores the 0–255 range
    /// before the black offset of 16 is removed. Chroma is used as it is, because the signed form
    /// is already centred on zero; YV12toRgb16 subtracts 128 instead. Output is two bytes per pixel
    /// with no row padding.
    /// </summary>
    internal static unsafe void YV12btoRgb16(byte* pRgb, byte* pYV12b, int Width, int Height)
    {
        sbyte* luma = (sbyte*)pYV12b;
        // Luma fills Width*Height bytes. The next quarter-size plane feeds blue, and the
        // quarter-size plane after it feeds red.
        sbyte* uRow = (sbyte*)(pYV12b + Width * Height);
        sbyte* vRow = uRow + Width * Height / 4;
        // Each chroma sample covers two pixels, so a chroma row is half the luma width; Width is
        // assumed even.
        int chromaStride = Width / 2;
        int redShift = 3;
        int greenShift = 3;
        int blueShift = 3;

        for (int row = 0; row < Height; row++)
        {
            for (int col = 0; col < Width; col++)
            {
                // Two neighbouring columns share one chroma sample; for example, columns 6 and 7
                // both read index 3.
                int chroma = col / 2;

                // Blue is computed from luma and the first chroma plane, then clamped to 0–255.
                // For example, luma -128 with zero chroma gives 1.164*(-16), about -18.6, which
                // clamps to 0.
                double value = 1.164 * (*luma + 128 - 16) + 2.018 * uRow[chroma];
                int level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort blue = (byte)level;
                // Dropping the low three bits keeps the top five; for example, 200 becomes 25.
                blue = (ushort)(blue >> blueShift);

                value = 1.164 * (*luma + 128 - 16) - 0.813 * vRow[chroma] - 0.391 * uRow[chroma];
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort green = (byte)level;
                green = (ushort)(green >> greenShift);

                value = 1.164 * (*luma + 128 - 16) + 1.596 * vRow[chroma];
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort red = (byte)level;
                red = (ushort)(red >> redShift);

                ushort pixel = 0;
                // Red goes into bits 10–14, green into bits 5–9 and blue into bits 0–4, leaving
                // bit 15 zero.
                pixel = (ushort)(pixel | (uint)red << 10);
                pixel = (ushort)(pixel | (uint)green << 5);
                pixel = (ushort)(pixel | (uint)blue);
                *(ushort*)pRgb = pixel;
                pRgb += 2;
                luma++;
            }

            // Rows 0 and 1 share chroma row 0, so the chroma pointers advance only after each odd
            // row.
            if ((row + 1) % 2 == 0)
            {
                uRow += chromaStride;
                vRow += chromaStride;
            }
        }
    }

    /// <summary>
    /// Walks the 4:2:0 planes the same way as YV12btoRgb16 but on unsigned samples, writing four
    /// bytes per pixel in the order blue, green, red, zero.
    /// </summary>
    internal static unsafe void YV12toRgb32(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        byte* luma = pYV12;
        byte* uRow = pYV12 + Width * Height;
        byte* vRow = uRow + Width * Height / 4;
        int chromaStride = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int col = 0; col < Width; col++)
            {
                int chroma = col / 2;

                // Luma has 16 removed and chroma has 128 removed before weighting. For example,
                // luma 235 with both chroma samples at 128 gives 1.164*219, about 254.9, which
                // truncates to 254.
                double value = 1.164 * (*luma - 16) + 2.018 * (uRow[chroma] - 128);
                int level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                byte blue = (byte)level;

                value = 1.164 * (*luma - 16) - 0.813 * (vRow[chroma] - 128) - 0.391 * (uRow[chroma] - 128);
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                byte green = (byte)level;

                value = 1.164 * (*luma - 16) + 1.596 * (vRow[chroma] - 128);
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                byte red = (byte)level;

                *pRgb = blue;
                pRgb++;
                *pRgb = green;
                pRgb++;
                *pRgb = red;
                pRgb++;
                *pRgb = 0;
                pRgb++;
                luma++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += chromaStride;
                vRow += chromaStride;
            }
        }
    }

    /// <summary>
    /// Unsigned counterpart of YV12btoRgb16, producing the same 15-bit packing from unsigned
    /// samples.
    /// </summary>
    internal static unsafe void YV12toRgb16(byte* pRgb, byte* pYV12, int Width, int Height)
    {
        byte* luma = pYV12;
        byte* uRow = pYV12 + Width * Height;
        byte* vRow = uRow + Width * Height / 4;
        int chromaStride = Width / 2;
        int redShift = 3;
        int greenShift = 3;
        int blueShift = 3;

        for (int row = 0; row < Height; row++)
        {
            for (int col = 0; col < Width; col++)
            {
                int chroma = col / 2;

                double value = 1.164 * (*luma - 16) + 2.018 * (uRow[chroma] - 128);
                int level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort blue = (byte)level;
                blue = (ushort)(blue >> blueShift);

                value = 1.164 * (*luma - 16) - 0.813 * (vRow[chroma] - 128) - 0.391 * (uRow[chroma] - 128);
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort green = (byte)level;
                green = (ushort)(green >> greenShift);

                value = 1.164 * (*luma - 16) + 1.596 * (vRow[chroma] - 128);
                level = (int)value;
                if (level < 0)
                    level = 0;
                else if (level > 255)
                    level = 255;
                ushort red = (byte)level;
                red = (ushort)(red >> redShift);

                ushort pixel = 0;
                pixel = (ushort)(pixel | (uint)red << 10);
                pixel = (ushort)(pixel | (uint)green << 5);
                pixel = (ushort)(pixel | (uint)blue);
                *(ushort*)pRgb = pixel;
                pRgb += 2;
                luma++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += chromaStride;
                vRow += chromaStride;
            }
        }
    }

    /// <summary>
    /// Hands the whole conversion to IppYV16toRgb24 with the same arguments.
    /// </summary>
    internal static unsafe void YV16toRgb24(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        IppYV16toRgb24(pRgb, pYV16, Width, Height);
    }

    /// <summary>
    /// Same hand-off as YV16toRgb24, but to IppYV16toRgb24Reverse.
    /// </summary>
    internal static unsafe void YV16toRgb24Reverse(byte* pRgb, byte* pYV16, int Width, int Height)
    {
        IppYV16toRgb24Reverse(pRgb, pYV16, Width, Height);
    }

    /// <summary>
    /// Draws a rectangle outline on the luma plane of a signed frame. The edges from (x1,y1) to
    /// (x2,y2) get -127 (dark), and a copy shifted one pixel right and down gets 127 (bright),
    /// giving a shadowed frame. Chroma is untouched. Returns false without writing when a dimension
    /// is zero or the pointer is null.
    /// </summary>
    internal static unsafe bool YV12BHighlightZone(byte* pYV12B, uint dwWidth, uint dwHeight, int x1, int y1, int x2, int y2)
    {
        if (dwWidth == 0u || dwHeight == 0u)
            return false;
        if (pYV12B == null)
            return false;

        // The swaps let callers give the corners in any order; afterwards x1<=x2 and y1<=y2.
        if (x2 < x1)
        {
            int swap = x1;
            x1 = x2;
            x2 = swap;
        }
        if (y2 < y1)
        {
            int swap = y1;
            y1 = y2;
            y2 = swap;
        }

        int height = (int)dwHeight;
        int width = (int)dwWidth;
        sbyte* line = (sbyte*)pYV12B;

        // Only positions inside the width-by-height loop are tested, so any part of the rectangle
        // outside the frame, including negative coordinates, is skipped rather than written.
        for (int row = 0; row < height; row++, line += width)
        {
            for (int col = 0; col < width; col++)
            {
                // The first matching branch wins, so dark edges take priority where the bright
                // copy overlaps them. For example, with x1=10 and y2=40, pixel (11,40) lies on the
                // bright column 11, but the bottom-edge test comes first, so it stays -127.
                if (col == x1 && row >= y1 && row <= y2)
                    line[col] = -127;
                else if (col == x2 && row >= y1 && row <= y2)
                    line[col] = -127;
                else if (row == y1 && col >= x1 && col <= x2)
                    line[col] = -127;
                else if (row == y2 && col >= x1 && col <= x2)
                    line[col] = -127;
                else if (col == x1 + 1 && row >= y1 + 1 && row <= y2 + 1)
                    line[col] = 127;
                else if (col == x2 + 1 && row >= y1 + 1 && row <= y2 + 1)
                    line[col] = 127;
                else if (row == y1 + 1 && col >= x1 + 1 && col <= x2 + 1)
                    line[col] = 127;
                else if (row == y2 + 1 && col >= x1 + 1 && col <= x2 + 1)
                    line[col] = 127;
            }
        }
        return true;
    }

    /// <summary>
    /// Draws a two-pixel-wide cross through the centre of the luma plane of a signed frame, with a
    /// dark line and a bright line side by side in each direction. The bright lines are drawn last,
    /// so they overwrite the dark ones where they cross. Returns false for a zero dimension or a
    /// null pointer.
    /// </summary>
    internal static unsafe bool YV12BDrawCenterCross(byte* pYV12B, uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0u || dwHeight == 0u)
            return false;
        if (pYV12B == null)
            return false;

        int height = (int)dwHeight;
        int width = (int)dwWidth;
        sbyte* plane = (sbyte*)pYV12B;

        // For 640x480, the dark horizontal line is row 239 and the dark vertical line is column
        // 321. The bright lines are row 240 and column 320.
        int lineRow = (int)(dwHeight / 2u) - 1;
        // Rows are Width bytes with no padding, so row r starts at plane + width*r.
        sbyte* pixel = plane + width * lineRow;
        for (int col = 0; col < width; col++)
        {
            *pixel = -127;
            pixel++;
        }

        int lineCol = (int)(dwWidth / 2u) + 1;
        for (int row = 0; row < height; row++)
            plane[row * width + lineCol] = -127;

        lineRow = (int)(dwHeight / 2u);
        pixel = plane + width * lineRow;
        for (int col = 0; col < width; col++)
        {
            *pixel = 127;
            pixel++;
        }

        lineCol = (int)(dwWidth / 2u);
        for (int row = 0; row < height; row++)
            plane[row * width + lineCol] = 127;

        return true;
    }

    /// <summary>
    /// Stamps two bright vertical bars at a fixed spot near the top-left of the luma plane: columns
    /// 6–9 and 16–19, rows 4–23. The frame must be at least 20 pixels wide and 24 rows tall for
    /// these writes to stay inside the plane. Returns false for a zero dimension or a null pointer.
    /// </summary>
    internal static unsafe bool YV12BDrawPauseIcon(byte* pYV12B, uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0u || dwHeight == 0u)
            return false;
        if (pYV12B == null)
            return false;

        int width = (int)dwWidth;
        sbyte* plane = (sbyte*)pYV12B;

        for (int col = 6; col < 10; col++)
        {
            for (int row = 4; row < 24; row++)
                plane[row * width + col] = 127;
        }

        for (int col = 16; col < 20; col++)
        {
            for (int row = 4; row < 24; row++)
                plane[row * width + col] = 127;
        }
        return true;
    }

    /// <summary>
    /// Stamps a bright right-pointing triangle on the luma plane, covering columns 6–23 and
    /// starting from rows 4–23. Returns false for a zero dimension or a null pointer.
    /// </summary>
    internal static unsafe bool YV12BDrawPlayIcon(byte* pYV12B, uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0u || dwHeight == 0u)
            return false;
        if (pYV12B == null)
            return false;

        int width = (int)dwWidth;
        sbyte* plane = (sbyte*)pYV12B;
        int top = 4;
        int bottom = 24;

        for (int col = 6; col < 24; col++)
        {
            for (int row = top; row < bottom; row++)
                plane[row * width + col] = 127;

            // The span shrinks by one row at each end after every even column, so columns come in
            // pairs of equal height. Column 6 spans rows 4–23, columns 7 and 8 span rows 5–22, and
            // so on down to column 23 with rows 13–14.
            if (col % 2 == 0)
            {
                top = top + 1;
                bottom = bottom - 1;
            }
        }
        return true;
    }

    /// <summary>
    /// Widens tightly packed three-byte pixels to four bytes, copying the three bytes in order and
    /// writing zero as the fourth.
    /// </summary>
    internal static unsafe void Rgb24toRgb32(byte* pRGB32, byte* pRGB24, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        for (int i = 0; i < pixelCount; i++)
        {
            *pRGB32 = *pRGB24;
            pRGB32++;
            pRGB24++;
            *pRGB32 = *pRGB24;
            pRGB32++;
            pRGB24++;
            *pRGB32 = *pRGB24;
            pRGB32++;
            pRGB24++;
            *pRGB32 = 0;
            pRGB32++;
        }
    }

    /// <summary>
    /// Reverses Rgb24toRgb32: copies the first three bytes of each four-byte pixel and skips the
    /// fourth.
    /// </summary>
    internal static unsafe void Rgb32toRgb24(byte* pRGB24, byte* pRGB32, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        for (int i = 0; i < pixelCount; i++)
        {
            *pRGB24 = *pRGB32;
            pRGB32++;
            pRGB24++;
            *pRGB24 = *pRGB32;
            pRGB32++;
            pRGB24++;
            *pRGB24 = *pRGB32;
            pRGB32++;
            pRGB24++;
            pRGB32++;
        }
    }

    /// <summary>
    /// Expands 15-bit packed pixels to three bytes each, in the order blue, green, red.
    /// </summary>
    internal static unsafe void Rgb16atoRgb24(byte* pRGB24, byte* pRGB16, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        ushort* source = (ushort*)pRGB16;
        for (int i = 0; i < pixelCount; i++)
        {
            short value = (short)(*source);
            // Masks 31, 992 and 31744 select bits 0–4, 5–9 and 10–14, and the shifts move each
            // five-bit field to the top of a byte. For example, 0x7FFF gives 248 for each channel;
            // bit 15 is ignored.
            int blue = (value & 31) << 3;
            int green = (value & 992) >> 2;
            int red = (value & 31744) >> 7;
            source++;
            *pRGB24 = (byte)blue;
            pRGB24++;
            *pRGB24 = (byte)green;
            pRGB24++;
            *pRGB24 = (byte)red;
            pRGB24++;
        }
    }

    /// <summary>
    /// Same expansion as Rgb16atoRgb24, but with a zero fourth byte per pixel.
    /// </summary>
    internal static unsafe void Rgb16atoRgb32(byte* pRGB32, byte* pRGB16, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        ushort* source = (ushort*)pRGB16;
        for (int i = 0; i < pixelCount; i++)
        {
            short value = (short)(*source);
            int blue = (value & 31) << 3;
            int green = (value & 992) >> 2;
            int red = (value & 31744) >> 7;
            source++;
            *pRGB32 = (byte)blue;
            pRGB32++;
            *pRGB32 = (byte)green;
            pRGB32++;
            *pRGB32 = (byte)red;
            pRGB32++;
            *pRGB32 = 0;
            pRGB32++;
        }
    }

    /// <summary>
    /// Packs three-byte pixels into 15-bit words, using the layout that Rgb16atoRgb24 reads.
    /// </summary>
    internal static unsafe void Rgb24toRgb16a(byte* pRGB16, byte* pRGB24, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        ushort* target = (ushort*)pRGB16;
        for (int i = 0; i < pixelCount; i++)
        {
            int blue = *pRGB24;
            pRGB24++;
            int green = *pRGB24;
            pRGB24++;
            int red = *pRGB24;
            pRGB24++;
            short value = 0;
            // Keeps the top five bits of each channel. The largest result, 0x7FFF, still fits in a
            // short, so the sign bit stays clear. For example, blue 255, green 128 and red 0 give
            // 31 | 16<<5 = 543.
            value = (short)(value | (red >> 3) << 10);
            value = (short)(value | (green >> 3) << 5);
            value = (short)(value | (blue >> 3));
            *target = (ushort)value;
            target++;
        }
    }

    /// <summary>
    /// Works like Rgb24toRgb16a but reads four-byte pixels and skips each fourth byte.
    /// </summary>
    internal static unsafe void Rgb32toRgb16a(byte* pRGB16, byte* pRGB32, int nWidth, int nHeight)
    {
        int pixelCount = nWidth * nHeight;
        ushort* target = (ushort*)pRGB16;
        for (int i = 0; i < pixelCount; i++)
        {
            int blue = *pRGB32;
            pRGB32++;
            int green = *pRGB32;
            pRGB32++;
            int red = *pRGB32;
            pRGB32++;
            pRGB32++;
            short value = 0;
            value = (short)(value | (red >> 3) << 10);
            value = (short)(value | (green >> 3) << 5);
            value = (short)(value | (blue >> 3));
            *target = (ushort)value;
            target++;
        }
    }

    /// <summary>
    /// Passes separate target and source buffers to ippBgr24ToRgb24.
    /// </summary>
    internal static unsafe void Bgr24toRgb24(byte* pRGB24, byte* pBGR24, int nWidth, int nHeight)
    {
        ippBgr24ToRgb24(pRGB24, pBGR24, nWidth, nHeight);
    }

    /// <summary>
    /// Takes a single buffer and passes it alone to ippBgr24ToRgb24.
    /// </summary>
    internal static unsafe void Bgr24toRgb24(byte* pImg, int nWidth, int nHeight)
    {
        ippBgr24ToRgb24(pImg, nWidth, nHeight);
    }

    /// <summary>
    /// Copies nHeight rows of nSrcStride bytes each into target rows that are nDstStride apart,
    /// leaving the target's extra bytes per row untouched. nDstStride must be at least nSrcStride,
    /// or successive copies overlap.
    /// </summary>
    internal static unsafe void RgbToPaddedRgb(byte* pDst, byte* pSrc, int nDstStride, int nSrcStride, int nHeight)
    {
        for (int row = 0; row < nHeight; row++)
        {
            memcpy((void*)pDst, (void*)pSrc, (uint)nSrcStride);
            pSrc += nSrcStride;
            pDst += nDstStride;
        }
    }

    /// <summary>
    /// Interleaves a planar 4:2:0 frame into packed 4:2:2, writing Y0 U Y1 V for each pixel pair.
    /// Each chroma row is reused for the two luma rows it covers, so vertical chroma is repeated,
    /// not interpolated. Output rows are Width*2 bytes with no padding.
    /// </summary>
    internal static unsafe void YV12toYUY2(byte* pYUY2, byte* pYV12, int Width, int Height, int Pitch)
    {
        byte* luma = pYV12;
        byte* uRow = pYV12 + Width * Height;
        // Uses the same plane layout as the RGB converters: luma, then two quarter-size chroma
        // planes.
        byte* vRow = pYV12 + Width * Height + Width * Height / 4;
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *pYUY2 = *luma;
                pYUY2++;
                luma++;
                *pYUY2 = uRow[pair];
                pYUY2++;
                *pYUY2 = *luma;
                pYUY2++;
                luma++;
                *pYUY2 = vRow[pair];
                pYUY2++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Splits packed Y0 U Y1 V data back into planes. Both rows of a pair write the same chroma
    /// row, so the odd row's samples replace the even row's. For example, rows 0 and 1 both fill
    /// chroma row 0, and row 1's values remain.
    /// </summary>
    internal static unsafe void YUY2toYV12(byte* pYV12, byte* pYUY2, int Width, int Height)
    {
        byte* luma = pYV12;
        byte* uRow = pYV12 + Width * Height;
        byte* vRow = pYV12 + Width * Height + Width * Height / 4;
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *luma = *pYUY2;
                pYUY2++;
                luma++;
                uRow[pair] = *pYUY2;
                pYUY2++;
                *luma = *pYUY2;
                pYUY2++;
                luma++;
                vRow[pair] = *pYUY2;
                pYUY2++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Same interleave as YV12toYUY2 but from a signed frame, adding 128 to each sample so that
    /// -128 becomes 0 and 127 becomes 255.
    /// </summary>
    internal static unsafe void YV12btoYUY2(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch)
    {
        sbyte* luma = (sbyte*)pYV12b;
        sbyte* uRow = (sbyte*)(pYV12b + Width * Height);
        sbyte* vRow = (sbyte*)(pYV12b + Width * Height + Width * Height / 4);
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *pYUY2 = (byte)(*luma + 128);
                pYUY2++;
                luma++;
                *pYUY2 = (byte)(uRow[pair] + 128);
                pYUY2++;
                *pYUY2 = (byte)(*luma + 128);
                pYUY2++;
                luma++;
                *pYUY2 = (byte)(vRow[pair] + 128);
                pYUY2++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Expands a signed 4:2:0 frame into three bytes per pixel in the order Y U V, adding 128 to
    /// each sample. Both pixels of a pair and both rows of a pair get the same chroma, so each
    /// pixel pair takes six bytes.
    /// </summary>
    internal static unsafe void YV12btoYUV1(byte* pYUV1, byte* pYV12b, int Width, int Height, int Pitch)
    {
        sbyte* luma = (sbyte*)pYV12b;
        sbyte* uRow = (sbyte*)(pYV12b + Width * Height);
        sbyte* vRow = (sbyte*)(pYV12b + Width * Height + Width * Height / 4);
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *pYUV1 = (byte)(*luma + 128);
                pYUV1++;
                luma++;
                *pYUV1 = (byte)(uRow[pair] + 128);
                pYUV1++;
                *pYUV1 = (byte)(vRow[pair] + 128);
                pYUV1++;
                *pYUV1 = (byte)(*luma + 128);
                pYUV1++;
                luma++;
                *pYUV1 = (byte)(uRow[pair] + 128);
                pYUV1++;
                *pYUV1 = (byte)(vRow[pair] + 128);
                pYUV1++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Reads the three-byte Y U V layout back into a signed 4:2:0 frame, subtracting 128. For each
    /// pixel pair it keeps both luma values but takes chroma only from the first pixel.
    /// </summary>
    internal static unsafe void YUV1toYV12b(byte* pYV12b, byte* pYUV1, int Width, int Height)
    {
        sbyte* luma = (sbyte*)pYV12b;
        sbyte* uRow = (sbyte*)(pYV12b + Width * Height);
        sbyte* vRow = (sbyte*)(pYV12b + Width * Height + Width * Height / 4);
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *luma = (sbyte)(*pYUV1 - 128);
                pYUV1++;
                luma++;
                uRow[pair] = (sbyte)(*pYUV1 - 128);
                pYUV1++;
                vRow[pair] = (sbyte)(*pYUV1 - 128);
                pYUV1++;
                *luma = (sbyte)(*pYUV1 - 128);
                pYUV1++;
                luma++;
                // Skips the second pixel's U and V bytes.
                pYUV1++;
                pYUV1++;
            }

            // As in YUY2toYV12, the odd row of each pair overwrites the chroma written by the even
            // row.
            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Unsigned counterpart of YV12btoYUV1, copying samples without an offset.
    /// </summary>
    internal static unsafe void YV12toYUV1(byte* pYUV1, byte* pYV12, int Width, int Height, int Pitch)
    {
        byte* luma = pYV12;
        byte* uRow = pYV12 + Width * Height;
        byte* vRow = pYV12 + Width * Height + Width * Height / 4;
        int halfWidth = Width / 2;

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *pYUV1 = *luma;
                pYUV1++;
                luma++;
                *pYUV1 = uRow[pair];
                pYUV1++;
                *pYUV1 = vRow[pair];
                pYUV1++;
                *pYUV1 = *luma;
                pYUV1++;
                luma++;
                *pYUV1 = uRow[pair];
                pYUV1++;
                *pYUV1 = vRow[pair];
                pYUV1++;
            }

            if ((row + 1) % 2 == 0)
            {
                uRow += halfWidth;
                vRow += halfWidth;
            }
        }
    }

    /// <summary>
    /// Works like YV12btoYUY2 but flips the image vertically: output rows are written top to bottom
    /// while source rows are read from the last one upward.
    /// </summary>
    internal static unsafe void YV12btoYUY2Reverse(byte* pYUY2, byte* pYV12b, int Width, int Height, int Pitch)
    {
        int halfWidth = Width / 2;
        sbyte* luma = (sbyte*)(pYV12b + Width * (Height - 1));
        // Starts at the last row of each chroma plane. The first chroma plane ends at Width*Height
        // + Width*Height/4, and the second ends at Width*Height + Width*Height/2.
        sbyte* uRow = (sbyte*)(pYV12b + Width * Height + Width * Height / 4 - halfWidth);
        sbyte* vRow = (sbyte*)(pYV12b + Width * Height + Width * Height / 2 - halfWidth);

        for (int row = 0; row < Height; row++)
        {
            for (int pair = 0; pair < halfWidth; pair++)
            {
                *pYUY2 = (byte)(*luma + 128);
                pYUY2++;
                luma++;
                *pYUY2 = (byte)(uRow[pair] + 128);
                pYUY2++;
                *pYUY2 = (byte)(*luma + 128);
                pYUY2++;
                luma++;
                *pYUY2 = (byte)(vRow[pair] + 128);
                pYUY2++;
            }

            // Output rows 0 and 1 come from the two bottom luma rows, which share the last chroma
            // row, so the chroma pointers step back after each odd row. With Height 4, output rows
            // 0 and 1 read luma rows 3 and 2 with chroma row 1, then output rows 2 and 3 read luma
            // rows 1 and 0 with chroma row 0.
            if ((row + 1) % 2 == 0)
            {
                uRow -= halfWidth;
                vRow -= halfWidth;
            }
            // The inner loop has moved luma forward by one full row (halfWidth pairs of two
            // bytes), so stepping back two rows lands on the start of the previous row.
            luma -= Width * 2;
        }
    }
}

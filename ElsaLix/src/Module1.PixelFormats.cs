partial class Module1
{
    #region IPP Pointer-Related Conversions
    /// <summary>
    /// Thin wrapper that hands the buffer and dimensions unchanged to ippYV12ToYV12bGrayscale;
    /// nothing is checked or computed here.
    /// </summary>
    internal unsafe static void YV12btoYV12Grayscale(byte* pYV12, int Width, int Height)
    {
        ippYV12ToYV12bGrayscale(pYV12, Width, Height);
    }

    /// <summary>
    /// Copies a planar 4:2:0 frame from pYV12 into pYV12c with the two quarter-size chroma planes
    /// exchanged. The source plane at offset pixels lands at offset pixels + quartpix in the
    /// destination, and the reverse. Each buffer must hold pixels * 3 / 2 bytes.
    /// </summary>
    internal unsafe static void YV12toYV12c(byte* pYV12c, byte* pYV12, int nWidth, int nHeight)
    {
        int pixels = nWidth * nHeight;
        // Each chroma plane is a quarter of the luma plane; for 640x480, pixels is 307200 and
        // quartpix is 76800, so the frame spans 460800 bytes.
        int quartpix = pixels / 4;
        // currentV and currentU are destination offsets pixels and pixels + quartpix; pairing them
        // crosswise with sourceU and sourceV below is what performs the swap.
        byte* currentV = pYV12c + pixels;
        byte* currentU = pYV12c + pixels + quartpix;
        byte* sourceU = pYV12 + pixels;
        byte* sourceV = pYV12 + pixels + quartpix;

        memcpy(pYV12c, pYV12, (uint)pixels); //Copy Y
        memcpy(currentU, sourceU, (uint)quartpix); //Copy U
        memcpy(currentV, sourceV, (uint)quartpix); //Copy V
    }

    /// <summary>
    /// In-place counterpart of the overload above: swaps the two chroma planes byte by byte through
    /// currenttemp and leaves the luma plane as it is. Running it twice restores the original
    /// order.
    /// </summary>
    internal unsafe static void YV12toYV12c(byte* pYuv, int nWidth, int nHeight)
    {
        byte* pU, pV;
        int pixels, quartpix, i;
        byte currenttemp;

        pixels = nWidth * nHeight;
        quartpix = pixels / 4;
        pU = pYuv + pixels;
        pV = pYuv + pixels + quartpix;
        currenttemp = 0;

        // One pass of quartpix iterations covers a whole plane; both pointers step together, so
        // byte k of the first plane trades places with byte k of the second.
        for (i = 0; i < quartpix; i++)
        {
            currenttemp = *pU;
            *pU = *pV;
            *pV = currenttemp;
            pU++;
            pV++;
        }
    }

    /// <summary>
    /// Performs the same plane exchange as YV12toYV12c, from a YV12b source, then calls YV12btoYV12
    /// in place on the destination. The swap has to be finished first because that call reads
    /// pYV12c, not pYV12b.
    /// </summary>
    internal unsafe static void YV12btoYV12c(byte* pYV12c, byte* pYV12b, int nWidth, int nHeight)
    {
        int pixels = nWidth * nHeight;
        int quartpix = pixels / 4;
        // currentU is the destination's first chroma plane and currentV its second; sourceV is the
        // source's first plane and sourceU its second, so each plane ends up on the opposite side.
        byte* currentV = pYV12c + pixels + quartpix;
        byte* currentU = pYV12c + pixels;
        byte* sourceV = pYV12b + pixels;
        byte* sourceU = pYV12b + pixels + quartpix;

        memcpy(pYV12c, pYV12b, (uint)pixels); //Copy Y
        memcpy(currentV, sourceV, (uint)quartpix); //Copy U
        memcpy(currentU, sourceU, (uint)quartpix); //Copy V

        // Runs on the already-swapped destination; this method only reads pYV12b.
        Module1.YV12btoYV12(pYV12c, nWidth, nHeight);
    }

    /// <summary>
    /// In-place version: swaps the two chroma planes of pYuv, then calls YV12btoYV12 on the same
    /// buffer, so the caller's frame is changed.
    /// </summary>
    internal unsafe static void YV12btoYV12c(byte* pYuv, int nWidth, int nHeight)
    {
        byte* pU, pV;
        int pixels, quartpix, i;
        byte currenttemp;

        pixels = nWidth * nHeight;
        quartpix = pixels / 4;
        pV = pYuv + pixels;
        pU = pYuv + pixels + quartpix;
        currenttemp = 0;

        for (i = 0; i < quartpix; i++)
        {
            currenttemp = *pV;
            *pV = *pU;
            *pU = currenttemp;
            pV++;
            pU++;
        }

        // Must follow the swap loop, since the buffer it receives has to be in the reordered
        // layout that the loop produces.
        Module1.YV12btoYV12(pYuv, nWidth, nHeight);
    }

    /// <summary>
    /// Wrapper; the output buffer comes first and the input second, as in the rest of this class.
    /// </summary>
    internal unsafe static void YV16toYV12(byte* pYV12, byte* pYV16,
        int nWidth, int nHeight)
    {
        ippYV16toYV12(pYV12, pYV16, nWidth, nHeight);
    }

    /// <summary>
    /// Byte-for-byte copy of a whole planar 4:2:0 frame: one full luma plane plus two quarter
    /// planes, Width * Height * 3 / 2 bytes, computed as Width * Height + Width * Height / 2.
    /// </summary>
    internal unsafe static void YV12btoYV12b(byte* pYV12bOut, byte* pYV12bIn,
        int Width, int Height)
    {
        memcpy(pYV12bOut, pYV12bIn, (uint)(Width * Height + Width * Height / 2));
    }

    /// <summary>
    /// Identical to YV12btoYV12b; the byte count depends only on the planar layout, not on whether
    /// the samples are signed.
    /// </summary>
    internal unsafe static void YV12toYV12(byte* pYV12Out, byte* pYV12In,
        int Width, int Height)
    {
        memcpy(pYV12Out, pYV12In, (uint)(Width * Height + Width * Height / 2));
    }

    /// <summary>
    /// This method and the next two copy Width * Height pixels at 2, 3 or 4 bytes each; for 640x480
    /// RGB24 that is 921600 bytes. The product is computed in int before the cast to uint.
    /// </summary>
    internal unsafe static void Rgb16toRgb16(byte* pRGB16Out, byte* pRGB16In,
        int Width, int Height)
    {
        memcpy(pRGB16Out, pRGB16In, (uint)(Width * Height * 2));
    }

    internal unsafe static void Rgb24toRgb24(byte* pRGB24Out, byte* pRGB24In,
        int Width, int Height)
    {
        memcpy(pRGB24Out, pRGB24In, (uint)(Width * Height * 3));
    }

    internal unsafe static void Rgb32toRgb32(byte* pRGB32Out, byte* pRGB32In,
        int Width, int Height)
    {
        memcpy(pRGB32Out, pRGB32In, (uint)(Width * Height * 4));
    }

    /// <summary>
    /// The three methods below only forward their arguments to the ippFlip routines; the second and
    /// third work on a single buffer.
    /// </summary>
    internal unsafe static void Rgb24toRgb24Reverse(byte* pRGB24Out, byte* pRGB24In,
        int Width, int Height)
    {
        ippFlipRgb24(pRGB24Out, pRGB24In, Width, Height);
    }

    internal unsafe static void Rgb24InlineReverse(byte* pRGB24, 
        int Width, int Height)
    {
        ippFlipRgb24(pRGB24, Width, Height);
    }

    internal unsafe static void YV12InlineReverse(byte* pYV12,
        int nWidth, int nHeight)
    {
        ippFlipYV12(pYV12, nWidth, nHeight);
    }

    #endregion IPP Pointer-Related Conversions
    #region Rgb-to-Yv12 Conversions
    #region 1 Channel YVU
    /// <summary>
    /// Converts a signed-sample planar 4:2:0 frame to 32-bit pixels in B, G, R, 0 byte order. Luma
    /// is read as sbyte and shifted back by 128 before the usual -16 offset. Chroma samples are
    /// used directly as signed offsets around zero, which is why no -128 is applied to them. The
    /// first plane after luma drives blue, the second drives red, and both feed green.
    /// </summary>
    internal unsafe static void YV12btoRgb32(byte* pRgb, byte* pYV12b,
        int Width, int Height)
    {
        double t; //parser
        int tr;
        int p;

        sbyte* pv;
        sbyte* pu;
        sbyte* psy = (sbyte*)pYV12b;
        // pv and pu both start at the end of the luma plane; pu then moves a further quarter
        // plane, so pv is the first chroma plane and pu the second.
        pv = pu = (sbyte*)(pYV12b + (Width * Height));
        pu += (Width * Height) / 4;
        t = 0;
        tr = 0;
        int halfwidth = Width / 2;
        p = 0;

        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                // Two neighbouring pixels share one chroma sample: x = 4 and x = 5 both read index
                // p = 2 of the current chroma row.
                p = x / 2;
                //convert YUV data into PCcolor (4:1:1 YV12)
                t = 1.164 * (*psy + 128 - 16) + 2.018 * *(pv + p);
                // The cast truncates toward zero, and the clamp then keeps the value in 0..255.
                // For example, a luma sample of 107 (235 after adding 128) with zero chroma gives
                // 1.164 * 219 = 254.9, stored as 254.
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempb = (byte)tr;

                t = 1.164 * (*psy + 128 - 16) - 0.813 * *(pu + p) - 0.391 * *(pv + p);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempg = (byte)tr;

                t = 1.164 * (*psy + 128 - 16) + 1.596 * *(pu + p);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempr = (byte)tr;

                *pRgb++ = tempb;
                *pRgb++ = tempg;
                *pRgb++ = tempr;
                *pRgb++ = 0;
                psy++;
            }
            // Chroma rows advance only after every second image row (y = 1, 3, 5 ...), so rows 0
            // and 1 share chroma row 0, rows 2 and 3 share row 1, and so on. Each chroma row is
            // halfwidth bytes long.
            if ((y + 1) % 2 == 0)
            {
                pv += halfwidth;
                pu += halfwidth;
            }
        }
    }

    /// <summary>
    /// Uses the same colour math as YV12btoRgb32, but cuts each clamped channel to 5 bits and packs
    /// it into one 16-bit value. Red goes in bits 10-14, green in 5-9 and blue in 0-4, with bit 15
    /// left zero, giving two bytes per output pixel.
    /// </summary>
    internal unsafe static void YV12btoRgb16(byte* pRgb, byte* pYV12b,
        int Width, int Height)
    {
        double t; //parser
        int tr;
        int p;

        sbyte* pv;
        sbyte* pu;
        sbyte* psy = (sbyte*)pYV12b;
        pv = pu = (sbyte*)(pYV12b + (Width * Height));
        pu += (Width * Height) / 4;
        t = 0;
        tr = 0;

        int halfwidth = Width / 2;
        p = 0;
        ushort tempr16 = 0;
        ushort tempg16 = 0;
        ushort tempb16 = 0;
        ushort full16 = 0;
        ushort*tempptr;

        // All three shifts are 3, turning 0..255 into 0..31 and filling each 5-bit field exactly;
        // inputs 248..255 all become 31.
        int blueshift = 3;
        int greenshift = 3;
        int redshift = 3;

        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                p = x / 2;
                //convert YUV data into RGBcolor (4:1:1 YV12)
                t = 1.164 * (*psy + 128 - 16) + 2.018 * *(pv + p);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempb16 = (byte)tr;
                tempb16 = (ushort)(tempb16 >> blueshift);

                t = 1.164 * (*psy + 128 - 16) - 0.813 * *(pu + p) - 0.391 * *(pv + p);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempg16 = (byte)tr;
                tempg16 = (ushort)(tempg16 >> greenshift);

                t = 1.164 * (*psy + 128 - 16) + 1.596 * *(pu + p);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempr16 = (byte)tr;
                tempr16 = (ushort)(tempr16 >> redshift);

                // Example: r = 255, g = 128, b = 0 shift to 31, 16, 0 and pack as (31 << 10) | (16
                // << 5) = 32256, or 0x7E00.
                full16 = 0;
                full16 = (ushort)(full16 | tempr16 << 10);
                full16 = (ushort)(full16 | tempg16 << 5);
                full16 = (ushort)(full16 | tempb16);

                // The value is written through a ushort pointer, so the byte order in pRgb follows
                // the machine's native order.
                tempptr = (ushort*)pRgb;
                *tempptr = full16;

                pRgb += 2;
                psy++;
            }
            if ((y + 1) % 2 == 0)
            {
                pv += halfwidth;
                pu += halfwidth;
            }
        }
    }
    #endregion
    #region 3 Channel YUV
    /// <summary>
    /// Unsigned-sample version of YV12btoRgb32: 16 is subtracted from luma and 128 from both chroma
    /// planes, the usual offsets for video-range samples. Output is B, G, R, 0 per pixel, and each
    /// chroma sample is shared by a 2x2 pixel block as traced in YV12btoRgb32.
    /// </summary>
    internal unsafe static void YV12toRgb32(byte* pRgb, byte* pYV12,
        int Width, int Height)
    {
        double t; //parser
        int tr;
        int p;

        byte* pv;
        byte* pu;
        byte* psy = (byte*)pYV12;
        pv = pu = (byte*)(pYV12 + (Width * Height));
        pu += (Width * Height) / 4;
        t = 0;
        tr = 0;
        int halfwidth = Width / 2;
        p = 0;

        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                p = x / 2;
                //convert YUV data into RGB (4:1:1 YV12)
                t = 1.164 * (*psy - 16) + 2.018 * (*(pv + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempb = (byte)tr;

                t = 1.164 * (*psy - 16) - 0.813 * (*(pu + p) - 128) - 0.391 * (*(pv + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempg = (byte)tr;

                t = 1.164 * (*psy - 16) + 1.596 * (*(pu + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                byte tempr = (byte)tr;

                *pRgb++ = tempb;
                *pRgb++ = tempg;
                *pRgb++ = tempr;
                *pRgb++ = 0;
                psy++;
            }
            if ((y + 1) % 2 == 0)
            {
                pv += halfwidth;
                pu += halfwidth;
            }
        }
    }

    /// <summary>
    /// Unsigned-sample counterpart of YV12btoRgb16, with the same 5-5-5 packing, bit 15 clear and
    /// the same 2x2 chroma sharing.
    /// </summary>
    internal unsafe static void YV12toRgb16(byte* pRgb, byte* pYV12,
        int Width, int Height)
    {
        double t; //parser
        int tr;
        int p;

        byte* pv;
        byte* pu;
        byte* psy = (byte*)pYV12;
        pv = pu = (byte*)(pYV12 + (Width * Height));
        pu += (Width * Height) / 4;
        t = 0;
        tr = 0;
        int halfwidth = Width / 2;
        p = 0;
        ushort tempr16 = 0;
        ushort tempg16 = 0;
        ushort tempb16 = 0;
        ushort full16 = 0;
        ushort*tempptr;

        int blueshift = 3;
        int greenshift = 3;
        int redshift = 3;


        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < Width; x++)
            {
                p = x / 2;
                //convert YUV data into RGB (4:1:1 YV12)
                t = 1.164 * (*psy - 16) + 2.018 * (*(pv + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempb16 = (byte)tr;
                tempb16 = (ushort)(tempb16 >> blueshift);

                t = 1.164 * (*psy - 16) - 0.813 * (*(pu + p) - 128) - 0.391 * (*(pv + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempg16 = (byte)tr;
                tempg16 = (ushort)(tempg16 >> greenshift);

                t = 1.164 * (*psy - 16) + 1.596 * (*(pu + p) - 128);
                tr = (int)t;
                if (tr < 0)
                    tr = 0;
                else if (tr > 255)
                    tr = 255;
                tempr16 = (byte)tr;
                tempr16 = (ushort)(tempr16 >> redshift);

                // Red occupies bits 10-14, so a full-scale red of 31 on its own yields 0x7C00.
                full16 = 0;
                full16 = (ushort)(full16 | tempr16 << 10);
                full16 = (ushort)(full16 | tempg16 << 5);
                full16 = (ushort)(full16 | tempb16);

                tempptr = (ushort*)pRgb;
                *tempptr = full16;

                pRgb += 2;
                psy++;
            }
            if ((y + 1) % 2 == 0)
            {
                pv += halfwidth;
                pu += halfwidth;
            }
        }
    }

    /// <summary>
    /// Wrappers; the Reverse variant calls a separate routine, and both take the output buffer
    /// first.
    /// </summary>
    internal unsafe static void YV16toRgb24(byte* pRgb, byte* pYV16,
    int Width, int Height)
    {
        IppYV16toRgb24(pRgb, pYV16, Width, Height);
    }

    internal unsafe static void YV16toRgb24Reverse(byte* pRgb, byte* pYV16,
    int Width, int Height)
    {
        IppYV16toRgb24Reverse(pRgb, pYV16, Width, Height);
    }
    #endregion
    #endregion Rgb-to-Yv12 Conversions
    #region Highlighting Helpers
    /// <summary>
    /// Draws a rectangle outline into the luma plane of a signed-sample frame. The edges at x1, x2,
    /// y1 and y2 get -127, and a second outline one pixel right and down gets 127. Returns false
    /// without touching the buffer for a zero dimension or a null pointer, and true otherwise.
    /// Coordinates outside the frame never match a pixel, so those edges are not drawn.
    /// </summary>
    internal unsafe static bool YV12BHighlightZone(byte* pYV12B,
        uint dwWidth, uint dwHeight,
        int x1, int y1, int x2, int y2)
    {
        if (dwWidth == 0 || dwHeight == 0)
            return false;
        if (pYV12B == null)
            return false;

        sbyte* checkval;
        int i, j;
        int tempint;

        // Normalising the corners lets callers pass them in any order; after these two swaps x1 <=
        // x2 and y1 <= y2.
        if (x2 < x1)
        {
            tempint = x1;
            x1 = x2;
            x2 = tempint;
        }

        if (y2 < y1)
        {
            tempint = y1;
            y1 = y2;
            y2 = tempint;
        }

        int dwheight = (int)dwHeight;
        int dwwidth = (int)dwWidth;

        checkval = (sbyte*)pYV12B;

        // Visits all dwWidth * dwHeight luma bytes row by row; checkval points at the start of row
        // j, and i indexes within that row.
        for (j = 0; j < dwheight; j++)
        {
            for (i = 0; i < dwwidth; i++)
            {
                // The -127 tests come first in the else-if chain, so wherever the shifted outline
                // overlaps the main one, for example at (x1 + 1, y1), the main outline's -127
                // wins. Under the +128 shift used in YV12btoYUY2, -127 maps to luma 1 and 127 to
                // luma 255.
                if ((i == x1) && ((j >= y1) && (j <= y2)))
                    *(checkval + i) = -127; //Left Side of Box
                else if ((i == x2) && ((j >= y1) && (j <= y2)))
                    *(checkval + i) = -127; //Right Side of Box
                else if ((j == y1) && ((i >= x1) && (i <= x2)))
                    *(checkval + i) = -127; //Upper Side of Box
                else if ((j == y2) && ((i >= x1) && (i <= x2)))
                    *(checkval + i) = -127; //Lower Side of Box
                else if ((i == x1 + 1) && ((j >= y1 + 1) && (j <= y2 + 1)))
                    *(checkval + i) = 127; //Left Side of Box
                else if ((i == x2 + 1) && ((j >= y1 + 1) && (j <= y2 + 1)))
                    *(checkval + i) = 127; //Right Side of Box
                else if ((j == y1 + 1) && ((i >= x1 + 1) && (i <= x2 + 1)))
                    *(checkval + i) = 127; //Upper Side of Box
                else if ((j == y2 + 1) && ((i >= x1 + 1) && (i <= x2 + 1)))
                    *(checkval + i) = 127; //Lower Side of Box
            }
            checkval += dwWidth;
        }

        return true;
    }

    /// <summary>
    /// Draws a two-pixel-wide cross through the frame centre in the luma plane of a signed-sample
    /// frame: first a -127 row and column, then a 127 row and column beside them. Returns false for
    /// zero size or a null pointer.
    /// </summary>
    internal unsafe static bool YV12BDrawCenterCross(byte* pYV12B,
        uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0 || dwHeight == 0)
            return false;
        if (pYV12B == null)
            return false;

        sbyte* checkval;
        int i, j;
        int dwheight = (int)dwHeight;
        int dwwidth = (int)dwWidth;

        checkval = (sbyte*)pYV12B;

        // For a 640x480 frame this is row 239; the 127 row drawn later is row 240.
        int midpoint = (int)(dwHeight / 2) - 1;

        checkval = (sbyte*)(pYV12B + (int)(dwWidth) * midpoint);
        for (j = 0; j < dwwidth; j++)
        {
            *checkval = -127;
            checkval++;
        }

        checkval = (sbyte*)pYV12B;
        // For a width of 640 the -127 column is 321, and the later 127 column is 320.
        j = (int)(dwWidth / 2) + 1;
        for (i = 0; i < dwheight; i++)
        {
            checkval = (sbyte*)(pYV12B + (i * (int)(dwWidth) + j));
            *checkval = -127;
        }

        // The 127 lines are written after the -127 ones, so at the crossing points, for example
        // (321, 240), the later value 127 is what remains.
        midpoint = (int)(dwHeight / 2);
        checkval = (sbyte*)(pYV12B + (int)(dwWidth) * midpoint);
        for (j = 0; j < dwwidth; j++)
        {
            *checkval = 127;
            checkval++;
        }

        checkval = (sbyte*)pYV12B;
        j = (int)(dwWidth / 2);
        for (i = 0; i < dwheight; i++)
        {
            checkval = (sbyte*)(pYV12B + (i * (int)(dwWidth) + j));
            *checkval = 127;
        }

        return true;
    }

    /// <summary>
    /// Draws a pause symbol at a fixed spot near the top-left of the luma plane: two 4-pixel-wide
    /// bars in columns 6-9 and 16-19, rows 4-23, all set to 127. Position and size do not depend on
    /// the frame dimensions. dwWidth serves only as the row stride, and both dimensions serve in
    /// the zero check.
    /// </summary>
    internal unsafe static bool YV12BDrawPauseIcon(byte* pYV12B,
        uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0 || dwHeight == 0)
            return false;
        if (pYV12B == null)
            return false;

        sbyte* checkval;
        int i, j;
        int dwheight = (int)dwHeight;
        int dwwidth = (int)dwWidth;

        checkval = (sbyte*)pYV12B;

        checkval = (sbyte*)pYV12B;

        for (i = 6; i < 10; i++)
        {
            for (j = 4; j < 24; j++)
            {
                // Byte offset of column i in row j, with dwWidth acting as the luma row stride.
                checkval = (sbyte*)(pYV12B + (j * (int)(dwWidth) + i));
                *checkval = 127;
            }
        }
        for (i = 16; i < 20; i++)
        {
            for (j = 4; j < 24; j++)
            {
                checkval = (sbyte*)(pYV12B + (j * (int)(dwWidth) + i));
                *checkval = 127;
            }
        }

        return true;
    }

    /// <summary>
    /// Draws a right-pointing triangle in columns 6-23 of the luma plane, set to 127. It starts at
    /// rows 4-23 and narrows toward the tip, at the same kind of fixed placement as
    /// YV12BDrawPauseIcon.
    /// </summary>
    internal unsafe static bool YV12BDrawPlayIcon(byte* pYV12B,
        uint dwWidth, uint dwHeight)
    {
        if (dwWidth == 0 || dwHeight == 0)
            return false;
        if (pYV12B == null)
            return false;

        sbyte* checkval;
        int i, j, minheight, maxheight;
        int dwheight = (int)dwHeight;
        int dwwidth = (int)dwWidth;

        checkval = (sbyte*)pYV12B;

        checkval = (sbyte*)pYV12B;

        minheight = 4;
        maxheight = 24;

        for (i = 6; i < 24; i++)
        {
            for (j = minheight; j < maxheight; j++)
            {
                checkval = (sbyte*)(pYV12B + (j * (int)(dwWidth) + i));
                *checkval = 127;
            }
            // The row range shrinks by one at each end after every even column, so columns pair
            // up. Column 6 covers rows 4-23, columns 7 and 8 cover 5-22, columns 9 and 10 cover
            // 6-21, and so on down to column 22 covering 12-15 and column 23 covering 13-14.
            if (i % 2 == 0)
            {
                minheight++;
                maxheight -= 1;
            }
        }

        return true;
    }
    #endregion Highlighting Helpers
    /// <summary>
    /// Expands packed 3-byte pixels to 4 bytes by copying the three bytes in order and appending a
    /// zero, so channel order is preserved. The destination needs nWidth * nHeight * 4 bytes.
    /// </summary>
    internal unsafe static void Rgb24toRgb32(byte* pRGB32, byte* pRGB24,
        int nWidth, int nHeight)
    {
        int count;
        int size = nWidth * nHeight;

        for (count = 0; count < size; count++)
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
    /// Inverse of Rgb24toRgb32: copies three bytes per pixel and skips the fourth source byte,
    /// whatever its value.
    /// </summary>
    internal unsafe static void Rgb32toRgb24(byte* pRGB24, byte* pRGB32,
        int nWidth, int nHeight)
    {
        int count;
        int size = nWidth * nHeight;

        for (count = 0; count < size; count++)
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
    /// Unpacks 16-bit pixels with 5-bit fields (blue in bits 0-4, green 5-9, red 10-14) into B, G,
    /// R bytes. Each field is scaled to 8 bits by a left shift of 3, so outputs range 0..248 with
    /// the low three bits zero, and bit 15 is masked away.
    /// </summary>
    internal unsafe static void Rgb16atoRgb24(byte* pRGB24, byte* pRGB16,
        int nWidth, int nHeight)
    {
        short temp16;
        int count;
        ushort* ptr16;
        int b, g, r;

        int size = nWidth * nHeight;

        count = 0;
        ptr16 = (ushort*)pRGB16;
        temp16 = 0;

        for (count = 0; count < size; count++)
        {
            // The cast to short makes a pixel with bit 15 set negative, but the masks drop that
            // bit before any shift, so the channel values are unaffected.
            temp16 = (short)(*ptr16);
            // The shifts move each 5-bit field to bits 3-7: green sits at bits 5-9, so >> 2 moves
            // it there, and red sits at 10-14, so >> 7. For example, 0x7E00 gives b = 0, g = 128,
            // r = 248.
            b = (temp16 & 0x001F) << 3;
            g = (temp16 & 0x03E0) >> 2;
            r = ((temp16 & 0x7C00) >> 7);
            ptr16 += 1;
            *(sbyte*)pRGB24 = (sbyte)b;
            pRGB24++;
            *(sbyte*)pRGB24 = (sbyte)g;
            pRGB24++;
            *(sbyte*)pRGB24 = (sbyte)r;
            pRGB24++;
        }
    }

    /// <summary>
    /// Same unpacking as Rgb16atoRgb24, with a zero fourth byte after each B, G, R triple.
    /// </summary>
    internal unsafe static void Rgb16atoRgb32(byte* pRGB32, byte* pRGB16,
        int nWidth, int nHeight)
    {
        short temp16;
        int count;
        ushort* ptr16;
        int b, g, r;

        int size = nWidth * nHeight;

        count = 0;
        ptr16 = (ushort*)pRGB16;
        temp16 = 0;

        for (count = 0; count < size; count++)
        {
            temp16 = (short)(*ptr16);
            b = (temp16 & 0x001F) << 3;
            g = (temp16 & 0x03E0) >> 2;
            r = ((temp16 & 0x7C00) >> 7);
            ptr16 += 1;
            *(sbyte*)pRGB32 = (sbyte)b;
            pRGB32++;
            *(sbyte*)pRGB32 = (sbyte)g;
            pRGB32++;
            *(sbyte*)pRGB32 = (sbyte)r;
            pRGB32++;
            *(sbyte*)pRGB32 = 0;
            pRGB32++;
        }
    }

    /// <summary>
    /// Packs B, G, R byte triples into 16-bit values with red in bits 10-14, green in 5-9 and blue
    /// in 0-4, dropping the low three bits of each channel. Rgb16atoRgb24 reverses this except for
    /// those bits: 200 packs to 25 and comes back as 200, but 207 also comes back as 200.
    /// </summary>
    internal unsafe static void Rgb24toRgb16a(byte* pRGB16, byte* pRGB24,
        int nWidth, int nHeight)
    {
        short temp16;
        int count;
        ushort* ptr16;
        int r, g, b;

        int size = nWidth * nHeight;

        count = 0;
        ptr16 = (ushort*)pRGB16;
        temp16 = 0;

        for (count = 0; count < size; count++)
        {
            b = *pRGB24;
            pRGB24++;
            g = *pRGB24;
            pRGB24++;
            r = *pRGB24;
            pRGB24++;
            temp16 = 0;
            // r >> 3 is at most 31 because r comes from a byte, so each value fits its 5-bit field
            // and bit 15 stays zero.
            temp16 = (short)(temp16 | (r >> 3) << 10);
            temp16 = (short)(temp16 | (g >> 3) << 5);
            temp16 = (short)(temp16 | (b >> 3));
            *ptr16 = (ushort)temp16;
            ptr16 += 1;
        }
    }

    /// <summary>
    /// Same packing as Rgb24toRgb16a, but reads four bytes per source pixel and ignores the fourth.
    /// </summary>
    internal unsafe static void Rgb32toRgb16a(byte* pRGB16, byte* pRGB32,
        int nWidth, int nHeight)
    {
        short temp16;
        int count;
        ushort* ptr16;
        int r, g, b;

        int size = nWidth * nHeight;

        count = 0;
        ptr16 = (ushort*)pRGB16;
        temp16 = 0;

        for (count = 0; count < size; count++)
        {
            b = *pRGB32;
            pRGB32++;
            g = *pRGB32;
            pRGB32++;
            r = *pRGB32;
            pRGB32++;
            pRGB32++;
            temp16 = 0;
            temp16 = (short)(temp16 | (r >> 3) << 10);
            temp16 = (short)(temp16 | (g >> 3) << 5);
            temp16 = (short)(temp16 | (b >> 3));
            *ptr16 = (ushort)temp16;
            ptr16 += 1;
        }
    }

    /// <summary>
    /// Two-buffer and in-place wrappers around ippBgr24ToRgb24.
    /// </summary>
    internal unsafe static void Bgr24toRgb24(byte* pRGB24, byte* pBGR24,
        int nWidth, int nHeight)
    {
        ippBgr24ToRgb24(pRGB24, pBGR24, nWidth, nHeight);
    }

    internal unsafe static void Bgr24toRgb24(byte* pImg,
        int nWidth, int nHeight)
    {
        ippBgr24ToRgb24(pImg, nWidth, nHeight);
    }

    /// <summary>
    /// Copies nHeight rows of nSrcStride bytes each into rows spaced nDstStride apart, so
    /// nDstStride must be at least nSrcStride. Padding bytes at the end of each destination row
    /// keep their old values; copying 3 RGB24 pixels (9 bytes) into a 12-byte stride leaves 3 bytes
    /// per row untouched.
    /// </summary>
    internal unsafe static void RgbToPaddedRgb(byte* pDst, byte* pSrc,
        int nDstStride, int nSrcStride, int nHeight)
    {
        int nLine;

        for (nLine = 0; nLine < nHeight; nLine++)
        {
            memcpy(pDst, pSrc, (uint)nSrcStride);
            pSrc += nSrcStride;
            pDst += nDstStride;
        }
    }

    /// <summary>
    /// Interleaves a planar 4:2:0 frame into packed 4:2:2 order. For each pair of pixels it writes
    /// Y, a first-plane chroma sample, Y, then a second-plane chroma sample. Each chroma row serves
    /// two output lines, and output rows are packed at Width * 2 bytes each.
    /// </summary>
    internal unsafe static void YV12toYUY2(byte* pYUY2, byte* pYV12,
        int Width, int Height, int Pitch)
    {
        byte* pCurrY = pYV12;
        // pV is the first chroma plane after luma and pU the second, matching the layout the RGB
        // converters above read.
        byte* pV = pYV12 + (Width * Height);
        byte* pU = pYV12 + (Width * Height) + (Width * Height / 4);
        int halfwidth = Width / 2;
        int YUY2offset = Pitch - Width * 2;

        for (int y = 0; y < Height; y++)
        {
            // x counts pixel pairs, so the inner loop runs halfwidth times and each step consumes
            // two luma bytes and one sample from each chroma plane.
            for (int x = 0; x < halfwidth; x++)
            {
                *pYUY2++ = *pCurrY++;    //Write out a Y
                *pYUY2++ = *(pV + x);    //Write out a V
                *pYUY2++ = *pCurrY++;    //Write out another Y
                *pYUY2++ = *(pU + x);    //Write out a U
            }
            if ((y+1)%2 == 0)
            {
                pV = pV + halfwidth;
                pU = pU + halfwidth;
            }
        }
    }

    /// <summary>
    /// Reverse of YV12toYUY2: splits packed groups of Y, chroma, Y, chroma back into three planes.
    /// The chroma pointers advance only after every second row, so both rows of a pair write the
    /// same chroma entries and the second row's samples are the ones kept.
    /// </summary>
    internal unsafe static void YUY2toYV12(byte* pYV12, byte* pYUY2,
        int Width, int Height)
    {
        byte* pCurrY = pYV12;
        byte* pV = pYV12 + (Width * Height);
        byte* pU = pYV12 + (Width * Height) + (Width * Height / 4);
        int halfwidth = Width / 2;

        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < halfwidth; x++)
            {
                *pCurrY = *pYUY2;       //Read in Y
                pYUY2++;
                pCurrY++;
                *(pV + x) = *pYUY2;     //Read in V
                pYUY2++;
                *pCurrY = *pYUY2;       //Read in Y
                pYUY2++;
                pCurrY++;
                *(pU + x) = *pYUY2;     //Read in U
                pYUY2++;
            }
            if ((y + 1) % 2 == 0)
            {
                pV = pV + halfwidth;
                pU = pU + halfwidth;
            }
        }
    }

    /// <summary>
    /// Works like YV12toYUY2, but the source holds signed samples, and 128 is added to each so the
    /// packed output is unsigned.
    /// </summary>
    internal unsafe static void YV12btoYUY2(byte* pYUY2, byte* pYV12b,
        int Width, int Height, int Pitch)
    {
        sbyte* pCurrY = (sbyte*)pYV12b;
        sbyte* pV = (sbyte*)(pYV12b + (Width * Height));
        sbyte* pU = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4));
        int halfwidth = Width / 2;
        int YUY2offset = Pitch - Width * 2;

        for (int y = 0; y < Height; y++)
        {
            for (int x = 0; x < halfwidth; x++)
            {
                *(sbyte*)pYUY2 = (sbyte)(*pCurrY + 128);    //Write out a Y
                pYUY2++;
                pCurrY++;
                *(sbyte*)pYUY2 = (sbyte)(*(pV + x) + 128);  //Write out a V
                pYUY2++;
                *(sbyte*)pYUY2 = (sbyte)(*pCurrY + 128); //Write out another Y
                pYUY2++;
                pCurrY++;
                *(sbyte*)pYUY2 = (sbyte)(*(pU + x) + 128);    //Write out a U
                pYUY2++;
            }
            if ((y + 1) % 2 == 0)
            {
                pV += halfwidth;
                pU += halfwidth;
            }
        }
    }
}

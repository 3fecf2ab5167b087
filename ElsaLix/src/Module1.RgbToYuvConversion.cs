/*
 * Converts bottom-up packed RGB frames into YUV output: planar Y, U and V buffers, or one packed
 * buffer in YUY2 or UYVY byte order. Every method carves the same layout out of the block passed
 * as pTable. That layout is nine 256-entry int contribution tables, followed by three 1024-entry
 * uint tables for Y, U and V. For each output byte, a pixel's three channel values index three
 * contribution tables, and the sum is divided by 32768. The quotient then indexes a pSaturTable
 * lookup, whose value is narrowed to a byte. Source rows are read from last to first, so output
 * row 0 comes from the source's final row.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Writes one Y byte per pixel, plus one U and one V byte per 2x2 block, from 3-byte pixels. It
    /// subtracts 128 from every looked-up value before narrowing. The uint subtraction wraps, so
    /// the cast keeps the value minus 128 modulo 256: 200 becomes 72 and 16 becomes 144, the same
    /// as flipping the top bit.
    /// </summary>
    internal static unsafe void Rgb24toYV12bConversion(Byte* rgb, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {
        // Each contribution table holds 256 ints, which is 1024 bytes, so every offset below is
        // computed in bytes and then recast.
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        // The Y, U and V tables start at byte 9216, after the nine contribution tables, and are
        // 4096 bytes (1024 uints) apart. The whole block therefore spans 21504 bytes.
        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        // Starting 320 entries into each 1024-entry table lets the quotient index run from -320 to
        // 703 without leaving that table.
        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // Start at the last source row. Each row is taken as exactly width*3 bytes with no padding
        // between rows.
        rgb += (height - 1) * width * 3;

        for (int yPos = 0; yPos < height; yPos++)
        {

            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                // The first byte feeds the B tables, the middle byte the G tables and the third
                // byte the R tables, whatever the local names suggest.
                g = *rgb++;
                r = *rgb++;
                b = *rgb++;

                // The sum is scaled by 32768. C# integer division truncates toward zero, so any
                // sum from -32767 to 32767 lands on index 0.
                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *y++ = (Byte)(pSaturTableY[cy / 32768] - 128);
                // Chroma is sampled, not averaged: only the pixel at an even row and even column,
                // counted in output order, feeds U and V. Each plane gets ceil(width/2) bytes per
                // even row, so a 4x2 image writes 2 U bytes and 2 V bytes.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {
                        cu = (pR_U_Table[b]) + (pG_U_Table[r]) + (pB_U_Table[g]);
                        cv = (pR_V_Table[b]) + (pG_V_Table[r]) + (pB_V_Table[g]);
                        *u++ = (Byte)(pSaturTableU[cu / 32768] - 128);
                        *v++ = (Byte)(pSaturTableV[cv / 32768] - 128);

                    }

                }
            }

            // The inner loop left the pointer at the end of the row it just read. Stepping back
            // two rows (width*6 bytes) lands on the start of the row above.
            rgb -= width * 6;
        }
    }

    /// <summary>
    /// Same plane layout, sampling and 128 offset as Rgb24toYV12bConversion. Here, though, the
    /// first byte of each pixel indexes the R tables and the third byte the B tables, the reverse
    /// of that method.
    /// </summary>
    internal static unsafe void Bgr24toYV12bConversion(Byte* bgr, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // Rows are read bottom to top, each exactly width*3 bytes.
        bgr += (height - 1) * width * 3;

        for (int yPos = 0; yPos < height; yPos++)
        {

            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                // The first byte goes to the R tables, the second to G and the third to B.
                r = *bgr++;
                g = *bgr++;
                b = *bgr++;


                // The lookup index is cy/32768, truncated toward zero.
                cy = (pR_Y_Table[r]) + (pG_Y_Table[g]) + (pB_Y_Table[b]);
                *y++ = (Byte)(pSaturTableY[cy / 32768] - 128);
                // Only even rows and even columns write chroma, so U and V receive one byte per
                // 2x2 block.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {
                        cu = (pR_U_Table[r]) + (pG_U_Table[g]) + (pB_U_Table[b]);
                        cv = (pR_V_Table[r]) + (pG_V_Table[g]) + (pB_V_Table[b]);
                        *u++ = (Byte)(pSaturTableU[cu / 32768] - 128);
                        *v++ = (Byte)(pSaturTableV[cv / 32768] - 128);

                    }

                }
            }

            // Back up width*6 bytes: one row to undo this row's reads and one to reach the row
            // above.
            bgr -= width * 6;
        }
    }


    /// <summary>
    /// 4-byte variant of Rgb24toYV12bConversion with the same channel-to-table mapping and 128
    /// offset. The fourth byte of each pixel is skipped and never enters any table.
    /// </summary>
    internal static unsafe void Rgb32toYV12bConversion(Byte* rgb, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // Rows are width*4 bytes, read from the last one upward.
        rgb += (height - 1) * width * 4;

        for (int yPos = 0; yPos < height; yPos++)
        {

            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                g = *rgb++;
                r = *rgb++;
                b = *rgb++;
                // Skip the fourth byte of the pixel so the next read starts on the following
                // pixel.
                rgb++;

                // The first byte indexes the B tables, the middle byte the G tables and the third
                // byte the R tables.
                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *y++ = (Byte)(pSaturTableY[cy / 32768] - 128);
                // U and V come from the top-left pixel of each 2x2 block, in output order.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {
                        cu = (pR_U_Table[b]) + (pG_U_Table[r]) + (pB_U_Table[g]);
                        cv = (pR_V_Table[b]) + (pG_V_Table[r]) + (pB_V_Table[g]);
                        *u++ = (Byte)(pSaturTableU[cu / 32768] - 128);
                        *v++ = (Byte)(pSaturTableV[cv / 32768] - 128);

                    }

                }
            }

            // Step back two 4-byte rows: the row just read and the one above it.
            rgb -= width * 2 * 4;
        }
    }




    /// <summary>
    /// Matches Rgb32toYV12bConversion step for step, except that looked-up values are stored
    /// without the 128 offset. The cast therefore keeps the table value's low 8 bits unchanged.
    /// </summary>
    internal static unsafe void Rgb32toYV12Conversion(Byte* rgb, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {

        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // Rows are read bottom to top, each exactly width*4 bytes.
        rgb += (height - 1) * width * 4;

        for (int yPos = 0; yPos < height; yPos++)
        {

            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                g = *rgb++;
                r = *rgb++;
                b = *rgb++;
                // Skip the fourth byte so the next pixel starts aligned.
                rgb++;

                // No 128 is subtracted here, unlike the b variant.
                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *y++ = (Byte)(pSaturTableY[cy / 32768]);
                // Chroma is written only on even output rows and even columns.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {
                        cu = (pR_U_Table[b]) + (pG_U_Table[r]) + (pB_U_Table[g]);
                        cv = (pR_V_Table[b]) + (pG_V_Table[r]) + (pB_V_Table[g]);
                        *u++ = (Byte)(pSaturTableU[cu / 32768]);
                        *v++ = (Byte)(pSaturTableV[cv / 32768]);

                    }

                }
            }

            // Return to the start of the previous source row.
            rgb -= width * 2 * 4;
        }
    }

    /// <summary>
    /// 16-bit source with three 5-bit fields per pixel. Output is stored without the 128 offset.
    /// </summary>
    internal static unsafe void Rgb16toYV12Conversion(Byte* rgb, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;
        ushort* rgbshort;
        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // The start offset is computed in bytes, (height-1)*width*2, and then recast so the
        // pointer advances one whole pixel per increment.
        rgbshort = (ushort*)((byte*)rgb + (height - 1) * width * 2);

        for (int yPos = 0; yPos < height; yPos++)
        {
            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                // Bit 15 is ignored. Each 5-bit field is moved to bits 3 to 7, giving 0 to 248 in
                // steps of 8, so 0x7FFF yields 248 for all three channels. Only 32 of each table's
                // 256 entries are ever reached.
                b = (*rgbshort & 0x001F) << 3;
                g = (*rgbshort & 0x03E0) >> 2;
                r = (*rgbshort & 0x7C00) >> 7;
                rgbshort++;

                // Here the local names match the tables: the high field indexes the R tables and
                // the low field the B tables.
                cy = (pR_Y_Table[r]) + (pG_Y_Table[g]) + (pB_Y_Table[b]);
                *y++ = (Byte)(pSaturTableY[cy / 32768]);

                // Sample U and V from the even-row, even-column pixel of each 2x2 block.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {

                        cu = (pR_U_Table[r]) + (pG_U_Table[g]) + (pB_U_Table[b]);
                        cv = (pR_V_Table[r]) + (pG_V_Table[g]) + (pB_V_Table[b]);

                        *u++ = ((Byte)(pSaturTableU[cu / 32768]));
                        *v++ = ((Byte)(pSaturTableV[cv / 32768]));


                    }

                }
            }

            // rgbshort counts ushorts, so subtracting width*2 steps back two rows of width pixels.
            rgbshort -= (width * 2);
        }
    }

    /// <summary>
    /// Same unpacking and sampling as Rgb16toYV12Conversion, with 128 subtracted from every
    /// looked-up value before the byte cast.
    /// </summary>
    internal static unsafe void Rgb16toYV12bConversion(Byte* rgb, Byte* y, Byte* u, Byte* v, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;
        ushort* rgbshort;
        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b, cy, cu, cv;

        // Start at the last row, computing the offset in bytes before recasting to ushort.
        rgbshort = (ushort*)((byte*)rgb + (height - 1) * width * 2);

        for (int yPos = 0; yPos < height; yPos++)
        {
            for (int x = 0; x < width; x++)
            {
                int pos1 = yPos * width + x;
                int pos2 = (yPos / 2) * (width / 2) + x / 2;

                // Each 5-bit field is widened to bits 3 to 7 (0 to 248), and bit 15 is dropped.
                b = (*rgbshort & 0x001F) << 3;
                g = (*rgbshort & 0x03E0) >> 2;
                r = (*rgbshort & 0x7C00) >> 7;
                rgbshort++;

                // The lookup index is the sum divided by 32768, truncated toward zero.
                cy = (pR_Y_Table[r]) + (pG_Y_Table[g]) + (pB_Y_Table[b]);
                *y++ = (Byte)(pSaturTableY[cy / 32768] - 128);

                // Only the top-left pixel of each 2x2 block, in output order, writes U and V.
                if (yPos % 2 == 0 && (x & 1) == 0)
                {
                    {

                        cu = (pR_U_Table[r]) + (pG_U_Table[g]) + (pB_U_Table[b]);
                        cv = (pR_V_Table[r]) + (pG_V_Table[g]) + (pB_V_Table[b]);

                        *u++ = ((Byte)(pSaturTableU[cu / 32768] - 128));
                        *v++ = ((Byte)(pSaturTableV[cv / 32768] - 128));


                    }

                }
            }

            // The pointer is in ushorts, so this moves back two rows of width pixels.
            rgbshort -= (width * 2);
        }
    }




    /// <summary>
    /// Packs each pixel pair into four bytes in the order Y0 U Y1 V, with no 128 offset. The
    /// channel-to-table mapping is the same as Rgb24toYV12bConversion.
    /// </summary>
    internal static unsafe void Rgb24toYUY2Conversion(Byte* rgb, Byte* yuv, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b;
        int r1, g1, b1;

        int cy, cu, cv, cy1;

        // Rows are read bottom to top, each exactly width*3 bytes.
        rgb += (height - 1) * width * 3;

        for (int yPos = 0; yPos < height; yPos++)
        {
            // Each pass consumes two pixels and writes four bytes. For an even width, each row
            // yields width*2 output bytes.
            for (int x = 0; x < width; x += 2)
            {
                g = *rgb++;
                r = *rgb++;
                b = *rgb++;

                g1 = *rgb++;
                r1 = *rgb++;
                b1 = *rgb++;

                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *yuv++ = ((Byte)(pSaturTableY[cy / 32768]));

                // U is the mean of both pixels: all six contributions are summed and halved before
                // the 32768 scaling. If the two pixels contribute 65536 and 0, cu is 32768 and the
                // index is 1.
                cu = (pR_U_Table[b] + pG_U_Table[r] + pB_U_Table[g] +
                    pR_U_Table[b1] + pG_U_Table[r1] + pB_U_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableU[cu / 32768]));

                // The second pixel gets its own Y byte.
                cy1 = (pR_Y_Table[b1]) + (pG_Y_Table[r1]) + (pB_Y_Table[g1]);
                *yuv++ = ((Byte)(pSaturTableY[cy1 / 32768]));

                // V is averaged across the pair in the same way as U.
                cv = (pR_V_Table[b] + pG_V_Table[r] + pB_V_Table[g] +
                    pR_V_Table[b1] + pG_V_Table[r1] + pB_V_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableV[cv / 32768]));
            }

            // Step back from the end of the row just read to the start of the row above.
            rgb -= width * 2 * 3;
        }
    }

    /// <summary>
    /// YUY2 packing (Y0 U Y1 V) from 4-byte pixels. The fourth byte of each pixel is skipped.
    /// </summary>
    internal static unsafe void Rgb32toYUY2Conversion(Byte* rgb, Byte* yuv, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b;
        int r1, g1, b1;

        int cy, cu, cv, cy1;

        // Rows are width*4 bytes and are read from the last one upward.
        rgb += (height - 1) * width * 4;

        for (int yPos = 0; yPos < height; yPos++)
        {
            for (int x = 0; x < width; x += 2)
            {
                g = *rgb++;
                r = *rgb++;
                b = *rgb++;

                // Skip the fourth byte of the first pixel so the second pixel's read starts
                // aligned.
                rgb++;

                g1 = *rgb++;
                r1 = *rgb++;
                b1 = *rgb++;

                // Skip the second pixel's fourth byte, leaving the pointer at the next pair.
                rgb++;

                // The first byte indexes the B tables, the middle byte G and the third byte R.
                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *yuv++ = ((Byte)(pSaturTableY[cy / 32768]));

                // U averages the pair's six contributions before scaling.
                cu = (pR_U_Table[b] + pG_U_Table[r] + pB_U_Table[g] +
                    pR_U_Table[b1] + pG_U_Table[r1] + pB_U_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableU[cu / 32768]));

                cy1 = (pR_Y_Table[b1]) + (pG_Y_Table[r1]) + (pB_Y_Table[g1]);
                *yuv++ = ((Byte)(pSaturTableY[cy1 / 32768]));

                // V is averaged over the pair like U.
                cv = (pR_V_Table[b] + pG_V_Table[r] + pB_V_Table[g] +
                    pR_V_Table[b1] + pG_V_Table[r1] + pB_V_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableV[cv / 32768]));
            }

            // Move back two rows of width*4 bytes.
            rgb -= width * 2 * 4;
        }
    }


    /// <summary>
    /// YUY2 packing (Y0 U Y1 V) from 16-bit pixels with three 5-bit fields.
    /// </summary>
    internal static unsafe void Rgb16toYUY2Conversion(Byte* rgb, Byte* yuv, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b;
        int r1, g1, b1;

        int cy, cu, cv, cy1;

        ushort* rgbshort;

        rgbshort = (ushort*)rgb;
        // The row offset is added in bytes, so the recast pointer lands on the first pixel of the
        // last row.
        rgbshort = (ushort*)((byte*)rgbshort + (height - 1) * width * 2);

        for (int yPos = 0; yPos < height; yPos++)
        {
            for (int x = 0; x < width; x += 2)
            {
                // Unpack the first pixel; each field becomes 0 to 248 in steps of 8.
                b = (*rgbshort & 0x001F) << 3;
                g = (*rgbshort & 0x03E0) >> 2;
                r = (*rgbshort & 0x7C00) >> 7;
                rgbshort++;

                // Unpack the second pixel of the pair the same way.
                b1 = (*rgbshort & 0x001F) << 3;
                g1 = (*rgbshort & 0x03E0) >> 2;
                r1 = (*rgbshort & 0x7C00) >> 7;
                rgbshort++;


                // The high field indexes the R tables and the low field the B tables.
                cy = (pR_Y_Table[r]) + (pG_Y_Table[g]) + (pB_Y_Table[b]);
                *yuv++ = ((Byte)(pSaturTableY[cy / 32768]));

                // Halving the six-entry sum gives the pair's mean U before the 32768 scaling.
                cu = (pR_U_Table[r] + pG_U_Table[g] + pB_U_Table[b] +
                    pR_U_Table[r1] + pG_U_Table[g1] + pB_U_Table[b1]) / 2;
                *yuv++ = ((Byte)(pSaturTableU[cu / 32768]));

                cy1 = (pR_Y_Table[r1]) + (pG_Y_Table[g1]) + (pB_Y_Table[b1]);
                *yuv++ = ((Byte)(pSaturTableY[cy1 / 32768]));

                // V is averaged over both pixels like U.
                cv = (pR_V_Table[r] + pG_V_Table[g] + pB_V_Table[b] +
                    pR_V_Table[r1] + pG_V_Table[g1] + pB_V_Table[b1]) / 2;
                *yuv++ = ((Byte)(pSaturTableV[cv / 32768]));
            }

            // The pointer is in ushorts: width*2 backs up one row read and one more row.
            rgbshort -= width * 2;
        }
    }

    /// <summary>
    /// Same inputs and averaging as Rgb24toYUY2Conversion, but the four bytes per pixel pair are
    /// written in the order U Y0 V Y1.
    /// </summary>
    internal static unsafe void Rgb24toUYVYConversion(Byte* rgb, Byte* yuv, int width, int height, int* pTable)
    {
        int rgbTableSize = 1024;

        int* pR_Y_Table = pTable;
        int* pG_Y_Table = (int*)((byte*)pTable + rgbTableSize);
        int* pB_Y_Table = (int*)((byte*)pTable + rgbTableSize * 2);

        int* pR_U_Table = (int*)((byte*)pTable + rgbTableSize * 3);
        int* pG_U_Table = (int*)((byte*)pTable + rgbTableSize * 4);
        int* pB_U_Table = (int*)((byte*)pTable + rgbTableSize * 5);
        int* pR_V_Table = (int*)((byte*)pTable + rgbTableSize * 6);
        int* pG_V_Table = (int*)((byte*)pTable + rgbTableSize * 7);
        int* pB_V_Table = (int*)((byte*)pTable + rgbTableSize * 8);

        uint* pY_Table = (uint*)((byte*)pTable + rgbTableSize * 9);
        uint* pU_Table = (uint*)((byte*)pY_Table + rgbTableSize * 4);
        uint* pV_Table = (uint*)((byte*)pU_Table + rgbTableSize * 4);

        uint* pSaturTableY = (uint*)((byte*)pY_Table + 1280);
        uint* pSaturTableU = (uint*)((byte*)pU_Table + 1280);
        uint* pSaturTableV = (uint*)((byte*)pV_Table + 1280);

        int r, g, b;
        int r1, g1, b1;

        int cy, cu, cv, cy1;

        // Rows are read bottom to top, each exactly width*3 bytes.
        rgb += (height - 1) * width * 3;

        for (int yPos = 0; yPos < height; yPos++)
        {
            for (int x = 0; x < width; x += 2)
            {
                g = *rgb++;
                r = *rgb++;
                b = *rgb++;

                g1 = *rgb++;
                r1 = *rgb++;
                b1 = *rgb++;

                // U comes first in each group and averages both pixels' contributions.
                cu = (pR_U_Table[b] + pG_U_Table[r] + pB_U_Table[g] +
                    pR_U_Table[b1] + pG_U_Table[r1] + pB_U_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableU[cu / 32768]));

                // Y of the first pixel sits between U and V.
                cy = (pR_Y_Table[b]) + (pG_Y_Table[r]) + (pB_Y_Table[g]);
                *yuv++ = ((Byte)(pSaturTableY[cy / 32768]));

                // V is averaged across the pair and written third.
                cv = (pR_V_Table[b] + pG_V_Table[r] + pB_V_Table[g] +
                    pR_V_Table[b1] + pG_V_Table[r1] + pB_V_Table[g1]) / 2;
                *yuv++ = ((Byte)(pSaturTableV[cv / 32768]));

                // Y of the second pixel ends the four-byte group.
                cy1 = (pR_Y_Table[b1]) + (pG_Y_Table[r1]) + (pB_Y_Table[g1]);
                *yuv++ = ((Byte)(pSaturTableY[cy1 / 32768]));
            }

            // Step back to the start of the previous source row.
            rgb -= width * 2 * 3;
        }
    }
}

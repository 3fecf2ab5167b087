/*
 * Converts images between packed 3-byte RGB, planar YUV with chroma shared per 2x2 block, packed
 * YUY2/UYVY and 32-bit RGB pixels, using integer lookup tables instead of per-pixel floating-point
 * math. CreateRgbtoYuvCoefficientTable fills the table that the RGB-to-YUV methods read: nine
 * 256-entry per-channel multiplier blocks whose weighted sums are divided by 32768, then three
 * 1024-entry clamp tables indexed by that quotient plus 320. The YUV-to-RGB methods take a table
 * laid out differently: five 256-int factor blocks, then uint output regions whose three looked-up
 * words are ORed into one pixel. The "b" variants store samples shifted by 128, and the readers
 * that cast through sbyte undo that shift.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Converts packed 3-byte pixels to a full-size Y plane and U and V planes with one sample per
    /// 2x2 block. It reads pTable in the layout written by CreateRgbtoYuvCoefficientTable but uses
    /// only the nine multiplier blocks, clamping with Math.Max and Math.Min instead of the clip
    /// tables. Rows are read and written top-down with no padding between rows.
    /// </summary>
    internal static unsafe void RGBYUVConversionV3(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int* pTable_uy, pTable_uu, pTable_uv, pTable_vy, pTable_vu, pTable_vv;
        int* pTable_yr, pTable_yg, pTable_yb;

        int i, j;
        int red, green, blue;
        int valuey, valueu, valuev;

        // The nine blocks follow each other in 256-int steps: Y, U and V each have a red, a green
        // and a blue multiplier block, in that order.
        pTable_yr = pTable;
        pTable_yg = pTable_yr + 256;
        pTable_yb = pTable_yg + 256;

        pTable_uy = pTable_yb + 256;
        pTable_uu = pTable_uy + 256;
        pTable_uv = pTable_uu + 256;

        pTable_vy = pTable_uv + 256;
        pTable_vu = pTable_vy + 256;
        pTable_vv = pTable_vu + 256;

        for (i = 0; i < height; ++i)
        {
            for (j = 0; j < width; ++j)
            {
                int index = i * width + j;
                int index_uv;
                {  //Y
                    // Each pixel is three bytes with blue first and red last; rgb advances past
                    // all three here whether or not chroma is written for this pixel.
                    blue = *rgb++;
                    green = *rgb++;
                    red = *rgb++;

                    valuey = pTable_yr[red] + pTable_yg[green] + pTable_yb[blue];
                    // Adding 16384 before shifting right by 15 rounds the fixed-point sum to the
                    // nearest integer, then 16 is added. Example, pure red 255: 255*8421 =
                    // 2147355, plus 16384 is 2163739, shifted gives 66, so Y is 82.
                    valuey = ((valuey + 16384) >> 15) + 16;

                    // With the table from CreateRgbtoYuvCoefficientTable the Y multipliers are all
                    // positive, so valuey stays within 16..235; the clamps keep the byte cast
                    // within 0..255 for any table.
                    valuey = Math.Max(valuey, 0);
                    valuey = Math.Min(valuey, 255);
                    *y++ = (byte)valuey;
                }

                // Chroma is taken only from the top-left pixel of each 2x2 block, using the red,
                // green and blue just read; u and v advance sequentially, so each even row appends
                // (width+1)/2 samples to each plane.
                if (i % 2 == 0 && j % 2 == 0)
                {   //UV
                    index_uv = ((i / 2) * (width / 2) + j / 2);

                    valueu = pTable_uy[red] + pTable_uu[green] + pTable_uv[blue];
                    // C# integer division truncates toward zero, so for a negative sum such as
                    // -20000 the result is (-20000+16384)/32768 = 0 and U becomes 128.
                    valueu = ((valueu + 16384) / 32768) + 128;

                    valuev = pTable_vy[red] + pTable_vu[green] + pTable_vv[blue];
                    valuev = ((valuev + 16384) / 32768) + 128;

                    valueu = Math.Max(valueu, 0);
                    valuev = Math.Max(valuev, 0);
                    valueu = Math.Min(valueu, 255);
                    valuev = Math.Min(valuev, 255);

                    *u++ = (byte)valueu;
                    *v++ = (byte)valuev;
                }
            }//j
        }
    }

    /// <summary>
    /// Fills pTable with 5376 ints: nine 256-entry blocks where entry i is i times a fixed
    /// per-channel multiplier, then three 1024-entry clamp tables. The caller must supply at least
    /// 2304 + 3072 ints; nothing here checks the buffer size.
    /// </summary>
    internal static unsafe void CreateRgbtoYuvCoefficientTable(int* pTable)
    {
        int* pTable_uy, pTable_uu, pTable_uv, pTable_vy, pTable_vu, pTable_vv;
        int* pTable_yy, pTable_yr, pTable_yg, pTable_yb;
        uint* pTable_rgbint;
        int* pTable_r;

        //YUV Coefficient Table
        //Y
        {
            //R -> Y
            pTable_yr = pTable;
            // Y multipliers are all positive, so a Y sum is at most 255*(8421+16515+3211) =
            // 7177485, which divided by 32768 gives 219.
            for (int i = 0; i < 256; ++i) pTable_yr[i] = i * 8421;
            //G -> Y
            pTable_yg = pTable + 256;
            for (int i = 0; i < 256; ++i) pTable_yg[i] = i * 16515;
            //B -> Y
            pTable_yb = pTable + (256 * 2);
            for (int i = 0; i < 256; ++i) pTable_yb[i] = i * 3211;
        }

        //U
        {
            //R -> U
            pTable_uy = pTable + (256 * 3);
            // U mixes negative and positive multipliers; its extreme sums 255*(-4850-9535) and
            // 255*14385 divided by 32768 give -111 and 111, well inside the 320-entry offset used
            // when indexing the clamp tables.
            for (int i = 0; i < 256; ++i) pTable_uy[i] = i * -4850;
            //G -> U
            pTable_uu = pTable + (256 * 4);
            for (int i = 0; i < 256; ++i) pTable_uu[i] = i * -9535;
            //B -> U
            pTable_uv = pTable + (256 * 5);
            for (int i = 0; i < 256; ++i) pTable_uv[i] = i * 14385;
        }

        //V
        {
            //R -> V
            pTable_vy = pTable + (256 * 6);
            // For V, red carries the positive multiplier and green and blue the negative ones;
            // quotients also stay within -111..111.
            for (int i = 0; i < 256; ++i) pTable_vy[i] = i * 14385;
            //G -> V
            pTable_vu = pTable + (256 * 7);
            for (int i = 0; i < 256; ++i) pTable_vu[i] = i * -12059;
            //B -> V
            pTable_vv = pTable + (256 * 8);
            for (int i = 0; i < 256; ++i) pTable_vv[i] = i * -2327;
        }

        //Y constant
        {
            int temp;
            pTable_yy = pTable + (256 * 9);
            // Entry i holds clamp(i - 320 + 16, 0, 255), so readers index it with quotient + 320:
            // quotient 0 gives 16, quotient 219 gives 235, entries below 304 hold 0 and entries
            // from 559 upward hold 255.
            for (int i = 0; i < 1024; ++i)
            {
                temp = i - 320;
                temp = temp + 16;
                if (temp < 0)
                {
                    temp = 0;
                }
                else if (temp > 255)
                {
                    temp = 255;
                }
                *(pTable_yy + i) = temp;
            }
        }

        //tmp int table
        {
            int temp;
            // Starts right after the 1024 Y entries and is written as uint, matching how
            // RGBYUVConversionV4 and the Rgb24toYV12 encoders read the clip area. Entry i holds
            // clamp(i - 192, 0, 255): quotient 0 maps to 128, -111 to 17 and 111 to 239.
            pTable_rgbint = (uint*)(pTable_yy + 1024);

            for (int i = 0; i < 1024; ++i)
            {
                temp = i - 320;
                temp = temp + 128;
                if (temp < 0)
                {
                    temp = 0;
                }
                else if (temp > 255)
                {
                    temp = 255;
                }
                *(pTable_rgbint + i) = (uint)temp;
            }


            // This third table, read for V, repeats the clamp(i - 192) values; it is written
            // through an int pointer but read as uint, which gives the same bits for 0..255.
            pTable_r = (int*)(pTable_rgbint + 1024);

            for (int i = 0; i < 1024; ++i)
            {
                temp = i - 320;
                temp = temp + 128;
                if (temp < 0)
                {
                    temp = 0;
                }
                else if (temp > 255)
                {
                    temp = 255;
                }
                *(pTable_r + i) = temp;
            }
        }
    }

    /// <summary>
    /// Converts a planar Y plane plus quarter-size U and V planes to top-down 32-bit pixels, one
    /// per Y sample. Each sample is read through sbyte and 128 is added, which flips its top bit:
    /// stored 144 becomes 16 and stored 0 becomes 128, undoing the -128 shift written by the YV12b
    /// encoders.
    /// </summary>
    internal static unsafe void YUVRGBConversionV4(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        int y_index = 0;

        int valueb, valueg, valuer;

        int* pTable_y = pTable;
        int* pTable_ub = pTable + 256;
        int* pTable_ug = pTable + 256 * 2;
        int* pTable_vg = pTable + 256 * 3;
        int* pTable_vr = pTable + 256 * 4;
        // Output regions are 1024 uints apart; the blue and green pointers sit 192 entries in and
        // the red one 320, so a quotient of -192 (or -320 for red) reads the first entry of its
        // region.
        uint* pTable_out = (uint*)(pTable + 256 * 5);
        uint* pTable_b_out = pTable_out + 192;
        uint* pTable_g_out = pTable_out + 1024 + 192;
        uint* pTable_r_out = pTable_out + 1024 * 2 + 320;

        for (int i = 0; i < height; ++i)
        {
            for (int j = 0; j < width; ++j)
            {
                // Pixel (i, j) reads chroma entry (i/2)*(width/2) + j/2, so pixels (0,0), (0,1),
                // (1,0) and (1,1) all use entry 0.
                int uv_index = ((i / 2) * (width / 2) + j / 2);

                int ysignal = (sbyte)*(y + y_index) + 128;
                int usignal = (sbyte)*(u + uv_index) + 128;
                int vsignal = (sbyte)*(v + uv_index) + 128;

                // Blue uses only U, red only V and green both; each sum is divided by 32768,
                // truncating toward zero, before indexing its output region.
                valueb = pTable_y[ysignal] + pTable_ub[usignal];
                valueg = pTable_y[ysignal] + pTable_ug[usignal] + pTable_vg[vsignal];
                valuer = pTable_y[ysignal] + pTable_vr[vsignal];

                *(rgb + y_index) = *(pTable_r_out + valuer / 32768) | *(pTable_g_out + valueg / 32768) | *(pTable_b_out + valueb / 32768);

                ++y_index;
            }//j
        }//i
    }

    /// <summary>
    /// Same traversal and table layout as RGBYUVConversionV3, but results come from the clip tables
    /// with truncating division, so pure red 255 gives quotient 65 and Y 81 here against 82 in V3.
    /// </summary>
    internal static unsafe void RGBYUVConversionV4(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
        int red, green, blue;
        int* pTable_yr = pTable;              //mul factor
        int* pTable_yg = pTable + 256;
        int* pTable_yb = pTable + 256 * 2;
        int* pTable_ur = pTable + 256 * 3;
        int* pTable_ug = pTable + 256 * 4;
        int* pTable_ub = pTable + 256 * 5;
        int* pTable_vr = pTable + 256 * 6;
        int* pTable_vg = pTable + 256 * 7;
        int* pTable_vb = pTable + 256 * 8;

        // The output pointers are pre-offset by 320 into each clip table so a quotient indexes
        // them directly, including negative U and V quotients down to -111.
        uint* pTable_y_clip = (uint*)(pTable + 256 * 9);
        uint* pTable_u_clip = pTable_y_clip + 1024;
        uint* pTable_v_clip = pTable_u_clip + 1024;
        uint* pTable_y_out = pTable_y_clip + 320;
        uint* pTable_u_out = pTable_u_clip + 320;
        uint* pTable_v_out = pTable_v_clip + 320;

        int valuey, valueu, valuev;
        for (int i = 0; i < height; ++i)
        {
            for (int j = 0; j < width; ++j)
            {
                int index = i * width + j;
                int index_uv;

                blue = *rgb++;
                green = *rgb++;
                red = *rgb++;

                valuey = pTable_yr[red] + pTable_yg[green] + pTable_yb[blue];
                *y++ = (byte)(pTable_y_out[(valuey / 32768)]);

                // As in V3, chroma comes from the top-left pixel of each 2x2 block and is appended
                // sequentially to u and v.
                if (i % 2 == 0 && j % 2 == 0)
                {   //UV
                    index_uv = ((i / 2) * (width / 2) + j / 2);

                    valueu = pTable_ur[red] + pTable_ug[green] + pTable_ub[blue];
                    valuev = pTable_vr[red] + pTable_vg[green] + pTable_vb[blue];

                    *u++ = (byte)(pTable_u_out[valueu / 32768]);
                    *v++ = (byte)(pTable_v_out[valuev / 32768]);
                }
            }//j
        }
    }

    /// <summary>
    /// Converts planes of 128-shifted samples (read through sbyte plus 128) to 32-bit pixels two Y
    /// rows at a time, writing output bottom-up so the image is flipped vertically. Each U and V
    /// sample is read once per 2x2 block and its chroma terms are shared by the four pixels. Table
    /// layout matches YUVRGBConversionV4.
    /// </summary>
    internal static unsafe void YV12btoRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {
        int yTemp;
        int* pTable_y_t, pTable_u_b, pTable_u_g, pTable_v_g, pTable_v_r;
        uint* lpRGBOutPeek0, lpRGBOutPeek2;
        sbyte* lpY0, lpY2;
        uint* pTable_out, pTable_b_out, pTable_g_out, pTable_r_out;

        int ddY0, ddU0, ddV0, ddV0R, ddU0V0, ddU0B;

        pTable_y_t = pTable;
        pTable_u_b = pTable + 256;
        pTable_u_g = pTable + 256 * 2;
        pTable_v_g = pTable + 256 * 3;
        pTable_v_r = pTable + 256 * 4;

        pTable_out = (uint *)(pTable + 256 * 5);
        pTable_b_out = pTable_out + 192;
        pTable_g_out = pTable_out + 1024 + 192;
        pTable_r_out = pTable_out + 1024 * 2 + 320;

        // lpY0 reads even source rows and lpY2 the row below; lpRGBOutPeek0 writes the last output
        // row and lpRGBOutPeek2 the one above it.
        lpY0 = (sbyte*)y;
        lpY2 = (sbyte*)(y + width);

        lpRGBOutPeek0 = rgb + (height - 1) * width;
        lpRGBOutPeek2 = rgb + (height - 2) * width;
        //Row
        for (int i=0;i<height;i+=2)    
        {
            //Col
            for (int j=0;j<width;j+=2)
            {
                //Get Uv 
                ddU0 = (sbyte)(*u++) + 128;
                ddV0 = (sbyte)(*v++) + 128;
                // Chroma terms are computed once per block: red needs only V, blue only U, green
                // the sum of both.
                ddV0R = pTable_v_r[ddV0];
                ddU0V0 = pTable_u_g[ddU0] + pTable_v_g[ddV0];
                ddU0B = pTable_u_b[ddU0];

                //Set Y
                yTemp = *lpY0++ + 128;
                // Each Y term is added to the shared chroma terms, divided by 32768 and looked up
                // in the three output regions.
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek0++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY0++ + 128;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek0++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY2++ + 128;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek2++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY2++ + 128;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek2++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

            }//j
            //next line
            lpRGBOutPeek0 -= width*3;
            // After a row pair each output pointer has moved forward width, so subtracting 3*width
            // lands two rows higher; the Y pointers, also forward width, skip the row the other
            // pointer read. Example width 4, height 4: lpRGBOutPeek0 goes from rgb+12 to rgb+16,
            // then back to rgb+4. This stepping keeps rows aligned when width and height are even.
            lpRGBOutPeek2 -= width*3;
            lpY0 += width;
            lpY2 += width;
        }
    }

    /// <summary>
    /// Same 2x2 walk and bottom-up output as YV12btoRgb32Conversion, but samples are plain unsigned
    /// bytes used directly as table indices, with no 128 shift.
    /// </summary>
    internal static unsafe void YV12toRgb32Conversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb, int* pTable)
    {

        int yTemp;
        int* pTable_y_t, pTable_u_b, pTable_u_g, pTable_v_g, pTable_v_r;
        uint* lpRGBOutPeek0, lpRGBOutPeek2;
        byte* lpY0, lpY2;
        uint* pTable_out, pTable_b_out, pTable_g_out, pTable_r_out;

        int ddY0, ddU0, ddV0, ddV0R, ddU0V0, ddU0B;

        pTable_y_t = pTable;
        pTable_u_b = pTable + 256;
        pTable_u_g = pTable + 256 * 2;
        pTable_v_g = pTable + 256 * 3;
        pTable_v_r = pTable + 256 * 4;

        pTable_out = (uint *)(pTable + 256 * 5);
        pTable_b_out = pTable_out + 192;
        pTable_g_out = pTable_out + 1024 + 192;
        pTable_r_out = pTable_out + 1024 * 2 + 320;

        lpY0 = y;
        lpY2 = y+width;

        lpRGBOutPeek0 = rgb + (height - 1) * width;
        lpRGBOutPeek2 = rgb + (height - 2) * width;
        //Row
        for (int i=0;i<height;i+=2)    
        {
            //Col
            for (int j=0;j<width;j+=2)
            {
                //Get Uv 
                ddU0 = *u++;
                ddV0 = *v++;
                ddV0R = pTable_v_r[ddV0];
                ddU0V0 = pTable_u_g[ddU0] + pTable_v_g[ddV0];
                ddU0B = pTable_u_b[ddU0];

                //Set Y
                yTemp = *lpY0++;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek0++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY0++;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek0++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY2++;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek2++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

                //Set Y
                yTemp = *lpY2++;
                ddY0 = *(pTable_y_t+yTemp);
                //Peek Out
                *lpRGBOutPeek2++ = *(pTable_r_out+(ddY0+ddV0R)/32768) |
                    *(pTable_g_out+(ddY0+ddU0V0)/32768) |
                    *(pTable_b_out+(ddY0+ddU0B)/32768);

            }//j
            //next line
            lpRGBOutPeek0 -= width*3;
            lpRGBOutPeek2 -= width*3;
            lpY0 += width;
            lpY2 += width;
        }
    }

    /// <summary>
    /// Decodes packed data where every four bytes are Y0, U, Y1, V into two 32-bit pixels sharing U
    /// and V. Output is written bottom-up: lpRGBOut starts at the last row and, after each row of
    /// width pixels, steps back to the start of the row above.
    /// </summary>
    internal static unsafe void YUY2toRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
    {
        int* pTable_y_t, pTable_u_b, pTable_u_g, pTable_v_g, pTable_v_r;
        uint* pTable_out, pTable_b_out, pTable_g_out, pTable_r_out;
        uint* lpRGBOut;

        lpRGBOut = rgb + (height - 1) * width;

        pTable_y_t = pTable;
        pTable_u_b = pTable_y_t+256;
        pTable_u_g = pTable_u_b+256;
        pTable_v_g = pTable_u_g+256;
        pTable_v_r = pTable_v_g+256;

        uint y00, u0, y10, v0;
        int v_r, uv_g, u_b;
        int val_b, val_g, val_r;

        // Output regions follow the five factor blocks, with the same 192, 192 and 320 offsets as
        // the planar readers.
        pTable_out = (uint *)(pTable_v_r+256);
        pTable_b_out = pTable_out+192;
        pTable_g_out = pTable_out+1024+192;
        pTable_r_out = pTable_out+(1024*2)+320;

        y00=0;u0=0;y10=0;v0=0;
        for (int i=0;i<height;++i)
        {
            for (int j=0;j<width;j+=2)
            {
                y00 = *yuv++;
                u0 = *yuv++;
                y10 = *yuv++;
                v0 = *yuv++;

                // Chroma terms are formed once per pixel pair and added to each of the two Y
                // terms.
                v_r = pTable_v_r[v0];
                uv_g = pTable_u_g[u0] + pTable_v_g[v0];
                u_b = pTable_u_b[u0];

                val_r = pTable_y_t[y00] + v_r;
                val_g = pTable_y_t[y00] + uv_g;
                val_b = pTable_y_t[y00] + u_b;

                *lpRGBOut++ = *(pTable_r_out+val_r/32768) |
                    *(pTable_g_out+val_g/32768) |
                    *(pTable_b_out+val_b/32768);

                val_r = pTable_y_t[y10] + v_r;
                val_g = pTable_y_t[y10] + uv_g;
                val_b = pTable_y_t[y10] + u_b;

                *lpRGBOut++ = *(pTable_r_out+val_r/32768) |
                    *(pTable_g_out+val_g/32768) |
                    *(pTable_b_out+val_b/32768);
            }//j
            // Example width 4: a row leaves the pointer 4 past its row start, so subtracting 8
            // puts it at the start of the previous row.
            lpRGBOut -= (width<<1);
        }
    }

    /// <summary>
    /// Identical to YUY2toRgb32Conversion except that each four-byte group is ordered U, Y0, V, Y1.
    /// </summary>
    internal static unsafe void UYVYtoRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
    {
        int* pTable_y_t, pTable_u_b, pTable_u_g, pTable_v_g, pTable_v_r;
        uint* pTable_out, pTable_b_out, pTable_g_out, pTable_r_out;
        uint* lpRGBOut;

        lpRGBOut = rgb + (height - 1) * width;

        pTable_y_t = pTable;
        pTable_u_b = pTable_y_t+256;
        pTable_u_g = pTable_u_b+256;
        pTable_v_g = pTable_u_g+256;
        pTable_v_r = pTable_v_g+256;

        uint y00, u0, y10, v0;
        int v_r, uv_g, u_b;
        int val_b, val_g, val_r;

        pTable_out = (uint *)(pTable_v_r+256);
        pTable_b_out = pTable_out+192;
        pTable_g_out = pTable_out+1024+192;
        pTable_r_out = pTable_out+(1024*2)+320;

        y00=0;u0=0;y10=0;v0=0;
        for (int i=0;i<height;++i)
        {
            for (int j=0;j<width;j+=2)
            {
                u0 = *yuv++;
                y00 = *yuv++;
                v0 = *yuv++;
                y10 = *yuv++;

                v_r = pTable_v_r[v0];
                uv_g = pTable_u_g[u0] + pTable_v_g[v0];
                u_b = pTable_u_b[u0];

                val_r = pTable_y_t[y00] + v_r;
                val_g = pTable_y_t[y00] + uv_g;
                val_b = pTable_y_t[y00] + u_b;

                *lpRGBOut++ = *(pTable_r_out+val_r/32768) |
                    *(pTable_g_out+val_g/32768) |
                    *(pTable_b_out+val_b/32768);

                val_r = pTable_y_t[y10] + v_r;
                val_g = pTable_y_t[y10] + uv_g;
                val_b = pTable_y_t[y10] + u_b;

                *lpRGBOut++ = *(pTable_r_out+val_r/32768) |
                    *(pTable_g_out+val_g/32768) |
                    *(pTable_b_out+val_b/32768);
            }//j
            lpRGBOut -= (width<<1);
        }
    }

    /// <summary>
    /// Encodes packed 3-byte pixels (blue first) into a Y plane and quarter-size U and V planes,
    /// reading source rows from last to first while writing output rows first to last. It uses the
    /// multiplier blocks and clip tables of CreateRgbtoYuvCoefficientTable and stores plain 0..255
    /// values.
    /// </summary>
    internal unsafe static void Rgb24toYV12Conversion( byte* rgb, byte* y, byte* u, byte* v,int width, int height, int *pTable)
    {
        int* pTable_uy, pTable_uu, pTable_uv, pTable_vy, pTable_vu, pTable_vv;
        int* pTable_yy, pTable_yr, pTable_yg, pTable_yb;
        uint *pTable_rgbint, pTable_vclip;

        int i,j;
        int red,green,blue;
        int valuey,valueu,valuev;
        pTable_yr = pTable;
        pTable_yg = pTable_yr+256;
        pTable_yb = pTable_yg+256;

        pTable_uy = pTable_yb+256;
        pTable_uu = pTable_uy+256;
        pTable_uv = pTable_uu+256;

        pTable_vy = pTable_uv+256;
        pTable_vu = pTable_vy+256;
        pTable_vv = pTable_vu+256;

        // The Y clip table follows the nine multiplier blocks, and the U and V clip tables follow
        // it at 1024-entry steps, matching the table writer.
        pTable_yy = pTable_vv+256;

        pTable_rgbint = (uint*)(pTable_yy+1024);
        pTable_vclip = pTable_rgbint+1024;

        //Image Flip
        rgb+=(height-1)*width*3;
        for (i=0;i<height;++i)
        {
            for (j=0;j<width;++j)
            {
                int index = i*width+j;
                int index_uv;
                {  //Y
                    blue = *rgb++;
                    green= *rgb++;
                    red= *rgb++;

                    // Adding 320 to the truncated quotient indexes the clip table: white gives
                    // 7177485/32768 = 219, entry 539, Y 235; black gives entry 320, Y 16.
                    valuey = pTable_yr[red] +pTable_yg[green] + pTable_yb[blue];
                    *y++ = (byte)(pTable_yy[valuey/32768+320]);
                }

                // Chroma is taken at even output rows and columns; because rows are read in
                // reverse, output row 0 comes from the last source row.
                if (i%2==0 && j%2==0)
                {   //UV

                    index_uv = ((i/2)*(width/2)+j/2);

                    valueu = pTable_uy[red] +pTable_uu[green] + pTable_uv[blue];
                    valuev = pTable_vy[red] +pTable_vu[green] + pTable_vv[blue];

                    *u++ = (byte)(pTable_rgbint[valueu/32768+320]);
                    *v++ = (byte)(pTable_vclip[valuev/32768+320]);
                }
            }//j
            // Each row reads 3*width bytes forward, so stepping back 6*width reaches the start of
            // the previous source row. Example width 2, height 2: rgb starts at byte 6, ends the
            // row at 12 and moves back to 0.
            rgb-=(width*2*3);
        }
    }

    /// <summary>
    /// Same as Rgb24toYV12Conversion except that 128 is subtracted from every stored sample, so Y
    /// 16 is stored as byte 144 and U 128 as 0; YV12btoRgb32Conversion and YUVRGBConversionV4 read
    /// such samples back through sbyte plus 128.
    /// </summary>
    internal unsafe static void Rgb24toYV12bConversion( byte* rgb, byte* y, byte* u, byte* v,int width, int height, int *pTable)
    {
        int* pTable_uy, pTable_uu, pTable_uv, pTable_vy, pTable_vu, pTable_vv;
        int* pTable_yy, pTable_yr, pTable_yg, pTable_yb;
        uint *pTable_rgbint, pTable_vclip;

        int i,j;
        int red,green,blue;
        int valuey,valueu,valuev;
        pTable_yr = pTable;
        pTable_yg = pTable_yr+256;
        pTable_yb = pTable_yg+256;

        pTable_uy = pTable_yb+256;
        pTable_uu = pTable_uy+256;
        pTable_uv = pTable_uu+256;

        pTable_vy = pTable_uv+256;
        pTable_vu = pTable_vy+256;
        pTable_vv = pTable_vu+256;

        pTable_yy = pTable_vv+256;

        pTable_rgbint = (uint*)(pTable_yy+1024);
        pTable_vclip = pTable_rgbint+1024;

        //Image Flip
        rgb+=(height-1)*width*3;
        for (i=0;i<height;++i)
        {
            for (j=0;j<width;++j)
            {
                int index = i*width+j;
                int index_uv;
                {  //Y
                    blue = *rgb++;
                    green= *rgb++;
                    red= *rgb++;

                    valuey = pTable_yr[red] +pTable_yg[green] + pTable_yb[blue];
                    *y++ = (byte)(pTable_yy[valuey/32768+320] - 128);
                }

                if (i%2==0 && j%2==0)
                {   //UV
                    index_uv = ((i/2)*(width/2)+j/2);

                    valueu = pTable_uy[red] +pTable_uu[green] + pTable_uv[blue];
                    valuev = pTable_vy[red] +pTable_vu[green] + pTable_vv[blue];

                    *u++ = (byte)(pTable_rgbint[valueu/32768+320] - 128);
                    *v++ = (byte)(pTable_vclip[valuev/32768+320] - 128);
                }
            }//j
            rgb-=(width*2*3);
        }
    }

    /// <summary>
    /// Same as Rgb24toYV12bConversion except that the first byte of each triple is taken as red and
    /// the third as blue.
    /// </summary>
    internal unsafe static void Bgr24toYV12bConversion( byte* bgr, byte* y, byte* u, byte* v,int width, int height, int *pTable)
    {
        int* pTable_uy, pTable_uu, pTable_uv, pTable_vy, pTable_vu, pTable_vv;
        int* pTable_yy, pTable_yr, pTable_yg, pTable_yb;
        uint *pTable_rgbint, pTable_vclip;

        int i,j;
        int red,green,blue;
        int valuey,valueu,valuev;
        pTable_yr = pTable;
        pTable_yg = pTable_yr+256;
        pTable_yb = pTable_yg+256;

        pTable_uy = pTable_yb+256;
        pTable_uu = pTable_uy+256;
        pTable_uv = pTable_uu+256;

        pTable_vy = pTable_uv+256;
        pTable_vu = pTable_vy+256;
        pTable_vv = pTable_vu+256;

        pTable_yy = pTable_vv+256;

        pTable_rgbint = (uint*)(pTable_yy+1024);
        pTable_vclip = pTable_rgbint+1024;

        //Image Flip
        bgr+=(height-1)*width*3;
        for (i=0;i<height;++i)
        {
            for (j=0;j<width;++j)
            {
                int index = i*width+j;
                int index_uv;
                {  //Y
                    red = *bgr++;
                    green= *bgr++;
                    blue= *bgr++;

                    valuey = pTable_yr[red] +pTable_yg[green] + pTable_yb[blue];
                    *y++ = (byte)(pTable_yy[valuey/32768+320] - 128);
                }

                if (i%2==0 && j%2==0)
                {   //UV
                    index_uv = ((i/2)*(width/2)+j/2);

                    valueu = pTable_uy[red] +pTable_uu[green] + pTable_uv[blue];
                    valuev = pTable_vy[red] +pTable_vu[green] + pTable_vv[blue];

                    *u++ = (byte)(pTable_rgbint[valueu/32768+320] - 128);
                    *v++ = (byte)(pTable_vclip[valuev/32768+320] - 128);
                }
            }//j
            // Same reverse row step as the other 3-byte encoders: back 6*width bytes after reading
            // 3*width.
            bgr-=(width*2*3);
        }
    }

}

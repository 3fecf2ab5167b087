partial class Module1
{
    /// <summary>
    /// Converts a 4-byte-per-pixel image into three planar outputs: y at full resolution, and u and
    /// v at one sample per 2x2 block. Each value is a table value minus 128, narrowed to its low
    /// byte. The source is walked from its last row to its first while y, u and v are written
    /// forward, so the output comes out vertically flipped relative to memory order. Rows are taken
    /// as exactly width*4 bytes with no padding.
    /// </summary>
    internal unsafe static void Rgb32toYV12bConversion(byte* rgb, byte* y, 
		byte* u, byte* v, int width, int height, int* pTable)
    {
		// pTable holds nine 256-int weight tables, indexed by a channel value 0..255, followed by
		// three output tables. Each pointer here marks one block, and every conversion method
		// below uses this layout.
		int* pCrR = pTable;
		int* pCrG = pTable + 256;
		int* pCrB = pTable + 512;
		int* pCbR = pTable + 768;
		int* pCbG = pTable + 1024;
		int* pCbB = pTable + 1280;
		int* pYR = pTable + 1536;
		int* pYG = pTable + 1792;
		int* pYB = pTable + 2048;
		// Each output pointer sits 320 entries into its block. The scaled index j0/32768 may
		// therefore be as low as -320, and, with the next block 1024 ints later, as high as 703
		// while staying in the Y span.
		int* pTableY = pTable + 2304 + 320;
		int* pTableU = pTable + 2304 + 1024 + 320;
		int* pTableV = pTable + 2304 + 1024 * 2 + 320;
        int r, g, b, i, j;
		int j11, j22;
		// Moves to the first pixel of the last row. For width 4 and height 3 that is byte 32.
		rgb = rgb + (height-1) * width * 4;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j++)
            {
                // Byte 0 goes to r and byte 2 to b. The lookups below index the first weight table
                // with b, the second with g and the third with r. Byte 3 is skipped.
                r = *(rgb + 0);
                g = *(rgb + 1);
                b = *(rgb + 2);
				rgb = rgb + 4 ;

                int j0;
                // Sums three weights and divides by 32768, truncating toward zero; a sum of 98304
                // selects entry 3 of the Y table. The table value minus 128 is then cast, keeping
                // its low 8 bits, so a value of 16 is stored as -112.
                j0 = *(pCrR + b) + *(pCrG + g) + *(pCrB + r);

				*((sbyte*)y) = (sbyte)(*(pTableY + (j0 / 32768)) -128);
				y = y + 1;
				// i and j count from the output's first row and column, so chroma comes from the
				// top-left pixel of each 2x2 block with no averaging. A 5x3 image yields 3 u and 3
				// v bytes on each of 2 kept rows.
				if(i % 2 == 0 && j % 2== 0)
				{
					// u takes its index from the fourth to sixth weight tables, and v from the
					// seventh to ninth.
					j11 = *(pCbR + b) + *(pCbG + g) + *(pCbB + r);
					j22 = *(pYR + b) + *(pYG + g) + *(pYB + r);

					*((sbyte*)u) = (sbyte)(*(pTableU + (j11 / 32768)) -128);
					u = u + 1;
					*((sbyte*)v) = (sbyte)(*(pTableV + (j22 / 32768)) -128) ;
					v = v + 1;
				}
            }
			// After a row the pointer has advanced width*4 bytes, so stepping back twice that
			// lands at the start of the row above it in memory.
			rgb = rgb - width*2*4;
        }
    }
    /// <summary>
    /// Uses the same walk, sampling and table lookups as Rgb32toYV12bConversion. The Y, U and V
    /// table values are stored as they are, without subtracting 128, so only their low byte is
    /// kept.
    /// </summary>
    internal unsafe static void Rgb32toYV12Conversion(byte* rgb, byte* y, 
		byte* u, byte* v, int width, int height, int* pTable)
    {
		int* pCrR = pTable;
		int* pCrG = pTable + 256;
		int* pCrB = pTable + 512;
		int* pCbR = pTable + 768;
		int* pCbG = pTable + 1024;
		int* pCbB = pTable + 1280;
		int* pYR = pTable + 1536;
		int* pYG = pTable + 1792;
		int* pYB = pTable + 2048;
		int* pTableY = pTable + 2304 + 320;
		int* pTableU = pTable + 2304 + 1024 + 320;
		int* pTableV = pTable + 2304 + 1024 * 2 + 320;
        int r, g, b, i, j;
		int j11, j22;
		rgb = rgb + (height-1) * width * 4;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j++)
            {
                r = *(rgb + 0);
                g = *(rgb + 1);
                b = *(rgb + 2);
				rgb = rgb + 4 ;

                int j0;
                j0 = *(pCrR + b) + *(pCrG + g) + *(pCrB + r);

				*((sbyte*)y) = (sbyte)(*(pTableY + (j0 / 32768)));
				y = y + 1;
				if(i % 2== 0 && j % 2== 0)
				{
					j11 = *(pCbR + b) + *(pCbG + g) + *(pCbB + r);
					j22 = *(pYR + b) + *(pYG + g) + *(pYB + r);
			
					*((sbyte*)u) = (sbyte)(*(pTableU + (j11 / 32768)) );
					u = u + 1;
					*((sbyte*)v) = (sbyte)(*(pTableV + (j22 / 32768)) ) ;
					v = v + 1;
				}
            }
			rgb = rgb - width*2*4;
        }


    }

    /// <summary>
    /// Reads 2-byte pixels and otherwise follows Rgb32toYV12Conversion, storing table values
    /// without the 128 offset. The source stride is taken as width*2 bytes.
    /// </summary>
    internal unsafe static void Rgb16toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
		int* pCrR = pTable;
		int* pCrG = pTable + 256;
		int* pCrB = pTable + 512;
		int* pCbR = pTable + 768;
		int* pCbG = pTable + 1024;
		int* pCbB = pTable + 1280;
		int* pYR = pTable + 1536;
		int* pYG = pTable + 1792;
		int* pYB = pTable + 2048;
		int* pTableY = pTable + 2304 + 320;
		int* pTableU = pTable + 2304 + 1024 + 320;
		int* pTableV = pTable + 2304 + 1024 * 2 + 320;
		int r, g, b, i, j;
		int j11, j22;
		ushort* prgb = (ushort*)rgb;
		// Pointer arithmetic on ushort* counts pixels, so (height-1)*width here is a pixel offset,
		// not a byte offset.
		prgb = (ushort*)(prgb + (height-1) * width);
		for(i=0; i < height; i++)
        {
            for(j=0;j<width; j++)
            {

                // Three 5-bit fields are widened to 0..248 in steps of 8: bits 0-4 shift left by
                // 3, bits 5-9 shift right by 2 and bits 10-14 shift right by 7. So 0x7FFF gives
                // 248 for all three, and bit 15 is ignored.
                b = (*prgb & 0x001f) << 3;
                r = (*prgb & 0x03e0) >> 2;
                g = (*prgb & 0x7C00) >> 7;
                prgb += 1;
				// The first weight table is indexed with the field from bits 10-14 (g here), the
				// second with bits 5-9 (r) and the third with bits 0-4 (b). The chroma sums below
				// use the same order.
				int j0 = *(pCrR + g) + *(pCrG + r) + *(pCrB + b);
				*((sbyte*)y) = (sbyte)(*(pTableY + (j0 / 32768)) );
				y = y + 1;

				if(i % 2 == 0 && j % 2== 0)
				{
					j11 = *(pCbR + g) + *(pCbG + r) + *(pCbB + b);
					j22 = *(pYR + g) + *(pYG + r) + *(pYB + b);
					*((sbyte*)u) = (sbyte)(*(pTableU + (j11 / 32768)) );
					u = u + 1;
					*((sbyte*)v) = (sbyte)(*(pTableV + (j22 / 32768)) );
					v = v + 1;

				}
            }
            // Also counted in pixels: one row forward from the loop plus one more back lands on
            // the previous source row.
            prgb -= width*2;
        }

	}
	
	/// <summary>
	/// 2-byte counterpart of Rgb32toYV12bConversion. It uses the same bit unpacking as
	/// Rgb16toYV12Conversion and subtracts 128 from each Y, U and V table value before narrowing
	/// it.
	/// </summary>
	internal unsafe static void Rgb16toYV12bConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height, int* pTable)
    {
		int* pCrR = pTable;
		int* pCrG = pTable + 256;
		int* pCrB = pTable + 512;
		int* pCbR = pTable + 768;
		int* pCbG = pTable + 1024;
		int* pCbB = pTable + 1280;
		int* pYR = pTable + 1536;
		int* pYG = pTable + 1792;
		int* pYB = pTable + 2048;
		int* pTableY = pTable + 2304 + 320;
		int* pTableU = pTable + 2304 + 1024 + 320;
		int* pTableV = pTable + 2304 + 1024 * 2 + 320;
		int r, g, b, i, j;
		int j11, j22;
		ushort* prgb = (ushort*)rgb;
		prgb = (ushort*)(prgb + (height-1) * width);

		for(i=0; i < height; i++)
        {
            for(j=0;j<width; j++)
            {

                b = (*prgb & 0x001f) << 3;
                r = (*prgb & 0x03e0) >> 2;
                g = (*prgb & 0x7C00) >> 7;
                prgb += 1;
				int j0 = *(pCrR + g) + *(pCrG + r) + *(pCrB + b);
				*((sbyte*)y) = (sbyte)(*(pTableY + (j0 / 32768)) -128);
				y = y + 1;
				if(i % 2 == 0 && j % 2== 0)
				{
					j11 = *(pCbR + g) + *(pCbG + r) + *(pCbB + b);
					j22 = *(pYR + g) + *(pYG + r) + *(pYB + b);
					*((sbyte*)u) = (sbyte)(*(pTableU + (j11 / 32768)) - 128);
					u = u + 1;
					*((sbyte*)v) = (sbyte)(*(pTableV + (j22 / 32768)) - 128);
					v = v + 1;
				}

				
				
            }
            prgb -= width*2;
        }
	}
    /// <summary>
    /// Converts 3-byte-per-pixel rows into one packed stream of four bytes per two pixels, ordered
    /// Y0, U, Y1, V, so each output row is width*2 bytes. Width is taken as even, since every step
    /// reads two pixels. The source is read bottom row first, and rows have no padding.
    /// </summary>
    internal unsafe static void Rgb24toYUY2Conversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		uint* pTableY, pTableU, pTableV;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		// The output tables are read through uint*, so the (sbyte) casts below keep just the low
		// byte of each entry.
		pTableY = (uint*)(pTable + 9 * 256 + 320 );
		pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		rgb = rgb + (height-1) * width * 3;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j+=2)
            {
                int r0, g0, b0, r1, g1, b1;
                // Here byte 0 is b and byte 2 is r, the reverse of the 32-bit YV12 readers. The
                // weight tables are indexed r, g, b in order.
                b0 = *(rgb + 0);
                g0 = *(rgb + 1);
                r0 = *(rgb + 2);
				rgb = rgb + 3 ;

                b1 = *(rgb + 0);
                g1 = *(rgb + 1);
                r1 = *(rgb + 2);
				rgb = rgb + 3 ;

                j0 =
					*(pCrR + r0) + *(pCrG + g0) + *(pCrB + b0);

				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				// U uses the mean of the two pixels' sums over the fourth to sixth weight tables.
				// Sums of 65536 and 131072 average to 98304 and select U entry 3.
				j22 = 
					(*(pCbR + r0) + *(pCbG + g0) + *(pCbB + b0) 
					+ *(pCbR + r1) + *(pCbG + g1) + *(pCbB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;


                j0 = *(pCrR + r1) + *(pCrG + g1) + *(pCrB + b1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				// V averages the two pixels' sums over the seventh to ninth weight tables, as U
				// does, and is written last in the group.
				j11 = 
					(*(pYR + r0) + *(pYG + g0) + *(pYB + b0)
					+ *(pYR + r1) + *(pYG + g1) + *(pYB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
					yuv = yuv + 1;
            }
			// Rewinds the width*3 bytes just read plus one more row.
			rgb = rgb - width*2*3;
        }
    }
    /// <summary>
    /// Same as Rgb24toYUY2Conversion but with 4-byte pixels whose byte 3 is skipped. The stride and
    /// the row rewind use width*4.
    /// </summary>
    internal unsafe static void Rgb32toYUY2Conversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		uint* pTableY, pTableU, pTableV;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		pTableY = (uint*)(pTable + 9 * 256 + 320 );
		pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		rgb = rgb + (height-1) * width * 4;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j+=2)
            {
                int r0, g0, b0, r1, g1, b1;
                b0 = *(rgb + 0);
                g0 = *(rgb + 1);
                r0 = *(rgb + 2);
				rgb = rgb + 4 ;

                b1 = *(rgb + 0);
                g1 = *(rgb + 1);
                r1 = *(rgb + 2);
				rgb = rgb + 4 ;

                j0 =
					*(pCrR + r0) + *(pCrG + g0) + *(pCrB + b0);

				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				j22 = 
					(*(pCbR + r0) + *(pCbG + g0) + *(pCbB + b0) 
					+ *(pCbR + r1) + *(pCbG + g1) + *(pCbB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;


                j0 = *(pCrR + r1) + *(pCrG + g1) + *(pCrB + b1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				j11 = 
					(*(pYR + r0) + *(pYG + g0) + *(pYB + b0)
					+ *(pYR + r1) + *(pYG + g1) + *(pYB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
					yuv = yuv + 1;
            }
			rgb = rgb - width*2*4;
        }
	}
    /// <summary>
    /// 2-byte-pixel version of Rgb24toYUY2Conversion, producing Y0, U, Y1, V for each pixel pair.
    /// </summary>
    internal unsafe static void Rgb16toYUY2Conversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		uint* pTableY = (uint*)(pTable + 9 * 256 + 320 );
		uint* pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		uint* pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		ushort* rrgb = (ushort*)rgb;
		rrgb = (ushort*)(rrgb + (height-1) * width);
		for(i=0; i < height; i++)
		{
            for(j=0;j<width; j+=2)
            {
				int gg0, bb0, rr0;				
				ushort* pp0 = rrgb + 0;
				// Bits 0-4 become bb, bits 5-9 gg and bits 10-14 rr, and the tables are indexed
				// rr, gg, bb. The bits 10-14 field therefore feeds the first table, as in the
				// 2-byte YV12 readers.
				bb0 = (*pp0& 0x001f) << 3;
				gg0 = (*pp0 & 0x03e0) >> 2;
				rr0 = (*pp0 & 0x7C00) >> 7;
				rrgb = rrgb + 1;
				pp0 = rrgb;
				int gg1, bb1, rr1;				
				bb1 = (*pp0& 0x001f) << 3;
				gg1 = (*pp0 & 0x03e0) >> 2;
				rr1 = (*pp0 & 0x7C00) >> 7;
				rrgb = rrgb + 1;

				j0 = *(pCrR + rr0) + *(pCrG + gg0) + *(pCrB + bb0);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;

				j22 = 
					(*(pCbR + rr0) + *(pCbG + gg0) + *(pCbB + bb0) 
					+ *(pCbR + rr1) + *(pCbG + gg1) + *(pCbB + bb1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;

				j0 = *(pCrR + rr1) + *(pCrG + gg1) + *(pCrB + bb1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;

				j11 = 
					(*(pYR + rr0) + *(pYG + gg0) + *(pYB + bb0)
					+ *(pYR + rr1) + *(pYG + gg1) + *(pYB + bb1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
				yuv = yuv + 1;

				
			}
			// Steps back one row of pixels beyond the row just read.
			rrgb = rrgb - width*2;
		}
	}
   //UYVY

    internal unsafe static void Rgb24toUYVYConversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		// Converts 3-byte-per-pixel rows to a packed stream ordered U, Y0, V, Y1 for each pixel
		// pair. The lookups, averaging and bottom-up walk are the same as in
		// Rgb24toYUY2Conversion; only the byte order within each group differs.
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		uint* pTableY, pTableU, pTableV;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		pTableY = (uint*)(pTable + 9 * 256 + 320 );
		pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		rgb = rgb + (height-1) * width * 3;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j+=2)
            {
                int r0, g0, b0, r1, g1, b1;
                b0 = *(rgb + 0);
                g0 = *(rgb + 1);
                r0 = *(rgb + 2);
				rgb = rgb + 3 ;

                b1 = *(rgb + 0);
                g1 = *(rgb + 1);
                r1 = *(rgb + 2);
				rgb = rgb + 3 ;

				// Chroma is computed before either luma value here because U is the first byte of
				// the group.
				j22 = 
					(*(pCbR + r0) + *(pCbG + g0) + *(pCbB + b0) 
					+ *(pCbR + r1) + *(pCbG + g1) + *(pCbB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;

				j0 =
					*(pCrR + r0) + *(pCrG + g0) + *(pCrB + b0);

				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				j11 = 
					(*(pYR + r0) + *(pYG + g0) + *(pYB + b0)
					+ *(pYR + r1) + *(pYG + g1) + *(pYB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
				yuv = yuv + 1;

                j0 = *(pCrR + r1) + *(pCrG + g1) + *(pCrB + b1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;

            }
			rgb = rgb - width*2*3;
        }
    }
    /// <summary>
    /// 4-byte-pixel variant of Rgb24toUYVYConversion. Byte 3 of each pixel is skipped, and rows are
    /// width*4 bytes.
    /// </summary>
    internal unsafe static void Rgb32toUYVYConversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		uint* pTableY, pTableU, pTableV;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		pTableY = (uint*)(pTable + 9 * 256 + 320 );
		pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		rgb = rgb + (height-1) * width * 4;
        for (i = 0; i < height; i++)
        {
            for (j = 0; j < width; j+=2)
            {
                int r0, g0, b0, r1, g1, b1;
                b0 = *(rgb + 0);
                g0 = *(rgb + 1);
                r0 = *(rgb + 2);
				rgb = rgb + 4 ;

                b1 = *(rgb + 0);
                g1 = *(rgb + 1);
                r1 = *(rgb + 2);
				rgb = rgb + 4 ;

				j22 = 
					(*(pCbR + r0) + *(pCbG + g0) + *(pCbB + b0) 
					+ *(pCbR + r1) + *(pCbG + g1) + *(pCbB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;

				j0 =
					*(pCrR + r0) + *(pCrG + g0) + *(pCrB + b0);

				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
				j11 = 
					(*(pYR + r0) + *(pYG + g0) + *(pYB + b0)
					+ *(pYR + r1) + *(pYG + g1) + *(pYB + b1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
				yuv = yuv + 1;

                j0 = *(pCrR + r1) + *(pCrG + g1) + *(pCrB + b1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;

            }
			rgb = rgb - width*2*4;
        }
	}
    /// <summary>
    /// 2-byte-pixel variant writing U, Y0, V, Y1, using the field unpacking of
    /// Rgb16toYUY2Conversion.
    /// </summary>
    internal unsafe static void Rgb16toUYVYConversion(byte* rgb, byte* yuv, int width, int height, int* pTable)
    {
		int* pCrR, pCrG, pCrB, pCbR, pCbG, pCbB, pYR, pYG, pYB;
		pCrR = pTable + 0 * 256;
		pCrG = pTable + 1 * 256;
		pCrB = pTable + 2 * 256;
		pCbR = pTable + 3 * 256;
		pCbG = pTable + 4 * 256;
		pCbB = pTable + 5 * 256;
		pYR  = pTable + 6 * 256;
		pYG  = pTable + 7 * 256;
		pYB  = pTable + 8 * 256;
		uint* pTableY = (uint*)(pTable + 9 * 256 + 320 );
		uint* pTableU = (uint*)(pTable + (9 * 256 + 1024 + 320) );
		uint* pTableV = (uint*)(pTable + (9 * 256 + 1024 * 2 + 320) );
		int i, j;
		int j0, j11, j22;
		ushort* rrgb = (ushort*)rgb;
		rrgb = (ushort*)(rrgb + (height-1) * width);
		for(i=0; i < height; i++)
		{
            for(j=0;j<width; j+=2)
			{
				int gg0, bb0, rr0;				
				ushort* pp0 = rrgb + 0;
				bb0 = (*pp0& 0x001f) << 3;
				gg0 = (*pp0 & 0x03e0) >> 2;
				rr0 = (*pp0 & 0x7C00) >> 7;
				rrgb = rrgb + 1;
				pp0 = rrgb;
				int gg1, bb1, rr1;				
				bb1 = (*pp0& 0x001f) << 3;
				gg1 = (*pp0 & 0x03e0) >> 2;
				rr1 = (*pp0 & 0x7C00) >> 7;
				rrgb = rrgb + 1;

				j22 = 
					(*(pCbR + rr0) + *(pCbG + gg0) + *(pCbB + bb0) 
					+ *(pCbR + rr1) + *(pCbG + gg1) + *(pCbB + bb1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableU + (j22 / 32768)) );
				yuv = yuv + 1;

				j0 = *(pCrR + rr0) + *(pCrG + gg0) + *(pCrB + bb0);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;

				j11 = 
					(*(pYR + rr0) + *(pYG + gg0) + *(pYB + bb0)
					+ *(pYR + rr1) + *(pYG + gg1) + *(pYB + bb1) )/2;
				*((sbyte*)yuv) = (sbyte)(*(pTableV + (j11 / 32768)) );
				yuv = yuv + 1;

				j0 = *(pCrR + rr1) + *(pCrG + gg1) + *(pCrB + bb1);
				*((sbyte*)yuv) = (sbyte)(*(pTableY + (j0 / 32768)) );
				yuv = yuv + 1;
			}
			rrgb = rrgb - width*2;
		}
	}

    /// <summary>
    /// Overwrites everything after the Width*Height luma plane of a planar buffer with zero bytes,
    /// leaving luma untouched.
    /// </summary>
    internal static unsafe void GrayScaleYV12b(byte* pYV12b, int Width, int Height)
    {
        // Width*Height/2 bytes covers both quarter-size chroma planes; 640x480 gives 153600 bytes,
        // two planes of 76800. Since the b converters store table value minus 128, a zero byte
        // here matches a table value of 128.
        byte* pBlackbyteStart = (byte*)(pYV12b + (Width * Height));
        memset(pBlackbyteStart, 0, (uint)(Width * Height / 2 ));

    }
};

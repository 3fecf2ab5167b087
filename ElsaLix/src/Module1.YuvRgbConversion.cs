/*
 * Converts whole frames between 8-bit YUV and packed RGB using integer math scaled by 32768, in
 * several variants. V2 multiplies inline. V3 reads the products from caller-supplied 256-entry
 * tables. V4 and the format-specific routines also replace the clamping with lookups into
 * 1024-entry clamp sections. RGBYUVConversionV4 and Rgb24toYV12Conversion need the whole table
 * that CreateRgbtoYuvCoefficientTable fills, while RGBYUVConversionV3 uses only its first 2304
 * ints, and the YUV-to-RGB routines take a separate table of five 256-int sections. Chroma is
 * shared by each 2x2 block in the planar paths and by each horizontal pair in YUY2 and UYVY, and
 * several routines walk the RGB buffer from its last row upward.
 */
using System.Drawing.Imaging;


unsafe partial class Module1
	{

		//---------------------------------------------------------------
		internal unsafe static void YUVRGBConversionV2(byte* y, byte* u, byte* v,
			int width, int height, uint* rgb)
		{
			// Converts planar YUV, with one U and one V per 2x2 block, into one 0x00RRGGBB uint
			// per pixel; for even width and height, y and rgb need width*height entries and u and
			// v need (width/2)*(height/2).
			int blue, green, red;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					int pixel = (h*width)+w;
					// Row h/2, column w/2 of the half-size chroma plane: pixels (0,0), (0,1),
					// (1,0) and (1,1) all read uvPixel 0.
					int uvPixel = (h/2)*(width/2)+(w/2);

					// Casting to sbyte and adding 128 flips the top bit of the stored byte: 0
					// becomes 128, 127 becomes 255, 128 becomes 0 and 200 becomes 72.
					int yValue = (sbyte)y[pixel] + 128;
					int uValue = (sbyte)u[uvPixel] + 128;
					int vValue = (sbyte)v[uvPixel] + 128;

					// Weights are scaled by 32768 so the math stays in integers until the divide;
					// Y is offset by 16 and U and V are centred on 128.
					red = (yValue-16)*38142 + (vValue-128)*52298;
					green = (yValue-16)*38142 - (uValue-128)*12812 - (vValue-128)*26640;
					blue = (yValue-16)*38142 + (uValue-128)*66126;

					// Adding half of 32768 rounds positive sums to nearest: Y 128 with U=V=128
					// gives 112*38142=4271904, plus 16384 over 32768 is 130. Negative sums
					// truncate toward zero but are clamped to 0 below.
					red = (red+16384)/32768;
					green = (green+16384)/32768;
					blue = (blue+16384)/32768;

					//----------Manual Clamp------------------
					if (red<0)
						red = 0;
					if(green<0)
						green = 0;
					if(blue<0)
						blue = 0;

					// Each channel must fit one byte before packing, or it would spill into the
					// next channel's bits.
					if(red > 255)
						red = 255;
					if(green > 255)
						green = 255;
					if(blue > 255)
						blue = 255;

					// Blue goes in bits 0-7, green in 8-15, red in 16-23, and the top byte stays
					// 0.
					rgb[pixel] = (uint)(blue | (green<<8) | (red<<16));
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void RGBYUVConversionV2(byte* rgb, byte* y, byte* u, byte* v,
			int width, int height)
		{
			// Reads 3-byte pixels in B, G, R order with rows exactly width*3 bytes apart, writes Y
			// for every pixel as a plain unsigned byte, and writes U and V only on even rows and
			// even columns from that one pixel, not a block average; u and v receive
			// ((width+1)/2)*((height+1)/2) samples in order.
			int lum, cb, cr;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					int blue = *rgb++;
					int green = *rgb++;
					int red = *rgb++;

					// White 255,255,255 gives 255*28147=7177485; adding 16384 and dividing by
					// 32768 gives 219, plus 16 is 235. Black gives 16.
					lum = red*8421 + green*16515 + blue*3211;
					lum = (lum+16384)/32768+16;

					if (lum < 0)
						lum = 0;
					if (lum > 255)
						lum = 255;

					*y++ = (byte)lum;

					//Calculate the U,V after the Y
					if((h % 2 == 0) && (w % 2 ==0))
					{
						// The U weights sum to 0 and the V weights to -1, so any grey yields 128
						// for both: grey 255 gives cr sum -255, and (-255+16384)/32768 is 0.
						cb = -(red*4850) - green*9535 + blue*14385;
						cb = (cb+16384)/32768+128;
						cr = red*14385 - green*12059 - blue*2327;
						cr = (cr+16384)/32768+128;

						if (cb < 0)
							cb = 0;
						if (cr < 0)
							cr = 0;

						if (cb > 255)
							cb = 255;
						if (cr > 255)
							cr = 255;

						*u++ = (byte)cb;
						*v++ = (byte)cr;
					}
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void YUVRGBConversionV3(byte* y, byte* u, byte* v,
			int width, int height, uint* rgb, int* pTable)
		{
			// Same indexing and packing as YUVRGBConversionV2, but each product comes from pTable
			// as five 256-int sections (Y, blue-from-U, green-from-U, green-from-V, red-from-V) at
			// int offsets 0, 256, 512, 768 and 1024.
			int blue, green, red;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			int yPixel,uvPixel;
			int valY,valU,valV;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					yPixel = (h*width)+w;
					uvPixel = (h/2)*(width/2)+(w/2);

					// The flipped byte is 0..255, so it always indexes inside its 256-entry
					// section.
					valY = (sbyte)y[yPixel] + 128;
					valU = (sbyte)u[uvPixel] + 128;
					valV = (sbyte)v[uvPixel] + 128;

					// No 16 or 128 is subtracted here and no 16384 is added before dividing, so
					// the results depend wholly on the values held in the sections.
					red = tY[valY] + tRedV[valV];
					green = tY[valY] + tGreenU[valU] + tGreenV[valV];
					blue = tY[valY] + tBlueU[valU];

					red = red/32768;
					green = green/32768;
					blue = blue/32768;

					//----------Manual Clamp------------------
					if (red<0)
						red = 0;
					if(green<0)
						green = 0;
					if(blue<0)
						blue = 0;

					if(red > 255)
						red = 255;
					if(green > 255)
						green = 255;
					if(blue > 255)
						blue = 255;

					rgb[yPixel] = (uint)(blue | (green<<8) | (red<<16));
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void RGBYUVConversionV3(byte* rgb, byte* y, byte* u, byte* v,
			int width, int height, int* pTable)
		{
			// Same walk and subsampling as RGBYUVConversionV2, with products read from the nine
			// sections CreateRgbtoYuvCoefficientTable fills at these offsets; those entries equal
			// V2's products and the rounding is the same, so the output matches V2.
			int lum, cb, cr;

			int* tRedY = pTable;
			int* tGreenY = pTable + 256;
			int* tBlueY = pTable + 512;
			int* tRedU = pTable + 768;
			int* tGreenU = pTable + 1024;
			int* tBlueU = pTable + 1280;
			int* tRedV = pTable + 1536;
			int* tGreenV = pTable + 1792;
			int* tBlueV = pTable + 2048;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					int blue = *rgb++;
					int green = *rgb++;
					int red = *rgb++;

					lum = tRedY[red] + tGreenY[green] + tBlueY[blue];
					lum = (lum+16384)/32768+16;

					if (lum < 0)
						lum = 0;
					if (lum > 255)
						lum = 255;

					*y++ = (byte)lum;

					//Calculate the U,V after the Y
					if((h % 2 == 0) && (w % 2 ==0))
					{
						cb = tRedU[red] + tGreenU[green] + tBlueU[blue];
						cb = (cb+16384)/32768+128;

						cr = tRedV[red] + tGreenV[green] + tBlueV[blue];
						cr = (cr+16384)/32768+128;

						if (cb < 0)
							cb = 0;
						if (cr < 0)
							cr = 0;

						if (cb > 255)
							cb = 255;
						if (cr > 255)
							cr = 255;

						*u++ = (byte)cb;
						*v++ = (byte)cr;
					}
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void CreateRgbtoYuvCoefficientTable(int* pTable)
		{
			// Fills nine 256-int product sections (byte times weight) and then three 1024-entry
			// uint clamp sections from int offset 2304, so pTable must hold at least 5376 ints.
			int b, value;

			int* tRedY = pTable;
			int* tGreenY = pTable + 256;
			int* tBlueY = pTable + 512;
			int* tRedU = pTable + 768;
			int* tGreenU = pTable + 1024;
			int* tBlueU = pTable + 1280;
			int* tRedV = pTable + 1536;
			int* tGreenV = pTable + 1792;
			int* tBlueV = pTable + 2048;

			// Readers point 320 entries into each clamp section, so a quotient k reads entry k+320
			// and any k from -320 to 703 stays inside it.
			uint* tClampY = (uint*)(pTable + 2304);
			uint* tClampU = tClampY + 1024;
			uint* tClampV = tClampU + 1024;

			for(b=0;b < 256;b++)
			{
				tRedY[b] = b*8421;
				tGreenY[b] = b*16515;
				tBlueY[b] = b*3211;

				tRedU[b] = b*-4850;
				tGreenU[b] = b*-9535;
				tBlueU[b] = b*14385;

				tRedV[b] = b*14385;
				tGreenV[b] = b*-12059;
				tBlueV[b] = b*-2327;
			}

			for(b=0;b < 1024;b++)
			{
				// Entry b holds b-320+16 clamped to 0..255: a luma quotient of 219 reads entry 539
				// and yields 235, and any quotient below -16 yields 0.
				value = b-320;
				value = value + 16;

				if(value < 0)
					value = 0;
				else if(value > 255)
					value = 255;

				tClampY[b] = (uint)value;
			}

			for(b=0;b < 1024;b++)
			{
				// Chroma entries centre on 128 instead: a quotient of -10 reads entry 310 and
				// yields 118.
				value = b-320;
				value = value + 128;

				if(value < 0)
					value = 0;
				else if(value > 255)
					value = 255;

				tClampU[b] = (uint)value;
			}

			// The V section is filled exactly like the U section.
			for(b=0;b < 1024;b++)
			{
				value = b-320;
				value = value + 128;

				if(value < 0)
					value = 0;
				else if(value > 255)
					value = 255;

				tClampV[b] = (uint)value;
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void YUVRGBConversionV4(byte* y, byte* u, byte* v,
			int width, int height, uint* rgb, int* pTable)
		{
			// Like YUVRGBConversionV3, but clamping and packing become lookups into three
			// 1024-entry uint sections for blue, green and red that follow the five product
			// sections at int offset 1280.
			int blue, green, red;
			int valueY,valueU,valueV;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			// Blue and green read entry k+192 of their section and red reads k+320, so quotients
			// must stay within -192..831 for blue and green and -320..703 for red.
			uint* tClampBase = (uint*)(pTable + 1280);
			uint* tClampBlue = tClampBase + 192;
			uint* tClampGreen = tClampBase + 1024 + 192;
			uint* tClampRed = tClampBase + 2048 + 320;

			// yPixel runs from 0 to width*height-1 across both loops, advanced in the inner loop
			// header instead of being recomputed from h and w.
			int yPixel = 0;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w < width; w++, yPixel++)
				{
					int uvPixel = (h/2)*(width/2)+(w/2);

					valueY = (sbyte)y[yPixel] + 128;
					valueU = (sbyte)u[uvPixel] + 128;
					valueV = (sbyte)v[uvPixel] + 128;

					red = tY[valueY] + tRedV[valueV];
					green = tY[valueY] + tGreenU[valueU] + tGreenV[valueV];
					blue = tY[valueY] + tBlueU[valueU];

					// The three lookups are ORed with no shift, so each channel's position in the
					// pixel comes entirely from the values stored in its clamp section.
					rgb[yPixel] = tClampRed[red/32768]
						| tClampGreen[green/32768]
						| tClampBlue[blue/32768];
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void RGBYUVConversionV4(byte* rgb, byte* y, byte* u, byte* v,
			int width, int height, int* pTable)
		{
			// Uses the whole table from CreateRgbtoYuvCoefficientTable, with the biased clamp
			// sections replacing the range checks and the +16 or +128 offset.
			int lum, cb, cr;

			int* tRedY = pTable;
			int* tGreenY = pTable + 256;
			int* tBlueY = pTable + 512;
			int* tRedU = pTable + 768;
			int* tGreenU = pTable + 1024;
			int* tBlueU = pTable + 1280;
			int* tRedV = pTable + 1536;
			int* tGreenV = pTable + 1792;
			int* tBlueV = pTable + 2048;

			uint* tClampBase = (uint*)(pTable + 2304);
			uint* tClampY = tClampBase + 320;
			uint* tClampU = tClampBase + 1024 + 320;
			uint* tClampV = tClampBase + 2048 + 320;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					int blue = *rgb++;
					int green = *rgb++;
					int red = *rgb++;

					// No 16384 is added, so quotients truncate rather than round: a sum of 32767
					// gives Y 16 here, where V2 and V3 give 17.
					lum = tRedY[red] + tGreenY[green] + tBlueY[blue];
					*y++ = (byte)tClampY[lum/32768];

					//Calculate the U,V after the Y
					if((h % 2 == 0) && (w % 2 ==0))
					{
						// For byte inputs the chroma quotients stay within about ±112, well inside
						// the -320..703 range of the biased sections.
						cb = tRedU[red] + tGreenU[green] + tBlueU[blue];
						cr = tRedV[red] + tGreenV[green] + tBlueV[blue];

						*u++ = (byte)tClampU[cb/32768];
						*v++ = (byte)tClampV[cr/32768];
					}
				}
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void YV12btoRgb32Conversion(byte* y, byte* u, byte* v,
			int width, int height, uint* rgb, int* pTable)
		{
			// Converts planar YUV whose bytes carry a flipped top bit into bottom-up packed
			// pixels, two source rows per pass; width and height must be even, since each step
			// reads one U and one V in sequence and writes a 2x2 block.
			int valY;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			uint* tClampBase = (uint*)(pTable + 1280);
			uint* tClampBlue = tClampBase + 192;
			uint* tClampGreen = tClampBase + 1024 + 192;
			uint* tClampRed = tClampBase + 2048 + 320;

			// Y walks the even source row and Y2 the odd row beneath it; reading through sbyte and
			// adding 128 flips the top bit as in YUVRGBConversionV2.
			sbyte* Y = (sbyte*)y;
			sbyte* Y2 = (sbyte*)(y + width);

			// Source row 0 lands in the last output row and row 1 in the row above it, flipping
			// the image vertically.
			uint* Prgb = rgb + ((height-1) * width);
			uint* Prgb2 = rgb + ((height-2) * width);

			int red, green, blue;

			for(int h=0;h < height;h+=2)
			{
				for(int w=0; w<width;w+=2)
				{
					// One chroma pair serves all four pixels of the block, so its three partial
					// sums are computed once per step.
					int valU = *(sbyte*)u + 128;
					u++;
					int valV = *(sbyte*)v + 128;
					v++;

					int redPart = tRedV[valV];
					int greenPart = tGreenU[valU] + tGreenV[valV];
					int bluePart = tBlueU[valU];

					valY = *Y++ + 128;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb++;

					valY = *Y++ + 128;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb++;

					//Second line
					valY = *Y2++ + 128;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb2 = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb2++;

					valY = *Y2++ + 128;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb2 = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb2++;
				}

				//Since the bitmap is upside down, we decrease by two lines because
				//we fill two lines at a time.
				Prgb = Prgb - (width*3);
				// Each output pointer ends the inner loop one row past where it began, so
				// subtracting 3*width moves it two rows above its start: with width 8 and height
				// 4, Prgb goes from row 3 to row 4 to row 1.
				Prgb2 = Prgb2 - (width*3);
				//Moving down to the next line as well because we are covering two lines
				//at a time.
				Y += width;
				// The inner loop already advanced each Y pointer one row, so adding width skips
				// the row the other pointer read.
				Y2 += width;
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void YV12toRgb32Conversion(byte* y, byte* u, byte* v,
			int width, int height, uint* rgb, int* pTable)
		{
			// Same walk and layout as YV12btoRgb32Conversion, but Y, U and V bytes index the
			// tables directly, with no top-bit flip.
			int valY;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			uint* tClampBase = (uint*)(pTable + 1280);
			uint* tClampBlue = tClampBase + 192;
			uint* tClampGreen = tClampBase + 1024 + 192;
			uint* tClampRed = tClampBase + 2048 + 320;

			byte* Y = y;
			byte* Y2 = y + width;

			uint* Prgb = rgb + ((height-1) * width);
			uint* Prgb2 = rgb + ((height-2) * width);

			int red, green, blue;

			for(int h=0;h < height;h+=2)
			{
				for(int w=0; w<width;w+=2)
				{
					int valU = *u++;
					int valV = *v++;

					int redPart = tRedV[valV];
					int greenPart = tGreenU[valU] + tGreenV[valV];
					int bluePart = tBlueU[valU];

					valY = *Y++;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb++;

					valY = *Y++;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb++;

					//Second line
					valY = *Y2++;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb2 = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb2++;

					valY = *Y2++;
					red = tY[valY] + redPart;
					green = tY[valY] + greenPart;
					blue = tY[valY] + bluePart;
					*Prgb2 = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					Prgb2++;
				}

				//Since the bitmap is upside down, we decrease by two lines because
				//we fill two lines at a time.
				Prgb = Prgb - (width*3);
				Prgb2 = Prgb2 - (width*3);
				//Moving down to the next line as well because we are covering two lines
				//at a time.
				Y += width;
				Y2 += width;
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void YUY2toRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
		{
			// Converts packed data of four bytes per pixel pair in Y0, U, Y1, V order into
			// bottom-up packed pixels, one row per pass; width must be even, source rows are
			// exactly 2*width bytes apart, and both pixels of a pair share one U and V.
			uint* prgb;

			int blue, green, red;
			byte y0, y1, u, v;
			int redPart, greenPart, bluePart;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			uint* tClampBase = (uint*)(pTable + 1280);
			uint* tClampBlue = tClampBase + 192;
			uint* tClampGreen = tClampBase + 1024 + 192;
			uint* tClampRed = tClampBase + 2048 + 320;

			// Starts at the last output row, so source row 0 ends up at the bottom.
			prgb = rgb + (height -1) * width;

			for(int h=0;h < height;h++)
			{
				// Each step consumes four source bytes and writes two pixels; after a full row
				// prgb is one row past its start, so stepping back 2*width reaches the row above.
				for(int w=0; w<width;w+=2)
				{
					y0 = *yuv++;
					u = *yuv++;
					y1 = *yuv++;
					v = *yuv++;

					redPart = tRedV[v];
					greenPart = tGreenU[u] + tGreenV[v];
					bluePart = tBlueU[u];

					red = tY[y0] + redPart;
					green = tY[y0] + greenPart;
					blue = tY[y0] + bluePart;
					*prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					prgb++;

					red = tY[y1] + redPart;
					green = tY[y1] + greenPart;
					blue = tY[y1] + bluePart;
					*prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					prgb++;
				}

				//Moving up one line;
				prgb -= (width*2);
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void UYVYtoRgb32Conversion(byte* yuv, int width, int height, uint* rgb, int* pTable)
		{
			// Same as YUY2toRgb32Conversion except that each four-byte group is ordered U, Y0, V,
			// Y1.
			uint* prgb;

			int blue, green, red;
			byte y0, y1, u, v;
			int redPart, greenPart, bluePart;

			int* tY = pTable;
			int* tBlueU = pTable + 256;
			int* tGreenU = pTable + 512;
			int* tGreenV = pTable + 768;
			int* tRedV = pTable + 1024;

			uint* tClampBase = (uint*)(pTable + 1280);
			uint* tClampBlue = tClampBase + 192;
			uint* tClampGreen = tClampBase + 1024 + 192;
			uint* tClampRed = tClampBase + 2048 + 320;

			prgb = rgb + (height -1) * width;

			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w+=2)
				{
					u = *yuv++;
					y0 = *yuv++;
					v = *yuv++;
					y1 = *yuv++;

					redPart = tRedV[v];
					greenPart = tGreenU[u] + tGreenV[v];
					bluePart = tBlueU[u];

					red = tY[y0] + redPart;
					green = tY[y0] + greenPart;
					blue = tY[y0] + bluePart;
					*prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					prgb++;

					red = tY[y1] + redPart;
					green = tY[y1] + greenPart;
					blue = tY[y1] + bluePart;
					*prgb = tClampRed[red/32768] | tClampGreen[green/32768] | tClampBlue[blue/32768];
					prgb++;
				}

				//Moving up one line;
				prgb -= (width*2);
			}
		}

		//---------------------------------------------------------------
		internal unsafe static void Rgb24toYV12Conversion(byte* rgb, byte* y, byte* u, byte* v,
			int width, int height, int* pTable)
		{
			// Converts a bottom-up 24-bit B, G, R image, rows width*3 bytes apart, into top-down
			// planar Y, U, V using the whole table from CreateRgbtoYuvCoefficientTable; quotients
			// truncate as in RGBYUVConversionV4.
			int lum, cb, cr;

			int* tRedY = pTable;
			int* tGreenY = pTable + 256;
			int* tBlueY = pTable + 512;
			int* tRedU = pTable + 768;
			int* tGreenU = pTable + 1024;
			int* tBlueU = pTable + 1280;
			int* tRedV = pTable + 1536;
			int* tGreenV = pTable + 1792;
			int* tBlueV = pTable + 2048;

			uint* tClampBase = (uint*)(pTable + 2304);
			uint* tClampY = tClampBase + 320;
			uint* tClampU = tClampBase + 1024 + 320;
			uint* tClampV = tClampBase + 2048 + 320;

			// Reading begins at the last source row, which is the top row of the image.
			rgb = rgb + ((height-1) * width) * 3;

			// Each row read moves rgb forward width*3 bytes, so stepping back 2*width*3 afterwards
			// lands on the row above: with height 3, rows 2, 1 and 0 are read in that order.
			for(int h=0;h < height;h++)
			{
				for(int w=0; w<width;w++)
				{
					int blue = *rgb++;
					int green = *rgb++;
					int red = *rgb++;

					lum = tRedY[red] + tGreenY[green] + tBlueY[blue];
					*y++ = (byte)tClampY[lum/32768];

					//Calculate the U,V after the Y
					if((h % 2 == 0) && (w % 2 ==0))
					{
						// h counts from the top of the image, so the first chroma row is sampled
						// from the last row in rgb.
						cb = tRedU[red] + tGreenU[green] + tBlueU[blue];
						cr = tRedV[red] + tGreenV[green] + tBlueV[blue];

						*u++ = (byte)tClampU[cb/32768];
						*v++ = (byte)tClampV[cr/32768];
					}
				}

				//Since the bitmap is upside down, we will decrement instead of increment the pointer
				rgb = rgb - (width*2) * 3;
			}
		}

	}

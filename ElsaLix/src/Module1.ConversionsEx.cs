/*
 * Converts and rescales raw video frames held in caller-owned unmanaged buffers: planar YV12-style
 * data, packed YUY2/UYVY, and 16-, 24- and 32-bit RGB. The scaling routines halve or double the
 * width and/or height by dropping rows, duplicating bytes or averaging neighbours. The Ex wrappers
 * find the Y, U and V plane addresses inside one planar buffer and pass them, with an int table,
 * to per-format conversion routines. CreateYuvtoRgbConversionTable fills a table with the same
 * coefficients that YUVRGBConversion evaluates per pixel in floating point. No routine here checks
 * pointers or buffer sizes, so callers must size every output.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Microsoft.VisualC;

internal partial class Module1
{
/// <summary>
/// Forwards to ippResizeYV12 with the output buffer first, then the source, and both scale factors
/// set to 0.5.
/// </summary>
internal unsafe static void YV12Downsample2(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
{
	ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 0.5);
}

internal unsafe static void YV12Upsample2(byte* pYV12, byte* pOutBuffer, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
{
	// Length in bytes of an output row once each source luma byte is written twice: Width 320
	// gives 640.
	int rowBytes = Width << 1;
	byte* rowStart = null;
	int row;
	int col;
	for (row = 0; row < Height; row++)
	{
		// The row start is kept so the widened row can be copied directly beneath it, which
		// doubles the height.
		rowStart = pOutBuffer;
		for (col = 0; col < Width; col++)
		{
			*pOutBuffer = *pYV12;
			pOutBuffer++;
			*pOutBuffer = *pYV12;
			pOutBuffer++;
			pYV12++;
		}
		// The just-written row is copied into the next output row, and the pointer then skips past
		// that copy.
		memcpy(pOutBuffer, rowStart, (uint)rowBytes);
		pOutBuffer += rowBytes;
	}
	// The chroma bytes that follow the luma plane in the source are expanded the same way. Each
	// row has halfWidth samples, each written twice to give Width bytes, and every row is
	// duplicated. The source pointer continues from where the luma loop stopped.
	if (bUseUV)
	{
		int halfWidth = Width >> 1;
		for (row = 0; row < Height; row++)
		{
			rowStart = pOutBuffer;
			for (col = 0; col < halfWidth; col++)
			{
				*pOutBuffer = *pYV12;
				pOutBuffer++;
				*pOutBuffer = *pYV12;
				pOutBuffer++;
				pYV12++;
			}
			memcpy(pOutBuffer, rowStart, (uint)Width);
			pOutBuffer += Width;
		}
	}
}

/// <summary>
/// Doubles only the height: each Width-byte source row is written twice, with no horizontal change.
/// </summary>
internal unsafe static void YV12Upsample12(byte* pYV12, byte* pOutBuffer, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
{
	int row;
	for (row = 0; row < Height; row++)
	{
		memcpy(pOutBuffer, pYV12, (uint)Width);
		pOutBuffer += Width;
		memcpy(pOutBuffer, pYV12, (uint)Width);
		pOutBuffer += Width;
		pYV12 += Width;
	}
	// Chroma rows of Width/2 bytes are likewise written twice each. They are read from where the
	// luma plane ended.
	if (bUseUV)
	{
		int halfWidth = Width >> 1;
		for (row = 0; row < Height; row++)
		{
			memcpy(pOutBuffer, pYV12, (uint)halfWidth);
			pOutBuffer += halfWidth;
			memcpy(pOutBuffer, pYV12, (uint)halfWidth);
			pOutBuffer += halfWidth;
			pYV12 += halfWidth;
		}
	}
}

internal unsafe static void YV12Downsample21(byte* pYV12, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height, [MarshalAs(UnmanagedType.U1)] bool bUseUV)
{
	// Makes the same resize call with factors 0.5 and 1.0, so only one dimension is halved.
	ippResizeYV12(pOutBuffer, pYV12, Width, Height, 0.5, 1.0);
}

/// <summary>
/// Averages each 2x2 block of RGB24 pixels into one pixel. pComputeArray holds running int sums,
/// three per output pixel, for the current pair of rows. sumIndex moves to the next triple only
/// after every second column, so both columns of a block add into the same slot.
/// </summary>
internal unsafe static void Rgb24Downsample2(byte* pRgb24, byte* pOutBuffer, int* pComputeArray, int nComputeArrayDim, int Width, int Height)
{
	int sumIndex = 0;
	int halfWidth = Width / 2;
	// memset counts bytes, so Width*3*2 bytes clear Width*3/2 ints. That covers the halfWidth*3
	// sums that are emitted.
	memset(pComputeArray, 0, (uint)(Width * 3 * 2));
	for (int row = 0; row < Height; row++)
	{
		for (int col = 0; col < Width; col++)
		{
			pComputeArray[sumIndex] += *pRgb24;
			pRgb24++;
			pComputeArray[sumIndex + 1] += *pRgb24;
			pRgb24++;
			pComputeArray[sumIndex + 2] += *pRgb24;
			pRgb24++;
			if ((col + 1) % 2 == 0)
			{
				sumIndex += 3;
			}
		}
		// The second row of a pair restarts at slot 0, so its pixels add onto the sums from the
		// row above.
		sumIndex = 0;
		// After the second row of each pair, the sums are written and cleared. With an odd Height,
		// the last row is summed but never written. For example, red values 10, 20, 30 and 40 sum
		// to 100 and write 25; the integer division truncates.
		if ((row + 1) % 2 == 0)
		{
			for (int i = 0; i < halfWidth * 3; i++)
			{
				*pOutBuffer = (byte)(pComputeArray[i] / 4);
				pOutBuffer++;
			}
			memset(pComputeArray, 0, (uint)(Width * 3 * 2));
		}
	}
}

/// <summary>
/// Halves the height by copying every other row, starting with the first, at 2 bytes per pixel. An
/// odd Height drops the last row: Height 5 gives 2 rows.
/// </summary>
internal unsafe static void Rgb16Downsample12(byte* pRgb16, byte* pOutBuffer, int Width, int Height)
{
	int halfHeight = Height / 2;
	int rowBytes = Width * 2;
	for (int row = 0; row < halfHeight; row++)
	{
		memcpy(pOutBuffer, pRgb16, (uint)rowBytes);
		// The source advances two rows at a time, skipping each odd row.
		pRgb16 += rowBytes * 2;
		pOutBuffer += rowBytes;
	}
}

/// <summary>
/// Same row decimation as above, with 3 bytes per pixel.
/// </summary>
internal unsafe static void Rgb24Downsample12(byte* pRgb24, byte* pOutBuffer, int Width, int Height)
{
	int halfHeight = Height / 2;
	int rowBytes = Width * 3;
	for (int row = 0; row < halfHeight; row++)
	{
		memcpy(pOutBuffer, pRgb24, (uint)rowBytes);
		pRgb24 += rowBytes * 2;
		pOutBuffer += rowBytes;
	}
}

/// <summary>
/// Same row decimation, with 4 bytes per pixel.
/// </summary>
internal unsafe static void Rgb32Downsample12(byte* pRgb32, byte* pOutBuffer, int Width, int Height)
{
	int halfHeight = Height / 2;
	int rowBytes = Width * 4;
	for (int row = 0; row < halfHeight; row++)
	{
		memcpy(pOutBuffer, pRgb32, (uint)rowBytes);
		pRgb32 += rowBytes * 2;
		pOutBuffer += rowBytes;
	}
}

/// <summary>
/// Halves the width by averaging each horizontal pair of pixels channel by channel; the height is
/// unchanged.
/// </summary>
internal unsafe static void Rgb24Downsample21(byte* pRgb24, byte* pOutBuffer, int Width, int Height)
{
	int halfWidth = Width / 2;
	int first = 0;
	int second = 0;
	int third = 0;
	for (int row = 0; row < Height; row++)
	{
		for (int col = 0; col < halfWidth; col++)
		{
			first = *pRgb24;
			pRgb24++;
			second = *pRgb24;
			pRgb24++;
			third = *pRgb24;
			pRgb24++;
			// The shift truncates, so channel values 5 and 8 give 6.
			first = (first + *pRgb24) >> 1;
			pRgb24++;
			second = (second + *pRgb24) >> 1;
			pRgb24++;
			third = (third + *pRgb24) >> 1;
			pRgb24++;
			*pOutBuffer = (byte)first;
			pOutBuffer++;
			*pOutBuffer = (byte)second;
			pOutBuffer++;
			*pOutBuffer = (byte)third;
			pOutBuffer++;
		}
	}
}

internal unsafe static void Rgb24Upsample2(byte* pRgb24, byte* pOutBuffer, int Width, int Height)
{
	// Multiplication binds before the shift, so this is Width*6 bytes, the length of one doubled
	// output row: Width 4 gives 24.
	int rowBytes = Width * 3 << 1;
	byte* rowStart = null;
	for (int row = 0; row < Height; row++)
	{
		rowStart = pOutBuffer;
		// Each 3-byte pixel is written twice side by side, keeping its channel order.
		for (int col = 0; col < Width; col++)
		{
			*pOutBuffer = *pRgb24;
			pOutBuffer++;
			*pOutBuffer = *(pRgb24 + 1);
			pOutBuffer++;
			*pOutBuffer = *(pRgb24 + 2);
			pOutBuffer++;
			*pOutBuffer = *pRgb24;
			pOutBuffer++;
			*pOutBuffer = *(pRgb24 + 1);
			pOutBuffer++;
			*pOutBuffer = *(pRgb24 + 2);
			pOutBuffer++;
			pRgb24 += 3;
		}
		// Duplicating the widened row makes the output 2*Width by 2*Height pixels.
		memcpy(pOutBuffer, rowStart, (uint)rowBytes);
		pOutBuffer += rowBytes;
	}
}

/// <summary>
/// Doubles the height by writing each RGB24 row twice.
/// </summary>
internal unsafe static void Rgb24Upsample12(byte* pRgb24, byte* pOutBuffer, int Width, int Height)
{
	int rowBytes = Width * 3;
	for (int row = 0; row < Height; row++)
	{
		memcpy(pOutBuffer, pRgb24, (uint)rowBytes);
		pOutBuffer += rowBytes;
		memcpy(pOutBuffer, pRgb24, (uint)rowBytes);
		pOutBuffer += rowBytes;
		pRgb24 += rowBytes;
	}
}

/// <summary>
/// Reorders packed 4:2:2 data by swapping the bytes of each 4-byte group in pairs, so bytes 0,1,2,3
/// become 1,0,3,2. The destination comes first in the parameter list. Each row holds Width/2 groups
/// with no padding between rows.
/// </summary>
internal unsafe static void YUY2toUYVY(byte* pUYVY, byte* pYUY2, int Width, int Height)
{
	int pairCount = Width / 2;
	for (int row = 0; row < Height; row++)
	{
		for (int pair = 0; pair < pairCount; pair++)
		{
			*pUYVY = *(pYUY2 + 1);
			*(pUYVY + 1) = *pYUY2;
			*(pUYVY + 2) = *(pYUY2 + 3);
			*(pUYVY + 3) = *(pYUY2 + 2);
			pYUY2 += 4;
			pUYVY += 4;
		}
	}
}

/// <summary>
/// Applies the same pairwise swap with the roles of the buffers exchanged. The swap is its own
/// inverse, so the byte moves match YUY2toUYVY.
/// </summary>
internal unsafe static void UYVYtoYUY2(byte* pYUY2, byte* pUYVY, int Width, int Height)
{
	int pairCount = Width / 2;
	for (int row = 0; row < Height; row++)
	{
		for (int pair = 0; pair < pairCount; pair++)
		{
			*pYUY2 = *(pUYVY + 1);
			*(pYUY2 + 1) = *pUYVY;
			*(pYUY2 + 2) = *(pUYVY + 3);
			*(pYUY2 + 3) = *(pUYVY + 2);
			pYUY2 += 4;
			pUYVY += 4;
		}
	}
}

/// <summary>
/// Fills 1280 ints as five 256-entry tables indexed by a sample byte: scaled luma, U's share of
/// blue and of green, then V's share of green and of red. The coefficients are the BT.601
/// limited-range ones that YUVRGBConversion uses.
/// </summary>
internal unsafe static void CreateYuvtoRgbConversionTable(int* pTable)
{
	int i;
	int* pLuma = pTable;
	int* pBlueFromU = pTable + 256;
	int* pGreenFromU = pTable + 512;
	int* pGreenFromV = pTable + 768;
	int* pRedFromV = pTable + 1024;
	for (i = 0; i < 256; i++)
	{
		double scaled = 1.164 * (double)(i - 16);
		// The cast truncates toward zero. So i=0 gives 1.164*-16 = -18.624, stored as -18, and
		// i=235 gives 254.916, stored as 254.
		int value = (int)scaled;
		pLuma[i] = value;
	}
	for (i = 0; i < 256; i++)
	{
		// Chroma is centred on 128, so entries are negative below 128 and zero at 128.
		double centered = (double)(i - 128);
		double scaled = 2.018 * centered;
		int value = (int)scaled;
		// Entries are not clamped: i=255 gives 256.286, stored as 256, and i=0 gives -258.
		pBlueFromU[i] = value;
	}
	for (i = 0; i < 256; i++)
	{
		double centered = (double)(i - 128);
		double scaled = 0.391 * centered;
		int value = (int)scaled;
		pGreenFromU[i] = value;
	}
	for (i = 0; i < 256; i++)
	{
		double centered = (double)(i - 128);
		double scaled = 0.813 * centered;
		int value = (int)scaled;
		pGreenFromV[i] = value;
	}
	for (i = 0; i < 256; i++)
	{
		double centered = (double)(i - 128);
		double scaled = 1.596 * centered;
		int value = (int)scaled;
		pRedFromV[i] = value;
	}
}

/// <summary>
/// Splits one planar buffer into a Y plane of Width*Height bytes, a U plane of Width*Height/4
/// bytes, then V. For 640x480, U starts at offset 307200 and V at 384000. The other planar wrappers
/// below use the same offsets.
/// </summary>
internal unsafe static void YV12btoRgb32Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
{
	byte* pSrcY = pYV12b;
	byte* pSrcU = pYV12b + Width * Height;
	byte* pSrcV = pSrcU + Width * Height / 4;
	// The RGB output is passed as a uint pointer, one 32-bit word per pixel.
	YV12btoRgb32Conversion(pSrcY, pSrcU, pSrcV, Width, Height, (uint*)pRgb, pTable);
}

internal unsafe static void YV12btoRgb24Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
{
	byte* pSrcY = pYV12b;
	byte* pSrcU = pYV12b + Width * Height;
	byte* pSrcV = pSrcU + Width * Height / 4;
	YV12btoRgb24Conversion(pSrcY, pSrcU, pSrcV, Width, Height, pRgb, pTable);
}

internal unsafe static void YV12btoRgb16Ex(byte* pRgb, byte* pYV12b, int Width, int Height, int* pTable)
{
	byte* pSrcY = pYV12b;
	byte* pSrcU = pYV12b + Width * Height;
	byte* pSrcV = pSrcU + Width * Height / 4;
	YV12btoRgb16Conversion(pSrcY, pSrcU, pSrcV, Width, Height, pRgb, pTable);
}

internal unsafe static void YV12toRgb32Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
{
	byte* pSrcY = pYV12;
	byte* pSrcU = pYV12 + Width * Height;
	byte* pSrcV = pSrcU + Width * Height / 4;
	YV12toRgb32Conversion(pSrcY, pSrcU, pSrcV, Width, Height, (uint*)pRgb, pTable);
}

internal unsafe static void YV12toRgb24Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
{
	// Hands the whole buffer to IppYV12toRgb24 without splitting it into planes.
	IppYV12toRgb24(pRgb, pYV12, Width, Height);
}

internal unsafe static void YV12toRgb16Ex(byte* pRgb, byte* pYV12, int Width, int Height, int* pTable)
{
	byte* pSrcY = pYV12;
	byte* pSrcU = pYV12 + Width * Height;
	byte* pSrcV = pSrcU + Width * Height / 4;
	YV12toRgb16Conversion(pSrcY, pSrcU, pSrcV, Width, Height, pRgb, pTable);
}

/// <summary>
/// Packed formats need no plane split, so the buffer and table pass straight through.
/// </summary>
internal unsafe static void YUY2toRgb32Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
{
	YUY2toRgb32Conversion(pYUY2, Width, Height, (uint*)pRgb, pTable);
}

internal unsafe static void YUY2toRgb24Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
{
	YUY2toRgb24Conversion(pYUY2, Width, Height, pRgb, pTable);
}

internal unsafe static void YUY2toRgb16Ex(byte* pRgb, byte* pYUY2, int Width, int Height, int* pTable)
{
	YUY2toRgb16Conversion(pYUY2, Width, Height, pRgb, pTable);
}

internal unsafe static void UYVYtoRgb32Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
{
	UYVYtoRgb32Conversion(pUYVY, Width, Height, (uint*)pRgb, pTable);
}

internal unsafe static void UYVYtoRgb24Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
{
	UYVYtoRgb24Conversion(pUYVY, Width, Height, pRgb, pTable);
}

internal unsafe static void UYVYtoRgb16Ex(byte* pRgb, byte* pUYVY, int Width, int Height, int* pTable)
{
	UYVYtoRgb16Conversion(pUYVY, Width, Height, pRgb, pTable);
}

/// <summary>
/// Delegates to an Ipp routine with the destination first and the whole buffers.
/// </summary>
internal unsafe static void Rgb24toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
{
	IppRgb24toYV12(pYV12, pRgb, Width, Height);
}

internal unsafe static void Rgb24toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
{
	IppRgb24toYV12b(pYV12b, pRgb, Width, Height);
}

internal unsafe static void Bgr24toYV12bEx(byte* pYV12b, byte* pBgr, int Width, int Height, int* pTable)
{
	IppBgr24toYV12b(pYV12b, pBgr, Width, Height);
}

/// <summary>
/// Works in the reverse direction: destination planes use the same offsets, and the RGB source
/// comes first in the call.
/// </summary>
internal unsafe static void Rgb32toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
{
	byte* pDstY = pYV12;
	byte* pDstU = pYV12 + Width * Height;
	byte* pDstV = pDstU + Width * Height / 4;
	Rgb32toYV12Conversion(pRgb, pDstY, pDstU, pDstV, Width, Height, pTable);
}

internal unsafe static void Rgb32toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
{
	byte* pDstY = pYV12b;
	byte* pDstU = pYV12b + Width * Height;
	byte* pDstV = pDstU + Width * Height / 4;
	Rgb32toYV12bConversion(pRgb, pDstY, pDstU, pDstV, Width, Height, pTable);
}

internal unsafe static void Rgb16toYV12Ex(byte* pYV12, byte* pRgb, int Width, int Height, int* pTable)
{
	byte* pDstY = pYV12;
	byte* pDstU = pYV12 + Width * Height;
	byte* pDstV = pDstU + Width * Height / 4;
	Rgb16toYV12Conversion(pRgb, pDstY, pDstU, pDstV, Width, Height, pTable);
}

internal unsafe static void Rgb16toYV12bEx(byte* pYV12b, byte* pRgb, int Width, int Height, int* pTable)
{
	byte* pDstY = pYV12b;
	byte* pDstU = pYV12b + Width * Height;
	byte* pDstV = pDstU + Width * Height / 4;
	Rgb16toYV12bConversion(pRgb, pDstY, pDstU, pDstV, Width, Height, pTable);
}

/// <summary>
/// The packed destination is passed whole, with the RGB source first.
/// </summary>
internal unsafe static void Rgb24toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb24toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
}

internal unsafe static void Rgb32toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb32toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
}

internal unsafe static void Rgb16toYUY2Ex(byte* pYUY2, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb16toYUY2Conversion(pRgb, pYUY2, Width, Height, pTable);
}

internal unsafe static void Rgb24toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb24toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
}

internal unsafe static void Rgb32toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb32toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
}

internal unsafe static void Rgb16toUYVYEx(byte* pUYVY, byte* pRgb, int Width, int Height, int* pTable)
{
	Rgb16toUYVYConversion(pRgb, pUYVY, Width, Height, pTable);
}

/// <summary>
/// Converts YUV to RGB32 directly per pixel in floating point, without a table. Each pixel reads
/// its own luma and the chroma sample shared by its 2x2 block.
/// </summary>
internal unsafe static void YUVRGBConversion(byte* y, byte* u, byte* v, int width, int height, uint* rgb)
{
	for (int row = 0; row < height; row++)
	{
		for (int col = 0; col < width; col++)
		{
			int pixelIndex = row * width + col;
			// Chroma planes have width/2 samples per row and one row per two luma rows: width 8,
			// row 3, col 5 gives 1*4+2 = 6.
			int chromaIndex = row / 2 * (width / 2) + col / 2;
			// Each byte is read as signed and shifted by 128, as the other decoders of this family
			// do: a sample stored with its 128 bias removed (72 for 200) comes back as 200. So luma
			// always stays in 0..255.
			int luma = (sbyte)y[pixelIndex] + 128;
			int cb = (sbyte)u[chromaIndex] + 128;
			int cr = (sbyte)v[chromaIndex] + 128;
			// Luma 235 with both chroma values at 128 gives 1.164*219 = 254.9 in all three
			// channels.
			double red = 1.164 * (double)(luma - 16) + 1.596 * (double)(cr - 128);
			double green = 1.164 * (double)(luma - 16) - 0.391 * (double)(cb - 128) - 0.813 * (double)(cr - 128);
			double blue = 1.164 * (double)(luma - 16) + 2.018 * (double)(cb - 128);
			// Clamping comes before rounding, so adding 0.5 can reach at most 255.5, which still
			// casts to 255.
			if (red < 0.0)
			{
				red = 0.0;
			}
			if (green < 0.0)
			{
				green = 0.0;
			}
			if (blue < 0.0)
			{
				blue = 0.0;
			}
			if (red > 255.0)
			{
				red = 255.0;
			}
			if (green > 255.0)
			{
				green = 255.0;
			}
			if (blue > 255.0)
			{
				blue = 255.0;
			}
			// Blue goes in the low byte, green in bits 8 to 15 and red in bits 16 to 23; the top
			// byte stays zero.
			uint pixel = (uint)(blue + 0.5) | ((uint)(green + 0.5) << 8) | ((uint)(red + 0.5) << 16);
			rgb[pixelIndex] = pixel;
		}
	}
}

/// <summary>
/// Reads 3-byte pixels as blue, green, red. It writes one luma byte per pixel and one U and one V
/// byte per 2x2 block.
/// </summary>
internal unsafe static void RGBYUVConversion(byte* rgb, byte* y, byte* u, byte* v, int width, int height)
{
	for (int row = 0; row < height; row++)
	{
		for (int col = 0; col < width; col++)
		{
			int blue = *rgb;
			rgb++;
			int green = *rgb;
			rgb++;
			int red = *rgb;
			rgb++;
			// White (255,255,255) gives 0.859*255+16 = 235.045, stored as 235; black gives 16.
			double luma = 0.257 * (double)red + 0.504 * (double)green + 0.098 * (double)blue + 16.0;
			if (luma < 0.0)
			{
				luma = 0.0;
			}
			if (luma > 255.0)
			{
				luma = 255.0;
			}
			*y = (byte)((uint)(luma + 0.5) & 255);
			y++;
			// Chroma is taken only from the top-left pixel of each block, not averaged. With an
			// odd width the even columns still include the last one, so each row gets (width+1)/2
			// samples.
			if (row % 2 == 0 && col % 2 == 0)
			{
				// For grey pixels the coefficients cancel, so cb and cr both come out as 128.
				double cb = -(0.148 * (double)red) - 0.291 * (double)green + 0.439 * (double)blue + 128.0;
				double cr = 0.439 * (double)red - 0.368 * (double)green - 0.071 * (double)blue + 128.0;
				if (cb < 0.0)
				{
					cb = 0.0;
				}
				if (cr < 0.0)
				{
					cr = 0.0;
				}
				if (cb > 255.0)
				{
					cb = 255.0;
				}
				if (cr > 255.0)
				{
					cr = 255.0;
				}
				*u = (byte)((uint)(cb + 0.5) & 255);
				u++;
				*v = (byte)((uint)(cr + 0.5) & 255);
				v++;
			}
		}
	}
}
}

/*
 * Converts between planar 4:2:0 frames and packed byte layouts, and rescales planar frames by
 * whole factors, all through raw pointers with no bounds checks. The conversion methods read a
 * planar buffer as a luma plane of Width*Height bytes followed by two chroma planes of
 * Width*Height/4 bytes each. Each chroma row is shared by two luma rows. The biased variants treat
 * planar samples as signed bytes and add or remove 128 where they meet unsigned packed data. The
 * scaling methods walk the luma plane and then, when bUseUV is set, carry the same input pointer
 * straight on through both chroma planes, writing the output planes back to back.
 */
using System;
using System.Drawing.Imaging;

internal partial class Module1
{
	/// <summary>
	/// Expands a biased planar frame into 6 bytes per pixel pair, Y U V Y U V, so both pixels of a
	/// pair carry the same chroma sample and each output row is Width*3 bytes with no padding
	/// between rows.
	/// </summary>
	unsafe internal static void Yv12BiasedToYuv1(Byte* pYUV1, Byte* pYV12b, int Width, int Height, int Pitch)
	{
		int x;    //Width
		int y;    //Height

		sbyte* pY = (sbyte*)pYV12b;
		// The plane right after luma is read as U and the one after it as V; for Width 8 and
		// Height 4 that puts U at offset 32 and V at 40.
		sbyte* pV = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4));
		sbyte* pU = (sbyte*)(pYV12b + (Width * Height));

		int UVWidth = Width / 2;
		int Sub = (Pitch - (Width * 2));

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVWidth; x++)
			{
				*pYUV1 = (byte)(*pY + 128);
				pYUV1++;
				pY++;

				*pYUV1 = (byte)(*(pU + x) + 128); ;
				pYUV1++;

				*pYUV1 = (byte)(*(pV + x) + 128);
				pYUV1++;

				*pYUV1 = (byte)(*pY + 128);
				pYUV1++;
				pY++;

				*pYUV1 = (byte)(*(pU + x) + 128);
				pYUV1++;

				*pYUV1 = (byte)(*(pV + x) + 128);
				pYUV1++;
			}

			// Chroma pointers advance only after each odd y, so luma rows 0 and 1 share chroma row
			// 0, and rows 2 and 3 share chroma row 1.
			if (((y + 1) % 2) == 0)
			{
				pU += UVWidth;
				pV += UVWidth;
			}
		}
	}

	/// <summary>
	/// Inverse of Yv12BiasedToYuv1: keeps both Y bytes and the first U and V of each 6-byte group,
	/// subtracting 128 to store signed samples. Because chroma pointers advance only every second
	/// row, the odd row writes the same chroma slots again, and its values are the ones left
	/// behind.
	/// </summary>
	unsafe internal static void Yuv1ToYv12Biased(Byte* pYV12b, Byte* pYUV1, int Width, int Height)
	{
		int x;	//Width
		int y;	//Height

		sbyte* pY = (sbyte*)pYV12b;
		sbyte* pV = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4));
		sbyte* pU = (sbyte*)(pYV12b + (Width * Height));

		int UVwidth = Width / 2;
		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVwidth; x++)
			{
				//Y
				*pY = (sbyte)(*pYUV1 - 128);
				pYUV1++;
				pY++;

				//U
				*(pU + x) = (sbyte)(*pYUV1 - 128);
				pYUV1++;

				//V
				*(pV + x) = (sbyte)(*pYUV1 - 128);
				pYUV1++;

				//Y
				*pY = (sbyte)(*pYUV1 - 128);
				pYUV1++;
				pY++;

				//Pass over the odd U and V
				pYUV1++;
				pYUV1++;
			}//for x...

			if (((y + 1) % 2) == 0)
			{
				pU += UVwidth;
				pV += UVwidth;
			}
		}
	}

	/// <summary>
	/// Same Y U V Y U V expansion as Yv12BiasedToYuv1, but copies unsigned samples unchanged with
	/// no 128 offset.
	/// </summary>
	unsafe internal static void Yv12ToYuv1(Byte* pYUV1, Byte* pYV12, int Width, int Height, int Pitch)
	{
		int x;    //Width
		int y;    //Height

		Byte* pY = pYV12;
		Byte* pV = pYV12 + (Width * Height) + (Width * Height / 4);
		Byte* pU = pYV12 + (Width * Height);

		int UVWidth = Width / 2;

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVWidth; x++)
			{
				*pYUV1 = *pY;
				pYUV1++;
				pY++;

				*pYUV1 = *(pU + x); ;
				pYUV1++;

				*pYUV1 = *(pV + x);
				pYUV1++;

				*pYUV1 = *pY;
				pYUV1++;
				pY++;

				*pYUV1 = *(pU + x);
				pYUV1++;

				*pYUV1 = *(pV + x);
				pYUV1++;
			}

			if (((y + 1) % 2) == 0)
			{
				pU += UVWidth;
				pV += UVWidth;
			}
		}//for y...
	}

	/// <summary>
	/// Packs a biased planar frame as 4 bytes per pixel pair and flips it vertically, so output row
	/// 0 takes the last luma row and the last chroma row. The plane at offset Width*Height fills
	/// the second byte of each group, and the plane after it fills the fourth.
	/// </summary>
	unsafe internal static void YV12btoYUY2Reverse(Byte* pYUY2, Byte* pYV12b, int Width, int Height, int Pitch)
	{
		int x;	//Width
		int y;	//Height

		int UVwidth = Width / 2;

		// pY starts at the last luma row. pV starts at the last row of the plane that begins at
		// Width*Height, and pU at the last row of the plane that begins at Width*Height*5/4.
		sbyte* pY = (sbyte*)(pYV12b + (Width * (Height - 1)));	//Set Y to the end of the buffer
		sbyte* pV = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4) - UVwidth);
		sbyte* pU = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 2) - UVwidth);
		int Sub = (Pitch - (Width * 2));

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVwidth; x++)
			{
				//Y
				*pYUY2 = (byte)(*pY + 128);
				pYUY2++;
				pY++;

				//V
				*pYUY2 = (byte)(*(pV + x) + 128);
				pYUY2++;

				//Y
				*pYUY2 = (byte)(*pY + 128);
				pYUY2++;
				pY++;

				//U
				*pYUY2 = (byte)(*(pU + x) + 128);
				pYUY2++;
			}

			// Chroma steps back one row after every second output row, keeping the 4:2:0 pairing
			// while walking upward.
			if (((y + 1) % 2) == 0)
			{
				pV -= UVwidth;
				pU -= UVwidth;
			}
			// The inner loop moved pY forward by Width, so stepping back 2*Width lands on the
			// start of the row above; with Width 4 and Height 2, pY goes 4, 8, then 0.
			pY -= (Width * 2);
		}
	}

	/// <summary>
	/// Packs an unsigned planar frame as U Y V Y per pixel pair, 2 bytes per pixel, reusing each
	/// chroma row for two output rows.
	/// </summary>
	unsafe internal static void Yv12ToUyvy(Byte* pUYVY, Byte* pYV12, int Width, int Height, int Pitch)
	{
		int x;	//Width
		int y;	//Height

		Byte* pY = pYV12;
		Byte* pV = pYV12 + (Width * Height) + (Width * Height / 4);
		Byte* pU = pYV12 + (Width * Height);

		int UVwidth = Width / 2;
		int Sub = (Pitch - (Width * 2));

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVwidth; x++)
			{
				//U
				*pUYVY = *(pU + x);
				pUYVY++;

				//Y
				*pUYVY = *pY;
				pUYVY++;
				pY++;

				//V
				*pUYVY = *(pV + x);
				pUYVY++;

				//Y
				*pUYVY = *pY;
				pUYVY++;
				pY++;
			}

			if (((y + 1) % 2) == 0)
			{
				pU += UVwidth;
				pV += UVwidth;
			}
		}
	}

	/// <summary>
	/// Inverse of Yv12ToUyvy. Both rows of a pair write the same chroma row, so the odd row's
	/// chroma remains, with no averaging.
	/// </summary>
	unsafe internal static void UyvyToYv12(Byte* pYV12, Byte* pUYVY, int Width, int Height)
	{
		int x;	//Width
		int y;	//Height

		Byte* pY = pYV12;
		Byte* pV = pYV12 + (Width * Height) + (Width * Height / 4);
		Byte* pU = pYV12 + (Width * Height);

		int UVwidth = Width / 2;

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVwidth; x++)
			{
				//U
				*(pU + x) = *pUYVY;
				pUYVY++;

				//Y
				*pY = *pUYVY;
				pUYVY++;
				pY++;

				//V
				*(pV + x) = *pUYVY;
				pUYVY++;

				//Y
				*pY = *pUYVY;
				pUYVY++;
				pY++;
			}

			if (((y + 1) % 2) == 0)
			{
				pU += UVwidth;
				pV += UVwidth;
			}
		}
	}

	/// <summary>
	/// Same U Y V Y packing as Yv12ToUyvy, but 128 is added to every signed sample.
	/// </summary>
	unsafe internal static void Yv12BiasedToUyvy(Byte* pUYVY, Byte* pYV12b, int Width, int Height, int Pitch)
	{
		int x;	//Width
		int y;	//Height

		sbyte* pY = (sbyte*)pYV12b;
		sbyte* pV = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4));
		sbyte* pU = (sbyte*)(pYV12b + (Width * Height));

		int UVWidth = Width / 2;
		int Sub = (Pitch - (Width * 2));

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVWidth; x++)
			{
				//U
				*pUYVY = (byte)(*(pU + x) + 128);
				pUYVY++;

				//Y
				*pUYVY = (byte)(*pY + 128);
				pUYVY++;
				pY++;

				//V
				*pUYVY = (byte)(*(pV + x) + 128);
				pUYVY++;

				//Y
				*pUYVY = (byte)(*pY + 128);
				pUYVY++;
				pY++;
			}

			if (((y + 1) % 2) == 0)
			{
				pU += UVWidth;
				pV += UVWidth;
			}
		}
	}

	/// <summary>
	/// Same unpacking as UyvyToYv12, subtracting 128 so the planes hold signed samples; packed 200
	/// becomes 72, and packed 0 becomes -128.
	/// </summary>
	unsafe internal static void UyvyToYv12Biased(Byte* pYV12b, Byte* pUYVY, int Width, int Height)
	{
		int x;	//Width
		int y;	//Height

		sbyte* pY = (sbyte*)pYV12b;
		sbyte* pV = (sbyte*)(pYV12b + (Width * Height) + (Width * Height / 4));
		sbyte* pU = (sbyte*)(pYV12b + (Width * Height));

		int UVwidth = Width / 2;

		for (y = 0; y < Height; y++)
		{
			for (x = 0; x < UVwidth; x++)
			{
				//U
				*(pU + x) = (sbyte)(*pUYVY - 128);
				pUYVY++;

				//Y
				*pY = (sbyte)(*pUYVY - 128);
				pUYVY++;
				pY++;

				//V
				*(pV + x) = (sbyte)(*pUYVY - 128);
				pUYVY++;

				//Y
				*pY = (sbyte)(*pUYVY - 128);
				pUYVY++;
				pY++;
			}

			if (((y + 1) % 2) == 0)
			{
				pU += UVwidth;
				pV += UVwidth;
			}
		}
	}

	/// <summary>
	/// Shrinks a biased planar frame by 4 each way with a 4x4 box average. pComputeArray holds one
	/// Int32 accumulator per four columns, and each input row adds its pixels into those slots.
	/// After every fourth row the slots are divided by 16, written out and cleared. With Width a
	/// multiple of 4, a row fills exactly Width/4 slots.
	/// </summary>
	unsafe internal static void Downsample(Byte* pYV12b, Byte* pOutBuffer, Int32* pComputeArray, Int32 nComputeArrayDim, Int32 Width, Int32 Height, bool bUseUV)
	{
		int nBufferIndex = 0;
		int nHeight = Height;
		int nWidth = Width;


		int nCounter = 0;

		int y = 0;
		int x = 0;
		int i = 0;
		uint ndx = 0;
		Int32* pI;

		Int32* pJ = pComputeArray;
		sbyte* pYIn = (sbyte*)pYV12b;
		sbyte* pYOut = (sbyte*)pOutBuffer;

		// The size is in bytes, so (Width/4)*4 clears Width/4 Int32 slots; for Width 16 that is 16
		// bytes, or 4 accumulators.
		memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));

		for (y = 0; y < nHeight; y++)
		{
			nBufferIndex = 0;
			pI = pComputeArray;
			nCounter = 0;
			for (x = 0; x < nWidth; x++)
			{
				*pI += *pYIn;
				nCounter++;
				if (nCounter >= 4)
				{
					nCounter = 0;
					nBufferIndex++;
					pI++;
				}
				pYIn++;
			}

			// i counts rows summed since the last flush and carries over between planes, so chroma
			// starts on a fresh block only when Height is a multiple of 4.
			i++;
			if (i >= 4)
			{
				i = 0;

				pJ = pComputeArray;

				for (ndx = 0; ndx < ((uint)(Width / 4)); ndx++)
				{
					*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
					pYOut++;
				}
				memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
			}
		}

		// pYIn has run past luma into the first chroma plane (Width/2 by Height/2), and the second
		// loop continues into the next plane, each giving Width/8 outputs per block row. For 16x16
		// input that is 16 luma bytes, then 4 bytes per chroma plane.
		if (bUseUV)
		{
			for (y = 0; y < (nHeight / 2); y++)
			{
				nBufferIndex = 0;
				pI = pComputeArray;
				nCounter = 0;
				for (x = 0; x < (nWidth / 2); x++)
				{
					*pI += *pYIn;
					nCounter++;
					if (nCounter >= 4)
					{
						nCounter = 0;
						nBufferIndex++;
						pI++;
					}
					pYIn++;
				}

				i++;
				if (i >= 4)
				{
					i = 0;

					pJ = pComputeArray;

					for (ndx = 0; ndx < ((uint)(Width / 4) / 2); ndx++)
					{
						*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
						pYOut++;
					}
					memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
				}
			}

			for (y = 0; y < (nHeight / 2); y++)
			{
				nBufferIndex = 0;
				pI = pComputeArray;
				nCounter = 0;
				for (x = 0; x < (nWidth / 2); x++)
				{
					*pI += *pYIn;
					nCounter++;
					if (nCounter >= 4)
					{
						nCounter = 0;
						nBufferIndex++;
						pI++;
					}
					pYIn++;
				}

				i++;
				if (i >= 4)
				{
					i = 0;

					pJ = pComputeArray;

					for (ndx = 0; ndx < ((uint)(Width / 4) / 2); ndx++)
					{
						*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
						pYOut++;
					}
					memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
				}
			}
		}//bUseUV...
	}//End of Downsample()...

	/// <summary>
	/// Performs the same 4x4 box averaging, in the same order and with the same output layout, as
	/// Downsample.
	/// </summary>
	unsafe internal static void Downsample4(Byte* pYV12b, Byte* pOutBuffer, Int32* pComputeArray, Int32 nComputeArrayDim, Int32 Width, Int32 Height, bool bUseUV)
	{
		int nBufferIndex = 0;
		int nHeight = Height;
		int nWidth = Width;


		int nCounter = 0;

		int y = 0;
		int x = 0;
		int i = 0;
		uint ndx = 0;
		Int32* pI;

		Int32* pJ = pComputeArray;
		sbyte* pYIn = (sbyte*)pYV12b;
		sbyte* pYOut = (sbyte*)pOutBuffer;

		memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));

		for (y = 0; y < nHeight; y++)
		{
			nBufferIndex = 0;
			pI = pComputeArray;
			nCounter = 0;
			for (x = 0; x < nWidth; x++)
			{
				*pI += *pYIn;
				nCounter++;
				if (nCounter >= 4)
				{
					nCounter = 0;
					nBufferIndex++;
					pI++;
				}
				pYIn++;
			}

			i++;
			if (i >= 4)
			{
				i = 0;

				pJ = pComputeArray;

				for (ndx = 0; ndx < ((uint)(Width / 4)); ndx++)
				{
					*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
					pYOut++;
				}
				memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
			}
		}

		if (bUseUV)
		{
			for (y = 0; y < (nHeight / 2); y++)
			{
				nBufferIndex = 0;
				pI = pComputeArray;
				nCounter = 0;
				for (x = 0; x < (nWidth / 2); x++)
				{
					*pI += *pYIn;
					nCounter++;
					if (nCounter >= 4)
					{
						nCounter = 0;
						nBufferIndex++;
						pI++;
					}
					pYIn++;
				}

				i++;
				if (i >= 4)
				{
					i = 0;

					pJ = pComputeArray;

					for (ndx = 0; ndx < ((uint)(Width / 4) / 2); ndx++)
					{
						*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
						pYOut++;
					}
					memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
				}
			}

			for (y = 0; y < (nHeight / 2); y++)
			{
				nBufferIndex = 0;
				pI = pComputeArray;
				nCounter = 0;
				for (x = 0; x < (nWidth / 2); x++)
				{
					*pI += *pYIn;
					nCounter++;
					if (nCounter >= 4)
					{
						nCounter = 0;
						nBufferIndex++;
						pI++;
					}
					pYIn++;
				}

				i++;
				if (i >= 4)
				{
					i = 0;

					pJ = pComputeArray;

					for (ndx = 0; ndx < ((uint)(Width / 4) / 2); ndx++)
					{
						*pYOut = (sbyte)(*(pComputeArray + 0 + ndx) / (4 * 4));
						pYOut++;
					}
					memset((void*)pComputeArray, 0, (uint)((Width / 4) * 4));
				}
			}
		}//bUseUV...
	}//End of Downsample4()...

	/// <summary>
	/// Passes the whole resize to ippResizeYV12b with factors 0.5 and 0.5; pComputeArray,
	/// nComputeArrayDim and bUseUV are not forwarded.
	/// </summary>
	unsafe internal static void Downsample2(Byte* pYV12b, Byte* pOutBuffer, Int32* pComputeArray, Int32 nComputeArrayDim, Int32 Width, Int32 Height, bool bUseUV)
	{
		ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 0.5);
	}

	/// <summary>
	/// As Downsample2, but passes factors 0.5 and 1.0.
	/// </summary>
	unsafe internal static void Downsample21(Byte* pYV12b, Byte* pOutBuffer, Int32* pComputeArray, Int32 nComputeArrayDim, Int32 Width, Int32 Height, bool bUseUV)
	{
		ippResizeYV12b(pOutBuffer, pYV12b, Width, Height, 0.5, 1.0);
	}

	/// <summary>
	/// Halves the height by keeping even rows and dropping odd ones; the width is unchanged, and no
	/// averaging is done.
	/// </summary>
	unsafe internal static void Downsample12(Byte* pYV12b, Byte* pOutBuffer, Int32 Width, Int32 Height, bool bUseUV)
	{
		//Height/2
		int r = Height >> 1;

		
		sbyte* pYIn = (sbyte*)pYV12b;
		sbyte* pYOut= (sbyte*)pOutBuffer;
		// Advancing the input by 2*Width per copied row skips a row, so after r rows pYIn sits at
		// Width*Height (the start of chroma) when Height is even.
		Int32 v = Width << 1;

		for (int i = 0; i < r; i++)
		{
			memcpy(pYOut, pYIn, (uint)Width);
			pYOut += Width;
			pYIn += v;
		}

		if (bUseUV)
		{
			int HW = Width >> 1;

			int hWidthAdd = HW >> 0;
			int lWidthAdd = Width >> 0;

			// Each chroma plane has Height/2 rows of Width/2 bytes, and stepping by Width skips
			// every other row, keeping Height/4 rows per plane; for an 8x8 frame each plane keeps
			// rows 0 and 2 of its 4.
			int lHeightAdd = r >> 1;

			for (int i = 0; i < lHeightAdd; i++)
			{
				memcpy(pYOut, pYIn, (uint)hWidthAdd);
				pYOut += hWidthAdd;
				pYIn += lWidthAdd;
			}

			// The first loop moved pYIn by (Height/4)*Width, which is one chroma plane when Height
			// is a multiple of 4, so this loop starts on the second plane.
			for (int i = 0; i < lHeightAdd; i++)
			{
				memcpy(pYOut, pYIn, (uint)hWidthAdd);
				pYOut += hWidthAdd;
				pYIn += lWidthAdd;
			}
		}
	}

	/// <summary>
	/// Doubles a planar frame both ways by repetition, with Width and Height as input sizes: each
	/// sample is written twice across, then the widened row is repeated below it.
	/// </summary>
	unsafe internal static void Upsample2(Byte* pYV12b, Byte* pOutBuffer, Int32 Width, Int32 Height, bool bUseUV)
	{
		int i;
		int j;
		Byte* pYIn = pYV12b;
		Byte* pPos;
		Int32 nWidthDS = Width << 1;
		pPos = null;
		for (i = 0; i < Height; i++)
		{
			pPos = pOutBuffer;
			{
				for (j = 0; j < Width; j++)
				{
					*pOutBuffer = *pYIn;
					pOutBuffer++;
					*pOutBuffer = *pYIn;
					pOutBuffer++;
					pYIn++;
				}
			}
			// pPos marks the start of the row just widened, and copying 2*Width bytes from it
			// duplicates that row vertically.
			memcpy(pOutBuffer, pPos, (uint)nWidthDS);
			pOutBuffer += nWidthDS;
		}

		if (bUseUV)
		{
			int nWidthUVDS = Width >> 1;
			// The two input chroma planes together hold Height rows of Width/2 bytes, so one pass
			// covers both planes, each row widening to Width bytes and then doubling.
			for (i = 0; i < Height; i++)
			{
				pPos = pOutBuffer;
				for (j = 0; j < nWidthUVDS; j++)
				{
					*pOutBuffer = *pYIn;
					pOutBuffer++;
					*pOutBuffer = *pYIn;
					pOutBuffer++;
					pYIn++;
				}
				memcpy(pOutBuffer, pPos, (uint)Width);
				pOutBuffer += Width;
			}
		}
	}

	/// <summary>
	/// Doubles only the height by writing each input row twice in succession; the bytes are copied
	/// unchanged, so biased or unsigned data both pass through.
	/// </summary>
	unsafe internal static void Upsample12(Byte* pYV12b, Byte* pOutBuffer, Int32 Width, Int32 Height, bool bUseUV)
	{
		int j = 0;

		for (j = 0; j < Height; j++)
		{
			memcpy(pOutBuffer, pYV12b, (uint)Width);
			pOutBuffer += Width;

			memcpy(pOutBuffer, pYV12b, (uint)Width);
			pOutBuffer += Width;
			pYV12b += Width;
		}

		if (bUseUV)
		{
			int WidthDs = (Width >> 1);
			// Height rows of Width/2 bytes span both chroma planes, giving two output planes of
			// Width/2 by Height.
			for (j = 0; j < Height; j++)
			{
				memcpy(pOutBuffer, pYV12b, (uint)WidthDs);
				pOutBuffer += WidthDs;

				memcpy(pOutBuffer, pYV12b, (uint)WidthDs);
				pOutBuffer += WidthDs;
				pYV12b += WidthDs;
			}
		}
	}

};//End of Module1...

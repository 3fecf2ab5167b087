/*
 * Maps window coordinates into a centred 4:3 video area, tests per-camera permission bits read at
 * fixed byte offsets of a permission manager, and paints palette colours and clipped lines into
 * packed 24-bit pixel buffers. The permission checks share one layout: a per-camera byte at offset
 * 136 plus the camera number, a user flag word at offset 4, and a per-camera word at offset 8 plus
 * four times the camera number; ResolveAllowedCamera builds on HasCameraAnyPermission. Zone
 * helpers work on a detection state embedded at offset 36, or 84 for transition zones, whose byte
 * at offset 101 marks a built shape: ApplyDetectionPosition clears it when a point is added, and
 * the Update methods rebuild it. Groups of Init methods fill static constants from unit fields and
 * trigonometry.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Fits the largest 640:480-proportioned area inside the window, centres it, and converts one
	/// window point to coordinates inside that area, clamped to its pixel range. Example: an
	/// 800x480 window first gives height 600, which exceeds 480, so the area becomes 640x480 with
	/// offsetX 80; window point (50, 10) becomes (-30, 10), clamped to (0, 10).
	/// </summary>
	internal static unsafe void WindowToVideoPoint(int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight)
	{
		int videoWidth = nWndWidth;
		// Integer division truncates: a 641-wide window gives 307680 / 640 = 480.75, stored as
		// 480.
		int videoHeight = nWndWidth * 480 / 640;
		if (videoHeight > nWndHeight)
		{
			videoHeight = nWndHeight;
			videoWidth = nWndHeight * 640 / 480;
		}
		// Clamping keeps the offset non-negative if the computed video size ever exceeds the
		// window.
		int offsetY = (nWndHeight - videoHeight) / 2;
		if (offsetY < 0)
		{
			offsetY = 0;
		}
		int offsetX = (nWndWidth - videoWidth) / 2;
		if (offsetX < 0)
		{
			offsetX = 0;
		}
		int videoX = nWndX1 - offsetX;
		int videoY = nWndY1 - offsetY;
		// Clamping to videoWidth - 1 keeps the result a valid pixel index; any point right of the
		// area maps to its last column.
		int maxX = videoWidth - 1;
		if (videoX < 0)
		{
			videoX = 0;
		}
		else if (videoX > maxX)
		{
			videoX = maxX;
		}
		int maxY = videoHeight - 1;
		if (videoY < 0)
		{
			videoY = 0;
		}
		else if (videoY > maxY)
		{
			videoY = maxY;
		}
		*nVideoX1 = videoX;
		*nVideoY1 = videoY;
		*nVideoWidth = videoWidth;
		*nVideoHeight = videoHeight;
	}

	/// <summary>
	/// Same letterbox fit and centring as WindowToVideoPoint, applied to both corners. Each corner
	/// is clamped on its own, so a rectangle lying wholly outside the area collapses onto one edge.
	/// The corners keep the caller's order and are not swapped into ascending order.
	/// </summary>
	internal static unsafe void WindowToVideoRect(int nWndX1, int nWndY1, int nWndX2, int nWndY2, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoX2, int* nVideoY2, int* nVideoWidth, int* nVideoHeight)
	{
		int videoWidth = nWndWidth;
		int videoHeight = nWndWidth * 480 / 640;
		if (videoHeight > nWndHeight)
		{
			videoHeight = nWndHeight;
			videoWidth = nWndHeight * 640 / 480;
		}
		int offsetY = (nWndHeight - videoHeight) / 2;
		if (offsetY < 0)
		{
			offsetY = 0;
		}
		int offsetX = (nWndWidth - videoWidth) / 2;
		if (offsetX < 0)
		{
			offsetX = 0;
		}
		// Both corners shift by the same offsets, so the rectangle keeps its size until clamping
		// trims it.
		int videoX1 = nWndX1 - offsetX;
		int videoY1 = nWndY1 - offsetY;
		int videoX2 = nWndX2 - offsetX;
		int videoY2 = nWndY2 - offsetY;
		int maxX1 = videoWidth - 1;
		if (videoX1 < 0)
		{
			videoX1 = 0;
		}
		else if (videoX1 > maxX1)
		{
			videoX1 = maxX1;
		}
		int maxY1 = videoHeight - 1;
		if (videoY1 < 0)
		{
			videoY1 = 0;
		}
		else if (videoY1 > maxY1)
		{
			videoY1 = maxY1;
		}
		int maxX2 = videoWidth - 1;
		if (videoX2 < 0)
		{
			videoX2 = 0;
		}
		else if (videoX2 > maxX2)
		{
			videoX2 = maxX2;
		}
		int maxY2 = videoHeight - 1;
		if (videoY2 < 0)
		{
			videoY2 = 0;
		}
		else if (videoY2 > maxY2)
		{
			videoY2 = maxY2;
		}
		*nVideoX1 = videoX1;
		*nVideoY1 = videoY1;
		*nVideoX2 = videoX2;
		*nVideoY2 = videoY2;
		*nVideoWidth = videoWidth;
		*nVideoHeight = videoHeight;
	}

	/// <summary>
	/// Returns true only when the byte at offset 136 + nCamNo is nonzero, bit 1 of the user flag
	/// word is set, and the camera's word has both bit 0 and bit 2 set. nCamNo indexes both tables
	/// directly, so it must lie within them; ResolveAllowedCamera scans numbers 0 to 31.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit2(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			// Example: a camera word of 0x5 (bits 0 and 2) passes; 0x4 fails because bit 0 is
			// clear.
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 2 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Same gate as HasCameraPermissionBit2, testing bit 3 of the camera word in place of bit 2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit3(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 3 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Same gate as HasCameraPermissionBit2, testing bit 4 of the camera word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit4(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 4 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Same gate as HasCameraPermissionBit2, testing bit 5 of the camera word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit5(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 5 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Same gate as HasCameraPermissionBit2, testing bit 6 of the camera word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit6(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 6 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Same gate as HasCameraPermissionBit2, testing bit 7 of the camera word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBit7(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0 || (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) == 0)
		{
			result = false;
		}
		else
		{
			uint bits = (uint)(*(int*)((byte*)pMgr + nCamNo * 4 + 8));
			result = (bits & 0x1) != 0 && (bits >> 7 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// The base gate that every Bit method above also applies: per-camera byte nonzero, user flag
	/// bit 1 set, and camera word bit 0 set. The &amp;&amp; chain stops at the first failed test,
	/// so later reads are skipped.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraAnyPermission(CUserPermissionManager* pMgr, int nCamNo)
	{
		return *(sbyte*)((byte*)pMgr + nCamNo + 136) != 0 && (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) != 0 && (*(int*)((byte*)pMgr + nCamNo * 4 + 8) & 0x1) != 0;
	}

	/// <summary>
	/// Unlike the Bit methods, the extra bit 5 comes from the user flag word at offset 4, not from
	/// the camera word; the camera word contributes only bit 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBits1And5(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0)
		{
			result = false;
		}
		else
		{
			uint flags = (uint)(*(int*)((byte*)pMgr + 4));
			result = (flags >> 1 & 0x1) != 0 && (*(int*)((byte*)pMgr + nCamNo * 4 + 8) & 0x1) != 0 && (flags >> 5 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// As HasCameraPermissionBits1And5, but the extra test is bit 6 of the user flag word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBits1And6(CUserPermissionManager* pMgr, int nCamNo)
	{
		bool result;
		if (*(sbyte*)((byte*)pMgr + nCamNo + 136) == 0)
		{
			result = false;
		}
		else
		{
			uint flags = (uint)(*(int*)((byte*)pMgr + 4));
			result = (flags >> 1 & 0x1) != 0 && (*(int*)((byte*)pMgr + nCamNo * 4 + 8) & 0x1) != 0 && (flags >> 6 & 0x1) != 0;
		}
		return result;
	}

	/// <summary>
	/// Requires bit 0 of the user flag word rather than bit 1, plus bits 0 and 1 of the camera
	/// word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasCameraPermissionBits0And1(CUserPermissionManager* pMgr, int nCamNo)
	{
		return *(sbyte*)((byte*)pMgr + nCamNo + 136) != 0 && (*(int*)((byte*)pMgr + 4) & 0x1) != 0 && (*(int*)((byte*)pMgr + nCamNo * 4 + 8) & 0x1) != 0 && (*(int*)((byte*)pMgr + nCamNo * 4 + 8) >> 1 & 0x1) != 0;
	}

	/// <summary>
	/// Returns the preferred camera when HasCameraAnyPermission accepts it. Otherwise it returns
	/// the lowest number from 0 to 31 that passes the same three tests, or 0 when none does, so a
	/// result of 0 does not by itself prove that camera 0 is allowed.
	/// </summary>
	internal static unsafe int ResolveAllowedCamera(CUserPermissionManager* pMgr, int nPreferedCamNo)
	{
		if (HasCameraAnyPermission(pMgr, nPreferedCamNo))
		{
			return nPreferedCamNo;
		}
		int camNo = 0;
		// pCamBits advances four bytes per camera in step with camNo, so *pCamBits is the same
		// word the permission checks read at offset 8 + camNo * 4.
		int* pCamBits = (int*)((byte*)pMgr + 8);
		do
		{
			if (*(sbyte*)((byte*)pMgr + 136 + camNo) != 0 && (*(int*)((byte*)pMgr + 4) >> 1 & 0x1) != 0 && (*pCamBits & 0x1) != 0)
			{
				return camNo;
			}
			camNo++;
			pCamBits++;
		}
		while (camNo < 32);
		return 0;
	}

	/// <summary>
	/// The flag word is read once, and the result depends only on its bits 1 and 3: with both set,
	/// the method returns nPreferedCamNo, otherwise 0.
	/// </summary>
	internal static unsafe int FindFallbackCamera(CUserPermissionManager* pMgr, int nPreferedCamNo)
	{
		uint flags = (uint)(*(int*)((byte*)pMgr + 4));
		uint userFlag = flags & 2u;
		if (userFlag != 0u && (flags >> 3 & 0x1) != 0)
		{
			return nPreferedCamNo;
		}
		int camNo = 0;
		do
		{
			if (userFlag != 0u && (flags >> 3 & 0x1) != 0)
			{
				return camNo;
			}
			camNo++;
		}
		while (camNo < 32);
		return 0;
	}

	/// <summary>
	/// Maps palette indices 0 to 15 to fixed RGB triples written through the three pointers; any
	/// other index, negative ones included, yields black like index 0.
	/// </summary>
	internal static unsafe void GetColorRGB24(int nColor, byte* r, byte* g, byte* b)
	{
		switch (nColor)
		{
		case 0:
			*r = 0;
			*g = 0;
			*b = 0;
			break;
		case 1:
			*r = 255;
			*g = 255;
			*b = 255;
			break;
		case 2:
			*r = 255;
			*g = 0;
			*b = 0;
			break;
		case 3:
			*r = 0;
			*g = 255;
			*b = 0;
			break;
		case 4:
			*r = 0;
			*g = 0;
			*b = 255;
			break;
		case 5:
			*r = 192;
			*g = 192;
			*b = 192;
			break;
		case 6:
			*r = 0;
			*g = 255;
			*b = 255;
			break;
		case 7:
			*r = 255;
			*g = 0;
			*b = 255;
			break;
		case 8:
			*r = 255;
			*g = 255;
			*b = 0;
			break;
		case 9:
			*r = 128;
			*g = 128;
			*b = 128;
			break;
		case 10:
			*r = 128;
			*g = 0;
			*b = 0;
			break;
		case 11:
			*r = 0;
			*g = 128;
			*b = 0;
			break;
		case 12:
			*r = 0;
			*g = 0;
			*b = 128;
			break;
		case 13:
			*r = 0;
			*g = 128;
			*b = 128;
			break;
		case 14:
			*r = 128;
			*g = 0;
			*b = 128;
			break;
		case 15:
			*r = 128;
			*g = 128;
			*b = 0;
			break;
		default:
			*r = 0;
			*g = 0;
			*b = 0;
			break;
		}
	}

	/// <summary>
	/// Writes column nLineX from row nLineY1 to nLineY2 into a packed buffer of width * height
	/// pixels, three bytes each in B, G, R order with no row padding. A column outside the image
	/// draws nothing, the rows are clipped to the image, and a range that is empty after clipping
	/// skips the loop.
	/// </summary>
	internal static unsafe void DrawVerticalLineRGB24(byte* pRgb, int width, int height, int nLineX, int nLineY1, int nLineY2, byte nNewR, byte nNewG, byte nNewB)
	{
		if (nLineX >= 0 && nLineX < width)
		{
			if (nLineY1 < 0)
			{
				nLineY1 = 0;
			}
			if (nLineY2 >= height)
			{
				nLineY2 = height - 1;
			}
			// Moves to the start of the clipped first row, so the loop only has to add column
			// offsets.
			pRgb = (byte*)(width * nLineY1 * 3 + (nint)pRgb);
			if (nLineY1 <= nLineY2)
			{
				int pixelOffset = nLineX * 3;
				// Stepping from a pixel by (width - nLineX) * 3 bytes lands on the next row's
				// start, and adding pixelOffset again reaches the same column. Example: with width
				// 10 and nLineX 4, the pixel sits at byte 12, and 12 + 18 = 30 is the start of the
				// next row.
				int rowRemainder = (width - nLineX) * 3;
				// At least one pixel is drawn because nLineY1 <= nLineY2 was checked, which lets
				// the do-while run unguarded.
				int remaining = nLineY2 - nLineY1 + 1;
				byte* pPixel;
				do
				{
					pPixel = (byte*)(pixelOffset + (nint)pRgb);
					*pPixel = nNewB;
					*(byte*)((nint)pPixel + 1) = nNewG;
					*(byte*)((nint)pPixel + 2) = nNewR;
					pRgb = (byte*)(rowRemainder + (nint)pPixel);
					remaining--;
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Fills columns nLineX1 to nLineX2 of row nLineY, clipped to the image, in B, G, R byte order;
	/// a row outside the image or an empty clipped range draws nothing.
	/// </summary>
	internal static unsafe void DrawHorizontalLineRGB24(byte* pRgb, int width, int height, int nLineX1, int nLineX2, int nLineY, byte nNewR, byte nNewG, byte nNewB)
	{
		if (nLineY >= 0 && nLineY < height)
		{
			if (nLineX1 < 0)
			{
				nLineX1 = 0;
			}
			if (nLineX2 >= width)
			{
				nLineX2 = width - 1;
			}
			// The first pixel's byte offset is (row * width + column) * 3; for example, width 10,
			// row 2 and column 3 give 69.
			pRgb = (byte*)((width * nLineY + nLineX1) * 3 + (nint)pRgb);
			if (nLineX1 <= nLineX2)
			{
				int remaining = nLineX2 - nLineX1 + 1;
				do
				{
					*pRgb = nNewB;
					pRgb = (byte*)((nint)pRgb + 1);
					*pRgb = nNewG;
					pRgb = (byte*)((nint)pRgb + 1);
					*pRgb = nNewR;
					pRgb = (byte*)((nint)pRgb + 1);
					remaining--;
				}
				while (remaining > 0);
			}
		}
	}

	/// <summary>
	/// Looks up the message for nErr under the semaphore whose handle is stored at offset 2128. It
	/// walks the list at offset 4, copying each entry into the object's buffer at offset 60, and on
	/// the first entry whose leading int equals nErr it copies the wide string at offset 576 into
	/// pStr. Returns false when the wait fails or no entry matches.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetVstErrorMessage(CVstErrorMessage* pVstErrMsg, int nErr, char* pStr, int nDim)
	{
		// WaitForSingleObject returns 0 only when the wait succeeds. A timeout after 10000 ms, or
		// a failure, returns false without releasing, since nothing was acquired.
		if (WaitForSingleObject(*(int*)((byte*)pVstErrMsg + 2128), 10000U) != 0U)
		{
			return false;
		}
		// The count is read under the semaphore, and every later return releases it exactly once.
		int count = *(int*)((byte*)pVstErrMsg + 40);
		for (int i = 0; i < count; i++)
		{
			if (ConfigCore.bGetEntryAt((CLinkedList*)((byte*)pVstErrMsg + 4), i, (void*)((byte*)pVstErrMsg + 60)) && *(int*)((byte*)pVstErrMsg + 60) == nErr)
			{
				// nDim is the capacity of pStr in wide characters, as wcscpy_s expects.
				wcscpy_s(pStr, (uint)nDim, (char*)((byte*)pVstErrMsg + 576));
				ReleaseSemaphore(*(int*)((byte*)pVstErrMsg + 2128), 1, 0);
				return true;
			}
		}
		ReleaseSemaphore(*(int*)((byte*)pVstErrMsg + 2128), 1, 0);
		return false;
	}

	/// <summary>
	/// Frees the proxy whose address AllocateBlock stored in the block's first field.
	/// </summary>
	internal static unsafe void ReleaseBlock(std.BlockBuffer* pBlock)
	{
		delete((void*)*(int*)pBlock);
	}

	/// <summary>
	/// Allocates a 4-byte proxy, writes pBlock's address into it, and stores the proxy's address in
	/// pBlock's first field, so each points at the other until ReleaseBlock frees the proxy.
	/// Addresses are stored as 32-bit ints, so pointers must fit in 32 bits.
	/// </summary>
	internal static unsafe std.BlockBuffer* AllocateBlock(std.BlockBuffer* pBlock, NativeRangeHandleS* _Al)
	{
		void* proxy = @new(4u);
		try
		{
			std._Aux_cont* proxyContainer;
			// A null result from @new stores a null proxy in pBlock instead of writing through it.
			if (proxy != null)
			{
				*(int*)proxy = (int)pBlock;
				proxyContainer = (std._Aux_cont*)proxy;
			}
			else
			{
				proxyContainer = null;
			}
			*(int*)pBlock = (int)proxyContainer;
		}
		catch
		{
			// If the try throws, the proxy is freed and the exception is rethrown unchanged.
			delete(proxy, proxy);
			throw;
		}
		return pBlock;
	}

	/// <summary>
	/// Frees one tree node with delete.
	/// </summary>
	internal static unsafe void ReleaseNode(std.NodeAllocator* pAllocator, std.NodeTree._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Converts a null-terminated string from the system ANSI code page (code page 0) to UTF-16 and
	/// sends it to the debugger output. The first call passes a null buffer and size 0, so with
	/// source length -1 it returns the needed length in wide characters, terminator included.
	/// </summary>
	internal static unsafe void OutputDebugWideString(sbyte* pString)
	{
		int charCount = MultiByteToWideChar(0U, 0U, pString, -1, null, 0);
		int byteCount;
		// Doubling gives the size in bytes; a count that reads as negative maps to -1, which
		// becomes the largest uint when passed to AllocateBuffer.
		if ((uint)charCount <= 2147483647U)
		{
			byteCount = charCount * 2;
		}
		else
		{
			byteCount = -1;
		}
		char* wideString = (char*)AllocateBuffer((uint)byteCount);
		// The second call fills the buffer, and the terminator it copies lets OutputDebugStringW
		// find the end.
		MultiByteToWideChar(0U, 0U, pString, -1, wideString, charCount);
		OutputDebugStringW(wideString);
		FreeBlock(wideString);
	}

	/// <summary>
	/// Lowercases a null-terminated byte string in place with tolower: the first loop finds the
	/// terminator, the second rewrites each byte before it. An empty string gives length 0 and
	/// nothing changes.
	/// </summary>
	internal static unsafe void StrToLower(sbyte* pStr)
	{
		sbyte* end = pStr;
		if (*pStr != 0)
		{
			do
			{
				end = (sbyte*)((nint)end + 1);
			}
			while (*end != 0);
		}
		uint length = (uint)(int)((nint)end - (nint)pStr);
		for (uint i = 0U; i < length; i++)
		{
			*(sbyte*)((nint)pStr + (int)i) = (sbyte)tolower(*(sbyte*)((nint)pStr + (int)i));
		}
	}

	internal static unsafe void OnZoneInit(CZoneBase* pZoneBase)
	{
	}

	internal static unsafe void OnZoneDestroy(CZoneBase* pZoneBase)
	{
	}

	internal static unsafe void OnZoneMove(CZoneBase* pZoneBase, int nMoveDir)
	{
	}

	internal static unsafe void OnZoneResize(CZoneBase* pZoneBase, int nResizeType)
	{
	}

	internal static unsafe int TestZoneHit(CZoneBase* pZoneBase, VISUObjectType* eObjType, ObjectPoint* oP, Direction2D* oV, int* nEventNo)
	{
		return 0;
	}

	/// <summary>
	/// Turns the four config bytes at offsets 260 to 263 into 5 minus each byte, stored at zone
	/// offsets 20, 24, 28 and 32, and sets offset 16 to ten times the first. Example: bytes 2, 5,
	/// 5, 5 give 3, 0, 0, 0, so offset 16 becomes 0 rather than 30. A byte above 5 yields a
	/// negative value.
	/// </summary>
	internal static unsafe void LoadZoneConfig(CZoneBase* pZoneBase, stCfgFileZone* pCfgFileZone)
	{
		*(int*)((byte*)pZoneBase + 20) = 5 - *((byte*)pCfgFileZone + 260);
		*(int*)((byte*)pZoneBase + 24) = 5 - *((byte*)pCfgFileZone + 261);
		*(int*)((byte*)pZoneBase + 28) = 5 - *((byte*)pCfgFileZone + 262);
		*(int*)((byte*)pZoneBase + 32) = 5 - *((byte*)pCfgFileZone + 263);
		*(int*)((byte*)pZoneBase + 16) = *(int*)((byte*)pZoneBase + 20) * 10;
		// Offset 16 keeps its value only when at least one of the values at offsets 24, 28 and 32
		// is nonzero; ResolveDetectionEvent reads these same offsets as the zone and object
		// levels.
		if (*(int*)((byte*)pZoneBase + 24) == 0 && *(int*)((byte*)pZoneBase + 28) == 0 && *(int*)((byte*)pZoneBase + 32) == 0)
		{
			*(int*)((byte*)pZoneBase + 16) = 0;
		}
	}

	/// <summary>
	/// The product is stored once, so this must run after ZoneBaseUnitA holds its final value; the
	/// same ordering rule holds for every unit-based Init method below.
	/// </summary>
	internal static void InitZoneBaseDoubled()
	{
		ZoneBaseDoubled = ZoneBaseUnitA * 2f;
	}

	internal static void InitZoneBaseTripledA()
	{
		ZoneBaseTripledA = ZoneBaseUnitB * 3f;
	}

	internal static void InitZoneBaseQuintupled()
	{
		ZoneBaseQuintupled = ZoneBaseUnitC * 5f;
	}

	internal static void InitZoneBaseTripledB()
	{
		ZoneBaseTripledB = ZoneBaseUnitD * 3f;
	}

	internal static void InitZoneBaseQuarterPi()
	{
		// atan(1) is pi/4, about 0.7854, stored as a float.
		ZoneBaseQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitZoneBaseCotOne()
	{
		// Reciprocal of tan(1 radian), about 0.6421.
		ZoneBaseCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitZoneBaseTanOne()
	{
		// Tangent of 1 radian, about 1.5574.
		ZoneBaseTanOne = (float)Math.Tan(1.0);
	}

	/// <summary>
	/// Forwards to SelectNode on the detection state at offset 36; mask zones use the same offset,
	/// transition zones offset 84.
	/// </summary>
	internal static unsafe void SetDetectionNodeIndex(CZoneFixedDetection* pZoneFixedDetection, int nNodeIndex)
	{
		SelectNode((DetectionState*)((byte*)pZoneFixedDetection + 36), nNodeIndex);
	}

	/// <summary>
	/// Rebuilds only while the flag byte at offset 101 is zero. BuildShape receives the point list
	/// at 4, the edge list at 36, the direction list at 68 and the byte at 100, and its result
	/// becomes the new flag, so a false result leaves the flag clear and the next call tries again.
	/// </summary>
	internal static unsafe void UpdateDetectionFlag(CZoneFixedDetection* pZoneFixedDetection)
	{
		DetectionState* pState = (DetectionState*)((byte*)pZoneFixedDetection + 36);
		if (*((byte*)pState + 101) == 0)
		{
			*(bool*)((byte*)pState + 101) = BuildShape((std.PointVector*)((byte*)pState + 4), (std.EdgeVector*)((byte*)pState + 36), (std.DirectionVector*)((byte*)pState + 68), (bool*)((byte*)pState + 100));
		}
	}

	/// <summary>
	/// Clears the flag and empties the edges and directions but keeps the points, so the next
	/// UpdateDetectionFlag rebuilds from the same points.
	/// </summary>
	internal static unsafe void ClearDetectionState(CZoneFixedDetection* pZoneFixedDetection)
	{
		DetectionState* pState = (DetectionState*)((byte*)pZoneFixedDetection + 36);
		*(sbyte*)((byte*)pState + 101) = 0;
		ClearEdges((std.EdgeVector*)((byte*)pState + 36));
		ClearDirections((std.DirectionVector*)((byte*)pState + 68));
	}

	/// <summary>
	/// Chooses an object level and event number by object type: types 0, 1 and 2 read levels at
	/// offsets 28, 24 and 32 with events 15, 14 and 16, type 6 sets event 20 with level 0, and
	/// other types leave nEventNo unwritten. Returns -1 when ContainsPoint rejects oP, else the
	/// zone level plus the object level, or 0 if either is 0. Example: zone level 30 and object
	/// level 3 give 33.
	/// </summary>
	internal static unsafe int ResolveDetectionEvent(CZoneFixedDetection* pZoneFixedDetection, VISUObjectType* eObjType, ObjectPoint* oP, Direction2D* oV, int* nEventNo)
	{
		int objectLevel = 0;
		switch (*(int*)eObjType)
		{
		case 0:
			objectLevel = *(int*)((byte*)pZoneFixedDetection + 28);
			*nEventNo = 15;
			break;
		case 1:
			objectLevel = *(int*)((byte*)pZoneFixedDetection + 24);
			*nEventNo = 14;
			break;
		case 2:
			objectLevel = *(int*)((byte*)pZoneFixedDetection + 32);
			*nEventNo = 16;
			break;
		case 6:
			*nEventNo = 20;
			break;
		}
		// nEventNo is set before the point test, so a known type reports its event number even
		// when -1 is returned.
		if (ContainsPoint((DetectionState*)((byte*)pZoneFixedDetection + 36), oP))
		{
			int zoneLevel = *(int*)((byte*)pZoneFixedDetection + 16);
			if (zoneLevel != 0 && objectLevel != 0)
			{
				return zoneLevel + objectLevel;
			}
			return 0;
		}
		return -1;
	}

	/// <summary>
	/// Adding a point invalidates any built shape: a set flag is cleared and the edges and
	/// directions are emptied before AddPoint, so the next UpdateDetectionFlag rebuilds with the
	/// new point.
	/// </summary>
	internal static unsafe void ApplyDetectionPosition(DetectionState* pState, ObjectPoint* oP)
	{
		if (*((byte*)pState + 101) != 0)
		{
			*(sbyte*)((byte*)pState + 101) = 0;
			ClearEdges((std.EdgeVector*)((byte*)pState + 36));
			ClearDirections((std.DirectionVector*)((byte*)pState + 68));
		}
		AddPoint((std.PointVector*)((byte*)pState + 4), oP);
	}

	/// <summary>
	/// Fills the view with the sequence's first field and the start value at offset 24. The check
	/// compares start with start plus the count at offset 28 in unsigned arithmetic, so it calls
	/// the invalid-parameter handler only when that sum wraps past 32 bits. Example: start
	/// 0xFFFFFFF0 plus count 0x20 wraps to 0x10.
	/// </summary>
	internal static unsafe std.SequenceView* InitSequenceView(std.SequenceBuffer* pSequence, std.SequenceView* pView)
	{
		uint start = (uint)(*(int*)((byte*)pSequence + 24));
		*(int*)pView = 0;
		if (start > (uint)(*(int*)((byte*)pSequence + 28) + (int)start))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)pView = *(int*)pSequence;
		*(int*)((byte*)pView + 4) = (int)start;
		return pView;
	}

	/// <summary>
	/// Compares the iterators' second fields after requiring both to name the same nonzero
	/// container in their first field. A null or mismatched container calls the invalid-parameter
	/// handler, and if that handler returns, the comparison still runs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreEqualIterators(std.ListIterator* pair, std.ListIterator* _Right)
	{
		uint container = (uint)(*(int*)pair);
		if (container == 0u || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)pair + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Frees the block whose address is held in the buffer's first field.
	/// </summary>
	internal static unsafe void ReleaseKeyBuffer(std.KeyBuffer* pBuffer)
	{
		delete((void*)*(int*)pBuffer);
	}

	/// <summary>
	/// Counterpart of AllocateValueBuffer: frees the proxy stored in the buffer's first field.
	/// </summary>
	internal static unsafe void ReleaseValueBuffer(std.ValueBuffer* pBuffer)
	{
		delete((void*)*(int*)pBuffer);
	}

	/// <summary>
	/// Same two-way link as AllocateBlock: a 4-byte proxy holds pBuffer's address, pBuffer's first
	/// field holds the proxy's address, and the proxy is freed if the try throws.
	/// </summary>
	internal static unsafe std.ValueBuffer* AllocateValueBuffer(std.ValueBuffer* pBuffer, NativeRangeHandleG* _Al)
	{
		void* proxy = @new(4u);
		try
		{
			std._Aux_cont* proxyContainer;
			if (proxy != null)
			{
				*(int*)proxy = (int)pBuffer;
				proxyContainer = (std._Aux_cont*)proxy;
			}
			else
			{
				proxyContainer = null;
			}
			*(int*)pBuffer = (int)proxyContainer;
		}
		catch
		{
			delete(proxy, proxy);
			throw;
		}
		return pBuffer;
	}

	/// <summary>
	/// Frees one value-tree node with delete.
	/// </summary>
	internal static unsafe void ReleaseValueNode(std.ValueNodeAllocator* pAllocator, std.ValueNodeTree._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies a 16-byte value field by field, one float and then three ints, only when _Ptr is not
	/// null; a null destination leaves everything unchanged.
	/// </summary>
	internal static unsafe void CopyPointValue(NativeRangeHandleG* pAlloc, std.PointValue* _Ptr, std.PointValue* _Val)
	{
		try
		{
			if (_Ptr != null)
			{
				*(float*)_Ptr = *(float*)_Val;
				*(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
				*(int*)((nint)_Ptr + 4 + 4) = *(int*)((nint)_Val + 4 + 4);
				*(int*)((nint)_Ptr + 4 + 8) = *(int*)((nint)_Val + 4 + 8);
			}
		}
		catch
		{
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// True only for a negative float at offset 88. Zero and positive values give false, and so
	/// does NaN, which differs from 0 but is not less than 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMovingBackward(MotionState* pMotion)
	{
		if (*(float*)((byte*)pMotion + 88) != 0f)
		{
			return *(float*)((byte*)pMotion + 88) < 0f;
		}
		return false;
	}

	/// <summary>
	/// Copies the 4-byte slots from first up to last into dest with memmove_s, which handles
	/// overlapping ranges, and returns dest advanced past the copied slots. Example: 3 slots span
	/// 12 bytes, so the result is dest + 12; an empty range copies nothing and returns dest.
	/// </summary>
	internal static unsafe int** CopyPointerRange(int** first, int** last, int** dest, std.PointerAllocator* _Al)
	{
		uint count = (uint)((int)((nint)last - (nint)first) >> 2);
		int byteCount = (int)(count * 4);
		nint end = byteCount + (nint)dest;
		if (count > 0U)
		{
			memmove_s((void*)dest, (uint)byteCount, (void*)first, (uint)byteCount);
		}
		return (int**)end;
	}

	/// <summary>
	/// Detection counterparts of the ZoneBase constants: the same multipliers and trigonometric
	/// values, each stored in its Detection field.
	/// </summary>
	internal static void InitDetectionDoubled()
	{
		DetectionDoubled = DetectionUnitA * 2f;
	}

	internal static void InitDetectionTripledA()
	{
		DetectionTripledA = DetectionUnitB * 3f;
	}

	internal static void InitDetectionQuintupled()
	{
		DetectionQuintupled = DetectionUnitC * 5f;
	}

	internal static void InitDetectionTripledB()
	{
		DetectionTripledB = DetectionUnitD * 3f;
	}

	internal static void InitDetectionQuarterPi()
	{
		DetectionQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitDetectionCotOne()
	{
		DetectionCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitDetectionTanOne()
	{
		DetectionTanOne = (float)Math.Tan(1.0);
	}

	internal static unsafe void OnDimensionResize(CZoneFixedDimension* pZone, int nX, int nY)
	{
	}

	internal static unsafe void OnDimensionNodeSelect(CZoneFixedDimension* pZone, int nNodeIndex)
	{
	}

	internal static unsafe void OnDimensionEnter(CZoneFixedDimension* pZone)
	{
	}

	internal static unsafe void OnDimensionExit(CZoneFixedDimension* pZoneFixedDimension)
	{
	}

	/// <summary>
	/// Dimension counterparts of the ZoneBase constants, under the same ordering rule for the unit
	/// fields.
	/// </summary>
	internal static void InitDimensionDoubled()
	{
		DimensionDoubled = DimensionUnitA * 2f;
	}

	internal static void InitDimensionTripledA()
	{
		DimensionTripledA = DimensionUnitB * 3f;
	}

	internal static void InitDimensionQuintupled()
	{
		DimensionQuintupled = DimensionUnitC * 5f;
	}

	internal static void InitDimensionTripledB()
	{
		DimensionTripledB = DimensionUnitD * 3f;
	}

	internal static void InitDimensionQuarterPi()
	{
		DimensionQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitDimensionCotOne()
	{
		DimensionCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitDimensionTanOne()
	{
		DimensionTanOne = (float)Math.Tan(1.0);
	}

	internal static unsafe void OnFaceResize(CZoneFixedDimensionFace* pZone, int nX, int nY)
	{
	}

	internal static unsafe void OnFaceNodeSelect(CZoneFixedDimensionFace* pZone, int nNodeIndex)
	{
	}

	internal static unsafe void OnFaceEnter(CZoneFixedDimensionFace* pZone)
	{
	}

	internal static unsafe void OnFaceExit(CZoneFixedDimensionFace* pZoneFixedDimension)
	{
	}

	/// <summary>
	/// Face-dimension counterparts of the ZoneBase constants.
	/// </summary>
	internal static void InitDimensionFaceDoubled()
	{
		DimensionFaceDoubled = DimensionFaceUnitA * 2f;
	}

	internal static void InitDimensionFaceTripledA()
	{
		DimensionFaceTripledA = DimensionFaceUnitB * 3f;
	}

	internal static void InitDimensionFaceQuintupled()
	{
		DimensionFaceQuintupled = DimensionFaceUnitC * 5f;
	}

	internal static void InitDimensionFaceTripledB()
	{
		DimensionFaceTripledB = DimensionFaceUnitD * 3f;
	}

	internal static void InitDimensionFaceQuarterPi()
	{
		DimensionFaceQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitDimensionFaceCotOne()
	{
		DimensionFaceCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitDimensionFaceTanOne()
	{
		DimensionFaceTanOne = (float)Math.Tan(1.0);
	}

	internal static unsafe void OnLicenseResize(CZoneFixedDimensionLicense* pZone, int nX, int nY)
	{
	}

	internal static unsafe void OnLicenseNodeSelect(CZoneFixedDimensionLicense* pZone, int nNodeIndex)
	{
	}

	internal static unsafe void OnLicenseEnter(CZoneFixedDimensionLicense* pZone)
	{
	}

	internal static unsafe void OnLicenseExit(CZoneFixedDimensionLicense* pZoneFixedDimension)
	{
	}

	/// <summary>
	/// License-dimension counterparts of the ZoneBase constants.
	/// </summary>
	internal static void InitDimensionLicenseDoubled()
	{
		DimensionLicenseDoubled = DimensionLicenseUnitA * 2f;
	}

	internal static void InitDimensionLicenseTripledA()
	{
		DimensionLicenseTripledA = DimensionLicenseUnitB * 3f;
	}

	internal static void InitDimensionLicenseQuintupled()
	{
		DimensionLicenseQuintupled = DimensionLicenseUnitC * 5f;
	}

	internal static void InitDimensionLicenseTripledB()
	{
		DimensionLicenseTripledB = DimensionLicenseUnitD * 3f;
	}

	internal static void InitDimensionLicenseQuarterPi()
	{
		DimensionLicenseQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitDimensionLicenseCotOne()
	{
		DimensionLicenseCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitDimensionLicenseTanOne()
	{
		DimensionLicenseTanOne = (float)Math.Tan(1.0);
	}

	/// <summary>
	/// Mask zones share the detection-state layout at offset 36, so this and the next two methods
	/// mirror SetDetectionNodeIndex, UpdateDetectionFlag and ClearDetectionState.
	/// </summary>
	internal static unsafe void SetMaskNodeIndex(CZoneFixedMask* pZoneFixedMask, int nNodeIndex)
	{
		SelectNode((DetectionState*)((byte*)pZoneFixedMask + 36), nNodeIndex);
	}

	internal static unsafe void UpdateMaskFlag(CZoneFixedMask* pZoneFixedMask)
	{
		DetectionState* pState = (DetectionState*)((byte*)pZoneFixedMask + 36);
		if (*((byte*)pState + 101) == 0)
		{
			*(bool*)((byte*)pState + 101) = BuildShape((std.PointVector*)((byte*)pState + 4), (std.EdgeVector*)((byte*)pState + 36), (std.DirectionVector*)((byte*)pState + 68), (bool*)((byte*)pState + 100));
		}
	}

	internal static unsafe void ClearMaskState(CZoneFixedMask* pZoneFixedMask)
	{
		DetectionState* pState = (DetectionState*)((byte*)pZoneFixedMask + 36);
		*(sbyte*)((byte*)pState + 101) = 0;
		ClearEdges((std.EdgeVector*)((byte*)pState + 36));
		ClearDirections((std.DirectionVector*)((byte*)pState + 68));
	}

	/// <summary>
	/// Mask counterparts of the ZoneBase constants.
	/// </summary>
	internal static void InitMaskDoubled()
	{
		MaskDoubled = MaskUnitA * 2f;
	}

	internal static void InitMaskTripledA()
	{
		MaskTripledA = MaskUnitB * 3f;
	}

	internal static void InitMaskQuintupled()
	{
		MaskQuintupled = MaskUnitC * 5f;
	}

	internal static void InitMaskTripledB()
	{
		MaskTripledB = MaskUnitD * 3f;
	}

	internal static void InitMaskQuarterPi()
	{
		MaskQuarterPi = (float)Math.Atan(1.0);
	}

	internal static void InitMaskCotOne()
	{
		MaskCotOne = (float)(1.0 / Math.Tan(1.0));
	}

	internal static void InitMaskTanOne()
	{
		MaskTanOne = (float)Math.Tan(1.0);
	}

	/// <summary>
	/// Transition zones hold their detection state at offset 84, not 36, so SelectNode is forwarded
	/// there.
	/// </summary>
	internal static unsafe void SetTransitionNodeIndex(CZoneFixedTransition* pZoneFixedTransition, int nNodeIndex)
	{
		SelectNode((DetectionState*)((byte*)pZoneFixedTransition + 84), nNodeIndex);
	}

	/// <summary>
	/// Resets only the segment at offset 36; the detection state at 84 is left to
	/// ClearTransitionDetection.
	/// </summary>
	internal static unsafe void ResetTransitionState(CZoneFixedTransition* pZoneFixedTransition)
	{
		ResetSegment((Segment*)((byte*)pZoneFixedTransition + 36));
	}

	/// <summary>
	/// Same clearing as ClearDetectionState on the state at offset 84: the flag goes off, the edges
	/// and directions are emptied, and the points are kept.
	/// </summary>
	internal static unsafe void ClearTransitionDetection(CZoneFixedTransition* pZoneFixedTransition)
	{
		DetectionState* pState = (DetectionState*)((byte*)pZoneFixedTransition + 84);
		*(sbyte*)((byte*)pState + 101) = 0;
		ClearEdges((std.EdgeVector*)((byte*)pState + 36));
		ClearDirections((std.DirectionVector*)((byte*)pState + 68));
	}

	/// <summary>
	/// Does nothing unless the byte at offset 188 is nonzero; otherwise it steps the counter at
	/// offset 192 through 0, 1, 2 and back to 0. Phases 0 and 1 call UpdateLine on the line at
	/// offset 40; phase 0 also clears the byte at offset 44, and phase 2 sets it to 1. Example:
	/// counter 2 becomes 0, the line is updated and the byte is cleared.
	/// </summary>
	internal static unsafe void AdvanceTransitionPhase(CZoneFixedTransition* pZoneFixedTransition)
	{
		if (*((byte*)pZoneFixedTransition + 188) != 0)
		{
			// The % 3 folds larger counters back into 0 to 2, but a negative counter stays
			// negative (-2 becomes -1) and matches no case.
			int phase = (*(int*)((byte*)pZoneFixedTransition + 192) + 1) % 3;
			*(int*)((byte*)pZoneFixedTransition + 192) = phase;
			switch (phase)
			{
			case 0:
				UpdateLine((Line2*)((byte*)pZoneFixedTransition + 40));
				*(sbyte*)((byte*)pZoneFixedTransition + 44) = 0;
				break;
			case 1:
				UpdateLine((Line2*)((byte*)pZoneFixedTransition + 40));
				break;
			case 2:
				*(sbyte*)((byte*)pZoneFixedTransition + 44) = 1;
				break;
			}
		}
	}
}

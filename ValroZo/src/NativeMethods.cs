/*
 * Wraps a window list that is reached by offsets: a semaphore handle at +108, a linked list at +4,
 * a copy of its count at +40 and a 40-byte scratch record at +60. Add, Remove and RemoveAll each
 * wait up to ten seconds for the semaphore, change the list and the count copy, then release the
 * semaphore. On a failed wait they change nothing and report nothing. Painting and RGB24 drawing
 * go to Module1 helpers; the drawing calls first split nColor into red, green and blue bytes.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Live viewer and joystick calls of the video SDK and the display list operations that
/// CVstConfigCamForm reaches by name (using static).
/// </summary>
internal static unsafe class NativeMethods
{
    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzWindowMove(int _0, int _1, int _2, int _3, int _4, int _5, int _6, int _7);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetGeneralWizardMode(int _0, [MarshalAs(UnmanagedType.U1)] bool _1);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVGetCameraUnidirectional(int hVLV);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVJoystickPtzMove(int _0, int _1, int _2, int _3);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern void VLVJoystickPtzStop(int _0);

    [DllImport("DorrezoMediaClientWrapper1", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VJSStart(int hVJS, NativeWindowHandle* hWnd);

    /// <summary>
    /// Adds a window to the list: the record at +60 is filled (visible, display of the window) and
    /// appended under the list's semaphore.
    /// </summary>
    internal static void CDisplayWindowList_Add(CDisplayWindowList* pList, NativeWindowHandle* hWnd)
    {
        // A timeout here means the window is silently not added.
        if (Module1.WaitForSingleObject(*(int*)((byte*)pList + 108), 10000u) == 0u)
        {
            // The record at +60 is shared scratch space, so it is written only while the semaphore
            // is held; Remove reads through it the same way.
            byte* pRecord = (byte*)pList + 60;
            for (int i = 0; i < 40; i++)
                pRecord[i] = 0;
            *(int*)pRecord = (int)hWnd;
            *(pRecord + 21) = 1;
            // The count copy is taken from the list's own Count after the append, so it matches
            // the list when the semaphore is released.
            ConfigCore.CreateListEntry((CLinkedList*)((byte*)pList + 4), pRecord);
            *(int*)((byte*)pList + 40) = ((CLinkedList*)((byte*)pList + 4))->Count;
            // The release happens only on the path that took the semaphore, so a failed wait never
            // raises the count.
            Module1.ReleaseSemaphore(*(int*)((byte*)pList + 108), 1, 0);
        }
    }

    internal static void CDisplayWindowList_Remove(CDisplayWindowList* pList, NativeWindowHandle* hWnd)
    {
        if (Module1.WaitForSingleObject(*(int*)((byte*)pList + 108), 10000u) == 0u)
        {
            CLinkedList* pWindows = (CLinkedList*)((byte*)pList + 4);
            for (int i = 0; i < pWindows->Count; i++)
            {
                // Each entry is read into the scratch record, and its first int is compared with
                // the window address; only the first match is deleted.
                if (ConfigCore.bGetEntryAt(pWindows, i, (byte*)pList + 60) && *(int*)((byte*)pList + 60) == (int)hWnd)
                {
                    ConfigCore.DeleteEntryAt(pWindows, i);
                    break;
                }
            }
            *(int*)((byte*)pList + 40) = pWindows->Count;
            Module1.ReleaseSemaphore(*(int*)((byte*)pList + 108), 1, 0);
        }
    }

    internal static void CDisplayWindowList_RemoveAll(CDisplayWindowList* pList)
    {
        if (Module1.WaitForSingleObject(*(int*)((byte*)pList + 108), 10000u) == 0u)
        {
            // The count copy is then set straight to 0 rather than read back.
            ConfigCore.DeallocLinkedList((CLinkedList*)((byte*)pList + 4));
            *(int*)((byte*)pList + 40) = 0;
            Module1.ReleaseSemaphore(*(int*)((byte*)pList + 108), 1, 0);
        }
    }

    internal static void CDisplayWindowList_PaintAllBlack(CDisplayWindowList* pList)
    {
        // This call runs without taking the semaphore.
        Module1.FillDisplaysWithBlack(pList);
    }

    internal static void CDisplayWindowList_PaintAll(CDisplayWindowList* pList, byte* pFrame, int width, int height, int nFrameFormat)
    {
        Module1.ProcessDisplayFrame(pList, pFrame, width, height, nFrameFormat);
    }

    /// <summary>
    /// Keeps the object count of the last frame (the object boxes themselves are drawn from the
    /// frame's own array).
    /// </summary>
    internal static void CVstObjectList_ReceiveObjects(CVstObjectList* pList, stObjectElement* pObjectArray, int nObjectCount)
    {
        *(int*)pList = nObjectCount;
    }

    internal static void DrawThinObjectInRGB24(byte* pRgb, int width, int height, int nX1, int nY1, int nX2, int nY2, int nColor)
    {
        byte r, g, b;
        // GetColorRGB24 writes the channels through the addresses of these locals.
        Module1.GetColorRGB24(nColor, &r, &g, &b);
        Module1.DrawThinRectInRGB24(pRgb, width, height, nX1, nY1, nX2, nY2, r, g, b);
    }

    internal static void DrawDoubleThinObjectInRGB24(byte* pRgb, int width, int height, int nX1, int nY1, int nX2, int nY2, int nColor)
    {
        byte r, g, b;
        Module1.GetColorRGB24(nColor, &r, &g, &b);
        Module1.DrawDoubleThinRectInRGB24(pRgb, width, height, nX1, nY1, nX2, nY2, r, g, b);
    }
}

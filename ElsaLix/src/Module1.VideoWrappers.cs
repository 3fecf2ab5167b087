/*
 * Forwards managed calls into native screenshot-zoom, video display, joystick and live viewer
 * libraries. Each method takes a pointer to a native wrapper object and uses IsLoaded to check its
 * flag. If the flag is set, it reads the handle with GetHandle and passes it, followed by the
 * caller's arguments, as the first argument of a native entry point prefixed VSM, VVDS, VJS or
 * VLV. If the flag is clear, no native code runs and a fixed fallback comes back: false for bool
 * methods, 0 for display ints, -1 for live viewer ints, and null for pointers. No state is kept
 * here; all state lives behind the wrapper pointer and its native handle.
 */
using Vst.Element;
using Vst.VisionLib;
using Vst.Diagnostics;
using Vst.Configure;
using Vst.Util.UserMsg;
using Vst.Util.Task;
using Vst.Tools;
using Vst.Log;
using Vst.Util;
using Vst.PTZ;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JCS;

internal unsafe partial class Module1
{
    // Native wrappers keep a "library loaded" flag at offset 4 and the native handle at offset 8.
    private static bool IsLoaded(void* wrapper)
    {
        // Any nonzero byte counts as loaded. The pointer is dereferenced without a null check, so
        // callers must pass a wrapper that points to readable memory, even when the library is not
        // loaded.
        return *((byte*)wrapper + 4) != 0;
    }

    private static int GetHandle(void* wrapper)
    {
        // Reads four bytes at offset 8 as an int. The value is read again on every call and never
        // cached, so a handle that changes inside the wrapper is used from the next call on.
        return *(int*)((byte*)wrapper + 8);
    }

    // ---- Screenshot tools ----

    internal static void ScreenshotSetOriginalFrame(CScreenshotToolsWrapper* wrapper, byte* pFrame, int nWidth, int nHeight, CVstTime* pVstTime, CLinkedList* pColorRectList, int nRectResolutionW, int nRectResolutionH)
    {
        // When the wrapper is not loaded the frame is dropped silently. The frame buffer, time and
        // rectangle list reach native code as raw pointers, so the caller must keep them valid for
        // at least the duration of the call.
        if (IsLoaded(wrapper))
            VSMSetOriginalFrame(GetHandle(wrapper), pFrame, nWidth, nHeight, pVstTime, pColorRectList, nRectResolutionW, nRectResolutionH);
    }

    /// <summary>
    /// Same guard as the method above, but it takes a plain long time value and a rectangle array
    /// with an explicit count in place of the CVstTime and linked list.
    /// </summary>
    internal static void ScreenshotSetOriginalFrameWithRects(CScreenshotToolsWrapper* wrapper, byte* pFrame, int nWidth, int nHeight, long nLocalTime, stColorRect* pColorRectArray, int nRectCount, int nRectResolutionW, int nRectResolutionH)
    {
        if (IsLoaded(wrapper))
            VSMSetOriginalFrame2(GetHandle(wrapper), pFrame, nWidth, nHeight, nLocalTime, pColorRectArray, nRectCount, nRectResolutionW, nRectResolutionH);
    }

    /// <summary>
    /// Does nothing when the wrapper is not loaded, so the caller gets no sign that the frame was
    /// not blanked.
    /// </summary>
    internal static void ScreenshotSetAsBlack(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMSetAsBlack(GetHandle(wrapper));
    }

    /// <summary>
    /// Returns null when not loaded, and in that case nWidth and nHeight are never written. Test
    /// the returned pointer for null before reading the sizes.
    /// </summary>
    internal static byte* ScreenshotGetOriginalFrame(CScreenshotToolsWrapper* wrapper, int* nWidth, int* nHeight)
    {
        return IsLoaded(wrapper) ? VSMGetOriginalFrame(GetHandle(wrapper), nWidth, nHeight) : null;
    }

    /// <summary>
    /// Follows the same rules as ScreenshotGetOriginalFrame: a null return means the width and
    /// height outputs were left untouched.
    /// </summary>
    internal static byte* ScreenshotGetZoomedFrame(CScreenshotToolsWrapper* wrapper, int* nWidth, int* nHeight)
    {
        return IsLoaded(wrapper) ? VSMGetZoomedFrame(GetHandle(wrapper), nWidth, nHeight) : null;
    }

    /// <summary>
    /// The coordinates pass through unchanged. Which image space they are read in depends only on
    /// the native entry point chosen, original here and zoomed in
    /// ScreenshotSetCenterPointFromZoomed.
    /// </summary>
    internal static void ScreenshotSetCenterPointFromOriginal(CScreenshotToolsWrapper* wrapper, int x, int y)
    {
        if (IsLoaded(wrapper))
            VSMSetCenterPointFromOriginal(GetHandle(wrapper), x, y);
    }

    /// <summary>
    /// The two corners go to native code exactly as given, with no ordering or range checks in
    /// managed code.
    /// </summary>
    internal static void ScreenshotSetZoomRectFromOriginal(CScreenshotToolsWrapper* wrapper, int x1, int y1, int x2, int y2)
    {
        if (IsLoaded(wrapper))
            VSMSetZoomRectFromOriginal(GetHandle(wrapper), x1, y1, x2, y2);
    }

    /// <summary>
    /// Counterpart of ScreenshotSetCenterPointFromOriginal that calls the zoomed-frame entry point;
    /// the x and y values are still passed unchanged.
    /// </summary>
    internal static void ScreenshotSetCenterPointFromZoomed(CScreenshotToolsWrapper* wrapper, int x, int y)
    {
        if (IsLoaded(wrapper))
            VSMSetCenterPointFromZoomed(GetHandle(wrapper), x, y);
    }

    /// <summary>
    /// Counterpart of ScreenshotSetZoomRectFromOriginal for the zoomed frame. The corners are not
    /// normalised before the call.
    /// </summary>
    internal static void ScreenshotSetZoomRectFromZoomed(CScreenshotToolsWrapper* wrapper, int x1, int y1, int x2, int y2)
    {
        if (IsLoaded(wrapper))
            VSMSetZoomRectFromZoomed(GetHandle(wrapper), x1, y1, x2, y2);
    }

    /// <summary>
    /// The factor is passed as a double without validation, so zero or negative values reach native
    /// code as given.
    /// </summary>
    internal static void ScreenshotZoomTo(CScreenshotToolsWrapper* wrapper, double nFactor)
    {
        if (IsLoaded(wrapper))
            VSMZoomTo(GetHandle(wrapper), nFactor);
    }

    /// <summary>
    /// Takes no step size; the amount of each zoom step is set only by native code.
    /// </summary>
    internal static void ScreenshotZoomIn(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMZoomIn(GetHandle(wrapper));
    }

    /// <summary>
    /// Mirror of ScreenshotZoomIn and guarded in the same way.
    /// </summary>
    internal static void ScreenshotZoomOut(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMZoomOut(GetHandle(wrapper));
    }

    /// <summary>
    /// The four move methods carry no distance argument; each sends a single directional step to
    /// native code.
    /// </summary>
    internal static void ScreenshotMoveLeft(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMMoveLeft(GetHandle(wrapper));
    }

    /// <summary>
    /// Same guard as ScreenshotMoveLeft, for the opposite direction.
    /// </summary>
    internal static void ScreenshotMoveRight(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMMoveRight(GetHandle(wrapper));
    }

    /// <summary>
    /// Same single-step pattern, moving up.
    /// </summary>
    internal static void ScreenshotMoveUp(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMMoveUp(GetHandle(wrapper));
    }

    /// <summary>
    /// Same single-step pattern, moving down.
    /// </summary>
    internal static void ScreenshotMoveDown(CScreenshotToolsWrapper* wrapper)
    {
        if (IsLoaded(wrapper))
            VSMMoveDown(GetHandle(wrapper));
    }

    // ---- Video display system ----

    internal static int VideoDisplayCreateWindow(CVideoDisplaySystem* display, WindowHandle* hParentWnd, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        // Returns 0 when not loaded, so a zero result cannot be told apart from a native call that
        // itself returned 0.
        return IsLoaded(display) ? VVDSCreateWindow(GetHandle(display), hParentWnd, nWndX, nWndY, nWndW, nWndH) : 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayEnableHardwareAcceleration(CVideoDisplaySystem* display, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        // The && short-circuits: the native call runs only when loaded, and false comes back
        // otherwise. The same shape is used by every bool method below.
        return IsLoaded(display) && VVDSEnableHardwareAcceleration(GetHandle(display), bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayIsDirectDrawAvailable(CVideoDisplaySystem* display)
    {
        // A false result can mean either that the library is not loaded or that native code
        // reported no availability.
        return IsLoaded(display) && VVDSIsDirectDrawAvailable(GetHandle(display));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayEnableSkipFrameWhenClipping(CVideoDisplaySystem* display, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        // The enable flag is forwarded unchanged; a false result does not say whether the setting
        // was applied.
        return IsLoaded(display) && VVDSEnableSkipFrameWhenClipping(GetHandle(display), bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplaySetDrawMode(CVideoDisplaySystem* display, [MarshalAs(UnmanagedType.U1)] bool bMaxSize, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio)
    {
        // Both draw-mode flags are forwarded together in a single native call.
        return IsLoaded(display) && VVDSSetDrawMode(GetHandle(display), bMaxSize, bKeepRatio);
    }

    internal static int VideoDisplayAddWindow(CVideoDisplaySystem* display, WindowHandle* hParentWnd)
    {
        // Returns 0 when not loaded, which can look the same as a valid native result of 0.
        return IsLoaded(display) ? VVDSAdd(GetHandle(display), hParentWnd) : 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayRemoveWindow(CVideoDisplaySystem* display, int nIndex)
    {
        // The index is not range-checked in managed code before it goes to native code.
        return IsLoaded(display) && VVDSRemove(GetHandle(display), nIndex);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayRemoveWindowByHandle(CVideoDisplaySystem* display, WindowHandle* hParentWnd)
    {
        // Removes by window handle instead of by index, with the same guard.
        return IsLoaded(display) && VVDSRemoveByHandle(GetHandle(display), hParentWnd);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayPrepareRemoveAll(CVideoDisplaySystem* display)
    {
        // PrepareRemoveAll and RemoveAll are separate native calls, each guarded on its own;
        // neither calls the other.
        return IsLoaded(display) && VVDSPrepareRemoveAll(GetHandle(display));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayRemoveAll(CVideoDisplaySystem* display)
    {
        // Returns false if not loaded, leaving any added windows as they were.
        return IsLoaded(display) && VVDSRemoveAll(GetHandle(display));
    }

    internal static int VideoDisplayGetWindowCount(CVideoDisplaySystem* display)
    {
        // Returns 0 when not loaded, so a loop from 0 to this count runs no iterations.
        return IsLoaded(display) ? VVDSGetWndCount(GetHandle(display)) : 0;
    }

    internal static WindowHandle* VideoDisplayGetWindowHandle(CVideoDisplaySystem* display, int nIndex)
    {
        // Returns null when not loaded or whatever native code returns for the index; check for
        // null before use.
        return IsLoaded(display) ? VVDSGetHwnd(GetHandle(display), nIndex) : null;
    }

    internal static void VideoDisplaySetVisible(CVideoDisplaySystem* display, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bVisible)
    {
        // Visibility is applied only when loaded, with no result reported back.
        if (IsLoaded(display))
            VVDSSetVisible(GetHandle(display), nIndex, bVisible);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayEnableHardwareAccelerationAt(CVideoDisplaySystem* display, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        // The "At" methods take an index that selects one added window, while the index-less
        // methods take only the display handle.
        return IsLoaded(display) && VVDSEnableHardwareAcceleration2(GetHandle(display), nIndex, bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayIsDirectDrawAvailableAt(CVideoDisplaySystem* display, int nIndex)
    {
        // Per-window version of VideoDisplayIsDirectDrawAvailable; the index is forwarded
        // unchecked.
        return IsLoaded(display) && VVDSIsDirectDrawAvailable2(GetHandle(display), nIndex);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayEnableSkipFrameWhenClippingAt(CVideoDisplaySystem* display, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        // Per-window version of the skip-frame setting; the index and flag are forwarded as given.
        return IsLoaded(display) && VVDSEnableSkipFrameWhenClipping2(GetHandle(display), nIndex, bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplaySetDrawModeAt(CVideoDisplaySystem* display, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bMaxSize, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio)
    {
        // Per-window draw mode; the index and both flags go to native code unchanged.
        return IsLoaded(display) && VVDSSetDrawMode2(GetHandle(display), nIndex, bMaxSize, bKeepRatio);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayResizeAt(CVideoDisplaySystem* display, int nIndex, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        // Position and size are forwarded unchanged; false means not loaded or a native failure.
        return IsLoaded(display) && VVDSResize2(GetHandle(display), nIndex, nWndX, nWndY, nWndW, nWndH);
    }

    internal static void VideoDisplayResizeAll(CVideoDisplaySystem* display)
    {
        // Takes no sizes; the resize of all windows is left entirely to native code.
        if (IsLoaded(display))
            VVDSResizeAll(GetHandle(display));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayGetWindowRectAt(CVideoDisplaySystem* display, int nIndex, tagRECT* lpRect)
    {
        // On a false return lpRect may not have been written, so its contents should not be
        // trusted.
        return IsLoaded(display) && VVDSGetWindowRect2(GetHandle(display), nIndex, lpRect);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayGetClientRectAt(CVideoDisplaySystem* display, int nIndex, tagRECT* lpRect)
    {
        // Same output rule as VideoDisplayGetWindowRectAt: ignore lpRect when false is returned.
        return IsLoaded(display) && VVDSGetClientRect2(GetHandle(display), nIndex, lpRect);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayClientToScreenAt(CVideoDisplaySystem* display, int nIndex, tagPOINT* lpPoint)
    {
        // The point is converted in place through the pointer; it is left unchanged when not
        // loaded.
        return IsLoaded(display) && VVDSClientToScreen2(GetHandle(display), nIndex, lpPoint);
    }

    internal static int VideoDisplayDrawYv12(CVideoDisplaySystem* display, byte* pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH)
    {
        // Each draw method takes a pixel buffer with its source width and height plus a
        // destination rectangle, and returns 0 when not loaded. The buffer must stay valid for the
        // duration of the call.
        return IsLoaded(display) ? VVDSDrawYV12B(GetHandle(display), pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH) : 0;
    }

    internal static int VideoDisplayDrawRgb32(CVideoDisplaySystem* display, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH)
    {
        // Same parameters as VideoDisplayDrawYv12; only the native entry point, and so the
        // expected pixel layout, differs.
        return IsLoaded(display) ? VVDSDrawRGB32(GetHandle(display), pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH) : 0;
    }

    internal static int VideoDisplayDrawRgb24(CVideoDisplaySystem* display, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH)
    {
        // Same pattern as the other draw methods, routed to the 24-bit RGB entry point.
        return IsLoaded(display) ? VVDSDrawRGB24(GetHandle(display), pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH) : 0;
    }

    internal static int VideoDisplayDrawRgb16(CVideoDisplaySystem* display, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH)
    {
        // Same pattern, routed to the 16-bit RGB entry point.
        return IsLoaded(display) ? VVDSDrawRGB16(GetHandle(display), pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH) : 0;
    }

    internal static int VideoDisplayFillWithBlack(CVideoDisplaySystem* display)
    {
        // Returns 0 when not loaded.
        return IsLoaded(display) ? VVDSFillWithBlack(GetHandle(display)) : 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayResize(CVideoDisplaySystem* display, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        // Index-less resize, forwarded to the entry point that takes only the display handle.
        return IsLoaded(display) && VVDSResize(GetHandle(display), nWndX, nWndY, nWndW, nWndH);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayGetWindowRect(CVideoDisplaySystem* display, tagRECT* lpRect)
    {
        // Index-less rectangle query with the same output rule: ignore lpRect on false.
        return IsLoaded(display) && VVDSGetWindowRect(GetHandle(display), lpRect);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayGetClientRect(CVideoDisplaySystem* display, tagRECT* lpRect)
    {
        // Same output rule as VideoDisplayGetWindowRect.
        return IsLoaded(display) && VVDSGetClientRect(GetHandle(display), lpRect);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VideoDisplayClientToScreen(CVideoDisplaySystem* display, tagPOINT* lpPoint)
    {
        // The point is converted in place through lpPoint and left untouched when not loaded.
        return IsLoaded(display) && VVDSClientToScreen(GetHandle(display), lpPoint);
    }

    // ---- Joystick ----

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool JoystickStart(CVstJoystickWrapper* joystick, WindowHandle* hWnd)
    {
        // Returns false when the joystick library is not loaded, so callers can tell that no start
        // was attempted.
        return IsLoaded(joystick) && VJSStart(GetHandle(joystick), hWnd);
    }

    internal static void JoystickStop(CVstJoystickWrapper* joystick)
    {
        // Stopping an unloaded joystick does nothing and reports nothing.
        if (IsLoaded(joystick))
            VJSStop(GetHandle(joystick));
    }

    // ---- Live viewer ----

    internal static void LiveViewerSetConnectionInfo(CVstLiveViewer* viewer, [MarshalAs(UnmanagedType.U1)] bool bLocalServer, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        // The address, user name and password are raw sbyte pointers handed straight to native
        // code; the caller owns the buffers and must keep them valid for the call.
        if (IsLoaded(viewer))
            VLVSetConnectionInfo(GetHandle(viewer), bLocalServer, pAddress, nPort, nCamNo, pUsername, pPassword);
    }

    internal static void LiveViewerSelectPreferredResolution(CVstLiveViewer* viewer, int nResolution)
    {
        // The resolution value is forwarded unchanged.
        if (IsLoaded(viewer))
            VLVSelectPreferedResolution(GetHandle(viewer), nResolution);
    }

    internal static void LiveViewerSetGeneralWizardMode(CVstLiveViewer* viewer, [MarshalAs(UnmanagedType.U1)] bool bGeneralWizardMode)
    {
        // The flag is forwarded only when loaded, and no result is returned.
        if (IsLoaded(viewer))
            VLVSetGeneralWizardMode(GetHandle(viewer), bGeneralWizardMode);
    }

    internal static int LiveViewerOpen(CVstLiveViewer* viewer)
    {
        // Unlike the display ints, which use 0, live viewer int methods return -1 when not loaded.
        return IsLoaded(viewer) ? VLVOpen(GetHandle(viewer)) : -1;
    }

    internal static void LiveViewerAbortOpen(CVstLiveViewer* viewer)
    {
        // No-op when not loaded.
        if (IsLoaded(viewer))
            VLVAbortOpen(GetHandle(viewer));
    }

    internal static void LiveViewerPrepareClose(CVstLiveViewer* viewer)
    {
        // PrepareClose and Close are separate guarded calls; neither calls the other.
        if (IsLoaded(viewer))
            VLVPrepareClose(GetHandle(viewer));
    }

    internal static void LiveViewerClose(CVstLiveViewer* viewer)
    {
        // Closing an unloaded viewer does nothing.
        if (IsLoaded(viewer))
            VLVClose(GetHandle(viewer));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerIsConnected(CVstLiveViewer* viewer)
    {
        // A false result covers both a viewer that is not loaded and one that native code reports
        // as disconnected.
        return IsLoaded(viewer) && VLVbIsConnected(GetHandle(viewer));
    }

    internal static int LiveViewerGetCameraType(CVstLiveViewer* viewer)
    {
        // Returns -1 when not loaded, so -1 is not a camera type the caller can rely on.
        return IsLoaded(viewer) ? VLVGetCameraType(GetHandle(viewer)) : -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetCameraName(CVstLiveViewer* viewer, sbyte* pCameraName, int nDim)
    {
        // nDim is passed with the buffer so native code knows its capacity; pCameraName is not
        // written when false is returned.
        return IsLoaded(viewer) && VLVGetCameraName(GetHandle(viewer), pCameraName, nDim);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetCameraAbsoluteMode(CVstLiveViewer* viewer)
    {
        // False when not loaded, regardless of the camera's real setting.
        return IsLoaded(viewer) && VLVGetCameraAbsoluteMode(GetHandle(viewer));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetCameraUnidirectional(CVstLiveViewer* viewer)
    {
        // Same fallback rule: false when not loaded.
        return IsLoaded(viewer) && VLVGetCameraUnidirectional(GetHandle(viewer));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerUseCameraPresets(CVstLiveViewer* viewer)
    {
        // Same fallback rule: false when not loaded.
        return IsLoaded(viewer) && VLVbUseCameraPresets(GetHandle(viewer));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetPtzPosition(CVstLiveViewer* viewer, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        // bForceRequest is forwarded unchanged; the three outputs are untouched on a false return.
        return IsLoaded(viewer) && VLVGetPtzPosition(GetHandle(viewer), nPanPos, nTiltPos, nZoomPos, bForceRequest);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetPtzPositionEx(CVstLiveViewer* viewer, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees)
    {
        // Always passes false as the last native argument, so this method exposes no way to force
        // a request, unlike LiveViewerGetPtzPosition.
        return IsLoaded(viewer) && VLVGetPtzPositionEx(GetHandle(viewer), nPanPos, nTiltPos, nZoomPos, nPanDegrees, nTiltDegrees, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetPtzInfo(CVstLiveViewer* viewer, int* nProtocolIndex, sbyte* pProtocolName, int nProtocolNameDim, int* nCalibrationIndex, sbyte* pCalibrationName, int nCalibrationNameDim, int* nCalibrationFlags, short* nTiltCorrection)
    {
        // The name buffers come with their sizes; none of the outputs are written when not loaded.
        return IsLoaded(viewer) && VLVGetPtzInfo(GetHandle(viewer), nProtocolIndex, pProtocolName, nProtocolNameDim, nCalibrationIndex, pCalibrationName, nCalibrationNameDim, nCalibrationFlags, nTiltCorrection);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetManualMode(CVstLiveViewer* viewer)
    {
        // False when not loaded, so callers cannot tell an unloaded viewer from one that is not in
        // manual mode.
        return IsLoaded(viewer) && VLVGetManualMode(GetHandle(viewer));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetCameraStatus(CVstLiveViewer* viewer, stCameraStatus* pCameraStatus)
    {
        // pCameraStatus is filled only by native code and is left as it was when not loaded.
        return IsLoaded(viewer) && VLVGetCameraStatus(GetHandle(viewer), pCameraStatus);
    }

    internal static int LiveViewerGetPresetCount(CVstLiveViewer* viewer)
    {
        // Returns -1 when not loaded, which keeps that case apart from a viewer with zero presets.
        return IsLoaded(viewer) ? VLVGetPresetCount(GetHandle(viewer)) : -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LiveViewerGetPresetName(CVstLiveViewer* viewer, int nIndex, sbyte* pName, int nDim)
    {
        // The index is not checked against LiveViewerGetPresetCount before the native call.
        return IsLoaded(viewer) && VLVGetPresetName(GetHandle(viewer), nIndex, pName, nDim);
    }

    internal static void LiveViewerJoystickPtzMove(CVstLiveViewer* viewer, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        // Pan, tilt and zoom speeds are forwarded unchanged, with no range checks.
        if (IsLoaded(viewer))
            VLVJoystickPtzMove(GetHandle(viewer), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
    }

    internal static void LiveViewerJoystickPtzStop(CVstLiveViewer* viewer)
    {
        // No-op when not loaded.
        if (IsLoaded(viewer))
            VLVJoystickPtzStop(GetHandle(viewer));
    }

    internal static void LiveViewerManualPtzStart(CVstLiveViewer* viewer, byte nDirection)
    {
        // The direction byte goes to native code as given.
        if (IsLoaded(viewer))
            VLVManualPtzStart(GetHandle(viewer), nDirection);
    }

    internal static void LiveViewerManualPtzStop(CVstLiveViewer* viewer)
    {
        // No-op when not loaded.
        if (IsLoaded(viewer))
            VLVManualPtzStop(GetHandle(viewer));
    }

    internal static void LiveViewerCallPreset(CVstLiveViewer* viewer, int nPresetNo)
    {
        // The preset number is forwarded without checking it against LiveViewerGetPresetCount.
        if (IsLoaded(viewer))
            VLVCallPreset(GetHandle(viewer), nPresetNo);
    }

    internal static void LiveViewerPtzAbsoluteMove(CVstLiveViewer* viewer, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        // The three bool flags say which of the three positions the native call should apply; all
        // three values are passed either way.
        if (IsLoaded(viewer))
            VLVPtzAbsoluteMove(GetHandle(viewer), nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
    }

    internal static void LiveViewerPtzWindowMove(CVstLiveViewer* viewer, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        // The window corners and image size are forwarded as given.
        if (IsLoaded(viewer))
            VLVPtzWindowMove(GetHandle(viewer), nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
    }

    internal static void LiveViewerPtzAbsoluteMoveWorldCoord(CVstLiveViewer* viewer, int nCamNo, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        // The camera number and the per-axis flags go to native code unchanged.
        if (IsLoaded(viewer))
            VLVPtzAbsoluteMoveWorldCoord(GetHandle(viewer), nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
    }

    internal static void LiveViewerPtzFixedWindowMove(CVstLiveViewer* viewer, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        // The centre point and four corners, each as x, y and z, followed by the image size, are
        // passed in exactly the order received.
        if (IsLoaded(viewer))
            VLVPtzFixedWindowMove(GetHandle(viewer), nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
    }

    internal static void LiveViewerSetManualMode(CVstLiveViewer* viewer, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        // The flag is forwarded only when loaded.
        if (IsLoaded(viewer))
            VLVSetManualMode(GetHandle(viewer), bManualMode);
    }

    internal static void LiveViewerOsdMenu(CVstLiveViewer* viewer, int nMenuCommand)
    {
        // The menu command number is forwarded without interpretation.
        if (IsLoaded(viewer))
            VLVOsdMenu(GetHandle(viewer), nMenuCommand);
    }

    internal static void LiveViewerCameraLens(CVstLiveViewer* viewer, int nLenCommand)
    {
        // The lens command number is forwarded without interpretation.
        if (IsLoaded(viewer))
            VLVCameraLens(GetHandle(viewer), nLenCommand);
    }
}

/*
 * Wraps three native structures that are reached only through raw byte offsets: the camera
 * instance, the config client and the connection manager. The camera functions share a set of
 * flags: offset 147 gates every command sent to the live viewer at offset 68, and offsets 145 and
 * 146 together gate the refreshes that CameraNotifyCallback starts. The status path runs in two
 * steps. A type 22 notification makes CameraUpdateCameraStatus write the live status at offsets
 * 182 and 184, and a later CameraGetCameraStatus compares that value with its cache at 186 and
 * 188. Each config client wrapper checks the byte at offset 4 and then passes the int handle at
 * offset 8 to the matching VCLS function. The connection manager keeps a status manager pointer at
 * 4, a server instance at 8, two 776-byte connection blocks and a row of flags from 1564 to 1576,
 * which Connect and Disconnect set in a fixed order.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reports whether the camera status changed since the previous call. It copies the live status
    /// into pCameraStatus, or zeros when the flag at offset 147 is clear, then compares against the
    /// copy cached at offsets 186 and 188. Returns false with nothing written when pCameraStatus is
    /// null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CameraGetCameraStatus(CCameraInstance* b, stCameraStatus* pCameraStatus)
    {
        // Holds the comparison result as 0 for unchanged or 1 for changed, and turns into the bool
        // result only at the return.
        byte d;
        // This check comes before any read of b, so a null output leaves the cache at 186 and 188
        // untouched as well.
        if (pCameraStatus == null){
            return false;
        }
        // While the flag at offset 147 is zero, the caller sees an all-zero status instead of the
        // last value stored at offsets 182 and 184.
        if (*(sbyte*)((uint)b + 147) == 0){
            *(short*)pCameraStatus = 0;
            *(short*)((uint)pCameraStatus + 2) = 0;
        }
        else{
            *(ushort*)pCameraStatus = *(ushort*)((uint)b + 182);
            *(ushort*)((uint)pCameraStatus + 2) = *(ushort*)((uint)b + 184);
        }
        // Both 16-bit halves must match the cached copy for the result to be "unchanged". A
        // difference in either half reports a change.
        if ((*(ushort*)((uint)b + 186) == *(ushort*)pCameraStatus) && 
                (*(ushort*)((uint)b + 188) == *(ushort*)((uint)pCameraStatus + 2))){
            d = 0;
        }
        else{
            d = 1;
        }
        // The cache is refreshed on every call, so a change is reported only once. For example, a
        // status of 1,0 after a cached 0,0 returns true, and a second call with 1,0 returns false.
        ushort ushort1 = *(ushort*)pCameraStatus;
        // The new cache values are read back from pCameraStatus, not from offsets 182 and 184.
        // While the flag at 147 is clear the cache therefore becomes 0,0. Example: once the flag
        // is set again with a stored status of 1,0, the next call returns true.
        ushort ushort2 = *(ushort*)((uint)pCameraStatus + 2);
        *(ushort*)((uint)b + 186) = ushort1;
        *(ushort*)((uint)b + 188) = ushort2;
        // The result is true only when d was set to 1, which happens when either half differed
        // from the cache.
        return d != 0;
    }
    /// <summary>
    /// Sets the flags at offsets 148 and 149. The flag at 147, which gates the PTZ, menu and lens
    /// commands, is not set here.
    /// </summary>
    internal unsafe static void CameraStart(CCameraInstance* b)
    {
        *(sbyte*)((uint)b + 148) = 1;
        *(sbyte*)((uint)b + 149) = 1;
    }
    /// <summary>
    /// Clears the flags at 149 and 147. The flag at 148 keeps its value, so a later CameraStart is
    /// not the exact reverse of this call.
    /// </summary>
    internal unsafe static void CameraStop(CCameraInstance* b)
    {
        *(sbyte*)((uint)b + 149) = 0;
        *(sbyte*)((uint)b + 147) = 0;
    }
    /// <summary>
    /// Stores the camera number at offset 152. It also caches the first byte of the connection info
    /// at offset 150, which CameraSelectPreferredResolution reads later. The fields at offsets 1,
    /// 260, 264 and 520 of the connection info are passed on to the live viewer.
    /// </summary>
    internal unsafe static void CameraSetConnectionInfo(CCameraInstance* b, int nCamNo, stConnectionInfo* pConnInfo)
    {
        *(int*)((uint)b + 152) = nCamNo;
        *(sbyte*)((uint)b + 150) = *(sbyte*)pConnInfo;
        // The camera number is stored before the viewer call. The connection info is passed by its
        // parts: the first byte becomes a bool (any nonzero value gives true), the bytes from
        // offset 1 and the blocks at 264 and 520 go as pointers into the caller's structure, and
        // the int at 260 goes by value.
        Module1.LiveViewerSetConnectionInfo(*(CVstLiveViewer**)((uint)b + 68), *(sbyte*)pConnInfo != 0, (sbyte*)((uint)pConnInfo + 1), *(int*)((uint)pConnInfo + 260), 
                nCamNo, (sbyte*)((uint)pConnInfo + 264), (sbyte*)((uint)pConnInfo + 520));
    }
    /// <summary>
    /// A zero byte at offset 150, together with bHideIfRemote, forces resolution 0. Resolution 0
    /// also blanks the display.
    /// </summary>
    internal unsafe static void CameraSelectPreferredResolution(CCameraInstance* b, int nResolution, [MarshalAs(UnmanagedType.U1)] bool bHideIfRemote)
    {
        // The byte at 150 is the one CameraSetConnectionInfo last copied from the connection info.
        // Example: if that byte is 0 and bHideIfRemote is true, a request for resolution 2 becomes
        // 0, so the viewer gets 0 and the display is blanked. With bHideIfRemote false, 2 passes
        // through unchanged.
        if (*(sbyte*)((uint)b + 150) == 0 && bHideIfRemote){
            nResolution = 0;
        }
        // The viewer is told about the resolution first. The display is blanked only afterwards,
        // and only for resolution 0.
        Module1.LiveViewerSelectPreferredResolution(*(CVstLiveViewer**)((uint)b + 68), nResolution);
        // Only exactly 0 blanks the display. Every other value, negative ones included, is left
        // entirely to the viewer.
        if (nResolution == 0){
            // The semaphore at offset 140 guards the display and the FPS counter. The wait gives
            // up after 10000 ms, about 10 seconds, and in that case the display is left as it was.
            bool flag = Module1.WaitForSingleObject(*(int*)((uint)b + 140), 10000) == 0;
            // The flag is true only when the wait returns 0. Any other result, whether a timeout
            // or a failure, skips both the fill and the release.
            if (flag){
                // The display system lies inside the instance at offset 8. Its address is passed,
                // not a pointer stored there.
                Module1.VideoDisplayFillWithBlack((CVideoDisplaySystem*)((uint)b + 8));
                // Release only after a successful wait, so the semaphore count stays balanced.
                Module1.ReleaseSemaphore(*(int*)((uint)b + 140), 1, null);
            }
        }
    }
    /// <summary>
    /// Reinitialises the FPS counter under the semaphore at offset 140. If the semaphore is not
    /// obtained within 10 seconds, the new limit is silently dropped. The value 20 is passed
    /// through to InitFpsCounter unchanged.
    /// </summary>
    internal unsafe static void CameraSetMaxFps(CCameraInstance* b, int nMaxFps)
    {
        // This uses the same semaphore and the same 10000 ms limit as the blanking in
        // CameraSelectPreferredResolution, so a frame rate change and a blank never run at the
        // same time.
        bool flag = Module1.WaitForSingleObject(*(int*)((uint)b + 140), 10000) == 0;
        if (flag){
            // The FPS counter is embedded at offset 20 of the instance. nMaxFps is forwarded
            // without any range check, so zero or negative values reach InitFpsCounter as they
            // are.
            Module1.InitFpsCounter((CFpsCounter*)((uint)b + 20), nMaxFps, 20);
            // This release is reached only after a successful wait, the same pairing used in
            // CameraSelectPreferredResolution.
            Module1.ReleaseSemaphore(*(int*)((uint)b + 140), 1, null);
        }
    }
    /// <summary>
    /// All PTZ, menu and lens commands below are forwarded only while the flag at offset 147 is
    /// set. Otherwise they are ignored without error.
    /// </summary>
    internal unsafe static void CameraJoystickPtzMove(CCameraInstance* b, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        // The flag is read again on each call, so once CameraStop clears it, the very next command
        // is dropped. The viewer pointer at offset 68 is also read at call time, not cached.
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerJoystickPtzMove(*(CVstLiveViewer**)((uint)b + 68), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
        }
    }
    /// <summary>
    /// Stop commands are gated by the same flag. A move sent before the flag was cleared is
    /// therefore followed by no forwarded stop from this function.
    /// </summary>
    internal unsafe static void CameraJoystickPtzStop(CCameraInstance* b)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerJoystickPtzStop(*(CVstLiveViewer**)((uint)b + 68));
        }
    }
    /// <summary>
    /// The direction is a single byte and goes to the viewer unchecked. Its stop counterpart is
    /// CameraManualPtzStop, not CameraJoystickPtzStop.
    /// </summary>
    internal unsafe static void CameraManualPtzStart(CCameraInstance* b, byte nDirection)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerManualPtzStart(*(CVstLiveViewer**)((uint)b + 68), nDirection);
        }
    }
    internal unsafe static void CameraManualPtzStop(CCameraInstance* b)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerManualPtzStop(*(CVstLiveViewer**)((uint)b + 68));
        }
    }
    /// <summary>
    /// The preset number is forwarded as is. Any range rule belongs to the viewer.
    /// </summary>
    internal unsafe static void CameraCallPreset(CCameraInstance* b, int nPresetNo)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerCallPreset(*(CVstLiveViewer**)((uint)b + 68), nPresetNo);
        }
    }
    /// <summary>
    /// The three bools pick which of the pan, tilt and zoom values the viewer should use. They are
    /// marshalled as one-byte values to match the native signature.
    /// </summary>
    internal unsafe static void CameraPtzAbsoluteMove(CCameraInstance* b, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, 
            [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerPtzAbsoluteMove(*(CVstLiveViewer**)((uint)b + 68), nPanPos, nTiltPos, nZoomPos, bPan, 
                bTilt, bZoom);
        }
    }
    /// <summary>
    /// The two corner points and the image size are forwarded unchanged. No check on their order,
    /// sign or bounds happens here.
    /// </summary>
    internal unsafe static void CameraPtzWindowMove(CCameraInstance* b, int nTrackType, int nX1, int nY1, int nX2, 
            int nY2, int nImageWidth, int nImageHeight)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerPtzWindowMove(*(CVstLiveViewer**)((uint)b + 68), nTrackType, nX1, nY1, nX2, nY2, 
                nImageWidth, nImageHeight);
        }
    }
    /// <summary>
    /// The camera number is taken from the parameter here, not from the value
    /// CameraSetConnectionInfo stored at offset 152.
    /// </summary>
    internal unsafe static void CameraPtzAbsoluteMoveWorldCoord(CCameraInstance* b, int nCamNo, float nX, float nY, float nZ, 
            [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerPtzAbsoluteMoveWorldCoord(*(CVstLiveViewer**)((uint)b + 68), nCamNo, nX, nY, nZ, 
                bMoveX, bMoveY, bMoveZ);
        }
    }
    /// <summary>
    /// A centre point and four further points, each as three floats, are forwarded in parameter
    /// order together with the image size. nCoordType and nTrackType pass through unchecked.
    /// </summary>
    internal unsafe static void CameraPtzFixedWindowMove(CCameraInstance* b, int nCamNo, int nCoordType, int nTrackType, float nXC, 
            float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, 
            float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerPtzFixedWindowMove(*(CVstLiveViewer**)((uint)b + 68), nCamNo, nCoordType, nTrackType, nXC, 
                nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, 
                nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
        }
    }
    /// <summary>
    /// The flag at offset 180 is updated even when the command is not forwarded. Local state can
    /// therefore differ from the camera until CameraUpdateManualMode runs.
    /// </summary>
    internal unsafe static void CameraSetManualMode(CCameraInstance* b, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        // The forward depends on flag 147, but the local store that follows does not.
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerSetManualMode(*(CVstLiveViewer**)((uint)b + 68), bManualMode);
        }
        *(bool*)((uint)b + 180) = bManualMode;
    }
    /// <summary>
    /// The menu command number is forwarded unchanged, under the same flag 147 gate as the PTZ
    /// commands.
    /// </summary>
    internal unsafe static void CameraOsdMenu(CCameraInstance* b, int nMenuCommand)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerOsdMenu(*(CVstLiveViewer**)((uint)b + 68), nMenuCommand);
        }
    }
    /// <summary>
    /// Lens commands follow the same pattern: forwarded while flag 147 is set, and silently dropped
    /// otherwise.
    /// </summary>
    internal unsafe static void CameraLens(CCameraInstance* b, int nLenCommand)
    {
        if (*(sbyte*)((uint)b + 147) != 0){
            Module1.LiveViewerCameraLens(*(CVstLiveViewer**)((uint)b + 68), nLenCommand);
        }
    }
    /// <summary>
    /// Frame callback entry point. pContext must be the CCameraInstance that registered the
    /// callback.
    /// </summary>
    internal unsafe static void CameraFrameCallback(void* pContext, byte* pBuffer, int nWidth, int nHeight, [MarshalAs(UnmanagedType.U1)] bool bBlackFrame, 
            stObjectElement* pObjectArray, int nObjectCount)
    {
        // Nothing checks the context before the cast. Every frame argument, including the black
        // frame flag and the object array with its count, goes to ProcessFrame unchanged.
        CCameraInstance* b = (CCameraInstance*)pContext;
        Module1.ProcessFrame(b, pBuffer, nWidth, nHeight, bBlackFrame, 
            pObjectArray, nObjectCount);
    }
    /// <summary>
    /// Notification dispatcher. Type 21 refreshes the PTZ position, 22 the camera status and 24 the
    /// manual mode. Any other type is ignored.
    /// </summary>
    internal unsafe static void CameraNotifyCallback(void* pContext, uint nNotifyType, uint nNotifySubType)
    {
        uint num;
        CCameraInstance* b = (CCameraInstance*)pContext;
        num = nNotifyType;
        // nNotifySubType is not read in any case. Type 23 and every unlisted type fall through the
        // switch without action.
        switch(num){
        case 21: {
            Module1.CameraUpdatePtzPosition(b);
            break;
        }
        case 22: {
            Module1.CameraUpdateCameraStatus(b);
            break;
        }
        case 24: {
            Module1.CameraUpdateManualMode(b);
            break;
        }
        }
    }
    /// <summary>
    /// Each refresh below runs only when the flags at offsets 145 and 146 are both set. The
    /// position lands in five floats at offsets 160 to 176.
    /// </summary>
    internal unsafe static void CameraUpdatePtzPosition(CCameraInstance* b)
    {
        // Both flags must be nonzero, and 146 is tested first. The viewer writes the five floats
        // straight into the instance, with no semaphore taken.
        if (*(sbyte*)((uint)b + 146) != 0 && *(sbyte*)((uint)b + 145) != 0){
            Module1.LiveViewerGetPtzPositionEx(*(CVstLiveViewer**)((uint)b + 68), (float*)((uint)b + 160), (float*)((uint)b + 164), 
                (float*)((uint)b + 168), (float*)((uint)b + 172), (float*)((uint)b + 176));
        }
    }
    internal unsafe static void CameraUpdateManualMode(CCameraInstance* b)
    {
        // This overwrites the value CameraSetManualMode stored at 180, so the viewer's reported
        // mode replaces any local setting made while flag 147 was clear.
        if (*(sbyte*)((uint)b + 146) != 0 && *(sbyte*)((uint)b + 145) != 0){
            *(bool*)((uint)b + 180) = Module1.LiveViewerGetManualMode(*(CVstLiveViewer**)((uint)b + 68));
        }
    }
    internal unsafe static void CameraUpdateCameraStatus(CCameraInstance* b)
    {
        if (*(sbyte*)((uint)b + 146) != 0 && *(sbyte*)((uint)b + 145) != 0){
            // Writes into offsets 182 and 184. CameraGetCameraStatus later reads these as the
            // current status.
            Module1.LiveViewerGetCameraStatus(*(CVstLiveViewer**)((uint)b + 68), (stCameraStatus*)((uint)b + 182));
        }
    }
    /// <summary>
    /// Every ConfigClient wrapper checks the flag at offset 4 first. When it is zero, nothing is
    /// forwarded, and the wrapper returns false, 0, or does nothing. A false result can therefore
    /// mean either "not initialised" or "operation failed".
    /// </summary>
    internal unsafe static void ConfigClientClear(CConfigClientSystem* b)
    {
        // The handle at offset 8 is read as a 32-bit int on every call, so a wrapper always uses
        // whatever handle is stored there at that moment.
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSClear(*(int*)((uint)b + 8));
        }
    }
    internal unsafe static void ConfigClientSetFilename(CConfigClientSystem* b, sbyte* pFilename)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSSetFilename(*(int*)((uint)b + 8), pFilename);
        }
    }
    internal unsafe static void ConfigClientSetFilenameFromInstalledPath(CConfigClientSystem* b, sbyte* pInstalledPath)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSSetFilenameFromInstalledPath(*(int*)((uint)b + 8), pInstalledPath);
        }
    }
    internal unsafe static void ConfigClientSetCurrentUser(CConfigClientSystem* b, sbyte* pUsername)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSSetCurrentUser(*(int*)((uint)b + 8), pUsername);
        }
    }
    /// <summary>
    /// When the flag is clear the result is false, which the caller cannot tell apart from a failed
    /// VCLSSave.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientSave(CConfigClientSystem* b)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSSave(*(int*)((uint)b + 8));
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientLoad(CConfigClientSystem* b)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSLoad(*(int*)((uint)b + 8));
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientClearServers(CConfigClientSystem* b)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSClearServers(*(int*)((uint)b + 8));
        return flag2;
    }
    internal unsafe static void ConfigClientAddServer(CConfigClientSystem* b, stCCfgFileServer* pServer)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSAddServer(*(int*)((uint)b + 8), pServer);
        }
    }
    /// <summary>
    /// A result of 0 on an uninitialised object makes a loop from 0 to count minus 1 run zero
    /// times, so callers need no separate check.
    /// </summary>
    internal unsafe static int ConfigClientGetServerCount(CConfigClientSystem* b)
    {
        bool flag;
        int num;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return 0;
        }
        num = Module1.VCLSGetServerCount(*(int*)((uint)b + 8));
        return num;
    }
    /// <summary>
    /// When the flag is clear, pServer is never passed on and so is not written by this path. A
    /// caller must not read it after a false result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientGetServer(CConfigClientSystem* b, int nServerNo, stCCfgFileServer* pServer)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSGetServer(*(int*)((uint)b + 8), nServerNo, pServer);
        return flag2;
    }
    /// <summary>
    /// The server index goes to VCLSDeleteServer unchecked. The range rules are set by that
    /// function.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientDeleteServer(CConfigClientSystem* b, int nServerNo)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSDeleteServer(*(int*)((uint)b + 8), nServerNo);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientSetServer(CConfigClientSystem* b, int nServerNo, stCCfgFileServer* pServer)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSSetServer(*(int*)((uint)b + 8), nServerNo, pServer);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientClearGroups(CConfigClientSystem* b)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSClearGroups(*(int*)((uint)b + 8));
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientAddGroup(CConfigClientSystem* b, stCCfgFileGroup* pGroup)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSAddGroup(*(int*)((uint)b + 8), pGroup);
        return flag2;
    }
    /// <summary>
    /// The group count follows the server count pattern: 0 when uninitialised, otherwise
    /// VCLSGetGroupCount's value unchanged.
    /// </summary>
    internal unsafe static int ConfigClientGetGroupCount(CConfigClientSystem* b)
    {
        bool flag;
        int num;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return 0;
        }
        num = Module1.VCLSGetGroupCount(*(int*)((uint)b + 8));
        return num;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientGetGroup(CConfigClientSystem* b, int nIndex, stCCfgFileGroup* pGroup)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSGetGroup(*(int*)((uint)b + 8), nIndex, pGroup);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientDeleteGroup(CConfigClientSystem* b, int nIndex)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSDeleteGroup(*(int*)((uint)b + 8), nIndex);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientSetGroup(CConfigClientSystem* b, int nIndex, stCCfgFileGroup* pGroup)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSSetGroup(*(int*)((uint)b + 8), nIndex, pGroup);
        return flag2;
    }
    /// <summary>
    /// nGroup is an index the caller takes from the group functions above. It is forwarded without
    /// a range check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientAddGroupServer(CConfigClientSystem* b, int nGroup, stCCfgFileGroupServer* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSAddGroupServer(*(int*)((uint)b + 8), nGroup, pElement);
        return flag2;
    }
    internal unsafe static int ConfigClientGetGroupServerCount(CConfigClientSystem* b, int nGroup)
    {
        bool flag;
        int num;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return 0;
        }
        num = Module1.VCLSGetGroupServerCount(*(int*)((uint)b + 8), nGroup);
        return num;
    }
    /// <summary>
    /// This is a void wrapper, so the caller cannot tell a skipped clear from a completed one.
    /// </summary>
    internal unsafe static void ConfigClientClearGroupServerList(CConfigClientSystem* b, int nGroup)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSClearGroupServerList(*(int*)((uint)b + 8), nGroup);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientGetGroupServerAt(CConfigClientSystem* b, int nGroup, int nPos, stCCfgFileGroupServer* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSGetGroupServerAt(*(int*)((uint)b + 8), nGroup, nPos, pElement);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReplaceGroupServerAt(CConfigClientSystem* b, int nGroup, int nPos, stCCfgFileGroupServer* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReplaceGroupServerAt(*(int*)((uint)b + 8), nGroup, nPos, pElement);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientRemoveGroupServerAt(CConfigClientSystem* b, int nGroup, int nPos)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSRemoveGroupServerAt(*(int*)((uint)b + 8), nGroup, nPos);
        return flag2;
    }
    /// <summary>
    /// Both positions are forwarded as given. Equal or out-of-range positions are left to
    /// VCLSSwapGroupServer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientSwapGroupServer(CConfigClientSystem* b, int nGroup, int nPos1, int nPos2)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSSwapGroupServer(*(int*)((uint)b + 8), nGroup, nPos1, nPos2);
        return flag2;
    }
    /// <summary>
    /// The camera list functions of a group mirror the server list functions one for one: add,
    /// count, clear, get, replace, remove and swap.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientAddGroupCamera(CConfigClientSystem* b, int nGroup, stCCfgFileGroupCamera* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSAddGroupCamera(*(int*)((uint)b + 8), nGroup, pElement);
        return flag2;
    }
    internal unsafe static int ConfigClientGetGroupCameraCount(CConfigClientSystem* b, int nGroup)
    {
        bool flag;
        int num;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return 0;
        }
        num = Module1.VCLSGetGroupCameraCount(*(int*)((uint)b + 8), nGroup);
        return num;
    }
    internal unsafe static void ConfigClientClearGroupCameraList(CConfigClientSystem* b, int nGroup)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSClearGroupCameraList(*(int*)((uint)b + 8), nGroup);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientGetGroupCameraAt(CConfigClientSystem* b, int nGroup, int nPos, stCCfgFileGroupCamera* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSGetGroupCameraAt(*(int*)((uint)b + 8), nGroup, nPos, pElement);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReplaceGroupCameraAt(CConfigClientSystem* b, int nGroup, int nPos, stCCfgFileGroupCamera* pElement)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReplaceGroupCameraAt(*(int*)((uint)b + 8), nGroup, nPos, pElement);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientRemoveGroupCameraAt(CConfigClientSystem* b, int nGroup, int nPos)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSRemoveGroupCameraAt(*(int*)((uint)b + 8), nGroup, nPos);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientSwapGroupCamera(CConfigClientSystem* b, int nGroup, int nPos1, int nPos2)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSSwapGroupCamera(*(int*)((uint)b + 8), nGroup, nPos1, nPos2);
        return flag2;
    }
    /// <summary>
    /// The buffer and its size are forwarded together. When the flag is clear, the buffer is left
    /// exactly as the caller passed it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadCurrentVersion(CConfigClientSystem* b, sbyte* pBuffer, int nBufferSize)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadCurrentVersion(*(int*)((uint)b + 8), pBuffer, nBufferSize);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadInstalledPath(CConfigClientSystem* b, sbyte* pBuffer, int nBufferSize)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadInstalledPath(*(int*)((uint)b + 8), pBuffer, nBufferSize);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadServerPort(CConfigClientSystem* b, int* nTcpPort)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadServerPort(*(int*)((uint)b + 8), nTcpPort);
        return flag2;
    }
    /// <summary>
    /// The four output pointers are written only by VCLSReadAutoLogon. On an uninitialised object
    /// they keep whatever the caller put in them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadAutoLogon(CConfigClientSystem* b, bool* bAutoLogonEnabled, int* nAutoLogonServer, sbyte* pAutoLogonName, 
            sbyte* pAutoLogonPassword)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadAutoLogon(*(int*)((uint)b + 8), bAutoLogonEnabled, nAutoLogonServer, pAutoLogonName, pAutoLogonPassword);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadLocalMode(CConfigClientSystem* b, bool* bLocalOrRemoteMode)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadLocalMode(*(int*)((uint)b + 8), bLocalOrRemoteMode);
        return flag2;
    }
    /// <summary>
    /// This is the client form of the window position write. CFormPositionManager reaches it
    /// through Module1.ConfigWriteLastWindowPosition with the state, rectangle, view mode and
    /// camera index.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientWriteLastWindowPosition(CConfigClientSystem* b, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, 
            int nSelectedCam)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSWriteLastWindowPosition(*(int*)((uint)b + 8), nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
        return flag2;
    }
    /// <summary>
    /// A false result here makes CFormPositionManager.RestoreWindowPositionning return early,
    /// leaving the form and the view mode and camera values unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadLastWindowPosition(CConfigClientSystem* b, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, int* nSelectedCam)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadLastWindowPosition(*(int*)((uint)b + 8), nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadSaveVideoPath(CConfigClientSystem* b, sbyte* pBuffer, int nBufferSize)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadSaveVideoPath(*(int*)((uint)b + 8), pBuffer, nBufferSize);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientWriteSaveVideoPath(CConfigClientSystem* b, sbyte* pBuffer)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSWriteSaveVideoPath(*(int*)((uint)b + 8), pBuffer);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientReadSaveImagePath(CConfigClientSystem* b, sbyte* pBuffer, int nBufferSize)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSReadSaveImagePath(*(int*)((uint)b + 8), pBuffer, nBufferSize);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientWriteSaveImagePath(CConfigClientSystem* b, sbyte* pBuffer)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSWriteSaveImagePath(*(int*)((uint)b + 8), pBuffer);
        return flag2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientCopyConfigTo(CConfigClientSystem* b, CConfigClientSystem* pDest)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        // Only the source object's flag is checked. pDest's handle at offset 8 is used as is.
        flag2 = Module1.VCLSCopyConfigTo(*(int*)((uint)b + 8), *(int*)((uint)pDest + 8));
        return flag2;
    }
    /// <summary>
    /// An uninitialised object reports false, the same result as a configuration that simply has
    /// always-on-top turned off.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigClientGetAlwaysOnTop(CConfigClientSystem* b)
    {
        bool flag;
        bool flag2;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return false;
        }
        flag2 = Module1.VCLSGetAlwaysOnTop(*(int*)((uint)b + 8));
        return flag2;
    }
    /// <summary>
    /// 0 stands both for an uninitialised object and for whatever mode VCLSGetInterfaceMode reports
    /// as 0.
    /// </summary>
    internal unsafe static int ConfigClientGetInterfaceMode(CConfigClientSystem* b)
    {
        bool flag;
        int num;
        flag = *(sbyte*)((uint)b + 4) == 0;
        if (flag){
            return 0;
        }
        num = Module1.VCLSGetInterfaceMode(*(int*)((uint)b + 8));
        return num;
    }
    /// <summary>
    /// Like the other void setters, this does nothing while the flag at offset 4 is clear, and
    /// gives no sign that it did nothing.
    /// </summary>
    internal unsafe static void ConfigClientSetAlwaysOnTop(CConfigClientSystem* b, [MarshalAs(UnmanagedType.U1)] bool bAlwaysOnTop)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSSetAlwaysOnTop(*(int*)((uint)b + 8), bAlwaysOnTop);
        }
    }
    internal unsafe static void ConfigClientSetInterfaceMode(CConfigClientSystem* b, int nMode)
    {
        if (*(sbyte*)((uint)b + 4) != 0){
            Module1.VCLSSetInterfaceMode(*(int*)((uint)b + 8), nMode);
        }
    }
    /// <summary>
    /// The base class keeps no window position, so reads and writes always report failure.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigBaseReadLastWindowPosition(CConfigSystemBase* b, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, 
            int* nSelectedCam)
    {
        // No output is written. Through the base configuration, the window restore therefore keeps
        // the form where it is.
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConfigBaseWriteLastWindowPosition(CConfigSystemBase* b, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, 
            int nSelectedCam)
    {
        // Always false. SaveWindowPositionning ignores the result, so saving through the base
        // configuration has no effect.
        return false;
    }
    /// <summary>
    /// Sets the flags at offsets 1567 and 1566. ConnectionManagerStop clears only 1566.
    /// </summary>
    internal unsafe static void ConnectionManagerStart(CConnectionManager* b)
    {
        *(sbyte*)((uint)b + 1567) = 1;
        *(sbyte*)((uint)b + 1566) = 1;
    }
    /// <summary>
    /// Only 1566 is cleared. 1567 keeps the value left by ConnectionManagerStart or Disconnect.
    /// </summary>
    internal unsafe static void ConnectionManagerStop(CConnectionManager* b)
    {
        *(sbyte*)((uint)b + 1566) = 0;
    }
    /// <summary>
    /// The pointer is stored as a 32-bit int at offset 8. No function shown here reads it back.
    /// </summary>
    internal unsafe static void ConnectionManagerSetServerInstance(CConnectionManager* b, CServerInstance* pServerInstance)
    {
        *(int*)((uint)b + 8) = (int)pServerInstance;
    }
    /// <summary>
    /// Connect and Disconnect pass the pointer at offset 4 to SetStatus, so it must be set before
    /// either of them is called.
    /// </summary>
    internal unsafe static void ConnectionManagerSetStatusManager(CConnectionManager* b, CStatusManager* pStatusManager)
    {
        *(int*)((uint)b + 4) = (int)pStatusManager;
    }
    /// <summary>
    /// Copies 776 bytes, which is the connection info size used by every copy here. The secondary
    /// info lives at offset 788, just after the primary block, which starts at 12 (12 + 776 = 788).
    /// </summary>
    internal unsafe static void ConnectionManagerSetSecondaryConnectionInfo(CConnectionManager* b, [MarshalAs(UnmanagedType.U1)] bool bEnabled, stConnectionInfo* pConnectionInfo)
    {
        *(bool*)((uint)b + 1564) = bEnabled;
        // The enable flag is written first, and the copy does not depend on it, so the secondary
        // info is stored even when bEnabled is false.
        Module1.memcpy((void*)((uint)b + 788), pConnectionInfo, 776);
    }
    internal unsafe static void ConnectionManagerSetConnectionInfo(CConnectionManager* b, stConnectionInfo* pConnectionInfo)
    {
        // This overwrites the whole primary block at 12 to 787, leaving the secondary block at 788
        // untouched.
        Module1.memcpy((void*)((uint)b + 12), pConnectionInfo, 776);
    }
    internal unsafe static void ConnectionManagerGetConnectionInfo(CConnectionManager* b, stConnectionInfo* pConnectionInfo)
    {
        // The output must have room for all 776 bytes, because the full block is copied out.
        Module1.memcpy(pConnectionInfo, (void*)((uint)b + 12), 776);
    }
    /// <summary>
    /// The status is set first, then the flags are reset. The flag at 1568 is set last, after the
    /// reconnect mode at 1572, so it is written only once the other fields are in place.
    /// </summary>
    internal unsafe static void ConnectionManagerConnect(CConnectionManager* b, int nAutoReconnectMode)
    {
        // Status 1 is reported before any flag changes, with false as the third argument, the same
        // as in Disconnect.
        Module1.SetStatus(*(CStatusManager**)((uint)b + 4), 1, false);
        *(sbyte*)((uint)b + 1569) = 0;
        *(sbyte*)((uint)b + 1567) = 0;
        *(int*)((uint)b + 1572) = nAutoReconnectMode;
        *(sbyte*)((uint)b + 1576) = 0;
        *(sbyte*)((uint)b + 1568) = 1;
    }
    /// <summary>
    /// Reverses Connect. It sets status 3, zeros the reconnect mode so no automatic reconnect
    /// follows, clears 1568, and sets 1567 back to 1.
    /// </summary>
    internal unsafe static void ConnectionManagerDisconnect(CConnectionManager* b)
    {
        // Status 3 is reported first. The fields are then cleared in the reverse order of Connect,
        // with 1567 restored to 1 last.
        Module1.SetStatus(*(CStatusManager**)((uint)b + 4), 3, false);
        *(int*)((uint)b + 1572) = 0;
        *(sbyte*)((uint)b + 1576) = 0;
        *(sbyte*)((uint)b + 1569) = 0;
        *(sbyte*)((uint)b + 1568) = 0;
        *(sbyte*)((uint)b + 1567) = 1;
    }
}

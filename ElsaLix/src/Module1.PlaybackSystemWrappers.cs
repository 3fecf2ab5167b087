/*
 * Guards every call into the native playback viewer functions (named VPV…) and system connection
 * functions (named VSC…) with the isInstanced flag of the wrapper struct passed by pointer. When
 * the flag is zero, the method returns a fixed fallback instead of calling native code. Otherwise
 * it forwards its arguments unchanged, with the struct's nInstance as the first argument. Playback
 * methods take a CVstPlaybackViewer* and system methods take a CVstSystemConnectionWrapper*; the
 * two groups share only this pattern. Nothing here sets isInstanced or nInstance, so the state
 * read on each call is kept elsewhere. Fallbacks vary by method: -1, 0, 1, false, an empty name,
 * or no action for void methods.
 */
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// The viewer pointer is dereferenced before anything else, so it must point to a live
    /// CVstPlaybackViewer; only isInstanced equal to zero counts as uninstanced, and any other
    /// value takes the forwarding branch. MarshalAs(U1) on bLocalServer marshals the bool as one
    /// byte. Address, username and password pointers pass through without a copy or length check.
    /// </summary>
    internal static unsafe void PlaybackSetConnectionInfo(CVstPlaybackViewer* viewer, [MarshalAs(UnmanagedType.U1)] bool bLocalServer, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        // For an uninstanced viewer the connection settings are dropped silently, and the void
        // return leaves the caller no sign of it.
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVSetConnectionInfo((*viewer).nInstance, bLocalServer, pAddress, nPort, nCamNo, pUsername, pPassword);
        }
    }

    /// <summary>
    /// Returns -1 for an uninstanced viewer, otherwise whatever VPVOpen returns, so a -1 result can
    /// come from either branch.
    /// </summary>
    internal static unsafe int PlaybackOpen(CVstPlaybackViewer* viewer)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VPVOpen((*viewer).nInstance);
        }

        return retVal;
    }

    internal static unsafe void PlaybackClose(CVstPlaybackViewer* viewer)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVClose((*viewer).nInstance);
        }
    }

    /// <summary>
    /// The return attribute marshals the bool as one byte. The fallback false looks the same as a
    /// not-connected answer from native code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PlaybackIsConnected(CVstPlaybackViewer* viewer)
    {
        bool retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VPVbIsConnected((*viewer).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// On the fallback path pServerInfo is never written, so the struct should only be read after a
    /// true result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PlaybackGetServerInfo(CVstPlaybackViewer* viewer, stServerInfo* pServerInfo)
    {
        bool retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VPVGetServerInfo((*viewer).nInstance, pServerInfo);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1 here, while SystemGetCameraType uses 0 for the same case, so callers that handle
    /// both must not assume one shared sentinel.
    /// </summary>
    internal static unsafe int PlaybackGetCameraType(CVstPlaybackViewer* viewer)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VPVGetCameraType((*viewer).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// This is the only playback method that writes an output buffer when uninstanced. It stores
    /// one zero byte so pCameraName reads as an empty C string. That write ignores nDim, so
    /// pCameraName must point to at least one writable byte even when nDim is 0; nDim is only used
    /// by the native branch.
    /// </summary>
    internal static unsafe void PlaybackGetCameraName(CVstPlaybackViewer* viewer, sbyte* pCameraName, int nDim)
    {
        if ((*viewer).isInstanced == 0)
        {
            *pCameraName = 0;
        }
        else
        {
            VPVGetCameraName((*viewer).nInstance, pCameraName, nDim);
        }
    }

    /// <summary>
    /// nCommand and nSpeed go to native code without any range or value check here, and there is no
    /// result to report whether the command was taken.
    /// </summary>
    internal static unsafe void PlaybackNavigate(CVstPlaybackViewer* viewer, int nCommand, int nSpeed)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVPlaybackNavigate((*viewer).nInstance, nCommand, nSpeed);
        }
    }

    /// <summary>
    /// The 64-bit time value is forwarded as is; no conversion or range check happens in this
    /// wrapper.
    /// </summary>
    internal static unsafe void PlaybackSeekAbsolute(CVstPlaybackViewer* viewer, long nUtcTime)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVPlaybackAbsolute((*viewer).nInstance, nUtcTime);
        }
    }

    /// <summary>
    /// Each sync method is guarded on its own, so starting sync on an uninstanced viewer and then
    /// setting its time both do nothing rather than fail.
    /// </summary>
    internal static unsafe void PlaybackSyncStart(CVstPlaybackViewer* viewer, long nUtcTime)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVSyncStart((*viewer).nInstance, nUtcTime);
        }
    }

    /// <summary>
    /// Stops sync only on an instanced viewer; otherwise this is a no-op.
    /// </summary>
    internal static unsafe void PlaybackSyncStop(CVstPlaybackViewer* viewer)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVSyncStop((*viewer).nInstance);
        }
    }

    /// <summary>
    /// Forwards the 64-bit time unchanged; no action when uninstanced.
    /// </summary>
    internal static unsafe void PlaybackSetSyncTime(CVstPlaybackViewer* viewer, long nUtcTime)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVSetSyncTime((*viewer).nInstance, nUtcTime);
        }
    }

    /// <summary>
    /// The log-file family falls back to 1 rather than -1 as other int methods do. pFileName and
    /// nDim go to native code only; on the fallback path the buffer keeps its previous contents.
    /// bCancelIfTooBig is marshalled as one byte.
    /// </summary>
    internal static unsafe int PlaybackRequestLogFile(CVstPlaybackViewer* viewer, long nUtcTime, sbyte* pFileName, int nDim, [MarshalAs(UnmanagedType.U1)] bool bCancelIfTooBig)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = 1;
        }
        else
        {
            retVal = VPVRequestLogFile((*viewer).nInstance, nUtcTime, pFileName, nDim, bCancelIfTooBig);
        }

        return retVal;
    }

    /// <summary>
    /// When uninstanced, nProgressPercent is never written, so a caller polling progress sees
    /// whatever value it stored there before the call, next to a result of 1.
    /// </summary>
    internal static unsafe int PlaybackRequestLogFileBegin(CVstPlaybackViewer* viewer, long nUtcTime, int* nProgressPercent)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = 1;
        }
        else
        {
            retVal = VPVRequestLogFileBegin((*viewer).nInstance, nUtcTime, nProgressPercent);
        }

        return retVal;
    }

    /// <summary>
    /// Same guard and fallback 1 as the begin step. Each step checks isInstanced again, so a viewer
    /// that loses its instance between steps gets 1 from the remaining steps.
    /// </summary>
    internal static unsafe int PlaybackRequestLogFileContinue(CVstPlaybackViewer* viewer, int* nProgressPercent)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = 1;
        }
        else
        {
            retVal = VPVRequestLogFileContinue((*viewer).nInstance, nProgressPercent);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 1 with the file name buffer left untouched; the buffer holds a native answer only
    /// when the forwarding branch ran.
    /// </summary>
    internal static unsafe int PlaybackRequestLogFileDone(CVstPlaybackViewer* viewer, sbyte* pFileName, int nDim)
    {
        int retVal;
        if ((*viewer).isInstanced == 0)
        {
            retVal = 1;
        }
        else
        {
            retVal = VPVRequestLogFileDone((*viewer).nInstance, pFileName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// Forwards the time range, file name, the two one-byte bools, quality and resolution in that
    /// order. No check here that the start comes before the stop or that quality and resolution are
    /// in range. An uninstanced viewer exports nothing, with no return value to say so.
    /// </summary>
    internal static unsafe void PlaybackExportStart(CVstPlaybackViewer* viewer, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [MarshalAs(UnmanagedType.U1)] bool bExportDetectionBoxes, [MarshalAs(UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVExportStart((*viewer).nInstance, nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution);
        }
    }

    /// <summary>
    /// Stops an export only for an instanced viewer; otherwise returns without effect.
    /// </summary>
    internal static unsafe void PlaybackExportStop(CVstPlaybackViewer* viewer)
    {
        if ((*viewer).isInstanced == 0)
        {
            return;
        }
        else
        {
            VPVExportStop((*viewer).nInstance);
        }
    }

    /// <summary>
    /// The system connection variant has no camera number but takes two extra one-byte bools for
    /// connect-event logging and notifications. The connection pointer is dereferenced first and
    /// must be valid. When uninstanced, the settings are discarded silently.
    /// </summary>
    internal static unsafe void SystemSetConnectionInfo(CVstSystemConnectionWrapper* connection, [MarshalAs(UnmanagedType.U1)] bool bLocalServer, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, [MarshalAs(UnmanagedType.U1)] bool bLogConnectEvent, [MarshalAs(UnmanagedType.U1)] bool bReceiveNotifications)
    {
        if ((*connection).isInstanced == 0)
        {
            return;
        }
        else
        {
            VSCSetConnectionInfo((*connection).nInstance, bLocalServer, pAddress, nPort, pUsername, pPassword, bLogConnectEvent, bReceiveNotifications);
        }
    }

    /// <summary>
    /// All output pointers, including both bool* and int* and the three sized buffers, are written
    /// only by native code. When uninstanced, they keep their prior contents and the void return
    /// gives no hint, so callers reading them afterwards should initialise them first.
    /// </summary>
    internal static unsafe void SystemGetConnectionInfo(CVstSystemConnectionWrapper* connection, bool* bLocalServer, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
    {
        if ((*connection).isInstanced == 0)
        {
            return;
        }
        else
        {
            VSCGetConnectionInfo((*connection).nInstance, bLocalServer, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
        }
    }

    /// <summary>
    /// Fallback -1, matching PlaybackOpen.
    /// </summary>
    internal static unsafe int SystemOpen(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCOpen((*connection).nInstance);
        }

        return retVal;
    }

    internal static unsafe void SystemClose(CVstSystemConnectionWrapper* connection)
    {
        if ((*connection).isInstanced == 0)
        {
            return;
        }
        else
        {
            VSCClose((*connection).nInstance);
        }
    }

    /// <summary>
    /// One-byte bool return; false covers both an uninstanced wrapper and a native not-connected
    /// answer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemIsConnected(CVstSystemConnectionWrapper* connection)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCbIsConnected((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0, so a loop from 0 to the count runs zero times on an uninstanced connection and
    /// no per-camera calls are made.
    /// </summary>
    internal static unsafe int SystemGetCameraCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCameraCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// On false, none of the name, enabled, absolute, type or preset outputs is written, so their
    /// values are only meaningful after true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCamera(CVstSystemConnectionWrapper* connection, int nCamNo, sbyte* pName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCamera((*connection).nInstance, nCamNo, pName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0 here, unlike the -1 of PlaybackGetCameraType; nCamNo is forwarded unchecked.
    /// </summary>
    internal static unsafe int SystemGetCameraType(CVstSystemConnectionWrapper* connection, int nCamNo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCameraType((*connection).nInstance, nCamNo);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1, which a caller can tell apart from a valid non-negative camera number.
    /// </summary>
    internal static unsafe int SystemGetLastEnabledCamera(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCGetLastEnabledCamera((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Returns 0 when uninstanced, so any bit tested against this value reads as clear.
    /// </summary>
    internal static unsafe uint SystemGetGlobalPermissions(CVstSystemConnectionWrapper* connection)
    {
        uint retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetGlobalPermissions((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Same zero fallback per camera; nCamNo is passed through without a range check.
    /// </summary>
    internal static unsafe uint SystemGetCameraPermissions(CVstSystemConnectionWrapper* connection, int nCamNo)
    {
        uint retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCameraPermissions((*connection).nInstance, nCamNo);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0, so a preset loop over this count makes no SystemGetPreset calls for an
    /// uninstanced connection.
    /// </summary>
    internal static unsafe int SystemGetPresetCount(CVstSystemConnectionWrapper* connection, int nCamNo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetPresetCount((*connection).nInstance, nCamNo);
        }

        return retVal;
    }

    /// <summary>
    /// The preset name buffer is written only on the native branch; false on the fallback path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetPreset(CVstSystemConnectionWrapper* connection, int nCamNo, int nPresetNo, sbyte* pPresetName, int nDim)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetPreset((*connection).nInstance, nCamNo, nPresetNo, pPresetName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// Alarm counts fall back to -1, unlike the 0 used for camera and preset counts. A loop from 0
    /// to the count still runs zero times, but arithmetic such as count minus one gives -2.
    /// </summary>
    internal static unsafe int SystemGetAlarmInputCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCGetAlarmInputCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Same -1 fallback as the input count.
    /// </summary>
    internal static unsafe int SystemGetAlarmOutputCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCGetAlarmOutputCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1; nOutputNo is not validated against the output count here.
    /// </summary>
    internal static unsafe int SystemGetAlarmOutputType(CVstSystemConnectionWrapper* connection, int nOutputNo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCGetAlarmOutputType((*connection).nInstance, nOutputNo);
        }

        return retVal;
    }

    /// <summary>
    /// The name buffer is left untouched on false; nInputNo is forwarded unchecked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetAlarmInputName(CVstSystemConnectionWrapper* connection, int nInputNo, sbyte* pInputName, int nDim)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetAlarmInputName((*connection).nInstance, nInputNo, pInputName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// Same pattern as the input-name getter, for outputs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetAlarmOutputName(CVstSystemConnectionWrapper* connection, int nOutputNo, sbyte* pOutputName, int nDim)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetAlarmOutputName((*connection).nInstance, nOutputNo, pOutputName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// The pin number, pin type and one-byte state are forwarded unchanged; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemSetAlarmPinState(CVstSystemConnectionWrapper* connection, int nAlarmPinNo, int nAlarmPinType, [MarshalAs(UnmanagedType.U1)] bool bState)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCSetAlarmPinState((*connection).nInstance, nAlarmPinNo, nAlarmPinType, bState);
        }

        return retVal;
    }

    /// <summary>
    /// On false, none of the four uint outputs is written; the low and high values for outputs and
    /// inputs are filled only by native code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetAlarmPinStates(CVstSystemConnectionWrapper* connection, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetAlarmPinStates((*connection).nInstance, nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        return retVal;
    }

    /// <summary>
    /// bEnable and the result are both marshalled as one byte; false when uninstanced.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemEnableBandwidthTransmission(CVstSystemConnectionWrapper* connection, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCEnableBandwidthTransmission((*connection).nInstance, bEnable);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0, which looks the same as a native zero reading.
    /// </summary>
    internal static unsafe uint SystemGetServerBandwidth(CVstSystemConnectionWrapper* connection)
    {
        uint retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetServerBandwidth((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// pBandwidthInfo is filled only on the native branch; check for true before reading it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCameraBandwidth(CVstSystemConnectionWrapper* connection, int nCamNo, stBandwidthInfo* pBandwidthInfo)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCameraBandwidth((*connection).nInstance, nCamNo, pBandwidthInfo);
        }

        return retVal;
    }

    /// <summary>
    /// Returns false without touching pNotificationEvent when uninstanced, so a loop that drains
    /// notifications until false ends on its first call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetLastNotification(CVstSystemConnectionWrapper* connection, stNotificationEvent* pNotificationEvent)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetLastNotification((*connection).nInstance, pNotificationEvent);
        }

        return retVal;
    }

    /// <summary>
    /// Same stServerInfo target as PlaybackGetServerInfo, but this method returns an int with
    /// fallback -1 instead of a bool.
    /// </summary>
    internal static unsafe int SystemRequestServerInfo(CVstSystemConnectionWrapper* connection, stServerInfo* pServerInfo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestServerInfo((*connection).nInstance, pServerInfo);
        }

        return retVal;
    }

    /// <summary>
    /// The version buffer and nDim go only to native code; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemRequestServerDetails(CVstSystemConnectionWrapper* connection, sbyte* pCamPackVersion, int nDim)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestServerDetails((*connection).nInstance, pCamPackVersion, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// Both the license and registration structs are written only on the native branch.
    /// </summary>
    internal static unsafe int SystemRequestLicenseInfo(CVstSystemConnectionWrapper* connection, stLicenseInfo* pLicenseInfo, stRegInfo* pRegInfo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestLicenseInfo((*connection).nInstance, pLicenseInfo, pRegInfo);
        }

        return retVal;
    }

    /// <summary>
    /// pActivationCode is passed in, and pRemovalCode with its size is passed for native output.
    /// The wrapper copies or checks neither buffer.
    /// </summary>
    internal static unsafe int SystemRequestLicenseUpdate(CVstSystemConnectionWrapper* connection, int nUpdateType, sbyte* pActivationCode, sbyte* pRemovalCode, int nRemovalCodeDim)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestLicenseUpdate((*connection).nInstance, nUpdateType, pActivationCode, pRemovalCode, nRemovalCodeDim);
        }

        return retVal;
    }

    /// <summary>
    /// The three string pointers pass through in order; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemRequestActivateByPhone(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestActivateByPhone((*connection).nInstance, pCertificateCode, pActivationCode1, pActivationCode2);
        }

        return retVal;
    }

    /// <summary>
    /// Thirteen sbyte* strings follow the certificate code and one-byte bool, all the same type.
    /// The compiler cannot catch two swapped arguments, so any change must keep this order matching
    /// VSCRequestActivateOnline.
    /// </summary>
    internal static unsafe int SystemRequestActivateOnline(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode, [MarshalAs(UnmanagedType.U1)] bool bUpdateRegistration, sbyte* pFirstName, sbyte* pLastName, sbyte* pEmail, sbyte* pCompany, sbyte* pPhoneNumber, sbyte* pAddress, sbyte* pCity, sbyte* pCountry, sbyte* pState, sbyte* pZipCode, sbyte* pPurchasedFrom)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestActivateOnline((*connection).nInstance, pCertificateCode, bUpdateRegistration, pFirstName, pLastName, pEmail, pCompany, pPhoneNumber, pAddress, pCity, pCountry, pState, pZipCode, pPurchasedFrom);
        }

        return retVal;
    }

    /// <summary>
    /// The confirmation code buffer and its size go to native code; on the -1 fallback the buffer
    /// is left as it was.
    /// </summary>
    internal static unsafe int SystemRequestRemoveByPhone(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2, sbyte* pConfirmationCode, int nConfirmationCodeDim)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestRemoveByPhone((*connection).nInstance, pCertificateCode, pActivationCode1, pActivationCode2, pConfirmationCode, nConfirmationCodeDim);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1; only the certificate code is forwarded.
    /// </summary>
    internal static unsafe int SystemRequestRemoveOnline(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestRemoveOnline((*connection).nInstance, pCertificateCode);
        }

        return retVal;
    }

    /// <summary>
    /// pSupportedRecordRes is filled only by native code; nCamNo is unchecked.
    /// </summary>
    internal static unsafe int SystemRequestSupportedRecordRes(CVstSystemConnectionWrapper* connection, int nCamNo, stSupportedRecordRes* pSupportedRecordRes)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestSupportedRecordRes((*connection).nInstance, nCamNo, pSupportedRecordRes);
        }

        return retVal;
    }

    /// <summary>
    /// The first and next certificate calls share the same arguments and fallback. On -1, neither
    /// the code buffer nor pCounters is written, so a first-then-next loop stops at once for an
    /// uninstanced connection.
    /// </summary>
    internal static unsafe int SystemRequestFirstCertificate(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode, int nDim, int* pCounters)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestFirstCertificate((*connection).nInstance, pCertificateCode, nDim, pCounters);
        }

        return retVal;
    }

    /// <summary>
    /// Same guard as the first-certificate call; the buffer and counters are untouched on -1.
    /// </summary>
    internal static unsafe int SystemRequestNextCertificate(CVstSystemConnectionWrapper* connection, sbyte* pCertificateCode, int nDim, int* pCounters)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestNextCertificate((*connection).nInstance, pCertificateCode, nDim, pCounters);
        }

        return retVal;
    }

    /// <summary>
    /// bWizardMode goes through as one byte; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemRequestCfgAccess(CVstSystemConnectionWrapper* connection, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestCfgAccess((*connection).nInstance, bWizardMode);
        }

        return retVal;
    }

    /// <summary>
    /// Same shape as SystemRequestCfgAccess, calling the separate native force variant.
    /// </summary>
    internal static unsafe int SystemRequestCfgAccessForce(CVstSystemConnectionWrapper* connection, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestCfgAccessForce((*connection).nInstance, bWizardMode);
        }

        return retVal;
    }

    /// <summary>
    /// Releasing access on an uninstanced connection returns -1 and calls nothing.
    /// </summary>
    internal static unsafe int SystemReleaseCfgAccess(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCReleaseCfgAccess((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1; no arguments besides the handle.
    /// </summary>
    internal static unsafe int SystemRequestCfgFull(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestCfgFull((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// The file name buffer is written only on the native branch; false otherwise.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgFile(CVstSystemConnectionWrapper* connection, sbyte* pConfigFileName, int nDim)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgFile((*connection).nInstance, pConfigFileName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// The configuration counts below all fall back to 0 and their getters to false, so index loops
    /// over brands, calibrations, protocols or video sources make no calls when uninstanced.
    /// </summary>
    internal static unsafe int SystemGetCfgBrandCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCfgBrandCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// The brand name and bNetworkCam are written only by native code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgBrand(CVstSystemConnectionWrapper* connection, int nIndex, sbyte* pBrandName, int nDim, bool* bNetworkCam)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgBrand((*connection).nInstance, nIndex, pBrandName, nDim, bNetworkCam);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0, as for the other configuration counts.
    /// </summary>
    internal static unsafe int SystemGetCfgCalibrationCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCfgCalibrationCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// Eight outputs, including a short* tilt value and pProtocolArray, are filled only by native
    /// code. This wrapper does not check that pProtocolArray has room for the protocol count.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgCalibration(CVstSystemConnectionWrapper* connection, int nIndex, sbyte* pCalibrationName, int nDim, int* nFlags, short* nTiltCorrection, int* nBrand, int* nProtocolCount, int* pProtocolArray)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgCalibration((*connection).nInstance, nIndex, pCalibrationName, nDim, nFlags, nTiltCorrection, nBrand, nProtocolCount, pProtocolArray);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0.
    /// </summary>
    internal static unsafe int SystemGetCfgProtocolCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCfgProtocolCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// bIsAsynchronous is a pointer to a C# bool and is written only when the native call runs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgProtocol(CVstSystemConnectionWrapper* connection, int nIndex, sbyte* pProtocolName, int nDim, bool* bIsAsynchronous)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgProtocol((*connection).nInstance, nIndex, pProtocolName, nDim, bIsAsynchronous);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback 0.
    /// </summary>
    internal static unsafe int SystemGetCfgVideoSourceCount(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = 0;
        }
        else
        {
            retVal = VSCGetCfgVideoSourceCount((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// The video source name buffer is written only on the native branch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgVideoSource(CVstSystemConnectionWrapper* connection, int nIndex, sbyte* pVideoSourceName, int nDim)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgVideoSource((*connection).nInstance, nIndex, pVideoSourceName, nDim);
        }

        return retVal;
    }

    /// <summary>
    /// The control and stream ports are written only by native code; on false they keep prior
    /// values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgPorts(CVstSystemConnectionWrapper* connection, int* nControlPort, int* nStreamPort)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgPorts((*connection).nInstance, nControlPort, nStreamPort);
        }

        return retVal;
    }

    /// <summary>
    /// This configuration variant returns a bool, while SystemRequestLicenseInfo returns an int
    /// with fallback -1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SystemGetCfgLicenseInfo(CVstSystemConnectionWrapper* connection, stLicenseInfo* pLicenseInfo)
    {
        bool retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = false;
        }
        else
        {
            retVal = VSCGetCfgLicenseInfo((*connection).nInstance, pLicenseInfo);
        }

        return retVal;
    }

    /// <summary>
    /// The file name and both ports are forwarded unchanged; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemRequestCfgFullSave(CVstSystemConnectionWrapper* connection, sbyte* pConfigFileName, int nControlPort, int nStreamPort)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCRequestCfgFullSave((*connection).nInstance, pConfigFileName, nControlPort, nStreamPort);
        }

        return retVal;
    }

    /// <summary>
    /// nNetworkPort is a short here, unlike the int ports in other methods, so only values up to
    /// 32767 can be passed. Most of the twelve parameters are ints, so their order must match the
    /// native declaration.
    /// </summary>
    internal static unsafe int SystemChangeVideoSource(CVstSystemConnectionWrapper* connection, int nSourceType, int nLocalSourceNo, int nProtocol, sbyte* pNetworkAddress, short nNetworkPort, sbyte* pNetworkUsername, sbyte* pNetworkPassword, int nLocalVideoFormat, int nNetworkVideoFormat, int nConnectionType, int nVideoServerModel, int nVideoServerID)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCChangeVideoSource((*connection).nInstance, nSourceType, nLocalSourceNo, nProtocol, pNetworkAddress, nNetworkPort, pNetworkUsername, pNetworkPassword, nLocalVideoFormat, nNetworkVideoFormat, nConnectionType, nVideoServerModel, nVideoServerID);
        }

        return retVal;
    }

    /// <summary>
    /// Each value comes paired with a one-byte change flag. The wrapper forwards all six without
    /// looking at the flags, so any value sent with a false flag still reaches native code.
    /// </summary>
    internal static unsafe int SystemVideoAdjust(CVstSystemConnectionWrapper* connection, int nSourceNo, [MarshalAs(UnmanagedType.U1)] bool bChangeBrightness, int nBrightness, [MarshalAs(UnmanagedType.U1)] bool bChangeContrast, int nContrast, [MarshalAs(UnmanagedType.U1)] bool bChangeSaturation, int nSaturation)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCVideoAdjust((*connection).nInstance, nSourceNo, bChangeBrightness, nBrightness, bChangeContrast, nContrast, bChangeSaturation, nSaturation);
        }

        return retVal;
    }

    /// <summary>
    /// Passes 21 arguments after the handle, most of them int, so a reordering would compile
    /// silently. nNetworkPort is an int here, unlike the short in SystemChangeVideoSource.
    /// </summary>
    internal static unsafe int SystemChangePtzSettings(CVstSystemConnectionWrapper* connection, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable, int nSourceType, int nProtocol, int nCalibration, int nPtzMode, int nPort, int nCamID, int nBaudRate, int nParity, int nDataBits, int nStopBits, int nFlowControl, sbyte* pNetworkAddress, int nNetworkPort, sbyte* pNetworkUsername, sbyte* pNetworkPassword, int nConnectionType, int nVideoServerModel, int nVideoServerID, int nNetworkDataPort)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCChangePtzSettings((*connection).nInstance, nCamNo, bEnable, nSourceType, nProtocol, nCalibration, nPtzMode, nPort, nCamID, nBaudRate, nParity, nDataBits, nStopBits, nFlowControl, pNetworkAddress, nNetworkPort, pNetworkUsername, pNetworkPassword, nConnectionType, nVideoServerModel, nVideoServerID, nNetworkDataPort);
        }

        return retVal;
    }

    /// <summary>
    /// Both byte arrays are passed as raw pointers with no length; whatever size the native side
    /// expects must already be allocated by the caller.
    /// </summary>
    internal static unsafe int SystemTestMotionDetector(CVstSystemConnectionWrapper* connection, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable, byte* pSensibilityArray, byte* pMotionLevelArray)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCTestMotionDetector((*connection).nInstance, nCamNo, bEnable, pSensibilityArray, pMotionLevelArray);
        }

        return retVal;
    }

    /// <summary>
    /// Fallback -1; only the handle is forwarded.
    /// </summary>
    internal static unsafe int SystemTestWatchdog(CVstSystemConnectionWrapper* connection)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCTestWatchdog((*connection).nInstance);
        }

        return retVal;
    }

    /// <summary>
    /// The camera and preset numbers are forwarded unchecked; -1 when uninstanced.
    /// </summary>
    internal static unsafe int SystemPtzPresetStore(CVstSystemConnectionWrapper* connection, int nCamNo, int nPresetNo)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCPtzPresetStore((*connection).nInstance, nCamNo, nPresetNo);
        }

        return retVal;
    }

    /// <summary>
    /// The pan, tilt and zoom floats pass through unchanged with no range check here; -1 when
    /// uninstanced.
    /// </summary>
    internal static unsafe int SystemPtzPresetTest(CVstSystemConnectionWrapper* connection, int nCamNo, int nPresetNo, float nPanPos, float nTiltPos, float nZoomPos)
    {
        int retVal;
        if ((*connection).isInstanced == 0)
        {
            retVal = -1;
        }
        else
        {
            retVal = VSCPtzPresetTest((*connection).nInstance, nCamNo, nPresetNo, nPanPos, nTiltPos, nZoomPos);
        }

        return retVal;
    }
}

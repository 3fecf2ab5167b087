using System;

/// <summary>
/// Managed entry points of the notification client into its native objects: server instance,
/// live and playback viewers (position slots at 2064 + nPos * 1044, handle at +4) and times.
/// </summary>
internal class WrapperDll
{
	/// <summary>
	/// Clears the base form slot (0) of the instance; no callback reaches the form afterwards.
	/// </summary>
	public static unsafe void RemoveServerBaseForm(CNotifMultiServerInstance* pMultiServerInstance)
	{
		*(int*)pMultiServerInstance = 0;
	}

	public static unsafe void StopMultiServerInstance(CNotifMultiServerInstance* pMultiServerInstance)
	{
		Module1.RequestDisconnectAllNotifServers(pMultiServerInstance);
		Module1.RemoveAllNotifServers(pMultiServerInstance);
	}

	/// <summary>
	/// Opens a live viewer on every filled position: the position is active (+0), the viewer
	/// handle (+4) is created on the first start, its frames going to the callback context kept
	/// at 0.
	/// </summary>
	public static unsafe void StartLiveCameras(CMultiLiveViewer* pMultiLiveViewer)
	{
		int i;
		byte* pSlot;

		for (i=0;i<4;i++)
		{
			pSlot = (byte*)pMultiLiveViewer + 2064 + i * 1044;
			if (*pSlot == 0)
				continue;
			if (*(int*)(pSlot + 4) == 0)
			{
				*(int*)(pSlot + 4) = Module1.VLVCreate();
				if (*(int*)pMultiLiveViewer != 0)
					Module1.VLVSetCallbacksPos(*(int*)(pSlot + 4), System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(Module1.s_oLiveVideoCallback), IntPtr.Zero, (void*)*(int*)pMultiLiveViewer, i);
			}
			Module1.VLVSetConnectionInfo(*(int*)(pSlot + 4), *(pSlot + 8) != 0, (sbyte*)(pSlot + 265), *(int*)(pSlot + 524), *(int*)(pSlot + 528), (sbyte*)(pSlot + 532), (sbyte*)(pSlot + 788));
			Module1.VLVOpen(*(int*)(pSlot + 4));
		}
	}

	/// <summary>
	/// Same as StartLiveCameras for the playback viewers, whose frames go to the callback context
	/// kept at 0. Returns the number of positions opened.
	/// </summary>
	public static unsafe int StartPlaybackCameras(CMultiPlaybackViewer* pMultiPlaybackViewer)
	{
		int i;
		int nCount = 0;
		byte* pSlot;

		for (i=0;i<4;i++)
		{
			pSlot = (byte*)pMultiPlaybackViewer + 2064 + i * 1044;
			if (*pSlot == 0)
				continue;
			if (*(int*)(pSlot + 4) == 0)
			{
				*(int*)(pSlot + 4) = Module1.VPVCreate();
				if (*(int*)pMultiPlaybackViewer != 0)
					Module1.VPVSetCallbacks(*(int*)(pSlot + 4), System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(Module1.s_oPlaybackVideoCallback), IntPtr.Zero, (void*)*(int*)pMultiPlaybackViewer, i);
			}
			Module1.VPVSetConnectionInfo(*(int*)(pSlot + 4), *(pSlot + 8) != 0, (sbyte*)(pSlot + 265), *(int*)(pSlot + 524), *(int*)(pSlot + 528), (sbyte*)(pSlot + 532), (sbyte*)(pSlot + 788));
			Module1.VPVOpen(*(int*)(pSlot + 4));
			nCount++;
		}
		return nCount;
	}

	public static unsafe void StopPlaybackCameras(CMultiPlaybackViewer* pMultiPlaybackViewer)
	{
		int i;
		int* pHandle;

		for (i=0;i<4;i++)
		{
			pHandle = (int*)((byte*)pMultiPlaybackViewer + 2064 + i * 1044 + 4);
			if (*pHandle != 0)
			{
				Module1.VPVClose(*pHandle);
				Module1.VPVDelete(*pHandle);
				*pHandle = 0;
			}
		}
	}

	public static unsafe void StopLiveCameras(CMultiLiveViewer* pMultiLiveViewer)
	{
		int i;
		int* pHandle;

		for (i=0;i<4;i++)
		{
			pHandle = (int*)((byte*)pMultiLiveViewer + 2064 + i * 1044 + 4);
			if (*pHandle != 0)
			{
				Module1.VLVPrepareClose(*pHandle);
				Module1.VLVClose(*pHandle);
				Module1.VLVDelete(*pHandle);
				*pHandle = 0;
			}
		}
	}

	/// <summary>
	/// Reopens an active position whose viewer lost its connection. True when it was reopened.
	/// </summary>
	public static unsafe bool ResumePlaybackCameraIfPaused(CMultiPlaybackViewer* pMultiPlaybackViewer, int nPos)
	{
		if (!Module1.IsPositionActive(pMultiPlaybackViewer, nPos))
			return false;

		int hVPV = *(int*)((byte*)pMultiPlaybackViewer + 2064 + nPos * 1044 + 4);
		if (Module1.VPVbIsConnected(hVPV))
			return false;

		Module1.VPVOpen(hVPV);
		return true;
	}

	public static unsafe bool ResumeLiveCameraIfPaused(CMultiLiveViewer* pMultiLiveViewer, int nPos)
	{
		if (!Module1.IsPositionActive((CMultiPlaybackViewer*)pMultiLiveViewer, nPos))
			return false;

		int hVLV = *(int*)((byte*)pMultiLiveViewer + 2064 + nPos * 1044 + 4);
		if (Module1.VLVbIsConnected(hVLV))
			return false;

		Module1.VLVOpen(hVLV);
		return true;
	}

	public static unsafe void StopPlaybackInSyncMode(CMultiPlaybackViewer* pMultiPlaybackViewer)
	{
		for (int i=0;i<4;i++)
		{
			if (Module1.IsPositionActive(pMultiPlaybackViewer, i))
				Module1.VPVSyncStop(*(int*)((byte*)pMultiPlaybackViewer + 2064 + i * 1044 + 4));
		}
	}

	public static unsafe void UpdatePlaybackCameras(CMultiPlaybackViewer* pMultiPlaybackViewer, long nUtcTime)
	{
		for (int i=0;i<4;i++)
		{
			if (Module1.IsPositionActive(pMultiPlaybackViewer, i))
				Module1.VPVPlaybackAbsolute(*(int*)((byte*)pMultiPlaybackViewer + 2064 + i * 1044 + 4), nUtcTime);
		}
	}

	public static unsafe void StartPlaybackInSyncMode(CMultiPlaybackViewer* pMultiPlaybackViewer, long nUtcTime)
	{
		for (int i=0;i<4;i++)
		{
			if (Module1.IsPositionActive(pMultiPlaybackViewer, i))
				Module1.VPVSyncStart(*(int*)((byte*)pMultiPlaybackViewer + 2064 + i * 1044 + 4), nUtcTime);
		}
	}

	public static unsafe void SetPlaybackSyncTime(CMultiPlaybackViewer* pMultiPlaybackViewer, long nUtcTime)
	{
		Module1.SetAllPlaybackSyncTime(pMultiPlaybackViewer, nUtcTime);
	}

	/// <summary>
	/// Buttons 1 to 4 (normal, pause, forward, reverse) with their speed go to every active
	/// playback position.
	/// </summary>
	public static unsafe void ExecuteButtonPlaybackInternal(CMultiPlaybackViewer* pMultiPlaybackViewer, int nButton, int nSpeed)
	{
		for (int i=0;i<4;i++)
		{
			if (Module1.IsPositionActive(pMultiPlaybackViewer, i))
				Module1.VPVPlaybackNavigate(*(int*)((byte*)pMultiPlaybackViewer + 2064 + i * 1044 + 4), nButton, nSpeed);
		}
	}

	/// <summary>
	/// nPos selects the live position; the mouse code and its values go to that viewer.
	/// </summary>
	public static unsafe void SendLivePtzMove(CMultiLiveViewer* pMultiLiveViewer, int nPos, int nCode, int n1, int n2, int n3, int n4, int n5, int n6)
	{
		if (!Module1.IsPositionActive((CMultiPlaybackViewer*)pMultiLiveViewer, nPos))
			return;

		Module1.VLVPtzWindowMove(*(int*)((byte*)pMultiLiveViewer + 2064 + nPos * 1044 + 4), nCode, n1, n2, n3, n4, n5, n6);
	}

	/// <summary>
	/// UTC times are FILETIME values (100 ns since 1601).
	/// </summary>
	public static unsafe void SetDorrezoTimeAsUtc(CDorrezoTime* pTime, long nUtcTime)
	{
		Module1.SetUtcTimeFromFileTime(pTime, (_FILETIME*)&nUtcTime);
	}

	public static unsafe long GetDorrezoTimeAsUtc(CDorrezoTime* pTime)
	{
		return *(long*)*(int*)((byte*)pTime + 240);
	}

	public static unsafe void SetDorrezoTimeAsTime(CDorrezoTime* pDst, CDorrezoTime* pSrc)
	{
		Module1.AssignTime(pDst, pSrc);
	}

	/// <summary>
	/// Moves the time by nMilliseconds (negative moves it back).
	/// </summary>
	public static unsafe void SyncTimeChangeDuePlayback(CDorrezoTime* pTime, long nMilliseconds)
	{
		SetDorrezoTimeAsUtc(pTime, GetDorrezoTimeAsUtc(pTime) + nMilliseconds * 10000);
	}

	public static uint GetTickCount()
	{
		return Module1.GetTickCount();
	}

	public static unsafe void FreeVar(void* pVar)
	{
		Module1.delete(pVar);
	}
}

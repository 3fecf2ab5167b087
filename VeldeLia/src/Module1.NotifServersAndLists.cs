internal partial class Module1 {

	/// <summary>
	/// Fans a seek out to all four playback positions. Each position's record is 1044 bytes,
	/// starting at offset 2064, and is skipped unless IsPositionActive accepts that position.
	/// </summary>
	internal unsafe static void SetAllPlaybackSyncTime(CMultiPlaybackViewer* pThis, long nUtcTime) {
		int nPos = 0;
		while (nPos < 4) {
			if (IsPositionActive(pThis, nPos)) {
				// Each position's record starts at 2064 + nPos * 1044, and its handle is the int 4
				// bytes into it. For position 2 that is 2064 + 2088 + 4 = 4156.
				PlaybackSetSyncTime(*(int*)((nint)pThis + 2064 + nPos * 1044 + 4), nUtcTime);
			}
			nPos = nPos + 1;
		}
	}

	/// <summary>
	/// Forwards an export request only for a position that IsPositionActive accepts. A rejected position is
	/// ignored silently, with no error returned.
	/// </summary>
	internal unsafe static void ExportPlaybackClip(CMultiPlaybackViewer* pThis, int nPos, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportDetectionBoxes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution) {
		if (IsPositionActive(pThis, nPos)) {
			// The handle comes from the same record formula as the seek, so position 3 reads
			// offset 2064 + 3132 + 4 = 5200. No result or export status is passed back to the
			// caller; progress arrives later through the video callback.
			PlaybackExportStart(*(int*)((nint)pThis + 2064 + nPos * 1044 + 4), nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution);
		}
	}

	/// <summary>
	/// Forwards to the same per-position handle as the seek and export calls, again only when IsPositionActive
	/// accepts the position.
	/// </summary>
	internal unsafe static void StopPlaybackClipExport(CMultiPlaybackViewer* pThis, int nPos) {
		if (IsPositionActive(pThis, nPos)) {
			PlaybackExportStop(*(int*)((nint)pThis + 2064 + nPos * 1044 + 4));
		}
	}

	/// <summary>
	/// First frees the GCHandle holder that the callback object points to. Bit 0 of nFlags then
	/// decides whether the object's own memory is deleted. pThis is returned either way, so after a
	/// call with bit 0 set the returned pointer must not be used.
	/// </summary>
	internal unsafe static void* DeleteVideoCallback(CVideoCallback* pThis, uint nFlags) {
		ReleaseCallbackHandle(pThis);
		if ((nFlags & 1) != 0u) {
			delete((void*)pThis);
		}
		void* pResult = (void*)pThis;
		return pResult;
	}

	/// <summary>
	/// The table semaphore handle at offset 2064 guards a server table: a count at offset 4 and
	/// 8-byte slots from offset 8, each holding a server pointer and a cached state. The wait is
	/// unbounded (INFINITE). Each server only gets a request flag here; the connect itself happens
	/// later on that server's RunNotifServerThread loop.
	/// </summary>
	internal unsafe static void RequestConnectAllNotifServers(CNotifMultiServerInstance* pThis) {
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			int nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				// Slots whose pointer is zero are skipped, so the count at offset 4 may include
				// empty slots.
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0) {
					RequestNotifServerConnect((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8));
				}
				nServer = nServer + 1;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
	}

	/// <summary>
	/// Mirror of the connect fan-out. The request flags are set under each server's own semaphore
	/// while the table semaphore is held, so the table lock is always taken first.
	/// </summary>
	internal unsafe static void RequestDisconnectAllNotifServers(CNotifMultiServerInstance* pThis) {
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			int nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0) {
					RequestNotifServerDisconnect((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8));
				}
				nServer = nServer + 1;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool TryGetNotifServerStateChange(CNotifMultiServerInstance* pThis, int* nServerNo, int* nState) {
		int nServer, nCurrentState;
		bool bChanged = false;
		// A zero timeout makes this a non-blocking poll: if another caller holds the table
		// semaphore, the method returns false at once, as if nothing had changed.
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 0u) == 0u) {
			nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0) {
					nCurrentState = GetNotifServerState((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8));
					// The slot's second int caches the last reported state. Updating it before
					// breaking means each change is reported once. Only the first changed server
					// is returned per call, so if servers 0 and 2 both change, one call reports 0
					// and the next reports 2.
					if (*(int*)((nint)pThis + 8 + nServer * 8 + 4) != nCurrentState) {
						*(int*)((nint)pThis + 8 + nServer * 8 + 4) = nCurrentState;
						*nState = nCurrentState;
						*nServerNo = nServer;
						bChanged = true;
						break;
					}
				}
				nServer = nServer + 1;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		bool bResult = bChanged;
		return bResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool TryGetNotifConnectionCountChange(CNotifMultiServerInstance* pThis, int* nConnectedCount, int* nServerCount) {
		int nServer, nConnected;
		bool bChanged = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 0u) == 0u) {
			nConnected = 0;
			nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				// A server counts as connected only when its state is 1, the same value
				// GetNotificationEvent requires before it reads events.
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0 && GetNotifServerState((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8)) == 1) {
					nConnected = nConnected + 1;
				}
				nServer = nServer + 1;
			}
			// Offsets 2056 and 2060 cache the last reported connected count and server count, and
			// a change in either one triggers a report. For example, with 3 servers, 2 connected
			// and a cache of 1 and 3, the call outputs 2 and 3 and returns true; an immediate
			// second call returns false.
			if (nConnected != *(int*)((nint)pThis + 2056) || *(int*)((nint)pThis + 4) != *(int*)((nint)pThis + 2060)) {
				*(int*)((nint)pThis + 2056) = nConnected;
				*nConnectedCount = nConnected;
				*(int*)((nint)pThis + 2060) = *(int*)((nint)pThis + 4);
				*nServerCount = *(int*)((nint)pThis + 4);
				bChanged = true;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		bool bResult = bChanged;
		return bResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool TryGetServerNotification(CNotifMultiServerInstance* pThis, int* nServerNo, stNotificationEvent* pNotificationEvent) {
		int nServer;
		bool bFound = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 0u) == 0u) {
			nServer = 0;
			while (nServer < *(int*)((nint)pThis + 4)) {
				// The scan restarts at server 0 on every call, so pending events on lower-numbered
				// servers are always drained before higher ones. GetNotificationEvent also polls
				// its own semaphore with zero timeout, so a busy server is skipped for this round.
				if (*(int*)((nint)pThis + 8 + nServer * 8) != 0 && GetNotificationEvent((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServer * 8), pNotificationEvent)) {
					*nServerNo = nServer;
					bFound = true;
					break;
				}
				nServer = nServer + 1;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		bool bResult = bFound;
		return bResult;
	}

	internal unsafe static int GetNotifServerCount(CNotifMultiServerInstance* pThis) {
		int nCount = 0;
		// If the wait fails, 0 is returned, which looks the same as an empty table.
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			nCount = *(int*)((nint)pThis + 4);
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		int nResult = nCount;
		return nResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool GetNotifServerName(CNotifMultiServerInstance* pThis, int nServerNo, sbyte* pServerName, int nDim) {
		bool bOk = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			*pServerName = 0;
			if (nServerNo < *(int*)((nint)pThis + 4) && *(int*)((nint)pThis + 8 + nServerNo * 8) != 0) {
				bOk = CopyNotifServerName((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServerNo * 8), pServerName, nDim);
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		bool bResult = bOk;
		return bResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool GetNotifServerConnectionInfo(CNotifMultiServerInstance* pThis, int nServerNo, stConnectionInfo* pConnInfo) {
		bool bOk = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 2064), 4294967295u) == 0u) {
			if (nServerNo < *(int*)((nint)pThis + 4) && *(int*)((nint)pThis + 8 + nServerNo * 8) != 0) {
				// The copy takes the server's own semaphore while the table semaphore is still
				// held, the same lock order used by the fan-out methods.
				bOk = CopyNotifServerConnectionInfo((CNotifSingleServerInstance*)*(int*)((nint)pThis + 8 + nServerNo * 8), pConnInfo);
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 2064), 1, 0);
		}
		bool bResult = bOk;
		return bResult;
	}

	internal unsafe static void RequestNotifServerConnect(CNotifSingleServerInstance* pThis) {
		if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
			*(sbyte*)((nint)pThis + 4) = 1;
			*(sbyte*)((nint)pThis + 5) = 0;
			ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
		}
	}

	internal unsafe static void RequestNotifServerDisconnect(CNotifSingleServerInstance* pThis) {
		if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
			*(sbyte*)((nint)pThis + 4) = 0;
			*(sbyte*)((nint)pThis + 5) = 1;
			ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
		}
	}

	internal unsafe static void DisconnectNotifServer(CNotifSingleServerInstance* pThis) {
		*(int*)((nint)pThis + 1492) = 0;
		if (*(int*)((nint)pThis + 1488) == 0) {
			return;
		}
		SystemClose(*(int*)((nint)pThis + 1488));
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool CheckNotifServerConnection(CNotifSingleServerInstance* pThis) {
		bool bAlive = false;
		// With no handle at offset 1488, the connection is treated as dead without calling
		// SystemIsConnected.
		if (*(int*)((nint)pThis + 1488) != 0) {
			bAlive = SystemIsConnected(*(int*)((nint)pThis + 1488));
		}
		if (!bAlive) {
			*(int*)((nint)pThis + 1492) = 0;
		}
		bool bResult = bAlive;
		return bResult;
	}

	internal unsafe static int GetNotifServerState(CNotifSingleServerInstance* pThis) {
		// Reads the state without taking the server semaphore; callers in this file hold only the
		// table semaphore when they call it.
		int nState = *(int*)((nint)pThis + 1492);
		return nState;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool GetNotificationEvent(CNotifSingleServerInstance* pThis, stNotificationEvent* pNotificationEvent) {
		bool bGot = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 0u) == 0u) {
			// Events are read only when a handle exists and the state is 1. Otherwise false is
			// returned and nothing is written to pNotificationEvent.
			if (*(int*)((nint)pThis + 1488) != 0 && *(int*)((nint)pThis + 1492) == 1 && SystemGetLastNotification(*(int*)((nint)pThis + 1488), pNotificationEvent)) {
				bGot = true;
			}
			ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
		}
		bool bResult = bGot;
		return bResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool CopyNotifServerName(CNotifSingleServerInstance* pThis, sbyte* pServerName, int nDim) {
		bool bOk = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
			// The name is stored as a string at offset 6 of the server object. nDim is passed as
			// the destination size, and the result is true whenever the lock was taken.
			@strcpy_s(pServerName, (uint)nDim, (sbyte*)((nint)pThis + 6));
			bOk = true;
			ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
		}
		bool bResult = bOk;
		return bResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool CopyNotifServerConnectionInfo(CNotifSingleServerInstance* pThis, stConnectionInfo* pConnInfo) {
		bool bOk = false;
		if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
			// Exactly 776 bytes are copied from offset 264, so pConnInfo must point to at least
			// that much writable memory.
			memcpy((void*)pConnInfo, (void*)((nint)pThis + 264), 776u);
			bOk = true;
			ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
		}
		bool bResult = bOk;
		return bResult;
	}

	/// <summary>
	/// Worker loop for one server. It runs until the event handle at offset 1504 becomes signalled,
	/// sleeps 100 ms per pass, acts on pending connect or disconnect requests, and while a
	/// connection is wanted rechecks it about every five seconds. When the loop ends it signals the
	/// handle at offset 1508, so an owner can wait for the thread to finish.
	/// </summary>
	internal unsafe static void RunNotifServerThread(void* param) {
		CNotifSingleServerInstance* pThis = (CNotifSingleServerInstance*)param;
		uint nElapsed = 0u;
		bool bConnectWanted = false;
		uint nSleepMs = 100u;
		while (WaitForSingleObject(*(int*)((nint)pThis + 1504), 0u) != 0u) {
			// The flags are first read without the lock as a cheap test and then re-read under the
			// semaphore before acting, so a request that arrives between the two reads is still
			// handled on this pass.
			if (*(byte*)((nint)pThis + 4) != 0 || *(byte*)((nint)pThis + 5) != 0) {
				if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
					if (*(byte*)((nint)pThis + 4) != 0) {
						// Connect is handled before disconnect in the same pass, and each resets
						// the retry timer so the five-second recheck counts from the latest
						// request.
						ConnectNotifServer(pThis);
						*(sbyte*)((nint)pThis + 4) = 0;
						bConnectWanted = true;
						nElapsed = 0u;
					}
					if (*(byte*)((nint)pThis + 5) != 0) {
						DisconnectNotifServer(pThis);
						*(sbyte*)((nint)pThis + 5) = 0;
						bConnectWanted = false;
						nElapsed = 0u;
					}
					ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
				}

			} else if (bConnectWanted) {
				// nElapsed grows by 100 on each idle pass. It reaches 5000 after 50 passes, so the
				// check runs on the 51st pass, about 5.1 s plus the time spent in the calls.
				if (nElapsed >= 5000u) {
					if (WaitForSingleObject(*(int*)((nint)pThis + 1496), 4294967295u) == 0u) {
						if (!CheckNotifServerConnection(pThis)) {
							ConnectNotifServer(pThis);
						}
						// The timer restarts whether or not a reconnect was tried, so a failing
						// server is retried about every five seconds rather than on every pass.
						nElapsed = 0u;
						ReleaseSemaphore(*(int*)((nint)pThis + 1496), 1, 0);
					}
				} else {
					nElapsed = nElapsed + nSleepMs;
				}
			}
			Sleep(nSleepMs);
		}
		// Signalled only after the loop exits, never while requests are still being processed.
		SetEvent(*(int*)((nint)pThis + 1508));
	}

	internal unsafe static void ReleaseCallbackHandle(CVideoCallback* pThis) {
		// The first int of CVideoCallback holds the address of a dv whose first int is a GCHandle.
		// When it is zero, nothing is freed.
		dv* pHandle = (dv*)*(int*)pThis;
		void* pDeleted;
		if (pHandle != null) {
			pDeleted = ReleaseHandle(pHandle, 1u);
		} else {
			pDeleted = null;
		}
	}

	internal unsafe static void* ReleaseHandle(dv* pThis, uint nFlags) {
		// Frees the GCHandle before any delete, so the handle never outlives the dv that records
		// it. Flag bit 0 chooses whether the dv memory itself is released.
		FreeHandle(pThis);
		if ((nFlags & 1) != 0u) {
			delete((void*)pThis);
		}
		void* pResult = (void*)pThis;
		return pResult;
	}

	/// <summary>
	/// Native export and playback frame callback. pContext must be the CVideoCallback whose handle
	/// target was set by SetHandleTarget. A null target makes the call throw NullReferenceException.
	/// </summary>
	internal unsafe static void ForwardVideoCallback(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, stObjectElement* pObjectArray, int nObjectCount) {
		VeldeLia.NotificationForm pNotificationForm = (VeldeLia.NotificationForm)null;
		CVideoCallback* pCbClass = (CVideoCallback*)pContext;
		// Resolves the managed form through the GCHandle stored in the dv that the callback object
		// points to; the callback carries no managed reference of its own.
		pNotificationForm = GetHandleTarget((dv*)*(int*)pCbClass);
		pNotificationForm.OnVideoCallback(nPos, pBuffer, nWidth, nHeight, nFrameFlags, nExportStatus, nExportFileSize, nUtcTime, pObjectArray, nObjectCount);
	}

	internal unsafe static void ForwardLiveVideoCallback(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bBlackFrame, stObjectElement* pObjectArray, int nObjectCount) {
		VeldeLia.NotificationForm pNotificationForm = (VeldeLia.NotificationForm)null;
		CVideoCallback* pCbClass = (CVideoCallback*)pContext;
		// Same lookup as the playback callback. The live path passes bBlackFrame instead of the
		// export status, file size and timestamp.
		pNotificationForm = GetHandleTarget((dv*)*(int*)pCbClass);
		pNotificationForm.OnVideoCallback(nPos, pBuffer, nWidth, nHeight, bBlackFrame, pObjectArray, nObjectCount);
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static dv* AllocEmptyHandle(dv* pThis) {
		// A normal GCHandle with a null target is allocated and stored as a 32-bit int in the dv's
		// first field. SetHandleTarget fills in the form later; until then GetHandleTarget returns
		// null.
		System.IntPtr pHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
		*(int*)pThis = (int)pHandle.ToPointer();
		return pThis;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeHandle(dv* pThis) {
		System.IntPtr pValue = new System.IntPtr(*(int*)pThis);
		// Converts the stored int back into the GCHandle. Zeroing the field after Free means later
		// reads see no handle.
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pValue;
		handle.Free();
		*(int*)pThis = 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static dv* SetHandleTarget(dv* pThis, VeldeLia.NotificationForm t) {
		dv* pResult;
		System.IntPtr pValue = new System.IntPtr(*(int*)pThis);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pValue;
		// Replaces the target in place. The form stays reachable through the handle until
		// FreeHandle runs, even if nothing else refers to it.
		handle.Target = (object)t;
		pResult = pThis;
		return pResult;
	}

	internal unsafe static VeldeLia.NotificationForm GetHandleTarget(dv* pThis) {
		VeldeLia.NotificationForm pNotificationForm;
		System.IntPtr pValue = new System.IntPtr(*(int*)pThis);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pValue;
		// Casts the target to NotificationForm; a null target gives null, which is what makes the
		// callbacks above throw.
		pNotificationForm = (VeldeLia.NotificationForm)handle.Target;
		return pNotificationForm;
	}

	[System.STAThread]
	internal static int main(string[] args) {
		int nResult = 0;
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		// Blocks in the Windows Forms message loop until the NotificationForm closes; 0 is
		// returned in every case.
		System.Windows.Forms.Application.Run((System.Windows.Forms.Form)new VeldeLia.NotificationForm());
		nResult = 0;
		return nResult;
	}
	internal unsafe static void* @new(uint nSize, void* _Where) {
		// Placement form: nSize is ignored and the given address is returned unchanged, so nothing
		// is allocated.
		void* pResult = _Where;
		return pResult;
	}

	internal unsafe static void delete(void* pMemory, void* pPlace) {
	}

	internal unsafe static std._Aux_cont* SetContainerPointer(std._Aux_cont* pThis, std._Container_base_aux* _Pcont) {
		*(int*)pThis = (int)_Pcont;
		return pThis;
	}

	internal unsafe static std._Container_base_aux* GetContainerPointer(std._Aux_cont* pThis) {
		std._Container_base_aux* pCont = (std._Container_base_aux*)*(int*)pThis;
		return pCont;
	}

	internal unsafe static std._Container_base_aux* GetContainerBase(std._Container_base_aux* pThis) {
		return pThis;
	}

	internal unsafe static void DestroyContainer(std._Container_base_aux* pThis) {
	}

	internal unsafe static std._Iterator_base_aux* ResetIterator(std._Iterator_base_aux* pThis) {
		*(int*)pThis = 0;
		return pThis;
	}

	internal unsafe static void BindIterator(std._Iterator_base_aux* pThis, std._Container_base_aux* _Pcont) {
		*(int*)pThis = *(int*)_Pcont;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool IteratorsEqual(std._Iterator_base_aux* pThis, std._Iterator_base_aux* _Other) {
		int nSame = 0;
		// True only when both iterators hold the same first field, that is, they are bound to the
		// same container.
		if (*(int*)pThis == *(int*)_Other) {
			nSame = 1;
		} else {
			nSame = 0;
		}
		return nSame != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool IteratorIsValid(std._Iterator_base_aux* pThis) {
		int nValid = 0;
		if (*(int*)pThis != 0) {
			nValid = 1;
		} else {
			nValid = 0;
		}
		return nValid != 0;
	}

	internal unsafe static void SetLinkedListNodeSize(CLinkedList* pThis, int nNodeSize) {
		*(int*)((nint)pThis + 4) = nNodeSize;
	}

	internal unsafe static int GetLinkedListSize(CLinkedList* pThis) {
		// The list is embedded at offset 12 of CLinkedList, and its element count is the int 24
		// bytes into that list.
		int nCount = (int)GetListSize((std.dw*)((nint)pThis + 12));
		return nCount;
	}

	internal unsafe static std.dw.dy* InitListHandle(std.dw* pThis, std.dw.dy* pIterator) {
		// Offset 20 of the list holds the head node, which links to itself when the list is empty.
		// This iterator starts at the head's next node, the first element, or at the head itself
		// when the list is empty.
		InitListValueAt(pIterator, (std.eh._Node*)*(int*)GetNodeLink((std.eh._Node*)*(int*)((nint)pThis + 20)), pThis);
		std.dw.dy* pResult = pIterator;
		return pResult;
	}

	internal unsafe static std.dw.dy* InitListHead(std.dw* pThis, std.dw.dy* pIterator) {
		// An iterator placed on the head node marks the end of the list; GetIteratorValueRef and
		// AdvanceIterator reject it.
		InitListValueAt(pIterator, (std.eh._Node*)*(int*)((nint)pThis + 20), pThis);
		std.dw.dy* pResult = pIterator;
		return pResult;
	}

	internal unsafe static uint GetListSize(std.dw* pThis) {
		uint nSize = (uint)(*(int*)((nint)pThis + 24));
		return nSize;
	}

	internal unsafe static void ClearList(std.dw* pThis) {
		// The head is relinked to itself and the count set to 0 before the old chain is walked, so
		// the list already reads as empty while its nodes are freed.
		std.eh._Node* pHead = (std.eh._Node*)*(int*)((nint)pThis + 20);
		std.eh._Node* pNode = (std.eh._Node*)*(int*)GetNodeLink(pHead);
		*(int*)GetNodeLink(pHead) = *(int*)((nint)pThis + 20);
		*(int*)GetNodePrevLink(pHead) = *(int*)((nint)pThis + 20);
		*(int*)((nint)pThis + 24) = 0;
		while (!((nint)pNode == *(int*)((nint)pThis + 20))) {
			// The next link is read before the node is deleted. With 3 nodes the loop destroys and
			// frees 3 nodes and stops on returning to the head.
			std.eh._Node* pNext = (std.eh._Node*)*(int*)GetNodeLink(pNode);
			DestroyNodeValue((std.ej*)((nint)pThis + 8), pNode);
			DeallocateNode((std.ej*)((nint)pThis + 8), pNode, 1u);
			pNode = pNext;
		}
	}

	internal unsafe static std.dw.dy* InitListValue(std.dw.dy* pThis) {
		InitListIterator((std.dw.dx*)pThis);
		return pThis;
	}

	internal unsafe static void** GetListElementRef(std.dw.dy* pThis) {
		void** pValue = GetIteratorValueRef((std.dw.dx*)pThis);
		return pValue;
	}

	internal unsafe static std.dw.dy* AdvanceListValue(std.dw.dy* pThis) {
		AdvanceIterator((std.dw.dx*)pThis);
		std.dw.dy* pResult = pThis;
		return pResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool IsListNotEqual(std.dw.dx* pThis, std.dw.dx* _Right) {
		int nDifferent = 0;
		// The inverse of IteratorEquals, so it carries the same checks: both iterators must be
		// bound to the same container.
		if (!IteratorEquals(pThis, _Right)) {
			nDifferent = 1;
		} else {
			nDifferent = 0;
		}
		return nDifferent != 0;
	}

	internal unsafe static void DestroyListStorage(std.ef* pThis) {
		DestroyListBase((std.eg*)pThis);
	}

	internal unsafe static void DestroyListBase(std.eg* pThis) {
		DestroyListCore((std.eh*)pThis);
	}

	internal unsafe static void DestroyListCore(std.eh* pThis) {
		DestroyListAux((std.ei*)pThis);
	}

	internal unsafe static std.eh._Node** GetNodeLink(std.eh._Node* _Pnode) {
		// Node layout used throughout: next link at offset 0, previous link at offset 4, stored
		// value at offset 8 (see GetNodeValueAddress).
		std.eh._Node** pNext = (std.eh._Node**)_Pnode;
		return pNext;
	}

	internal unsafe static std.eh._Node** GetNodePrevLink(std.eh._Node* _Pnode) {
		std.eh._Node** pPrev = (std.eh._Node**)((nint)_Pnode + 4);
		return pPrev;
	}

	internal unsafe static void DestroyList(std.dw* pThis) {
		ClearList(pThis);
		// After the list is cleared, the head's link slots are destroyed (ReleaseNode does
		// nothing) and the head is deleted. Zeroing offset 20 leaves the list with no head, so it
		// must not be used again without being set up anew.
		DestroyNodeLink((std.en*)((nint)pThis + 12), GetNodeLink((std.eh._Node*)*(int*)((nint)pThis + 20)));
		DestroyNodeLink((std.en*)((nint)pThis + 12), GetNodePrevLink((std.eh._Node*)*(int*)((nint)pThis + 20)));
		DeallocateNode((std.ej*)((nint)pThis + 8), (std.eh._Node*)*(int*)((nint)pThis + 20), 1u);
		*(int*)((nint)pThis + 20) = 0;
	}

	internal unsafe static std.ea* InitValueAllocator(std.ea* pThis) {
		return pThis;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.ea* CopyValueAllocator(std.ea* pThis, std.ea* pOther) {
		return pThis;
	}

	internal unsafe static void DeallocateNode(std.ej* pThis, std.eh._Node* _Ptr, uint nCount) {
		// nCount is ignored; one node is released per call.
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyNodeValue(std.ej* pThis, std.eh._Node* _Ptr) {
		// DestroyNode is empty, so the stored values are raw pointers and nothing they point to is
		// freed.
		DestroyNode(_Ptr);
	}

	internal unsafe static std.dw.dy* InitListValueAt(std.dw.dy* pThis, std.eh._Node* _Pnode, std.dw* _Plist) {
		InitListIterator((std.dw.dx*)pThis, _Pnode, _Plist);
		return pThis;
	}

	internal unsafe static std.dw.dx* InitListIterator(std.dw.dx* pThis) {
		InitIteratorWrapper((std.ek*)pThis);
		*(int*)((nint)pThis + 4) = 0;
		return pThis;
	}

	internal unsafe static void** GetIteratorValueRef(std.dw.dx* pThis) {
		// Both checks go through _invalid_parameter_noinfo: first for an unbound iterator, then
		// for an iterator sitting on the head node, which holds no value.
		if (!IteratorIsValid((std._Iterator_base_aux*)pThis)) {
			_invalid_parameter_noinfo();
		}
		if (*(int*)((nint)pThis + 4) == *(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)pThis) + 20)) {
			_invalid_parameter_noinfo();
		}
		void** pValue = GetNodeValueAddress((std.eh._Node*)*(int*)((nint)pThis + 4));
		return pValue;
	}

	internal unsafe static std.dw.dx* AdvanceIterator(std.dw.dx* pThis) {
		if (!IteratorIsValid((std._Iterator_base_aux*)pThis)) {
			_invalid_parameter_noinfo();
		}
		// Advancing from the last element lands on the head, which is allowed. Advancing again
		// from the head is rejected.
		if (*(int*)((nint)pThis + 4) == *(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)pThis) + 20)) {
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)pThis + 4) = *(int*)GetNodeLink((std.eh._Node*)*(int*)((nint)pThis + 4));
		std.dw.dx* pResult = pThis;
		return pResult;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]	
	internal unsafe static bool IteratorEquals(std.dw.dx* pThis, std.dw.dx* _Right) {
		// Comparing iterators that are unbound or bound to different containers triggers the
		// invalid-parameter handler. Only then are the node pointers at offset 4 compared.
		if (!IteratorIsValid((std._Iterator_base_aux*)pThis) || !IteratorsEqual((std._Iterator_base_aux*)pThis, (std._Iterator_base_aux*)_Right)) {
			_invalid_parameter_noinfo();
		}
		int nSame = 0;
		if (*(int*)((nint)pThis + 4) == *(int*)((nint)_Right + 4)) {
			nSame = 1;
		} else {
			nSame = 0;
		}
		return nSame != 0;
	}

	internal unsafe static std.eh._Node* GetIteratorNode(std.dw.dx* pThis) {
		std.eh._Node* pNode = (std.eh._Node*)*(int*)((nint)pThis + 4);
		return pNode;
	}

	internal unsafe static std.ek* InitIteratorWrapper(std.ek* pThis) {
		InitIteratorCore((std.el*)pThis);
		return pThis;
	}

	internal unsafe static std.el* InitIteratorCore(std.el* pThis) {
		// Resetting the first field to 0 leaves the iterator unbound, so IteratorIsValid returns
		// false until BindIterator runs.
		ResetIterator((std._Iterator_base_aux*)pThis);
		return pThis;
	}

	internal unsafe static void** GetNodeValueAddress(std.eh._Node* _Pnode) {
		void** pValue = (void**)((nint)_Pnode + 8);
		return pValue;
	}

	internal unsafe static void DeallocateAux(std.em* pThis, std._Aux_cont* _Ptr, uint nCount) {
		delete((void*)_Ptr);
	}

	internal unsafe static std.eh._Node* AllocateNodes(std.ej* pThis, uint _Count) {
		// The second argument is a null hint; the node count is passed through unchanged.
		std.eh._Node* pNode = AllocateNodeMemory(_Count, 0);
		return pNode;
	}

	internal unsafe static void ConstructNodeLinks(std.en* pThis, std.eh._Node** _Ptr, std.eh._Node** _Val) {
		// Writes the link value at _Ptr in place through placement @new; nothing is allocated.
		AllocateNodeCopy(_Ptr, _Val);
	}

	internal unsafe static void DestroyNodeLink(std.en* pThis, std.eh._Node** _Ptr) {
		ReleaseNode(_Ptr);
	}

	internal unsafe static std.dw.dx* InitListIterator(std.dw.dx* pThis, std.eh._Node* _Pnode, std.dw* _Plist) {
		InitIteratorWrapper((std.ek*)pThis);
		*(int*)((nint)pThis + 4) = (int)_Pnode;
		if (_Plist == null) {
			_invalid_parameter_noinfo();
		}
		BindIterator((std._Iterator_base_aux*)pThis, (std._Container_base_aux*)_Plist);
		return pThis;
	}

	internal unsafe static uint GetMaxSize(std.dw* pThis) {
		uint nMax = GetMaxElementCount((std.ea*)((nint)pThis + 16));
		return nMax;
	}

	internal unsafe static void ConstructValue(std.ea* pThis, void** _Ptr, void** _Val) {
		AllocateVoidCopy(_Ptr, _Val);
	}

	internal unsafe static uint GetMaxElementCount(std.ea* pThis) {
		// Since the constant is positive, the fallback to 1 never applies and 1073741823 is the
		// result every time.
		uint nCount = 1073741823u;
		uint nResult = 0;
		if (0u < nCount) {
			nResult = nCount;
		} else {
			nResult = 1u;
		}
		return nResult;
	}

	internal unsafe static std._Aux_cont* AllocateAux(std.em* pThis, uint _Count) {
		std._Aux_cont* pResult = AllocateAuxMemory(_Count, 0);
		return pResult;
	}

	internal unsafe static void DestroyNode(std.eh._Node* _Ptr) {
	}

	internal unsafe static std.en* InitNodeLinkAllocator(std.en* pThis, std.ea* pOther) {
		return pThis;
	}

	internal unsafe static void AllocateNodeCopy(std.eh._Node** _Ptr, std.eh._Node** _Val) {
		std.eh._Node** pNew, pResult;
		void* pWhere = (void*)_Ptr;
		pNew = (std.eh._Node**)@new(4u, pWhere);
		if (pNew != null) {
			*(int*)pNew = *(int*)_Val;
			pResult = pNew;
		} else {
			pResult = null;
		}
	}

	internal unsafe static void ReleaseNode(std.eh._Node** _Ptr) {
	}

	internal unsafe static std.ej* InitNodeAllocator(std.ej* pThis, std.ea* pOther) {
		return pThis;
	}

	internal unsafe static void AllocateVoidCopy(void** _Ptr, void** _Val) {
		void** pNew, pResult;
		void* pWhere = (void*)_Ptr;
		// Same in-place copy as AllocateNodeCopy, but for a stored value pointer instead of a node
		// link.
		pNew = (void**)@new(4u, pWhere);
		if (pNew != null) {
			*(int*)pNew = *(int*)_Val;
			pResult = pNew;
		} else {
			pResult = null;
		}
	}

	internal unsafe static std.em* InitAuxAllocator(std.em* pThis, std.ea* pOther) {
		return pThis;
	}

	internal unsafe static std.bidirectional_iterator_tag* ReturnBidirectionalTag(std.bidirectional_iterator_tag* pThis, std.dw.dy* pIterator) {
		std.bidirectional_iterator_tag* pResult = pThis;
		return pResult;
	}

	internal unsafe static void AdvanceListValueBy(std.dw.dy* _Where, int _Off, std.bidirectional_iterator_tag tag) {
		// Positive offsets step forward and negative offsets step back, and every step runs the
		// iterator checks. An offset of -2 makes two DecrementListValue calls; 0 leaves the
		// iterator unchanged.
		while (0 < _Off) {
			AdvanceListValue(_Where);
			_Off = _Off - 1;
		}
		while (_Off < 0) {
			DecrementListValue(_Where);
			_Off = _Off + 1;
		}
	}

	internal unsafe static std.dw.dy* DecrementListValue(std.dw.dy* pThis) {
		DecrementIterator((std.dw.dx*)pThis);
		std.dw.dy* pResult = pThis;
		return pResult;
	}

	internal unsafe static std.dw.dx* DecrementIterator(std.dw.dx* pThis) {
		if (!IteratorIsValid((std._Iterator_base_aux*)pThis)) {
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)pThis + 4) = *(int*)GetNodePrevLink((std.eh._Node*)*(int*)((nint)pThis + 4));
		if (*(int*)((nint)pThis + 4) == *(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)pThis) + 20)) {
			_invalid_parameter_noinfo();
		}
		std.dw.dx* pResult = pThis;
		return pResult;
	}

	internal static int RoundToInt(double d) {
		int nResult;
		// Rounds half away from zero: 2.5 gives 3, -2.5 gives -3, and -2.4 becomes (int)(-2.9) =
		// -2.
		if (d < 0.0) {
			nResult = (int)(d - 0.5);
		} else {
			nResult = (int)(d + 0.5);
		}
		return nResult;
	}

	internal static double TruncateDouble(double x, double precision) {
		double dResult;
		int nSteps;
		double dTruncated;
		// The int cast truncates toward zero. For x 7.38 and precision 0.5: 14 steps give 7.0; for
		// -7.38 the result is -7.0.
		nSteps = (int)(x / precision);
		dTruncated = (double)nSteps * precision;
		dResult = dTruncated;
		return dResult;
	}

	internal static int GetPercentageOf(int nValue, int nPercent) {
		int nResult;
		// For example, 7 and 50 give 3.5, which RoundToInt turns into 4.
		double dValue = (double)nValue * (double)nPercent / 100.0;
		nResult = RoundToInt(dValue);
		return nResult;
	}

	internal static int MinValue(int val1, int val2) {
		int nResult;
		// On a tie val1 is returned.
		if (val1 <= val2) {
			nResult = val1;
		} else {
			nResult = val2;
		}
		return nResult;
	}

	internal static float MinValue(float val1, float val2) {
		float fResult;
		// If either value is NaN the comparison is false and val2 is returned.
		if (val1 <= val2) {
			fResult = val1;
		} else {
			fResult = val2;
		}
		return fResult;
	}

	internal static int MaxValue(int val1, int val2) {
		int nResult;
		if (val1 >= val2) {
			nResult = val1;
		} else {
			nResult = val2;
		}
		return nResult;
	}

	internal static float MaxValue(float val1, float val2) {
		float fResult;
		if (val1 >= val2) {
			fResult = val1;
		} else {
			fResult = val2;
		}
		return fResult;
	}

	internal unsafe static void GetRectCenter(int x1, int y1, int x2, int y2, int* xCenter, int* yCenter) {
		*xCenter = x1 + (x2 - x1) / 2;
		*yCenter = y1 + (y2 - y1) / 2;
	}

	/// <summary>
	/// Fits a 640 x 480 frame into the window, first using the full width and, if that is too tall,
	/// the full height. It centres the frame and shifts the window point by the offset. For an 800
	/// x 400 window: height 600 is over 400, so width becomes 533 and the X offset is 133. The
	/// result is not limited to the frame, so points left of it give negative X.
	/// </summary>
	internal unsafe static void WindowToVideoPointNoClamp(int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight) {
		int nVideoDisplayHeight;
		int nVideoDisplayWidth;
		int nOffY;
		int nOffX;
		nOffY = 0;
		int nWndWidth1;
		int nWndHeight1;
		nWndHeight1 = nWndHeight;
		nWndWidth1 = nWndWidth;
		nVideoDisplayWidth = nWndWidth1;
		nVideoDisplayHeight = 0;
		if (640 > 0) {
			nVideoDisplayHeight = (nWndWidth1 * 480) / 640;
		} else {
			nVideoDisplayHeight = 0;
		}
		if (nVideoDisplayHeight > nWndHeight1) {
			nVideoDisplayHeight = nWndHeight1;
			if (480 > 0) {
				nVideoDisplayWidth = (nWndHeight1 * 640) / 480;
			} else {
				nVideoDisplayWidth = 0;
			}
		}
		nOffY = (nWndHeight1 - nVideoDisplayHeight) / 2;
		if (nOffY < 0) {
			nOffY = 0;
		}
		nOffX = (nWndWidth1 - nVideoDisplayWidth) / 2;
		if (nOffX < 0) {
			nOffX = 0;
		}
		*nVideoX1 = nWndX1 - nOffX;
		*nVideoY1 = nWndY1 - nOffY;
		*nVideoWidth = nVideoDisplayWidth;
		*nVideoHeight = nVideoDisplayHeight;
	}

	internal static uint EatBit(uint nVal, sbyte nBitNo) {
		uint nTemp1, nVal1;
		nTemp1 = nVal;
		nVal1 = nVal;
		// Removes bit nBitNo and shifts the higher bits down by one. For 11 (1011) and bit 1: 11
		// >> 2 << 1 = 4, the low mask 1 keeps 1, and the result is 5 (101).
		nTemp1 = nTemp1 >> (nBitNo + 1);
		nTemp1 = nTemp1 << nBitNo;
		nVal1 = nVal1 & (uint)(exp(2, nBitNo) - 1);
		uint nResult = nVal1 | nTemp1;
		return nResult;
	}

	internal static uint InsertBit(uint nVal, sbyte nBeforeBitNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bOn) {
		uint nTemp1, nVal1, nResult;
		nTemp1 = nVal;
		nVal1 = nVal;
		// nBeforeBitNo is one-based: the new bit goes at position nBeforeBitNo - 1 and the higher
		// bits move up. For 5 (101), position 2 and bOn: 5 >> 1 << 1 = 4, plus 1 gives 5, then <<
		// 1 gives 10; with low bit 1 the result is 11 (1011), undoing EatBit(11, 1).
		nTemp1 = nTemp1 >> (nBeforeBitNo - 1);
		nTemp1 = nTemp1 << 1;
		if (bOn) {
			nTemp1 = nTemp1 + 1;
		}
		nTemp1 = nTemp1 << (nBeforeBitNo - 1);
		nVal1 = nVal1 & (uint)(exp(2, nBeforeBitNo - 1) - 1);
		nResult = nVal1 | nTemp1;
		return nResult;
	}

	internal static int exp(int nBase, int nExponent) {
		int nPower, nResult;
		nPower = 1;
		// Repeated multiplication; an exponent of zero or below returns 1.
		while (nExponent > 0) {
			nPower = nPower * nBase;
			nExponent = nExponent - 1;
		}
		nResult = nPower;
		return nResult;
	}

	internal unsafe static void ClampToMinMax(int* nValue, int* nMin, int* nMax) {
		// The minimum is tested first, so when *nMin exceeds *nMax a low value becomes *nMin.
		if (*nValue < *nMin) {
			*nValue = *nMin;
		} else if (*nValue > *nMax) {
			*nValue = *nMax;
		}
	}

	internal unsafe static void ClampToRange(int* nValue, int* nMax) {
		// Same as ClampToMinMax with a fixed lower bound of 0.
		if (*nValue < 0) {
			*nValue = 0;
		} else if (*nValue > *nMax) {
			*nValue = *nMax;
		}
	}

	internal unsafe static void ClearPermissions(CUserPermissionManager* pThis) {
		*(int*)((nint)pThis + 4) = 0;
		// The int at offset 4 and the following 128-byte and 32-byte blocks together clear offsets
		// 4 through 167.
		memset((void*)((nint)pThis + 8), 0, 128u);
		memset((void*)((nint)pThis + 136), 0, 32u);
	}
}

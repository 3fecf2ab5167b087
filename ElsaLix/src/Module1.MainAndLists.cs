/*
 * Holds the process entry point and the native helpers that the playback and logging code calls
 * into. Startup parses the command-line switches and runs MainForm. Video frames reach a
 * PlaybackForm through a GCHandle kept in a slot: allocate the slot, set its target, forward
 * callbacks through it, then free it. An event logger guards its source handle with a one-count
 * semaphore, and a CPU sampler and an FPS throttle keep state in fixed-offset structs. The rest
 * copies image structs by field and manages a circular linked list whose sentinel node sits at
 * offset 20 of the container.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElsaLix;

internal partial class Module1
{
	/// <summary>
	/// Reads the HandleSlot pointer from the first word of the callback and releases it with flag
	/// 1, which frees the GCHandle and deletes the slot itself; a null slot is skipped.
	/// </summary>
	internal static unsafe void ReleaseCallbackHandle(CVideoCallback* cb)
	{
		HandleSlot* func;
		// The callback's first 32-bit word holds the slot address, the same word
		// ForwardVideoCallback reads.
		func = (HandleSlot*)((int*)cb)[0];
		void* result2;
		if (func != null)
		{
			result2 = ReleaseHandle(
				func,
				1u);
		}
		else
		{
			result2 = null;
		}
	}

	/// <summary>
	/// Frees the GCHandle first, then deletes the slot memory only when bit 0 of flags is set;
	/// either way it returns the slot address it was given.
	/// </summary>
	internal static unsafe void* ReleaseHandle(HandleSlot* slot, uint flags)
	{
		FreeHandle(slot);
		void* result;
		if ((flags & 1u) != 0u)
		{
			delete((void*)slot);
		}
		result = (void*)slot;
		return result;
	}

	/// <summary>
	/// Native frame callback: pContext is the CVideoCallback, and the form is found through the
	/// slot address in its first word. Every argument is passed through to
	/// PlaybackForm.OnVideoCallback unchanged.
	/// </summary>
	internal static unsafe void ForwardVideoCallback(
		void* pContext,
		int nPos,
		byte* pBuffer,
		int nWidth,
		int nHeight,
		int nFrameFlags,
		int nExportStatus,
		long nExportFileSize,
		long nUtcTime,
		stObjectElement* pObjectArray,
		int nObjectCount)
	{
		ElsaLix.PlaybackForm playbackForm;
		var callback = (CVideoCallback*)pContext;
		// If the handle's target was never set, this yields null and the call below throws
		// NullReferenceException; a target of any other type throws InvalidCastException.
		playbackForm = GetHandleTarget((HandleSlot*)((int*)callback)[0]);
		playbackForm.OnVideoCallback(
			nPos,
			pBuffer,
			nWidth,
			nHeight,
			nFrameFlags,
			nExportStatus,
			nExportFileSize,
			nUtcTime,
			pObjectArray,
			nObjectCount);
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores it as a 32-bit int in the slot's first
	/// word; SetHandleTarget must run before GetHandleTarget will return a form.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe HandleSlot* AllocEmptyHandle(HandleSlot* slot)
	{
		var handle = (IntPtr)GCHandle.Alloc(null);

		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the slot word, frees it and zeroes the word; it must not be
	/// called twice for the same slot, because the second call finds a zero handle.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(HandleSlot* slot)
	{
		var ptr = new IntPtr(*(int*)slot);
		GCHandle handle2 = (GCHandle)ptr;

		handle2.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Replaces the target of the already-allocated handle in place, so the slot word does not
	/// change and native code holding the slot keeps working.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe HandleSlot* SetHandleTarget(HandleSlot* slot, ElsaLix.PlaybackForm p)
	{
		var ptr = new IntPtr(*(int*)slot);
		GCHandle handle2 = (GCHandle)ptr;
		handle2.Target = p;
		return slot;
	}

	internal static unsafe ElsaLix.PlaybackForm GetHandleTarget(HandleSlot* slot)
	{
		var ptr = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)ptr;
		return (ElsaLix.PlaybackForm)handle.Target;
	}

	/// <summary>
	/// Layout: +0 event source handle, +4 pointer to the app-name buffer, +8 semaphore. The
	/// semaphore starts at count 1 with maximum 1, so it acts as a lock that every later call waits
	/// on.
	/// </summary>
	internal static unsafe CVstEventLogger2* InitEventLogger(CVstEventLogger2* logger)
	{
		((int*)((IntPtr)logger + 0))[0] = 0;
		((int*)((IntPtr)logger + 4))[0] = 0;
		((int*)((IntPtr)logger + 8))[0] = 0;
		((int*)((IntPtr)logger + 8))[0] = CreateSemaphoreW(0, 1, 1, 0);
		return logger;
	}

	/// <summary>
	/// Closes the source under the lock, then frees the name buffer and closes the semaphore. Once
	/// the semaphore word is zero, the wait in the log methods does not return 0, so they return
	/// false.
	/// </summary>
	internal static unsafe void DisposeEventLogger(CVstEventLogger2* logger)
	{
		CloseEventSource(logger);
		if (((int*)((IntPtr)logger + 4))[0] != 0)
		{
			delete((void*)((int*)((IntPtr)logger + 4))[0]);
		}
		((int*)((IntPtr)logger + 4))[0] = 0;
		if (((int*)((IntPtr)logger + 8))[0] != 0)
		{
			CloseHandle(
				((int*)((IntPtr)logger + 8))[0]);
		}
		((int*)((IntPtr)logger + 8))[0] = 0;
	}

	/// <summary>
	/// A null or empty name returns false and leaves the logger unchanged. Otherwise the result is
	/// true only when a nonzero source handle is stored after registration.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OpenEventSource(
		CVstEventLogger2* logger, sbyte* lpszApp)
	{
		bool result;
		if ((lpszApp == null) || (*lpszApp == 0))
		{
			result = false;
		}
		else
		{
			// Called before this method takes the semaphore, because CloseEventSource takes the
			// same count-1 semaphore itself; calling it while holding the lock would block
			// forever.
			CloseEventSource(
				logger);
			// Waits with no timeout; 0 means the lock was acquired. The name and the handle are
			// updated together while it is held.
			if (WaitForSingleObject(
					((int*)((IntPtr)logger + 8))[0],
					uint.MaxValue) == 0u)
			{
				SetAppName(
					logger,
					lpszApp);
				*(int*)((IntPtr)logger + 0)
					= RegisterEventSourceA(
					0,
					lpszApp);
				ReleaseSemaphore(
					((int*)((IntPtr)logger + 8))[0],
					1,
					0);
			}
			int num;
			// Read after the lock is released. If the wait failed, this reflects the handle left
			// by CloseEventSource, which is zero if that close ran.
			if (((int*)((IntPtr)logger + 0))[0] != 0)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			result = num != 0;
		}
		return result;
	}

	/// <summary>
	/// Deregisters the current source, if any, and zeroes the handle word under the lock; if the
	/// wait fails, nothing changes.
	/// </summary>
	internal static unsafe void CloseEventSource(CVstEventLogger2* logger)
	{
		if (WaitForSingleObject(
				((int*)((IntPtr)logger + 8))[0],
				uint.MaxValue)
			== 0u)
		{
			if (((int*)((IntPtr)logger + 0))[0] != 0)
			{
				DeregisterEventSource(
					((int*)((IntPtr)logger + 0))[0]);
			}
			((int*)((IntPtr)logger + 0))[0] = 0;
			ReleaseSemaphore(
				((int*)((IntPtr)logger + 8))[0],
				1,
				0);
		}
	}

	/// <summary>
	/// This passes level code 4 under the lock and returns true only when ReportEventString returns 1. It returns
	/// false if the wait fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogError(
		CVstEventLogger2* logger, sbyte* pStr)
	{
		bool result;
		if (WaitForSingleObject(
				((int*)((IntPtr)logger + 8))[0],
				uint.MaxValue)
			== 0u)
		{
			var status = ReportEventString(
				logger,
				4,
				pStr);
			ReleaseSemaphore(
				((int*)((IntPtr)logger + 8))[0],
				1,
				0);
			result = status == 1;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same locking and result rule as LogError, but passes level code 2.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogWarning(
		CVstEventLogger2* logger, sbyte* pStr)
	{
		bool result;
		if (WaitForSingleObject(
				((int*)((IntPtr)logger + 8))[0],
				uint.MaxValue)
			== 0u)
		{
			var status = ReportEventString(
				logger,
				2,
				pStr);
			ReleaseSemaphore(
				((int*)((IntPtr)logger + 8))[0],
				1,
				0);
			result = status == 1;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same locking and result rule as LogError, but passes level code 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogInfo(
		CVstEventLogger2* logger, sbyte* pStr)
	{
		bool result;
		if (WaitForSingleObject(
				((int*)((IntPtr)logger + 8))[0],
				uint.MaxValue)
			== 0u)
		{
			var status = ReportEventString(
				logger,
				1,
				pStr);
			ReleaseSemaphore(
				((int*)((IntPtr)logger + 8))[0],
				1,
				0);
			result = status == 1;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// A null name is ignored. The 520-byte buffer at +4 is allocated once and reused by later
	/// calls.
	/// </summary>
	internal static unsafe void SetAppName(
		CVstEventLogger2* logger, sbyte* lpszApp)
	{
		if (lpszApp == null)
		{
			return;
		}
		// The second check below also covers the case where allocation returned null, so the copy
		// is skipped rather than writing through a zero pointer.
		if (((int*)((IntPtr)logger + 4))[0] == 0)
		{
			var ptr = @new(520u);
			((int*)((IntPtr)logger + 4))[0] = (int)ptr;
		}
		if (((int*)((IntPtr)logger + 4))[0] != 0)
		{
			// Zero-fills the whole buffer before copying, so no bytes from a longer earlier name
			// remain past the new terminator.
			memset(
				(void*)((int*)((IntPtr)logger + 4))[0],
				0,
				520u);
			strcpy_s(
				(sbyte*)((int*)((IntPtr)logger + 4))[0],
				520u,
				lpszApp);
		}
	}

	/// <summary>
	/// Copies into the destination with a fixed 520-byte limit and returns strcpy_s's status; 0
	/// means success.
	/// </summary>
	internal static unsafe int CopyString(
		a.CharBuffer* _Dest, sbyte* _Source)
	{
		var status = strcpy_s((sbyte*)_Dest, 520u, _Source);
		return status;
	}

	/// <summary>
	/// Appends with the same 520-byte limit as CopyString and returns strcat_s's status.
	/// </summary>
	internal static unsafe int AppendString(
		a.CharBuffer* _Dest, sbyte* _Source)
	{
		var status = strcat_s((sbyte*)_Dest, 520u, _Source);
		return status;
	}

	/// <summary>
	/// Returns cgj's result for the same arguments unchanged.
	/// </summary>
	internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
	{
		sbyte* found = cgj(_Str, _Ch);
		return found;
	}

	/// <summary>
	/// Parses switches and runs MainForm until it closes, then returns 0. Visual-style settings
	/// must be made before any form is created.
	/// </summary>
	[STAThread]
	internal static int main(string[] args)
	{
		string sl_name = null;
		string sl_area = null;
		string sl_policy = null;
		string sl_unitype = null;
		string sl_part = null;
		string sl_divide = null;
		string text;
		int i;
		int result = 0;

		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

		// Any argument at all, even one with no known prefix, sets bStart.
		bool bStart = false;
		if (args.Length > 0)
		{
			bStart = true;
		}
		else
		{
			bStart = false;
		}

		sl_name = "";
		sl_area = "";
		sl_policy = "";
		sl_unitype = "";
		sl_part = "";
		sl_divide = "";

		// Prefixes are matched ignoring case, and Substring(4) keeps the text after the
		// four-character prefix, so "-SN:Cam1" gives sl_name "Cam1". When a switch repeats, the
		// last one wins, and unknown arguments are ignored.
		for (text = "1", i = 0; i < args.Length; ++i)
		{
			text = args[i];
			if (text.StartsWith(
					"-sn:", true, null))
			{
				sl_name = text.Substring(4);
			}
			else if (text.StartsWith(
					"-ad:", true, null))
			{
				sl_area = text.Substring(4);
			}
			else if (text.StartsWith(
					"-po:", true, null))
			{
				sl_policy = text.Substring(4);
			}
			else if (text.StartsWith(
					"-un:", true, null))
			{
				sl_unitype = text.Substring(4);
			}
			else if (text.StartsWith(
					"-pa:", true, null))
			{
				sl_part = text.Substring(4);
			}
			else if (text.StartsWith(
					"-dc:", true, null))
			{
				sl_divide = text.Substring(4);
			}
		}

		// Switches that were not given arrive as empty strings, not null.
		MainForm mf = new MainForm(bStart, sl_name, sl_area, sl_policy, sl_unitype, sl_part, sl_divide);

		Application.Run(mf);
		result = 0;
		return result;
	}

	/// <summary>
	/// Layout: +8/+16/+24 hold the current idle, kernel and user FILETIMEs, and +32/+40/+48 hold
	/// the previous ones. +56 is the tick of the last sample and +60 the cached percentage.
	/// </summary>
	internal static unsafe int GetCpuUsage(CCpuUsage* cpu)
	{
		long usage;
		long total;
		var now = GetTickCount();
		int result;
		// The unsigned difference stays correct across a GetTickCount wrap. Calls less than 500 ms
		// apart return the cached value without sampling.
		if ((uint)((int)now - ((int*)((IntPtr)cpu + 56))[0]) >= 500u)
		{
			((int*)((IntPtr)cpu + 56))[0] = (int)now;
			((long*)((IntPtr)cpu + 32))[0]
				= ((long*)((IntPtr)cpu + 8))[0];
			((long*)((IntPtr)cpu + 40))[0]
				= ((long*)((IntPtr)cpu + 16))[0];
			((long*)((IntPtr)cpu + 48))[0]
				= ((long*)((IntPtr)cpu + 24))[0];

			long idle;
			long kernel;
			long user;
			// The current times are moved into the previous slots before this call overwrites
			// them, so the deltas below cover one sampling interval.
			GetSystemTimes(
				(_FILETIME*)((IntPtr)cpu + 8),
				(_FILETIME*)((IntPtr)cpu + 16),
				(_FILETIME*)((IntPtr)cpu + 24));
			user = ((long*)((IntPtr)cpu + 24))[0]
				- ((long*)((IntPtr)cpu + 48))[0];
			kernel = ((long*)((IntPtr)cpu + 16))[0]
				- ((long*)((IntPtr)cpu + 40))[0];
			idle = ((long*)((IntPtr)cpu + 8))[0]
				- ((long*)((IntPtr)cpu + 32))[0];
			// Kernel time from GetSystemTimes includes idle time, so busy time is total minus
			// idle. Example: user 200, kernel 800, idle 600 gives (1000-600)*100/1000 = 40.
			total = kernel + user;
			usage = 0L;
			if (0L < total)
			{
				// With a zero or negative total the usage stays 0, which avoids dividing by zero.
				// The clamp below keeps the result in 0..100.
				usage = (total - idle) * 100L / total;
			}
			if (usage < 0L)
			{
				usage = 0L;
			}
			else if (usage > 100L)
			{
				usage = 100L;
			}
			((int*)((IntPtr)cpu + 60))[0] = (int)usage;
		}
		result = *(int*)((IntPtr)cpu + 60);
		return result;
	}

	/// <summary>
	/// Copies the header pointer and then calls AddRefCvMatrix on the copy.
	/// </summary>
	internal static unsafe CvMatrix* CopyCvMatrix(
		CvMatrix* self, CvMatrix* m)
	{
		((int*)self)[0] = ((int*)m)[0];
		AddRefCvMatrix(self);
		return self;
	}

	/// <summary>
	/// Copies both words as they are; no reference count is touched.
	/// </summary>
	internal static unsafe cv.FileNode* CopyFileNode(
		cv.FileNode* self, cv.FileNode* node)
	{
		((int*)self)[0] = ((int*)node)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)node + 4))[0];
		return self;
	}

	/// <summary>
	/// Shallow copy of all eight words; the data is shared, so the reference count at +20 is
	/// incremented when it is present.
	/// </summary>
	internal static unsafe cv.Mat* CopyMat(cv.Mat* self, cv.Mat* m)
	{
		((int*)((IntPtr)self + 0))[0] = ((int*)((IntPtr)m + 0))[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)m + 4))[0];
		((int*)((IntPtr)self + 8))[0] = ((int*)((IntPtr)m + 8))[0];
		((int*)((IntPtr)self + 12))[0] = ((int*)((IntPtr)m + 12))[0];
		((int*)((IntPtr)self + 16))[0] = ((int*)((IntPtr)m + 16))[0];
		((int*)((IntPtr)self + 20))[0] = ((int*)((IntPtr)m + 20))[0];
		((int*)((IntPtr)self + 24))[0] = ((int*)((IntPtr)m + 24))[0];
		((int*)((IntPtr)self + 28))[0] = ((int*)((IntPtr)m + 28))[0];
		// A zero count pointer means the data is not counted, for example memory owned elsewhere,
		// so nothing is incremented.
		if (((int*)((IntPtr)self + 20))[0] != 0)
		{
			ExchangeAdd(
				((int*)((IntPtr)self + 20))[0],
				1);
		}
		return self;
	}

	internal static unsafe void ReleaseMat(cv.Mat* self)
	{
		ReleaseMatData(self);
	}

	/// <summary>
	/// Decrements the count at +20 and frees the block at +24 when the decrement call returns 1.
	/// The header fields are then zeroed either way, so a second release does nothing to the data.
	/// </summary>
	internal static unsafe void ReleaseMatData(cv.Mat* self)
	{
		if (((int*)((IntPtr)self + 20))[0] != 0
			&& ExchangeAdd(
				((int*)((IntPtr)self + 20))[0],
				-1)
			== 1)
		{
			FreeMatData(
				((int*)((IntPtr)self + 24))[0]);
		}
		((int*)((IntPtr)self + 28))[0] = 0;
		((int*)((IntPtr)self + 24))[0] = 0;
		((int*)((IntPtr)self + 16))[0] = 0;
		((int*)((IntPtr)self + 8))[0] = 0;
		((int*)((IntPtr)self + 4))[0] = 0;
		((int*)((IntPtr)self + 12))[0] = 0;
		((int*)((IntPtr)self + 20))[0] = 0;
	}

	/// <summary>
	/// Copies the header words and then, for each of the dims held at +4, the entries of the arrays
	/// at +24 and +152. A dims value of zero or less copies no array entries.
	/// </summary>
	internal static unsafe cv.MatND* CopyMatND(cv.MatND* self, cv.MatND* m)
	{
		((int*)self)[0] = ((int*)m)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)m + 4))[0];
		((int*)((IntPtr)self + 8))[0] = ((int*)((IntPtr)m + 8))[0];
		((int*)((IntPtr)self + 12))[0] = ((int*)((IntPtr)m + 12))[0];
		((int*)((IntPtr)self + 16))[0] = ((int*)((IntPtr)m + 16))[0];
		((int*)((IntPtr)self + 20))[0] = ((int*)((IntPtr)m + 20))[0];
		var dims = ((int*)((IntPtr)self + 4))[0];
		for (var i = 0; i < dims; ++i)
		{
			((int*)((IntPtr)self + 24))[i]
				= ((int*)((IntPtr)m + 24))[i];
			((int*)((IntPtr)self + 152))[i]
				= ((int*)((IntPtr)m + 152))[i];
		}
		// As with CopyMat, the shared count at +8 is incremented only when it exists.
		if (((int*)((IntPtr)self + 8))[0] != 0)
		{
			ExchangeAdd(
				((int*)((IntPtr)self + 8))[0],
				1);
		}
		return self;
	}

	internal static unsafe void ReleaseMatND(cv.MatND* self)
	{
		ReleaseMatNDData(self);
	}

	/// <summary>
	/// Same release rule as ReleaseMatData, but the count is at +8 and the data at +16.
	/// </summary>
	internal static unsafe void ReleaseMatNDData(cv.MatND* self)
	{
		if (((int*)((IntPtr)self + 8))[0] != 0
			&& ExchangeAdd(
				((int*)((IntPtr)self + 8))[0],
				-1)
			== 1)
		{
			FreeMatData(
				((int*)((IntPtr)self + 16))[0]);
		}
		((int*)((IntPtr)self + 4))[0] = 0;
		((int*)((IntPtr)self + 20))[0] = 0;
		((int*)((IntPtr)self + 16))[0] = 0;
		((int*)((IntPtr)self + 12))[0] = 0;
		((int*)((IntPtr)self + 8))[0] = 0;
	}

	/// <summary>
	/// Copies both words, then calls ReleaseSparseMatData, which increments the count at +4, so the
	/// copy holds its own reference.
	/// </summary>
	internal static unsafe cv.SparseMat* CopySparseMat(
		cv.SparseMat* self, cv.SparseMat* m)
	{
		((int*)self)[0] = ((int*)m)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)m + 4))[0];
		ReleaseSparseMatData(self);
		return self;
	}

	/// <summary>
	/// Atomically adds 1 to the counter at +4 when it is set; it never decrements or frees.
	/// </summary>
	internal static unsafe void ReleaseSparseMatData(cv.SparseMat* self)
	{
		if (((int*)((IntPtr)self + 4))[0] != 0)
		{
			ExchangeAdd(
				((int*)((IntPtr)self + 4))[0],
				1);
		}
	}

	/// <summary>
	/// Plain three-word copy; the iterator does not own what it points into.
	/// </summary>
	internal static unsafe cv.SparseMatConstIterator* CopySparseConstIterator(
		cv.SparseMatConstIterator* self, cv.SparseMatConstIterator* it)
	{
		((int*)self)[0] = ((int*)it)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)it + 4))[0];
		((int*)((IntPtr)self + 8))[0] = ((int*)((IntPtr)it + 8))[0];
		return self;
	}

	/// <summary>
	/// Iterators share the const iterator's layout, so the base copy covers every field copied.
	/// </summary>
	internal static unsafe cv.SparseMatIterator* CopySparseIterator(
		cv.SparseMatIterator* self, cv.SparseMatIterator* it)
	{
		CopySparseConstIterator(
			(cv.SparseMatConstIterator*)self,
			(cv.SparseMatConstIterator*)it);
		return self;
	}

	internal static unsafe cv.Vector4dCell* CopyVector4dCell(cv.Vector4dCell* self, cv.Vector4dCell* other)
	{
		CopyVector4d((cv.Vector4d*)self, (cv.Vector4d*)other);
		return self;
	}

	/// <summary>
	/// Copies the size (+0..+7), the word at +8, the 32-byte vector cell at +16 and the word at
	/// +48; bytes +12..+15 are not copied.
	/// </summary>
	internal static unsafe cv.ImageHeader* CopyImageHeader(
		cv.ImageHeader* self, cv.ImageHeader* other)
	{
		CopySize((cv.Size*)self, (cv.Size*)other);
		((int*)((IntPtr)self + 8))[0] = ((int*)((IntPtr)other + 8))[0];
		CopyVector4dCell((cv.Vector4dCell*)((IntPtr)self + 16), (cv.Vector4dCell*)((IntPtr)other + 16));
		((int*)((IntPtr)self + 48))[0] = ((int*)((IntPtr)other + 48))[0];
		return self;
	}

	/// <summary>
	/// Copies nothing and returns self unchanged.
	/// </summary>
	internal static unsafe std.StringRange* CopyStringRange(
		std.StringRange* self,
		std.StringRange* other)
	{
		return self;
	}

	/// <summary>
	/// Copies nothing and returns self unchanged.
	/// </summary>
	internal static unsafe std.StringSpan* CopyStringSpan(
		std.StringSpan* self,
		std.StringSpan* other)
	{
		return self;
	}

	/// <summary>
	/// Reports only the byte flag at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSentryOk(std.az.sentry* sentry)
	{
		var ok = ((byte*)((IntPtr)sentry + 4))[0] != 0;
		return ok;
	}

	internal static unsafe cv.PointF* CopyPointF(cv.PointF* self, cv.PointF* pt)
	{
		((float*)self)[0] = ((float*)pt)[0];
		((float*)((IntPtr)self + 4))[0] = ((float*)((IntPtr)pt + 4))[0];
		return self;
	}

	internal static unsafe cv.SizeF* CopySizeF(cv.SizeF* self, cv.SizeF* sz)
	{
		((float*)self)[0] = ((float*)sz)[0];
		((float*)((IntPtr)self + 4))[0] = ((float*)((IntPtr)sz + 4))[0];
		return self;
	}

	/// <summary>
	/// Copies four consecutive doubles, 32 bytes.
	/// </summary>
	internal static unsafe cv.Vector4d* CopyVector4d(cv.Vector4d* self, cv.Vector4d* v)
	{
		for (var i = 0; i < 4; ++i)
		{
			((double*)((IntPtr)self + i * 8))[0]
				= ((double*)((IntPtr)v + i * 8))[0];
		}
		return self;
	}

	internal static unsafe cv.Point* CopyPoint(cv.Point* self, cv.Point* pt)
	{
		((int*)self)[0] = ((int*)pt)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)pt + 4))[0];
		return self;
	}

	internal static unsafe cv.Rect* CopyRect(cv.Rect* self, cv.Rect* r)
	{
		((int*)self)[0] = ((int*)r)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)r + 4))[0];
		((int*)((IntPtr)self + 8))[0] = ((int*)((IntPtr)r + 8))[0];
		((int*)((IntPtr)self + 12))[0] = ((int*)((IntPtr)r + 12))[0];
		return self;
	}

	internal static unsafe cv.Size* CopySize(cv.Size* self, cv.Size* sz)
	{
		((int*)self)[0] = ((int*)sz)[0];
		((int*)((IntPtr)self + 4))[0] = ((int*)((IntPtr)sz + 4))[0];
		return self;
	}

	/// <summary>
	/// Writes the single byte through SetChar and returns the same cell.
	/// </summary>
	internal static unsafe std.CharCell* AssignChar(
		std.CharCell* self, sbyte _Ch)
	{
		SetChar(self, _Ch);
		std.CharCell* cell = self;
		return cell;
	}

	internal static unsafe std.CharCell* SetChar(
		std.CharCell* self, sbyte _Ch)
	{
		((sbyte*)self)[0] = _Ch;
		return self;
	}

	/// <summary>
	/// Uses 30 as the assumed capture rate.
	/// </summary>
	internal static unsafe void InitFpsCounter(CFpsCounter* counter, int nTargetFps)
	{
		InitFpsCounter(counter, nTargetFps, 30);
	}

	/// <summary>
	/// Layout: +4 warm-up count, +8..+20 last four frame ticks (newest first), +24 target fps, +28
	/// smoothed fps, +32 skip step, +36 skip accumulator, +40/+44 weight and its complement.
	/// Example: target 10 at 30 gives step 1000-333=667. An estimate of 0 throws
	/// DivideByZeroException.
	/// </summary>
	internal static unsafe void InitFpsCounter(
		CFpsCounter* counter, int nTargetFps, int nEstimatedCaptureFps)
	{
		((int*)((IntPtr)counter + 4))[0] = 0;
		((int*)((IntPtr)counter + 24))[0] = nTargetFps;
		((float*)((IntPtr)counter + 28))[0] = nTargetFps;
		((int*)((IntPtr)counter + 32))[0]
			= 1000 - nTargetFps * 1000 / nEstimatedCaptureFps;
		((int*)((IntPtr)counter + 36))[0] = 0;
	}

	/// <summary>
	/// Clamps the weight to [1e-6, 1] and stores its complement, so the smoothing below is always a
	/// convex blend.
	/// </summary>
	internal static unsafe void SetFpsWeight(CFpsCounter* counter, float nWeight)
	{
		if (0.0000009999999974752427 > nWeight)
		{
			nWeight = 1E-06f;
		}
		if (nWeight >= 1.0)
		{
			nWeight = 1f;
		}
		((float*)((IntPtr)counter + 40))[0] = nWeight;
		((float*)((IntPtr)counter + 44))[0] = (float)(1.0 - nWeight);
	}

	internal static unsafe void RecordFrameTime(CFpsCounter* counter)
	{
		var tkFrameTime = GetTickCount();
		RecordFrameTime(counter, tkFrameTime);
	}

	internal static unsafe void RecordFrameTime(
		CFpsCounter* counter, uint tkFrameTime)
	{
		// The first four calls only fill the tick history, because a rate needs four intervals.
		if (((int*)((IntPtr)counter + 4))[0] < 4)
		{
			((int*)((IntPtr)counter + 4))[0] += 1;
		}
		else
		{
			// Time across the last four frames, clamped to 1..10000 ms, which keeps the rate
			// between 0.4 and 4000 fps.
			var elapsed = tkFrameTime - (uint)((int*)((IntPtr)counter + 20))[0];
			if (elapsed <= 1u)
			{
				elapsed = 1u;
			}
			else if (elapsed >= 10000u)
			{
				elapsed = 10000u;
			}
			float frameRate;
			var elapsedMs = (float)(double)elapsed;
			frameRate = (float)(1000.0 / elapsedMs);
			// Four frames over the elapsed time: 160 ms gives 1000/160*4 = 25 fps. This is blended
			// into the smoothed value as old*(1-w)+new*w.
			frameRate = (float)(frameRate * 4.0);
			*((float*)((IntPtr)counter + 28))
				= (float)((double)((float*)((IntPtr)counter + 28))[0]
				* ((float*)((IntPtr)counter + 44))[0]
				+ (double)frameRate * ((float*)((IntPtr)counter + 40))[0]);
		}
		((int*)((IntPtr)counter + 20))[0]
			= ((int*)((IntPtr)counter + 16))[0];
		((int*)((IntPtr)counter + 16))[0]
			= ((int*)((IntPtr)counter + 12))[0];
		((int*)((IntPtr)counter + 12))[0]
			= ((int*)((IntPtr)counter + 8))[0];
		((int*)((IntPtr)counter + 8))[0]
			= (int)tkFrameTime;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryUpdateFps(CFpsCounter* counter)
	{
		var tkFrameTime = GetTickCount();
		var skip = TryUpdateFps(counter, tkFrameTime);
		return skip;
	}

	/// <summary>
	/// Returns true for calls that are not recorded. Each call adds the step to the accumulator,
	/// and a call that finds it at 1000 or more returns true and subtracts 1000. With step 667,
	/// calls 1 and 2 are recorded and calls 3 and 4 return true, so about one call in three is
	/// recorded.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryUpdateFps(
		CFpsCounter* counter, uint tkFrameTime)
	{
		var flag = false;
		bool result;
		if (((int*)((IntPtr)counter + 4))[0] < 4)
		{
			RecordFrameTime(counter, tkFrameTime);
			result = flag;
		}
		else
		{
			// A call that returns true does not record a tick, so skipped calls do not lower the
			// measured rate.
			if (((int*)((IntPtr)counter + 36))[0] >= 1000)
			{
				flag = true;
				((int*)((IntPtr)counter + 36))[0] -= 1000;
			}
			else
			{
				RecordFrameTime(counter, tkFrameTime);
			}
			((int*)((IntPtr)counter + 36))[0]
				+= ((int*)((IntPtr)counter + 32))[0];
			// The step adapts only on recorded calls: it drops by 1 while the rate is below
			// target, so fewer calls return true, and rises while above. It is kept in 1..999 so
			// both outcomes stay possible.
			if (!flag)
			{
				var fps = GetFpsRounded(counter);
				if (fps < ((int*)((IntPtr)counter + 24))[0])
				{
					((int*)((IntPtr)counter + 32))[0] -= 1;
				}
				else if (fps > ((int*)((IntPtr)counter + 24))[0])
				{
					((int*)((IntPtr)counter + 32))[0] += 1;
				}
				if (((int*)((IntPtr)counter + 32))[0] <= 1)
				{
					((int*)((IntPtr)counter + 32))[0] = 1;
				}
				else if (((int*)((IntPtr)counter + 32))[0] >= 999)
				{
					((int*)((IntPtr)counter + 32))[0] = 999;
				}
			}
			result = flag;
		}
		return result;
	}

	/// <summary>
	/// Rounds by adding 0.5 and truncating, which is correct for the non-negative rates this
	/// counter holds.
	/// </summary>
	internal static unsafe int GetFpsRounded(CFpsCounter* counter)
	{
		var num = (int)(((float*)((IntPtr)counter + 28))[0] + 0.5);
		return num;
	}

	/// <summary>
	/// Placement form: returns the given address and allocates nothing.
	/// </summary>
	internal static unsafe void* AllocatePlacement(uint size, void* where)
	{
		var result = where;
		return result;
	}

	/// <summary>
	/// Empty body; placement storage is released by its owner.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// The aux block's first word links an iterator to its container; BindIterator copies this word
	/// into the iterator.
	/// </summary>
	internal static unsafe std._Aux_cont* SetContainerPointer(
		std._Aux_cont* aux, std._Container_base_aux* _Pcont)
	{
		((int*)aux)[0] = (int)_Pcont;
		return aux;
	}

	internal static unsafe std._Container_base_aux* GetContainerPointer(
		std._Aux_cont* aux)
	{
		var container = (std._Container_base_aux*)((int*)aux)[0];
		return container;
	}

	internal static unsafe std._Container_base_aux* GetContainerBase(
		std._Container_base_aux* container)
	{
		return container;
	}

	internal static unsafe void DestroyContainer(std._Container_base_aux* container)
	{
	}

	/// <summary>
	/// Zeroing the first word marks the iterator as unbound, which IteratorIsValid reports as
	/// false.
	/// </summary>
	internal static unsafe std._Iterator_base_aux* ResetIterator(
		std._Iterator_base_aux* iterator)
	{
		((int*)iterator)[0] = 0;
		return iterator;
	}

	internal static unsafe void BindIterator(
		std._Iterator_base_aux* iterator,
		std._Container_base_aux* _Pcont)
	{
		((int*)iterator)[0] = ((int*)_Pcont)[0];
	}

	/// <summary>
	/// Compares only the container links, so true means both iterators belong to the same
	/// container, not that they point at the same element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(
		std._Iterator_base_aux* iterator,
		std._Iterator_base_aux* _Other)
	{
		byte num;
		num = 0;
		if (((int*)iterator)[0] == ((int*)_Other)[0])
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		var equal = (num != 0);
		return equal;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorIsValid(
		std._Iterator_base_aux* iterator)
	{
		byte num;
		num = 0;
		if (((int*)iterator)[0] != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		var valid = (num != 0);
		return valid;
	}

	/// <summary>
	/// Stores the node size at +4; the element list itself is embedded at +12.
	/// </summary>
	internal static unsafe void SetLinkedListNodeSize(
		CLinkedList* list,
		int nNodeSize)
	{
		((int*)((IntPtr)list + 4))[0] = nNodeSize;
	}

	/// <summary>
	/// Reads the count kept by the embedded container; elements are not counted by walking the
	/// list.
	/// </summary>
	internal static unsafe int GetLinkedListSize(
		CLinkedList* list)
	{
		var size = (int)GetListSize((std.ListContainer*)((IntPtr)list + 12));
		return size;
	}

	/// <summary>
	/// The list is circular around a sentinel head at +20, so the first element is head-&gt;next.
	/// For an empty list this is the head itself, and begin equals end.
	/// </summary>
	internal static unsafe std.ListContainer.ListHandle* InitListHandle(
		std.ListContainer* list,
		std.ListContainer.ListHandle* handle)
	{
		InitListValueAt(handle, *GetNodeLink((std.ListStorageCore._Node*)((int*)((IntPtr)list + 20))[0]), list);
		return handle;
	}

	/// <summary>
	/// The sentinel head serves as the end position.
	/// </summary>
	internal static unsafe std.ListContainer.ListHandle* InitListHead(
		std.ListContainer* list, std.ListContainer.ListHandle* handle)
	{
		InitListValueAt(handle, (std.ListStorageCore._Node*)((int*)((IntPtr)list + 20))[0], list);
		return handle;
	}

	internal static unsafe uint GetListSize(
		std.ListContainer* list)
	{
		var result = (uint)((int*)((IntPtr)list + 24))[0];
		return result;
	}

	/// <summary>
	/// Relinks the head to itself and sets the count to 0 before freeing, so the list is already
	/// empty while nodes are released. The saved first node is the start of the walk.
	/// </summary>
	internal static unsafe void ClearList(
		std.ListContainer* list)
	{
		var head = (std.ListStorageCore._Node*)((int*)((IntPtr)list + 20))[0];
		var node = *GetNodeLink(head);
		*GetNodeLink(head) = head;
		*GetNodePrevLink(head) = head;
		((int*)((IntPtr)list + 24))[0] = 0;
		// The next pointer is read before the node is freed; the walk stops when it comes back to
		// the sentinel.
		while (node != head)
		{
			var next = *GetNodeLink(node);
			// DestroyNode has an empty body, so the void* held in each node is not freed here;
			// only the node memory is.
			DestroyNodeValue((std.NodeAllocator*)((IntPtr)list + 8), node);
			DeallocateNode((std.NodeAllocator*)((IntPtr)list + 8), node, 1u);
			node = next;
		}
	}

	internal static unsafe std.ListContainer.ListHandle* InitListValue(
		std.ListContainer.ListHandle* handle)
	{
		InitListIterator((std.ListContainer.IteratorCursor*)handle);
		return handle;
	}

	internal static unsafe void** GetListElementRef(
		std.ListContainer.ListHandle* handle)
	{
		var element = GetIteratorValueRef((std.ListContainer.IteratorCursor*)handle);
		return element;
	}

	internal static unsafe std.ListContainer.ListHandle* AdvanceListValue(
		std.ListContainer.ListHandle* handle)
	{
		AdvanceIterator((std.ListContainer.IteratorCursor*)handle);
		return handle;
	}

	/// <summary>
	/// The negation of IteratorEquals, so it raises the same invalid-parameter report for iterators
	/// of different containers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsListNotEqual(
		std.ListContainer.IteratorCursor* cursor,
		std.ListContainer.IteratorCursor* _Right)
	{
		byte num;
		num = 0;
		if (!IteratorEquals(cursor, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		var notEqual = (num != 0);
		return notEqual;
	}

	/// <summary>
	/// Each layer passes the storage down to DestroyListRoot.
	/// </summary>
	internal static unsafe void DestroyListStorage(
		std.ListStorage* storage)
	{
		DestroyListBase((std.ListStorageBase*)storage);
	}

	internal static unsafe void DestroyListBase(
		std.ListStorageBase* storage)
	{
		DestroyListCore((std.ListStorageCore*)storage);
	}

	internal static unsafe void DestroyListCore(
		std.ListStorageCore* storage)
	{
		DestroyListRoot((std.ListStorageRoot*)storage);
	}

	/// <summary>
	/// The next pointer is the node's first word; the prev pointer is at +4 and the value at +8.
	/// </summary>
	internal static unsafe std.ListStorageCore._Node** GetNodeLink(
		std.ListStorageCore._Node* _Pnode)
	{
		var link = (std.ListStorageCore._Node**)_Pnode;
		return link;
	}

	internal static unsafe std.ListStorageCore._Node** GetNodePrevLink(
		std.ListStorageCore._Node* _Pnode)
	{
		var link = (std.ListStorageCore._Node**)((IntPtr)_Pnode + 4);
		return link;
	}

	/// <summary>
	/// Frees all elements first, then releases the sentinel's links and memory, and zeroes the head
	/// pointer so a later clear or destroy finds no sentinel.
	/// </summary>
	internal static unsafe void DestroyList(
		std.ListContainer* list)
	{
		ClearList(list);
		var head = (std.ListStorageCore._Node*)((int*)((IntPtr)list + 20))[0];
		DestroyNodeLink((std.InputIterator*)((IntPtr)list + 12), GetNodeLink(head));
		DestroyNodeLink((std.InputIterator*)((IntPtr)list + 12), GetNodePrevLink(head));
		DeallocateNode((std.NodeAllocator*)((IntPtr)list + 8), head, 1u);
		((int*)((IntPtr)list + 20))[0] = 0;
	}

	internal static unsafe std.SentinelTag* GetSizeTraits(
		std.SentinelTag* tag)
	{
		return tag;
	}

	internal static unsafe std.SentinelTag* CopySizeTraits(
		std.SentinelTag* tag,
		std.SentinelTag* other)
	{
		return tag;
	}

	/// <summary>
	/// The allocator and count are ignored; each node is deleted on its own.
	/// </summary>
	internal static unsafe void DeallocateNode(
		std.NodeAllocator* allocator,
		std.ListStorageCore._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void DestroyNodeValue(
		std.NodeAllocator* allocator,
		std.ListStorageCore._Node* _Ptr)
	{
		DestroyNode(_Ptr);
	}

	internal static unsafe std.ListContainer.ListHandle* InitListValueAt(
		std.ListContainer.ListHandle* handle,
		std.ListStorageCore._Node* _Pnode,
		std.ListContainer* _Plist)
	{
		InitListIterator((std.ListContainer.IteratorCursor*)handle, _Pnode, _Plist);
		return handle;
	}

	internal static unsafe std.ListContainer.IteratorCursor* InitListIterator(
		std.ListContainer.IteratorCursor* cursor)
	{
		InitIteratorWrapper((std.ListIteratorWrapper*)cursor);
		((int*)((IntPtr)cursor + 4))[0] = 0;
		return cursor;
	}

	/// <summary>
	/// Both checks report through _invalid_parameter_noinfo: an unbound cursor, or one at the
	/// sentinel, which holds no value. The address returned is node+8.
	/// </summary>
	internal static unsafe void** GetIteratorValueRef(
		std.ListContainer.IteratorCursor* cursor)
	{
		if (!IteratorIsValid((std._Iterator_base_aux*)cursor))
		{
			_invalid_parameter_noinfo();
		}
		// Reaching the head means the end position; dereferencing it would read the sentinel.
		if (((int*)((IntPtr)cursor + 4))[0]
			== ((int*)((IntPtr)GetIteratorContainerAddress((std._Iterator_base_aux*)cursor) + 20))[0])
		{
			_invalid_parameter_noinfo();
		}
		var value = GetNodeValueAddress((std.ListStorageCore._Node*)((int*)((IntPtr)cursor + 4))[0]);
		return value;
	}

	/// <summary>
	/// Moves the cursor to node-&gt;next after the same checks, so it cannot step past the end.
	/// </summary>
	internal static unsafe std.ListContainer.IteratorCursor* AdvanceIterator(
		std.ListContainer.IteratorCursor* cursor)
	{
		if (!IteratorIsValid((std._Iterator_base_aux*)cursor))
		{
			_invalid_parameter_noinfo();
		}
		if (((int*)((IntPtr)cursor + 4))[0]
			== ((int*)((IntPtr)GetIteratorContainerAddress((std._Iterator_base_aux*)cursor) + 20))[0])
		{
			_invalid_parameter_noinfo();
		}
		((int*)((IntPtr)cursor + 4))[0]
			= (int)*GetNodeLink((std.ListStorageCore._Node*)((int*)((IntPtr)cursor + 4))[0]);
		return cursor;
	}

	/// <summary>
	/// Requires a bound cursor and the same container on both sides, then compares the node
	/// pointers at +4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(
		std.ListContainer.IteratorCursor* cursor,
		std.ListContainer.IteratorCursor* _Right)
	{
		if (!IteratorIsValid((std._Iterator_base_aux*)cursor)
			|| !IteratorsEqual((std._Iterator_base_aux*)cursor, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}

		byte num;
		num = 0;
		if (((int*)((IntPtr)cursor + 4))[0] == ((int*)((IntPtr)_Right + 4))[0])
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		var equal = (num != 0);
		return equal;
	}

	internal static unsafe std.ListStorageCore._Node* GetIteratorNode(
		std.ListContainer.IteratorCursor* cursor)
	{
		var result = (std.ListStorageCore._Node*)((int*)((IntPtr)cursor + 4))[0];
		return result;
	}

	internal static unsafe std.ListIteratorWrapper* InitIteratorWrapper(
		std.ListIteratorWrapper* wrapper)
	{
		InitIteratorCore((std.ListIteratorCore*)wrapper);
		return wrapper;
	}

	internal static unsafe std.ListIteratorCore* InitIteratorCore(
		std.ListIteratorCore* core)
	{
		ResetIterator((std._Iterator_base_aux*)core);
		return core;
	}

	internal static unsafe void** GetNodeValueAddress(
		std.ListStorageCore._Node* _Pnode)
	{
		var value = (void**)((IntPtr)_Pnode + 8);
		return value;
	}

	internal static unsafe void DeallocateAux(
		std.AllocatorRef* allocator,
		std._Aux_cont* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocateNodeMemory with a zero second argument.
	/// </summary>
	internal static unsafe std.ListStorageCore._Node* AllocateNodes(
		std.NodeAllocator* allocator,
		uint _Count)
	{
		var result = AllocateNodeMemory(_Count, 0);
		return result;
	}

	internal static unsafe void ConstructNodeLinks(
		std.InputIterator* iterator,
		std.ListStorageCore._Node** _Ptr, std.ListStorageCore._Node** _Val)
	{
		AllocateNodeCopy(_Ptr, _Val);
	}

	internal static unsafe void DestroyNodeLink(
		std.InputIterator* iterator,
		std.ListStorageCore._Node** _Ptr)
	{
		ReleaseNode(_Ptr);
	}

	/// <summary>
	/// The node is stored before the container check, so the cursor holds the node even when _Plist
	/// is null. Binding copies the container's link word.
	/// </summary>
	internal static unsafe std.ListContainer.IteratorCursor* InitListIterator(
		std.ListContainer.IteratorCursor* cursor,
		std.ListStorageCore._Node* _Pnode,
		std.ListContainer* _Plist)
	{
		InitIteratorWrapper((std.ListIteratorWrapper*)cursor);
		((int*)((IntPtr)cursor + 4))[0] = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		BindIterator((std._Iterator_base_aux*)cursor, (std._Container_base_aux*)_Plist);
		return cursor;
	}

	/// <summary>
	/// Reads the limit from the tag at +16.
	/// </summary>
	internal static unsafe uint GetMaxSize(
		std.ListContainer* list)
	{
		var maxSize = GetMaxElementCount((std.SentinelTag*)((IntPtr)list + 16));
		return maxSize;
	}

	internal static unsafe void ConstructValue(
		std.SentinelTag* tag,
		void** _Ptr, void** _Val)
	{
		AllocateVoidCopy(_Ptr, _Val);
	}

	/// <summary>
	/// The constant is positive, so this always returns it, whatever the tag.
	/// </summary>
	internal static unsafe uint GetMaxElementCount(
		std.SentinelTag* tag)
	{
		var limit = 1073741823u;
		uint count;
		if (0u < limit)
		{
			count = limit;
		}
		else
		{
			count = 1u;
		}
		var result = count;
		return result;
	}

	internal static unsafe std._Aux_cont* AllocateAux(std.AllocatorRef* allocator, uint _Count)
	{
		var aux = AllocateAuxMemory(_Count, 0);
		return aux;
	}

	/// <summary>
	/// Empty body: nodes hold raw pointers, so there is nothing to destroy.
	/// </summary>
	internal static unsafe void DestroyNode(
		std.ListStorageCore._Node* _Ptr)
	{
	}
}

/*
 * Drives the video side of the playback window. The constructor allocates per-position native
 * display systems, frame times and buffers, plus one multi-position viewer wired to a callback
 * that points back at this form; PlaybackForm_Load then attaches the dialog's windows to them
 * before the timer starts. Frames arrive on the viewers' thread through OnVideoCallback. It
 * records each position's frame time, draws into that position's display system and, for the
 * current position m_nWndPos, feeds the screenshot tool. A one-count semaphore keeps that drawing
 * from overlapping the image save. Video export shows a modal ExportForm that the same callback
 * updates through BeginInvoke, and ReleaseResources deletes the viewer before its callback.
 */
using System;
using System.Windows.Forms;
using GarneNix;

namespace ElsaLix
{
	// Construction, loading, video windows, frames from the playback viewers, screenshot and export
	// of the playback window.
	public partial class PlaybackForm
	{
		public unsafe PlaybackForm()
		{
			InitializeComponent();
			UiActionDelegate = new OnUiAction(this.UiAction);

			// Every per-position array has VMV_VIDEO_WINDOW_COUNT slots, indexed by position. In
			// m_nCamIdx, -1 marks a position with no camera: FillCameraInfo skips such positions,
			// and UIPlaybackDlg1_SplitChanged writes -1 back when it closes one.
			m_nCamIdx = new int[VMV_VIDEO_WINDOW_COUNT];
			m_pVideoDisplaySystem = new CVideoDisplaySystem*[VMV_VIDEO_WINDOW_COUNT];
			m_pCurrentFrameTime = new CVstTime*[VMV_VIDEO_WINDOW_COUNT];
			m_hBigVideoWnd = new WindowHandle*[VMV_VIDEO_WINDOW_COUNT];
			m_hMediumVideoWnd = new WindowHandle*[VMV_VIDEO_WINDOW_COUNT];
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
			{
				m_nCamIdx[i] = -1;
				m_pVideoDisplaySystem[i] = Module1.CreateVideoDisplaySystem();
				m_pCurrentFrameTime[i] = Module1.CreateVstTime();
			}
			// A separate display system serves only the screenshot window, so screenshots are
			// drawn apart from the per-position video.
			m_pVideoDisplaySystem2 = Module1.CreateVideoDisplaySystem();
			m_pScreenshotTools = Module1.CreateScreenshotTools();

			// Room for 16 camera elements. PlaybackForm_Load reads the first m_nCameraCount of
			// them, so that count must not exceed 16.
			m_pCameraElement = (stPlaybackCameraElement*)Module1.@new((uint)(16 * sizeof(stPlaybackCameraElement)));
			// 260-byte ANSI buffers, made empty strings by a zero first byte; SetInstalledPath
			// copies into the first one under the same 260-byte limit.
			m_pInstalledPath = (sbyte*)Module1.@new(260u);
			*m_pInstalledPath = 0;
			m_pTemporaryFileName = (sbyte*)Module1.@new(260u);
			*m_pTemporaryFileName = 0;
			m_pServerInfo = (stServerInfo*)Module1.@new((uint)sizeof(stServerInfo));
			// A single progress byte whose address PlaybackForm_Load hands to the viewer through
			// SetDownloadProgress.
			m_pCurrentProgress = (byte*)Module1.@new(1u);
			*m_pCurrentProgress = 0;
			// Initial and maximum count are both 1, so the semaphore acts as a lock.
			// WaitForSingleObject takes the one count and ReleaseSemaphore gives it back, which
			// lets only one of OnVideoCallback and UIPlaybackDlg1_ButtonExportImage hold it at a
			// time.
			m_hSemaphore = (void*)Module1.CreateSemaphoreW(0, 1, 1, 0);

			m_pCurrentDay = Module1.CreateVstTime();
			m_pDisplayTime = Module1.CreateVstTime();
			m_pExportStartTime = Module1.CreateVstTime();
			m_pExportEndTime = Module1.CreateVstTime();
			m_pSyncTime = Module1.CreateVstTime();

			// The callback object and the slot are 4 bytes each. The slot's address is stored as
			// an int in the callback's first 4 bytes, which holds a whole pointer only in a 32-bit
			// process. The slot gets this form as its target before the viewer is created around
			// the callback.
			m_pVideoCallback = (CVideoCallback*)Module1.@new(4u);
			HandleSlot* slot = (HandleSlot*)Module1.@new(4u);
			Module1.AllocEmptyHandle(slot);
			Module1.SetHandleTarget(slot, this);
			*(int*)m_pVideoCallback = (int)slot;
			m_pMultiPlaybackViewer = Module1.CreateMultiPlaybackViewer(m_pVideoCallback);

			// Starts on position 0 at high resolution and quality 80, the values
			// CreateAndPaintScreenshot and the video export read.
			m_nWndPos = 0;
			m_nCurrentResolution = (int)EVSSView.EVSS_VIEW_HIGH;
			m_nCurrentQuality = 80;
		}

		public unsafe void SetInstalledPath(sbyte* pPath)
		{
			// strcpy_s writes at most 260 bytes including the terminator, so pPath must be 259
			// characters or fewer.
			Module1.strcpy_s(m_pInstalledPath, 260u, pPath);
		}

		unsafe void PlaybackForm_Load(object sender, EventArgs e)
		{
			LoadOemSkin();
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
			{
				// Both the big and the small window of a position join that position's display
				// system, so one draw in OnVideoCallback reaches both windows.
				m_hBigVideoWnd[i] = (WindowHandle*)UIPlaybackDlg1.GetBigVideoWnd(i);
				m_hMediumVideoWnd[i] = (WindowHandle*)UIPlaybackDlg1.GetSmallVideoWnd(i);
				Module1.VideoDisplayAddWindow(m_pVideoDisplaySystem[i], m_hBigVideoWnd[i]);
				Module1.VideoDisplayAddWindow(m_pVideoDisplaySystem[i], m_hMediumVideoWnd[i]);
			}
			m_hScreenshotWnd = (WindowHandle*)UIPlaybackDlg1.GetScreenshotWnd();
			Module1.VideoDisplayAddWindow(m_pVideoDisplaySystem2, m_hScreenshotWnd);

			// The viewer receives the dialog, the progress byte and the active position before the
			// interface is filled and the timer starts.
			Module1.SetPlaybackDialog(m_pMultiPlaybackViewer, UIPlaybackDlg1);
			Module1.SetDownloadProgress(m_pMultiPlaybackViewer, m_pCurrentProgress);
			Module1.SetActivePosition(m_pMultiPlaybackViewer, m_nWndPos);

			UIPlaybackDlg1.SetGroupMode(m_bGroupMode);
			UIPlaybackDlg1.EnableCameraSwitchFromLog(true);
			LockUnavailableCameras();
			// Server names are read from the first m_nCameraCount camera elements as
			// zero-terminated ANSI strings.
			for (int i = 0; i < m_nCameraCount; i++)
				UIPlaybackDlg1.SetServerName(i, new string((sbyte*)&m_pCameraElement[i].chServerName));

			m_bLoaded = true;
			ResizeInternal();
			timer1.Start();
			FillUserInterface();
		}

		/// <summary>
		/// Names of the open positions' cameras and their servers, as the viewers report them.
		/// </summary>
		unsafe void FillCameraInfo()
		{
			sbyte* pName = stackalloc sbyte[256];
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
			{
				int nCamIdx = m_nCamIdx[i];
				// A position with no camera, or whose viewer is not ready yet, keeps its previous
				// name and type.
				if (nCamIdx < 0 || !Module1.IsPositionReady(m_pMultiPlaybackViewer, i))
					continue;
				*pName = 0;
				// The buffer is emptied first, so a call that writes nothing yields an empty name;
				// 256 matches the stackalloc size.
				Module1.GetCameraName(m_pMultiPlaybackViewer, i, pName, 256);
				UIPlaybackDlg1.SetCameraName(i, new string(pName));
				// The per-position viewer pointer is read straight from the multi-viewer's memory
				// at byte 2064 + i * 1044 + 4; for i = 1 that is byte 3112. These offsets depend
				// on that object's layout staying as it is.
				UIPlaybackDlg1.SetCameraType(i, Module1.PlaybackGetCameraType((CVstPlaybackViewer*)*(int*)((byte*)m_pMultiPlaybackViewer + 2064 + i * 1044 + 4)));
			}
		}

		unsafe void FillWithBlack(bool bVideo, bool bScreenshot)
		{
			if (bVideo)
				for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
					Module1.VideoDisplayFillWithBlack(m_pVideoDisplaySystem[i]);
			if (bScreenshot)
			{
				Module1.ScreenshotSetAsBlack(m_pScreenshotTools);
				Module1.VideoDisplayFillWithBlack(m_pVideoDisplaySystem2);
			}
		}

		/// <summary>
		/// Moves every position to nMilliseconds after local midnight of the given day; a new day
		/// (or a pending reload) also brings its event log.
		/// </summary>
		unsafe void JumpToDateTime(int nYear, int nMonth, int nDay, long nMilliseconds)
		{
			// new _SYSTEMTIME() zeroes the hour, minute, second and millisecond fields, so
			// m_pCurrentDay becomes local midnight of the requested day.
			_SYSTEMTIME st = new _SYSTEMTIME();
			st.wYear = (ushort)nYear;
			st.wMonth = (ushort)nMonth;
			st.wDay = (ushort)nDay;
			_SYSTEMTIME current;
			Module1.GetLocalSystemTime(m_pCurrentDay, &current);
			// The old day is read before SetLocalTimeFromSystemTime overwrites it; if the two
			// steps were swapped, bDayChanged would always be false.
			bool bDayChanged = current.wYear != st.wYear || current.wMonth != st.wMonth || current.wDay != st.wDay;

			Module1.SetLocalTimeFromSystemTime(m_pCurrentDay, &st);
			Module1.AssignTime(m_pSyncTime, m_pCurrentDay);
			// Sync time is midnight plus nMilliseconds. For example, 45,000,000 ms gives 12:30:00
			// local time on that day.
			Module1.dorrezo_time_add_msec(m_pSyncTime, nMilliseconds);
			Module1.AssignTime(m_pDisplayTime, m_pSyncTime);

			if (bDayChanged || m_bMustReloadLog)
			{
				// The flag is cleared before the request, so a day change and a pending reload
				// share a single log request.
				m_bMustReloadLog = false;
				RequestLogFile(m_pCurrentDay, true, false, true, true);
			}

			// Every position jumps to the same UTC file time, and the tick count taken right
			// afterwards is stored in m_nLastSyncTime as sync mode starts.
			Module1.SetAllPlaybackTime(m_pMultiPlaybackViewer, Module1.GetUtcFileTime(m_pSyncTime));
			m_nLastSyncTime = Module1.GetTickCount();
			m_bSyncMode = true;
			RefreshFrameTime();
		}

		/// <summary>
		/// Called from the viewers' thread for each frame of position nPos (and for export progress).
		/// </summary>
		public unsafe void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, stObjectElement* pObjectArray, int nObjectCount)
		{
			// Runs on the viewers' thread. Frames for an out-of-range position, or that arrive
			// while the form is closing or switching, are dropped before any shared state is
			// touched.
			if (m_bClosing || m_bSwitching || nPos < 0 || nPos >= VMV_VIDEO_WINDOW_COUNT)
				return;

			_FILETIME ft;
			// nUtcTime is split into the two 32-bit halves of a FILETIME. For example,
			// 0x01D0000012345678 gives low 0x12345678 and high 0x01D00000.
			ft.dwLowDateTime = (uint)nUtcTime;
			ft.dwHighDateTime = (uint)(nUtcTime >> 32);
			Module1.SetUtcTimeFromFileTime(m_pCurrentFrameTime[nPos], &ft);

			// Export status is taken only from the current position. Any status other than
			// STATUS_CREATING ends the export, and a status callback is neither drawn nor passed
			// to the screenshot tool.
			if (m_bExporting && nPos == m_nWndPos && nExportStatus != 0)
			{
				m_nExportStatus = nExportStatus;
				m_nExportByteCount = nExportFileSize;
				if (nExportStatus != (int)STEXPORT_STATUS.STATUS_CREATING)
					m_bExporting = false;
				CVstTime* pTime = m_pCurrentFrameTime[nPos];
				// BeginInvoke moves the progress update to the UI thread without blocking this
				// one. The update is skipped if ExportForm has already been released when it runs.
				BeginInvoke(new MethodInvoker(delegate { if (m_pExportForm != null) UpdateExportProgress(pTime, m_nExportByteCount, m_nExportStatus); }));
				return;
			}

			// A callback without pixels only updates the frame time.
			if (pBuffer == null)
				return;
			// A timeout of 0xFFFFFFFF waits without limit, and only a return of 0 (semaphore
			// taken) lets the frame be drawn. This keeps the screenshot frame unchanged while
			// ButtonExportImage saves it.
			if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
			{
				Module1.VideoDisplayDrawRgb24(m_pVideoDisplaySystem[nPos], pBuffer, nWidth, nHeight, 0, 0, nWidth, nHeight);
				m_nCurrentFrameFlags = nFrameFlags;
				if (nPos == m_nWndPos)
				{
					m_nCurrentWidth = nWidth;
					m_nCurrentHeight = nHeight;
					// Only the current position feeds the screenshot tool and sets m_nCurrentWidth
					// and m_nCurrentHeight, the sizes CreateAndPaintScreenshot scales from.
					Module1.ScreenshotSetOriginalFrame(m_pScreenshotTools, pBuffer, nWidth, nHeight, m_pCurrentFrameTime[nPos], null, nWidth, nHeight);
				}
				Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
			}
			// The resolution refresh runs after the semaphore has been released.
			if (nPos == m_nWndPos && m_bScreenshotVisible)
				RefreshResolutionFromCallback();
		}

		unsafe void RefreshFrameTime()
		{
			_SYSTEMTIME st;
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
			{
				// An inactive position hides its time label. The slider shows m_pDisplayTime,
				// which JumpToDateTime sets.
				bool bOpen = Module1.IsPositionActive(m_pMultiPlaybackViewer, i);
				UIPlaybackDlg1.ShowUtcCameraTime(i, bOpen);
				if (!bOpen)
					continue;
				Module1.GetUtcSystemTime(m_pCurrentFrameTime[i], &st);
				UIPlaybackDlg1.SetUtcCameraTime(i, st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond, st.wMilliseconds);
			}
			Module1.GetUtcSystemTime(m_pDisplayTime, &st);
			UIPlaybackDlg1.SetUtcSliderTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond, st.wMilliseconds);
		}

		/// <summary>
		/// Rebuilds the screenshot of the current frame at the chosen resolution and quality.
		/// </summary>
		unsafe void CreateAndPaintScreenshot(bool bForce)
		{
			int nWidth = m_nCurrentWidth, nHeight = m_nCurrentHeight;
			// Medium halves and thumbnail quarters the frame size using integer division: 704 x
			// 576 gives 352 x 288 and 176 x 144 respectively. Any other resolution keeps the full
			// size.
			if (m_nCurrentResolution == (int)EVSSView.EVSS_VIEW_MEDIUM)
			{
				nWidth /= 2;
				nHeight /= 2;
			}
			else if (m_nCurrentResolution == (int)EVSSView.EVSS_VIEW_THUMBNAIL)
			{
				nWidth /= 4;
				nHeight /= 4;
			}
			Module1.ScreenshotSetFormat(m_pScreenshotTools, nWidth, nHeight, m_nCurrentQuality);
			Module1.ScreenshotSetIncludeTimestamp(m_pScreenshotTools, m_bMustShowTimestamp);
			Module1.ScreenshotSetIncludeColorRects(m_pScreenshotTools, m_bMustShowBoxes);
			UIPlaybackDlg1.SetScreenshotImageResolution(nWidth, nHeight);
			PaintScreenshot(bForce);
		}

		unsafe void PaintScreenshot(bool bForce)
		{
			// Nothing is drawn while the screenshot is hidden unless bForce is set, and nothing is
			// drawn when the tool returns no frame.
			if (!m_bScreenshotVisible && !bForce)
				return;
			int nWidth = 0, nHeight = 0;
			byte* pFrame = Module1.ScreenshotGetZoomedFrame(m_pScreenshotTools, &nWidth, &nHeight);
			if (pFrame != null)
				Module1.VideoDisplayDrawRgb24(m_pVideoDisplaySystem2, pFrame, nWidth, nHeight, 0, 0, nWidth, nHeight);
		}

		unsafe void ResizeAllVideos()
		{
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
				Module1.VideoDisplayResizeAll(m_pVideoDisplaySystem[i]);
			Module1.VideoDisplayResizeAll(m_pVideoDisplaySystem2);
		}

		unsafe void DeleteVideoWindows()
		{
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
				Module1.VideoDisplayRemoveAll(m_pVideoDisplaySystem[i]);
			Module1.VideoDisplayRemoveAll(m_pVideoDisplaySystem2);
		}

		unsafe void ReleaseResources()
		{
			if (components != null)
				components.Dispose();
			// The viewer was created around the callback, so it is deleted first. Each field is
			// set to null so that a second call does nothing.
			if (m_pMultiPlaybackViewer != null)
			{
				Module1.DeleteMultiPlaybackViewer(m_pMultiPlaybackViewer);
				m_pMultiPlaybackViewer = null;
			}
			if (m_pVideoCallback != null)
			{
				Module1.DeleteVideoCallback(m_pVideoCallback, 1u);
				m_pVideoCallback = null;
			}
			if (m_hSemaphore != null)
			{
				// CreateSemaphoreW returned an int that was stored as void*, so it is cast back to
				// int for CloseHandle.
				Module1.CloseHandle((int)m_hSemaphore);
				m_hSemaphore = null;
			}
		}

		/// <summary>
		/// The grids (modes 1, 2) show the four positions; single view (0, 3) keeps only the current
		/// one and closes the others.
		/// </summary>
		unsafe void UIPlaybackDlg1_SplitChanged(object sender, SimpleEventArgs e)
		{
			int nMode = (int)e.nParam1;
			for (int i = 0; i < VMV_VIDEO_WINDOW_COUNT; i++)
			{
				// In modes 0 and 3, every other position that has a camera is set to -1 and then
				// deactivated; the grid modes leave all positions alone.
				if ((nMode == 0 || nMode == 3) && i != m_nWndPos && m_nCamIdx[i] != -1)
				{
					m_nCamIdx[i] = -1;
					Module1.TryDeactivatePosition(m_pMultiPlaybackViewer, i);
				}
			}
			ResizeAllVideos();
		}

		unsafe void UIPlaybackDlg1_ButtonExportImage(object sender, EventArgs e)
		{
			SaveFileDialog oDialog = new SaveFileDialog();
			oDialog.Filter = "Bitmap (*.bmp)|*.bmp";
			if (oDialog.ShowDialog(this) != DialogResult.OK)
				return;
			// The path becomes an ANSI copy in unmanaged memory for ScreenshotSaveFile, and it is
			// freed whether or not the semaphore was taken.
			IntPtr pName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oDialog.FileName);
			// Holding the semaphore keeps OnVideoCallback from replacing the screenshot frame
			// during the save; if the wait fails, no file is written.
			if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
			{
				Module1.ScreenshotSaveFile(m_pScreenshotTools, (sbyte*)pName.ToPointer());
				Module1.ReleaseSemaphore(m_hSemaphore, 1, null);
			}
			System.Runtime.InteropServices.Marshal.FreeHGlobal(pName);
		}

		/// <summary>
		/// Exports the range chosen in the dialog from the current position into a file; the export
		/// window follows its progress.
		/// </summary>
		unsafe void UIPlaybackDlg1_ButtonExportVideo(object sender, EventArgs e)
		{
			SaveFileDialog oDialog = new SaveFileDialog();
			if (oDialog.ShowDialog(this) != DialogResult.OK)
				return;

			_SYSTEMTIME st = new _SYSTEMTIME();
			int y = 0, mo = 0, d = 0, h = 0, mi = 0, s = 0, ms = 0;
			// The start and end times come from the dialog as UTC fields and are turned into the
			// export time objects through a SYSTEMTIME.
			UIPlaybackDlg1.GetExportStartUtcTime(ref y, ref mo, ref d, ref h, ref mi, ref s, ref ms);
			st.wYear = (ushort)y; st.wMonth = (ushort)mo; st.wDay = (ushort)d; st.wHour = (ushort)h; st.wMinute = (ushort)mi; st.wSecond = (ushort)s; st.wMilliseconds = (ushort)ms;
			Module1.SetUtcTimeFromSystemTime(m_pExportStartTime, &st);
			UIPlaybackDlg1.GetExportEndUtcTime(ref y, ref mo, ref d, ref h, ref mi, ref s, ref ms);
			st.wYear = (ushort)y; st.wMonth = (ushort)mo; st.wDay = (ushort)d; st.wHour = (ushort)h; st.wMinute = (ushort)mi; st.wSecond = (ushort)s; st.wMilliseconds = (ushort)ms;
			Module1.SetUtcTimeFromSystemTime(m_pExportEndTime, &st);

			m_pExportForm = new ExportForm();
			m_pExportForm.SetInstalledPath(m_pInstalledPath);
			CVstTime* t = m_pExportStartTime;
			// ExportForm receives the times read back from those objects, one field at a time.
			m_pExportForm.SetStartTime(Module1.dorrezo_time_get_year(t), Module1.dorrezo_time_get_month(t), Module1.dorrezo_time_get_mday(t), Module1.dorrezo_time_get_hour(t), Module1.dorrezo_time_get_min(t), Module1.dorrezo_time_get_sec(t), Module1.dorrezo_time_get_msec(t));
			t = m_pExportEndTime;
			m_pExportForm.SetStopTime(Module1.dorrezo_time_get_year(t), Module1.dorrezo_time_get_month(t), Module1.dorrezo_time_get_mday(t), Module1.dorrezo_time_get_hour(t), Module1.dorrezo_time_get_min(t), Module1.dorrezo_time_get_sec(t), Module1.dorrezo_time_get_msec(t));
			// m_bExporting is set before the export starts, so the very first status callback is
			// accepted.
			m_bExporting = true;
			IntPtr pName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oDialog.FileName);
			Module1.ExportPlaybackClip(m_pMultiPlaybackViewer, m_nWndPos, Module1.GetUtcFileTime(m_pExportStartTime), Module1.GetUtcFileTime(m_pExportEndTime),
				(sbyte*)pName.ToPointer(), m_bMustShowBoxes, m_bMustShowTimestamp, m_nCurrentQuality, m_nCurrentResolution);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(pName);
			// ShowDialog blocks here while OnVideoCallback posts progress. If no final status has
			// cleared m_bExporting by the time the window closes, the export is stopped.
			m_pExportForm.ShowDialog(this);
			if (m_bExporting)
				Module1.StopPlaybackClipExport(m_pMultiPlaybackViewer, m_nWndPos);
			m_bExporting = false;
			m_pExportForm.Dispose();
			m_pExportForm = null;
		}
	}
}

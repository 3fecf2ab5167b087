/*
 * Hosts a notification dialog control next to live and playback camera viewers, which are held as
 * native pointers and driven through WrapperDll calls. Dialog events reach handlers that adjust
 * sync playback, PTZ moves and layout. A UI timer refreshes frame times, advances the shared sync
 * clock, counts down the UI unlock and the auto-save, and pulls pending notifications. The sync
 * clock is kept in m_pSyncTime together with m_nLastSyncTime and m_nSyncSpeed, and m_pDisplayTime
 * is derived from it between updates. Closing runs in two passes through FormClosing, guarded by
 * m_bClosing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClientInterface;
using GarneNix;

namespace VeldeLia
{
	public partial class NotificationForm : System.Windows.Forms.Form
	{
		// Managed class variables
		private CFormPositionManager m_oFormPositionManager;
		
		// Unmanaged class variables
		protected unsafe WindowHandle* m_hMainWnd;
		/// <summary>
		/// Camera count passed to PrepareSyncMode when the split layout changes; sync mode starts
		/// only when it is above one.
		/// </summary>
		protected int m_nCameraCount;
		protected unsafe CNotifMultiServerInstance* m_pNotifMultiServerInstance;
		protected unsafe CMultiPlaybackViewer* m_pMultiPlaybackViewer;
		protected unsafe CMultiLiveViewer* m_pMultiLiveViewer;
		protected unsafe CVideoCallback* m_pPlaybackVideoCallback;
		protected unsafe CVideoCallback* m_pLiveVideoCallback;
		protected unsafe CConfigCmsSystem* m_pConfigCmsSystem;
		protected unsafe CVideoDisplaySystem* []m_pVideoDisplaySystem;
		protected unsafe WindowHandle* []m_hBigVideoWnd;
		
		// Attributes
		protected bool m_bLoadHidden;
		protected bool m_bLockedUI;
		/// <summary>
		/// Milliseconds left before the timer unlocks the UI; zero means no countdown is running.
		/// </summary>
		protected int m_nUnlockUITimeout;
		/// <summary>
		/// Milliseconds until the next position auto-save; the timer subtracts its interval on each
		/// tick and resets the value to 600000 (ten minutes).
		/// </summary>
		protected int m_nAutoSaveTime;
		protected int m_nWndPos;
		protected bool m_bClosing;
		/// <summary>
		/// While set, the timer skips frame refresh and sync updates, and playback buttons and
		/// callback refreshes are ignored.
		/// </summary>
		protected bool m_bSwitching;
		/// <summary>
		/// Set between ResizeBegin and ResizeEnd, so a drag resizes the videos once at the end
		/// instead of on every Resize.
		/// </summary>
		protected bool m_bResizeBeginned;
		/// <summary>
		/// GetTickCount value at the last time elapsed ticks were folded into m_pSyncTime.
		/// </summary>
		protected uint m_nLastSyncTime;
		/// <summary>
		/// Multiplier applied to elapsed ticks; 0 freezes the sync clock and a negative value runs
		/// it backward.
		/// </summary>
		protected int m_nSyncSpeed;
		protected bool m_bSyncMode;
		protected unsafe CDorrezoTime *m_pSyncTime;
		protected unsafe sbyte* m_pInstalledPath;
		protected bool m_bMustOpen;
		protected unsafe CDorrezoTime* m_pDisplayTime;
		protected unsafe CDorrezoTime* []m_pCurrentFrameTime;
		
		public unsafe void SetMainWnd(WindowHandle* hMainWnd)
		{
			m_hMainWnd = hMainWnd;
		}
		
		/// <summary>
		/// Marks the form for hidden loading before showing it, so VisibleChanged hides it right
		/// after the window is created.
		/// </summary>
		public void LoadHidden()
		{
			m_bLoadHidden = true;
			Show();
		}
		
		/// <summary>
		/// A form loaded hidden gets an 800x500 window at 300,300 here; the flag is cleared before
		/// base.Show, so VisibleChanged no longer hides it and later calls keep the current bounds.
		/// </summary>
		public new virtual void Show(System.Windows.Forms.IWin32Window owner)
		{
			if (m_bLoadHidden)
			{
				Location = new System.Drawing.Point(300,300);
				Size = new System.Drawing.Size(800,500);
			}
			m_bLoadHidden = false;
			
			base.Show(owner);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationForm));
			this.UINotificationDlg1 = new ClientInterface.NotificationDlg();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// UINotificationDlg1
			// 
			this.UINotificationDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.UINotificationDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.UINotificationDlg1.Location = new System.Drawing.Point(0, 0);
			this.UINotificationDlg1.Name = "UINotificationDlg1";
			this.UINotificationDlg1.Size = new System.Drawing.Size(755, 418);
			this.UINotificationDlg1.TabIndex = 0;
			this.UINotificationDlg1.WndPosChanged += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_WndPosChanged);
			this.UINotificationDlg1.MousePtzWheel += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_MousePtzWheel);
			this.UINotificationDlg1.MousePtzMove += new ClientInterface.PositionEventHandler(this.UINotificationDlg1_MousePtzMove);
			this.UINotificationDlg1.NotificationSelected += new GarneNix.NotificationEventHandler(this.UINotificationDlg1_NotificationSelected);
			this.UINotificationDlg1.ButtonPlayback += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_ButtonPlayback);
			this.UINotificationDlg1.ButtonOptions += new System.EventHandler(this.UINotificationDlg1_ButtonOptions);
			this.UINotificationDlg1.OpenWithClient += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_OpenWithClient);
			this.UINotificationDlg1.SelectionRectBegin += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_SelectionRectBegin);
			this.UINotificationDlg1.MousePtzBegin += new ClientInterface.PositionEventHandler(this.UINotificationDlg1_MousePtzBegin);
			this.UINotificationDlg1.SplitChanged += new ClientInterface.SimpleEventHandler(this.UINotificationDlg1_SplitChanged);
			this.UINotificationDlg1.ButtonClose += new System.EventHandler(this.UINotificationDlg1_ButtonClose);
			this.UINotificationDlg1.MousePtzDone += new ClientInterface.PositionEventHandler(this.UINotificationDlg1_MousePtzDone);
			this.UINotificationDlg1.VideoWndRightClick += new ClientInterface.PositionEventHandler(this.UINotificationDlg1_VideoWndRightClick);
			this.UINotificationDlg1.SelectionRectDone += new ClientInterface.PositionEventHandler(this.UINotificationDlg1_SelectionRectDone);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// NotificationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96,96);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(882, 520);
			this.Controls.Add(this.UINotificationDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(785, 400);
			this.Name = "NotificationForm";
			this.Text = "NotificationForm";
			this.Load += new System.EventHandler(this.NotificationForm_Load);
			this.ResizeBegin += new System.EventHandler(this.NotificationForm_ResizeBegin);
			this.VisibleChanged += new System.EventHandler(this.NotificationForm_VisibleChanged);
			this.Move += new System.EventHandler(this.NotificationForm_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotificationForm_FormClosing);
			this.Resize += new System.EventHandler(this.NotificationForm_Resize);
			this.ResizeEnd += new System.EventHandler(this.NotificationForm_ResizeEnd);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// ReleaseResources runs inside try, so base.Dispose still runs in the finally block if
		/// releasing throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		// Procedural members
		
		protected unsafe void StopServerConnections()
		{
			// The server instance is detached and stopped only when it exists, but the dialog's
			// server list is cleared in every case.
			if (m_pNotifMultiServerInstance !=null)
			{
				WrapperDll.RemoveServerBaseForm(m_pNotifMultiServerInstance);
				WrapperDll.StopMultiServerInstance(m_pNotifMultiServerInstance);
			}
			
			UINotificationDlg1.ServerListClear();
		}
		
		protected unsafe int OpenCameraConnections()
		{
			WrapperDll.StartLiveCameras(m_pMultiLiveViewer);
			// Only the playback start result is returned; the live start result is not used.
			int nCameraCount = WrapperDll.StartPlaybackCameras(m_pMultiPlaybackViewer);
			return nCameraCount;
		}
		
		protected unsafe void CloseCameraConnections()
		{
			WrapperDll.StopPlaybackCameras(m_pMultiPlaybackViewer);
			WrapperDll.StopLiveCameras(m_pMultiLiveViewer);
		}
		
		protected unsafe bool ValidateCameraConnections()
		{
			int i;
			bool bUpdated;
			
			bUpdated = false;
			// Checks all four slots in both viewers; camera info is refreshed once at the end, and
			// only if some slot was resumed.
			for (i=0;i<4;i++)
			{
				if(WrapperDll.ResumePlaybackCameraIfPaused(m_pMultiPlaybackViewer,i))
					bUpdated = true;
			
				if(WrapperDll.ResumeLiveCameraIfPaused(m_pMultiLiveViewer,i)) 
					bUpdated = true;
			}
			
			if (bUpdated == true)
				FillCameraInfo();
			
			return bUpdated;
		}
		
		protected unsafe void PrepareSyncMode(int nSplitMode, int nCameraCount, long nUtcInitialTime, bool bForcePositionning)
		{
			// A single view (split 0) or at most one camera leaves sync mode; otherwise the sync
			// clock is reset to the given UTC time and sync playback is started, even when sync
			// mode was already on.
			if (nSplitMode == 0 || nCameraCount <= 1)
			{
				if (m_bSyncMode)
				{
					m_bSyncMode = false;
					WrapperDll.StopPlaybackInSyncMode(m_pMultiPlaybackViewer);
				}
				
				// Outside sync mode, cameras are repositioned only on request; SplitChanged passes
				// false.
				if(bForcePositionning)
					WrapperDll.UpdatePlaybackCameras(m_pMultiPlaybackViewer,nUtcInitialTime);
			}
			else
			{
				WrapperDll.SetDorrezoTimeAsUtc(m_pSyncTime, nUtcInitialTime);
				// Resetting the tick baseline means the next UpdateSyncTimeVar measures elapsed
				// time from this moment.
				m_nLastSyncTime = WrapperDll.GetTickCount();
				WrapperDll.StartPlaybackInSyncMode(m_pMultiPlaybackViewer, nUtcInitialTime);
				m_bSyncMode = true;
			}
		}
		
		protected unsafe void ClearCameraInfo()
		{
			int i;
			sbyte* pText;
			string strText = null;
			
			pText = DorrezoDllMgdVars.NewVar_TextMax();
			*pText = 0;
			strText = "";
			// Resets the name, type and UTC time of each of the four camera slots in the dialog.
			for (i=0;i<4;i++)
			{
				UINotificationDlg1.SetCameraName(i,strText);
				UINotificationDlg1.SetCameraType(i,0);
				UINotificationDlg1.ClearUtcCameraTime(i);
			}
			WrapperDll.FreeVar((void *)pText);
		}
		
		protected unsafe void BlueOutFrame(byte* pBuffer, int nWidth, int nHeight)
		{
			int i;
			int nCount;
			
			// Pixels are 3 bytes each; only the first byte of each pixel is set to 0xFF and the
			// other two are stepped over unchanged. For a 2x1 frame, bytes 0 and 3 become 0xFF.
			nCount = nWidth * nHeight;
			for (i=0;i<nCount;i++)
			{
				*pBuffer = 0xFF;
				pBuffer++;	// Blue
				pBuffer++;	// Green
				pBuffer++;	// Red
			}
		}
		
		protected unsafe void BlackOutFrame(byte* pBuffer, int nWidth, int nHeight)
		{
			// Zeros width*height*3 bytes, computed in uint; a 640x480 frame gives 921600 bytes.
			DorrezoMgdLib.memset((void *)pBuffer,0,(uint )nWidth*(uint )nHeight*3);
		}
		
		protected void RefreshFrameTimeFromCallback()
		{
			// Callbacks that arrive while closing or switching are dropped before any marshalling.
			if (m_bClosing || m_bSwitching)
				return;
			
			// Invoke is synchronous, so the callback thread waits until RefreshFrameTime has run
			// on the UI thread.
			if (InvokeRequired)
				Invoke(new MethodInvoker(RefreshFrameTimeFromCallback));
			else
				RefreshFrameTime();
		}
		
		private void NotificationForm_Load(object sender, System.EventArgs e)
		{
			LoadInternal();
		}
		
		/// <summary>
		/// Once at least nTimeBeforeUpdating ticks have passed, advances the sync clock by the
		/// elapsed ticks times m_nSyncSpeed and returns true. Otherwise, if asked, it rebuilds
		/// m_pDisplayTime as the sync time plus the scaled pending ticks without moving the
		/// baseline.
		/// </summary>
		protected unsafe bool UpdateSyncTimeVar(uint nTimeBeforeUpdating, bool bUpdateDisplayTimeVar)
		{
			long nTickDiff;
			long nLocalTime;
			uint nTickCount;
			uint nTimeDiff;
			bool bUpdated = false;
			
			nTickCount = WrapperDll.GetTickCount();
			// Unsigned subtraction still gives the right elapsed count after the tick counter
			// wraps past uint.MaxValue.
			nTimeDiff = nTickCount - m_nLastSyncTime;
			
			if (nTimeDiff >= nTimeBeforeUpdating)
			{
				// Widened to long before the multiply so that a large gap times the speed cannot
				// overflow; 1500 ticks at speed 2 moves the clock by 3000.
				nLocalTime = (long)nTimeDiff;
				nLocalTime = nLocalTime * m_nSyncSpeed;
				WrapperDll.SyncTimeChangeDuePlayback(m_pSyncTime,nLocalTime);
				m_nLastSyncTime = nTickCount;
				bUpdated = true;
				if (bUpdateDisplayTimeVar)
					WrapperDll.SetDorrezoTimeAsTime(m_pDisplayTime,m_pSyncTime);
			}
			else if (bUpdateDisplayTimeVar)
			{
				nTickDiff = nTimeDiff;
				nTickDiff = nTickDiff * m_nSyncSpeed;
				WrapperDll.SetDorrezoTimeAsTime(m_pDisplayTime,m_pSyncTime);
				WrapperDll.SyncTimeChangeDuePlayback(m_pDisplayTime,nTickDiff);
			}
			
			return bUpdated;
		}
		
		protected delegate void ExecuteButtonPlaybackDelegate(SimpleEventArgs e, bool bMustInvoke);
		protected delegate void ExecuteNotificationDelegate(NotificationEventArgs e, bool bMustInvoke);
		/// <summary>
		/// With bMustInvoke true, the call reposts itself through BeginInvoke with the flag false,
		/// so the event handler returns at once and the work runs later on the UI thread.
		/// </summary>
		protected void ExecuteButtonPlayback(SimpleEventArgs e, bool bMustInvoke)
		{
			object []lstParams = null;

			if (m_bSwitching || m_bLockedUI)
				return;

			if (bMustInvoke)
			{
				bMustInvoke = false;
				lstParams = new object[2];
				lstParams[0] = e;
				lstParams[1] = bMustInvoke;
				BeginInvoke(new ExecuteButtonPlaybackDelegate(ExecuteButtonPlayback), lstParams);
			}
			else
			{
				int nButton;
				int nSpeed;

				// Adding 1 maps the dialog's zero-based button index to the codes 1..4 used below;
				// nParam1 2 becomes button 3 with speed nParam2.
				nButton = (int)(e.nParam1 + 1);
				nSpeed = (int)e.nParam2;
				ExecuteButtonPlaybackInternal(nButton,nSpeed);
			}
		}

		protected unsafe void ExecuteButtonPlaybackInternal(int nButton, int nSpeed)
		{
			// Folds the time elapsed at the old speed into the sync clock first, so the new speed
			// applies only from now on.
			UpdateSyncTimeVar(0, false);
			// Button 1 sets speed 1, button 2 sets 0, button 3 uses nSpeed and button 4 uses
			// -nSpeed; any other value keeps the current speed but is still passed to the viewer.
			if (nButton == 1)
				m_nSyncSpeed = 1;
			else if (nButton == 2)
				m_nSyncSpeed = 0;
			else if (nButton == 3)
				m_nSyncSpeed = nSpeed;
			else if (nButton == 4)
				m_nSyncSpeed = nSpeed * (-1);

			WrapperDll.ExecuteButtonPlaybackInternal(m_pMultiPlaybackViewer,nButton,nSpeed);
		}

		protected unsafe void LoadOemSkin()
		{
			string AppFolder = null;
			string AppTitle;
			string CmsCaption = null;
			
			AppTitle = null;
			AppFolder = new string(m_pInstalledPath) + "\\Captions";
			// The window title joins the OEM application title and the CMS label, each read from
			// an ini file under Captions with a fallback value.
			CaptionsMgt.GetIni(ref CmsCaption, "COMPANY", "APPLICATION_TITLE", "DORREZO OneTrack", AppFolder, "OEM.ini");
			CaptionsMgt.GetIni(ref AppTitle, "LABELS", "LB_CMS", "CMS", AppFolder, "CMS.ini");
			Text = CmsCaption + " " + AppTitle;
			
			UINotificationDlg1.LoadOemSkin(new string(m_pInstalledPath));
		}
		
		protected void LockUI()
		{
			// Clearing the countdown cancels any pending timed unlock.
			m_nUnlockUITimeout = 0;
			m_bLockedUI = true;
			UINotificationDlg1.LockUI();
		}
		
		/// <summary>
		/// Zero unlocks at once; any other value keeps the UI locked and lets timer1 count it down.
		/// For example, 3000 with a 100 ms interval unlocks on the 30th tick.
		/// </summary>
		protected void UnlockUI(uint nTimeout)
		{
			if (nTimeout == 0)
			{
				m_bLockedUI = false;
				UINotificationDlg1.UnlockUI();
			}
			else
			{
				m_bLockedUI = true;
				m_nUnlockUITimeout = (int)nTimeout;
			}
		}
		
		private void UINotificationDlg1_ButtonPlayback(object sender, SimpleEventArgs e)
		{
			ExecuteButtonPlayback(e, true);
		}
		
		private void NotificationForm_ResizeBegin(object sender, System.EventArgs e)
		{
			m_bResizeBeginned = true;
			UINotificationDlg1.ResizeBegin();
		}
		
		private void NotificationForm_Resize(object sender, System.EventArgs e)
		{
			System.Drawing.Size size;
			
			size = new System.Drawing.Size(ClientRectangle.Width,ClientRectangle.Height);
			// The dialog fills the client area on every resize step, but videos are resized here
			// only outside a user drag.
			UINotificationDlg1.Size = size;
			
			if (!m_bResizeBeginned)
				ResizeAllVideos();
		}
		
		private void NotificationForm_ResizeEnd(object sender, System.EventArgs e)
		{
			UINotificationDlg1.ResizeEnd();
			ResizeAllVideos();
			// Records the final bounds once the drag is done.
			m_oFormPositionManager.Update(this);
			m_bResizeBeginned = false;
		}
		
		/// <summary>
		/// The first pass saves the window position, cancels and posts Close, so the real close
		/// runs after the current message. The second pass stops the server and cameras. If a main
		/// window is set and the form is visible, the close is cancelled again and the videos are
		/// blacked out, so the form stays open; otherwise the video windows are deleted.
		/// </summary>
		private unsafe void NotificationForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!m_bClosing)
			{
				m_oFormPositionManager.SaveWindowPositionning(this, (CConfigSystemBase*)m_pConfigCmsSystem,0,0);
				m_bClosing = true;
				e.Cancel = true;				
				BeginInvoke(new MethodInvoker(Close));
				return;
			}
			
			if (m_pNotifMultiServerInstance !=null)
				WrapperDll.RemoveServerBaseForm(m_pNotifMultiServerInstance);

			if (m_pMultiPlaybackViewer != null)				
				WrapperDll.StopPlaybackCameras(m_pMultiPlaybackViewer);

			if (m_pMultiLiveViewer != null)				
				WrapperDll.StopLiveCameras(m_pMultiLiveViewer);

			if (m_hMainWnd != null && Visible == true)
			{
				e.Cancel = true;
				FillWithBlack();
				// Reset so that the next close attempt starts again at the first pass.
				m_bClosing = false;
			}
			else
			{
				DeleteVideoWindows();
			}
		}
		
		private void NotificationForm_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hides the form as soon as it becomes visible while it is loading hidden.
			if (m_bLoadHidden && Visible)
			{
				Visible = false;
			}
		}
		
		private unsafe void timer1_Tick(object sender, System.EventArgs e)
		{
			if (!m_bSwitching)
			{
				RefreshFrameTime();
				
				if (m_bSyncMode)
				{
					// Pushes the clock to the viewer at most about once per 1000 ticks, while
					// m_pDisplayTime is refreshed on every tick.
					if (UpdateSyncTimeVar(1000, true))
						WrapperDll.SetPlaybackSyncTime(m_pMultiPlaybackViewer,WrapperDll.GetDorrezoTimeAsUtc(m_pSyncTime));
				}
			}
			
			if (m_nUnlockUITimeout != 0)
			{
				// Counts the unlock delay down by the timer interval; reaching zero or below
				// unlocks the UI.
				m_nUnlockUITimeout -= timer1.Interval;
				if (m_nUnlockUITimeout <= 0)
				{
					m_nUnlockUITimeout = 0;
					m_bLockedUI = false;
					UINotificationDlg1.UnlockUI();
				}
			}
			
			// New notifications and connection states are skipped while a close is in progress.
			if(!m_bClosing)
			{
				AddPendingNotifications();//if bClosing is true, we don't display notification messages.
				UpdateConnectionStates();
			}

			m_nAutoSaveTime -= timer1.Interval;
			if (m_nAutoSaveTime <= 0)
			{
				m_nAutoSaveTime = 600000;
				m_oFormPositionManager.SaveWindowPositionning(this, (CConfigSystemBase*)m_pConfigCmsSystem,0,0);
			}
		}
		
		private unsafe void UINotificationDlg1_SplitChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			int nSplitMode;
			
			ResizeAllVideos();
			nSplitMode = (int)e.nParam1;
			// The current display time becomes the start time when sync mode is re-evaluated for
			// the new split.
			PrepareSyncMode(nSplitMode,m_nCameraCount,WrapperDll.GetDorrezoTimeAsUtc(m_pDisplayTime),false);			
		}
		
		private void UINotificationDlg1_WndPosChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			m_nWndPos = (int)e.nParam1;
		}
		
		private void UINotificationDlg1_NotificationSelected(object sender, GarneNix.NotificationEventArgs e)
		{
			ExecuteNotification(e, true);
		}
		
		private void UINotificationDlg1_ButtonClose(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void UINotificationDlg1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
		{
		}
		
		private unsafe void UINotificationDlg1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
		{
			// Forwards the end of a mouse PTZ drag for camera index nParam1 to the live viewer,
			// with only the command code set and no movement values.
			uint i = 9;

			
			//Send the mouse event to the live viewer
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, (int)e.nParam1, (int)i, 0, 0, 0, 0, 0, 0);
		}
		
		private unsafe void UINotificationDlg1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
		{
			int nDelta;
			int nCameraIndex;
			uint i = 10; //Mouse wheel 

			// nParam1 is the camera index and nParam2 the wheel delta that is passed on to the
			// live viewer.
			nCameraIndex = (int)e.nParam1;
			nDelta = (int)e.nParam2;

			//Send the mouse event to the live viewer
			WrapperDll.SendLivePtzMove(m_pMultiLiveViewer, nCameraIndex, (int)i, nDelta, 0, 0, 0, 0, 0);
		}
		
		private void NotificationForm_Move(object sender, System.EventArgs e)
		{
			// Every move updates the stored position, which FormClosing and the auto-save write to
			// the config.
			m_oFormPositionManager.Update(this);
		}
		
		// Member variables
		private ClientInterface.NotificationDlg UINotificationDlg1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
	}
}

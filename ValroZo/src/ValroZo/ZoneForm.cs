/*
 * Hosts a zone-editing dialog control and turns its events into calls on native zone, live-viewer
 * and system-connection routines. Every handler that touches the shared native zones object first
 * waits on a Win32 mutex and releases it only when the wait returned 0. The fields m_nZoneType,
 * m_nDimensionZoneMode and m_nEditingMode together decide which mode SwitchEditingMode applies. A
 * camera switch runs LeaveCamera first and then EnterCamera, which sets connection info, opens the
 * viewer and refills the GUI, in that order. Accept, cancel and lost-connection paths all call
 * LeaveCamera before Close.
 */
using System;
using System.Drawing;
using System.Threading;
using GarneNix;
using System.DirectoryServices;

namespace ValroZo
{
	unsafe public partial class ZoneForm : CVstConfigCamForm
	{
		#region ストレージ
		/// <summary>
		/// The hosted dialog control; InitializeComponent wires each of its events to a handler
		/// below.
		/// </summary>
		private DialogInterface.ZoneDlg zoneDlg1;
		private System.ComponentModel.Container components;

		private bool						m_bClosing; 
		/// <summary>
		/// Secondary form that is closed when access or the connection is lost, if one is open.
		/// </summary>
		private System.Windows.Forms.Form	m_pSubForm; 

		private CVideoDisplaySystem*		m_pVideoDisplaySystem; 
		private Boolean						m_bOpened; 

		/// <summary>
		/// Types 3 and 4 are special-cased by SwitchEditingMode, and type 3 also by
		/// zoneDlg1_PatternChanged.
		/// </summary>
		private int							m_nZoneType; 
		/// <summary>
		/// Only matters with zone type 4, where a value of 0 forces part mode 4 whatever the
		/// editing mode.
		/// </summary>
		private int							m_nDimensionZoneMode;

		/// <summary>
		/// Reset to 0 whenever the camera or the zone type changes.
		/// </summary>
		private int							m_nPatternNo; 
		private Byte*						m_pCurrentFrame;
		private int							m_nCurrentFrameBufSize;
		private int							m_nCurrentWidth;
		private int							m_nCurrentHeight;

		/// <summary>
		/// Native 4-byte block whose contents are the Win32 mutex handle, read back as *(int*) by
		/// every handler that locks it.
		/// </summary>
		private CVstMutex*					m_pZonesMutex; 
		/// <summary>
		/// May be null; every handler that locks the mutex checks it before use.
		/// </summary>
		private CZones*						m_pZones; 

		/// <summary>
		/// Chooses the mode call in SwitchEditingMode: 1 add, 2 edit, 3 select, anything else part
		/// mode; the video-window mouse handlers do nothing while it is 0.
		/// </summary>
		private int							m_nEditingMode; 

		/// <summary>
		/// Semaphore handle created in the constructor with an initial and maximum count of 1.
		/// </summary>
		private void* m_hSemaphore; 
		private bool m_bThreadStop; 
		private Thread m_pVideoThread; 
		#endregion

		#region コンストラクタ/デストラクタ
		public ZoneForm()
		{
			// Stays false if any step below throws, so the finally block disposes the base form
			// instead of leaving it half built.
			bool rc = false;
			try 
			{
				InitializeComponent();

				this.m_pZonesMutex = (CVstMutex*)Module1.@new(4u);
				if( this.m_pZonesMutex != null )
					*(int*)m_pZonesMutex = Module1.CreateMutexW(0, 0, 0);

				m_pZones = null; 
				m_nEditingMode = 0; 

				m_bOpened = false; 
				m_bClosing = false; 
				m_pSubForm = null; 

				m_pVideoDisplaySystem = null; 

				m_nPatternNo = 0; 
				m_nZoneType = 0; 
				m_nDimensionZoneMode = 0; 

				m_pCurrentFrame = null;
				m_nCurrentFrameBufSize = 0;
				m_nCurrentWidth = 0;
				m_nCurrentHeight = 0;

				m_hSemaphore = null;

				// Initial count 1 and maximum 1, unnamed.
				this.m_hSemaphore = Module1.CreateSemaphoreW(0, 1, 1, 0);
				this.m_bThreadStop = false;
				this.m_pVideoThread = null;

				rc = true;
			}
			finally 
			{
				if( rc == false )
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Both branches run Cleanup and then base.Dispose in a finally, so the base is disposed
		/// even if Cleanup throws; only the disposing branch also disposes components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try
				{
					Cleanup();
					if(components != null )
						components.Dispose();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				try
				{
					Cleanup();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}
		#endregion

		/// <summary>
		/// The inherited timer is enabled here with an 800 ms interval.
		/// </summary>
		private void InitializeComponent()
		{
			this.zoneDlg1 = new DialogInterface.ZoneDlg();
			this.SuspendLayout();
			// 
			// m_pTimer
			// 
			this.m_pTimer.Enabled = true;
			this.m_pTimer.Interval = 800;
			// 
			// zoneDlg1
			// 
			this.zoneDlg1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.zoneDlg1.CameraCount = 16;
			this.zoneDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.zoneDlg1.Location = new System.Drawing.Point(0, 0);
			this.zoneDlg1.Name = "zoneDlg1";
			this.zoneDlg1.Size = new System.Drawing.Size(952, 693);
			this.zoneDlg1.TabIndex = 0;
			this.zoneDlg1.ButtonAccept += new System.EventHandler(this.zoneDlg1_ButtonAccept);
			this.zoneDlg1.ButtonEdit += new System.EventHandler(this.zoneDlg1_ButtonEdit);
			this.zoneDlg1.MousePtzMove += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzMove);
			this.zoneDlg1.ButtonClear += new System.EventHandler(this.zoneDlg1_ButtonClear);
			this.zoneDlg1.ButtonDraw += new System.EventHandler(this.zoneDlg1_ButtonDraw);
			this.zoneDlg1.ZoneAdded += new GarneNix.StringEventHandler(this.zoneDlg1_ZoneAdded);
			this.zoneDlg1.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseMove);
			this.zoneDlg1.DimensionZoneModeChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_DimensionZoneModeChanged);
			this.zoneDlg1.ButtonCloseZone += new System.EventHandler(this.zoneDlg1_ButtonCloseZone);
			this.zoneDlg1.MotionLevelsChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_MotionLevelsChanged);
			this.zoneDlg1.ButtonPositionning += new System.EventHandler(this.zoneDlg1_ButtonPositionning);
			this.zoneDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.zoneDlg1_MousePtzWheel);
			this.zoneDlg1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.zoneDlg1_PtzAbsolutePositionning);
			this.zoneDlg1.PtzStop += new System.EventHandler(this.zoneDlg1_PtzStop);
			this.zoneDlg1.ButtonObjectMove += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonObjectMove);
			this.zoneDlg1.PatternChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_PatternChanged);
			this.zoneDlg1.ButtonPattern += new System.EventHandler(this.zoneDlg1_ButtonPattern);
			this.zoneDlg1.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseUp);
			this.zoneDlg1.ButtonCancel += new System.EventHandler(this.zoneDlg1_ButtonCancel);
			this.zoneDlg1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndRightClick);
			this.zoneDlg1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoomSliderChanged);
			this.zoneDlg1.ButtonErase += new System.EventHandler(this.zoneDlg1_ButtonErase);
			this.zoneDlg1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.zoneDlg1_SelectionRectBegin);
			this.zoneDlg1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneSwitchOrder);
			this.zoneDlg1.PtzStart += new GarneNix.SimpleEventHandler(this.zoneDlg1_PtzStart);
			this.zoneDlg1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneDeleted);
			this.zoneDlg1.ButtonZoneType += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonZoneType);
			this.zoneDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonCamera);
			this.zoneDlg1.SelectionRectDone += new GarneNix.PositionEventHandler(this.zoneDlg1_SelectionRectDone);
			this.zoneDlg1.ZoneSelected += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneSelected);
			this.zoneDlg1.MousePtzDone += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzDone);
			this.zoneDlg1.ButtonToggleArrow += new System.EventHandler(this.zoneDlg1_ButtonToggleArrow);
			this.zoneDlg1.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseDown);
			this.zoneDlg1.MousePtzBegin += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzBegin);
			// 
			// ZoneForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ClientSize = new System.Drawing.Size(947, 660);
			this.Controls.Add(this.zoneDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZoneForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ZoneForm";
			this.Load += new System.EventHandler(this.ZoneForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoneForm_FormClosing);
			this.ResumeLayout(false);

		}

		#region PTZ操作時の画面表示を更新するためのイベントハンドラ
		/// <summary>
		/// Rounds half away from zero before handing positions to the dialog: 12.5 gives 13, -12.5
		/// gives -13, and -12.4 gives (int)(-12.9) = -12.
		/// </summary>
		protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
		{
			int nPanPosInt;
			int nTiltPosInt;

			if( nPanPos < 0.0F ) 
				nPanPosInt = (int)(nPanPos - 0.5);
			else
				nPanPosInt = (int)(nPanPos + 0.5);

			if( nTiltPos < 0.0F ) 
				nTiltPosInt = (int)(nTiltPos - 0.5);
			else
				nTiltPosInt = (int)(nTiltPos + 0.5);

			zoneDlg1.SetAbsolutePanTilt(nPanPosInt, nTiltPosInt);
		}

		/// <summary>
		/// Same half-away-from-zero rounding as the pan/tilt handler, for example 7.5 becomes 8.
		/// </summary>
		protected override void OnUpdateZoomPos(float nZoomPos)
		{
			int nZoomPosInt;

			if( nZoomPos < 0.0F ) 
				nZoomPosInt = (int)(nZoomPos -0.5);
			else
				nZoomPosInt = (int)(nZoomPos + 0.5);

			zoneDlg1.SetZoomLevel(nZoomPosInt);
		}
		#endregion

		/// <summary>
		/// Shows the message, closes any open sub form, then leaves the camera without keeping
		/// changes and closes.
		/// </summary>
		protected override void OnConfigAccessLost()
		{
			zoneDlg1.ShowMessageBox(base.m_sMsgAccessLost1, base.m_sMsgAccessLost2, 2);
			if (this.m_pSubForm != null)
				this.m_pSubForm.Close();
			this.ButtonCancelInternal();
		}

		protected override void OnConnectionLost()
		{
			zoneDlg1.ShowMessageBox(base.m_sMsgConnectionLost1, base.m_sMsgConnectionLost2, 2);
			if (this.m_pSubForm != null)
				this.m_pSubForm.Close();
			this.ButtonCancelInternal();
		}

		/// <summary>
		/// Unlike the accept handler, passes false to LeaveCamera and never saves to the server.
		/// </summary>
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();
			LeaveCamera(false);

			Close();
		}

		/// <summary>
		/// m_bOpened stays false while the camera is being entered and turns true only after
		/// FillGUI has run.
		/// </summary>
		private void EnterCamera()
		{
			m_bOpened = false;

			// The PTZ controls and the zone types follow the camera's type (1 PTZ, 2 fixed).
			int nCamType = GetCameraType(base.m_nCamNo);
			zoneDlg1.EnablePtzControls(nCamType == 1, nCamType == 1, nCamType == 1);
			// The fourth zone type is enabled only when GetDimensionType returns 3, which happens
			// only for camera type 1.
			zoneDlg1.EnableZoneTypes(true, true, true, GetDimensionType(nCamType, 0, 0) == 3, true, true);

			CVstLiveViewer* LiveViewer = base.m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened !=0)
			{
				// Connection info must be set before VLVOpen below; each step is skipped while the
				// viewer connection is closed.
				Module1.VLVSetConnectionInfo(
					LiveViewer->m_nLiveViewer, base.m_bLocalServer,
					base.m_pAddress, base.m_nPort, base.m_nCamNo,
					base.m_pUsername, base.m_pPassword);
			}

			LiveViewer = base.m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened != 0)
			{
				Module1.VLVOpen(LiveViewer ->m_nLiveViewer);
			}
			FillGUI();
			m_bOpened=true;
		}

		/// <summary>
		/// Always sets types for exactly 16 camera slots, matching the dialog's CameraCount of 16.
		/// </summary>
		private unsafe void SetCameraTypes()
		{
			int i;
			for (i=0; i<16; i++)
			{
				zoneDlg1.SetCameraType(i, GetCameraType(i));
			}
		}

		/// <summary>
		/// Returns 0 when the system connection is not open, which disables PTZ controls in
		/// EnterCamera.
		/// </summary>
		private unsafe int GetCameraType(int nCamNo)
		{
			CVstSystemConnectionWrapper* pSystemConnection = base.m_pSystemConnection;
			if(pSystemConnection->m_bConnectionOpened != 0)
			{
				return Module1.VSCGetCameraType(pSystemConnection ->m_nSystemConnection, nCamNo);
			}
			return 0;
		}
		/// <summary>
		/// Keeps the current camera if the user has permission for it, otherwise picks the first
		/// permitted index from 0 to 31, or 0 if none is permitted; for example, with camera 5
		/// denied and cameras 2 and 7 allowed, camera 2 is chosen.
		/// </summary>
		private unsafe void LockUnavailableCameras()
		{
			zoneDlg1.CameraCount = base.m_nCamCount;

			int i, nCamNo;
			if (Module1.HasCameraPermissionBit2(base.m_pUserPermissionManager, base.m_nCamNo))
			{
				nCamNo = base.m_nCamNo;
			}
			else
			{
				nCamNo = 0;
				for (i = 0; i < 32; i++)
				{
					if (Module1.HasCameraPermissionBit2(base.m_pUserPermissionManager, i))
					{
						nCamNo = i;
						break;
					}
				}
			}
			base.m_nCamNo = nCamNo;

			zoneDlg1.SelectCamera(nCamNo);

			// Locks every camera index below m_nCamCount for which the permission check fails.
			for (i=0; i<base.m_nCamCount; i++)
			{
				byte bLocked = (!Module1.HasCameraPermissionBit2(this.m_pUserPermissionManager, i)) ? ((byte)1) : ((byte)0);
				zoneDlg1.LockCamera(i, (bLocked != 0));
			}
		}

		/// <summary>
		/// The window title falls back to the default text when the Zone.ini caption file under
		/// Captions has no entry.
		/// </summary>
		private unsafe void LoadOemSkin()
		{
			string sPath = new string(base.m_pInstalledPath) + "\\Captions";

			string text = null;
			UnmanagedInterop.GetLabel(ref text, "LABELS", "LB_WINDOW_TITLE", "Zones Configuration", sPath, "Zone.ini");
			this.Text = text;

			zoneDlg1.LoadOemSkin(new string(base.m_pInstalledPath));
		}

		/// <summary>
		/// Callers must hold the zones mutex. For example, with zone type 4, dimension mode 1 and
		/// editing mode 2, neither early return fires and the edit-mode call runs with type 4.
		/// </summary>
		private unsafe void SwitchEditingMode()
		{
			CZones* pZones = m_pZones;
			if(pZones == null) 
				return;

			int nType=m_nZoneType;
			if(nType == 3) 
			{
				Module1.VZSwitchPartModeO3D(pZones, 3);
				return;
			}
			if(nType == 4)
			{
				if(m_nDimensionZoneMode == 0)
				{
					Module1.VZSwitchPartModeO3D(pZones, 4);
					return;
				}
			}

			switch( (m_nEditingMode) )
			{
				case 1: Module1.VZSwitchAddModeO3D(pZones, nType); break;
				case 2: Module1.VZSwitchEditModeO3D(pZones, nType); break;
				case 3: Module1.VZSwitchSelectModeO3D(pZones, nType); break;
				default: Module1.VZSwitchPartModeO3D(pZones, nType); break;
			}
		}

		/// <summary>
		/// Returns 3 for camera type 1 and 0 for any other; the licence and reserved arguments are
		/// ignored.
		/// </summary>
		private int GetDimensionType(int nCamType, int nLicenseType, int nReserved)
		{
			int dimType = 0;

			if (nCamType == 1)
			{
				dimType = 3;
			}

			return dimType;
		}

		/// <summary>
		/// Hides the dialog, loads captions and skin, and turns joystick input on.
		/// </summary>
		private void ZoneForm_Load(object sender, System.EventArgs e)
		{
			zoneDlg1.Visible = false;

			LoadOemSkin();

			EnableJoystick(true);
		}

		/// <summary>
		/// LeaveCamera(true) runs before saving; a nonzero result from SaveConfigToServer shows the
		/// failure message, and the form closes in both cases.
		/// </summary>
		private void zoneDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(true);

			if (SaveConfigToServer() != 0)
				zoneDlg1.ShowMessageBox(base.m_sMsgSavingFailed1, base.m_sMsgSavingFailed2, 2);

			Close();
		}

		private void zoneDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}

		private void zoneDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			int nCamNo;

			ShowWaitCursor();
			LeaveCamera(true);

			nCamNo = (int)e.nParam1;

			// Indices of 16 or more are clamped to 15, and the dialog is reselected so it shows
			// the same camera; 20 becomes 15.
			if (nCamNo >= 16)
			{
				nCamNo = 15;
				zoneDlg1.SelectCamera(15);
			}

			m_nCamNo=nCamNo;
			m_nPatternNo = 0;

			EnterCamera();

			HideWaitCursor();
		}

		private unsafe void zoneDlg1_ButtonClear(object sender, System.EventArgs e)
		{
			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				CZones* pZones = m_pZones;
				if(pZones != null) 
				{
					Module1.VZRemoveAll(pZones);
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
			// The dialog's zone list is cleared even when the wait on the mutex fails.
			zoneDlg1.ClearZoneList();
		}

		private unsafe void zoneDlg1_ButtonEdit(object sender, System.EventArgs e)
		{
			int nDrawButton;
			nDrawButton = zoneDlg1.GetDrawButton();
			// Draw button 1 gives add mode, 2 gives edit mode, and any other value gives select
			// mode.
			if(nDrawButton==1)
				m_nEditingMode = 1;
			else if(nDrawButton==2)
				m_nEditingMode = 2;
			else
				m_nEditingMode = 3;

			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private unsafe void zoneDlg1_ButtonPositionning(object sender, System.EventArgs e)
		{
			// Mode 0 makes the video-window mouse handlers ignore clicks, leaving the mouse free
			// for positioning.
			m_nEditingMode = 0;
			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private unsafe void zoneDlg1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			CVstLiveViewer* LiveViewer = base.m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened != 0)
			{
				// Pan and tilt come from the event with zoom 0; the flag pattern true, true, false
				// is the reverse of the zoom slider's false, false, true.
				Module1.VLVPtzAbsoluteMove(LiveViewer ->m_nLiveViewer, (float)e.nParam1, (float)e.nParam2, 0.0F, true, true, false);
			}
		}

		private unsafe void zoneDlg1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			CVstLiveViewer* LiveViewer = m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened != 0)
			{
				Module1.VLVManualPtzStart(LiveViewer ->m_nLiveViewer, (byte)e.nParam1);
			}
		}

		private unsafe void zoneDlg1_PtzStop(object sender, System.EventArgs e)
		{
			CVstLiveViewer* LiveViewer = base.m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened != 0)
			{
				Module1.VLVManualPtzStop(LiveViewer ->m_nLiveViewer);
			}
		}

		private void zoneDlg1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// Zone type 3 loads the selected pattern for all zones; other types save GUI state,
			// switch pattern number and refill the GUI.
			if( m_nZoneType == 3 ) 
			{
				AllZonesLoadSelectedPatterns();
			}
			else
			{
				RefreshFromGUI();
				m_nPatternNo = (int)e.nParam1;
				FillGUI();
			}
		}

		private unsafe void zoneDlg1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
		{
			int nIndex;
			nIndex = (int)e.nParam1;
			// Deleting forces select mode, which SwitchEditingMode reapplies after the zone is
			// removed.
			m_nEditingMode = 3;
	
			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				CZones* pZones = m_pZones;
				if(pZones != null) 
				{
					Module1.VZDelete(pZones, nIndex);
					SwitchEditingMode();
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private unsafe void zoneDlg1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
		{
			int nIndex1;
			int nIndex2;
			nIndex1 = (int)e.nParam1;
			nIndex2 = (int)e.nParam2;

			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				CZones* pZones = m_pZones;
				if(pZones != null) 
				{
					Module1.VZSwitchOrder(pZones, nIndex1, nIndex2);
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private unsafe void zoneDlg1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			CVstLiveViewer* LiveViewer = base.m_pLiveViewer;
			if(LiveViewer ->m_bConnectionOpened != 0)
			{
				Module1.VLVPtzAbsoluteMove(LiveViewer ->m_nLiveViewer, 0.0F, 0.0F, (float)e.nParam1, false, false, true);
			}
		}

		private void zoneDlg1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
		{
		}

		private void zoneDlg1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
		}

		private void zoneDlg1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMove((int)e.nX1, (int)e.nY1);
		}

		private void zoneDlg1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzDone();
		}

		private void zoneDlg1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
		{
			MousePtzWheel((int)e.nParam1);
		}

		private unsafe void zoneDlg1_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
		{
			if(m_nEditingMode != 0)
			{
				if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
				{
					CZones* pZones = m_pZones;
					if(pZones != null) 
					{
						// Coordinates are rounded by adding 0.5 and truncating, so 10.6 becomes
						// 11.
						int nX=(int)((float)e.nX1 + 0.5);
						int nY=(int)((float)e.nY1 + 0.5);

						// In add mode when nothing is being drawn, a new entry is added to the
						// dialog list and entry 0 is selected before the native call.
						if(m_nEditingMode == 1)
							if(pZones->m_bDrawing == 0)
							{
								zoneDlg1.AddZone();
								zoneDlg1.SelectZone(0);
							}

						Module1.EnsureObjectAt(m_pZones, nX, nY);
					}
					Module1.ReleaseMutex(*(int*)m_pZonesMutex);
				}
			}
		}

		private unsafe void zoneDlg1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
		{
			if(m_nEditingMode != 0)
			{
				if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
				{
					CZones* pZones = m_pZones;
					if(pZones != null) 
					{
						CZones* pZonesRef = pZones;
						// Reads a byte at offset 0x1d and a pointer at offset 0x18 straight from
						// the native zones object, so these offsets must match that object's
						// layout.
						if(*((byte*)pZonesRef + 0x1d) != 0)
						{
							int nX=(int)((float)e.nX1 + 0.5);
							int nY=(int)((float)e.nY1 + 0.5);
							Module1.FindObjectAt(*(CGraphicsGDI**)((byte*)pZonesRef + 0x18), nX, nY);
						}
					}
					Module1.ReleaseMutex(*(int*)m_pZonesMutex);
				}
			}
		}

		private unsafe void zoneDlg1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
		{
			if(m_nEditingMode != 0)
			{
				if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
				{
					CZones* pZones = m_pZones;
					if(pZones != null) 
					{
						CZones* pZonesRef = pZones;
						// Same offset-based check as the mouse-move handler; here the native call
						// creates the object at the rounded point.
						if(*((byte*)pZonesRef + 0x1d) != 0)
						{
							int nX=(int)((float)e.nX1 + 0.5);
							int nY=(int)((float)e.nY1 + 0.5);
							Module1.CreateObjectAt(*(CGraphicsGDI**)((byte*)pZonesRef + 0x18), nX, nY);
						}
					}
					Module1.ReleaseMutex(*(int*)m_pZonesMutex);
				}
			}
		}

		private void zoneDlg1_ButtonZoneType(object sender, GarneNix.SimpleEventArgs e)
		{
			ShowWaitCursor();
			// GUI state is read back while m_nZoneType still holds the old type, then the pattern
			// is reset and the GUI refilled for the new type.
			RefreshFromGUI();

			int nType = (int)e.nParam1;

			m_nPatternNo = 0;
			m_nZoneType = nType;

			zoneDlg1.SetZoneType(nType);

			FillGUI();

			HideWaitCursor();
		}

		private unsafe void zoneDlg1_DimensionZoneModeChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			if(Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu)==0)
			{
				// The new mode is stored under the mutex, and add mode is forced before the mode
				// is reapplied.
				m_nDimensionZoneMode = (int)e.nParam1;
				m_nEditingMode = 1;
				SwitchEditingMode();

				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}
	}
}

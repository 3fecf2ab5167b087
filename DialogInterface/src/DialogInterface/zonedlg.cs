/*
 * A composite WinForms control for editing camera zones. It lays out a camera selector header, six
 * zone-type buttons, a framed video window, a zone panel and Accept/Cancel buttons. It relays
 * nearly every event from those child controls to public events of its own, so a host sees a
 * single source. Most public methods forward to zonePanel1 or configCameraSelector1.
 * EnableControls rebuilds the button states, the video cursor and mouse PTZ from fields shared
 * across the class and from the panel's editing mode. Load must run before EnablePtzControls and
 * SetDrawButton refresh the display, because both check m_bLoaded first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;



namespace DialogInterface
{
	public class ZoneDlg : UserControl
	{
        #region Private data

        /// <summary>
        /// When true, each zone-type button click also calls SetZoneType with the type it raised.
        /// When false, the pushed button only changes when the host calls SetZoneType.
        /// </summary>
        private bool             m_bTestMode         = false;
        /// <summary>
        /// Current zone type, kept in 0..5 by SetZoneType. EnableControls maps it to the pushed
        /// button: 0 Mask, 1 Detection, 2 Transition, 3 Dimension, 4 Motion, 5 All.
        /// </summary>
        private int              m_nZoneType         = 0;
        /// <summary>
        /// Set by EnablePtzControls. When the panel is not editing, true gives the cross cursor and
        /// turns on mouse PTZ in the video window.
        /// </summary>
        private bool             m_bPtzCam           = true;
        /// <summary>
        /// Recomputed by EnableControls as "not editing and PTZ camera";
        /// videoWnd1_VideoWndRightClick uses it to decide whether to relay right-clicks.
        /// </summary>
        private bool             m_bMousePtzEnabled  = true;
        /// <summary>
        /// Set at the start of ZoneDlg_Load; EnablePtzControls and SetDrawButton skip their
        /// EnableControls refresh while it is false.
        /// </summary>
        private bool             m_bLoaded           = false;
        
        /// <summary>
        /// Helper that LoadOemSkin uses to locate Zone.ini and apply captions to child controls.
        /// </summary>
        private SolreNor.CIniFileTools m_oIniFile    = new SolreNor.CIniFileTools();

        /// <summary>
        /// These six flags are set together by EnableZoneTypes and copied onto the matching
        /// buttons' Enabled property by EnableControls.
        /// </summary>
        private bool             m_bMaskEnabled       = true;
        private bool             m_bDetectionEnabled  = true;
        private bool             m_bTransitionEnabled = true;
        private bool             m_bDimensionEnabled  = true;
        private bool             m_bMotionEnabled     = true;
        private bool             m_bAllEnabled        = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Header control that owns camera selection, camera count, camera locking and camera
        /// types, plus a second video window exposed through GetHeaderVideoWnd.
        /// </summary>
        private ConfigCameraSelector             configCameraSelector1;
        private GalraRo.VstButtonV02         BtnMask;
        private GalraRo.VstButtonV02         BtnDetection;
        private GalraRo.VstButtonV02         BtnTransition;
        private GalraRo.VstButtonV02         BtnDimension;
        private GalraRo.VstButtonV02         BtnMotion;
        private GalraRo.VstButtonV02         BtnAll;
        /// <summary>
        /// Frame drawn around the video. ZoneDlg_Load resizes it and then fits videoWnd1 into its
        /// inner rectangle.
        /// </summary>
        private GalraRo.VideoWndDecoration   videoWndDecoration1;
        /// <summary>
        /// Holds zones, patterns, priorities, motion levels and PTZ controls; it is the source of
        /// the editing mode and draw button that EnableControls reads.
        /// </summary>
        private ZonePanel                        zonePanel1;
        private GalraRo.VstButtonV02         BtnAccept;
        private GalraRo.VstButtonV02         BtnCancel;
        /// <summary>
        /// Main video surface. EnableControls sets its cursor and mouse PTZ mode, and GetVideoWnd
        /// exposes its window handle.
        /// </summary>
        private GalraRo.VideoWnd             videoWnd1;

        #endregion

        #region Click event handlers

        /// <summary>
        /// Raised when BtnAccept is clicked. Like every On* method below, it invokes the handlers
        /// only when at least one is attached; with none attached the call does nothing.
        /// </summary>
        public event System.EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(System.EventArgs e) 
		{
          if (ButtonAccept != null) 
		  {
            ButtonAccept(this, e);
          }
        }
        
        public event System.EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(System.EventArgs e) 
		{
          if (ButtonCancel != null) 
		  {
            ButtonCancel(this, e);
          }
        }

		/// <summary>
		/// Relays the selector's camera button event with its arguments unchanged.
		/// </summary>
		public event GarneNix.SimpleEventHandler ButtonCamera;
		protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e) 
		{
			if(ButtonCamera != null) 
			{
				ButtonCamera(this, e);
			}
		}

        #endregion

        #region Control event handlers

        /// <summary>
        /// PtzStart, PtzStop and PtzAbsolutePositionning relay the matching zonePanel1 events
        /// unchanged.
        /// </summary>
        public event GarneNix.SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e) 
		{
          if (PtzStart != null) 
		  {
            PtzStart(this, e);
          }
        }
        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(System.EventArgs e) 
		{
          if (PtzStop != null) 
		  {
            PtzStop(this, e);
          }
        }
		public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e) 
		{
			if (PtzAbsolutePositionning != null) 
			{
				PtzAbsolutePositionning(this, e);
			}
		}

		/// <summary>
		/// Relayed from the panel's zoom slider without changing the arguments.
		/// </summary>
		public event GarneNix.SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e) 
		{
			if (ZoomSliderChanged != null) 
			{
				ZoomSliderChanged(this, e);
			}
		}


		/// <summary>
		/// ButtonDraw, ButtonErase, ButtonCloseZone, ButtonPositionning and ButtonEdit are raised
		/// only after EnableControls has run, so handlers see the cursor and mouse PTZ state that
		/// already match the panel's new mode.
		/// </summary>
		public event System.EventHandler ButtonDraw;
        protected virtual void OnButtonDraw(System.EventArgs e) 
		{
          if (ButtonDraw != null) 
		  {
            ButtonDraw(this, e);
          }
        }
        public event System.EventHandler ButtonErase;
        protected virtual void OnButtonErase(System.EventArgs e) 
		{
          if (ButtonErase != null) 
		  {
            ButtonErase(this, e);
          }
        }
        public event System.EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(System.EventArgs e) 
		{
          if (ButtonCloseZone != null) 
		  {
            ButtonCloseZone(this, e);
          }
        }
        public event System.EventHandler ButtonClear;
        protected virtual void OnButtonClear(System.EventArgs e) 
		{
          if (ButtonClear != null) 
		  {
            ButtonClear(this, e);
          }
        }
        public event System.EventHandler ButtonToggleArrow;
        protected virtual void OnButtonToggleArrow(System.EventArgs e) 
		{
          if (ButtonToggleArrow != null) 
		  {
            ButtonToggleArrow(this, e);
          }
        }
        public event System.EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(System.EventArgs e) 
		{
          if (ButtonPositionning != null) 
		  {
            ButtonPositionning(this, e);
          }
        }
        public event System.EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(System.EventArgs e) 
		{
          if (ButtonEdit != null) 
		  {
            ButtonEdit(this, e);
          }
        }
		/// <summary>
		/// ZoneAdded and ZoneDeleted are also raised after EnableControls refreshes the control
		/// state.
		/// </summary>
		public event GarneNix.StringEventHandler ZoneAdded;
		protected virtual void OnZoneAdded(GarneNix.StringEventArgs e) 
		{
			if (ZoneAdded != null) 
			{
				ZoneAdded(this, e);
			}
		}
        public event GarneNix.SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(GarneNix.SimpleEventArgs e) 
		{
          if (ZoneDeleted != null) 
		  {
            ZoneDeleted(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(GarneNix.SimpleEventArgs e) 
		{
          if (ZoneSwitchOrder != null) 
		  {
            ZoneSwitchOrder(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(GarneNix.SimpleEventArgs e) 
		{
          if (ZoneSelected != null) 
		  {
            ZoneSelected(this, e);
          }
        }
        public event System.EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(System.EventArgs e) 
		{
          if (ButtonPattern != null) 
		  {
            ButtonPattern(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(GarneNix.SimpleEventArgs e) 
		{
          if (PatternChanged != null) 
		  {
            PatternChanged(this, e);
          }
        }
        /// <summary>
        /// Raised by the six zone-type buttons, with nParam1 set to the requested type (0 to 5) and
        /// nParam2 set to 0.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonZoneType;
        protected virtual void OnButtonZoneType(GarneNix.SimpleEventArgs e) 
		{
          if (ButtonZoneType != null) 
		  {
            ButtonZoneType(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler MotionLevelsChanged;
        protected virtual void OnMotionLevelsChanged(GarneNix.SimpleEventArgs e) 
		{
          if (MotionLevelsChanged != null) 
		  {
            MotionLevelsChanged(this, e);
          }
        }

        /// <summary>
        /// Relayed from videoWnd1. EnableControls turns its selection rectangle on or off together
        /// with mouse PTZ.
        /// </summary>
        public event GarneNix.SimpleEventHandler SelectionRectBegin;
        protected virtual void OnSelectionRectBegin(GarneNix.SimpleEventArgs e) 
		{
          if (SelectionRectBegin != null) 
		  {
            SelectionRectBegin(this, e);
          }
        }
        public event GarneNix.PositionEventHandler SelectionRectDone;
        protected virtual void OnSelectionRectDone(GarneNix.PositionEventArgs e) 
		{
          if (SelectionRectDone != null) 
		  {
            SelectionRectDone(this, e);
          }
        }
        /// <summary>
        /// Raised only while m_bMousePtzEnabled is true; right-clicks during zone editing or on a
        /// non-PTZ camera are dropped.
        /// </summary>
        public event GarneNix.PositionEventHandler VideoWndRightClick;
        protected virtual void OnVideoWndRightClick(GarneNix.PositionEventArgs e) 
		{
          if (VideoWndRightClick != null) 
		  {
            VideoWndRightClick(this, e);
          }
        }
        public event GarneNix.PositionEventHandler VideoWndMouseDown;
        protected virtual void OnVideoWndMouseDown(GarneNix.PositionEventArgs e) 
		{
          if (VideoWndMouseDown != null) 
		  {
            VideoWndMouseDown(this, e);
          }
        }
        public event GarneNix.PositionEventHandler VideoWndMouseMove;
        protected virtual void OnVideoWndMouseMove(GarneNix.PositionEventArgs e) 
		{
          if (VideoWndMouseMove != null) 
		  {
            VideoWndMouseMove(this, e);
          }
        }
        public event GarneNix.PositionEventHandler VideoWndMouseUp;
        protected virtual void OnVideoWndMouseUp(GarneNix.PositionEventArgs e) 
		{
          if (VideoWndMouseUp != null) 
		  {
            VideoWndMouseUp(this, e);
          }
        }

        /// <summary>
        /// The four MousePtz events come from videoWnd1, which generates mouse PTZ input only while
        /// EnableControls has it enabled.
        /// </summary>
        public event GarneNix.PositionEventHandler MousePtzBegin;
        protected virtual void OnMousePtzBegin(GarneNix.PositionEventArgs e) 
		{
          if (MousePtzBegin != null) 
		  {
            MousePtzBegin(this, e);
          }
        }
        public event GarneNix.PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e) 
		{
          if (MousePtzMove != null) 
		  {
            MousePtzMove(this, e);
          }
        }
        public event GarneNix.PositionEventHandler MousePtzDone;
        protected virtual void OnMousePtzDone(GarneNix.PositionEventArgs e) 
		{
          if (MousePtzDone != null) 
		  {
            MousePtzDone(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(GarneNix.SimpleEventArgs e) 
		{
          if (MousePtzWheel != null) 
		  {
            MousePtzWheel(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler ButtonObjectMove;
        protected virtual void OnButtonObjectMove(GarneNix.SimpleEventArgs e) 
		{
          if (ButtonObjectMove != null) 
		  {
            ButtonObjectMove(this, e);
          }
        }
        public event GarneNix.SimpleEventHandler DimensionZoneModeChanged;
        protected virtual void OnDimensionZoneModeChanged(GarneNix.SimpleEventArgs e) 
		{
          if (DimensionZoneModeChanged != null) 
		  {
            DimensionZoneModeChanged(this, e);
          }
        }
    #endregion

        /// <summary>
        /// Only builds the child controls; sizing and state setup wait for ZoneDlg_Load.
        /// </summary>
        public ZoneDlg() 
		{
			
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();
    }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer-owned components, and only when called from Dispose rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form events

        /// <summary>
        /// Runs once when the control is first shown. It marks the control as loaded, resizes the
        /// frame, fits the video window inside it and then applies the current state through
        /// EnableControls.
        /// </summary>
        private void ZoneDlg_Load(object sender, System.EventArgs e) 
		{
            m_bLoaded = true;

            //
            // Redimensionnement de la decoration et de la fenetre video
            //
            Size vwsdNewSize = new Size(708, 528);
            // The old size is captured before resizing because the vertical recentering needs the
            // height difference.
            Size vwsdOldSize = videoWndDecoration1.Size;
    
            videoWndDecoration1.Size    = vwsdNewSize;
            // Keeps the frame vertically centred where it was by shifting Top by half the height
            // change, using integer division. At the designer size of 708x528 the shift is 0 and
            // Top stays 128; an old height of 548 would move Top down by 10.
            videoWndDecoration1.Top     = videoWndDecoration1.Top
                                        + (vwsdOldSize.Height-vwsdNewSize.Height)/2;
            
            // The inner rectangle is relative to the frame, so the frame's Left and Top are added
            // to place videoWnd1 in this control's coordinates.
            Rectangle vwdSubsZone = videoWndDecoration1.GetVideoWndRectangle();
            videoWnd1.Left      = videoWndDecoration1.Left + vwdSubsZone.Left;
            videoWnd1.Top       = videoWndDecoration1.Top + vwdSubsZone.Top;
            videoWnd1.Width     = vwdSubsZone.Width;
            videoWnd1.Height    = vwdSubsZone.Height;

            // Called last so the cursor and mouse PTZ settings apply to the window after it has
            // been positioned.
            this.EnableControls();
		}

        #endregion

        /// <summary>
        /// Syncs the UI with the stored state. Each zone-type button gets its enabled flag, and
        /// only the one matching m_nZoneType is pushed. The video cursor and mouse PTZ follow the
        /// panel's editing mode, its draw button and m_bPtzCam. Example: editing with draw button 2
        /// gives cursor 3 and mouse PTZ off; not editing on a PTZ camera gives cursor 1 and mouse
        /// PTZ on.
        /// </summary>
        private void EnableControls() 
		{
            //
            // Selection des boutons disponibles
            //
            BtnMask.Enabled         = this.m_bMaskEnabled;
            BtnDetection.Enabled    = this.m_bDetectionEnabled;
            BtnTransition.Enabled   = this.m_bTransitionEnabled;
            BtnDimension.Enabled    = this.m_bDimensionEnabled;
            BtnMotion.Enabled       = this.m_bMotionEnabled;
            BtnAll.Enabled          = this.m_bAllEnabled;

            //
            // Selection du bouton du mode de zonning en cours
            //
            BtnMask.Pushed          = (m_nZoneType == 0);
            // Because m_nZoneType is clamped to 0..5, at most one of these six comparisons is
            // true.
            BtnDetection.Pushed     = (m_nZoneType == 1);
            BtnTransition.Pushed    = (m_nZoneType == 2);
            BtnDimension.Pushed     = (m_nZoneType == 3);
            BtnMotion.Pushed        = (m_nZoneType == 4);
            BtnAll.Pushed           = (m_nZoneType == 5);
            
            //
            // Determination de la forme du curseur de souris dans la fenetre video
            //
            bool bEditing   = zonePanel1.GetEditingMode();
            int  nButton    = zonePanel1.GetDrawButton();

            if (bEditing) 
			{
                // Draw buttons other than 1 and 2 fall back to the arrow cursor while editing.
                if (nButton == 1) 
				{
                    videoWnd1.SelectMouseCursor(2);     // Rect
                }
                else if (nButton == 2) 
				{
                    videoWnd1.SelectMouseCursor(3);     // Arbitrary
                }
                else 
				{
                    videoWnd1.SelectMouseCursor(0);     // Arrow
                }
            }
            else if (m_bPtzCam) 
			{
                videoWnd1.SelectMouseCursor(1);         // Cross mark
            }
            else 
			{
                videoWnd1.SelectMouseCursor(0);         // Arrow
            }

            //
            // Determination du mode ptz a la souris dans la fenetre video
            //
            m_bMousePtzEnabled   =  (!bEditing) && m_bPtzCam;
            videoWnd1.EnableMousePtz(m_bMousePtzEnabled);
            videoWnd1.EnableSelectionRect(m_bMousePtzEnabled);
        }

        /// <summary>
        /// Forwards the header's camera button click to the host unchanged.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            this.OnButtonCamera(e);
        }

        #region Public methods

        /// <summary>
        /// Out-of-range types are clamped before anything else uses them, so 7 becomes 5 and -1
        /// becomes 0. The panel receives the clamped value and the buttons are then refreshed.
        /// Unlike EnablePtzControls, this does not check m_bLoaded before refreshing.
        /// </summary>
        public void SetZoneType(int nZoneType) 
		{
            m_nZoneType = SolreNor.GlobalTools.Clamp(nZoneType, 0, 5);
            
            this.zonePanel1.SetZoneType(m_nZoneType);

            this.EnableControls();
        }
        /// <summary>
        /// Returns the last clamped value stored here; it does not query the panel.
        /// </summary>
        public int GetZoneType() 
		{
            return m_nZoneType;
        }
        /// <summary>
        /// Stores the six flags, passes the same values to the panel and refreshes. m_nZoneType is
        /// left as it is, so a button that has just been disabled can still be shown as pushed.
        /// </summary>
        public void EnableZoneTypes(bool bMask, 
                                    bool bDetection, 
                                    bool bTransition, 
                                    bool bDimension,
                                    bool bMotion,
                                    bool bAll) 
		{
            this.m_bMaskEnabled       = bMask;
            this.m_bDetectionEnabled  = bDetection;
            this.m_bTransitionEnabled = bTransition;
            this.m_bDimensionEnabled  = bDimension;
            this.m_bMotionEnabled     = bMotion;
            this.m_bAllEnabled        = bAll;

            this.zonePanel1.EnableZoneTypes(bMask,
                                            bDetection,
                                            bTransition,
                                            bDimension,
                                            bMotion,
                                            bAll);

            this.EnableControls();
        }

        #endregion

        #region Zoning event handlers

        /// <summary>
        /// Asks the host to switch to type 0. In test mode the type is also applied here.
        /// </summary>
        private void BtnMask_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(0,0);
            this.OnButtonZoneType(e2);
            // nParam1 is read after the handlers return, so the value passed to SetZoneType is
            // whatever the event arguments hold at that point.
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
		}

        /// <summary>
        /// Same pattern as BtnMask_ButtonClick, with type 1.
        /// </summary>
        private void BtnDetection_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(1,0);
            this.OnButtonZoneType(e2);
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
		}

		/// <summary>
		/// Same pattern, with type 2.
		/// </summary>
		private void BtnTransition_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(2,0);
            this.OnButtonZoneType(e2);
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
		}

		/// <summary>
		/// Same pattern, with type 3.
		/// </summary>
		private void BtnDimension_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(3,0);
            this.OnButtonZoneType(e2);
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
		}

		/// <summary>
		/// Same pattern, with type 4.
		/// </summary>
		private void BtnMotion_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(4,0);
            this.OnButtonZoneType(e2);
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
		}

		/// <summary>
		/// Same pattern, with type 5.
		/// </summary>
		private void BtnAll_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(5,0);
            this.OnButtonZoneType(e2);
            if (true == this.m_bTestMode)
                this.SetZoneType((int)e2.nParam1);
        }

        #endregion

        #region Accept/Cancel event handlers

        /// <summary>
        /// Raises ButtonAccept with a new, empty EventArgs; the button's own arguments are not
        /// passed on.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            EventArgs e2 = new EventArgs();
            this.OnButtonAccept(e2);
		}

        /// <summary>
        /// Raises ButtonCancel with a new, empty EventArgs.
        /// </summary>
        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e) 
		{
            EventArgs e2 = new EventArgs();
            this.OnButtonCancel(e2);
		}

        #endregion 

        #region General methods

        /// <summary>
        /// Returns the video window handle as an int; IntPtr.ToInt32 throws OverflowException if
        /// the handle value does not fit in 32 bits.
        /// </summary>
        public int GetVideoWnd() 
		{
            return this.videoWnd1.GetHwnd().ToInt32();
        }
        /// <summary>
        /// Same conversion, applied to the header selector's video window handle.
        /// </summary>
        public int GetHeaderVideoWnd() 
		{
            return this.configCameraSelector1.GetVideoWnd().ToInt32();
        }

        /// <summary>
        ///  Show a simple message box
        /// </summary>
        /// <param name="Title"> Title of the Message Box </param>
        /// <param name="Description"> Description of the Message Box </param>
        /// <param name="Icon"> Message Box icon </param>
        /// <returns> true if OK, false otherwise </returns>
        public bool ShowMessageBox(string Title, string Description, Int64 Icon)
        {
            // Icon is cast down to int before being passed on, and this control is given as the
            // owner of the modal box.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this);
        }

        /// <summary>
        /// Load captions from specified path
        /// </summary>
        /// <param name="oPath">Path where to find captions</param>
        public void LoadOemSkin(String oPath)
        {
            // Captions load only when the helper accepts oPath with the Captions folder and
            // Zone.ini. Strings are then applied to this control's child controls, apparently
            // keyed by their Tag values such as BTN_ACCEPT, and the panel loads its own skin from
            // the same root. If the helper returns false, neither this control nor the panel
            // changes.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                this.zonePanel1.LoadOemSkin(oPath);
            }
        }

        /// <summary>
		/// Indique au gestionaire d'entree video quelle est la camera active.
		/// </summary>
		public void SelectCamera (int nIndex)
		{
			// Forwards the index to the header selector.
			configCameraSelector1.SelectCamera (nIndex);
		}

		/// <summary>
		/// Le nombre de camera dans le dialog:
		/// </summary>
		public int CameraCount
		{
			// Stored by the header selector, which the designer initialises to 16.
			get 
			{
				return configCameraSelector1.CameraCount;
			}
			set 
			{
				configCameraSelector1.CameraCount = value; 
			}
		}

		/// <summary>
		/// Verrouille une camera, l'utilisateur ne peut plus la selectionner:
		/// </summary>
		public void LockCamera (int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex, bLocked);
		}

		/// <summary>
		/// Spécifie le type d'une camera spécifiée par son index
		/// </summary>
		public void SetCameraType (int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}
		/// <summary>
		/// Spécification du type de camera Zoom/Ptz, et des commandes de type ptz qu'elle 
        /// peut accepter
		/// </summary>
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            // The flag is stored first, so a call made before Load still takes effect when
            // ZoneDlg_Load runs EnableControls.
            m_bPtzCam = bPtzCam;

			this.zonePanel1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);


            // Refreshes cursor and mouse PTZ immediately only once the control has loaded.
            if (m_bLoaded)
            {
                EnableControls();
            }
		}

		/// <summary>
		/// Reads the editing mode from the panel, the same value EnableControls uses to pick the
		/// cursor.
		/// </summary>
		public bool GetEditingMode() 
		{
            return this.zonePanel1.GetEditingMode();
		}
		public int GetDrawButton() 
		{
            return this.zonePanel1.GetDrawButton();
        }
		/// <summary>
		/// After the panel changes its draw button, the refresh updates the cursor shape (1 gives
		/// 2, 2 gives 3, anything else gives the arrow), but only once the control has loaded.
		/// </summary>
		public void SetDrawButton(int nDrawButton) 
		{
            this.zonePanel1.SetDrawButton(nDrawButton);

            if (m_bLoaded)
            {
                EnableControls();
            }
		}
		/// <summary>
		/// The three PTZ setters pass position values straight to the panel.
		/// </summary>
		public void SetZoomLevel(int nPos) 
		{
            this.zonePanel1.SetZoomLevel(nPos);
		}
		public void SetAbsolutePanTilt(int nPan, int nTilt) 
		{
            this.zonePanel1.SetAbsolutePanTilt(nPan,nTilt);
		}
		public void SetAbsolutePanTiltZoom(int nPan,
							               int nTilt, 
                                           int nZoom) 
		{
            this.zonePanel1.SetAbsolutePanTiltZoom(nPan,nTilt,nZoom);
        }
		/// <summary>
		/// Each parameterless or single-argument pattern overload uses type 0.
		/// </summary>
		public void ClearPatternList() 
		{
            this.ClearPatternList(0);
		}
		public void ClearPatternList(int nType) 
		{
            this.zonePanel1.ClearPatternList(nType);
		}

		public void AddPattern(string sName) 
		{
            this.AddPattern(sName, 0);
		}
		public void AddPattern(string sName, int nType) 
		{
            this.zonePanel1.AddPattern(sName, nType);
		}
		public void SetPattern(int nIndex) 
		{
            this.SetPattern(nIndex, 0);
		}
		public void SetPattern(int nIndex, int nType) 
		{
            this.zonePanel1.SetPattern(nIndex,nType);
        }
		public int GetPattern() 
		{
            return this.GetPattern(0);
		}
		public int GetPattern(int nType) 
		{
            return this.zonePanel1.GetPattern(nType);
        }
		/// <summary>
		/// Zone selection, naming and adding are all handled by the panel, and the bool results
		/// come from it unchanged.
		/// </summary>
		public void SelectZone(int nIndex) 
		{
            this.zonePanel1.SelectZone(nIndex);
        }
		public bool GetZoneName(int nIndex, ref System.String sName) 
		{
            return this.zonePanel1.GetZoneName(nIndex, ref sName);
        }
		public void ClearZoneList() 
		{
            this.zonePanel1.ClearZoneList();
		}
		public bool AddZone()
		 {
            return this.zonePanel1.AddZone();
		}
		public bool AddZone(string sName) 
		{
            return this.zonePanel1.AddZone(sName);
		}
		public bool AddZone(string  sName, 
					        int nPriorityZone, 
					        int nPriorityPerson, 
					        int nPriorityVehicule, 
					        int nPriorityOther) 
		{
            return this.zonePanel1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther);
		}
		/// <summary>
		/// The per-zone priority getters take a zone index and return the panel's value.
		/// </summary>
		public int GetPriorityZone(int nZone) 
		{
            return this.zonePanel1.GetPriorityZone(nZone);
		}
		public int GetPriorityPerson(int nZone) 
		{
            return this.zonePanel1.GetPriorityPerson(nZone);
		}
		public int GetPriorityVehicule(int nZone) 
		{
            return this.zonePanel1.GetPriorityVehicule(nZone);
		}
		public int GetPriorityOther(int nZone) 
		{
            return this.zonePanel1.GetPriorityOther(nZone);
		}

		/// <summary>
		/// Background priority getters and setters read and write the panel.
		/// </summary>
		public int GetBkgPriorityPerson() 
		{
            return this.zonePanel1.GetBkgPriorityPerson();
		}
		public int GetBkgPriorityVehicule() 
		{
            return this.zonePanel1.GetBkgPriorityVehicule();
		}
		public int GetBkgPriorityOther() 
		{
            return this.zonePanel1.GetBkgPriorityOther();
		}

        public void SetBkgPriorityPerson(int nPriority) 
        {
            this.zonePanel1.SetBkgPriorityPerson(nPriority);
        }
        public void SetBkgPriorityVehicule(int nPriority) 
        {
            this.zonePanel1.SetBkgPriorityVehicule(nPriority);
        }
        public void SetBkgPriorityOther(int nPriority) 
        {
            this.zonePanel1.SetBkgPriorityOther(nPriority);
        }

		/// <summary>
		/// Both levels come back through the ref parameters, filled in by the panel.
		/// </summary>
		public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel) 
		{
            this.zonePanel1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
		}
		public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel) 
		{
            this.zonePanel1.SetMotionDetectionLevels(nSensibility, nMotionLevel);
		}

        /// <summary>
        /// Dimension zone mode and the obstruction check are stored by the panel.
        /// </summary>
        public void SetDimensionZonesMode(bool bManualMode) 
        {
            this.zonePanel1.SetDimensionZonesMode(bManualMode);
        }
        public bool GetDimensionZonesMode() 
        {
            return this.zonePanel1.GetDimensionZonesMode();
        }
        public void SetCheckDetectObstructions(bool bEnable) 
        {
            this.zonePanel1.SetCheckDetectObstructions(bEnable);
        }
        public bool GetCheckDetectObstructions() 
        {
            return this.zonePanel1.GetCheckDetectObstructions();
        }

        #endregion

        #region Common control event handler

        /// <summary>
        /// Relayed without refreshing, unlike the draw, edit, erase, close and positioning handlers
        /// below.
        /// </summary>
        private void zonePanel1_ButtonClear(object sender, System.EventArgs e) 
		{
            OnButtonClear(e);
		}

        /// <summary>
        /// Refreshes before relaying, so when the host sees the event the cursor and mouse PTZ
        /// already match the panel's new mode.
        /// </summary>
        private void zonePanel1_ButtonCloseZone(object sender, System.EventArgs e) 
		{
            this.EnableControls();
            OnButtonCloseZone(e);
		}

        private void zonePanel1_ButtonDraw(object sender, System.EventArgs e) 
		{
            this.EnableControls();
            OnButtonDraw(e);
		}

        private void zonePanel1_ButtonEdit(object sender, System.EventArgs e) 
		{
            this.EnableControls();
            OnButtonEdit(e);
		}

        private void zonePanel1_ButtonErase(object sender, System.EventArgs e) 
		{
            this.EnableControls();
            OnButtonErase(e);
		}

        /// <summary>
        /// Pattern events are relayed without refreshing the control state.
        /// </summary>
        private void zonePanel1_ButtonPattern(object sender, System.EventArgs e) 
		{
            OnButtonPattern(e);
		}

        private void zonePanel1_ButtonPositionning(object sender, System.EventArgs e) 
		{
            this.EnableControls();
            OnButtonPositionning(e);
        }

        private void zonePanel1_PatternChanged(object sender, GarneNix.SimpleEventArgs e) 
        {
            OnPatternChanged(e);
        }
                
        private void zonePanel1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e) 
		{
            this.OnPtzAbsolutePositionning(e);
        }

		private void zonePanel1_PtzStart(object sender, GarneNix.SimpleEventArgs e) 
		{
            this.OnPtzStart(e);
        }

        private void zonePanel1_PtzStop(object sender, System.EventArgs e) 
		{
            this.OnPtzStop(e);
        }

        /// <summary>
        /// Refreshes, then relays the panel's string arguments unchanged.
        /// </summary>
        private void zonePanel1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
		{
            this.EnableControls();
            this.OnZoneAdded(e);
        }

        /// <summary>
        /// Refreshes, then relays the deletion.
        /// </summary>
        private void zonePanel1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
		{
            this.EnableControls();
            this.OnZoneDeleted(e);
        }

        private void zonePanel1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
		{
            this.OnZoneSelected(e);
        }

        private void zonePanel1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
		{
            this.OnZoneSwitchOrder(e);
        }

        private void zonePanel1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e) 
		{
            this.OnZoomSliderChanged(e);
        }
        #endregion

        #region Video window event handler

        /// <summary>
        /// Raw mouse events from the video window are relayed whatever the editing mode.
        /// </summary>
        private void videoWnd1_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnVideoWndMouseDown(e);
        }

        private void videoWnd1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnVideoWndMouseMove(e);
        }

        private void videoWnd1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnVideoWndMouseUp(e);
        }

        /// <summary>
        /// Right-clicks are dropped unless mouse PTZ is currently enabled.
        /// </summary>
        private void videoWnd1_VideoWndRightClick(object sender, GarneNix.PositionEventArgs e) 
		{
            if (m_bMousePtzEnabled)
            {
                this.OnVideoWndRightClick(e);
            }
        }
        private void videoWnd1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e) 
		{
            this.OnSelectionRectBegin(e);
        }

        private void videoWnd1_SelectionRectDone(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnSelectionRectDone(e);
        }

        /// <summary>
        /// The MousePtz begin, move, done and wheel events are relayed unchanged.
        /// </summary>
        private void videoWnd1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnMousePtzBegin(e);
        }
        private void videoWnd1_MousePtzMove(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnMousePtzMove(e);
        }
        private void videoWnd1_MousePtzDone(object sender, GarneNix.PositionEventArgs e) 
		{
            this.OnMousePtzDone(e);
        }

        private void videoWnd1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e) 
		{
            this.OnMousePtzWheel(e);
        }
        #endregion

        /// <summary>
        /// Relayed without refreshing controls, as are the motion level, object move and dimension
        /// mode events below.
        /// </summary>
        private void zonePanel1_ButtonToggleArrow(object sender, System.EventArgs e)
        {
            this.OnButtonToggleArrow(e);
        }

        private void zonePanel1_MotionLevelsChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            this.OnMotionLevelsChanged(e);
        }

        private void zonePanel1_ButtonObjectMove(object sender, GarneNix.SimpleEventArgs e)
        {
            this.OnButtonObjectMove(e);
        }

        private void zonePanel1_DimensionZoneModeChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            this.OnDimensionZoneModeChanged(e);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnMask = new GalraRo.VstButtonV02();
            this.BtnDetection = new GalraRo.VstButtonV02();
            this.BtnTransition = new GalraRo.VstButtonV02();
            this.BtnDimension = new GalraRo.VstButtonV02();
            this.BtnMotion = new GalraRo.VstButtonV02();
            this.BtnAll = new GalraRo.VstButtonV02();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.BtnAccept = new GalraRo.VstButtonV02();
            this.BtnCancel = new GalraRo.VstButtonV02();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.zonePanel1 = new ZonePanel();
            this.configCameraSelector1 = new ConfigCameraSelector();
            this.SuspendLayout();
            // 
            // BtnMask
            // 
            this.BtnMask.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.BtnMask.CustomInt1 = 0;
            this.BtnMask.CustomInt2 = 0;
            this.BtnMask.CustomInt3 = 0;
            this.BtnMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMask.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnMask.Location = new System.Drawing.Point(15, 92);
            this.BtnMask.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMask.Name = "BtnMask";
            this.BtnMask.Pushed = true;
            this.BtnMask.PushMode = true;
            this.BtnMask.Size = new System.Drawing.Size(96, 40);
            this.BtnMask.TabIndex = 4;
            this.BtnMask.Tag = "BTN_MASKING_ZONES";
            this.BtnMask.Text = "Masking";
            this.BtnMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMask.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnMask_ButtonClick);
            // 
            // BtnDetection
            // 
            this.BtnDetection.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnDetection.CustomInt1 = 0;
            this.BtnDetection.CustomInt2 = 0;
            this.BtnDetection.CustomInt3 = 0;
            this.BtnDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDetection.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDetection.Location = new System.Drawing.Point(117, 92);
            this.BtnDetection.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDetection.Name = "BtnDetection";
            this.BtnDetection.PushMode = true;
            this.BtnDetection.Size = new System.Drawing.Size(96, 40);
            this.BtnDetection.TabIndex = 5;
            this.BtnDetection.Tag = "BTN_DETECTION_ZONES";
            this.BtnDetection.Text = "Detection";
            this.BtnDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDetection.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDetection_ButtonClick);
            // 
            // BtnTransition
            // 
            this.BtnTransition.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnTransition.CustomInt1 = 0;
            this.BtnTransition.CustomInt2 = 0;
            this.BtnTransition.CustomInt3 = 0;
            this.BtnTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTransition.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnTransition.Location = new System.Drawing.Point(219, 92);
            this.BtnTransition.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTransition.Name = "BtnTransition";
            this.BtnTransition.PushMode = true;
            this.BtnTransition.Size = new System.Drawing.Size(96, 40);
            this.BtnTransition.TabIndex = 6;
            this.BtnTransition.Tag = "BTN_TRANSITION_ZONES";
            this.BtnTransition.Text = "Transition";
            this.BtnTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnTransition.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnTransition_ButtonClick);
            // 
            // BtnDimension
            // 
            this.BtnDimension.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnDimension.CustomInt1 = 0;
            this.BtnDimension.CustomInt2 = 0;
            this.BtnDimension.CustomInt3 = 0;
            this.BtnDimension.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDimension.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDimension.Location = new System.Drawing.Point(321, 92);
            this.BtnDimension.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDimension.Name = "BtnDimension";
            this.BtnDimension.PushMode = true;
            this.BtnDimension.Size = new System.Drawing.Size(96, 40);
            this.BtnDimension.TabIndex = 7;
            this.BtnDimension.Tag = "BTN_DIMENSION_ZONES";
            this.BtnDimension.Text = "Dimension";
            this.BtnDimension.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDimension.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDimension_ButtonClick);
            // 
            // BtnMotion
            // 
            this.BtnMotion.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnMotion.CustomInt1 = 0;
            this.BtnMotion.CustomInt2 = 0;
            this.BtnMotion.CustomInt3 = 0;
            this.BtnMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMotion.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnMotion.Location = new System.Drawing.Point(423, 92);
            this.BtnMotion.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMotion.Name = "BtnMotion";
            this.BtnMotion.PushMode = true;
            this.BtnMotion.Size = new System.Drawing.Size(96, 40);
            this.BtnMotion.TabIndex = 8;
            this.BtnMotion.Tag = "BTN_MOTION_ZONES";
            this.BtnMotion.Text = "Motion";
            this.BtnMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMotion.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnMotion_ButtonClick);
            // 
            // BtnAll
            // 
            this.BtnAll.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAll.CustomInt1 = 0;
            this.BtnAll.CustomInt2 = 0;
            this.BtnAll.CustomInt3 = 0;
            this.BtnAll.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAll.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAll.Location = new System.Drawing.Point(525, 92);
            this.BtnAll.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.PushMode = true;
            this.BtnAll.Size = new System.Drawing.Size(96, 40);
            this.BtnAll.TabIndex = 9;
            this.BtnAll.Tag = "BTN_ALL_ZONES";
            this.BtnAll.Text = "All";
            this.BtnAll.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAll.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAll_ButtonClick);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(10, 128);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(708, 528);
            this.videoWndDecoration1.TabIndex = 71;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 1;
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(742, 614);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(837, 614);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(260, 198);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(450, 299);
            this.videoWnd1.TabIndex = 76;
            this.videoWnd1.TabStop = false;
            this.videoWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            this.videoWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseUp);
            this.videoWnd1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.MousePtzBegin += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzDone += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseMove);
            this.videoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseDown);
            this.videoWnd1.SelectionRectDone += new GarneNix.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            // 
            // zonePanel1
            // 
            this.zonePanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zonePanel1.Location = new System.Drawing.Point(716, 105);
            this.zonePanel1.Name = "zonePanel1";
            this.zonePanel1.Size = new System.Drawing.Size(225, 512);
            this.zonePanel1.TabIndex = 0;
            this.zonePanel1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.zonePanel1_ZoneSwitchOrder);
            this.zonePanel1.ButtonEdit += new System.EventHandler(this.zonePanel1_ButtonEdit);
            this.zonePanel1.ButtonErase += new System.EventHandler(this.zonePanel1_ButtonErase);
            this.zonePanel1.ButtonClear += new System.EventHandler(this.zonePanel1_ButtonClear);
            this.zonePanel1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.zonePanel1_PtzAbsolutePositionning);
            this.zonePanel1.ButtonDraw += new System.EventHandler(this.zonePanel1_ButtonDraw);
            this.zonePanel1.ButtonToggleArrow += new System.EventHandler(this.zonePanel1_ButtonToggleArrow);
            this.zonePanel1.PtzStop += new System.EventHandler(this.zonePanel1_PtzStop);
            this.zonePanel1.MotionLevelsChanged += new GarneNix.SimpleEventHandler(this.zonePanel1_MotionLevelsChanged);
            this.zonePanel1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.zonePanel1_ZoneDeleted);
            this.zonePanel1.ZoneSelected += new GarneNix.SimpleEventHandler(this.zonePanel1_ZoneSelected);
            this.zonePanel1.DimensionZoneModeChanged += new GarneNix.SimpleEventHandler(this.zonePanel1_DimensionZoneModeChanged);
            this.zonePanel1.ButtonObjectMove += new GarneNix.SimpleEventHandler(this.zonePanel1_ButtonObjectMove);
            this.zonePanel1.ButtonPositionning += new System.EventHandler(this.zonePanel1_ButtonPositionning);
            this.zonePanel1.PatternChanged += new GarneNix.SimpleEventHandler(this.zonePanel1_PatternChanged);
            this.zonePanel1.ButtonCloseZone += new System.EventHandler(this.zonePanel1_ButtonCloseZone);
            this.zonePanel1.ZoneAdded += new GarneNix.StringEventHandler(this.zonePanel1_ZoneAdded);
            this.zonePanel1.ButtonPattern += new System.EventHandler(this.zonePanel1_ButtonPattern);
            this.zonePanel1.PtzStart += new GarneNix.SimpleEventHandler(this.zonePanel1_PtzStart);
            this.zonePanel1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.zonePanel1_ZoomSliderChanged);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(940, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 3;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Zones";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // ZoneDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.BtnAll);
            this.Controls.Add(this.BtnMotion);
            this.Controls.Add(this.BtnDimension);
            this.Controls.Add(this.BtnTransition);
            this.Controls.Add(this.BtnDetection);
            this.Controls.Add(this.BtnMask);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.zonePanel1);
            this.Controls.Add(this.videoWndDecoration1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZoneDlg";
            this.Size = new System.Drawing.Size(952, 671);
            this.Load += new System.EventHandler(this.ZoneDlg_Load);
            this.ResumeLayout(false);
        }

        #endregion
	}
}

/*
 * Hosts six zone-editing sub-panels (mask, detection, transition, dimension, motion and a combined
 * one) on one spot, and shows only the one picked by the stored zone type. Callers choose the type
 * through SetZoneType. Once the control has loaded, SetZoneType carries the editing and bullseye
 * modes from the outgoing panel to the incoming one. Most query and command methods dispatch on
 * the stored type to the visible panel. PTZ, zoom, draw-button, skin and several type-specific
 * settings go instead to fixed panels or to all of them, so hidden panels stay in step. Every
 * sub-panel event is re-raised as the same-named event of this control, with the same arguments
 * and this control as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DialogInterface
{
    public partial class ZonePanel : System.Windows.Forms.UserControl
    {
        ///////////////////////////////////////////////////////////////
        /// Private member variables
        ///////////////////////////////////////////////////////////////
        SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        /// <summary>
        /// Picks which sub-panel is shown and which one receives dispatched calls: 0 mask, 1
        /// detection, 2 transition, 3 dimension, 4 motion, 5 combined, as mapped in EnableControls.
        /// It starts at 0, so the mask panel is shown if SetZoneType is never called. Any value
        /// outside 0 to 5 hides every panel and makes the dispatching getters return their fallback
        /// values.
        /// </summary>
        int m_nZoneType;
        /// <summary>
        /// Set only in ZonePanel_Load. Until then SetZoneType records the new type but copies no
        /// editing or bullseye state between panels.
        /// </summary>
        bool m_bLoaded = false;

        ///////////////////////////////////////////////////////////////
        /// External Events
        ///////////////////////////////////////////////////////////////
        #region External Events

        public event System.EventHandler ButtonDraw;
        /// <summary>
        /// Each On* method in this region raises its event with this control as sender, and does
        /// nothing when no handler is attached. The sub-panel handlers at the end of the class call
        /// these methods, so a subscriber cannot tell which sub-panel the notification came from.
        /// </summary>
        protected virtual void OnButtonDraw(System.EventArgs e)
        {
            if (ButtonDraw != null) ButtonDraw(this, e);
        }

        public event System.EventHandler ButtonErase;
        protected virtual void OnButtonErase(System.EventArgs e)
        {
            if (ButtonErase != null) ButtonErase(this, e);
        }

        public event System.EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(System.EventArgs e)
        {
            if (ButtonCloseZone != null) ButtonCloseZone(this, e);
        }

        public event System.EventHandler ButtonClear;
        protected virtual void OnButtonClear(System.EventArgs e)
        {
            if (ButtonClear != null) ButtonClear(this, e);
        }

        /// <summary>
        /// Fed only by the transition panel, according to the wiring in InitializeComponent.
        /// </summary>
        public event System.EventHandler ButtonToggleArrow;
        protected virtual void OnButtonToggleArrow(System.EventArgs e)
        {
            if (ButtonToggleArrow != null) ButtonToggleArrow(this, e);
        }

        public event System.EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(System.EventArgs e)
        {
            if (ButtonPositionning != null) ButtonPositionning(this, e);
        }

        public event System.EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(System.EventArgs e)
        {
            if (ButtonEdit != null) ButtonEdit(this, e);
        }

        /// <summary>
        /// The only forwarded event that carries a StringEventArgs. It is passed through unchanged
        /// from the mask, detection, transition or dimension panel.
        /// </summary>
        public event GarneNix.StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(GarneNix.StringEventArgs e)
        {
            if (ZoneAdded != null) ZoneAdded(this, e);
        }

        public event GarneNix.SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(GarneNix.SimpleEventArgs e)
        {
            if (ZoneDeleted != null) ZoneDeleted(this, e);
        }

        public event GarneNix.SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(GarneNix.SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null) ZoneSwitchOrder(this, e);
        }

        public event GarneNix.SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(GarneNix.SimpleEventArgs e)
        {
            if (ZoneSelected != null) ZoneSelected(this, e);
        }

        public event System.EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(System.EventArgs e)
        {
            if (ButtonPattern != null) ButtonPattern(this, e);
        }

        /// <summary>
        /// Fed by the mask, detection, transition, motion and combined panels.
        /// </summary>
        public event GarneNix.SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(GarneNix.SimpleEventArgs e)
        {
            if (PatternChanged != null) PatternChanged(this, e);
        }

        /// <summary>
        /// PtzStart carries SimpleEventArgs, while its counterpart PtzStop below uses plain
        /// EventArgs, so their handlers need different signatures.
        /// </summary>
        public event GarneNix.SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e)
        {
            if (PtzStart != null) PtzStart(this, e);
        }

        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (PtzStop != null) PtzStop(this, e);
        }

        /// <summary>
        /// Wired from all six sub-panels.
        /// </summary>
        public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e);
        }

        public event GarneNix.SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null) ZoomSliderChanged(this, e);
        }

        /// <summary>
        /// Only the motion panel feeds this event.
        /// </summary>
        public event GarneNix.SimpleEventHandler MotionLevelsChanged;
        protected virtual void OnMotionLevelsChanged(GarneNix.SimpleEventArgs e)
        {
            if (MotionLevelsChanged != null) MotionLevelsChanged(this, e);
        }

        /// <summary>
        /// Only the dimension panel feeds this event and DimensionZoneModeChanged below.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonObjectMove;
        protected virtual void OnButtonObjectMove(GarneNix.SimpleEventArgs e)
        {
            if (ButtonObjectMove != null) ButtonObjectMove(this, e);
        }

        public event GarneNix.SimpleEventHandler DimensionZoneModeChanged;
        protected virtual void OnDimensionZoneModeChanged(GarneNix.SimpleEventArgs e)
        {
            if (DimensionZoneModeChanged != null) DimensionZoneModeChanged(this, e);
        }

        #endregion

        ///////////////////////////////////////////////////////////////
        /// Constructor
        ///////////////////////////////////////////////////////////////
        public ZonePanel()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event wired in InitializeComponent. In the designer the six panels sit
        /// side by side at x = 0, 231, 462, 693, 936 and 1169 so each can be edited. Here every
        /// panel is moved to panelMask1's location, (0, 0), so they overlap and visibility alone
        /// decides which one the user sees.
        /// </summary>
        private void ZonePanel_Load(object sender, System.EventArgs e)
        {
            // Raised before anything else, so any SetZoneType call from now on transfers editing
            // and bullseye modes between panels.
            m_bLoaded = true;

            // Only Location is copied; each panel keeps its own designer size, for example 225 x
            // 554 for the mask panel and 237 x 768 for the dimension panel.
            this.panelDetection1.Location = this.panelMask1.Location;
            this.panelTransition1.Location = this.panelMask1.Location;
            this.panelDimension1.Location = this.panelMask1.Location;
            this.panelMotion1.Location = this.panelMask1.Location;
            this.panelAll1.Location = this.panelMask1.Location;

            // Applies whatever type SetZoneType stored before the control loaded. Before this call
            // every panel still has its designer visibility.
            EnableControls();			
        }

        /// <summary>
        /// Leaves exactly one panel visible when m_nZoneType is 0 to 5, and hides all six for any
        /// other value. For example, with type 3 the first pass shows panelDimension1 and the
        /// second pass hides the other five.
        /// </summary>
        void EnableControls()
        {
            if( m_nZoneType == 0 )	this.panelMask1.Visible = true;
            if( m_nZoneType == 1 )	this.panelDetection1.Visible = true;
            if( m_nZoneType == 2 )	this.panelTransition1.Visible = true;
            if( m_nZoneType == 3 )	this.panelDimension1.Visible = true;
            if( m_nZoneType == 4 )	this.panelMotion1.Visible = true;
            if( m_nZoneType == 5 )	this.panelAll1.Visible = true;

            // Each hide test is the complement of the matching show test, so no panel is both
            // shown and hidden in one call, and the order of the two passes does not change the
            // result.
            if( m_nZoneType != 0 )	this.panelMask1.Visible = false;
            if( m_nZoneType != 1 )	this.panelDetection1.Visible = false;
            if( m_nZoneType != 2 )	this.panelTransition1.Visible = false;
            if( m_nZoneType != 3 )	this.panelDimension1.Visible = false;
            if( m_nZoneType != 4 )	this.panelMotion1.Visible = false;
            if( m_nZoneType != 5 )	this.panelAll1.Visible = false;
        }

        /// <summary>
        /// Switches the shown sub-panel. After Load, it reads the editing and bullseye modes from
        /// the outgoing panel and writes them into the incoming one before the type changes, so the
        /// user stays in the same mode across a switch. Before Load only the type is stored.
        /// </summary>
        public void SetZoneType( int nZoneType )
        {
            if( m_bLoaded )
            {
                // Save setting from current panel
                bool bEditingMode = false;
                // Both modes default to false. The incoming panel receives false when the outgoing
                // type is outside 0 to 5.
                bool bBullseyeMode = false;

                // m_nZoneType still holds the old type here. Updating it before this block would
                // read the values back from the incoming panel instead.
                if( m_nZoneType == 0 )
                {
                    bEditingMode = this.panelMask1.GetEditingMode();
                    bBullseyeMode = this.panelMask1.GetBullseyeMode();
                }
                if( m_nZoneType == 1 )
                {
                    bEditingMode = this.panelDetection1.GetEditingMode();
                    bBullseyeMode = this.panelDetection1.GetBullseyeMode();
                }
                if( m_nZoneType == 2 )
                {
                    bEditingMode = this.panelTransition1.GetEditingMode();
                    bBullseyeMode = this.panelTransition1.GetBullseyeMode();
                }
                if( m_nZoneType == 3 )
                {
                    bEditingMode = this.panelDimension1.GetEditingMode();
                    bBullseyeMode = this.panelDimension1.GetBullseyeMode();
                }
                if( m_nZoneType == 4 )
                {
                    bEditingMode = this.panelMotion1.GetEditingMode();
                    bBullseyeMode = this.panelMotion1.GetBullseyeMode();
                }
                if( m_nZoneType == 5 )
                {
                    bEditingMode = this.panelAll1.GetEditingMode();
                    bBullseyeMode = this.panelAll1.GetBullseyeMode();
                }

                // Update new panel settings
                if( nZoneType == 0 )
                {
                    // If nZoneType equals the current type, the same panel gets its own values
                    // back. For a type outside 0 to 5 nothing is written, and EnableControls then
                    // hides every panel.
                    this.panelMask1.SetEditingMode( bEditingMode );
                    this.panelMask1.SetBullseyeMode( bBullseyeMode );
                }
                if( nZoneType == 1 )
                {
                    this.panelDetection1.SetEditingMode( bEditingMode );
                    this.panelDetection1.SetBullseyeMode( bBullseyeMode );
                }
                if( nZoneType == 2 )
                {
                    this.panelTransition1.SetEditingMode( bEditingMode );
                    this.panelTransition1.SetBullseyeMode( bBullseyeMode );
                }
                if( nZoneType == 3 )
                {
                    this.panelDimension1.SetEditingMode( bEditingMode );
                    this.panelDimension1.SetBullseyeMode( bBullseyeMode );
                }
                if( nZoneType == 4 )
                {
                    this.panelMotion1.SetEditingMode( bEditingMode );
                    this.panelMotion1.SetBullseyeMode( bBullseyeMode );
                }
                if( nZoneType == 5 )
                {
                    this.panelAll1.SetEditingMode( bEditingMode );
                    this.panelAll1.SetBullseyeMode( bBullseyeMode );
                }
            }

            // The type is stored only after the transfer and then applied, so visibility always
            // follows the last requested type.
            m_nZoneType = nZoneType;
            EnableControls();
        }


        /// <summary>
        /// Passes the mask, detection, transition and motion flags to the combined panel, whatever
        /// type is current.
        /// </summary>
        public void EnableZoneTypes( bool bMask, bool bDetection, bool bTransition, bool bDimension, bool bMotion, bool bAll )
        {
            this.panelAll1.EnableZoneTypes( bMask, bDetection, bTransition, bMotion );
        }

        public void LoadOemSkin( string oPath)
        {
            // When SetNewPathAndFileName returns false for the path built from oPath, the
            // \\Captions\\ folder and Zone.ini, nothing in this block runs, including the
            // sub-panel skins.
            if( m_oIniFile.SetNewPathAndFileName( oPath, "\\Captions\\", "Zone.ini" ) )
            {
                // Load the local strings from the file
                m_oIniFile.LoadOemStringsFromTag( this.Controls );

                this.panelMask1.LoadOemSkin( oPath );
                this.panelDetection1.LoadOemSkin( oPath );
                this.panelTransition1.LoadOemSkin( oPath );
                this.panelDimension1.LoadOemSkin( oPath );
                this.panelMotion1.LoadOemSkin( oPath );
                this.panelAll1.LoadOemSkin( oPath );
            }
        }

        /// <summary>
        /// Sent to all six panels, not only the visible one, so a panel switched in later already
        /// shows the matching PTZ controls.
        /// </summary>
        public void EnablePtzControls( bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute ) 
        {
            this.panelMask1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );
            this.panelDetection1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );
            this.panelTransition1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );
            this.panelDimension1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );
            this.panelMotion1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );		
            this.panelAll1.EnablePtzControls( bPtzCam, bEnableRelative, bEnableAbsolute );		
        }

        /// <summary>
        /// Asks the visible panel. Returns false when the type is outside 0 to 5.
        /// </summary>
        public bool GetEditingMode()
        {
            if( m_nZoneType == 0 )	return this.panelMask1.GetEditingMode();
            if( m_nZoneType == 1 )	return this.panelDetection1.GetEditingMode();
            if( m_nZoneType == 2 )	return this.panelTransition1.GetEditingMode();
            if( m_nZoneType == 3 )	return this.panelDimension1.GetEditingMode();
            if( m_nZoneType == 4 )	return this.panelMotion1.GetEditingMode();
            if( m_nZoneType == 5 )	return this.panelAll1.GetEditingMode();
            return false;
        }

        /// <summary>
        /// Only the mask, detection and transition panels are asked for DrawButton. For type 3, 4,
        /// 5 or any other value the result is 0.
        /// </summary>
        public int GetDrawButton()
        {
            if( m_nZoneType == 0 )	return this.panelMask1.DrawButton;
            if( m_nZoneType == 1 )	return this.panelDetection1.DrawButton;
            if( m_nZoneType == 2 )	return this.panelTransition1.DrawButton;		
            return 0;
        }

        /// <summary>
        /// Written to all three drawing panels regardless of the current type, so the value set
        /// here does not depend on which of them is visible.
        /// </summary>
        public void SetDrawButton( int nDrawButton )
        {
            panelMask1.DrawButton = nDrawButton;
            panelDetection1.DrawButton = nDrawButton;
            panelTransition1.DrawButton = nDrawButton;
        }

        /// <summary>
        /// Sent to all six panels, so a hidden panel shows the same zoom position when it is
        /// switched in.
        /// </summary>
        public void SetZoomLevel( int nPos )
        {
            this.panelMask1.SetZoomLevel( nPos );
            this.panelDetection1.SetZoomLevel( nPos );		
            this.panelTransition1.SetZoomLevel( nPos );
            this.panelDimension1.SetZoomLevel( nPos );
            this.panelMotion1.SetZoomLevel( nPos );	
            this.panelAll1.SetZoomLevel( nPos );	
        }

        /// <summary>
        /// Pan and tilt go to all six panels for the same reason as the zoom level.
        /// </summary>
        public void SetAbsolutePanTilt( int nPan, int nTilt )
        {
            this.panelMask1.SetAbsolutePanTilt( nPan, nTilt );
            this.panelDetection1.SetAbsolutePanTilt( nPan, nTilt );
            this.panelTransition1.SetAbsolutePanTilt( nPan, nTilt );
            this.panelDimension1.SetAbsolutePanTilt( nPan, nTilt );
            this.panelMotion1.SetAbsolutePanTilt( nPan, nTilt );
            this.panelAll1.SetAbsolutePanTilt( nPan, nTilt );	
        }

        /// <summary>
        /// Pan and tilt are applied before zoom. Each half reaches all six panels.
        /// </summary>
        public void SetAbsolutePanTiltZoom( int nPan, int nTilt, int nZoom )
        {
            SetAbsolutePanTilt( nPan, nTilt );
            SetZoomLevel( nZoom );
        }


        ///////////////////////////////////////////////////////////////
        /// Combo box pattern managment
        ///////////////////////////////////////////////////////////////
        public void ClearPatternList( int nZoneType )
        {
            // The branch is chosen by the stored m_nZoneType, not by the nZoneType argument; the
            // argument reaches only the combined panel. For example, with type 5,
            // ClearPatternList(1) calls panelAll1.ClearPatternList(1); with type 1,
            // ClearPatternList(4) clears the detection panel's list and 4 is not used. With type 3
            // nothing is called.
            if( m_nZoneType == 0 )	this.panelMask1.ClearPatternList(); 
            if( m_nZoneType == 1 )	this.panelDetection1.ClearPatternList(); 
            if( m_nZoneType == 2 )	this.panelTransition1.ClearPatternList(); 
            if( m_nZoneType == 4 )	this.panelMotion1.ClearPatternList(); 
            if( m_nZoneType == 5 )	this.panelAll1.ClearPatternList( nZoneType ); 
        }

        public void AddPattern( string sName, int nZoneType )
        {
            // Follows the same dispatch rule as ClearPatternList: the argument reaches only the
            // combined panel, and with type 3 the name is passed to no panel.
            if( m_nZoneType == 0 )	this.panelMask1.AddPattern( sName ); 
            if( m_nZoneType == 1 )	this.panelDetection1.AddPattern( sName ); 
            if( m_nZoneType == 2 )	this.panelTransition1.AddPattern( sName ); 
            if( m_nZoneType == 4 )	this.panelMotion1.AddPattern( sName ); 
            if( m_nZoneType == 5 )	this.panelAll1.AddPattern( sName, nZoneType ); 
        }

        public void SetPattern( int nIndex, int nZoneType )
        {
            // Follows the same dispatch rule. nIndex is passed unchanged to whichever panel is
            // current.
            if( m_nZoneType == 0 )	this.panelMask1.SetPattern( nIndex ); 
            if( m_nZoneType == 1 )	this.panelDetection1.SetPattern( nIndex ); 
            if( m_nZoneType == 2 )	this.panelTransition1.SetPattern( nIndex ); 
            if( m_nZoneType == 4 )	this.panelMotion1.SetPattern( nIndex ); 
            if( m_nZoneType == 5 )	this.panelAll1.SetPattern( nIndex, nZoneType ); 
        }

        public int GetPattern( int nZoneType )
        {
            // Returns 0 when the type is 3 or outside 0 to 5, so a result of 0 alone does not show
            // that a panel answered.
            if( m_nZoneType == 0 )	return this.panelMask1.GetPattern(); 
            if( m_nZoneType == 1 )	return this.panelDetection1.GetPattern(); 
            if( m_nZoneType == 2 )	return this.panelTransition1.GetPattern(); 
            if( m_nZoneType == 4 )	return this.panelMotion1.GetPattern(); 
            if( m_nZoneType == 5 )	return this.panelAll1.GetPattern( nZoneType ); 
            return 0;
        }

        ///////////////////////////////////////////////////////////////
        /// Zone tree view managment
        ///////////////////////////////////////////////////////////////
        public void SelectZone( int nIndex )
        {
            // Only the mask, detection, transition and dimension panels are called. With type 4 or
            // 5 the call does nothing.
            if( m_nZoneType == 0 )	this.panelMask1.SelectZone( nIndex );
            if( m_nZoneType == 1 )	this.panelDetection1.SelectZone( nIndex );
            if( m_nZoneType == 2 )	this.panelTransition1.SelectZone( nIndex );
            if( m_nZoneType == 3 )	this.panelDimension1.SelectZone( nIndex );
        }

        public bool GetZoneName( int nIndex, ref string sName )
        {
            // Only types 0 to 2 answer. For any other type it returns false, and sName keeps
            // whatever the caller passed in, because it is not assigned here.
            if( m_nZoneType == 0 )	return this.panelMask1.GetZoneName( nIndex, ref sName );
            if( m_nZoneType == 1 )	return this.panelDetection1.GetZoneName( nIndex, ref sName );
            if( m_nZoneType == 2 )	return this.panelTransition1.GetZoneName( nIndex, ref sName );
            return false;
        }

        public void ClearZoneList()
        {
            // Types 4, 5 and out-of-range values leave every list untouched.
            if( m_nZoneType == 0 )	this.panelMask1.ClearZoneList();
            if( m_nZoneType == 1 )	this.panelDetection1.ClearZoneList();
            if( m_nZoneType == 2 )	this.panelTransition1.ClearZoneList();
            if( m_nZoneType == 3 )	this.panelDimension1.ClearZoneList();
        }

        public bool AddZone()
        {
            // Returns the panel's own result, or false for type 4, type 5 or any other value.
            if( m_nZoneType == 0 )	return this.panelMask1.AddZone();
            if( m_nZoneType == 1 )	return this.panelDetection1.AddZone();
            if( m_nZoneType == 2 )	return this.panelTransition1.AddZone();
            if( m_nZoneType == 3 )	return this.panelDimension1.AddZone();
            return false;
        }

        public bool AddZone( string sName )
        {
            // With type 3 the dimension panel's parameterless AddZone is called, so sName does not
            // reach it.
            if( m_nZoneType == 0 )	return this.panelMask1.AddZone( sName );
            if( m_nZoneType == 1 )	return this.panelDetection1.AddZone( sName );
            if( m_nZoneType == 2 )	return this.panelTransition1.AddZone( sName );
            if( m_nZoneType == 3 )	return this.panelDimension1.AddZone();
            return false;
        }

        public bool AddZone( string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther ) 
        {
            // The mask panel receives only the name, and the dimension panel receives neither the
            // name nor the priorities. The detection and transition panels get all five values.
            if( m_nZoneType == 0 )	return this.panelMask1.AddZone( sName );
            if( m_nZoneType == 1 )	return this.panelDetection1.AddZone( sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther );
            if( m_nZoneType == 2 )	return this.panelTransition1.AddZone( sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther ); 
            if( m_nZoneType == 3 )	return this.panelDimension1.AddZone();
            return false;
        }

        public int GetPriorityZone( int nZone )
        {
            // Only the detection and transition panels answer. Every other type gets the fixed
            // value 2.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetPriorityZone( nZone );
            if( m_nZoneType == 2 )	return this.panelTransition1.GetPriorityZone( nZone );
            return 2;
        }

        public int GetPriorityPerson( int nZone )
        {
            // The fallback for types other than 1 and 2 is also 2.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetPriorityPerson( nZone );
            if( m_nZoneType == 2 )	return this.panelTransition1.GetPriorityPerson( nZone );
            return 2;
        }
	
        public int GetPriorityVehicule( int nZone )
        {
            // The fallback for types other than 1 and 2 is 2.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetPriorityVehicule( nZone );
            if( m_nZoneType == 2 )	return this.panelTransition1.GetPriorityVehicule( nZone );
            return 2;
        }

        public int GetPriorityOther( int nZone )
        {
            // This getter falls back to 3, unlike the other three zone-priority getters.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetPriorityOther( nZone );
            if( m_nZoneType == 2 )	return this.panelTransition1.GetPriorityOther( nZone );
            return 3;
        }

        public int GetBkgPriorityPerson()
        {
            // Background priorities are read only from the detection panel. With any other type
            // the fixed value 2 is returned.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetBkgPriorityPerson();
            return 2;
        }

        public int GetBkgPriorityVehicule()
        {
            // The fallback is 3 when the detection panel is not current.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetBkgPriorityVehicule();
            return 3;
        }

        public int GetBkgPriorityOther()
        {
            // The fallback is 4 when the detection panel is not current.
            if( m_nZoneType == 1 )	return this.panelDetection1.GetBkgPriorityOther();
            return 4;
        }

        public void SetBkgPriorityPerson( int nPriority )
        {
            // The setters always go to the detection panel, even while another panel is visible. A
            // value set here is returned by GetBkgPriorityPerson only once type 1 is current;
            // before that the getter returns its fallback.
            this.panelDetection1.SetBkgPriorityPerson( nPriority );
        }

        public void SetBkgPriorityVehicule( int nPriority )
        {
            this.panelDetection1.SetBkgPriorityVehicule( nPriority );
        }

        public void SetBkgPriorityOther( int nPriority )
        {
            this.panelDetection1.SetBkgPriorityOther( nPriority );
        }

        public void GetMotionDetectionLevels( ref int nSensibility, ref int nMotionLevel )
        {
            // Always read from the motion panel through the ref parameters, regardless of the
            // current type. The caller's variables are overwritten only as far as that panel
            // assigns them.
            this.panelMotion1.GetMotionDetectionLevels( ref nSensibility, ref nMotionLevel );
        }

        public void SetMotionDetectionLevels( int nSensibility, int nMotionLevel )
        {
            // Always written to the motion panel, even when it is hidden.
            this.panelMotion1.SetMotionDetectionLevels( nSensibility, nMotionLevel );
        }

        ///////////////////////////////////////////////////////////////
        /// Dimension Panel Managment
        ///////////////////////////////////////////////////////////////
        public void SetDimensionZonesMode( bool bManualMode )
        {
            // The dimension setters and getters address panelDimension1 directly, independent of
            // the current type.
            this.panelDimension1.SetDimensionZonesMode( bManualMode );
        }

        public bool GetDimensionZonesMode()
        {
            return this.panelDimension1.GetDimensionZonesMode();
        }

        public void SetCheckDetectObstructions( bool bEnable )
        {
            // Also addresses the dimension panel whichever panel is shown.
            this.panelDimension1.SetCheckDetectObstructions( bEnable );
        }

        public bool GetCheckDetectObstructions()
        {
            return this.panelDimension1.GetCheckDetectObstructions();
        }

        ///////////////////////////////////////////////////////////////
        /// Event handler
        ///////////////////////////////////////////////////////////////
        private void panelMask1_ButtonClear(object sender, System.EventArgs e)
        {
            // Each handler below re-raises the matching event of this control, passing the
            // sub-panel's arguments through unchanged. The subscriptions in InitializeComponent
            // decide which sub-panel feeds which event.
            OnButtonClear( e );
        }

        private void panelMask1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            OnButtonCloseZone( e );
        }

        private void panelMask1_ButtonDraw(object sender, System.EventArgs e)
        {
            OnButtonDraw( e );
        }

        private void panelMask1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelMask1_ButtonErase(object sender, System.EventArgs e)
        {
            OnButtonErase( e );
        }

        private void panelMask1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern( e );
        }

        private void panelMask1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        private void panelMask1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelMask1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelMask1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelMask1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelMask1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
        {
            OnZoneAdded( e );
        }

        private void panelMask1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneDeleted( e );
        }

        private void panelMask1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSelected( e );
        }

        private void panelMask1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSwitchOrder( e );
        }

        private void panelMask1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }

        /// <summary>
        /// The transition handlers match the mask ones and add ButtonToggleArrow.
        /// </summary>
        private void panelTransition1_ButtonClear(object sender, System.EventArgs e)
        {
            OnButtonClear( e );
        }

        private void panelTransition1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            OnButtonCloseZone( e );
        }

        private void panelTransition1_ButtonDraw(object sender, System.EventArgs e)
        {
            OnButtonDraw( e );
        }

        private void panelTransition1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelTransition1_ButtonErase(object sender, System.EventArgs e)
        {
            OnButtonErase( e );
        }

        private void panelTransition1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern( e );
        }

        private void panelTransition1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        private void panelTransition1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelTransition1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelTransition1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelTransition1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelTransition1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
        {
            OnZoneAdded( e );
        }

        private void panelTransition1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneDeleted( e );
        }

        private void panelTransition1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSelected( e );
        }

        private void panelTransition1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSwitchOrder( e );
        }

        private void panelTransition1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }

        /// <summary>
        /// The only source of ButtonToggleArrow.
        /// </summary>
        private void panelTransition1_ButtonToggleArrow(object sender, System.EventArgs e)
        {
            OnButtonToggleArrow( e );
        }

        /// <summary>
        /// The detection handlers forward the same sixteen events as the mask handlers.
        /// </summary>
        private void panelDetection1_ButtonClear(object sender, System.EventArgs e)
        {
            OnButtonClear( e );
        }

        private void panelDetection1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            OnButtonCloseZone( e );
        }

        private void panelDetection1_ButtonDraw(object sender, System.EventArgs e)
        {
            OnButtonDraw( e );
        }

        private void panelDetection1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelDetection1_ButtonErase(object sender, System.EventArgs e)
        {
            OnButtonErase( e );
        }

        private void panelDetection1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern( e );
        }

        private void panelDetection1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        private void panelDetection1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelDetection1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelDetection1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelDetection1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelDetection1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
        {
            OnZoneAdded( e );
        }

        private void panelDetection1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneDeleted( e );
        }

        private void panelDetection1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSelected( e );
        }

        private void panelDetection1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSwitchOrder( e );
        }

        private void panelDetection1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }

        /// <summary>
        /// The motion panel is wired for edit, pattern, positioning, PTZ and zoom events, plus
        /// MotionLevelsChanged.
        /// </summary>
        private void panelMotion1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelMotion1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern( e );
        }

        private void panelMotion1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        private void panelMotion1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelMotion1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelMotion1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelMotion1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelMotion1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }

        /// <summary>
        /// The only source of MotionLevelsChanged.
        /// </summary>
        private void panelMotion1_MotionLevelsChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnMotionLevelsChanged( e );
        }

        private void panelDimension1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelDimension1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern( e );
        }

        private void panelDimension1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        /// <summary>
        /// The only source of ButtonObjectMove.
        /// </summary>
        private void panelDimension1_ButtonObjectMove(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonObjectMove( e );
        }

        /// <summary>
        /// The only source of DimensionZoneModeChanged.
        /// </summary>
        private void panelDimension1_DimensionZoneModeChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnDimensionZoneModeChanged( e );
        }

        private void panelDimension1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelDimension1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelDimension1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelDimension1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelDimension1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
        {
            OnZoneAdded( e );
        }

        private void panelDimension1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneDeleted( e );
        }

        private void panelDimension1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoneSelected( e );
        }

        private void panelDimension1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }

        /// <summary>
        /// The combined panel is wired only for edit, positioning, pattern change, PTZ and
        /// zoom-slider events.
        /// </summary>
        private void panelAll1_ButtonEdit(object sender, System.EventArgs e)
        {
            OnButtonEdit( e );
        }

        private void panelAll1_ButtonPositionning(object sender, System.EventArgs e)
        {
            OnButtonPositionning( e );
        }

        private void panelAll1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPatternChanged( e );
        }

        private void panelAll1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning( e );
        }

        private void panelAll1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart( e );
        }

        private void panelAll1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop( e );
        }

        private void panelAll1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // Like every other forwarded event, the zoom change reaches subscribers with this
            // control, not panelAll1, as sender.
            OnZoomSliderChanged( e );
        }

    }
}

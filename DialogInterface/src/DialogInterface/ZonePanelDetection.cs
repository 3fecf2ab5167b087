using System;
using System.Drawing;
using System.Windows.Forms;

using SolreNor;
using GalraRo;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// User control for the detection zones used in video content analysis.
    /// This user control should be used with its unique instance.
    /// </summary>
    public partial class ZonePanelDetection : UserControl
    {
        #region ========== Custom Events ==========
        /// <summary>
        /// Button Draw clicked event
        /// </summary>
        public event EventHandler ButtonDraw;

        /// <summary>
        /// Each On... method raises its event only when at least one handler is attached, with this
        /// control as sender; being protected virtual, a derived control can override it to
        /// intercept the notification before or instead of the event.
        /// </summary>
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if (ButtonDraw != null)
            {
                ButtonDraw(this, e);
            }
        }

        /// <summary>
        /// Button Erase clicked event
        /// </summary>
        public event EventHandler ButtonErase;

        protected virtual void OnButtonErase(EventArgs e)
        {
            if (ButtonErase != null)
            {
                ButtonErase(this, e);
            }
        }

        /// <summary>
        /// Button Close Zone clicked event
        /// </summary>
        public event EventHandler ButtonCloseZone;

        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if (ButtonCloseZone != null)
            {
                ButtonCloseZone(this, e);
            }
        }

        /// <summary>
        /// Button Clear clicked event
        /// </summary>
        public event EventHandler ButtonClear;

        protected virtual void OnButtonClear(EventArgs e)
        {
            if (ButtonClear != null)
            {
                ButtonClear(this, e);
            }
        }

        /// <summary>
        /// Button Positionning clicked event
        /// </summary>
        public event EventHandler ButtonPositionning;

        /// <summary>
        /// Raised by both the Bullseye and the PTZ buttons after the mode has been stored, so a
        /// listener tells them apart through GetBullseyeMode.
        /// </summary>
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if (ButtonPositionning != null)
            {
                ButtonPositionning(this, e);
            }
        }

        /// <summary>
        /// Button Edit clicked event
        /// </summary>
        public event EventHandler ButtonEdit;

        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
            {
                ButtonEdit(this, e);
            }
        }

        /// <summary>
        /// Zone is added event
        /// </summary>
        public event StringEventHandler ZoneAdded;

        /// <summary>
        /// The arguments carry the zero-based zone index (list line minus one) and the name the new
        /// line received.
        /// </summary>
        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            if (ZoneAdded != null)
            {
                ZoneAdded(this, e);
            }
        }

        /// <summary>
        /// Zone is deleted event
        /// </summary>
        public event SimpleEventHandler ZoneDeleted;

        /// <summary>
        /// nParam1 is the zero-based index of the removed zone; later zones have already shifted
        /// down by one in the list and in the priority table.
        /// </summary>
        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            if (ZoneDeleted != null)
            {
                ZoneDeleted(this, e);
            }
        }

        /// <summary>
        /// Zones are switched in list
        /// </summary>
        public event SimpleEventHandler ZoneSwitchOrder;

        /// <summary>
        /// Both parameters are zero-based zone indices, taken after the list lines and the priority
        /// slots have been swapped.
        /// </summary>
        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null)
            {
                ZoneSwitchOrder(this, e);
            }
        }

        /// <summary>
        /// Zone is selected event
        /// </summary>
        public event SimpleEventHandler ZoneSelected;

        /// <summary>
        /// nParam1 is the selected line minus one, so selecting the background line reports -1.
        /// </summary>
        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            if (ZoneSelected != null)
            {
                ZoneSelected(this, e);
            }
        }

        /// <summary>
        /// Button Pattern clicked event
        /// </summary>
        public event EventHandler ButtonPattern;

        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
            {
                ButtonPattern(this, e);
            }
        }

        /// <summary>
        /// Pattern has changed event
        /// </summary>
        public event SimpleEventHandler PatternChanged;

        /// <summary>
        /// The combo's own arguments are forwarded unchanged, so the index they carry is a position
        /// in the pattern combo.
        /// </summary>
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
            {
                PatternChanged(this, e);
            }
        }

        /// <summary>
        /// PTZ move start event
        /// </summary>
        public event SimpleEventHandler PtzStart;

        /// <summary>
        /// The PTZ events relay the arguments received from ptzControl1 without changing them.
        /// </summary>
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        /// <summary>
        /// PTZ move stop event
        /// </summary>
        public event EventHandler PtzStop;

        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        /// <summary>
        /// PTZ absolute positionning event
        /// </summary>
        public event SimpleEventHandler PtzAbsolutePositionning;

        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        /// <summary>
        /// Zoom slider changed event
        /// </summary>
        public event SimpleEventHandler ZoomSliderChanged;

        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }
        #endregion

        #region ========== Private Constants and Variables ==========
        /// <summary>
        /// Sizes the priority table, which has one slot per zone; the background's values live in
        /// separate fields, and both add paths refuse new zones once the count reaches this limit.
        /// </summary>
        private const int MAX_ZONE_COUNT = 256; // including background one
        /// <summary>
        /// Entries in each priority combo; a stored priority is a combo index from 0 to 5, and the
        /// last index disables the person, vehicle and other priorities in EnableControls.
        /// </summary>
        private const int PRIORITY_COUNT = 6;

        // Hold the zone priorities
        private struct stPriority
        {
            /// <summary>
            /// Each field is a combo index between 0 and PRIORITY_COUNT - 1, not a label.
            /// </summary>
            public int nZone;
            public int nPerson;
            public int nVehicule;
            public int nOther;
        }

        /// <summary>
        /// Slot n belongs to zone n, which is list line n+1; slots without a zone keep the 2, 2, 2,
        /// 3 defaults until AddZone or the Add button overwrites them.
        /// </summary>
        private stPriority[] m_oPriorities = new stPriority[MAX_ZONE_COUNT];
        private int m_nBkgPriorityPerson = 2;
        private int m_nBkgPriorityVehicule = 3;
        private int m_nBkgPriorityOther = 4;

        /// <summary>
        /// When true, the edit panel replaces the PTZ control; it is forced to true whenever the
        /// camera is not PTZ.
        /// </summary>
        private bool m_bEditingMode;
        private bool m_bPtzCam = true;

        private string m_sOemZone = "Zone";
        private string m_sOemBackground = "Background";
        /// <summary>
        /// Labels of the six priority entries, set in the constructor and replaceable through
        /// LoadOemSkin; FillComboBoxes builds the combo texts from them.
        /// </summary>
        private string[] m_sOemPriority = new string[PRIORITY_COUNT];

        private int m_nDrawButton; // 0: none 1: draw 2: erase
        /// <summary>
        /// Set by the Load handler; setters skip EnableControls before it, and Load itself brings
        /// the controls in line with whatever was set earlier.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// Text colours of the priority group box, depending on whether a list line is selected.
        /// </summary>
        private Color m_oEnabledColor = Color.White;
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        /// <summary>
        /// Reads the skin captions in LoadOemSkin.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        #endregion

        #region ========== Constructors ==========
        public ZonePanelDetection()
        {
            // Must run first, since every later step uses the designer-created controls.
            InitializeComponent();

            //---------------------------------------------------------
            // Init priorities
            //---------------------------------------------------------
            m_sOemPriority[0] = "High";
            m_sOemPriority[1] = "Hi/Med";
            m_sOemPriority[2] = "Medium";
            m_sOemPriority[3] = "Med/Lo";
            m_sOemPriority[4] = "Low";
            m_sOemPriority[5] = "Disabled";

            //---------------------------------------------------------
            // Init lists
            //---------------------------------------------------------
            List1.ImageList                   = imageList1;
            List1.AddLine(m_sOemBackground);
            // Every slot starts with the same 2, 2, 2, 3 defaults that AddZone and
            // DeletePriorities use.
            for (int n = 0; n < MAX_ZONE_COUNT; n++)
            {
                m_oPriorities[n].nZone    = 2;
                m_oPriorities[n].nPerson  = 2;
                m_oPriorities[n].nVehicule= 2;
                m_oPriorities[n].nOther   = 3;
            }

            // Runs after the labels are set, because the combo texts are built from
            // m_sOemPriority.
            FillComboBoxes();
        }
        #endregion

        #region ========== Form Handled Events ==========

        //---------------------------------------------------------
        //	Name:	ZonePanelDetection_Load
        //	Object:	or the load of the control
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void ZonePanelDetection_Load(object sender, EventArgs e)
        {
            // The flag is set first so that later calls from the public setters update the
            // controls straight away.
            m_bLoaded             = true;
            // The edit panel takes the PTZ control's position; EnableControls shows only one of
            // the two at a time, so they share that space.
            panelEdit.Top         = ptzControl1.Top;
            // Shows the priorities of any line selected before loading, then applies all states
            // stored up to now.
            FillPriorities();
            EnableControls();
        }

        #endregion

        #region ========== Private Methods ==========

        //---------------------------------------------------------
        //	Name:	FillComboBoxes
        //	Object:	Priority combo boxes are filled
        //	Date:	15/02/07
        //---------------------------------------------------------
        private void FillComboBoxes()
        {
            // The current selections are saved because Clear empties the combos and their indices
            // would be lost.
            int nIndex1              = comboPriorityZone.SelectedIndex;
            int nIndex2              = comboPriorityPerson.SelectedIndex;
            int nIndex3              = comboPriorityVehicule.SelectedIndex;
            int nIndex4              = comboPriorityOther.SelectedIndex;

            comboPriorityZone.Clear();
            comboPriorityPerson.Clear();
            comboPriorityVehicule.Clear();
            comboPriorityOther.Clear();
            for (int n = 0; n < PRIORITY_COUNT; n++)
            {
                // Entries are numbered from 1 while indices start at 0; for n = 2 with the default
                // labels the text is "3 - Medium".
                string sMessage      = (n+1).ToString()+" - "+m_sOemPriority[n];
                comboPriorityZone.AddString(sMessage);
                comboPriorityPerson.AddString(sMessage);
                comboPriorityVehicule.AddString(sMessage);
                comboPriorityOther.AddString(sMessage);
            }

            // Clamping turns the designer's -1 into 0 on the first fill and keeps a previous
            // choice otherwise, so every combo always ends with a valid selection.
            nIndex1  = GlobalTools.Clamp(nIndex1, 0, PRIORITY_COUNT - 1);
            nIndex2  = GlobalTools.Clamp(nIndex2, 0, PRIORITY_COUNT - 1);
            nIndex3  = GlobalTools.Clamp(nIndex3, 0, PRIORITY_COUNT - 1);
            nIndex4  = GlobalTools.Clamp(nIndex4, 0, PRIORITY_COUNT - 1);
            comboPriorityZone.SelectedIndex   = nIndex1;
            comboPriorityPerson.SelectedIndex = nIndex2;
            comboPriorityVehicule.SelectedIndex = nIndex3;
            comboPriorityOther.SelectedIndex = nIndex4;
        }

        //---------------------------------------------------------
        //	Name:	FillPriorities
        //	Object:	Priorities are filled in from current ones
        //	Date:	29/01/07
        //---------------------------------------------------------
        private void FillPriorities()
        {
            // Does nothing when no line is selected, so the combos keep showing the last values.
            int nIndex               = List1.GetSelectedIndex();
            if (nIndex < 0 || nIndex >= MAX_ZONE_COUNT)
            {
                return;
            }
            // The background has no zone priority, so its zone combo is pinned to the first entry
            // and only the three class combos show stored values.
            if (nIndex == 0)
            {
                comboPriorityZone.SelectedIndex   = 0;
                comboPriorityPerson.SelectedIndex = m_nBkgPriorityPerson;
                comboPriorityVehicule.SelectedIndex = m_nBkgPriorityVehicule;
                comboPriorityOther.SelectedIndex = m_nBkgPriorityOther;
                return;
            }

            comboPriorityZone.SelectedIndex   = m_oPriorities[nIndex-1].nZone;
            comboPriorityPerson.SelectedIndex = m_oPriorities[nIndex-1].nPerson;
            comboPriorityVehicule.SelectedIndex = m_oPriorities[nIndex-1].nVehicule;
            comboPriorityOther.SelectedIndex = m_oPriorities[nIndex-1].nOther;
        }

        //---------------------------------------------------------
        //	Name:	RefreshPriorities
        //	Object:	Priorities are refreshed
        //	Date:	29/01/07
        //---------------------------------------------------------
        private void RefreshPriorities()
        {
            // Reverse of FillPriorities: the combo selections are stored back into the slot of the
            // selected line.
            int nIndex               = List1.GetSelectedIndex();
            if (nIndex < 0 || nIndex >= MAX_ZONE_COUNT)
            {
                return;
            }
            // For the background the zone combo is ignored, since no field stores it.
            if (nIndex == 0)
            {
                m_nBkgPriorityPerson  = comboPriorityPerson.SelectedIndex;
                m_nBkgPriorityVehicule= comboPriorityVehicule.SelectedIndex;
                m_nBkgPriorityOther   = comboPriorityOther.SelectedIndex;
                return;
            }

            m_oPriorities[nIndex-1].nZone   = comboPriorityZone.SelectedIndex;
            m_oPriorities[nIndex-1].nPerson = comboPriorityPerson.SelectedIndex;
            m_oPriorities[nIndex-1].nVehicule = comboPriorityVehicule.SelectedIndex;
            m_oPriorities[nIndex-1].nOther = comboPriorityOther.SelectedIndex;
        }

        //---------------------------------------------------------
        //	Name:	EnableControls
        //	Object:	Enable or disable some grouped controls
        //	Date:	29/01/07
        //---------------------------------------------------------
        private void EnableControls()
        {
            //---------------------------------------------------------
            // Enable or disable controls
            //---------------------------------------------------------
            BtnBullseye.Pushed  = ! m_bEditingMode && ptzControl1.BullseyeMode;
            // Exactly one of the three mode buttons is pushed: Edit while editing, otherwise
            // Bullseye or PTZ depending on the PTZ control's mode.
            BtnPtz.Pushed       = ! m_bEditingMode && ! ptzControl1.BullseyeMode;
            BtnEdit.Pushed      = m_bEditingMode;
            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible      = m_bPtzCam;
            BtnEdit.Visible     = m_bPtzCam;
            // These two expressions are complements, so exactly one of the PTZ control and the
            // edit panel is visible; with a non-PTZ camera the mode buttons are hidden and the
            // edit panel is shown.
            ptzControl1.Visible = ! m_bEditingMode && m_bPtzCam;
            panelEdit.Visible   = m_bEditingMode || ! m_bPtzCam;
            // Value 1 pushes Draw and 2 pushes Erase; Close is enabled only while one of them is
            // active.
            BtnDraw.Pushed      = m_nDrawButton == 1;
            BtnErase.Pushed     = m_nDrawButton == 2;
            BtnCloseZone.Enabled= m_nDrawButton != 0;

            //---------------------------------------------------------
            // Enable or disable controls
            //---------------------------------------------------------
            bool bSelectedZone  = (List1.GetSelectedIndex() >= 0);
            // A zone whose priority is the last combo entry has its person, vehicle and other
            // priorities greyed out; the background's zone combo is pinned to 0, so its class
            // combos stay usable.
            bool bDeprecatedPriority = (comboPriorityZone.SelectedIndex == PRIORITY_COUNT - 1);
            bool bIsBackground  = (List1.GetSelectedIndex() == 0);
            lbPriorityZone.Enabled  = bSelectedZone && !bIsBackground;
            comboPriorityZone.Enabled  = bSelectedZone && ! bIsBackground;
            lbPriorityPerson.Enabled   = bSelectedZone && ! bDeprecatedPriority;
            lbPriorityVehicule.Enabled = bSelectedZone && ! bDeprecatedPriority;
            lbPriorityOther.Enabled    = bSelectedZone && ! bDeprecatedPriority;
            comboPriorityPerson.Enabled   = bSelectedZone && ! bDeprecatedPriority;
            comboPriorityVehicule.Enabled = bSelectedZone && ! bDeprecatedPriority;
            comboPriorityOther.Enabled    = bSelectedZone && ! bDeprecatedPriority;
            // The group box title follows the selection: white with a selected line, grey without.
            if (bSelectedZone)
            {
                groupPriorities.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupPriorities.ForeColor = m_oDisabledColor;
            }
        }

        #endregion

        #region ========== External Properties and Methods ==========

        //---------------------------------------------------------
        //	Name:	LoadOemSkin
        //	Object:	Load labels from the OEM skin file
        //	Date:	04/07/07
        //---------------------------------------------------------
        public void LoadOemSkin(string oPath)
        {
            // When the skin file cannot be set up, the method returns early and every caption
            // keeps its current value.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini") == false)
                return;

            // Load captions using ini file
            m_oIniFile.LoadOemStringsFromTag(this.Controls);

            // Each read falls back to the built-in default when the key is missing.
            List1.Header             = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");
            m_sOemZone               = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
            m_sOemPriority[0]        = m_oIniFile.Read("LABELS", "LB_PRIORITY1", "High");
            m_sOemPriority[1]        = m_oIniFile.Read("LABELS", "LB_PRIORITY2", "Hi/Med");
            m_sOemPriority[2]        = m_oIniFile.Read("LABELS", "LB_PRIORITY3", "Medium");
            m_sOemPriority[3]        = m_oIniFile.Read("LABELS", "LB_PRIORITY4", "Med/Lo");
            m_sOemPriority[4]        = m_oIniFile.Read("LABELS", "LB_PRIORITY5", "Low");
            m_sOemPriority[5]        = m_oIniFile.Read("LABELS", "LB_PRIORITY6", "Disabled");
            m_sOemBackground         = m_oIniFile.Read("LABELS", "LB_BACKGROUND", "Background");
            // Only the background line is renamed; existing zone lines keep their names, and only
            // new default names use the new prefix.
            List1.ModifyLine(0, m_sOemBackground);

            // Refills the combos so that the new priority labels appear, while FillComboBoxes
            // keeps the current selections.
            FillComboBoxes();
        }

        //---------------------------------------------------------
        //	Name:	DrawButton
        //	Object:	Indicate the button pushed
        //	Date:	25/01/07
        //---------------------------------------------------------
        public int DrawButton
        {
            get
            {
                return m_nDrawButton;
            }
            set
            {
                // Values outside 0 to 2 are clamped, for example 5 becomes 2 (erase) and -1
                // becomes 0 (none).
                m_nDrawButton            = GlobalTools.Clamp(value, 0, 2);
                if (m_bLoaded == true)
                {
                    EnableControls();
                }
            }
        }

        //---------------------------------------------------------
        //	Name:	SetZoomLevel
        //	Object:	Select zoom level
        //	Date:	16/04/07
        //---------------------------------------------------------
        public void SetZoomLevel(int nPos)
        {
            // Passed straight to the PTZ control; no range check is done here.
            ptzControl1.ZoomLevel    = nPos;
        }

		//---------------------------------------------------------
        //	Name:	SetAbsolutePanTilt
		// Object:	Set the pan and tilt absolute positions
		// Date:	16/08/07
        //---------------------------------------------------------
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            // Passed straight to the PTZ control, which holds the absolute position.
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        //---------------------------------------------------------
        //	Name:	ClearPatternList
        //	Object:	Clear the list of patterns
        //	Date:	1/05/2007
        //---------------------------------------------------------
        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        //---------------------------------------------------------
        //	Name:	AddPattern
        //	Object:	Add a pattern in the combo box
        //	Date:	1/05/2007
        //---------------------------------------------------------
        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        //---------------------------------------------------------
        //	Name:	SetPattern
        //	Object:	Set the current pattern
        //	Date:	1/05/2007
        //---------------------------------------------------------
        public void SetPattern(int nIndex)
        {
            // The index is passed to the combo unchanged; GetPattern returns the same selection.
            comboPattern.SelectedIndex          = nIndex;
        }

        //---------------------------------------------------------
        //	Name:	GetPattern
        //	Object:	Get the current pattern
        //	Date:	1/05/2007
        //---------------------------------------------------------
        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        //---------------------------------------------------------
        //	Name:	EnablePtzControls
        //	Object:	Enable or disable PTZ controls
        //	Date:	20/04/07
        //---------------------------------------------------------
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            // A camera without PTZ can only be used for zone editing, so editing mode is forced
            // on.
            m_bPtzCam               = bPtzCam;
            if (m_bPtzCam == false)
                m_bEditingMode      = true;

            // The relative and absolute flags go only to the PTZ control; this control keeps no
            // copy of them.
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded == true)
            {
                EnableControls();
            }
        }

        //---------------------------------------------------------
        //	Name:	Get/Set BullseyeMode
        //	Object:	Get and set the Bullseye mode active
        //	Date:	25/01/07
        //---------------------------------------------------------
        public bool GetBullseyeMode()
        {
            // The bullseye mode is held by ptzControl1 itself, not by a field here.
            return ptzControl1.BullseyeMode;
        }

        public void SetBullseyeMode(bool bBullseye)
        {
            // The mode button states are not updated here; they follow on the next call to
            // EnableControls.
            ptzControl1.BullseyeMode = bBullseye;
        }

        //---------------------------------------------------------
        //	Name:	Get/Set EditingMode
        //	Object:	Get and set the editing mode active
        //	Date:	25/01/07
        //---------------------------------------------------------
        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        public void SetEditingMode(bool bEditMode)
        {
            // As in EnablePtzControls, a non-PTZ camera overrides a request to leave editing mode.
            m_bEditingMode = bEditMode;
            if (m_bPtzCam == false)
                m_bEditingMode      = true;

            if (m_bLoaded == true)
            {
                EnableControls();
            }
        }

        //---------------------------------------------------------
        //	Name:	SelectZone
        //	Object:	Set the selected zone
        //	Date:	25/01/07
        //---------------------------------------------------------
        public void SelectZone(int nIndex)
        {
            // Converts the zone index to a list line, so -1 selects the background and 0 selects
            // the first zone.
            nIndex++;
            if (nIndex < 0 || nIndex >= List1.GetLineCount())
            {
                return;
            }
            List1.SelectLine(nIndex);
            // Shows the new line's priorities, then updates which combos are enabled.
            FillPriorities();
            EnableControls();
        }

        //---------------------------------------------------------
        //	Name:	GetZoneName
        //	Object:	Get the zone caption
        //	Date:	25/01/07
        //---------------------------------------------------------
        public bool GetZoneName(int nIndex, ref string sName)
        {
            // Same conversion as SelectZone; when it returns false, sName is left as the caller
            // passed it.
            nIndex++;
            if (nIndex < 0 || nIndex >= List1.GetLineCount())
            {
                return false;
            }
            sName                    = List1.GetLine(nIndex);
            return true;
        }

        //---------------------------------------------------------
        //	Name:	ClearZoneList
        //	Object:	Clear the zone list
        //	Date:	25/01/07
        //---------------------------------------------------------
        public void ClearZoneList()
        {
            // Clear also removes the background line, so it is added back at once; the priority
            // table is not reset, and slots keep their values until a new zone overwrites them.
            List1.Clear();
            List1.AddLine(m_sOemBackground);
            FillPriorities();
            EnableControls();
        }

        //---------------------------------------------------------
        //	Name:	AddZone
        //	Object:	Add a zone to the list
        //	Date:	25/01/07
        //---------------------------------------------------------
        public bool AddZone()
        {
            // The number in the default name is the line count; with the background and two zones,
            // the new zone is named "Zone 3".
            int nIndex               = List1.GetLineCount();
            string sName             = m_sOemZone+" "+nIndex.ToString();
            return AddZone(sName);
        }

        public bool AddZone(string sName)
        {
            // Same defaults as the constructor and the Add button.
            return AddZone(sName, 2, 2, 2, 3);
        }

        public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther)
        {
            // Line count minus one equals the current number of zones, which is the slot of the
            // new zone; with only the background present, nIndex is 0.
            int nIndex               = List1.GetLineCount() - 1;
            if (nIndex >= MAX_ZONE_COUNT)
            {
                return false;
            }
            List1.AddLine(sName, 0, 1);
            m_oPriorities[nIndex].nZone   = nPriorityZone;
            m_oPriorities[nIndex].nPerson = nPriorityPerson;
            m_oPriorities[nIndex].nVehicule = nPriorityVehicule;
            m_oPriorities[nIndex].nOther = nPriorityOther;
            // The combos show the selected line, which need not be the line just added.
            FillPriorities();
            EnableControls();
            return true;
        }

        //---------------------------------------------------------
        //	Name:	SwitchPriorities
        //	Object:	Switch priorities in lists
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void SwitchPriorities(int nIndex1, int nIndex2)
        {
            // All four fields are swapped; the indices are not checked here, so callers must pass
            // valid zone indices (list line minus one).
            int nTemp                = m_oPriorities[nIndex1].nZone;
            m_oPriorities[nIndex1].nZone = m_oPriorities[nIndex2].nZone;
            m_oPriorities[nIndex2].nZone = nTemp;
            nTemp                    = m_oPriorities[nIndex1].nPerson;
            m_oPriorities[nIndex1].nPerson = m_oPriorities[nIndex2].nPerson;
            m_oPriorities[nIndex2].nPerson = nTemp;
            nTemp                    = m_oPriorities[nIndex1].nVehicule;
            m_oPriorities[nIndex1].nVehicule = m_oPriorities[nIndex2].nVehicule;
            m_oPriorities[nIndex2].nVehicule = nTemp;
            nTemp                    = m_oPriorities[nIndex1].nOther;
            m_oPriorities[nIndex1].nOther = m_oPriorities[nIndex2].nOther;
            m_oPriorities[nIndex2].nOther = nTemp;
        }

        //---------------------------------------------------------
        //	Name:	DeletePriorities
        //	Object:	Delete a priority category
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void DeletePriorities(int nIndex)
        {
            // Indices outside the table are ignored, which leaves the table unchanged.
            if (nIndex < 0 || nIndex >= MAX_ZONE_COUNT)
            {
                return;
            }
            // Later slots move up by one: deleting zone 1 of 3 copies slot 2 into 1 and slot 3
            // into 2, and so on up to the last slot.
            for (int nCurrent = nIndex; nCurrent < (MAX_ZONE_COUNT - 1); nCurrent++)
            {
                m_oPriorities[nCurrent].nZone   = m_oPriorities[nCurrent+1].nZone;
                m_oPriorities[nCurrent].nPerson = m_oPriorities[nCurrent+1].nPerson;
                m_oPriorities[nCurrent].nVehicule = m_oPriorities[nCurrent+1].nVehicule;
                m_oPriorities[nCurrent].nOther  = m_oPriorities[nCurrent+1].nOther;
            }
            // The freed last slot receives the defaults, so the table never holds a duplicate of
            // the previous last entry.
            m_oPriorities[MAX_ZONE_COUNT-1].nZone   = 2;
            m_oPriorities[MAX_ZONE_COUNT-1].nPerson = 2;
            m_oPriorities[MAX_ZONE_COUNT-1].nVehicule = 2;
            m_oPriorities[MAX_ZONE_COUNT-1].nOther = 3;
        }

        //---------------------------------------------------------
        //	Name:	GetPriority
        //	Object:	Get zone ,Person and Vehicle priorities
        //	Date:	25/01/07
        //---------------------------------------------------------
        public int GetPriorityZone(int nZone)
        {
            // Out-of-range zones get the same default as a new zone (2, or 3 for "other").
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
            {
                return 2;
            }

            return m_oPriorities[nZone].nZone;
        }

        public int GetPriorityPerson(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
            {
                return 2;
            }

            return m_oPriorities[nZone].nPerson;
        }

        public int GetPriorityVehicule(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
            {
                return 2;
            }

            return m_oPriorities[nZone].nVehicule;
        }

        public int GetPriorityOther(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
            {
                return 3;
            }

            return m_oPriorities[nZone].nOther;
        }

        /// <summary>
        /// The background getters return the stored combo indices; they are independent of the zone
        /// table.
        /// </summary>
        public int GetBkgPriorityPerson()
        {
            return m_nBkgPriorityPerson;
        }

        public int GetBkgPriorityVehicule()
        {
            return m_nBkgPriorityVehicule;
        }

        public int GetBkgPriorityOther()
        {
            return m_nBkgPriorityOther;
        }

        public void SetBkgPriorityPerson(int nPriority)
        {
            // The value is stored without clamping; the combos show it only when the background
            // line is selected, because FillPriorities shows whichever line is selected.
            m_nBkgPriorityPerson     = nPriority;
            if (m_bLoaded == true)
            {
                FillPriorities();
            }
        }

        public void SetBkgPriorityVehicule(int nPriority)
        {
            m_nBkgPriorityVehicule   = nPriority;
            if (m_bLoaded == true)
            {
                FillPriorities();
            }
        }

        public void SetBkgPriorityOther(int nPriority)
        {
            m_nBkgPriorityOther      = nPriority;
            if (m_bLoaded == true)
            {
                FillPriorities();
            }
        }

        #endregion

        #region ========== Controls Handled Events ==========

        //---------------------------------------------------------
        //	Name:	BtnBullseye_ButtonClick
        //	Object:	Bullseye mode has been selected
        //	Date:	24/01/07
        //---------------------------------------------------------
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Choosing bullseye also leaves editing mode, so the PTZ control comes back and the
            // edit panel hides.
            ptzControl1.BullseyeMode = true;
            m_bEditingMode           = false;
            EnableControls();
            EventArgs eBullseye      = new EventArgs();
            OnButtonPositionning(eBullseye);
        }

        //---------------------------------------------------------
        //	Name:	BtnPtz_ButtonClick
        //	Object:	When the button is pushed, the mode is activated
        //	Date:	12/06/2007
        //---------------------------------------------------------
        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Same as Bullseye but with the bullseye mode off; both raise ButtonPositionning.
            ptzControl1.BullseyeMode = false;
            m_bEditingMode           = false;
            EnableControls();

            EventArgs ePtz           = new EventArgs();
            OnButtonPositionning(ePtz);
        }

        //---------------------------------------------------------
        //	Name:	BtnEdit_ButtonClick
        //	Object:	Create/edit zone mode has been selected
        //	Date:	24/01/07
        //---------------------------------------------------------
        private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Only switches to the edit panel; the draw state is kept until Draw, Erase, Close or
            // a list action changes it.
            m_bEditingMode           = true;
            EnableControls();
            EventArgs eEdit          = new EventArgs();
            OnButtonEdit(eEdit);
        }

        //---------------------------------------------------------
        //	Name:	BtnDraw_ButtonClick
        //	Object:	Draw button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void BtnDraw_ButtonClick(object sender, ButtonEventArgs e)
        {
            // State 1 pushes Draw, releases Erase and enables Close, then listeners are told.
            m_nDrawButton            = 1;
            EnableControls();
            EventArgs eDraw          = new EventArgs();
            OnButtonDraw(eDraw);
        }

        //---------------------------------------------------------
        //	Name:	BtnErase_ButtonClick
        //	Object:	Erase button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void BtnErase_ButtonClick(object sender, ButtonEventArgs e)
        {
            // State 2 pushes Erase, releases Draw and enables Close, then listeners are told.
            m_nDrawButton            = 2;
            EnableControls();
            EventArgs eErase         = new EventArgs();
            OnButtonErase(eErase);
        }

        //---------------------------------------------------------
        //	Name:	BtnCloseZone_ButtonClick
        //	Object:	Close zone button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void BtnCloseZone_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Back to state 0, so both drawing buttons are released and Close is disabled again.
            m_nDrawButton            = 0;
            EnableControls();
            EventArgs eClose         = new EventArgs();
            OnButtonCloseZone(eClose);
        }

        //---------------------------------------------------------
        //	Name:	BtnClear_ButtonClick
        //	Object:	Clear zones button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void BtnClear_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Only raises the event; the list and priorities are left for the handler to change,
            // for example through ClearZoneList.
            EventArgs eClear         = new EventArgs();
            OnButtonClear(eClear);
        }

        //---------------------------------------------------------
        //	Name:	List1_ButtonAdd
        //	Object:	Zone Add button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The line count becomes the new line's index; 0 means the background line is missing,
            // and values at or above the limit refuse the add.
            int nIndex               = List1.GetLineCount();
            if (nIndex <= 0 || nIndex >= MAX_ZONE_COUNT)
            {
                return;
            }
            string sName             = m_sOemZone+" "+nIndex.ToString();
            List1.AddLine(sName, 0, 1);
            // The new line is selected, so the priority combos and the ZoneAdded event refer to
            // it.
            List1.SelectLine(nIndex);

            m_oPriorities[nIndex-1].nZone   = 2;
            m_oPriorities[nIndex-1].nPerson = 2;
            m_oPriorities[nIndex-1].nVehicule = 2;
            m_oPriorities[nIndex-1].nOther  = 3;
            FillPriorities();
            // Drawing starts at once, so the user can outline the new zone right away.
            m_nDrawButton            = 1;
            EnableControls();

            // Zone index and name go to listeners in zero-based zone numbering.
            StringEventArgs eAdd     = new StringEventArgs(nIndex-1, 0, sName);
            OnZoneAdded(eAdd);
        }

        //---------------------------------------------------------
        //	Name:	List1_ButtonDelete
        //	Object:	Zone Delete button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int nIndex               = (int)e.nParam1;
            if (nIndex <= 0)
            {
                return;
            }
            List1.DeleteLine(nIndex);
            // Shifting the table keeps slot n aligned with list line n+1 after the line is
            // removed.
            DeletePriorities(nIndex-1);
            FillPriorities();
            // Any draw or erase in progress ends, since the zone being edited may be gone.
            m_nDrawButton            = 0;
            EnableControls();

            SimpleEventArgs eDelete  = new SimpleEventArgs(nIndex-1, 0);
            OnZoneDeleted(eDelete);
        }

        //---------------------------------------------------------
        //	Name:	List1_ButtonUp
        //	Object:	Zone Up button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void List1_ButtonUp(object sender, SimpleEventArgs e)
        {
            // Up and Down share the same logic; List1 supplies the source and destination lines,
            // and neither may be the background line.
            int nIndexFrom           = (int)e.nParam1;
            int nIndexDest           = (int)e.nParam2;
            if (nIndexFrom <= 0 || nIndexDest <= 0)
            {
                return;
            }

            // Lines and priority slots are swapped together so each zone keeps its priorities.
            List1.SwapLines(nIndexFrom, nIndexDest);
            SwitchPriorities(nIndexFrom -1, nIndexDest -1);
            SimpleEventArgs eUp      = new SimpleEventArgs(nIndexFrom-1, nIndexDest-1);
            OnZoneSwitchOrder(eUp);
        }

        //---------------------------------------------------------
        //	Name:	List1_ButtonDown
        //	Object:	Zone Down button has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void List1_ButtonDown(object sender, SimpleEventArgs e)
        {
            int nIndexFrom           = (int)e.nParam1;
            int nIndexDest           = (int)e.nParam2;
            if (nIndexFrom <= 0 || nIndexDest <= 0)
            {
                return;
            }

            List1.SwapLines(nIndexFrom, nIndexDest);
            SwitchPriorities(nIndexFrom -1, nIndexDest -1);
            SimpleEventArgs eDown    = new SimpleEventArgs(nIndexFrom-1, nIndexDest-1);
            OnZoneSwitchOrder(eDown);
        }

        //---------------------------------------------------------
        //	Name:	List1_LineSelected
        //	Object:	Zone line has been selected
        //	Date:	25/01/07
        //---------------------------------------------------------
        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            // The combos are refreshed before listeners run, so they already show the new line.
            FillPriorities();
            EnableControls();
            int nIndex               = (int)e.nParam1 - 1;
            SimpleEventArgs eSelect  = new SimpleEventArgs(nIndex, 0);
            OnZoneSelected(eSelect);
        }

        //---------------------------------------------------------
        //	Name:	Pattern_ButtonClick
        //	Object:	Pattern button has been selected
        //	Date:	25/04/07
        //---------------------------------------------------------
        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ePattern       = new EventArgs();
            OnButtonPattern(ePattern);
        }

        // raise the pattern has changed event
        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The combo's arguments are passed on as received.
            OnPatternChanged(e);
        }

        #endregion

        #region ========== PTZ Events Handlers ==========

        //---------------------------------------------------------
        //	Name:	ptzControl1_PtzStart
        //	Object:	PTZ move start event handler
        //	Date:	16/04/07
        //---------------------------------------------------------
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // PTZ handlers only relay the inner control's events to this control's subscribers.
            OnPtzStart(e);
        }

        //---------------------------------------------------------
        //	Name:	ptzControl1_PtzStop
        //	Object:	PTZ move stop event handler
        //	Date:	16/04/07
        //---------------------------------------------------------
        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        //---------------------------------------------------------
        //	Name:	ptzControl1_PtzAbsolutePositionning
        //	Object:	PTZ absolute positionning event handler
        //	Date:	16/04/07
        //---------------------------------------------------------
        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        //---------------------------------------------------------
        //	Name:	ptzControl1_ZoomSliderChanged
        //	Object:	Zoom slider changed event handler
        //	Date:	16/04/07
        //---------------------------------------------------------
        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        #endregion

        //---------------------------------------------------------
        //	Name:	comboPriority_SelectedIndexChanged
        //	Object:	Priorities have been selected
        //	Date:	12/07/07
        //---------------------------------------------------------
        private void comboPriorityZone_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The selection is written back to the stored priorities, then EnableControls checks
            // again whether the zone priority now disables the class priorities.
            RefreshPriorities();
            EnableControls();
        }
        private void comboPriorityPerson_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Same write-back as the zone combo; the other priority combos share this handler
            // body.
            RefreshPriorities();
            EnableControls();
        }
        private void comboPriorityVehicule_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }
        private void comboPriorityOther_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }
    }
}

/*
 * Manages a list of zones and their tracking priorities, next to camera pan/tilt/zoom controls.
 * The priority array holds one slot per list row, and its order has to follow the rows: the add,
 * delete and move handlers update the array each time they change List1. When a zone is selected,
 * FillPriorities copies its slot into the four priority combos; when a combo changes,
 * RefreshPriorities copies the combos back. EnableControls then works out which controls are
 * pushed, visible and enabled from the editing mode, the PTZ flag, the draw tool and the
 * selection. The control does not act on zones itself: buttons, list actions and PTZ actions are
 * passed on to the parent through its own events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SolreNor;
using GarneNix;


namespace DialogInterface
{
    public partial class ZonePanelTransition : UserControl
    {
        /// <summary>
        /// The four priorities of one zone. Each value is an index into the six priority levels, so
        /// it matches the item index in the priority combos (0 is the first level, 5 the last).
        /// </summary>
        private struct stPriority 
        {
            public int nZone;
            public int nPerson;
            public int nVehicule;
            public int nOther;
        }

        // Max zones.
        private const int MAX_ZONE_COUNT      = 256;
        /// <summary>
        /// Number of priority levels. It sets the length of the caption array and the number of
        /// items in each priority combo. The literal 5 used in the clamps and in the inactive-zone
        /// test is PRIORITY_COUNT - 1.
        /// </summary>
        private const int PRIORITY_COUNT      = 6;
        /// <summary>
        /// Slot i holds the priorities of list row i. Slots past the current row count keep the
        /// default values until a zone is added there.
        /// </summary>
        private stPriority [] m_oPriorities = new stPriority[MAX_ZONE_COUNT];

        // Members for drawing zones.
        bool m_bEditingMode = false;
        /// <summary>
        /// Current draw tool: 0 means none, 1 means draw and 2 means erase. EnableControls pushes
        /// BtnDraw or BtnErase from it and enables BtnCloseZone whenever it is not 0.
        /// </summary>
        int m_nDrawButton = 0;
        /// <summary>
        /// Set by the Load handler. Public setters call EnableControls only once this is true;
        /// before that, their changes are picked up by the EnableControls call at the end of Load.
        /// </summary>
        bool m_bLoaded = false;

        // PTZ presence transmitted by message to the control.
        // If no PTZ in the camera, we just hide the PTZ controls.
        bool m_bPtzCam = true;

        // OEM management.
        string m_sOemZone = "Zone";
        /// <summary>
        /// Caption for each priority level, indexed like the combo items. The constructor fills in
        /// the built-in names and LoadOemSkin replaces them.
        /// </summary>
        string[] m_sOemPriority = new string[PRIORITY_COUNT];
        /// <summary>
        /// Caption colours for the priority group. EnableControls uses the enabled colour when a
        /// zone is selected and the disabled colour otherwise.
        /// </summary>
        Color m_oEnabledColor = Color.White;
        Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        // IniFile manager
        CIniFileTools m_oIniFile = new CIniFileTools();

        //
        // Constructor.
        //
        public ZonePanelTransition()
        {
            // Must run first, because the combos, List1 and imageList1 used below are created
            // inside it.
            InitializeComponent();

            // Predefined names.
            m_sOemPriority[0] = "High";
            m_sOemPriority[1] = "Hi/Med";
            m_sOemPriority[2] = "Medium";
            m_sOemPriority[3] = "Med/Lo";
            m_sOemPriority[4] = "Low";
            // Level 5 is the one EnableControls treats as an inactive zone when it is chosen in
            // the zone combo.
            m_sOemPriority[5] = "Disabled";

            // Imagelist control.
            List1.ImageList = imageList1;

            // Default priorities.
            for (int i=0; i<MAX_ZONE_COUNT; i++)
            {
                // These defaults (2, 2, 2, 3) are the same values written by AddZone,
                // List1_ButtonAdd and DeletePriorities. With the built-in captions they appear as
                // "3 - Medium" for the first three and "4 - Med/Lo" for the last.
                m_oPriorities[i].nZone = 2;
                m_oPriorities[i].nPerson = 2;
                m_oPriorities[i].nVehicule = 2;
                m_oPriorities[i].nOther = 3;
            }

            // Fill with priority names.
            FillComboBoxes();
        }

        //
        // Load event.
        //
        private void ZonePanelTransition_Load(object sender, EventArgs e)
        {
            // Drawing loaded.
            m_bLoaded = true;

            // Adjust the panel position.
            panelEdit.Top = ptzControl1.Top;

            // Update controls.
            FillPriorities();

            // Enable controls.
            EnableControls();
        }

        //
        // Fill combo boxes.
        //
        void FillComboBoxes()
        {
            // Save indexes.
            int nZonePriority = comboPriorityZone.SelectedIndex;
            // The current selections are saved before Clear empties the items, so they can be
            // restored once the lists are rebuilt with new captions. LoadOemSkin relies on this.
            int nPersonPriority = comboPriorityPerson.SelectedIndex;
            int nVehiculePriority = comboPriorityVehicule.SelectedIndex;
            int nOtherPriority = comboPriorityOther.SelectedIndex;

            // Clear.
            comboPriorityZone.Clear();
            comboPriorityPerson.Clear();
            comboPriorityVehicule.Clear();
            comboPriorityOther.Clear();

            // Fill.
            for (int i=0; i<PRIORITY_COUNT; i++)
            {
                // Each item is the 1-based level number followed by its caption. With the built-in
                // names, item 0 reads "1 - High" and item 5 reads "6 - Disabled".
                string sAdd = (i + 1).ToString() + " - " + m_sOemPriority[i];

                comboPriorityZone.AddString(sAdd);
                comboPriorityPerson.AddString(sAdd);
                comboPriorityVehicule.AddString(sAdd);
                comboPriorityOther.AddString(sAdd);
            }

            // Verify index validity.
            nZonePriority = GlobalTools.Clamp<int>(nZonePriority, 0, 5);
            // Each saved index goes through Clamp with bounds 0 and 5, the first and last of the
            // items just added, before being set back.
            nPersonPriority = GlobalTools.Clamp<int>(nPersonPriority, 0, 5);
            nVehiculePriority = GlobalTools.Clamp<int>(nVehiculePriority, 0, 5);
            nOtherPriority = GlobalTools.Clamp<int>(nOtherPriority, 0, 5);

            // Restore indexes.
            comboPriorityZone.SelectedIndex = nZonePriority;
            comboPriorityPerson.SelectedIndex = nPersonPriority;
            comboPriorityVehicule.SelectedIndex = nVehiculePriority;
            comboPriorityOther.SelectedIndex = nOtherPriority;
        }

        //
        // Fill priorities.
        //
        void FillPriorities()
        {
            // Loads the selected row's stored priorities into the combos. If no row is selected
            // (negative index) or the index is past the array, it returns and leaves the combos as
            // they are.
            int nZoneIndex = List1.GetSelectedIndex();
            if (nZoneIndex < 0 || nZoneIndex >= MAX_ZONE_COUNT)
            {
                return;
            }

            // Restore.
            comboPriorityZone.SelectedIndex = m_oPriorities[nZoneIndex].nZone;
            comboPriorityPerson.SelectedIndex = m_oPriorities[nZoneIndex].nPerson;
            comboPriorityVehicule.SelectedIndex = m_oPriorities[nZoneIndex].nVehicule;
            comboPriorityOther.SelectedIndex = m_oPriorities[nZoneIndex].nOther;
        }

        //
        // Refresh priorities.
        //
        void RefreshPriorities()
        {
            // The reverse of FillPriorities: it writes the combos' current indexes into the
            // selected row's slot. It is called from every priority combo's change handler, so
            // every edit is stored right away.
            int nZoneIndex = List1.GetSelectedIndex();
            if (nZoneIndex < 0 || nZoneIndex >= MAX_ZONE_COUNT)
            {
                return;
            }

            // Save.
            m_oPriorities[nZoneIndex].nZone = comboPriorityZone.SelectedIndex;
            m_oPriorities[nZoneIndex].nPerson = comboPriorityPerson.SelectedIndex;
            m_oPriorities[nZoneIndex].nVehicule = comboPriorityVehicule.SelectedIndex;
            m_oPriorities[nZoneIndex].nOther = comboPriorityOther.SelectedIndex;
        }

        //
        // Enable controls set.
        //
        void EnableControls()
        {
            // Yes/No
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode;
            // Outside editing mode, exactly one of BtnBullseye and BtnPtz is pushed, chosen by
            // ptzControl1.BullseyeMode. In editing mode both are released and BtnEdit is pushed.
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode;
            BtnEdit.Pushed = m_bEditingMode;

            // Visible
            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;
            // Without a PTZ camera, the mode buttons and ptzControl1 are hidden and panelEdit is
            // shown whatever the editing mode. With one, editing mode swaps ptzControl1 for
            // panelEdit.
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;

            // Enables/Disables.
            BtnDraw.Pushed = (m_nDrawButton == 1);
            // BtnCloseZone is enabled only while the draw or erase tool is active (m_nDrawButton
            // is 1 or 2).
            BtnErase.Pushed = (m_nDrawButton == 2);
            BtnCloseZone.Enabled = (m_nDrawButton != 0);

            // Set enable or disable.
            bool bEnable = (List1.GetSelectedIndex() >= 0);
            // bEnable needs a selected row. bInactiveZone is true when the zone combo shows level
            // 5; in that case only the zone label and combo stay enabled, so the zone can be
            // switched back on. For example, choosing "6 - Disabled" greys out Person, Vehicle and
            // Other.
            bool bInactiveZone = (comboPriorityZone.SelectedIndex == 5);
            lbPriorityZone.Enabled = bEnable;
            lbPriorityPerson.Enabled = bEnable && !bInactiveZone;
            lbPriorityVehicule.Enabled = bEnable && !bInactiveZone;
            lbPriorityOther.Enabled = bEnable && !bInactiveZone;
            comboPriorityZone.Enabled = bEnable;
            comboPriorityPerson.Enabled = bEnable && !bInactiveZone;
            comboPriorityVehicule.Enabled = bEnable && !bInactiveZone;
            comboPriorityOther.Enabled = bEnable && !bInactiveZone;
            // The group caption follows the selection alone, not the inactive-zone state.
            if (bEnable) groupPriorities.ForeColor = m_oEnabledColor;
            else groupPriorities.ForeColor = m_oDisabledColor;
        }

        //
        // Load translated strings according to Skin configuration files. 
        //
        public void LoadOemSkin(string oPath)
        {
            // File path management.
            if (!m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Zone.ini")) return;
            // If SetNewPathAndFileName returns false, the method returns before any caption is
            // changed. Each Read is given the matching built-in caption from the constructor as
            // its last argument.
            m_oIniFile.LoadOemStringsFromTag(Controls);
            List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");
            // m_sOemZone is the prefix for automatic zone names, so it only affects zones added
            // after this call.
            m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
            m_sOemPriority[0] = m_oIniFile.Read("LABELS", "LB_PRIORITY1", "High");
            m_sOemPriority[1] = m_oIniFile.Read("LABELS", "LB_PRIORITY2", "Hi/Med");
            m_sOemPriority[2] = m_oIniFile.Read("LABELS", "LB_PRIORITY3", "Medium");
            m_sOemPriority[3] = m_oIniFile.Read("LABELS", "LB_PRIORITY4", "Med/Lo");
            m_sOemPriority[4] = m_oIniFile.Read("LABELS", "LB_PRIORITY5", "Low");
            m_sOemPriority[5] = m_oIniFile.Read("LABELS", "LB_PRIORITY6", "Disabled");
            // Rebuilds the combo items with the new captions; the selections are saved and
            // restored inside FillComboBoxes.
            FillComboBoxes();
        }

        //
        // Maintain the draw button.
        //
        public int DrawButton
        {
            get
            {
                // Returns the tool value as stored. The button handlers write the field directly
                // with 0, 1 or 2.
                return m_nDrawButton;
            }
            set
            {
                // Values outside 0 to 2 are bounded by Clamp. The controls are refreshed only once
                // the control has loaded.
                m_nDrawButton = GlobalTools.Clamp<int>(value, 0, 2);
                if (m_bLoaded) EnableControls();
            }
        }

        //
        // Fill pan/tilt/zoom parameters.
        //
        public void SetZoomLevel(int nPos)
        {
            // These two methods pass the values straight to ptzControl1 without checking them.
            ptzControl1.ZoomLevel = nPos;
        }
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        //
        // Clear zone pattern.
        //
        public void ClearPatternList()
        {
            // The parent fills the pattern list: it calls ClearPatternList, then AddPattern for
            // each name, then SetPattern. GetPattern returns the selected index, which the
            // designer sets to -1 at first.
            comboPattern.Clear();
        }
        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }
        public void SetPattern(int nIndex)
        {
            comboPattern.SelectedIndex = nIndex;
        }
        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        //
        // Show or hide the PTZ controls and maintain the enable state.
        //
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            // Without a PTZ camera, editing mode is forced on so that panelEdit is the only panel
            // shown. Passing true later does not turn editing mode off again by itself.
            m_bPtzCam = bPtzCam;

            // If no PTZ, control is by default in editing mode
            if (!m_bPtzCam)
            {
                m_bEditingMode = true;
            }

            // The relative and absolute flags go only to ptzControl1. The panel's own buttons
            // follow m_bPtzCam.
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded) EnableControls();
        }

        //
        // Maintain bullseye mode.
        //
        public bool GetBullseyeMode()
        {
            // The bullseye state lives in ptzControl1. SetBullseyeMode does not call
            // EnableControls, so the push state of BtnBullseye and BtnPtz changes only on the next
            // refresh.
            return ptzControl1.BullseyeMode;
        }
        public void SetBullseyeMode(bool bBullseye)
        {
            ptzControl1.BullseyeMode = bBullseye;
        }

        //
        // Maintain editing mode.
        //
        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }
        public void SetEditingMode(bool bEditMode)
        {
            // A request to leave editing mode is overridden when there is no PTZ camera, the same
            // rule EnablePtzControls applies.
            m_bEditingMode = bEditMode;
            if (!m_bPtzCam)
            {
                m_bEditingMode = true;
            }
            if (m_bLoaded) EnableControls();
        }

        //
        // Select zone by index.
        //
        public void SelectZone(int nIndex)
        {
            // An index outside the list's rows is ignored without notice. The line is selected
            // first so that FillPriorities reads that row's slot.
            if (nIndex < 0) return;
            if (nIndex >= List1.GetLineCount()) return;

            // Select the line.
            List1.SelectLine(nIndex);

            // Refresh infos.
            FillPriorities();
            EnableControls();
        }

        //
        // Get zone name by index.
        //
        public bool GetZoneName(int nIndex, ref string sName)
        {
            // For an index outside the list, it returns false and leaves sName unchanged;
            // otherwise sName receives the row's text.
            if (nIndex < 0) return false;
            if (nIndex >= List1.GetLineCount()) return false;

            sName = List1.GetLine(nIndex);
            return true;
        }

        //
        // Clear.
        //
        public void ClearZoneList()
        {
            // Only the rows are removed; the priority array keeps its values until AddZone or
            // List1_ButtonAdd overwrite a slot. With no selection left, FillPriorities returns
            // early and EnableControls greys out the priority group.
            List1.Clear();
            FillPriorities();
            EnableControls();
        }

        //
        // Add zone.
        //
        public bool AddZone()
        {
            // The automatic name is the zone caption plus the count after adding. For example,
            // with 3 rows and the built-in caption, the new zone is named "Zone 4".
            int nLines = List1.GetLineCount();
            string sAdd = m_sOemZone + " " + (nLines + 1).ToString();
            return AddZone(sAdd);
        }
        public bool AddZone(string sName)
        {
            // Uses the same default priorities as the constructor.
            return AddZone(sName, 2, 2, 2, 3);
        }
        public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther)
        {
            // Sane checking.
            int nIndex = List1.GetLineCount();
            // nIndex is the row count before the add and becomes the new zone's slot. At 256 rows
            // the method returns false and adds nothing. Unlike List1_ButtonAdd, it does not
            // select the row, change the draw tool or raise ZoneAdded.
            if (nIndex >= MAX_ZONE_COUNT) return false;

            // Add.
            List1.AddLine(sName, 0, 1);

            // Default priority.
            m_oPriorities[nIndex].nZone = nPriorityZone; // 2
            m_oPriorities[nIndex].nPerson = nPriorityPerson; // 2
            m_oPriorities[nIndex].nVehicule = nPriorityVehicule; // 2
            m_oPriorities[nIndex].nOther = nPriorityOther; // 3

            // Update.
            FillPriorities();
            EnableControls();

            return true;
        }

        // 
        // Switch stuff for priorities. 
        //
        private void SwitchPriorities(int nIndex1, int nIndex2)
        {
            // Swaps all four fields between the two slots, so the array keeps matching List1 after
            // SwapLines.
            int nSave;
            nSave = m_oPriorities[nIndex1].nZone;
            m_oPriorities[nIndex1].nZone = m_oPriorities[nIndex2].nZone;
            m_oPriorities[nIndex2].nZone = nSave;
            nSave = m_oPriorities[nIndex1].nPerson;
            m_oPriorities[nIndex1].nPerson = m_oPriorities[nIndex2].nPerson;
            m_oPriorities[nIndex2].nPerson = nSave;
            nSave = m_oPriorities[nIndex1].nVehicule;
            m_oPriorities[nIndex1].nVehicule = m_oPriorities[nIndex2].nVehicule;
            m_oPriorities[nIndex2].nVehicule = nSave;
            nSave = m_oPriorities[nIndex1].nOther;
            m_oPriorities[nIndex1].nOther = m_oPriorities[nIndex2].nOther;
            m_oPriorities[nIndex2].nOther = nSave;
        }

        //
        // Delete stuff for priorities. 
        //
        private void DeletePriorities(int nIndex)
        {
            // Moves every slot after nIndex up by one, then resets the last slot to the defaults.
            // For example, deleting zone 1 out of 3 moves slot 2 into 1 and the default slot 3
            // into 2.
            if (nIndex < 0 || nIndex >= MAX_ZONE_COUNT) return;

            // Go up!
            for (int i = nIndex; i < (MAX_ZONE_COUNT - 1); i++)
            {
                m_oPriorities[i].nZone = m_oPriorities[i + 1].nZone;
                m_oPriorities[i].nPerson = m_oPriorities[i + 1].nPerson;
                m_oPriorities[i].nVehicule = m_oPriorities[i + 1].nVehicule;
                m_oPriorities[i].nOther = m_oPriorities[i + 1].nOther;
            }
            m_oPriorities[255].nZone = 2;
            m_oPriorities[255].nPerson = 2;
            m_oPriorities[255].nVehicule = 2;
            m_oPriorities[255].nOther = 3;
        }

        //
        // Get priority zone by index.
        //
        public int GetPriorityZone(int nZone)
        {
            // An index outside the array returns the default for that field: 2 for zone, person
            // and vehicle, and 3 for other.
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT) return 2;
            return m_oPriorities[nZone].nZone;
        }

        //
        // Get priority person by index.
        //
        public int GetPriorityPerson(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT) return 2;
            return m_oPriorities[nZone].nPerson;
        }

        //
        // Get priority vehicule by index.
        //
        public int GetPriorityVehicule(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT) return 2;
            return m_oPriorities[nZone].nVehicule;
        }

        //
        // Get priority other by index.
        //
        public int GetPriorityOther(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT) return 3;
            return m_oPriorities[nZone].nOther;
        }


        //
        // Button bullseye clicked.
        //
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Bullseye and PTZ both leave editing mode and raise the same ButtonPositionning
            // event. The parent can tell them apart with GetBullseyeMode.
            ptzControl1.BullseyeMode = true;
            m_bEditingMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        //
        // Button Ptz clicked.
        //
        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        //
        // Button edit clicked.
        //
        private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Entering editing mode leaves the draw tool unchanged.
            m_bEditingMode = true;
            EnableControls();
            OnButtonEdit(new EventArgs());
        }

        //
        // Button Draw clicked.
        //
        private void BtnDraw_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The tool is set and the controls refreshed before the parent is notified, so BtnDraw
            // already shows pushed when ButtonDraw handlers run.
            m_nDrawButton = 1;
            EnableControls();
            OnButtonDraw(new EventArgs());
        }

        //
        // Button erase clicked.
        //
        private void BtnErase_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nDrawButton = 2;
            EnableControls();
            OnButtonErase(new EventArgs());
        }

        //
        // Button close zone clicked.
        //
        private void BtnCloseZone_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Setting the tool back to 0 disables BtnCloseZone again.
            m_nDrawButton = 0;
            EnableControls();
            OnButtonCloseZone(new EventArgs());
        }

        //
        // Button clear all clicked.
        //
        private void BtnClear_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Only raises the event; neither the list nor the priorities are changed here.
            OnButtonClear(new EventArgs());
        }

        //
        // Button add zone clicked.
        //
        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // Adds a row, selects it, gives it default priorities, turns on the draw tool and
            // raises ZoneAdded. For example, with 2 rows it adds "Zone 3" at index 2. It does
            // nothing once 256 rows exist.
            int nLines = List1.GetLineCount();
            if (nLines < 0 || nLines >= MAX_ZONE_COUNT)
            {
                return;
            }
            string sAdd = m_sOemZone + " " + (nLines + 1).ToString();
            List1.AddLine(sAdd, 0, 1);
            List1.SelectLine(nLines);
            m_oPriorities[nLines].nZone = 2;
            m_oPriorities[nLines].nPerson = 2;
            m_oPriorities[nLines].nVehicule = 2;
            m_oPriorities[nLines].nOther = 3;

            // Refresh.
            FillPriorities();
            // The draw tool is turned on after the add, so BtnDraw shows pushed and BtnCloseZone
            // is enabled for the new zone.
            m_nDrawButton = 1;
            EnableControls();

            // Report to parent.
            StringEventArgs oE = new StringEventArgs(nLines, 0, sAdd);
            // The event carries the new row index and its name.
            OnZoneAdded(oE);
        }

        //
        // Button delete zone clicked.
        //
        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // nParam1 is the row index of the deleted line. The row is removed and the slots are
            // shifted, so slot i matches row i again. The draw tool is then reset, and ZoneDeleted
            // carries the deleted index.
            int nLineIndex = (int)e.nParam1;
            if (nLineIndex < 0)
            {
                return;
            }
            List1.DeleteLine(nLineIndex);

            // Delete priorities.
            DeletePriorities(nLineIndex);

            // Refresh.
            FillPriorities();
            m_nDrawButton = 0;
            EnableControls();

            OnZoneDeleted(new SimpleEventArgs(nLineIndex, 0));
        }

        //
        // Button up zone clicked.
        //
        private void List1_ButtonUp(object sender, SimpleEventArgs e)
        {
            // The Up and Down handlers do the same thing: they swap the rows given in nParam1 and
            // nParam2, swap the same priority slots, then pass the list's arguments on unchanged.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            SwitchPriorities((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        //
        // Button down zone clicked.
        //
        private void List1_ButtonDown(object sender, SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            SwitchPriorities((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        //
        // selected zone changed.
        //
        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            // Refresh.
            FillPriorities();
            // The combos are loaded from the new row before EnableControls, so the inactive-zone
            // test reads the new zone's own priority.
            EnableControls();

            OnZoneSelected(e);
        }

        //
        // Button Pattern clicked.
        //
        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonPattern(new EventArgs());
        }

        //
        // Combo zone pattern changed.
        //
        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The pattern combo's arguments are passed to the parent unchanged.
            OnPatternChanged(e);
        }

        //
        // PtzStart event.
        //
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The four ptzControl1 handlers pass their arguments on to the matching events of this
            // control unchanged.
            OnPtzStart(e);
        }

        //
        // PtzStop event.
        //
        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        //
        // PtzAbsolutePositionning event.
        //
        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        //
        // ZoomSliderChanged event.
        //
        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        //
        // ComboPriorityZone event.
        //
        private void comboPriorityZone_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The value is stored first, then the controls are refreshed, so moving the zone combo
            // to or from level 5 greys out or re-enables the other three combos at once.
            RefreshPriorities();
            EnableControls();
        }

        //
        // ComboPriorityPerson event.
        //
        private void comboPriorityPerson_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        //
        // ComboPriorityVehicule event.
        //
        private void comboPriorityVehicule_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        //
        // ComboPriorityOther event.
        //
        private void comboPriorityOther_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        //
        // Button toggle PTZ/panel arrow clicked.
        //
        private void BtnToggleArrow_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The arrow button has no state of its own here; it only notifies the parent.
            OnButtonToggleArrow(new System.EventArgs());
        }




        #region ButtonDraw

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonDraw;
        /// <summary>
        /// Each On method checks that the event has subscribers before invoking it, with this
        /// control as the sender. Being virtual, a subclass can override it to act before or
        /// instead of the subscribers.
        /// </summary>
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if (ButtonDraw != null)
            {
                ButtonDraw(this, e);
            }
        }

        #endregion

        #region ButtonErase

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonErase;
        protected virtual void OnButtonErase(EventArgs e)
        {
            if (ButtonErase != null)
            {
                ButtonErase(this, e);
            }
        }

        #endregion

        #region ButtonCloseZone

        //
        // ButtonCloseZone events handlers.
        //
        public event EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if (ButtonCloseZone != null)
            {
                ButtonCloseZone(this, e);
            }
        }

        #endregion

        #region ButtonClear

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonClear;
        protected virtual void OnButtonClear(EventArgs e)
        {
            if (ButtonClear != null)
            {
                ButtonClear(this, e);
            }
        }

        #endregion

        #region ButtonToggleArrow

        //
        // ButtonToggleArrow events handlers.
        //
        public event EventHandler ButtonToggleArrow;
        protected virtual void OnButtonToggleArrow(EventArgs e)
        {
            if (ButtonToggleArrow != null)
            {
                ButtonToggleArrow(this, e);
            }
        }

        #endregion

        #region ButtonPositionning

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if (ButtonPositionning != null)
            {
                ButtonPositionning(this, e);
            }
        }

        #endregion

        #region ButtonEdit

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
            {
                ButtonEdit(this, e);
            }
        }

        #endregion

        #region ZoneAdded

        //
        // Zone added.
        //
        public event StringEventHandler ZoneAdded;
        /// <summary>
        /// The zone events use the library's argument types: StringEventArgs for an added zone,
        /// which carries its index and name, and SimpleEventArgs for deleted, moved and selected
        /// zones.
        /// </summary>
        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            if (ZoneAdded != null)
            {
                ZoneAdded(this, e);
            }
        }

        #endregion

        #region ZoneDeleted

        //
        // Zone deleted.
        //
        public event SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            if (ZoneDeleted != null)
            {
                ZoneDeleted(this, e);
            }
        }

        #endregion

        #region ZoneSwitchOrder

        //
        // Zone order switched.
        //
        public event SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null)
            {
                ZoneSwitchOrder(this, e);
            }
        }

        #endregion

        #region ZoneSelected

        //
        // Zone selected.
        //
        public event SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            if (ZoneSelected != null)
            {
                ZoneSelected(this, e);
            }
        }

        #endregion

        #region ButtonPattern

        //
        // Buttons events handlers.
        //
        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
            {
                ButtonPattern(this, e);
            }
        }

        #endregion

        #region PatternChanged

        //
        // Combo zone pattern changed.
        //
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
            {
                PatternChanged(this, e);
            }
        }

        #endregion

        #region PtzStart

        //
        // PtzStart event.
        //
        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        #endregion

        #region PtzStop

        //
        // PtzStop event.
        //
        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        #endregion

        #region PtzAbsolutePositionning

        //
        // PtzAbsolutePositionning event.
        //
        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        #endregion

        #region ZoomSliderChanged

        //
        // ZoomSliderChanged event.
        //
        public event SimpleEventHandler ZoomSliderChanged;
        /// <summary>
        /// The zoom event passes on whatever arguments ptzControl1 supplied with ZoomSliderChanged.
        /// </summary>
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }

        #endregion

    }
}

/*
 * Provides a zone-mask editing panel that switches between PTZ camera control and a zone list with
 * draw, erase and close tools. Button and list handlers first update the private mode fields, then
 * call EnableControls to bring pushed, visible and enabled states in line, and only then raise a
 * public event to the host, so handlers see the new state. Events from ptzControl1 are forwarded
 * unchanged under the same names. DrawButton, SetEditingMode and EnablePtzControls only store
 * their values until Load has run; after that they refresh the controls at once.
 */
using System;
using System.Windows.Forms;
using SolreNor;

using GarneNix;

namespace DialogInterface
{
    public partial class ZonePanelMask : UserControl
    {
        #region Variables

        /// <summary>
        /// Upper limit on list lines: List1_ButtonAdd silently ignores the click at this count, and
        /// AddZone(string) returns false.
        /// </summary>
        private const int   MAX_ZONE_COUNT = 256;
        /// <summary>
        /// When true, panelEdit replaces ptzControl1; it is forced to true whenever m_bPtzCam is
        /// false.
        /// </summary>
        private bool        m_bEditingMode = false;
        /// <summary>
        /// The DrawButton setter clamps this to 0..2; at 0, BtnCloseZone is disabled.
        /// </summary>
        private int         m_nDrawButton = 0;          // 0=None, 1=Draw, 2=Erase
        /// <summary>
        /// Set only in Load; the public setters skip EnableControls while it is false.
        /// </summary>
        private bool        m_bLoaded = false;
        /// <summary>
        /// False hides the Bullseye, Ptz and Edit buttons and the PTZ control, and keeps the edit
        /// panel shown.
        /// </summary>
        private bool        m_bPtzCam = true;
        /// <summary>
        /// Prefix for generated zone names; LoadOemSkin may replace it, which affects only zones
        /// added afterwards.
        /// </summary>
        private string      m_sOemZone = "Zone";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        #endregion

        #region constructor, destructor, loading
        
        public ZonePanelMask()
        {
            InitializeComponent();

            // The designer leaves List1.ImageList null, so the icon list is attached here after
            // InitializeComponent.
            List1.ImageList = imageList1;
        }

        private void ZonePanelMask_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            // Puts the edit panel over the PTZ control's area; EnableControls shows exactly one of
            // the two, so they share that space.
            panelEdit.Top = ptzControl1.Top;

            // First full sync of control states; setters called before Load did not perform one.
            EnableControls();
        }

        #endregion

        #region Enable controls
        /// <summary>
        /// Derives every button and panel state from m_bEditingMode, m_bPtzCam, m_nDrawButton and
        /// the bullseye flag. For example, with a PTZ camera, not editing and bullseye on,
        /// BtnBullseye is pushed, ptzControl1 is shown and panelEdit is hidden; setting editing to
        /// true pushes BtnEdit, hides ptzControl1 and shows panelEdit.
        /// </summary>
        private void EnableControls()
        {
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode;
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode;
            BtnEdit.Pushed = m_bEditingMode;

            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;

            BtnDraw.Pushed = (m_nDrawButton == 1);
            BtnErase.Pushed = (m_nDrawButton == 2);
            BtnCloseZone.Enabled = (m_nDrawButton != 0);
        }
        
        /// <summary>
        /// Leaves editing mode and selects bullseye positioning before raising ButtonPositionning.
        /// </summary>
        private void BtnBullseye_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = true;
            m_bEditingMode = false;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonPositionning( evEmpty );
        }

        private void BtnPtz_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonPositionning( evEmpty );
        }

        /// <summary>
        /// Leaves ptzControl1.BullseyeMode as it is, so going back through Bullseye or Ptz restores
        /// the chosen mode explicitly.
        /// </summary>
        private void BtnEdit_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_bEditingMode = true;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonEdit( evEmpty );
        }

        /// <summary>
        /// Changes nothing if the caption file cannot be set; otherwise each value is read with the
        /// built-in text as its fallback.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");
                m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
            } 
        }

        #endregion

        #region Draw, Erase buttons.

        /// <summary>
        /// Sets draw as the active tool, which also enables BtnCloseZone.
        /// </summary>
        private void BtnDraw_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nDrawButton = 1;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonDraw( evEmpty );
        }

        private void BtnErase_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nDrawButton = 2;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonErase( evEmpty );
        }

        /// <summary>
        /// Resets the tool to none, which disables this same button until Draw or Erase is pressed
        /// again.
        /// </summary>
        private void BtnCloseZone_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nDrawButton = 0;
            EnableControls();

            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonCloseZone( evEmpty );
        }

        /// <summary>
        /// Changes no local state; the host is expected to clear its own zone data.
        /// </summary>
        private void BtnClear_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonClear( evEmpty );
        }

        #endregion

        #region List1 add, delete, up and down buttons

        /// <summary>
        /// i is the count before adding, so the new line's index is i and its number is i + 1. For
        /// example, with 3 zones the new line is "Zone 4" at index 3; it is selected, Draw is
        /// activated, and ZoneAdded carries index 3 and the name.
        /// </summary>
        private void List1_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
        {
            int i = List1.GetLineCount();
            if (i >= MAX_ZONE_COUNT)
            {
                return;
            }

            string sName = m_sOemZone + " " + (i + 1).ToString();

            List1.AddLine(sName, 0, 1);
            List1.SelectLine(i);
            m_nDrawButton = 1;
            EnableControls();

            StringEventArgs evAdd = new StringEventArgs(i, 0, sName);
            OnZoneAdded(evAdd);
        }

        private void List1_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 is the line index supplied by the list.
            int nIndex = (int)e.nParam1;

            // No selected zone
            if (nIndex < 0)
            {
                return;
            }

            // Deleting a line also ends any draw or erase tool before ZoneDeleted reports the
            // removed index.
            List1.DeleteLine(nIndex);
            m_nDrawButton = 0;
            EnableControls();

            SimpleEventArgs evDelete = new SimpleEventArgs(nIndex, 0);
            OnZoneDeleted(evDelete);
        }

        private void List1_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
        {
            // The same two indices are passed on unchanged, so the host can swap its own zone data
            // in the same way.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnZoneSwitchOrder(e);
        }

        private void List1_LineSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            // Refreshes control states before notifying the host of the selection.
            EnableControls();
            OnZoneSelected(e);
        }
        #endregion

        #region Pattern management
        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            System.EventArgs evEmpty = new System.EventArgs();
            OnButtonPattern(evEmpty);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }
        #endregion

        #region Properties, events
        /// <summary>
        /// Out-of-range values are clamped, so 5 becomes 2 and -1 becomes 0, without raising
        /// ButtonDraw or any other event.
        /// </summary>
        public int DrawButton
        {
            get
            {
                return m_nDrawButton;
            }
            set
            {
                m_nDrawButton = GlobalTools.Clamp(value, 0, 2);
                if (m_bLoaded == true)
                {
                    EnableControls();
                }
            }
        }

        #region Events

        public event EventHandler ButtonDraw;
        /// <summary>
        /// Each On method below raises its event with this control as sender, and does nothing when
        /// there are no subscribers.
        /// </summary>
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if (ButtonDraw != null)
                ButtonDraw(this, e);
        }

        public event EventHandler ButtonErase;
        protected virtual void OnButtonErase(EventArgs e)
        {
            if (ButtonErase != null)
                ButtonErase(this, e);
        }

        public event EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if (ButtonCloseZone != null)
                ButtonCloseZone(this, e);
        }

        public event EventHandler ButtonClear;
        protected virtual void OnButtonClear(EventArgs e)
        {
            if (ButtonClear != null)
                ButtonClear(this, e);
        }

        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if (ButtonPositionning != null)
                ButtonPositionning(this, e);
        }

        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
                ButtonEdit(this, e);
        }

        public event StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            if (ZoneAdded != null)
                ZoneAdded(this, e);
        }

        public event SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            if (ZoneDeleted != null)
                ZoneDeleted(this, e);
        }

        public event SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null)
                ZoneSwitchOrder(this, e);
        }

        public event SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            if (ZoneSelected != null)
                ZoneSelected(this, e);
        }

        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
                ButtonPattern(this, e);
        }

        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
                PatternChanged(this, e);
        }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
                PtzStart(this, e);
        }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
                PtzStop(this, e);
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
                PtzAbsolutePositionning(this, e);
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, e);
        }

        #endregion
        #endregion

        #region ptzControl1 events
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }
        #endregion

        #region External functions (to the user)
        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void ClearPatternList()
        {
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

        /// <summary>
        /// Turning off the PTZ camera forces editing mode; turning it back on does not clear
        /// editing mode, so SetEditingMode(false) is needed to show the PTZ control again.
        /// </summary>
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            m_bPtzCam = bPtzCam;
            if (!m_bPtzCam)
            {
                m_bEditingMode = true;
            }

            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded == true)
            {
                EnableControls();
            }
        }

        public bool GetBullseyeMode()
        {
            return ptzControl1.BullseyeMode;
        }

        /// <summary>
        /// Does not call EnableControls, so BtnBullseye and BtnPtz keep their pushed states until
        /// the next refresh.
        /// </summary>
        public void SetBullseyeMode(bool bBullseye)
        {
            ptzControl1.BullseyeMode = bBullseye;
        }

        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        /// <summary>
        /// A request to leave editing mode is overridden while no PTZ camera is set.
        /// </summary>
        public void SetEditingMode(bool bEditMode)
        {
            m_bEditingMode = bEditMode;

            // Panel PTZ disabled
            if (!m_bPtzCam)
            {
                m_bEditingMode = true;
            }

            if (m_bLoaded == true)
            {
                EnableControls();
            }
        }

        /// <summary>
        /// Out-of-range indices are ignored without notice.
        /// </summary>
        public void SelectZone(int nIndex)
        {
            if ((nIndex < 0) || (nIndex >= List1.GetLineCount()))
            {
                return;
            }

            List1.SelectLine(nIndex);
        }

        /// <summary>
        /// Returns false and leaves sName unchanged when nIndex is outside the list.
        /// </summary>
        public bool GetZoneName(int nIndex, ref string sName)
        {
            if ((nIndex < 0) || (nIndex >= List1.GetLineCount()))
            {
                return false;
            }

            sName = List1.GetLine(nIndex);
            return true;
        }

        public void ClearZoneList()
        {
            List1.Clear();
        }

        /// <summary>
        /// Builds the same numbered name as the Add button, but does not select the line, activate
        /// Draw or raise ZoneAdded.
        /// </summary>
        public bool AddZone()
        {
            int nCount = List1.GetLineCount();
            string sName = m_sOemZone + " " + (nCount + 1).ToString();

            return AddZone(sName);
        }

        /// <summary>
        /// Returns false once the list holds MAX_ZONE_COUNT lines; the line is added without
        /// selection or events.
        /// </summary>
        public bool AddZone(string sName)
        {
            if (List1.GetLineCount() >= MAX_ZONE_COUNT)
            {
                return false;
            }

            List1.AddLine(sName, 0, 1);
            return true;
        }
        #endregion
    }
}

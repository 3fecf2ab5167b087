/*
 * Provides a panel for defining pedestrian-size dimension zones. It switches between bullseye, PTZ
 * and editing views, offers a choice of dimension mode, keeps a list of zones, and re-raises
 * button, list and PTZ control actions as its own events for the host. EnableControls rebuilds the
 * visible state from three flags (editing mode, PTZ camera, manual mode) and the list's line
 * count. Most handlers and setters change a flag and then call it. Flags set before Load are only
 * stored, and Load applies them once the layout has been adjusted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
// VST specific
using GarneNix;
using SolreNor;
using GalraRo;

namespace DialogInterface
{
   //**********************************************************************************
   // Class:   ZonePanelDimension
   //**********************************************************************************
   public partial class ZonePanelDimension : UserControl
{
        /// <summary>
        /// Upper limit on list lines; both the list's Add button and AddZone refuse to add once the
        /// list holds 256 lines.
        /// </summary>
        private const int MAX_ZONE_COUNT = 256;
    //*****************************************************************
    // Events
    //*****************************************************************
    /// buttons positionning of the dimension on the preview ///
    public event EventHandler ButtonPositionning;
    /// <summary>
    /// Each On... method raises its event only when there are subscribers, because an event with no
    /// handlers is a null delegate.
    /// </summary>
    protected virtual void OnButtonPositionning(EventArgs e)
    {
        if (ButtonPositionning != null)
            ButtonPositionning(this, e);
    }

        /// button edit ///
        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
                ButtonEdit(this, e);
        }

    /// The event that will be called when the ptz starts
    public event SimpleEventHandler PtzStart;
    protected virtual void OnPtzStart(SimpleEventArgs e)
    {
        if (PtzStart != null)
            PtzStart(this, e);
    }

    /// The event that will be called when the ptz stops
    public event EventHandler PtzStop;
    protected virtual void OnPtzStop(EventArgs e)
    {
        if (PtzStop != null)
            PtzStop(this, e);
    }

    /// The event that will be called on a ptz absolute positionning
    public event SimpleEventHandler PtzAbsolutePositionning;
    protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
    {
        if (PtzAbsolutePositionning != null)
            PtzAbsolutePositionning(this, e);
    }

    /// PTZ zoom slider change event
    public event SimpleEventHandler ZoomSliderChanged;
    protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
    {
        if (ZoomSliderChanged != null)
            ZoomSliderChanged(this, e);
    }

    /// The event that will be called when a move, zoom or unzoom button is clicked 
    /// (to move a dimension zone of the preview)
    public event SimpleEventHandler ButtonObjectMove;
    protected virtual void OnButtonObjectMove(SimpleEventArgs e)
    {
        if (ButtonObjectMove != null)
            ButtonObjectMove(this, e);
    }

    /// The event that will be called when the user changes
    /// the dimension zone mode ("No Definition", "Manual", "Automatic")
    public event SimpleEventHandler DimensionZoneModeChanged;
    protected virtual void OnDimensionZoneModeChanged(SimpleEventArgs e)
    {
        if (DimensionZoneModeChanged != null)
            DimensionZoneModeChanged(this, e);
    }

    /// <summary>
    /// Raised after the Add button creates a line; the arguments carry the new line's index and its
    /// generated name.
    /// </summary>
    public event StringEventHandler ZoneAdded;
    protected virtual void OnZoneAdded(StringEventArgs e)
    {
        if (ZoneAdded != null) ZoneAdded(this, e);
    }

    /// The event that will be called when a zone is deleted
    public event SimpleEventHandler ZoneDeleted;
    protected virtual void OnZoneDeleted(SimpleEventArgs e)
    {
        if (ZoneDeleted != null)
            ZoneDeleted(this, e);
    }

    /// The event that will be called when a zone is selected in the list
    public event SimpleEventHandler ZoneSelected;
    protected virtual void OnZoneSelected(SimpleEventArgs e)
    {
        if (ZoneSelected != null)
            ZoneSelected(this, e);
    }

    #region private members
    /// <summary>
    /// Prefix for generated zone names; LoadOemSkin may replace it, which affects only lines added
    /// afterwards.
    /// </summary>
    private string m_sOemZone = "Pedestrian";
    /// <summary>
    /// False for a non-PTZ camera: editing mode is then forced on, the PTZ buttons are hidden and
    /// the automatic radio button replaces the no-definition one.
    /// </summary>
    private bool m_bPtzCam = true;
    private bool m_bEditingMode = false;
    /// <summary>
    /// True means manual; false means "No Definition" on a PTZ camera or "Automatic" otherwise.
    /// </summary>
    private bool m_bManualMode = true;
    private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
    /// <summary>
    /// Lets EnablePtzControls and SetEditingMode skip EnableControls until Load has positioned the
    /// controls.
    /// </summary>
    private bool m_bLoaded = false;
    private CIniFileTools m_oIniFile = new CIniFileTools();
    #endregion private members

    public ZonePanelDimension()
    {
        InitializeComponent();
        // Assigned here because the designer leaves the list's ImageList null.
        List1.ImageList = imageList1;
    }

    #region controls events handlers
    /// <summary>
    /// Stacks controls that are never visible together: panelEdit takes the PTZ control's spot (one
    /// needs editing mode, the other needs it off), radioAuto takes radioNoDefinition's spot, and
    /// the checkbox takes the two-pedestrian hint's spot (one needs a PTZ camera, the other needs
    /// one absent).
    /// </summary>
    private void ZonePanelDimension_Load(object sender, EventArgs e)
    {
        m_bLoaded = true;
        panelEdit.Top = ptzControl1.Top;
        radioAuto.Location = radioNoDefinition.Location;
        CheckDetectObstructions.Top = lb2PedestriansMinimum.Top;
        EnableControls();
    }

    /// <summary>
    /// Example: a non-PTZ camera in automatic mode shows panelEdit with radioAuto checked, hides
    /// the PTZ buttons, disables the move buttons, the list and the checkbox, and hides the list's
    /// Add and Delete buttons.
    /// </summary>
    private void EnableControls() 
    {
        BtnBullseye.Pushed =   !m_bEditingMode && ptzControl1.BullseyeMode;
        BtnPtz.Pushed =        !m_bEditingMode && !ptzControl1.BullseyeMode;
        BtnEdit.Pushed =       m_bEditingMode;

        BtnBullseye.Visible =  m_bPtzCam;
        BtnPtz.Visible =       m_bPtzCam;
        BtnEdit.Visible =      m_bPtzCam;
        ptzControl1.Visible =  !m_bEditingMode && m_bPtzCam;
        panelEdit.Visible =    m_bEditingMode || !m_bPtzCam;
       
        // radioNoDefinition and radioAuto both follow !m_bManualMode; the camera type decides
        // which of the two is shown.
        radioManual.Checked =        m_bManualMode;
        radioNoDefinition.Checked = !m_bManualMode;
        radioAuto.Checked =         !m_bManualMode;
        radioNoDefinition.Visible = m_bPtzCam;
        radioAuto.Visible =        !m_bPtzCam;

        if (m_bManualMode)  { lbDimensionInstructions.ForeColor = Color.White; }
        else                { lbDimensionInstructions.ForeColor = m_oDisabledForeColor; }

        BtnUp.Enabled =     m_bManualMode;
        BtnRight.Enabled =  m_bManualMode;
        BtnDown.Enabled =   m_bManualMode;
        BtnLeft.Enabled =   m_bManualMode;
        BtnZoom.Enabled =   m_bManualMode;
        BtnUnzoom.Enabled = m_bManualMode;

        if (m_bManualMode)  { lb2PedestriansMinimum.ForeColor = Color.White; }
        else                { lb2PedestriansMinimum.ForeColor = m_oDisabledForeColor; }

        // With 0 or 1 lines the hint is shown; with 2 or more it is hidden. It never shows for a
        // non-PTZ camera.
        lb2PedestriansMinimum.Visible = (List1.GetLineCount() < 2) && m_bPtzCam;

        CheckDetectObstructions.Visible = !m_bPtzCam;
        CheckDetectObstructions.Enabled = m_bManualMode;


        List1.Enabled =         m_bManualMode;
        List1.BtnAddVisible =   m_bPtzCam;
        List1.BtnDeleteVisible = m_bPtzCam;
    }

    /// <summary>
    /// Leaves editing mode for bullseye positioning and refreshes the controls before notifying the
    /// host. BtnPtz does the same with bullseye off, so handlers can tell the two apart with
    /// GetBullseyeMode.
    /// </summary>
    private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
    {
        ptzControl1.BullseyeMode = true;
        m_bEditingMode = false;
        EnableControls();
        EventArgs eArg = new EventArgs();
        OnButtonPositionning(eArg);
    }

    private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
    {
        ptzControl1.BullseyeMode = false;
        m_bEditingMode = false;
        EnableControls();
        EventArgs eArg = new EventArgs();
        OnButtonPositionning(eArg);
    }

    /// <summary>
    /// Enters editing mode; this does not change the PTZ control's bullseye setting.
    /// </summary>
    private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
    {
        m_bEditingMode = true;
        EnableControls();
        EventArgs eArg = new EventArgs();
        OnButtonEdit(eArg);
    }
    #endregion controls events handlers

    #region public functions

    /// <summary>
    /// Reads captions from Captions\Zone.ini under oPath, and leaves everything unchanged when that
    /// file cannot be set. Controls whose Tag holds a key get the localized text, and the list
    /// header and zone prefix fall back to the given defaults.
    /// </summary>
    public void LoadOemSkin(string oPath) 
    {
        if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Zone.ini")) 
        {
            m_oIniFile.LoadOemStringsFromTag(this.Controls);
            List1.Header      = m_oIniFile.Read("LABELS", "LB_PEDESTRIAN_LIST ", "Pedestrian List");
            m_sOemZone        = m_oIniFile.Read("LABELS", "LB_PEDESTRIAN ", "Pedestrian");
        }
    }

    /// <summary>
    /// The PTZ handlers forward the control's arguments unchanged; only the sender becomes this
    /// panel.
    /// </summary>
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

    public void SetZoomLevel(int nPos) 
    {
        ptzControl1.ZoomLevel = nPos;
    }

    public void SetAbsolutePanTilt(int nPan, int nTilt) 
    {
        ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
    }
    
    /// <summary>
    /// A non-PTZ camera forces editing mode on; switching back to PTZ leaves editing mode as it
    /// was.
    /// </summary>
    public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
    {
        m_bPtzCam = bPtzCam;
        if (!m_bPtzCam) m_bEditingMode = true;
        ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
        if (m_bLoaded) EnableControls();
    }

    public bool GetBullseyeMode() 
    {
        return ptzControl1.BullseyeMode;
    }

    /// <summary>
    /// Does not call EnableControls, so the Pushed states of the bullseye and PTZ buttons update
    /// only on the next refresh.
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
    /// A request for false is overridden while the camera is not PTZ.
    /// </summary>
    public void SetEditingMode(bool bEditMode)
    {
        m_bEditingMode = bEditMode;
        if (!m_bPtzCam) m_bEditingMode = true;
        if (m_bLoaded) EnableControls();
    }

    /// <summary>
    /// Move buttons raise ButtonObjectMove with (0, direction), where direction is 0 left, 1 right,
    /// 2 up, 3 down; zoom buttons send (1, 0) to unzoom and (1, 1) to zoom.
    /// </summary>
    private void BtnLeft_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(0, 0);
        OnButtonObjectMove(sEventArgs);
    }

    private void BtnRight_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(0, 1);
        OnButtonObjectMove(sEventArgs);
    }

    private void BtnUp_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(0, 2);
        OnButtonObjectMove(sEventArgs);
    }

    private void BtnDown_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(0, 3);
        OnButtonObjectMove(sEventArgs);
    }

    private void BtnUnzoom_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(1, 0);
        OnButtonObjectMove(sEventArgs);
    }

    private void BtnZoom_ButtonClick(object sender, ButtonEventArgs e)
    {
        SimpleEventArgs sEventArgs = new SimpleEventArgs(1, 1);
        OnButtonObjectMove(sEventArgs);
    }

    /// <summary>
    /// The three mode handlers set the flag, refresh, and report only the manual flag. No
    /// Definition and Automatic both send false, so the event alone does not tell them apart.
    /// </summary>
    private void radioNoDefinition_CheckedChanged(object sender, EventArgs e)
    {
        m_bManualMode = false;
        EnableControls();
        SimpleEventArgs sArg = new SimpleEventArgs(m_bManualMode, false);
        OnDimensionZoneModeChanged(sArg);
    }

    private void radioManual_CheckedChanged(object sender, EventArgs e)
    {
        m_bManualMode = true;
        EnableControls();
        SimpleEventArgs sArg = new SimpleEventArgs(m_bManualMode, false);
        OnDimensionZoneModeChanged(sArg);
    }

    private void radioAuto_CheckedChanged(object sender, EventArgs e)
    {
        m_bManualMode = false;
        EnableControls();
        SimpleEventArgs sArg = new SimpleEventArgs(m_bManualMode, false);
        OnDimensionZoneModeChanged(sArg);
    }

    /// <summary>
    /// Names a new line from the current count. With 2 lines it adds "Pedestrian 3" at index 2,
    /// selects it, and raises ZoneAdded with index 2 and that name. At the cap the click is
    /// ignored.
    /// </summary>
    private void List1_ButtonAdd(object sender, SimpleEventArgs e)
    {
        int nCount = List1.GetLineCount();
        if (nCount >= MAX_ZONE_COUNT)
            return;
        string s = m_sOemZone + " " + (nCount+1).ToString();
        List1.AddLine(s, 0, 1);
        List1.SelectLine(nCount);
        EnableControls();

        StringEventArgs sa = new StringEventArgs(nCount, 0, s);
        OnZoneAdded(sa);
    }

    /// <summary>
    /// The deleted index comes from nParam1; a negative value is ignored, and otherwise ZoneDeleted
    /// reports that index.
    /// </summary>
    private void List1_ButtonDelete(object sender, SimpleEventArgs e)
    {
        int nIndex = (int) e.nParam1;
        if (nIndex < 0) return;
        List1.DeleteLine(nIndex);
        EnableControls();
        SimpleEventArgs sa = new SimpleEventArgs(nIndex, 0);
        OnZoneDeleted(sa);
    }

    /// <summary>
    /// Refreshes first so the controls are current when the host handles ZoneSelected.
    /// </summary>
    private void List1_LineSelected(object sender, SimpleEventArgs e)
    {
        EnableControls();
        OnZoneSelected(e);
    }

    /// <summary>
    /// Indexes outside 0 to count minus 1 are ignored.
    /// </summary>
    public void SelectZone(int nIndex) 
    {
        if (nIndex < 0 || nIndex >= List1.GetLineCount()) { return; }
        List1.SelectLine(nIndex);
    }

    public void ClearZoneList() 
    {
        List1.Clear();
        EnableControls();
    }

    /// <summary>
    /// Lets the host fill the list. Unlike the Add button, it neither selects the new line nor
    /// raises ZoneAdded, and it returns false at the cap.
    /// </summary>
    public bool AddZone() 
    {
        int nCount = List1.GetLineCount();
        string s = m_sOemZone + " " + (nCount + 1).ToString();
        if (List1.GetLineCount() >= MAX_ZONE_COUNT)
            return false;
        List1.AddLine(s, 0, 1);
        EnableControls();
        return true;
    }

    /// <summary>
    /// Refreshes even before Load and raises no DimensionZoneModeChanged event.
    /// </summary>
    public void SetDimensionZonesMode(bool bManualMode) 
    {
        m_bManualMode = bManualMode;
        EnableControls(); 
    }

    public bool GetDimensionZonesMode() 
    {
        return m_bManualMode;
    }

    public void SetCheckDetectObstructions(bool bEnable)
    {
        CheckDetectObstructions.Checked = bEnable;
    }

    public bool GetCheckDetectObstructions() 
    {
        return CheckDetectObstructions.Checked;
    }
    #endregion public functions
    
}
}

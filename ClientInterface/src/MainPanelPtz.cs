/*
 * Wraps a pan/tilt/zoom control, a camera combo box and a preset combo box with Go and Manual
 * buttons into one control a host can subscribe to. Each child event is caught by a private
 * handler and re-raised through a matching On method as this control's own event, so the host
 * listens to one object. The host fills the lists, sets positions and toggles enablement through
 * the public members, which mostly forward to the child controls. Layout waits until Load:
 * PositionControls returns early before then, so CameraListVisible set earlier is only stored and
 * applied when Load runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;
using GalraRo;

namespace ClientInterface
{
    public partial class MainPanelPtz : UserControl
    {   
        /// <summary>
        /// INI helper used only by LoadOemSkin.
        /// </summary>
        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
        /// <summary>
        /// Set once in MainPanelPtz_Load; until then PositionControls does nothing.
        /// </summary>
        bool m_bLoaded = false;
        /// <summary>
        /// Starts false, so unless the host sets CameraListVisible the camera combo is hidden and
        /// panel1 moves up to the top.
        /// </summary>
        bool m_bCameraListVisible = false;
        /// <summary>
        /// Last bullseye flag applied, re-applied by MainPanelPtz_Load.
        /// </summary>
        bool m_bBullseyeMode = false;

        public event SimpleEventHandler PtzAbsolutePositionning;
        /// <summary>
        /// Each On method raises its event only when it has subscribers; without the null check,
        /// raising an event nobody handles would throw NullReferenceException.
        /// </summary>
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }

        public event SimpleEventHandler ButtonManual;
        protected virtual void OnButtonManual(SimpleEventArgs e)
        {
            if (ButtonManual != null)
            {
                ButtonManual(this, e);
            }
        }

        public event SimpleEventHandler ButtonCallPreset;
        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (ButtonCallPreset != null)
            {
                ButtonCallPreset(this, e);
            }
        }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        /// <summary>
        /// Uses plain EventHandler because ptzControl1 raises PtzStop with EventArgs rather than
        /// SimpleEventArgs.
        /// </summary>
        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        public event SimpleEventHandler ComboCameraChanged;
        protected virtual void OnComboCameraChanged(SimpleEventArgs e)
        {
            if (ComboCameraChanged != null)
            {
                ComboCameraChanged(this, e);
            }
        }

        #region Init
        public MainPanelPtz()
        {
            InitializeComponent();
            // Read after InitializeComponent, because ptzControl1 only exists from then on; this
            // picks up the designer value, true.
            m_bBullseyeMode = ptzControl1.BullseyeMode;
        }

        private void MainPanelPtz_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            // Must come after m_bLoaded is set, or PositionControls would return without doing
            // anything.
            PositionControls();

            // Applies the stored bullseye flag after load. The flag starts from the designer value
            // set on ptzControl1.
            PtzBullseyeMode = m_bBullseyeMode;
        }

        private void PositionControls()
        {
            if (m_bLoaded == false)
                return;

            cbCamera.Visible = m_bCameraListVisible;

            // The camera combo sits at y 0 and is 24 high, so a top of 29 puts panel1 just below
            // it; when the combo is hidden panel1 takes its space at 0.
            if (m_bCameraListVisible)
                panel1.Top = 29;
            else
                panel1.Top = 0;

            // Centres the PTZ control in the panel: with widths 210 and 128 this gives 105 - 64 =
            // 41.
            ptzControl1.Left = panel1.Width / 2 - ptzControl1.Width / 2;
        }
        #endregion

        #region Manual Button
        private void BtnManual_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Passes the button's pushed state as the first value and 0 as the second.
            SimpleEventArgs oEvent = new SimpleEventArgs(e.bPushed, 0);
            OnButtonManual(oEvent);
        }
        #endregion

        #region Preset list

        public void PresetListClear()
        {
            cbPreset.Clear();
        }

        public void PresetListAdd(string sPresetName)
        {
            cbPreset.AddString(sPresetName);
        }

        private void BtnGo_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelIndex = this.cbPreset.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen, and Go then raises nothing.
            if (nSelIndex >= 0)
            {
                // Sends the index, which matches the order in which PresetListAdd added names
                // since the last PresetListClear.
                SimpleEventArgs oEvent = new SimpleEventArgs(this.cbPreset.SelectedIndex, 0);
                OnButtonCallPreset(oEvent);
            }
        }

        [Browsable(false)]
        public int SelectedPreset
        {
            get
            {
                return (cbPreset.SelectedIndex);
            }
            set
            {
                cbPreset.SelectedIndex = value;
            }
        }

        public bool CameraListVisible
        {
            get
            {
                return m_bCameraListVisible;
            }
            set
            {
                m_bCameraListVisible = value;
                // Relays out at once if loaded; otherwise the layout waits for Load.
                PositionControls();
            }
        }
        #endregion

        #region Camera list

        public void CameraListClear()
        {
            cbCamera.Clear();
        }

        public void CameraListAdd(string sCameraName)
        {
            cbCamera.AddString(sCameraName);
        }

        [Browsable(false)]
        public int SelectedCamera
        {
            get
            {
                return (cbCamera.SelectedIndex);
            }
            set
            {
                cbCamera.SelectedIndex = value;
            }
        }

        private void cbCamera_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Passes the combo's event arguments on unchanged.
            OnComboCameraChanged(e);
        }
        #endregion

        #region Ptz zoom
        [Browsable(false)]
        public int ZoomLevel
        {
            get
            {
                return (ptzControl1.ZoomLevel);
            }
            set
            {
                ptzControl1.ZoomLevel = value;
            }
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }
        #endregion

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
        }

        #region Set button states
        public bool PresetListEnabled
        {
            get
            {
                // Reads only BtnGo; the setter keeps cbPreset and BtnGo in step, so this also
                // reflects the combo unless one is changed elsewhere.
                return (BtnGo.Enabled);
            }

            set
            {
                cbPreset.Enabled = value;
                BtnGo.Enabled = value;
            }
        }

        public bool ManualButtonPushed
        {
            get
            {
                return BtnManual.Pushed;
            }
            set
            {
                BtnManual.Pushed = value;

            }
        }

        public bool ManualButtonEnabled
        {
            get
            {
                return BtnManual.Enabled;
            }

            set
            {
                BtnManual.Enabled = value;
            }
        }

        public bool PtzBullseyeMode
        {
            get
            {
                return ptzControl1.BullseyeMode;
            }

            set
            {
                // Stored as well as applied so that MainPanelPtz_Load re-applies the last value
                // set.
                m_bBullseyeMode = value;
                ptzControl1.BullseyeMode = value;
            }
        }
        #endregion

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        public void LoadOemSkin(string oPath)
        {
            string Path = "\\Captions\\";
            string OemFileName = "Main.ini";

            // Combines the given path with the Captions folder and Main.ini; strings are loaded
            // only when the helper reports the new path as set, and it gets this.Controls, whose
            // direct children are panel1 and cbCamera.
            if (m_oIniFile.SetNewPathAndFileName(oPath, Path, OemFileName))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }

        private void ptzControl1_Load(object sender, EventArgs e)
        {

        }
    }
}

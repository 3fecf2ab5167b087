using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using SolreNor;

namespace DialogInterface
{
    public partial class WizardPanelCamera : UserControl
    {
        string m_sOemCameraTypeNone = "None";
        string m_sOemCameraTypePtz = "PTZ Camera";
        string m_sOemCameraTypeFixed = "Fixed Camera";
        string m_sOemLicenseNone = "None";
        string m_sOemLicenseRecord = "Recording License";
        string m_sOemLicensePtz = "PTZ Tracking";
        string m_sOemLicenseFixed = "Fixed Object Recognition";
        CIniFileTools m_oIniFile = new CIniFileTools();
        bool TEST_MODE = false;
        bool m_bPtzStep = false;

        public WizardPanelCamera()
        {
            InitializeComponent();

            cameraSelector1.SelectCameraCount(16);

            comboCameraType.Clear();
            comboCameraType.AddString(m_sOemCameraTypeNone);
            comboCameraType.AddString(m_sOemCameraTypePtz);
            comboCameraType.AddString(m_sOemCameraTypeFixed);

            comboCameraType.SelectedIndex = 0;

            DualComboTrackingType.AddString(0, m_sOemLicenseNone);
            DualComboTrackingType.AddString(0, m_sOemLicenseRecord);
            DualComboTrackingType.AddString(0, m_sOemLicensePtz);
            DualComboTrackingType.AddString(1, m_sOemLicenseNone);
            DualComboTrackingType.AddString(1, m_sOemLicenseRecord);
            DualComboTrackingType.AddString(1, m_sOemLicenseFixed);

            DualComboTrackingType.SetSelectedItem(0, 0);
            DualComboTrackingType.SetSelectedItem(1, 0);

            if (TEST_MODE)
            {
                ClearVideoFormatNetworkList();
                ClearLocalVideoSourceList();
                AddLocalVideoSource("Provideo 1");
                AddLocalVideoSource("Provideo 2");
                SetLocalVideoSource(1);

                ClearVideoServerList();
                AddVideoServer("Axis", 5);
                AddVideoServer("Panasonic", 2);

                FillTestProtocolInfos();
            }
        }

        private void WizardPanelCamera_Load(object sender, EventArgs e)
        {
            panelProtocol.Left = panelCamera.Left;
            lbTitlePtz.Location = lbTitleVideo.Location;
            panelNoPtz.Location = panelCamera.Location;

            EnableControls();

            commSelector1.DisplayModeCustomAlign(comboCameraType.Left, comboCameraType.Width);

            ApplyProtocolSelectionChanged();
        }

        public Point GetBestVideoLocation()
        {
            return new Point(panelCamera.Left + panelCamera.Width + 5, panelCamera.Top);
        }

        private void EnableControls()
        {
            bool bFixedCamera = (comboCameraType.SelectedIndex == 1);
            bool bNoPtzCamera = (bFixedCamera == false) && (m_bPtzStep == true);
            lbTitlePtz.Visible = m_bPtzStep;
            lbTitleVideo.Visible = (m_bPtzStep == false);

            // Visibility of selection is dependents of the step
            // Present the communications controls in PTZ step otherwise reserve the communication panel for the non-ptz message panel
            if (m_bPtzStep)
                commSelector1.SetDisplayMode(2);    // PTZ Camera
            else
                commSelector1.SetDisplayMode(1);    // Video

            if (m_bPtzStep)
            {
                panelProtocol.Top = panelCamera.Top;
                panelProtocol.Height = comboPtzMode.Top + comboPtzMode.Height;
            }
            else
            {
                panelProtocol.Top = panelCamera.Top + panelCamera.Height;
                panelProtocol.Height = comboPtzMode.Height;
            }

            panelCamera.Visible = (m_bPtzStep == false);
            panelNoPtz.Visible = bNoPtzCamera;
            panelProtocol.Visible = (bNoPtzCamera == false);
            commSelector1.Visible = (bNoPtzCamera == false);

            protocolSelector1.ShowModel(m_bPtzStep);
            protocolSelector1.ShowProtocol(m_bPtzStep);
            comboPtzMode.Visible = m_bPtzStep;
        }

        public void LoadOemSkin(string oPath)
        {
            // List of specific strings are loaded inside comboPtzMode.LoadOemSkin()
            comboPtzMode.LoadOemSkin(oPath);

            // List of specific strings are loaded inside commSelector1.LoadOemSkin()
            commSelector1.LoadOemSkin(oPath);

            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "General.ini"))
            {
                m_sOemCameraTypeNone = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_NONE", "None");
                m_sOemCameraTypePtz = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_PTZ", "PTZ");
                m_sOemCameraTypeFixed = m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_FIXED", "Fixed");

                m_sOemLicenseNone = m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None");
                m_sOemLicenseRecord = m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License");
                m_sOemLicensePtz = m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ", "PTZ Tracking");
                m_sOemLicenseFixed = m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED", "Fixed Object Recognition");

                int nIndex1 = comboCameraType.SelectedIndex;
                comboCameraType.Clear();
                comboCameraType.AddString(m_sOemCameraTypeNone);
                comboCameraType.AddString(m_sOemCameraTypePtz);
                comboCameraType.AddString(m_sOemCameraTypeFixed);
                comboCameraType.SelectedIndex = nIndex1;

                int nIndex2 = DualComboTrackingType.GetSelectedItem(0);
                int nIndex3 = DualComboTrackingType.GetSelectedItem(1);
                DualComboTrackingType.ClearAll();
                DualComboTrackingType.AddString(0, m_sOemLicenseNone);
                DualComboTrackingType.AddString(0, m_sOemLicenseRecord);
                DualComboTrackingType.AddString(0, m_sOemLicensePtz);
                DualComboTrackingType.AddString(1, m_sOemLicenseNone);
                DualComboTrackingType.AddString(1, m_sOemLicenseRecord);
                DualComboTrackingType.AddString(1, m_sOemLicenseFixed);
                DualComboTrackingType.SetSelectedItem(0, nIndex2);
                DualComboTrackingType.SetSelectedItem(1, nIndex3);
            }

            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Wizard.ini"))
                m_oIniFile.LoadOemStringsFromTag(Controls);
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this);
        }

        public bool PtzStep
        {
            set
            {
                m_bPtzStep = value;
                EnableControls();
            }

            get
            {
                return m_bPtzStep;
            }
        }

        public void SelectCamera(int nIndex)
        {
            cameraSelector1.SelectCamera(nIndex);
        }

        public void SelectCameraCount(int nFixedCount, int nPtzCount)
        {
            cameraSelector1.SelectCameraCount(nFixedCount + nPtzCount);
        }

        public void SetCameraType(int nIndex, int nType)
        {
            cameraSelector1.SetCameraType(nIndex, nType);
        }

        public void BeginAddBrand()
        {
            protocolSelector1.BeginAddBrand();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam)
        {
            protocolSelector1.AddBrand(nBrandId, sName, bNetworkCam);
        }

        public void DoneAddBrand(bool bSort)
        {
            protocolSelector1.DoneAddBrand(bSort);
        }

        public void BeginAddModel()
        {
            protocolSelector1.BeginAddModel();
        }

        public void AddModel(int nBrandId, int nModelId, string sName)
        {
            protocolSelector1.AddModel(nBrandId, nModelId, sName);
        }

        public void DoneAddModel()
        {
            protocolSelector1.DoneAddModel();
        }

        public void BeginAddProtocol()
        {
            protocolSelector1.BeginAddProtocol();
        }

        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
        {
            protocolSelector1.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
        }

        public void DoneAddProtocol()
        {
            protocolSelector1.DoneAddProtocol();
        }

        /////////////////////////////////////////////////////////////////
        // Layer Brand, Model and Protocol
        /////////////////////////////////////////////////////////////////
        private void FillTestProtocolInfos()
        {
            BeginAddBrand();
            AddBrand(0, "Generic (Analog)", false);
            AddBrand(1, "Pelco", false);
            AddBrand(2, "Panasonic", true);
            AddBrand(3, "Elmo", false);
            AddBrand(4, "Sony", false);
            AddBrand(5, "Axis", true);
            DoneAddBrand(true);

            BeginAddModel();
            AddModel(2, 3, "Panamodel A");
            AddModel(2, 5, "Panamodel C");
            AddModel(2, 4, "Panamodel B");
            AddModel(2, 6, "Panamodel D");
            AddModel(1, 0, "Spectra III v1.13");
            AddModel(1, 1, "Spectra III v1.1");
            AddModel(1, 2, "Spectra III v1.2");
            AddModel(4, 7, "Sony Comm Z");
            AddModel(4, 8, "Sony Comm Y");
            AddModel(4, 9, "Sony Comm X");
            AddModel(5, 10, "AXa");
            AddModel(5, 11, "AXb");
            DoneAddModel();

            BeginAddProtocol();

            AddProtocol(0, 0, "Pelco D", true, true, true, true, false);
            AddProtocol(0, 1, "Pelco P", true, true, true, false, false);
            AddProtocol(1, 0, "Pelco D", true, true, false, false, false);

            AddProtocol(2, 0, "Pelco D", true, false, false, false, false);
            AddProtocol(2, 1, "Pelco P", false, true, false, false, false);
            AddProtocol(3, 2, "Panaprot A", true, true, false, false, false);
            AddProtocol(4, 3, "Panaprot B", true, true, false, false, false);
            AddProtocol(5, 2, "Panaprot A", true, true, false, false, false);
            AddProtocol(6, 3, "Panaprot B", true, true, false, false, false);
            AddProtocol(9, 4, "Ipela", false, true, false, true, false);
            AddProtocol(10, 5, "Axis proto", false, true, false, true, false);
            AddProtocol(11, 5, "Axis proto", false, true, false, true, false);
            DoneAddProtocol();

            /////////////////////////////////////////////////////////////////
            // Layer Network Video Formats
            /////////////////////////////////////////////////////////////////
            AddVideoFormatNetwork(2, "MJPEG");
            AddVideoFormatNetwork(5, "MJPEG");
            AddVideoFormatNetwork(5, "MP4 A");
            AddVideoFormatNetwork(5, "MP4 B");

        }

        public int GetBrand()
        {
            // Layer Brand, Model and Protocol
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bNetworkCamera = false;
            bool bAsynchronousComm = false;

            protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bNetworkCamera, ref bAsynchronousComm);

            return nBrandId;
        }

        public void SetBrand(int nBrandId)
        {
            protocolSelector1.SelectBrandById(nBrandId);
            ApplyProtocolSelectionChanged();
            EnableControls();
        }

        public int GetModel()
        {
            // Layer Brand, Model and Protocol
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bNetworkCamera = false;
            bool bAsynchronousComm = false;

            protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bNetworkCamera, ref bAsynchronousComm);

            return nModelId;
        }

        public void SetModel(int nModel)
        {
            protocolSelector1.SelectModelById(nModel);
            ApplyProtocolSelectionChanged();
            EnableControls();
        }

        public int GetProtocol()
        {
            // Layer Brand, Model and Protocol
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bNetworkCamera = false;
            bool bAsynchronousComm = false;

            protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bNetworkCamera, ref bAsynchronousComm);

            return nProtocolId;
        }

        public void SetProtocol(int nProtocol)
        {
            protocolSelector1.SelectProtocolById(nProtocol);
            ApplyProtocolSelectionChanged();
            EnableControls();
        }

        public void ClearLocalVideoSourceList()
        {
            commSelector1.ClearLocalVideoSourceList();
        }

        public void AddLocalVideoSource(string sName)
        {
            commSelector1.AddLocalVideoSource(sName);
        }
        public int GetLocalVideoSource()
        {
            return commSelector1.GetLocalVideoSource();
        }
        public int SetLocalVideoSource(int nIndex)
        {
            return commSelector1.SetLocalVideoSource(nIndex);
        }
        public int GetCaptureType()
        {
            return commSelector1.GetCaptureType();
        }
        public void SetCaptureType(int nIndex)
        {
            commSelector1.SetCaptureType(nIndex);
        }
        public int GetVideoFormat()
        {
            return commSelector1.GetVideoFormat();
        }
        public void SetVideoFormat(int nIndex)
        {
            commSelector1.SetVideoFormat(nIndex);
        }

        public void ClearVideoFormatNetworkList()
        {
            commSelector1.ClearVideoFormatNetworkList();
        }

        public void AddVideoFormatNetwork(int nBrandId, string sName)
        {
            commSelector1.AddVideoFormatNetworkEx(nBrandId, sName);
        }

        public int GetVideoFormatNetwork()
        {
            return commSelector1.GetVideoFormatNetwork();
        }

        public void SetVideoFormatNetwork(int nIndex)
        {
            commSelector1.SetVideoFormatNetwork(nIndex);
        }

        public string NetworkAddress
        {
            get
            {
                return commSelector1.NetworkAddress;
            }
            set
            {
                commSelector1.NetworkAddress = value;
            }
        }

        public int NetworkPort
        {
            get
            {
                return commSelector1.NetworkPort;
            }
            set
            {
                commSelector1.NetworkPort = value;
            }
        }

        public int NetworkDataPort
        {
            get
            {
                return commSelector1.NetworkDataPort;
            }
            set
            {
                commSelector1.NetworkDataPort = value;
            }
        }

        public string NetworkUsername
        {
            get
            {
                return commSelector1.NetworkUsername;
            }
            set
            {
                commSelector1.NetworkUsername = value;
            }
        }

        public string NetworkPassword
        {
            get
            {
                return commSelector1.NetworkPassword;
            }
            set
            {
                commSelector1.NetworkPassword = value;
            }
        }

        public void ClearVideoServerList()
        {
            commSelector1.ClearVideoServerList();
        }

        public void AddVideoServer(string sName, int nBrandId)
        {
            commSelector1.AddVideoServer(sName, nBrandId);
        }

        public int GetVideoServer()
        {
            return commSelector1.GetVideoServer();
        }
        public void SetVideoServer(int nIndex)
        {
            commSelector1.SetVideoServer(nIndex);
        }
        public int ConnectionType
        {
            get
            {
                return commSelector1.ConnectionType;
            }
            set
            {
                commSelector1.ConnectionType = value;
            }
        }

        public int VideoServerID
        {
            get
            {
                return commSelector1.VideoServerID;
            }
            set
            {
                commSelector1.VideoServerID = value;
            }
        }

        public string CameraName
        {
            set
            {
                tbCameraName.Text = value;
            }

            get
            {
                return tbCameraName.Text;
            }
        }

        public int GetCameraType()
        {
            return comboCameraType.SelectedIndex;
        }

        public void SetCameraType(int nIndex)
        {
            comboCameraType.SelectedIndex = nIndex;
            ApplyCameraTypeChanged();
            EnableControls();
        }

        public void SetPtzMode(int nMode)
        {
            comboPtzMode.SetMode(nMode);
        }

        public int GetPtzMode()
        {
            return comboPtzMode.GetMode();
        }

        public int CameraID
        {
            get
            {
                return commSelector1.CameraID;
            }
            set
            {
                commSelector1.CameraID = value;
            }
        }

        public int Port
        {
            get
            {
                return commSelector1.Port;
            }
            set
            {
                commSelector1.Port = value;
            }
        }
        public int BaudRate
        {
            get
            {
                return commSelector1.BaudRate;
            }
            set
            {
                commSelector1.BaudRate = value;
            }
        }

        private void comboCameraType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // Force notification
            int nCameraType = comboCameraType.SelectedIndex;
            cameraSelector1.SetCameraType(cameraSelector1.GetSelectedCamera(), nCameraType);
            ApplyCameraTypeChanged();
            EnableControls();

            OnCaptureTypeChanged(e);
        }

        /////////////////////////////////////////////////////////////////
        // Messages for parent
        /////////////////////////////////////////////////////////////////
        #region Message interface for the parent
        // Comm Selector
        public event EventHandler CaptureTypeChanged;
        protected virtual void OnCaptureTypeChanged(System.EventArgs e)
        {
            // If there are listeners for this event then raise it
            if (null != this.CaptureTypeChanged)
            {
                this.CaptureTypeChanged(this, e);
            }
        }

        public event EventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged(System.EventArgs e)
        {
            // If there are listeners for this event then raise it
            if (null != this.VideoSourceChanged)
            {
                this.VideoSourceChanged(this, e);
            }
        }

        // Comm
        public event EventHandler CommSettingsChanged;
        protected virtual void OnCommSettingsChanged(System.EventArgs e)
        {
            // If there are listeners for this event then raise it
            if (null != this.CommSettingsChanged)
            {
                this.CommSettingsChanged(this, e);
            }
        }

        public event GarneNix.SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
        {
            // If there are listeners for this event then raise it
            if (null != this.ButtonCamera)
            {
                this.ButtonCamera(this, e);
            }
        }

        public event EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(System.EventArgs e)
        {
            // If there are listeners for this event then raise it
            if (null != this.ButtonConnectCamera)
            {
                this.ButtonConnectCamera(this, e);
            }
        }
        #endregion

        private void ApplyCameraTypeChanged()
        {
            int nCameraType = comboCameraType.SelectedIndex;

            bool bCameraEnable = (nCameraType > 0);
            bool bPtzCamera = (nCameraType == 1);
            bool bFixedCamera = (nCameraType == 2);

            protocolSelector1.EnableComboBrand(bCameraEnable);
            protocolSelector1.EnableComboModel(bPtzCamera);
            protocolSelector1.EnableComboProtocol(bPtzCamera);

            lbBrand.Enabled = bCameraEnable;
            lbModel.Enabled = bPtzCamera;
            lbProtocol.Enabled = bPtzCamera;

            lbPtzMode.Enabled = bPtzCamera;
            comboPtzMode.SetCameraType(nCameraType);

            tbCameraName.Enabled = bCameraEnable;

            DualComboTrackingType.Enable(0, bCameraEnable);
            DualComboTrackingType.Enable(1, bCameraEnable);

            if (bFixedCamera)
                DualComboTrackingType.SelectCombo(1);
            else
                DualComboTrackingType.SelectCombo(0);

            lbLicenseType.Enabled = bCameraEnable;
            lbCameraName.Enabled = bCameraEnable;

            commSelector1.SetCameraType(nCameraType);
        }

        // External event received from child control
        private void DualComboTrackingType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nSender = Int32.Parse(e.nParam1.ToString());
            int nIndex = Int32.Parse(e.nParam2.ToString());

            if (nSender == 0)
                DualComboTrackingType.SetSelectedItem(1, nIndex);
            else
            {
                if (nIndex > 2)
                    nIndex = 2;

                DualComboTrackingType.SetSelectedItem(0, nIndex);
            }
        }

        // External event received from child control
        private void protocolSelector1_SelectionChanged(object sender, EventArgs e)
        {
            ApplyProtocolSelectionChanged();
            EnableControls();
            OnCaptureTypeChanged(e);
        }

        private void ApplyProtocolSelectionChanged()
        {
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bNetworkCamera = false;
            bool bAsynchronousComm = false;

            protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCamera, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bAsynchronousComm, ref bSupportCameraReset);


            commSelector1.SetBrandId(nBrandId);
            commSelector1.SetCameraMode(bNetworkCamera);

            FillPtzModes();
        }

        private void FillPtzModes()
        {
            // Layer Brand, Model and Protocol
            int nBrandId = 0;
            int nModelId = 0;
            int nProtocolId = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bSupportCameraReset = false;
            bool bNetworkCamera = false;
            bool bAsynchronousComm = false;

            protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, ref bNetworkCamera, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bAsynchronousComm, ref bSupportCameraReset);

            bool bNetwork = (commSelector1.ConnectionType == 1);

            comboPtzMode.Fill(bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bNetwork);
        }

        private void commSelector1_ButtonConnectCamera(object sender, EventArgs e)
        {
            OnButtonConnectCamera(e);
        }

        private void commSelector1_CaptureTypeChanged(object sender, EventArgs e)
        {
            OnCaptureTypeChanged(e);
        }

        private void commSelector1_VideoSourceChanged(object sender, EventArgs e)
        {
            OnVideoSourceChanged(e);
        }

        private void cameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        public int GetTrackingType()
        {
            int nTrackingType = DualComboTrackingType.GetSelectedItem(1);
            int nCameraType = comboCameraType.SelectedIndex;

            if (nCameraType == 1 && nTrackingType == 2)
                nTrackingType = 3;

            return nTrackingType;
        }

        public void SetTrackingType(int nIndex)
        {
            if (nIndex <= 0)
            {
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
            else if (nIndex == 1)
            {
                DualComboTrackingType.SetSelectedItem(0, 1);
                DualComboTrackingType.SetSelectedItem(1, 1);
            }
            else if (nIndex == 2)
            {
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            else if (nIndex == 3)
            {
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            else
            {
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
        }

        /// <summary>
        /// Method that checks if there are no errors with the configuration established by the user
        /// </summary>
        /// <returns>
        /// True if there are no errors
        /// False if there is one or more errors.
        /// </returns>
        public bool ValidateData()
        {
            return true;
        }

        private void commSelector1_CommSettingsChanged(object sender, System.EventArgs e)
        {
            OnCommSettingsChanged(e);
        }

        private void comboPtzMode_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            System.EventArgs evArgs = new System.EventArgs();
            OnCaptureTypeChanged(evArgs);
        }
    }
}

using GalraRo;

namespace DialogInterface
{
    partial class WizardPanelCamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboCameraType = new GalraRo.VstComboBoxV02();
            this.lbCameraType = new GalraRo.VstLabelV02(this.components);
            this.lbCameraName = new GalraRo.VstLabelV02(this.components);
            this.lbTitleVideo = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.cameraSelector1 = new GalraRo.CameraSelector();
            this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
            this.tbCameraName = new GalraRo.VstTextBoxV01();
            this.lbBrand = new GalraRo.VstLabelV02(this.components);
            this.panelCamera = new System.Windows.Forms.Panel();
            this.DualComboTrackingType = new VstDualComboBox();
            this.panelProtocol = new System.Windows.Forms.Panel();
            this.comboPtzMode = new ComboPtzMode();
            this.lbPtzMode = new GalraRo.VstLabelV02(this.components);
            this.lbProtocol = new GalraRo.VstLabelV02(this.components);
            this.lbModel = new GalraRo.VstLabelV02(this.components);
            this.protocolSelector1 = new ProtocolSelector();
            this.lbTitlePtz = new System.Windows.Forms.Label();
            this.panelNoPtz = new System.Windows.Forms.Panel();
            this.lbNoPtz = new System.Windows.Forms.Label();
            this.commSelector1 = new CommSelector();
            this.panelCamera.SuspendLayout();
            this.panelProtocol.SuspendLayout();
            this.panelNoPtz.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboCameraType
            // 
            this.comboCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboCameraType.CheckBoxMode = false;
            this.comboCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboCameraType.ForeColor = System.Drawing.Color.White;
            this.comboCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboCameraType.Highlighted = false;
            this.comboCameraType.ImageList = null;
            this.comboCameraType.Location = new System.Drawing.Point(125, 30);
            this.comboCameraType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboCameraType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboCameraType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboCameraType.Name = "comboCameraType";
            this.comboCameraType.NoneString = "None";
            this.comboCameraType.SelectedIndex = -1;
            this.comboCameraType.Size = new System.Drawing.Size(217, 24);
            this.comboCameraType.TabIndex = 1;
            this.comboCameraType.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboCameraType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboCameraType_SelectedIndexChanged);
            // 
            // lbCameraType
            // 
            this.lbCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCameraType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraType.ForeColor = System.Drawing.Color.White;
            this.lbCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCameraType.Highlighted = false;
            this.lbCameraType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCameraType.HotTracked = false;
            this.lbCameraType.Location = new System.Drawing.Point(-3, 33);
            this.lbCameraType.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraType.Name = "lbCameraType";
            this.lbCameraType.Size = new System.Drawing.Size(121, 22);
            this.lbCameraType.TabIndex = 82;
            this.lbCameraType.Tag = "LB_CAMERA_TYPE";
            this.lbCameraType.Text = "Camera Type:";
            // 
            // lbCameraName
            // 
            this.lbCameraName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCameraName.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraName.ForeColor = System.Drawing.Color.White;
            this.lbCameraName.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCameraName.Highlighted = false;
            this.lbCameraName.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCameraName.HotTracked = false;
            this.lbCameraName.Location = new System.Drawing.Point(-3, 3);
            this.lbCameraName.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraName.Name = "lbCameraName";
            this.lbCameraName.Size = new System.Drawing.Size(121, 22);
            this.lbCameraName.TabIndex = 80;
            this.lbCameraName.Tag = "LB_CAMERA_NAME";
            this.lbCameraName.Text = "Camera Name:";
            // 
            // lbTitleVideo
            // 
            this.lbTitleVideo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitleVideo.ForeColor = System.Drawing.Color.White;
            this.lbTitleVideo.Location = new System.Drawing.Point(9, 14);
            this.lbTitleVideo.Name = "lbTitleVideo";
            this.lbTitleVideo.Size = new System.Drawing.Size(299, 20);
            this.lbTitleVideo.TabIndex = 79;
            this.lbTitleVideo.Tag = "LB_VIDEO_CONFIG_TITLE";
            this.lbTitleVideo.Text = "Video Configuration";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntro.ForeColor = System.Drawing.Color.White;
            this.lbIntro.Location = new System.Drawing.Point(34, 55);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(428, 20);
            this.lbIntro.TabIndex = 78;
            this.lbIntro.Tag = "LB_CAMERA_CONFIG_INTRO";
            this.lbIntro.Text = "Please configure every camera below:";
            // 
            // cameraSelector1
            // 
            this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraSelector1.Location = new System.Drawing.Point(37, 80);
            this.cameraSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraSelector1.Name = "cameraSelector1";
            this.cameraSelector1.Size = new System.Drawing.Size(619, 39);
            this.cameraSelector1.TabIndex = 0;
            this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
            // 
            // lbLicenseType
            // 
            this.lbLicenseType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbLicenseType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLicenseType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLicenseType.ForeColor = System.Drawing.Color.White;
            this.lbLicenseType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLicenseType.Highlighted = false;
            this.lbLicenseType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLicenseType.HotTracked = false;
            this.lbLicenseType.Location = new System.Drawing.Point(-3, 63);
            this.lbLicenseType.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicenseType.Name = "lbLicenseType";
            this.lbLicenseType.Size = new System.Drawing.Size(121, 22);
            this.lbLicenseType.TabIndex = 85;
            this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
            this.lbLicenseType.Text = "License Type:";
            // 
            // tbCameraName
            // 
            this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbCameraName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCameraName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.tbCameraName.Location = new System.Drawing.Point(125, 0);
            this.tbCameraName.Margin = new System.Windows.Forms.Padding(6);
            this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbCameraName.MaxLength = 254;
            this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbCameraName.Name = "tbCameraName";
            this.tbCameraName.Padding = new System.Windows.Forms.Padding(6);
            this.tbCameraName.PasswordChar = '\0';
            this.tbCameraName.ReadOnly = false;
            this.tbCameraName.Size = new System.Drawing.Size(217, 23);
            this.tbCameraName.TabIndex = 0;
            this.tbCameraName.Text = "Camera";
            this.tbCameraName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbBrand
            // 
            this.lbBrand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbBrand.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbBrand.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrand.ForeColor = System.Drawing.Color.White;
            this.lbBrand.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbBrand.Highlighted = false;
            this.lbBrand.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbBrand.HotTracked = false;
            this.lbBrand.Location = new System.Drawing.Point(-3, 3);
            this.lbBrand.Margin = new System.Windows.Forms.Padding(4);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(121, 22);
            this.lbBrand.TabIndex = 89;
            this.lbBrand.Tag = "LB_CAMERA_BRAND";
            this.lbBrand.Text = "Camera Brand:";
            // 
            // panelCamera
            // 
            this.panelCamera.Controls.Add(this.tbCameraName);
            this.panelCamera.Controls.Add(this.lbCameraName);
            this.panelCamera.Controls.Add(this.lbCameraType);
            this.panelCamera.Controls.Add(this.comboCameraType);
            this.panelCamera.Controls.Add(this.DualComboTrackingType);
            this.panelCamera.Controls.Add(this.lbLicenseType);
            this.panelCamera.Location = new System.Drawing.Point(37, 128);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(348, 91);
            this.panelCamera.TabIndex = 1;
            // 
            // DualComboTrackingType
            // 
            this.DualComboTrackingType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DualComboTrackingType.Location = new System.Drawing.Point(125, 60);
            this.DualComboTrackingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DualComboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DualComboTrackingType.Name = "DualComboTrackingType";
            this.DualComboTrackingType.SelectedIndexCur = -1;
            this.DualComboTrackingType.Size = new System.Drawing.Size(217, 24);
            this.DualComboTrackingType.TabIndex = 2;
            this.DualComboTrackingType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.DualComboTrackingType_SelectedIndexChanged);
            // 
            // panelProtocol
            // 
            this.panelProtocol.Controls.Add(this.comboPtzMode);
            this.panelProtocol.Controls.Add(this.lbPtzMode);
            this.panelProtocol.Controls.Add(this.lbProtocol);
            this.panelProtocol.Controls.Add(this.lbModel);
            this.panelProtocol.Controls.Add(this.lbBrand);
            this.panelProtocol.Controls.Add(this.protocolSelector1);
            this.panelProtocol.Location = new System.Drawing.Point(421, 126);
            this.panelProtocol.Name = "panelProtocol";
            this.panelProtocol.Size = new System.Drawing.Size(348, 117);
            this.panelProtocol.TabIndex = 2;
            // 
            // comboPtzMode
            // 
            this.comboPtzMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPtzMode.Location = new System.Drawing.Point(125, 90);
            this.comboPtzMode.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtzMode.Name = "comboPtzMode";
            this.comboPtzMode.Size = new System.Drawing.Size(217, 24);
            this.comboPtzMode.TabIndex = 1;
            this.comboPtzMode.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPtzMode_SelectedIndexChanged);
            // 
            // lbPtzMode
            // 
            this.lbPtzMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPtzMode.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPtzMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzMode.ForeColor = System.Drawing.Color.White;
            this.lbPtzMode.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPtzMode.Highlighted = false;
            this.lbPtzMode.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPtzMode.HotTracked = false;
            this.lbPtzMode.Location = new System.Drawing.Point(-3, 93);
            this.lbPtzMode.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtzMode.Name = "lbPtzMode";
            this.lbPtzMode.Size = new System.Drawing.Size(121, 22);
            this.lbPtzMode.TabIndex = 95;
            this.lbPtzMode.Tag = "LB_PTZ_MODE";
            this.lbPtzMode.Text = "PTZ Mode:";
            // 
            // lbProtocol
            // 
            this.lbProtocol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbProtocol.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbProtocol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProtocol.ForeColor = System.Drawing.Color.White;
            this.lbProtocol.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbProtocol.Highlighted = false;
            this.lbProtocol.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbProtocol.HotTracked = false;
            this.lbProtocol.Location = new System.Drawing.Point(-3, 63);
            this.lbProtocol.Margin = new System.Windows.Forms.Padding(4);
            this.lbProtocol.Name = "lbProtocol";
            this.lbProtocol.Size = new System.Drawing.Size(121, 22);
            this.lbProtocol.TabIndex = 94;
            this.lbProtocol.Tag = "LB_PROTOCOL";
            this.lbProtocol.Text = "Protocol:";
            // 
            // lbModel
            // 
            this.lbModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbModel.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbModel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel.ForeColor = System.Drawing.Color.White;
            this.lbModel.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbModel.Highlighted = false;
            this.lbModel.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbModel.HotTracked = false;
            this.lbModel.Location = new System.Drawing.Point(-3, 33);
            this.lbModel.Margin = new System.Windows.Forms.Padding(4);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(121, 22);
            this.lbModel.TabIndex = 93;
            this.lbModel.Tag = "LB_CAM_MODEL";
            this.lbModel.Text = "Cam Model:";
            // 
            // protocolSelector1
            // 
            this.protocolSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protocolSelector1.Location = new System.Drawing.Point(125, 0);
            this.protocolSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.protocolSelector1.Name = "protocolSelector1";
            this.protocolSelector1.Size = new System.Drawing.Size(217, 88);
            this.protocolSelector1.TabIndex = 0;
            this.protocolSelector1.SelectionChanged += new System.EventHandler(this.protocolSelector1_SelectionChanged);
            // 
            // lbTitlePtz
            // 
            this.lbTitlePtz.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitlePtz.ForeColor = System.Drawing.Color.White;
            this.lbTitlePtz.Location = new System.Drawing.Point(457, 14);
            this.lbTitlePtz.Name = "lbTitlePtz";
            this.lbTitlePtz.Size = new System.Drawing.Size(299, 20);
            this.lbTitlePtz.TabIndex = 95;
            this.lbTitlePtz.Tag = "LB_PTZ_CONFIG_TITLE";
            this.lbTitlePtz.Text = "PTZ Configuration";
            // 
            // panelNoPtz
            // 
            this.panelNoPtz.Controls.Add(this.lbNoPtz);
            this.panelNoPtz.Location = new System.Drawing.Point(47, 413);
            this.panelNoPtz.Name = "panelNoPtz";
            this.panelNoPtz.Size = new System.Drawing.Size(316, 100);
            this.panelNoPtz.TabIndex = 96;
            // 
            // lbNoPtz
            // 
            this.lbNoPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoPtz.ForeColor = System.Drawing.Color.White;
            this.lbNoPtz.Location = new System.Drawing.Point(0, 3);
            this.lbNoPtz.Name = "lbNoPtz";
            this.lbNoPtz.Size = new System.Drawing.Size(305, 60);
            this.lbNoPtz.TabIndex = 79;
            this.lbNoPtz.Tag = "LB_NOT_PTZ";
            this.lbNoPtz.Text = "This is not a PTZ camera. Please select a PTZ camera to configure.";
            // 
            // commSelector1
            // 
            this.commSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.commSelector1.BaudRate = 4;
            this.commSelector1.CameraID = 1;
            this.commSelector1.ConnectionType = 0;
            this.commSelector1.DataBits = 3;
            this.commSelector1.FlowControl = 2;
            this.commSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commSelector1.Location = new System.Drawing.Point(37, 250);
            this.commSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.commSelector1.Name = "commSelector1";
            this.commSelector1.NetworkAddress = "192.168.1.25";
            this.commSelector1.NetworkDataPort = 4000;
            this.commSelector1.NetworkPassword = "root";
            this.commSelector1.NetworkPort = 80;
            this.commSelector1.NetworkUsername = "root";
            this.commSelector1.Parity = 2;
            this.commSelector1.Port = 0;
            this.commSelector1.Size = new System.Drawing.Size(751, 263);
            this.commSelector1.StopBits = 0;
            this.commSelector1.TabIndex = 3;
            this.commSelector1.VideoServerID = 1;
            this.commSelector1.CommSettingsChanged += new System.EventHandler(this.commSelector1_CommSettingsChanged);
            this.commSelector1.CaptureTypeChanged += new System.EventHandler(this.commSelector1_CaptureTypeChanged);
            this.commSelector1.ButtonConnectCamera += new System.EventHandler(this.commSelector1_ButtonConnectCamera);
            this.commSelector1.VideoSourceChanged += new System.EventHandler(this.commSelector1_VideoSourceChanged);
            // 
            // WizardPanelCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelProtocol);
            this.Controls.Add(this.panelNoPtz);
            this.Controls.Add(this.lbTitlePtz);
            this.Controls.Add(this.panelCamera);
            this.Controls.Add(this.commSelector1);
            this.Controls.Add(this.cameraSelector1);
            this.Controls.Add(this.lbTitleVideo);
            this.Controls.Add(this.lbIntro);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WizardPanelCamera";
            this.Size = new System.Drawing.Size(824, 557);
            this.Load += new System.EventHandler(this.WizardPanelCamera_Load);
            this.panelCamera.ResumeLayout(false);
            this.panelProtocol.ResumeLayout(false);
            this.panelNoPtz.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstComboBoxV02 comboCameraType;
        private GalraRo.VstLabelV02 lbCameraType;
        private GalraRo.VstLabelV02 lbCameraName;
        private System.Windows.Forms.Label lbTitleVideo;
        private System.Windows.Forms.Label lbIntro;
        private GalraRo.CameraSelector cameraSelector1;
        private GalraRo.VstLabelV02 lbLicenseType;
        private GalraRo.VstTextBoxV01 tbCameraName;
        private VstDualComboBox DualComboTrackingType;
        private GalraRo.VstLabelV02 lbBrand;
        private CommSelector commSelector1;
        private ProtocolSelector protocolSelector1;
        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.Panel panelProtocol;
        private GalraRo.VstLabelV02 lbModel;
        private GalraRo.VstLabelV02 lbProtocol;
        private ComboPtzMode comboPtzMode;
        private GalraRo.VstLabelV02 lbPtzMode;
        private System.Windows.Forms.Label lbTitlePtz;
        private System.Windows.Forms.Panel panelNoPtz;
        private System.Windows.Forms.Label lbNoPtz;
    }
}

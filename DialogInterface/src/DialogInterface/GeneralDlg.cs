/*
 * Hosts a camera settings page made of a camera selector header, camera type and tracking type
 * choices, a brand/model/protocol picker, a communication panel and auto-reset controls, with
 * Accept and Cancel buttons. Load fills every list with default entries, and LoadOemSkin can later
 * swap their captions for strings from an INI file. The host reads and writes each setting through
 * get/set members, most of which forward straight to commSelector1, protocolSelector1 or
 * configCameraSelector1 without keeping a local copy. A change of camera type or protocol runs
 * ApplyCameraTypeChanged or ApplyProtocolSelectionChanged and then EnableAutoResetFields, so
 * enabled states and PTZ modes follow the current selection. Events from child controls are raised
 * again as this control's own events.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolreNor;
using GalraRo;

namespace DialogInterface
{
	public class GeneralDlg : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns the labels that receive it in InitializeComponent, so disposing it in Dispose
		/// releases them too.
		/// </summary>
		private System.ComponentModel.Container	components = null;

		/// <summary>
		/// The container is released only on an explicit dispose (disposing true); the base class
		/// handles the rest in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer Fields

		private ConfigCameraSelector configCameraSelector1;

		private GalraRo.VstGroupBoxV01 groupCamera;

		private GalraRo.VstLabelV02 lbLicenseType;
		private GalraRo.VstComboBoxV02 comboCameraType;
		private GalraRo.VstLabelV02 lbCameraType;

		private GalraRo.VstTextBoxV01 tbCameraName;
		private GalraRo.VstLabelV02 lbCameraName;

		private ProtocolSelector protocolSelector1;
		
		private GalraRo.VstLabelV02 lbProtocol;
		private GalraRo.VstLabelV02 lbCamModel;
		private GalraRo.VstLabelV02 lbBrand;
		private GalraRo.VstLabelV02 lbPtzMode;
		
		private GalraRo.VstGroupBoxV01 groupCameraCommunication;
		private CommSelector commSelector1;

		private GalraRo.VstGroupBoxV01 groupCameraReset;
		private GalraRo.VstComboBoxV02 comboDailyAutoReset;
		private GalraRo.VstRadioButtonV01 radioEveryday;
		private GalraRo.VstCheckBoxV01 CheckBoxAutoReset;
		private GalraRo.VstComboBoxV02 comboTimeAutoReset;
		private GalraRo.VstRadioButtonV01 radioAtEvery;

		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		private GalraRo.VstDualComboBox DualComboTrackingType;

		/// <summary>
		/// Unit suffixes appended to the comboTimeAutoReset entries; LoadOemSkin replaces them
		/// before it rebuilds that list.
		/// </summary>
		private string m_sLabelHours = "Hours";
		private string m_sLabelDays = "Days";
		/// <summary>
		/// Caption reader that LoadOemSkin points at Captions\General.ini under the skin folder;
		/// every Read call passes a default used when a key is absent.
		/// </summary>
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		/// <summary>
		/// Used only as a group box ForeColor to show whether the communication and reset groups
		/// apply.
		/// </summary>
		private System.Drawing.Color m_oEnabledColor = System.Drawing.Color.White;
		/// <summary>
		/// Same RGB (172,168,153) as the labels' DisabledForeColor, so a disabled group header
		/// matches the disabled labels.
		/// </summary>
		private System.Drawing.Color m_oDisabledColor = System.Drawing.Color.FromArgb(172,168,153);
		private ComboPtzMode comboPtzMode;


		#endregion
		/// <summary>
		/// Builds and wires all child controls. Both auto-reset radio buttons start with Checked
		/// true, and their CheckedChanged handlers clear the other one, so the pair behaves as
		/// exclusive after the first change.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupCamera = new GalraRo.VstGroupBoxV01();
            this.DualComboTrackingType = new VstDualComboBox();
            this.comboPtzMode = new DialogInterface.ComboPtzMode();
            this.protocolSelector1 = new DialogInterface.ProtocolSelector();
            this.tbCameraName = new GalraRo.VstTextBoxV01();
            this.lbPtzMode = new GalraRo.VstLabelV02(this.components);
            this.lbProtocol = new GalraRo.VstLabelV02(this.components);
            this.lbCamModel = new GalraRo.VstLabelV02(this.components);
            this.lbBrand = new GalraRo.VstLabelV02(this.components);
            this.comboCameraType = new GalraRo.VstComboBoxV02();
            this.lbCameraType = new GalraRo.VstLabelV02(this.components);
            this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
            this.lbCameraName = new GalraRo.VstLabelV02(this.components);
            this.groupCameraCommunication = new GalraRo.VstGroupBoxV01();
            this.commSelector1 = new DialogInterface.CommSelector();
            this.groupCameraReset = new GalraRo.VstGroupBoxV01();
            this.comboTimeAutoReset = new GalraRo.VstComboBoxV02();
            this.radioAtEvery = new GalraRo.VstRadioButtonV01();
            this.comboDailyAutoReset = new GalraRo.VstComboBoxV02();
            this.radioEveryday = new GalraRo.VstRadioButtonV01();
            this.CheckBoxAutoReset = new GalraRo.VstCheckBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV02();
            this.BtnCancel = new GalraRo.VstButtonV02();
            this.configCameraSelector1 = new ConfigCameraSelector();
            this.groupCamera.SuspendLayout();
            this.groupCameraCommunication.SuspendLayout();
            this.groupCameraReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCamera
            // 
            this.groupCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupCamera.CheckBoxMode = false;
            this.groupCamera.Checked = false;
            this.groupCamera.Controls.Add(this.DualComboTrackingType);
            this.groupCamera.Controls.Add(this.comboPtzMode);
            this.groupCamera.Controls.Add(this.protocolSelector1);
            this.groupCamera.Controls.Add(this.tbCameraName);
            this.groupCamera.Controls.Add(this.lbPtzMode);
            this.groupCamera.Controls.Add(this.lbProtocol);
            this.groupCamera.Controls.Add(this.lbCamModel);
            this.groupCamera.Controls.Add(this.lbBrand);
            this.groupCamera.Controls.Add(this.comboCameraType);
            this.groupCamera.Controls.Add(this.lbCameraType);
            this.groupCamera.Controls.Add(this.lbLicenseType);
            this.groupCamera.Controls.Add(this.lbCameraName);
            this.groupCamera.ForeColor = System.Drawing.Color.White;
            this.groupCamera.Location = new System.Drawing.Point(15, 103);
            this.groupCamera.Name = "groupCamera";
            this.groupCamera.RadioButtonMode = false;
            this.groupCamera.Size = new System.Drawing.Size(782, 170);
            this.groupCamera.TabIndex = 0;
            this.groupCamera.TabStop = false;
            this.groupCamera.Tag = "LB_CAMERA";
            this.groupCamera.Text = "Camera";
            this.groupCamera.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // DualComboTrackingType
            // 
            this.DualComboTrackingType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DualComboTrackingType.Location = new System.Drawing.Point(131, 65);
            this.DualComboTrackingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DualComboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DualComboTrackingType.Name = "DualComboTrackingType";
            this.DualComboTrackingType.SelectedIndexCur = -1;
            this.DualComboTrackingType.Size = new System.Drawing.Size(245, 24);
            this.DualComboTrackingType.TabIndex = 1;
            this.DualComboTrackingType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.DualComboTrackingType_SelectedIndexChanged);
            // 
            // comboPtzMode
            // 
            this.comboPtzMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPtzMode.Location = new System.Drawing.Point(515, 125);
            this.comboPtzMode.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtzMode.Name = "comboPtzMode";
            this.comboPtzMode.Size = new System.Drawing.Size(245, 24);
            this.comboPtzMode.TabIndex = 4;
            // 
            // protocolSelector1
            // 
            this.protocolSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protocolSelector1.Location = new System.Drawing.Point(515, 35);
            this.protocolSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.protocolSelector1.Name = "protocolSelector1";
            this.protocolSelector1.Size = new System.Drawing.Size(245, 89);
            this.protocolSelector1.TabIndex = 3;
            this.protocolSelector1.SelectionChanged += new System.EventHandler(this.protocolSelector1_SelectionChanged);
            // 
            // tbCameraName
            // 
            this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbCameraName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCameraName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.tbCameraName.Location = new System.Drawing.Point(131, 95);
            this.tbCameraName.Margin = new System.Windows.Forms.Padding(6,6,6,6);
            this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbCameraName.MaxLength = 254;
            this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbCameraName.Name = "tbCameraName";
            this.tbCameraName.Padding = new System.Windows.Forms.Padding(6,6,6,6);
            this.tbCameraName.PasswordChar = '\0';
            this.tbCameraName.ReadOnly = false;
            this.tbCameraName.Size = new System.Drawing.Size(244, 23);
            this.tbCameraName.TabIndex = 2;
            this.tbCameraName.Text = "Camera";
            this.tbCameraName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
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
            this.lbPtzMode.Location = new System.Drawing.Point(410, 128);
            this.lbPtzMode.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtzMode.Name = "lbPtzMode";
            this.lbPtzMode.Size = new System.Drawing.Size(102, 22);
            this.lbPtzMode.TabIndex = 14;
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
            this.lbProtocol.Location = new System.Drawing.Point(410, 98);
            this.lbProtocol.Margin = new System.Windows.Forms.Padding(4);
            this.lbProtocol.Name = "lbProtocol";
            this.lbProtocol.Size = new System.Drawing.Size(102, 22);
            this.lbProtocol.TabIndex = 11;
            this.lbProtocol.Tag = "LB_PROTOCOL";
            this.lbProtocol.Text = "Protocol:";
            // 
            // lbCamModel
            // 
            this.lbCamModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCamModel.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCamModel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCamModel.ForeColor = System.Drawing.Color.White;
            this.lbCamModel.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCamModel.Highlighted = false;
            this.lbCamModel.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCamModel.HotTracked = false;
            this.lbCamModel.Location = new System.Drawing.Point(410, 68);
            this.lbCamModel.Margin = new System.Windows.Forms.Padding(4);
            this.lbCamModel.Name = "lbCamModel";
            this.lbCamModel.Size = new System.Drawing.Size(102, 22);
            this.lbCamModel.TabIndex = 10;
            this.lbCamModel.Tag = "LB_CAM_MODEL";
            this.lbCamModel.Text = "Cam Model:";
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
            this.lbBrand.Location = new System.Drawing.Point(410, 38);
            this.lbBrand.Margin = new System.Windows.Forms.Padding(4);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(102, 22);
            this.lbBrand.TabIndex = 9;
            this.lbBrand.Tag = "LB_BRAND";
            this.lbBrand.Text = "Brand:";
            // 
            // comboCameraType
            // 
            this.comboCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboCameraType.CheckBoxMode = false;
            this.comboCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCameraType.ForeColor = System.Drawing.Color.White;
            this.comboCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboCameraType.Highlighted = false;
            this.comboCameraType.ImageList = null;
            this.comboCameraType.Location = new System.Drawing.Point(131, 35);
            this.comboCameraType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboCameraType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboCameraType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboCameraType.Name = "comboCameraType";
            this.comboCameraType.NoneString = "None";
            this.comboCameraType.SelectedIndex = -1;
            this.comboCameraType.Size = new System.Drawing.Size(245, 24);
            this.comboCameraType.TabIndex = 0;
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
            this.lbCameraType.Location = new System.Drawing.Point(19, 38);
            this.lbCameraType.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraType.Name = "lbCameraType";
            this.lbCameraType.Size = new System.Drawing.Size(110, 22);
            this.lbCameraType.TabIndex = 2;
            this.lbCameraType.Tag = "LB_CAMERA_TYPE";
            this.lbCameraType.Text = "Camera Type:";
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
            this.lbLicenseType.Location = new System.Drawing.Point(19, 68);
            this.lbLicenseType.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicenseType.Name = "lbLicenseType";
            this.lbLicenseType.Size = new System.Drawing.Size(110, 22);
            this.lbLicenseType.TabIndex = 4;
            this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
            this.lbLicenseType.Text = "License Type:";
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
            this.lbCameraName.Location = new System.Drawing.Point(19, 98);
            this.lbCameraName.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraName.Name = "lbCameraName";
            this.lbCameraName.Size = new System.Drawing.Size(110, 22);
            this.lbCameraName.TabIndex = 7;
            this.lbCameraName.Tag = "LB_CAMERA_NAME";
            this.lbCameraName.Text = "Camera Name:";
            // 
            // groupCameraCommunication
            // 
            this.groupCameraCommunication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupCameraCommunication.CheckBoxMode = false;
            this.groupCameraCommunication.Checked = false;
            this.groupCameraCommunication.Controls.Add(this.commSelector1);
            this.groupCameraCommunication.ForeColor = System.Drawing.Color.White;
            this.groupCameraCommunication.Location = new System.Drawing.Point(15, 278);
            this.groupCameraCommunication.Name = "groupCameraCommunication";
            this.groupCameraCommunication.RadioButtonMode = false;
            this.groupCameraCommunication.Size = new System.Drawing.Size(782, 199);
            this.groupCameraCommunication.TabIndex = 1;
            this.groupCameraCommunication.TabStop = false;
            this.groupCameraCommunication.Tag = "LB_CAMERA_COMMUNICATION";
            this.groupCameraCommunication.Text = "Camera Communication";
            this.groupCameraCommunication.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.commSelector1.Location = new System.Drawing.Point(22, 35);
            this.commSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.commSelector1.Name = "commSelector1";
            this.commSelector1.NetworkAddress = "192.168.1.25";
            this.commSelector1.NetworkDataPort = 4000;
            this.commSelector1.NetworkPassword = "root";
            this.commSelector1.NetworkPort = 80;
            this.commSelector1.NetworkUsername = "root";
            this.commSelector1.Parity = 2;
            this.commSelector1.Port = 0;
            this.commSelector1.Size = new System.Drawing.Size(751, 157);
            this.commSelector1.StopBits = 0;
            this.commSelector1.TabIndex = 6;
            this.commSelector1.VideoServerID = 1;
            this.commSelector1.ButtonAdjust += new System.EventHandler(this.commSelector1_ButtonAdjust);
            this.commSelector1.CaptureTypeChanged += new System.EventHandler(this.commSelector1_CaptureTypeChanged);
            this.commSelector1.ButtonConnectCamera += new System.EventHandler(this.commSelector1_ButtonConnectCamera);
            this.commSelector1.VideoSourceChanged += new System.EventHandler(this.commSelector1_VideoSourceChanged);
            // 
            // groupCameraReset
            // 
            this.groupCameraReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupCameraReset.CheckBoxMode = false;
            this.groupCameraReset.Checked = false;
            this.groupCameraReset.Controls.Add(this.comboTimeAutoReset);
            this.groupCameraReset.Controls.Add(this.radioAtEvery);
            this.groupCameraReset.Controls.Add(this.comboDailyAutoReset);
            this.groupCameraReset.Controls.Add(this.radioEveryday);
            this.groupCameraReset.Controls.Add(this.CheckBoxAutoReset);
            this.groupCameraReset.ForeColor = System.Drawing.Color.White;
            this.groupCameraReset.Location = new System.Drawing.Point(15, 482);
            this.groupCameraReset.Name = "groupCameraReset";
            this.groupCameraReset.RadioButtonMode = false;
            this.groupCameraReset.Size = new System.Drawing.Size(296, 134);
            this.groupCameraReset.TabIndex = 2;
            this.groupCameraReset.TabStop = false;
            this.groupCameraReset.Tag = "LB_CAMERA_RESET";
            this.groupCameraReset.Text = "Camera Reset";
            this.groupCameraReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // comboTimeAutoReset
            // 
            this.comboTimeAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboTimeAutoReset.CheckBoxMode = false;
            this.comboTimeAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTimeAutoReset.ForeColor = System.Drawing.Color.White;
            this.comboTimeAutoReset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboTimeAutoReset.Highlighted = false;
            this.comboTimeAutoReset.ImageList = null;
            this.comboTimeAutoReset.Location = new System.Drawing.Point(171, 96);
            this.comboTimeAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTimeAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTimeAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTimeAutoReset.Name = "comboTimeAutoReset";
            this.comboTimeAutoReset.NoneString = "None";
            this.comboTimeAutoReset.SelectedIndex = -1;
            this.comboTimeAutoReset.Size = new System.Drawing.Size(102, 24);
            this.comboTimeAutoReset.TabIndex = 8;
            this.comboTimeAutoReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // radioAtEvery
            // 
            this.radioAtEvery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.radioAtEvery.Checked = true;
            this.radioAtEvery.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAtEvery.Location = new System.Drawing.Point(48, 97);
            this.radioAtEvery.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAtEvery.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAtEvery.Name = "radioAtEvery";
            this.radioAtEvery.Size = new System.Drawing.Size(117, 22);
            this.radioAtEvery.TabIndex = 7;
            this.radioAtEvery.Tag = "BTN_RADIO_AT_EVERY";
            this.radioAtEvery.Text = "At Every";
            this.radioAtEvery.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAtEvery_CheckedChanged);
            // 
            // comboDailyAutoReset
            // 
            this.comboDailyAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboDailyAutoReset.CheckBoxMode = false;
            this.comboDailyAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDailyAutoReset.ForeColor = System.Drawing.Color.White;
            this.comboDailyAutoReset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboDailyAutoReset.Highlighted = false;
            this.comboDailyAutoReset.ImageList = null;
            this.comboDailyAutoReset.Location = new System.Drawing.Point(171, 66);
            this.comboDailyAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDailyAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDailyAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDailyAutoReset.Name = "comboDailyAutoReset";
            this.comboDailyAutoReset.NoneString = "None";
            this.comboDailyAutoReset.SelectedIndex = -1;
            this.comboDailyAutoReset.Size = new System.Drawing.Size(102, 24);
            this.comboDailyAutoReset.TabIndex = 6;
            this.comboDailyAutoReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // radioEveryday
            // 
            this.radioEveryday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.radioEveryday.Checked = true;
            this.radioEveryday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioEveryday.Location = new System.Drawing.Point(48, 67);
            this.radioEveryday.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioEveryday.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioEveryday.Name = "radioEveryday";
            this.radioEveryday.Size = new System.Drawing.Size(117, 22);
            this.radioEveryday.TabIndex = 1;
            this.radioEveryday.Tag = "BTN_RADIO_EVERY_DAY";
            this.radioEveryday.Text = "Every Day At";
            this.radioEveryday.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioEveryday_CheckedChanged);
            // 
            // CheckBoxAutoReset
            // 
            this.CheckBoxAutoReset.Alignment = GalraRo.VstCheckBoxV01.CheckBoxAlignment.TopLeft;
            this.CheckBoxAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.CheckBoxAutoReset.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckBoxAutoReset.Checked = true;
            this.CheckBoxAutoReset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxAutoReset.Highlighted = false;
            this.CheckBoxAutoReset.Location = new System.Drawing.Point(22, 38);
            this.CheckBoxAutoReset.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckBoxAutoReset.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckBoxAutoReset.Name = "CheckBoxAutoReset";
            this.CheckBoxAutoReset.RadioButtonMode = false;
            this.CheckBoxAutoReset.Size = new System.Drawing.Size(255, 22);
            this.CheckBoxAutoReset.TabIndex = 0;
            this.CheckBoxAutoReset.Tag = "BTN_CHECK_AUTO_RESET";
            this.CheckBoxAutoReset.Text = "Auto Reset Camera";
            this.CheckBoxAutoReset.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckBoxAutoReset_CheckedChanged);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(612, 579);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(707, 579);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(797, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 5;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "General";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // GeneralDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupCamera);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupCameraReset);
            this.Controls.Add(this.groupCameraCommunication);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GeneralDlg";
            this.Size = new System.Drawing.Size(802, 628);
            this.Load += new System.EventHandler(this.GeneralDlg_Load);
            this.groupCamera.ResumeLayout(false);
            this.groupCamera.PerformLayout();
            this.groupCameraCommunication.ResumeLayout(false);
            this.groupCameraCommunication.PerformLayout();
            this.groupCameraReset.ResumeLayout(false);
            this.groupCameraReset.PerformLayout();
            this.ResumeLayout(false);

		}

        #region Events To Main Launcher

		/// <summary>
		/// Each On* method below raises its event only when a handler is attached, and always
		/// passes this dialog as sender.
		/// </summary>
		public event EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e)
		{
			if(ButtonAccept != null)
			{
				ButtonAccept(this,e);
			}

		}

		public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if(ButtonCancel != null)
			{
				ButtonCancel(this,e);
			}

		}

		/// <summary>
		/// Carries the SimpleEventArgs from configCameraSelector1 through unchanged, so the host
		/// sees the header's own parameters.
		/// </summary>
		public event GarneNix.SimpleEventHandler ButtonCamera;
		protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
		{
			if(ButtonCamera != null)
			{
				ButtonCamera(this,e);
			}

		}

		/// <summary>
		/// Raised from three places: the camera type combo, a protocol selection change, and
		/// commSelector1's CaptureTypeChanged.
		/// </summary>
		public event EventHandler CaptureTypeChanged;
		protected virtual void OnCaptureTypeChanged(EventArgs e)
		{
			if(CaptureTypeChanged != null)
			{
				CaptureTypeChanged(this,e);
			}

		}

		public event EventHandler ButtonAdjust;
		protected virtual void OnButtonAdjust(EventArgs e)
		{
			if(ButtonAdjust != null)
			{
				ButtonAdjust(this,e);
			}

		}

		public event EventHandler ButtonConnectCamera;
		protected virtual void OnButtonConnectCamera(EventArgs e)
		{
			if(ButtonConnectCamera != null)
			{
				ButtonConnectCamera(this,e);
			}

		}

		public event EventHandler VideoSourceChanged;
		protected virtual void OnVideoSourceChanged(EventArgs e)
		{
			if(VideoSourceChanged != null)
			{
				VideoSourceChanged(this,e);
			}

		}

		#endregion

		public GeneralDlg()
		{
			// Only builds the controls; the lists stay empty until the Load event runs
			// GeneralDlg_Load.
			InitializeComponent();
		}
 

		////
		// GeneralDlg_Load
		////
		private void GeneralDlg_Load(object sender, System.EventArgs e)
		{
			// Puts the communication panel into display mode 0 before any of its lists are filled.
			commSelector1.SetDisplayMode(0);
			
			// Camera types
			comboCameraType.Clear();
			comboCameraType.AddString("None");
			comboCameraType.AddString("PTZ");
			comboCameraType.AddString("Fixed");

			// Cleared first because FillTestProtocolInfos, further down, adds the network video
			// formats.
			ClearVideoFormatNetworkList();

			//tracking type
			DualComboTrackingType.AddString(0, "None");
			// Column 0 holds the choices shown for non-fixed cameras and column 1 those for fixed
			// cameras; ApplyCameraTypeChanged picks the column with SelectCombo.
			DualComboTrackingType.AddString(0, "Recording Camera");
			DualComboTrackingType.AddString(0, "PTZ tracking");
			
			DualComboTrackingType.AddString(1, "None");
			DualComboTrackingType.AddString(1, "Recording Camera");
			DualComboTrackingType.AddString(1, "Fixed Camera Object Recognition");

			// Selects PTZ and runs ApplyCameraTypeChanged and EnableAutoResetFields. This happens
			// before FillTestProtocolInfos, so the reset state is recomputed when a protocol is
			// later selected.
			SetCameraType(1);
			

			///////
			// Local Video Source
			//////
			ClearLocalVideoSourceList();
			AddLocalVideoSource("Provideo 1");
			AddLocalVideoSource("Provideo 2");
			SetLocalVideoSource(1);

			ClearVideoServerList();
			// The brand ids 5 and 2 match the brands that FillTestProtocolInfos adds with
			// bNetworkCam true.
			AddVideoServer("Axis",5);
			AddVideoServer("Panasonic",2);

			FillTestProtocolInfos();

			////
			// Load daily auto reset info
			////
			comboDailyAutoReset.Clear();
			// The 24 entries run in hour order, so index equals hour 0–23; SetAutoResetDailyHour
			// and GetAutoResetDailyHour depend on that.
			comboDailyAutoReset.AddString("12:00 AM");
			comboDailyAutoReset.AddString("01:00 AM");
			comboDailyAutoReset.AddString("02:00 AM");
			comboDailyAutoReset.AddString("03:00 AM");
			comboDailyAutoReset.AddString("04:00 AM");
			comboDailyAutoReset.AddString("05:00 AM");
			comboDailyAutoReset.AddString("06:00 AM");
			comboDailyAutoReset.AddString("07:00 AM");
			comboDailyAutoReset.AddString("08:00 AM");
			comboDailyAutoReset.AddString("09:00 AM");
			comboDailyAutoReset.AddString("10:00 AM");
			comboDailyAutoReset.AddString("11:00 AM");
			comboDailyAutoReset.AddString("12:00 PM");
			comboDailyAutoReset.AddString("01:00 PM");
			comboDailyAutoReset.AddString("02:00 PM");
			comboDailyAutoReset.AddString("03:00 PM");
			comboDailyAutoReset.AddString("04:00 PM");
			comboDailyAutoReset.AddString("05:00 PM");
			comboDailyAutoReset.AddString("06:00 PM");
			comboDailyAutoReset.AddString("07:00 PM");
			comboDailyAutoReset.AddString("08:00 PM");
			comboDailyAutoReset.AddString("09:00 PM");
			comboDailyAutoReset.AddString("10:00 PM");
			comboDailyAutoReset.AddString("11:00 PM");
			// Index 2 is "02:00 AM"; the same value is applied again by SetAutoResetDailyHour(2)
			// below.
			comboDailyAutoReset.SelectedIndex = 2;

			FillComboTimeAutoReset();
			// 24 hours
			comboTimeAutoReset.SelectedIndex = 2;


			// Run last so the enabled state follows the final values: auto reset unchecked, daily
			// mode, 2 AM, every 24 hours (index 2).
			SetAutoResetCheck(false);
			SetAutoResetMode(0);
			SetAutoResetDailyHour(2);
			SetAutoResetEveryHour(24);
		}

		/// <summary>
		/// Entry order must match the index tables in SetAutoResetEveryHour and
		/// GetAutoResetEveryHour: for example, index 3 "02 Days" is 48 hours and index 9 "14 Days"
		/// is 336 hours.
		/// </summary>
		private void FillComboTimeAutoReset()
		{
			comboTimeAutoReset.Clear();
			comboTimeAutoReset.AddString("06 "+m_sLabelHours);
			comboTimeAutoReset.AddString("12 "+m_sLabelHours);
			comboTimeAutoReset.AddString("24 "+m_sLabelHours);
			comboTimeAutoReset.AddString("02 "+m_sLabelDays);
			comboTimeAutoReset.AddString("03 "+m_sLabelDays);
			comboTimeAutoReset.AddString("04 "+m_sLabelDays);
			comboTimeAutoReset.AddString("05 "+m_sLabelDays);
			comboTimeAutoReset.AddString("06 "+m_sLabelDays);
			comboTimeAutoReset.AddString("07 "+m_sLabelDays);
			comboTimeAutoReset.AddString("14 "+m_sLabelDays);
		}


		private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			// Forwards the header's camera button to the host.
			OnButtonCamera(e);
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Accept and Cancel only notify the host; this control stores and checks nothing
			// itself.
			OnButtonAccept(e);
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(e);
		}

		public int GetHeaderVideoWnd()
		{	
			// Returns the header's video window handle as an int for the host to draw into.
			return configCameraSelector1.GetVideoWnd().ToInt32();
		}

		////
		// ShowMessageBox
		// Functions to get rid of C++ interface label dependency
		////
		public bool ShowMessageBox(string Title, string Description, long Icon)
		{
			// The long icon code is cast to int before it is passed on; the dialog is the modal
			// owner.
			return GalraRo.MsgBox.ShowModal(Title, Description, (int) Icon, this);
		}


		////
		// LoadOemSkin
		////
		public void LoadOemSkin(string oPath)
		{			

			// All captions below are replaced only when the INI file path is accepted; otherwise
			// the current texts stay.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini") == true)
			{
				// The whole Controls collection is handed over, and the only per-control keys
				// shown are the Tag strings set in InitializeComponent, such as LB_CAMERA.
				m_oIniFile.LoadOemStringsFromTag(Controls);
				comboPtzMode.LoadOemSkin(oPath);
				commSelector1.LoadOemSkin(oPath);

				// Camera types
				comboCameraType.Clear();
				// Rebuilt in the same None/PTZ/Fixed order so that index values 0, 1 and 2 keep
				// their meaning.
				comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_NONE", "None"));
				comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_PTZ", "PTZ"));
				comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_FIXED", "Fixed"));
				// Resets the selection to PTZ instead of restoring the earlier index.
				comboCameraType.SelectedIndex = 1;
				
				
				//tracking type
				DualComboTrackingType.Clear(0);
				DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None"));
				DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License"));
				DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ", "PTZ Tracking"));
				
				DualComboTrackingType.Clear(1);
				DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None"));
				DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License"));
				DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED", "Fixed Object Recognition"));

				// Magic for the auto reset controls
				m_sLabelHours = m_oIniFile.Read("LABELS", "LB_HOURS", "Hours");
				m_sLabelDays = m_oIniFile.Read("LABELS", "LB_DAYS", "Days");
				// Keeps the time selection across the refill, because FillComboTimeAutoReset
				// clears the list. For example, a saved 5 stays 5, and a saved -1 becomes 2 (24
				// hours).
				int nSave = comboTimeAutoReset.SelectedIndex;
				FillComboTimeAutoReset();
				if (nSave < 0) 
				{
					nSave = 2;
				}
				comboTimeAutoReset.SelectedIndex = nSave;
			}
		}
		
		/// <summary>
		/// Camera selection, count, locking and per-camera type are all held by the header control.
		/// </summary>
		public void SelectCamera(int nIndex)
		{
			configCameraSelector1.SelectCamera(nIndex);
		}
		public int CameraCount
		{
			get
			{
				return configCameraSelector1.CameraCount;
			}
			set
			{
				configCameraSelector1.CameraCount = value;
			}
		}

		public void LockCamera(int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex,bLocked);
		}

		public void SetCameraType(int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}

		/// <summary>
		/// Reapplies the type, then recomputes the reset fields, because they depend on the type
		/// being PTZ, then notifies the host.
		/// </summary>
		private void comboCameraType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			ApplyCameraTypeChanged();
			EnableAutoResetFields();

			OnCaptureTypeChanged(e);

		}

		/// <summary>
		/// Keeps both columns on the same row. nParam1 is the column that changed and nParam2 the
		/// new row.
		/// </summary>
		private void DualComboTrackingType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			int	nColumn = (int)e.nParam1;
			int	nRow	= (int)e.nParam2;

			if(nColumn == 0)
			{
				// A pick in column 0 copies the row to column 1 as is.
				DualComboTrackingType.SetSelectedItem(1, nRow);
				return;
			}
			else
			{
				// Rows from column 1 are clamped to 2 before being copied; for example, row 3 in
				// column 1 selects row 2 in column 0.
				if (nRow > 2)
				{
					nRow = 2;
				}

				DualComboTrackingType.SetSelectedItem(0, nRow);
			}
		}

		private void commSelector1_ButtonAdjust(object sender, System.EventArgs e)
		{
			OnButtonAdjust(e);
		}

		private void commSelector1_ButtonConnectCamera(object sender, EventArgs e)
		{
			OnButtonConnectCamera(e);
		}

		private void commSelector1_CaptureTypeChanged(object sender, System.EventArgs e)
		{
			OnCaptureTypeChanged(e);
		}

		private void commSelector1_VideoSourceChanged(object sender, EventArgs e)
		{
			OnVideoSourceChanged(e);
		}

		#region AUTO RESET CHECK BOXES
		
		/// <summary>
		/// Clearing the other button is what makes the two radio buttons exclusive.
		/// </summary>
		private void radioEveryday_CheckedChanged(object sender, System.EventArgs e)
		{
			
			radioAtEvery.Checked = false;
		}

		private void radioAtEvery_CheckedChanged(object sender, System.EventArgs e)
		{
			
			radioEveryday.Checked = false;
		}

		#endregion

        #region "CommSelector properties"
		/// <summary>
		/// Every serial and ID property here only forwards to commSelector1, so values live in that
		/// control.
		/// </summary>
		public int CameraID
		{
			get{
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
		public int DataBits
		{
			get
			{
				return commSelector1.DataBits;
			}
			set
			{
				commSelector1.DataBits = value;
			}
		}
		public int Parity
		{
			get
			{
				return commSelector1.Parity;
			}
			set
			{
				commSelector1.Parity = value;
			}
		}
		public int StopBits
		{
			get
			{
				return commSelector1.StopBits;
			}
			set
			{
				commSelector1.StopBits = value;
			}
		}
		public int FlowControl
		{
			get
			{
				return commSelector1.FlowControl;
			}
			set
			{
				commSelector1.FlowControl = value;
			}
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

        public void AddVideoFormatNetwork(int nBrandId,string sName)
        {
            // Each network format is stored against a brand id, for example "MJPEG" under brands 2
            // and 5.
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

        /// <summary>
        /// PTZ mode values are defined by comboPtzMode; ApplyProtocolSelectionChanged refills its
        /// choices through FillPtzModes.
        /// </summary>
        public void SetPtzMode(int nMode)
        {
            comboPtzMode.SetMode(nMode);
        }

        public int GetPtzModeEx()
        {

            return comboPtzMode.GetMode();
        }

        #endregion
        
        #region"get and set types"
        /// <summary>
        ///  This is go be able to retrieve information from the dialog arrays.
        /// </summary>

        public int GetCameraType()
		{
			// Returns 0 None, 1 PTZ or 2 Fixed, in the order the combo was filled, or -1 when
			// nothing is selected.
			return comboCameraType.SelectedIndex;
		}


		////
		// SetCameraType
		// comboCameraType
		//		0 = None
		//		1 = PTZ
		//		2 = Fixed
		////
		public void SetCameraType(int nIndex)
		{
            // Also runs the enable logic, which assigning SelectedIndex on its own may not do.
            comboCameraType.SelectedIndex = nIndex;
            ApplyCameraTypeChanged();
            EnableAutoResetFields();
		}

		public int GetTrackingType()
		{
			// Reads the row from column 1 only, which the selection handler keeps equal to column
			// 0.
			int nRet = DualComboTrackingType.GetSelectedItem(1);
			int nCombo1 = comboCameraType.SelectedIndex;
			// Row 2 under a PTZ camera is reported as 3; for example, PTZ with row 2 gives 3, and
			// Fixed with row 2 gives 2.
			if ((nCombo1 == 1) && (nRet == 2))
			{
				// PTZ fixed
				nRet = 3;
			}
			return nRet;
		}


		public void SetTrackingType(int nIndex)
		{
            // Sets the same row in both columns: 0 and negative values give row 0, 1 gives row 1,
            // 2 and 3 give row 2, and anything above 3 gives row 0.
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
                // PTZ Fixed
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
			}
			else
			{
                // Don't know what this is.
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
			}
		}
		public string CameraName
		{
			get
			{
				return tbCameraName.Text;
			}
			set
			{
				tbCameraName.Text = value;
			}
		}
		#endregion

		#region Camera Reset
		private void CheckBoxAutoReset_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAutoResetFields();
		}

		////
		// GetAutoResetCheck
		////
		public bool GetAutoResetCheck()
		{
			// Reports only the checkbox; whether auto reset applies also depends on camera type
			// and protocol, as seen in EnableAutoResetFields2.
			return CheckBoxAutoReset.Checked;
		}


		////
		// SetAutoResetCheck
		////
		public void SetAutoResetCheck(bool bChecked)
		{
			// The enabled state is recomputed right after the change so the sub-controls follow
			// the new value.
			CheckBoxAutoReset.Checked = bChecked;
			EnableAutoResetFields();
		}

		////
		// GetAutoResetCheck
		////
		public void GetAutoResetCheck(bool bEnable)
		{
			// This overload sets the checkbox just as SetAutoResetCheck does.
			CheckBoxAutoReset.Checked = bEnable;
			EnableAutoResetFields();
		}

		////
		// SetAutoResetMode
		//		0 = Every Day
		//		1 = Every x Hours
		////
		public void SetAutoResetMode(int nMode)
		{
			// Any mode other than 0 selects "At Every".
			if (nMode == 0)
			{
				radioEveryday.Checked = true;
				radioAtEvery.Checked = false;
			}
			else
			{
				radioEveryday.Checked = false;
				radioAtEvery.Checked = true;
			}
		}

		////
		// GetAutoResetMode
		////
		public int GetAutoResetMode()
		{
			// Returns 0 only while radioEveryday is checked and 1 in every other case, including
			// when neither button is checked.
			int nRet = 1;
				
			if (radioEveryday.Checked == true)
			{
				nRet = 0;
			}
			return nRet;
		}
		////
		// SetAutoResetDailyHour
		//	nEveryDayHour --> 0 for 12:00 am to 23 for 11:00 pm
		////
		public void SetAutoResetDailyHour(int nEveryDayHour)
		{
			// Out-of-range hours are clamped to 0–23; for example, 30 gives 23 (11:00 PM) and -5
			// gives 0 (12:00 AM).
			if (nEveryDayHour <= 0)
			{
				nEveryDayHour = 0;
			}
			else if (nEveryDayHour >= 23)
			{
				nEveryDayHour = 23;
			}
			comboDailyAutoReset.SelectedIndex = nEveryDayHour;
		}

		////
		// GetAutoResetDailyHour
		////
		public int GetAutoResetDailyHour()
		{
			return comboDailyAutoReset.SelectedIndex;
		}


		////
		// SetAutoResetEveryHour
		//	nAtEveryHours
		//		comboTimeAutoReset
		//		0 = Every 6 hours
		//		1 = Every 12 hours
		//		2 = Every 24 hours
		//		3 = Every 48 hours
		//		4 = Every 72 hours
		//		5 = Every 96 hours
		//		6 = Every 120 hours
		//		7 = Every 144 hours
		//		8 = Every 168 hours
		//		9 = Every 336 hours
		////
		public void SetAutoResetEveryHour(int nAtEveryHours)
		{
			// Rounds up to the nearest option; for example, 30 hours selects index 3 (48 hours),
			// zero or negative selects index 0, and anything above 168 selects index 9.
			if (nAtEveryHours <= 6)
			{
				comboTimeAutoReset.SelectedIndex = 0;
			}
			else if (nAtEveryHours <= 12)
			{
				comboTimeAutoReset.SelectedIndex = 1;
			}
			else if (nAtEveryHours <= 24)
			{
				comboTimeAutoReset.SelectedIndex = 2;
			}
			else if (nAtEveryHours <= 48)
			{
				comboTimeAutoReset.SelectedIndex = 3;
			}
			else if (nAtEveryHours <= 72)
			{
				comboTimeAutoReset.SelectedIndex = 4;
			}
			else if (nAtEveryHours <= 96)
			{
				comboTimeAutoReset.SelectedIndex = 5;
			}
			else if (nAtEveryHours <= 120)
			{
				comboTimeAutoReset.SelectedIndex = 6;
			}
			else if (nAtEveryHours <= 144)
			{
				comboTimeAutoReset.SelectedIndex = 7;
			}
			else if (nAtEveryHours <= 168)
			{
				comboTimeAutoReset.SelectedIndex = 8;
			}
			else
			{
				comboTimeAutoReset.SelectedIndex = 9;
			}
		}

		////
		// GetAutoResetEveryHour
		////
		public int GetAutoResetEveryHour()
		{
			// Maps the index back to hours; -1 or any index outside 0–9 returns the default of 24.
			int nRet = 24;
			int nSel = comboTimeAutoReset.SelectedIndex;
			switch (nSel)
			{
				case 0:
					nRet = 6;
					break;
				
				case 1:
					nRet = 12;
					break;

				case 2:
					nRet = 24;
					break;

				case 3:
					nRet = 48;
					break;
				
				case 4:
					nRet = 72;
					break;
				
				case 5:
					nRet = 96;
					break;
				
				case 6:
					nRet = 120;
					break;
				
				case 7:
					nRet = 144;
					break;
				
				case 8:
					nRet = 168;
					break;
				
				case 9:
					nRet = 336;
					break;
			}
			return nRet;
		}
		#endregion
        #region"commselector properties"
		////
		// NetworkAddress
		////
		public string NetworkAddress
		{
			// The network address, ports and credentials are stored only in commSelector1.
			set{
                commSelector1.NetworkAddress = value;
			}
			get{
				return commSelector1.NetworkAddress;
			}
		}

		////
		// NetworkPort
		////
		public int NetworkPort
		{
			set{
                commSelector1.NetworkPort = value;
			}
			get{
				return commSelector1.NetworkPort;

			}
		}

		////
		// NetworkDataPort
		////
		public int NetworkDataPort
		{
			set{
                commSelector1.NetworkDataPort = value;

			}
			get{
                return commSelector1.NetworkDataPort;
			}
		}

		////
		// NetworkUsername
		////
		public string NetworkUsername
		{
			set{
                commSelector1.NetworkUsername = value;

			}
			get{
                return commSelector1.NetworkUsername;
			}
		}

		////
		// NetworkPassword
		////
		public string NetworkPassword
		{
			set{
                commSelector1.NetworkPassword = value;
			}
			get{
                return commSelector1.NetworkPassword;
			}
		}
        #endregion
        #region "protocol selector"
		////
		// BeginAddBrand
		////
		public void BeginAddBrand()
		{
            // Brands, models and protocols are each loaded in Begin, Add, Done order. Models refer
            // to brand ids and protocols refer to model ids.
            protocolSelector1.BeginAddBrand();
		}
		
		////
		// AddBrand
		////
		public void AddBrand(int nBrandId, string sName, bool bNetworkCam)
		{
            protocolSelector1.AddBrand(nBrandId, sName, bNetworkCam);
		}

		////
		// DoneAddBrand
		////
		public void DoneAddBrand(bool bSort)
		{
            protocolSelector1.DoneAddBrand(bSort);
		}

		////
		// BeginAddModel
		////
		public void BeginAddModel()
		{
            protocolSelector1.BeginAddModel();
		}

		////
		// AddModel
		////
		public void AddModel(int nBrandId, int nModelId, string sName)
		{
            protocolSelector1.AddModel(nBrandId, nModelId, sName);
		}

		////
		// DoneAddModel
		////
		public void DoneAddModel()
		{
            protocolSelector1.DoneAddModel();
		}

		////
		// BeginAddProtocol
		////
		public void BeginAddProtocol()
		{
            protocolSelector1.BeginAddProtocol();
		}

		////
		// AddProtocol
		////
		public void AddProtocol(int nModelId, int nProtocolId, string sName,
								bool bAllowAbsolute, bool bAllowRelative,
								bool bAllowUnidirAbsolute, bool bSupportCameraReset,
								bool bAsynchronous)
		{
			// The flag order is absolute, relative, unidirectional absolute, camera reset,
			// asynchronous; the camera reset flag decides whether the auto reset group can be
			// enabled.
			protocolSelector1.AddProtocol(nModelId, nProtocolId, sName,
													 bAllowAbsolute, bAllowRelative,
													 bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
		}

		////
		// DoneAddProtocol
		////
		public void DoneAddProtocol()
		{
            protocolSelector1.DoneAddProtocol();
		}

		////
		// FillTestProtocolInfos
		////
		private void FillTestProtocolInfos()
		{	
			BeginAddBrand();
			// Brands 2 and 5 are added as network cameras, which ApplyProtocolSelectionChanged
			// passes on through SetCameraMode.
			AddBrand(0, "Generic (Analog)", false);
			AddBrand(1, "Pelco", false);
			AddBrand(2, "Panasonic", true);
			AddBrand(3, "Elmo", false);
			AddBrand(4, "Sony", false);
			AddBrand(5, "Axis", true);
			// true asks protocolSelector1 to sort the brands.
			DoneAddBrand(true);

			BeginAddModel();
			// The first argument is the brand id and the second a model id that is unique across
			// brands, so protocols can refer to it alone.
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
			// Protocol ids repeat across models (0 appears under models 0, 1 and 2), so a protocol
			// is identified by its model id together with its protocol id.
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
 
			// Network control codec formats
			AddVideoFormatNetwork(2, "MJPEG");
			// Network formats are added only for brands 2 and 5, the two network brands.
			AddVideoFormatNetwork(5, "MJPEG");
			AddVideoFormatNetwork(5, "MP4 A");
			AddVideoFormatNetwork(5, "MP4 B");
		}

		/////
		// protocolSelector1_SelectionChanged
		/////
		private void protocolSelector1_SelectionChanged(object sender,System.EventArgs e)
		{
			// The protocol state must be applied before the reset fields are recomputed, since
			// both read the current selection.
			ApplyProtocolSelectionChanged();
			EnableAutoResetFields();
			OnCaptureTypeChanged(e);
			
		}

		/////
		// ApplyCameraTypeChanged
		//		comboCameraType
		//		0 = None
		//		1 = PTZ
		//		2 = Fixed
		////
		private void ApplyCameraTypeChanged()
		{
			int nConfig;

			bool bIsPtz = false;
			bool bIsFixed = false;
			bool bEnablePanel = false;
							
			///////
			// Save type of camera (None, PTZ, Fixed) as part for the current camera type.
			///////
			nConfig = comboCameraType.SelectedIndex;
			// Stores the chosen type against the camera currently selected in the header, so each
			// camera keeps its own type.
			configCameraSelector1.SetCameraType(configCameraSelector1.GetSelectedCamera(),nConfig);
			
			///////
			// Enable/Disable protocol & model based on camera type.
			///////
			if (nConfig > 0)
			{
				bEnablePanel = true;
			}
			if (nConfig == 1)
			{
				bIsPtz = true;
			}
			if (nConfig == 2)
			{
				bIsFixed = true;
			}
			// Brand is enabled for PTZ and Fixed, while model, protocol and PTZ mode are enabled
			// only for PTZ.
			protocolSelector1.EnableComboBrand(bEnablePanel);
			protocolSelector1.EnableComboModel(bIsPtz);
			protocolSelector1.EnableComboProtocol(bIsPtz);	
			
			lbBrand.Enabled = bEnablePanel;
			lbCamModel.Enabled = bIsPtz;
			lbProtocol.Enabled = bIsPtz;
			lbPtzMode.Enabled = bIsPtz;

			// comboPtzMode receives the raw type index 0/1/2.
			comboPtzMode.SetCameraType(nConfig);
			
			tbCameraName.Enabled = bEnablePanel;
			DualComboTrackingType.Enable(0, bEnablePanel);
			DualComboTrackingType.Enable(1, bEnablePanel);
			//Set Recording as the selected item if the camera type is changed to fixed.
			if (bIsFixed == true)
			{
				// Fixed cameras show tracking column 1; None and PTZ show column 0.
				DualComboTrackingType.SelectCombo(1);
			}
			else
			{
				DualComboTrackingType.SelectCombo(0);
			}

			lbLicenseType.Enabled = bEnablePanel;
			lbCameraName.Enabled = bEnablePanel;
			// Only the group header color changes here; commSelector1 is told the type just below.
			if (bEnablePanel == true)
			{
				groupCameraCommunication.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupCameraCommunication.ForeColor = m_oDisabledColor;
			}


			////
			// Let commSelector know its mode changed
			///
			commSelector1.SetCameraType(nConfig);
		}

		/////
		// ApplyProtocolSelectionChanged
		////
		private void ApplyProtocolSelectionChanged()
		{
			int nBrandId = 0;
			int nModelId = 0;
			int nProtocolId = 0;
			bool bNetworkCam = false;
			bool bAbsolute = false;
			bool bRelative = false;
			bool bUnidirAbsolute = false;
			bool bSupportReset = false;
			bool bAsynchronous = false;
			
			// Reads the whole current selection; only brand id and network flag are used here.
			protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, 
					ref bNetworkCam, ref bAbsolute, ref bRelative, ref bUnidirAbsolute, 
					ref bSupportReset, ref bAsynchronous);

			// Passes the brand to the communication panel, which keys network video formats and
			// servers by brand id.
			commSelector1.SetBrandId(nBrandId);
			commSelector1.SetCameraMode(bNetworkCam);
			// Runs after the panel update so the PTZ mode choices match the newly selected
			// protocol.
			FillPtzModes();
		}

		/////
		// FillPtzModes
		////
		private void FillPtzModes()
		{
			int nBrandId = 0;
			int nModelId = 0;
			int nProtocolId = 0;
			bool bNetworkCam = false;
			bool bAbsolute = false;
			bool bRelative = false;
			bool bUnidirAbsolute = false;
			bool bSupportReset = false;
			bool bAsynchronous = false;
			
			protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, 
				ref bNetworkCam, ref bAbsolute, ref bRelative, ref bUnidirAbsolute, 
				ref bSupportReset, ref bAsynchronous);

            bool bIsMasterSlave = false;
            // Connection type 1 is handled as master/slave when the PTZ mode choices are built.
            if (commSelector1.ConnectionType == 1)
            {
                bIsMasterSlave = true;
            }
            else
            {
                bIsMasterSlave = false;
            }
			
            // The choices come from the protocol's capability flags; for example, "Axis proto"
            // allows only relative moves.
            comboPtzMode.Fill(bAbsolute, bRelative, bUnidirAbsolute, bAsynchronous, bIsMasterSlave);

		}

		/////
		// EnableAutoResetFields
		////
		private void EnableAutoResetFields()
		{
			int nBrandId = 0;
			int nModelId = 0;
			int nProtocolId = 0;
			bool bNetworkCam = false;
			bool bAbsolute = false;
			bool bRelative = false;
			bool bUnidirAbsolute = false;
			bool bSupportReset = false;
			bool bAsynchronous = false;
			
			protocolSelector1.GetSelectionEx(ref nBrandId, ref nModelId, ref nProtocolId, 
					ref bNetworkCam, ref bAbsolute, ref bRelative, ref bUnidirAbsolute, 
					ref bSupportReset, ref bAsynchronous);
			// Only the camera-reset support flag from the selection is needed.
			EnableAutoResetFields2(bSupportReset);
		}

		/////
		// EnableAutoResetFields2
		////
		private void EnableAutoResetFields2(bool bSupportReset)
		{
			bool bEnablePanel = false;
			// Auto reset applies only to PTZ cameras (type index 1).
			if (comboCameraType.SelectedIndex == 1)
			{
				bEnablePanel = true;
			}
			// The checkbox is available only when the type is PTZ and the protocol supports camera
			// reset.
			CheckBoxAutoReset.Enabled = bEnablePanel && bSupportReset;

			// The time controls additionally need the checkbox checked; for example, PTZ with a
			// resetting protocol but the box unchecked leaves them disabled.
			bool bEnabled = bEnablePanel && CheckBoxAutoReset.Checked && bSupportReset;
			radioEveryday.Enabled = bEnabled;
			radioAtEvery.Enabled = bEnabled;
			comboDailyAutoReset.Enabled = bEnabled;
			comboTimeAutoReset.Enabled = bEnabled;

			// The group header color ignores the checkbox and shows only whether reset is possible
			// at all.
			if ((bEnablePanel == true) && (bSupportReset == true))
			{
				groupCameraReset.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupCameraReset.ForeColor = m_oDisabledColor;
			}

		}

		/////
		// GetBrand()
		////
		public int GetBrand()
		{
			int nBrand = 0;
			int nModel = 0;
			int nProto = 0;
			bool bTempNetworkCam = false;
			bool bTempAbsolute = false;
			bool bTempRelative = false;
			bool bTempUnidirAbsolute = false;
			bool bTempSupportReset = false;
			bool bTempAsynchronous = false;
			
			// Brand, model and protocol getters each read the full selection and return one field.
			protocolSelector1.GetSelectionEx(ref nBrand, ref nModel, ref nProto, 
				ref bTempNetworkCam, ref bTempAbsolute, ref bTempRelative, ref bTempUnidirAbsolute, 
				ref bTempSupportReset, ref bTempAsynchronous);

			return nBrand;
		}

		/////
		// SetBrand()
		////
		public void SetBrand(int nBrandId)
		{
			// Selecting by id is followed by the same apply and enable steps the selection event
			// runs; the same holds for SetModel and SetProtocol.
			protocolSelector1.SelectBrandById(nBrandId);
			ApplyProtocolSelectionChanged();
			EnableAutoResetFields();
		}

		/////
		// GetModel()
		////
		public int GetModel()
		{
			int nBrand = 0;
			int nModel = 0;
			int nProto = 0;
			bool bTempNetworkCam = false;
			bool bTempAbsolute = false;
			bool bTempRelative = false;
			bool bTempUnidirAbsolute = false;
			bool bTempSupportReset = false;
			bool bTempAsynchronous = false;

			protocolSelector1.GetSelectionEx(ref nBrand, ref nModel, ref nProto, 
											ref bTempNetworkCam, ref bTempAbsolute, ref bTempRelative, ref bTempUnidirAbsolute, 
											ref bTempSupportReset, ref bTempAsynchronous);
			
			return nModel;
		}

		/////
		// SetModel()
		////
		public void SetModel(int nModel)
		{
			///////
			// General model select function
			///////
			protocolSelector1.SelectModelById(nModel);
			// Reapplies the selection so the communication panel and PTZ modes follow the new
			// model.
			ApplyProtocolSelectionChanged();
			EnableAutoResetFields();
		}

		/////
		// GetProtocol()
		////
		public int GetProtocol()
		{
			int nBrand = 0;
			int nModel = 0;
			int nProto = 0;
			bool bTempNetworkCam = false;
			bool bTempAbsolute = false;
			bool bTempRelative = false;
			bool bTempUnidirAbsolute = false;
			bool bTempSupportReset = false;
			bool bTempAsynchronous = false;
			
			protocolSelector1.GetSelectionEx(ref nBrand, ref nModel, ref nProto, 
					ref bTempNetworkCam, ref bTempAbsolute, ref bTempRelative, ref bTempUnidirAbsolute, 
					ref bTempSupportReset, ref bTempAsynchronous);

			return nProto;
		}

		/////
		// SetProtocol()
		////
		public void SetProtocol(int nProtocol)
		{
			// Reapplies the selection so the PTZ modes and auto reset state follow the new
			// protocol.
			protocolSelector1.SelectProtocolById(nProtocol);
			ApplyProtocolSelectionChanged();
			EnableAutoResetFields();
		}

        #endregion
        #region"commselector videoserver"
		public void ClearVideoServerList()
		{
			commSelector1.ClearVideoServerList();
		}

		public void AddVideoServer(string sName, int nBrandId)
		{
			// Each server is tied to a brand id, as in the Load defaults ("Axis" with 5).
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
            set
            {
                // Only forwards the value; the PTZ mode list is rebuilt from it on the next
                // FillPtzModes run.
                commSelector1.ConnectionType = value;
            }
            get
            {
                return commSelector1.ConnectionType;
            }
        }

        public int VideoServerID
        {
            set{

                // Stored only in commSelector1.
                commSelector1.VideoServerID = value;
            }
            get{
                return commSelector1.VideoServerID;
            }
        }
        #endregion
	}

}
#pragma warning restore 1591

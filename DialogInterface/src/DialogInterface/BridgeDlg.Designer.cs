using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;
using SolreNor;


namespace DialogInterface
{
	public partial class BridgeDlg : System.Windows.Forms.UserControl
	{
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components;
		private DialogInterface.BridgeWnd bridgeWnd1;
		private GalraRo.CameraSelector cameraSelectorPtz;
		private GalraRo.CameraSelector cameraSelectorFixed;
		private GalraRo.VstLabelV02 lbFixedCameras;
		private GalraRo.VstLabelV02 lbPtzCameras;
		private GalraRo.VstButtonV02 BtnPtz;
		private GalraRo.VstButtonV02 BtnBullseye;
		private GalraRo.PtzControl ptzControl1;
		private GalraRo.ConfigurableList List1;
		private System.Windows.Forms.ImageList imageList1;
		private GalraRo.VstCheckBoxV01 CheckEnableBridge;
		private GalraRo.VstLabelV02 lb3PointsMinimum;
		private GalraRo.VstLabelV02 lbStateInvalidPoints;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		private GalraRo.VstButtonV02 BtnTestMode;
		private System.Windows.Forms.Panel panelNoPtz;
		private System.Windows.Forms.Label lbPtzRefused;


		#region Code généré par le Concepteur de composants

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridgeDlg));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelNoPtz = new System.Windows.Forms.Panel();
			this.lbPtzRefused = new System.Windows.Forms.Label();
			this.BtnTestMode = new GalraRo.VstButtonV02();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.lbStateInvalidPoints = new GalraRo.VstLabelV02(this.components);
			this.lb3PointsMinimum = new GalraRo.VstLabelV02(this.components);
			this.CheckEnableBridge = new GalraRo.VstCheckBoxV01();
			this.List1 = new GalraRo.ConfigurableList();
			this.BtnPtz = new GalraRo.VstButtonV02();
			this.BtnBullseye = new GalraRo.VstButtonV02();
			this.ptzControl1 = new GalraRo.PtzControl();
			this.lbPtzCameras = new GalraRo.VstLabelV02(this.components);
			this.lbFixedCameras = new GalraRo.VstLabelV02(this.components);
			this.cameraSelectorPtz = new GalraRo.CameraSelector();
			this.cameraSelectorFixed = new GalraRo.CameraSelector();
			this.bridgeWnd1 = new DialogInterface.BridgeWnd();
			this.panelNoPtz.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "GridColor1.ico");
			this.imageList1.Images.SetKeyName(1, "GridColor2.ico");
			// 
			// panelNoPtz
			// 
			this.panelNoPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.panelNoPtz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelNoPtz.Controls.Add(this.lbPtzRefused);
			this.panelNoPtz.Location = new System.Drawing.Point(177, 81);
			this.panelNoPtz.Name = "panelNoPtz";
			this.panelNoPtz.Size = new System.Drawing.Size(245, 531);
			this.panelNoPtz.TabIndex = 60;
			this.panelNoPtz.Visible = false;
			// 
			// lbPtzRefused
			// 
			this.lbPtzRefused.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPtzRefused.ForeColor = System.Drawing.Color.White;
			this.lbPtzRefused.Location = new System.Drawing.Point(15, 5);
			this.lbPtzRefused.Name = "lbPtzRefused";
			this.lbPtzRefused.Size = new System.Drawing.Size(216, 122);
			this.lbPtzRefused.TabIndex = 1;
			this.lbPtzRefused.Tag = "MSG_PTZ_REFUSED";
			this.lbPtzRefused.Text = "You do not have the permission to access the PTZ controls for this camera.";
			this.lbPtzRefused.TextAlign = ContentAlignment.TopCenter;
			// 
			// BtnTestMode
			// 
			this.BtnTestMode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnTestMode.CustomInt1 = 0;
			this.BtnTestMode.CustomInt2 = 0;
			this.BtnTestMode.CustomInt3 = 0;
			this.BtnTestMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTestMode.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTestMode.Location = new System.Drawing.Point(653, 546);
			this.BtnTestMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTestMode.Name = "BtnTestMode";
			this.BtnTestMode.PushMode = true;
			this.BtnTestMode.Size = new System.Drawing.Size(90, 38);
			this.BtnTestMode.TabIndex = 2;
			this.BtnTestMode.Tag = "BTN_TEST_MODE";
			this.BtnTestMode.Text = "Test Mode";
			this.BtnTestMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnTestMode.Unpushable = true;
			this.BtnTestMode.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnTestMode_ButtonClick);
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnAccept.CustomInt1 = 0;
			this.BtnAccept.CustomInt2 = 0;
			this.BtnAccept.CustomInt3 = 0;
			this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnAccept.Location = new System.Drawing.Point(608, 601);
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
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnCancel.CustomInt1 = 0;
			this.BtnCancel.CustomInt2 = 0;
			this.BtnCancel.CustomInt3 = 0;
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnCancel.Location = new System.Drawing.Point(703, 601);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 4;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// lbStateInvalidPoints
			// 
			this.lbStateInvalidPoints.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbStateInvalidPoints.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbStateInvalidPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbStateInvalidPoints.ForeColor = System.Drawing.Color.White;
			this.lbStateInvalidPoints.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbStateInvalidPoints.Highlighted = false;
			this.lbStateInvalidPoints.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbStateInvalidPoints.HotTracked = false;
			this.lbStateInvalidPoints.Location = new System.Drawing.Point(572, 520);
			this.lbStateInvalidPoints.Margin = new System.Windows.Forms.Padding(4);
			this.lbStateInvalidPoints.Name = "lbStateInvalidPoints";
			this.lbStateInvalidPoints.Size = new System.Drawing.Size(245, 40);
			this.lbStateInvalidPoints.TabIndex = 56;
			this.lbStateInvalidPoints.Tag = "LB_ANOTHER_REQUIRED";
			this.lbStateInvalidPoints.Text = "Another point is required for this bridge.";
			this.lbStateInvalidPoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbStateInvalidPoints.WordWrap = true;
			// 
			// lb3PointsMinimum
			// 
			this.lb3PointsMinimum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lb3PointsMinimum.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lb3PointsMinimum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lb3PointsMinimum.ForeColor = System.Drawing.Color.White;
			this.lb3PointsMinimum.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lb3PointsMinimum.Highlighted = false;
			this.lb3PointsMinimum.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lb3PointsMinimum.HotTracked = false;
			this.lb3PointsMinimum.Location = new System.Drawing.Point(572, 500);
			this.lb3PointsMinimum.Margin = new System.Windows.Forms.Padding(4);
			this.lb3PointsMinimum.Name = "lb3PointsMinimum";
			this.lb3PointsMinimum.Size = new System.Drawing.Size(245, 40);
			this.lb3PointsMinimum.TabIndex = 55;
			this.lb3PointsMinimum.Tag = "LB_3_MINIMUM";
			this.lb3PointsMinimum.Text = "You must define at least 3 points.";
			this.lb3PointsMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb3PointsMinimum.WordWrap = true;
			// 
			// CheckEnableBridge
			// 
			this.CheckEnableBridge.Alignment = ((byte)(0));
			this.CheckEnableBridge.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.CheckEnableBridge.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.CheckEnableBridge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckEnableBridge.Highlighted = false;
			this.CheckEnableBridge.Location = new System.Drawing.Point(572, 312);
			this.CheckEnableBridge.MaximumSize = new System.Drawing.Size(9999, 22);
			this.CheckEnableBridge.MinimumSize = new System.Drawing.Size(11, 22);
			this.CheckEnableBridge.Name = "CheckEnableBridge";
			this.CheckEnableBridge.RadioButtonMode = false;
			this.CheckEnableBridge.Size = new System.Drawing.Size(245, 22);
			this.CheckEnableBridge.TabIndex = 0;
			this.CheckEnableBridge.Tag = "BTN_CHECK_ENABLE";
			this.CheckEnableBridge.Text = "Enable this camera association";
			this.CheckEnableBridge.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckEnableBridge_CheckedChanged);
			// 
			// List1
			// 
			this.List1.AutoAdjustLastColWidth = true;
			this.List1.AutoHideScrollbar = false;
			this.List1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.List1.BtnAddAsIcon = false;
			this.List1.BtnAddVisible = true;
			this.List1.BtnCustom1Visible = true;
			this.List1.BtnCustom2Visible = true;
			this.List1.BtnDeleteAsIcon = false;
			this.List1.BtnDeleteVisible = true;
			this.List1.BtnHorizontalPadding = 16;
			this.List1.BtnModifyVisible = false;
			this.List1.BtnUpDownVisible = true;
			this.List1.BtnVerticalPadding = 2;
			this.List1.ComboBoxMode = false;
			this.List1.DoubleClickEditable = true;
			this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.List1.GridFont = new System.Drawing.Font("Tahoma", 8F);
			this.List1.Header = "Header";
			this.List1.HeaderVisible = true;
			this.List1.ImageList = this.imageList1;
			this.List1.IndiceColAsIcon = true;
			this.List1.IndiceColVisible = true;
			this.List1.IndiceColWidth = 25;
			this.List1.IndiceHeader = "#";
			this.List1.Location = new System.Drawing.Point(572, 340);
			this.List1.LockedRows = 0;
			this.List1.Name = "List1";
			this.List1.Size = new System.Drawing.Size(245, 160);
			this.List1.TabIndex = 1;
			this.List1.TagBtnAdd = "BTN_ADD";
			this.List1.TagBtnCustom1 = "BTN_SET";
			this.List1.TagBtnCustom2 = "BTN_CALL";
			this.List1.TagBtnDelete = "BTN_DELETE";
			this.List1.TagBtnModify = "";
			this.List1.TextBtnAdd = "Add";
			this.List1.TextBtnCustom1 = "Set";
			this.List1.TextBtnCustom2 = "Call";
			this.List1.TextBtnDelete = "Delete";
			this.List1.TextBtnModify = "Modify...";
			this.List1.ButtonCustom2 += new GarneNix.SimpleEventHandler(this.List1_ButtonCustom2);
			this.List1.ButtonCustom1 += new GarneNix.SimpleEventHandler(this.List1_ButtonCustom1);
			this.List1.LineSelected += new GarneNix.SimpleEventHandler(this.List1_LineSelected);
			this.List1.ButtonAdd += new GarneNix.SimpleEventHandler(this.List1_ButtonAdd);
			this.List1.ButtonDelete += new GarneNix.SimpleEventHandler(this.List1_ButtonDelete);
			// 
			// BtnPtz
			// 
			this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnPtz.CustomInt1 = 0;
			this.BtnPtz.CustomInt2 = 0;
			this.BtnPtz.CustomInt3 = 0;
			this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
			this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
			this.BtnPtz.Location = new System.Drawing.Point(692, 81);
			this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPtz.Name = "BtnPtz";
			this.BtnPtz.PushMode = true;
			this.BtnPtz.Size = new System.Drawing.Size(44, 38);
			this.BtnPtz.TabIndex = 8;
			this.BtnPtz.Text = "Log";
			this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPtz.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPtz_ButtonClick);
			// 
			// BtnBullseye
			// 
			this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnBullseye.CustomInt1 = 0;
			this.BtnBullseye.CustomInt2 = 0;
			this.BtnBullseye.CustomInt3 = 0;
			this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
			this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
			this.BtnBullseye.Location = new System.Drawing.Point(646, 81);
			this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnBullseye.Name = "BtnBullseye";
			this.BtnBullseye.PushMode = true;
			this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
			this.BtnBullseye.TabIndex = 7;
			this.BtnBullseye.Text = "Log";
			this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnBullseye_ButtonClick);
			// 
			// ptzControl1
			// 
			this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ptzControl1.BullseyeMode = true;
			this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ptzControl1.Location = new System.Drawing.Point(627, 123);
			this.ptzControl1.Name = "ptzControl1";
			this.ptzControl1.Size = new System.Drawing.Size(137, 177);
			this.ptzControl1.TabIndex = 50;
			this.ptzControl1.ZoomLevel = 50;
			this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
			this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
			this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
			this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
			// 
			// lbPtzCameras
			// 
			this.lbPtzCameras.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbPtzCameras.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbPtzCameras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPtzCameras.ForeColor = System.Drawing.Color.White;
			this.lbPtzCameras.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbPtzCameras.Highlighted = false;
			this.lbPtzCameras.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbPtzCameras.HotTracked = false;
			this.lbPtzCameras.Location = new System.Drawing.Point(9, 41);
			this.lbPtzCameras.Margin = new System.Windows.Forms.Padding(4);
			this.lbPtzCameras.Name = "lbPtzCameras";
			this.lbPtzCameras.Size = new System.Drawing.Size(114, 22);
			this.lbPtzCameras.TabIndex = 4;
			this.lbPtzCameras.Tag = "LB_PTZ_CAMERAS";
			this.lbPtzCameras.Text = "PTZ Cameras:";
			// 
			// lbFixedCameras
			// 
			this.lbFixedCameras.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbFixedCameras.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbFixedCameras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbFixedCameras.ForeColor = System.Drawing.Color.White;
			this.lbFixedCameras.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbFixedCameras.Highlighted = false;
			this.lbFixedCameras.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbFixedCameras.HotTracked = false;
			this.lbFixedCameras.Location = new System.Drawing.Point(9, 4);
			this.lbFixedCameras.Margin = new System.Windows.Forms.Padding(4);
			this.lbFixedCameras.Name = "lbFixedCameras";
			this.lbFixedCameras.Size = new System.Drawing.Size(114, 22);
			this.lbFixedCameras.TabIndex = 3;
			this.lbFixedCameras.Tag = "LB_FIXED_CAMERAS";
			this.lbFixedCameras.Text = "Fixed Cameras:";
			// 
			// cameraSelectorPtz
			// 
			this.cameraSelectorPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.cameraSelectorPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cameraSelectorPtz.Location = new System.Drawing.Point(124, 36);
			this.cameraSelectorPtz.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cameraSelectorPtz.Name = "cameraSelectorPtz";
			this.cameraSelectorPtz.Size = new System.Drawing.Size(616, 36);
			this.cameraSelectorPtz.TabIndex = 6;
			this.cameraSelectorPtz.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelectorPtz_ButtonCamera);
			// 
			// cameraSelectorFixed
			// 
			this.cameraSelectorFixed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.cameraSelectorFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cameraSelectorFixed.Location = new System.Drawing.Point(124, 0);
			this.cameraSelectorFixed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cameraSelectorFixed.Name = "cameraSelectorFixed";
			this.cameraSelectorFixed.Size = new System.Drawing.Size(616, 36);
			this.cameraSelectorFixed.TabIndex = 5;
			this.cameraSelectorFixed.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelectorFixed_ButtonCamera);
			// 
			// bridgeWnd1
			// 
			this.bridgeWnd1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.bridgeWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bridgeWnd1.Location = new System.Drawing.Point(3, 67);
			this.bridgeWnd1.Name = "bridgeWnd1";
			this.bridgeWnd1.Size = new System.Drawing.Size(567, 584);
			this.bridgeWnd1.TabIndex = 0;
			this.bridgeWnd1.TabStop = false;
			this.bridgeWnd1.PtzWndRightClick += new GarneNix.PositionEventHandler(this.bridgeWnd1_PtzWndRightClick);
			this.bridgeWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.bridgeWnd1_MousePtzWheel);
			this.bridgeWnd1.PtzWndRectDrawn += new GarneNix.PositionEventHandler(this.bridgeWnd1_PtzWndRectDrawn);
			this.bridgeWnd1.CameraChanged += new GarneNix.SimpleEventHandler(this.bridgeWnd1_CameraChanged);
			this.bridgeWnd1.FixedWndMouseUp += new GarneNix.PositionEventHandler(this.bridgeWnd1_FixedWndMouseUp);
			this.bridgeWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.bridgeWnd1_MousePtzMove);
			this.bridgeWnd1.FixedWndRightClick += new GarneNix.PositionEventHandler(this.bridgeWnd1_FixedWndRightClick);
			this.bridgeWnd1.MousePtzMoveBegin += new GarneNix.PositionEventHandler(this.bridgeWnd1_MousePtzMoveBegin);
			this.bridgeWnd1.MousePtzMoveDone += new GarneNix.PositionEventHandler(this.bridgeWnd1_MousePtzMoveDone);
			this.bridgeWnd1.FixedWndMouseDown += new GarneNix.PositionEventHandler(this.bridgeWnd1_FixedWndMouseDown);
			this.bridgeWnd1.FixedWndRectDrawn += new GarneNix.PositionEventHandler(this.bridgeWnd1_FixedWndRectDrawn);
			this.bridgeWnd1.FixedWndMouseMove += new GarneNix.PositionEventHandler(this.bridgeWnd1_FixedWndMouseMove);
			// 
			// BridgeDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.cameraSelectorPtz);
			this.Controls.Add(this.panelNoPtz);
			this.Controls.Add(this.BtnTestMode);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.lbStateInvalidPoints);
			this.Controls.Add(this.lb3PointsMinimum);
			this.Controls.Add(this.CheckEnableBridge);
			this.Controls.Add(this.List1);
			this.Controls.Add(this.BtnPtz);
			this.Controls.Add(this.BtnBullseye);
			this.Controls.Add(this.ptzControl1);
			this.Controls.Add(this.lbPtzCameras);
			this.Controls.Add(this.lbFixedCameras);
			this.Controls.Add(this.cameraSelectorFixed);
			this.Controls.Add(this.bridgeWnd1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "BridgeDlg";
			this.Size = new System.Drawing.Size(820, 658);
			this.Load += new System.EventHandler(this.BridgeDlg_Load);
			this.panelNoPtz.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// Events
		public event EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e)
		{
			if(ButtonAccept != null)
			{
				ButtonAccept(this, e);
			}
		}

		public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if(ButtonCancel != null)
			{
				ButtonCancel(this, e);
			}
		}

		public event SimpleEventHandler ButtonTestMode;
		protected virtual void OnButtonTestMode(SimpleEventArgs e)
		{
			if(ButtonTestMode != null)
			{
				ButtonTestMode(this, e);
			}
		}

		public event SimpleEventHandler CheckBoxEnable;
		protected virtual void OnCheckBoxEnable(SimpleEventArgs e)
		{
			if(CheckBoxEnable != null)
			{
				CheckBoxEnable(this, e);
			}
		}

		public event SimpleEventHandler ButtonCameraFixed;
		protected virtual void OnButtonCameraFixed(SimpleEventArgs e)
		{
			if(ButtonCameraFixed != null)
			{
				ButtonCameraFixed(this, e);
			}
		}

		public event SimpleEventHandler ButtonCameraPtz;
		protected virtual void OnButtonCameraPtz(SimpleEventArgs e)
		{
			if(ButtonCameraPtz != null)
			{
				ButtonCameraPtz(this, e);
			}
		}

		public event SimpleEventHandler BigCameraChanged;
		protected virtual void OnBigCameraChanged(SimpleEventArgs e)
		{
			if(BigCameraChanged != null)
			{
				BigCameraChanged(this, e);
			}
		}

		public event SimpleEventHandler PointDeleted;
		protected virtual void OnPointDeleted(SimpleEventArgs e)
		{
			if(PointDeleted != null)
			{
				PointDeleted(this, e);
			}
		}

		public event StringEventHandler PointAdded;
		protected virtual void OnPointAdded(StringEventArgs e)
		{
			if(PointAdded != null)
			{
				PointAdded(this, e);
			}
		}

		public event SimpleEventHandler PointSelected;
		protected virtual void OnPointSelected(SimpleEventArgs e)
		{
			if(PointSelected != null)
			{
				PointSelected(this, e);
			}
		}

		public event SimpleEventHandler PointSet;
		protected virtual void OnPointSet(SimpleEventArgs e)
		{
			if(PointSet != null)
			{
				PointSet(this, e);
			}
		}

		public event SimpleEventHandler PointCall;
		protected virtual void OnPointCall(SimpleEventArgs e)
		{
			if(PointCall != null)
			{
				PointCall(this, e);
			}
		}

		public event SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(SimpleEventArgs e)
		{
			if(PtzStart != null)
			{
				PtzStart(this, e);
			}
		}

		public event EventHandler PtzStop;
		protected virtual void OnPtzStop(EventArgs e)
		{
			if(PtzStop != null)
			{
				PtzStop(this, e);
			}
		}

		public event SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
		{
			if(PtzAbsolutePositionning != null)
			{
				PtzAbsolutePositionning(this, e);
			}
		}

		public event SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
		{
			if(ZoomSliderChanged != null)
			{
				ZoomSliderChanged(this, e);
			}
		}

		public event PositionEventHandler FixedWndMouseDown;
		protected virtual void OnFixedWndMouseDown(PositionEventArgs e)
		{
			if(FixedWndMouseDown != null)
			{
				FixedWndMouseDown(this, e);
			}
		}

		public event PositionEventHandler FixedWndMouseMove;
		protected virtual void OnFixedWndMouseMove(PositionEventArgs e)
		{
			if(FixedWndMouseMove != null)
			{
				FixedWndMouseMove(this, e);
			}
		}
		public event PositionEventHandler FixedWndMouseUp;
		protected virtual void OnFixedWndMouseUp(PositionEventArgs e)
		{
			if(FixedWndMouseUp != null)
			{
				FixedWndMouseUp(this, e);
			}
		}

		public event PositionEventHandler FixedWndRectDrawn;
		protected virtual void OnFixedWndRectDrawn(PositionEventArgs e)
		{
			if(FixedWndRectDrawn != null)
			{
				FixedWndRectDrawn(this, e);
			}
		}

		public event PositionEventHandler FixedWndRightClick;
		protected virtual void OnFixedWndRightClick(PositionEventArgs e)
		{
			if(FixedWndRightClick != null)
			{
				FixedWndRightClick(this, e);
			}
		}

		public event PositionEventHandler PtzWndRectDrawn;
		protected virtual void OnPtzWndRectDrawn(PositionEventArgs e)
		{
			if(PtzWndRectDrawn != null)
			{
				PtzWndRectDrawn(this, e);
			}
		}

		public event PositionEventHandler PtzWndRightClick;
		protected virtual void OnPtzWndRightClick(PositionEventArgs e)
		{
			if(PtzWndRightClick != null)
			{
				PtzWndRightClick(this, e);
			}
		}

		public event PositionEventHandler MousePtzMoveBegin;	
		protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
		{
			if(MousePtzMoveBegin != null)
			{
				MousePtzMoveBegin(this, e);
			}
		}	

		public event PositionEventHandler MousePtzMove;	
		protected virtual void OnMousePtzMove(PositionEventArgs e)
		{
			if(MousePtzMove != null)
			{
				MousePtzMove(this, e);
			}
		}		

		public event PositionEventHandler MousePtzMoveDone;	
		protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
		{
			if(MousePtzMoveDone != null)
			{
				MousePtzMoveDone(this, e);
			}
		}	

		public event SimpleEventHandler MousePtzWheel;
		protected virtual void OnMousePtzWheel(SimpleEventArgs e)
		{
			if(MousePtzWheel != null)
			{
				MousePtzWheel(this, e);
			}
		}
	}


	/// <summary>
	/// Description résumée de BridgeDlg.
	/// </summary>
	public partial class BridgeDlg : System.Windows.Forms.UserControl
	{
		private string m_sPoint = "Point";
		private bool m_bStateValidPoints = true;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
		private int m_nCurrentFixedCamera;
		private int m_nCurrentPtzCamera;
		private bool m_bBridgeEnabled;

		public BridgeDlg()
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
		}


		private void BridgeDlg_Load(object sender, System.EventArgs e)
		{
			lbStateInvalidPoints.Location = lb3PointsMinimum.Location;
			panelNoPtz.Visible = false;
			panelNoPtz.Left = List1.Left;
			panelNoPtz.Top = bridgeWnd1.Top;

			SelectCameraCount(8);
			SelectPtzCamera(1);
			SelectFixedCamera(0);
			BtnBullseye.Pushed = true;
			BtnPtz.Pushed = false;
			ptzControl1.BullseyeMode = true;
			ptzControl1.EnablePtzControls(false, false);

			List1.Header = "Point Name";
			UpdateLabel3PointsMinimum();
			EnablePointDefinitionFields(false);
		}

		#region Events BtnAccept et BtnCancel
		private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
		{
			OnButtonAccept(e);
		}

		private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
		{
			OnButtonCancel(e);
		}
		#endregion

		#region Camera Selector Events
		private void cameraSelectorFixed_ButtonCamera(object sender, SimpleEventArgs e)
		{
			int nIndex = (int)e.nParam1;
			m_nCurrentFixedCamera = nIndex;
			OnButtonCameraFixed(e);
		}

		private void cameraSelectorPtz_ButtonCamera(object sender, SimpleEventArgs e)
		{
			int nIndex = (int)e.nParam1;
			m_nCurrentPtzCamera = nIndex;
			OnButtonCameraPtz(e);
		}
		#endregion

		#region Oem Strings
		public bool ShowMessageBox(string Title, string Description, System.Int64 Icon)
		{
			return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this);
		}

		public void LoadOemSkin(string oPath)
		{
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Bridge.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				List1.Header = m_oIniFile.Read("LABELS", "LB_POINT_NAME", "Point Name");
				m_sPoint = m_oIniFile.Read("LABELS", "LB_POINT", "Point");
				String strFixedCamera = m_oIniFile.Read("LABELS", "LB_FIXED_CAMERA", "Fixed Camera");
				String strPtzCamera = m_oIniFile.Read("LABELS", "LB_PTZ_CAMERA", "PTZ Camera");
				bridgeWnd1.SetCameraNames(strFixedCamera, strPtzCamera);
			}
		}
		#endregion

		#region Liste configurable
		private void List1_ButtonAdd(object sender, SimpleEventArgs e)
		{
			int nPoints = List1.GetLineCount() + 1;
			string sNewPoint = m_sPoint + " " + nPoints.ToString();
			List1.AddLine(sNewPoint, 0, 1);
			int nSelectedIndex = List1.GetLineCount() - 1;
			StringEventArgs ev = new StringEventArgs(nSelectedIndex, 0, sNewPoint);
			OnPointAdded(ev);
			UpdateLabel3PointsMinimum();
			List1.SelectLine(nSelectedIndex);
			SimpleEventArgs e2 = new SimpleEventArgs(nSelectedIndex, 0);
			OnPointSelected(e2);
		}

		private void List1_ButtonDelete(object sender, SimpleEventArgs e)
		{
			int nSelectedIndex = List1.GetSelectedIndex();
			List1.DeleteLine(nSelectedIndex);
			if(nSelectedIndex >= 0)
			{
				SimpleEventArgs ev = new SimpleEventArgs(nSelectedIndex, 0);
				OnPointDeleted(ev);
				UpdateLabel3PointsMinimum();

				nSelectedIndex = List1.GetSelectedIndex();
				SimpleEventArgs e2 = new SimpleEventArgs(nSelectedIndex, 0);
				OnPointSelected(e2);
			}
		}
		#endregion

		#region Configurable liste: Set / Call
		private void List1_ButtonCustom1(object sender, SimpleEventArgs e)	// Btn Set - Vers camera view
		{
			int nSelectedIndex = List1.GetSelectedIndex();
			if(nSelectedIndex >= 0)
			{
				SimpleEventArgs ev = new SimpleEventArgs(nSelectedIndex, 0);
				OnPointSet(ev);	// Mettre les informations de la liste.
			}
		}

		private void List1_ButtonCustom2(object sender, SimpleEventArgs e)	// btn Call - vers liste view
		{
			int nSelectedIndex = List1.GetSelectedIndex();
			if(nSelectedIndex >= 0)
			{
				SimpleEventArgs ev = new SimpleEventArgs(nSelectedIndex, 0);
				OnPointCall(ev);
			}
		}
		#endregion

		#region CheckEnable + Configurable liste = Activer la bridge
		private void CheckEnableBridge_CheckedChanged(object sender, EventArgs e)
		{
			bool bChecked = CheckEnableBridge.Checked;
			if(bChecked)
			{
				m_bBridgeEnabled = true;
				EnablePointDefinitionFields(true);
			}
			else
			{
				m_bBridgeEnabled = false;
				EnablePointDefinitionFields(false);
			}
			bridgeWnd1.SetEnabledMode(m_bBridgeEnabled);

			SimpleEventArgs ev = new SimpleEventArgs(m_bBridgeEnabled, false);
			OnCheckBoxEnable(ev);
		}
		#endregion

		#region Point List Events
		private void List1_LineSelected(object sender, SimpleEventArgs e)
		{
			OnPointSelected(e);
		}

		public void SelectPoint(int nIndex)
		{
			List1.SelectLine(nIndex);
		}

		public String GetPointName(int nIndex)
		{
			return List1.GetLine(nIndex);
		}
		#endregion


		private void BtnTestMode_ButtonClick(object sender, ButtonEventArgs e)
		{
			bool bPushed = e.bPushed;
			bridgeWnd1.SetTestMode(bPushed);

			SimpleEventArgs ev = new SimpleEventArgs(bPushed, false);
			OnButtonTestMode(ev);
			
			if(bPushed)
			{
				EnableGridAndButtons(false);
			}
			else
			{
				EnableGridAndButtons(m_bBridgeEnabled);
			}
			CheckEnableBridge.Enabled = !bPushed;
		}

		public void PushTestButton(bool bPushed)
		{
			BtnTestMode.Pushed = bPushed;
			if(bPushed)
			{
				EnableGridAndButtons(false);
			}
			else
			{
				EnableGridAndButtons(m_bBridgeEnabled);
			}
			CheckEnableBridge.Enabled = !bPushed;
			bridgeWnd1.SetTestMode(bPushed);
			UpdateLabel3PointsMinimum();
		}

		#region Camera Selector Methods
		public void SelectCameraCount(int nCount)
		{
			if(nCount > 16)
			{
				nCount = 16;
			}
			if(nCount < 1)
			{
				nCount = 1;
			}

			cameraSelectorFixed.SelectCameraCount(nCount);
			cameraSelectorPtz.SelectCameraCount(nCount);

			for(int i=0; i<nCount; i++)
			{
				cameraSelectorFixed.EnableCamera(i, true);
				cameraSelectorPtz.EnableCamera(i, true);
			}
			for(int i=nCount; i<16; i++)
			{
				cameraSelectorFixed.EnableCamera(i, false);
				cameraSelectorPtz.EnableCamera(i, false);
			}
		}

		public void SelectFixedCamera(int nIndex)
		{
			cameraSelectorFixed.SelectCamera(nIndex);
		}
		public void SelectPtzCamera(int nIndex)
		{
			cameraSelectorPtz.SelectCamera(nIndex);
		}

		public int GetSelectedFixedCamera()
		{
			return cameraSelectorFixed.GetSelectedCamera();
		}
		public int GetSelectedPtzCamera()
		{
			return cameraSelectorPtz.GetSelectedCamera();
		}

		public void EnableFixedCamera(int nIndex, bool bEnable)
		{
			cameraSelectorFixed.EnableCamera(nIndex, bEnable);
		}
		public void EnablePtzCamera(int nIndex, bool bEnable)
		{
			cameraSelectorPtz.EnableCamera(nIndex, bEnable);
		}
		#endregion
		#region Ptz Control Events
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

		private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		public void SetZoomLevel(int nPos)
		{
			ptzControl1.ZoomLevel = nPos;
		}

		public int GetZoomLevel()
		{
			return ptzControl1.ZoomLevel;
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

		#region Points a configurer
		public void ClearPointList()
		{
			List1.Clear();
			UpdateLabel3PointsMinimum();
		}

		public void AddPoint(string sName)
		{
			List1.AddLine(sName, 0, 1);
			int nIndex = List1.GetSelectedIndex();
			UpdateLabel3PointsMinimum();
		}

		private void UpdateLabel3PointsMinimum()
		{
			int nCount = List1.GetLineCount();
			if(nCount < 3)
			{
				lbStateInvalidPoints.Visible = false;
				lb3PointsMinimum.Visible = true;
				BtnTestMode.Enabled = false;
			}
			else
			{
				if(!m_bStateValidPoints)
				{
					lbStateInvalidPoints.Visible = true;
					lb3PointsMinimum.Visible = false;
					BtnTestMode.Enabled = false;
				}
				else
				{
					lb3PointsMinimum.Visible = false;
					lbStateInvalidPoints.Visible = false;
					BtnTestMode.Enabled = m_bBridgeEnabled;
				}
			}
		}

		private void EnablePointDefinitionFields(bool bEnable)
		{
			EnableGridAndButtons(bEnable);
			UpdateLabel3PointsMinimum();
		}

		private void EnableGridAndButtons(bool bEnable)
		{
			List1.Enabled = bEnable;
			lb3PointsMinimum.Enabled = bEnable;
			lbStateInvalidPoints.Enabled = bEnable;
		}

		public bool GetCheckEnableBridge()
		{
			return CheckEnableBridge.Checked;
		}

		public void SetCheckEnableBridge(bool bChecked)
		{
			CheckEnableBridge.Checked = bChecked;
			EnablePointDefinitionFields(bChecked);
			UpdateLabel3PointsMinimum();

			m_bBridgeEnabled = bChecked;
			bridgeWnd1.SetEnabledMode(m_bBridgeEnabled);
		}


		#endregion

		#region BridgeWnd
		public int GetBigFixedWnd()
		{
			return bridgeWnd1.GetBigFixedWnd();
		}
		public int GetBigPtzWnd()
		{
			return bridgeWnd1.GetBigPtzWnd();
		}
		public int GetSmallFixedWnd()
		{
			return bridgeWnd1.GetSmallFixedWnd();
		}
		public int GetSmallPtzWnd()
		{
			return bridgeWnd1.GetSmallPtzWnd();
		}
		#endregion

		// Permet de mettre la bridge en état d'erreur lorsque trois points ou 
		// plus ne sont pas définis.
		public void SetStateValidPoints(bool bValid)
		{
			m_bStateValidPoints = bValid;
			UpdateLabel3PointsMinimum();
		}

		public void EnablePtzAccess(bool bEnable)
		{
			panelNoPtz.Visible = !bEnable;
			bridgeWnd1.EnablePtzAccess(bEnable);
		}
		public void EnableMousePtz(int nEnableMode)
		{
			bridgeWnd1.EnableMousePtz(nEnableMode);
		}

		#region BridgeWnd Events
		private void bridgeWnd1_CameraChanged(object sender, SimpleEventArgs e)
		{
			bool bZoomOnly = (e.nParam1 == 1);
			ptzControl1.EnablePtzControls(bZoomOnly, bZoomOnly);
			OnBigCameraChanged(e);
		}

		private void bridgeWnd1_FixedWndMouseDown(object sender, PositionEventArgs e)
		{
			OnFixedWndMouseDown(e);
		}

		private void bridgeWnd1_FixedWndMouseMove(object sender, PositionEventArgs e)
		{
			OnFixedWndMouseMove(e);
		}

		private void bridgeWnd1_FixedWndMouseUp(object sender, PositionEventArgs e)
		{
			OnFixedWndMouseUp(e);
		}

		private void bridgeWnd1_FixedWndRectDrawn(object sender, PositionEventArgs e)
		{
			OnFixedWndRectDrawn(e);
		}

		private void bridgeWnd1_FixedWndRightClick(object sender, PositionEventArgs e)
		{
			OnFixedWndRightClick(e);
		}

		private void bridgeWnd1_PtzWndRectDrawn(object sender, PositionEventArgs e)
		{
			OnPtzWndRectDrawn(e);
		}

		private void bridgeWnd1_PtzWndRightClick(object sender, PositionEventArgs e)
		{
			OnPtzWndRightClick(e);
		}

		private void bridgeWnd1_MousePtzMoveBegin(object sender, PositionEventArgs e)
		{
			OnMousePtzMoveBegin(e);
		}

		private void bridgeWnd1_MousePtzMove(object sender, PositionEventArgs e)
		{
			OnMousePtzMove(e);
		}

		private void bridgeWnd1_MousePtzMoveDone(object sender, PositionEventArgs e)
		{
			OnMousePtzMoveDone(e);
		}

		private void bridgeWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
		{
			OnMousePtzWheel(e);
		}
		#endregion

		#region Btns Conic Ptz et Bullseye
		private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
		{
			BtnPtz.Pushed = false;
			ptzControl1.BullseyeMode = true;
		}

		private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
		{
			BtnBullseye.Pushed = false;
			ptzControl1.BullseyeMode = false;
		}
		#endregion
	}
}

/*
 * A camera settings panel built entirely in code: InitializeComponent lays out two panels of
 * caption and input pairs on a 26-pixel row grid. Controls that are alternatives share the same
 * grid cells. The host fills the variable lists, such as local inputs, video servers with their
 * brands, and network formats tagged by brand, then reads and writes every choice as an index or
 * as text. EnableControls recomputes all visibility and enabling from the display mode, the
 * capture and connection selections, the camera type and the network-camera flag, so each setter
 * that changes one of these calls it afterwards. FillVideoFormatNetwork rebuilds the format list
 * whenever the brand in use can change. The combo handlers re-raise user changes as this control's
 * own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// Video source and PTZ communication settings of one camera, shared by GeneralDlg and
	/// WizardPanelCamera. The video column picks a local capture input or a network source (video
	/// server or network camera) with its format; the communication column picks a serial port or a
	/// network connection. Serial settings are list positions, as the host stores them.
	/// SetDisplayMode shows both columns (0), the video column (1) or the communication column (2).
	/// </summary>
	public class CommSelector : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each panel is this wide; the communication panel sits at COLUMN_WIDTH + 10 = 380 when
		/// the video panel is shown. Rows start at multiples of ROW_HEIGHT, so the button row 4
		/// lies at 4 * 26 + 4 = 108.
		/// </summary>
		private const int COLUMN_WIDTH = 370;
		private const int ROW_HEIGHT = 26;

		/// <summary>
		/// These values are combo positions, valid because FillFixedLists adds the local/serial
		/// caption first and the network caption second.
		/// </summary>
		public const int CAPTURE_LOCAL = 0;
		public const int CAPTURE_NETWORK = 1;
		public const int CONNECTION_SERIAL = 0;
		public const int CONNECTION_NETWORK = 1;

		/// <summary>
		/// One network format entry; m_nBrandId is the filter key that FillVideoFormatNetwork
		/// matches against the brand in use.
		/// </summary>
		private class CVideoFormat
		{
			public int m_nBrandId;
			public string m_sName = "";
		}

		private GalraRo.VstLabelV02 lbCaptureType;
		private GalraRo.VstComboBoxV02 comboCaptureType;
		private GalraRo.VstLabelV02 lbVideoSource;
		private GalraRo.VstComboBoxV02 comboVideoSource;
		private GalraRo.VstLabelV02 lbVideoFormat;
		private GalraRo.VstComboBoxV02 comboVideoFormat;
		private GalraRo.VstLabelV02 lbVideoServer;
		private GalraRo.VstComboBoxV02 comboVideoServer;
		private GalraRo.VstLabelV02 lbVideoFormatNetwork;
		private GalraRo.VstComboBoxV02 comboVideoFormatNetwork;
		private GalraRo.VstLabelV02 lbVideoServerID;
		private GalraRo.VstTextBoxV01 tbVideoServerID;
		private GalraRo.VstButtonV02 BtnAdjust;
		private GalraRo.VstButtonV02 BtnConnectCamera;

		private GalraRo.VstLabelV02 lbConnectionType;
		private GalraRo.VstComboBoxV02 comboConnectionType;
		private GalraRo.VstLabelV02 lbPort;
		private GalraRo.VstComboBoxV02 comboPort;
		private GalraRo.VstLabelV02 lbCameraID;
		private GalraRo.VstTextBoxV01 tbCameraID;
		private GalraRo.VstLabelV02 lbBaudRate;
		private GalraRo.VstComboBoxV02 comboBaudRate;
		private GalraRo.VstLabelV02 lbDataBits;
		private GalraRo.VstComboBoxV02 comboDataBits;
		private GalraRo.VstLabelV02 lbParity;
		private GalraRo.VstComboBoxV02 comboParity;
		private GalraRo.VstLabelV02 lbStopBits;
		private GalraRo.VstComboBoxV02 comboStopBits;
		private GalraRo.VstLabelV02 lbFlowControl;
		private GalraRo.VstComboBoxV02 comboFlowControl;
		private GalraRo.VstLabelV02 lbNetworkAddress;
		private GalraRo.VstTextBoxV01 tbNetworkAddress;
		private GalraRo.VstLabelV02 lbNetworkPort;
		private GalraRo.VstTextBoxV01 tbNetworkPort;
		private GalraRo.VstLabelV02 lbNetworkDataPort;
		private GalraRo.VstTextBoxV01 tbNetworkDataPort;
		private GalraRo.VstLabelV02 lbNetworkUsername;
		private GalraRo.VstTextBoxV01 tbNetworkUsername;
		private GalraRo.VstLabelV02 lbNetworkPassword;
		private GalraRo.VstTextBoxV01 tbNetworkPassword;

		private System.Windows.Forms.Panel panelVideo;
		private System.Windows.Forms.Panel panelComm;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The display mode starts at 0 and the camera type at 1, so a freshly built control shows
		/// both columns, all enabled.
		/// </summary>
		private int m_nDisplayMode = 0;
		private int m_nCameraType = 1;
		private bool m_bNetworkCamera = false;
		private int m_nBrandId = 0;
		/// <summary>
		/// All formats of all brands, in the order they were added. m_oVideoServerBrandList runs
		/// parallel to comboVideoServer: entry i is the brand of server i, kept in step by
		/// AddVideoServer and ClearVideoServerList.
		/// </summary>
		private List<CVideoFormat> m_oVideoFormatNetworkList = new List<CVideoFormat>();
		private List<int> m_oVideoServerBrandList = new List<int>();
		// Formats of the brand currently shown, in combo order.
		private List<CVideoFormat> m_oShownFormats = new List<CVideoFormat>();

		/// <summary>
		/// These default captions hold until LoadOemSkin replaces them; FillFixedLists reads them
		/// each time it rebuilds the type lists.
		/// </summary>
		private string m_sOemCaptureLocal = "Local";
		private string m_sOemCaptureNetwork = "Network";
		private string m_sOemConnectionSerial = "Serial";
		private string m_sOemConnectionNetwork = "Network";
		private CIniFileTools m_oIniFile = new CIniFileTools();

		#region Events
		/// <summary>
		/// Each On... method raises its event only when a handler is attached; the combo and button
		/// handlers below are the callers.
		/// </summary>
		public event EventHandler ButtonAdjust;
		protected virtual void OnButtonAdjust(EventArgs e)
		{
			if(ButtonAdjust != null)
				ButtonAdjust(this, e);
		}

		public event EventHandler ButtonConnectCamera;
		protected virtual void OnButtonConnectCamera(EventArgs e)
		{
			if(ButtonConnectCamera != null)
				ButtonConnectCamera(this, e);
		}

		public event EventHandler CaptureTypeChanged;
		protected virtual void OnCaptureTypeChanged(EventArgs e)
		{
			if(CaptureTypeChanged != null)
				CaptureTypeChanged(this, e);
		}

		public event EventHandler CommSettingsChanged;
		protected virtual void OnCommSettingsChanged(EventArgs e)
		{
			if(CommSettingsChanged != null)
				CommSettingsChanged(this, e);
		}

		public event EventHandler VideoSourceChanged;
		protected virtual void OnVideoSourceChanged(EventArgs e)
		{
			if(VideoSourceChanged != null)
				VideoSourceChanged(this, e);
		}
		#endregion

		/// <summary>
		/// The lists must exist before EnableControls runs. At this point the capture and
		/// connection combos still have index -1, which EnableControls treats as local and serial,
		/// so those rows are the ones shown.
		/// </summary>
		public CommSelector()
		{
			InitializeComponent();
			FillFixedLists();
			EnableControls();
		}

		/// <summary>
		/// components is the container created in InitializeComponent and passed to each label's
		/// constructor.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// The video source and video server rows share rows 1 and 2 of the video panel, and the
		/// network fields reuse rows 1 to 4 of the serial fields, so the overlapping controls
		/// depend on EnableControls hiding one set. All six serial combos share a single handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelVideo = new System.Windows.Forms.Panel();
			this.panelComm = new System.Windows.Forms.Panel();
			this.BtnAdjust = new GalraRo.VstButtonV02();
			this.BtnConnectCamera = new GalraRo.VstButtonV02();
			this.panelVideo.SuspendLayout();
			this.panelComm.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelVideo
			// 
			this.panelVideo.Location = new System.Drawing.Point(0, 0);
			this.panelVideo.Name = "panelVideo";
			this.panelVideo.Size = new System.Drawing.Size(COLUMN_WIDTH, 157);
			this.panelVideo.TabIndex = 0;
			this.lbCaptureType = CreateLabel(this.panelVideo, "lbCaptureType", "LB_CAPTURE_TYPE", "Capture Type:", 0, 0, 120);
			this.comboCaptureType = CreateCombo(this.panelVideo, "comboCaptureType", 125, 0, 240);
			this.comboCaptureType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboCaptureType_SelectedIndexChanged);
			this.lbVideoSource = CreateLabel(this.panelVideo, "lbVideoSource", "LB_VIDEO_SOURCE", "Video Source:", 0, 1, 120);
			this.comboVideoSource = CreateCombo(this.panelVideo, "comboVideoSource", 125, 1, 240);
			this.comboVideoSource.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboVideoSource_SelectedIndexChanged);
			this.lbVideoFormat = CreateLabel(this.panelVideo, "lbVideoFormat", "LB_VIDEO_FORMAT", "Video Format:", 0, 2, 120);
			this.comboVideoFormat = CreateCombo(this.panelVideo, "comboVideoFormat", 125, 2, 240);
			this.lbVideoServer = CreateLabel(this.panelVideo, "lbVideoServer", "LB_VIDEO_SERVER", "Video Server:", 0, 1, 120);
			this.comboVideoServer = CreateCombo(this.panelVideo, "comboVideoServer", 125, 1, 240);
			this.comboVideoServer.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboVideoServer_SelectedIndexChanged);
			this.lbVideoFormatNetwork = CreateLabel(this.panelVideo, "lbVideoFormatNetwork", "LB_VIDEO_FORMAT", "Video Format:", 0, 2, 120);
			this.comboVideoFormatNetwork = CreateCombo(this.panelVideo, "comboVideoFormatNetwork", 125, 2, 240);
			this.lbVideoServerID = CreateLabel(this.panelVideo, "lbVideoServerID", "LB_VIDEO_SERVER_ID", "Channel:", 0, 3, 120);
			this.tbVideoServerID = CreateTextBox(this.panelVideo, "tbVideoServerID", 125, 3, 80, 3, true);
			// 
			// BtnAdjust
			// 
			this.BtnAdjust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnAdjust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAdjust.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnAdjust.Location = new System.Drawing.Point(125, 4 * ROW_HEIGHT + 4);
			this.BtnAdjust.Name = "BtnAdjust";
			this.BtnAdjust.Size = new System.Drawing.Size(117, 30);
			this.BtnAdjust.TabIndex = 20;
			this.BtnAdjust.Tag = "BTN_ADJUST";
			this.BtnAdjust.Text = "Adjust...";
			this.BtnAdjust.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAdjust.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAdjust_ButtonClick);
			this.panelVideo.Controls.Add(this.BtnAdjust);
			// 
			// BtnConnectCamera
			// 
			this.BtnConnectCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnConnectCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnConnectCamera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnConnectCamera.Location = new System.Drawing.Point(248, 4 * ROW_HEIGHT + 4);
			this.BtnConnectCamera.Name = "BtnConnectCamera";
			this.BtnConnectCamera.Size = new System.Drawing.Size(117, 30);
			this.BtnConnectCamera.TabIndex = 21;
			this.BtnConnectCamera.Tag = "BTN_CONNECT_CAMERA";
			this.BtnConnectCamera.Text = "Connect";
			this.BtnConnectCamera.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnConnectCamera.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnConnectCamera_ButtonClick);
			this.panelVideo.Controls.Add(this.BtnConnectCamera);
			// 
			// panelComm: serial settings in two pairs per row; network settings take the same rows
			// 
			this.panelComm.Location = new System.Drawing.Point(380, 0);
			this.panelComm.Name = "panelComm";
			this.panelComm.Size = new System.Drawing.Size(COLUMN_WIDTH, 157);
			this.panelComm.TabIndex = 1;
			this.lbConnectionType = CreateLabel(this.panelComm, "lbConnectionType", "LB_CONNECTION_TYPE", "Connection:", 0, 0, 120);
			this.comboConnectionType = CreateCombo(this.panelComm, "comboConnectionType", 125, 0, 240);
			this.lbPort = CreateLabel(this.panelComm, "lbPort", "LB_PORT", "Port:", 0, 1, 80);
			this.comboPort = CreateCombo(this.panelComm, "comboPort", 85, 1, 95);
			this.lbCameraID = CreateLabel(this.panelComm, "lbCameraID", "LB_CAMERA_ID", "Camera ID:", 185, 1, 80);
			this.tbCameraID = CreateTextBox(this.panelComm, "tbCameraID", 270, 1, 95, 3, true);
			this.lbBaudRate = CreateLabel(this.panelComm, "lbBaudRate", "LB_BAUD_RATE", "Baud Rate:", 0, 2, 80);
			this.comboBaudRate = CreateCombo(this.panelComm, "comboBaudRate", 85, 2, 95);
			this.lbDataBits = CreateLabel(this.panelComm, "lbDataBits", "LB_DATA_BITS", "Data Bits:", 185, 2, 80);
			this.comboDataBits = CreateCombo(this.panelComm, "comboDataBits", 270, 2, 95);
			this.lbParity = CreateLabel(this.panelComm, "lbParity", "LB_PARITY", "Parity:", 0, 3, 80);
			this.comboParity = CreateCombo(this.panelComm, "comboParity", 85, 3, 95);
			this.lbStopBits = CreateLabel(this.panelComm, "lbStopBits", "LB_STOP_BITS", "Stop Bits:", 185, 3, 80);
			this.comboStopBits = CreateCombo(this.panelComm, "comboStopBits", 270, 3, 95);
			this.lbFlowControl = CreateLabel(this.panelComm, "lbFlowControl", "LB_FLOW_CONTROL", "Flow Control:", 0, 4, 80);
			this.comboFlowControl = CreateCombo(this.panelComm, "comboFlowControl", 85, 4, 95);
			this.lbNetworkAddress = CreateLabel(this.panelComm, "lbNetworkAddress", "LB_NETWORK_ADDRESS", "Address:", 0, 1, 80);
			this.tbNetworkAddress = CreateTextBox(this.panelComm, "tbNetworkAddress", 85, 1, 280, 255, false);
			this.lbNetworkPort = CreateLabel(this.panelComm, "lbNetworkPort", "LB_NETWORK_PORT", "Port:", 0, 2, 80);
			this.tbNetworkPort = CreateTextBox(this.panelComm, "tbNetworkPort", 85, 2, 95, 5, true);
			this.lbNetworkDataPort = CreateLabel(this.panelComm, "lbNetworkDataPort", "LB_NETWORK_DATA_PORT", "Data Port:", 185, 2, 80);
			this.tbNetworkDataPort = CreateTextBox(this.panelComm, "tbNetworkDataPort", 270, 2, 95, 5, true);
			this.lbNetworkUsername = CreateLabel(this.panelComm, "lbNetworkUsername", "LB_USERNAME", "Username:", 0, 3, 80);
			this.tbNetworkUsername = CreateTextBox(this.panelComm, "tbNetworkUsername", 85, 3, 280, 255, false);
			this.lbNetworkPassword = CreateLabel(this.panelComm, "lbNetworkPassword", "LB_PASSWORD", "Password:", 0, 4, 80);
			this.tbNetworkPassword = CreateTextBox(this.panelComm, "tbNetworkPassword", 85, 4, 280, 255, false);
			this.tbNetworkPassword.PasswordChar = '*';
			this.comboConnectionType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboConnectionType_SelectedIndexChanged);
			this.comboPort.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			this.comboBaudRate.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			this.comboDataBits.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			this.comboParity.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			this.comboStopBits.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			this.comboFlowControl.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboSerial_SelectedIndexChanged);
			// 
			// CommSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.panelVideo);
			this.Controls.Add(this.panelComm);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CommSelector";
			this.Size = new System.Drawing.Size(751, 157);
			this.panelVideo.ResumeLayout(false);
			this.panelComm.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Places the caption 3 pixels below the row top, so row 2 gives y = 2 * 26 + 3 = 55. Tag
		/// carries the caption key and Text the default caption.
		/// </summary>
		private GalraRo.VstLabelV02 CreateLabel(Panel oPanel, string sName, string sTag, string sText, int nX, int nRow, int nWidth)
		{
			GalraRo.VstLabelV02 oLabel = new GalraRo.VstLabelV02(this.components);
			oLabel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oLabel.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			oLabel.ForeColor = System.Drawing.Color.White;
			oLabel.Location = new System.Drawing.Point(nX, nRow * ROW_HEIGHT + 3);
			oLabel.Name = sName;
			oLabel.Size = new System.Drawing.Size(nWidth, 20);
			oLabel.Tag = sTag;
			oLabel.Text = sText;
			oPanel.Controls.Add(oLabel);
			return oLabel;
		}

		/// <summary>
		/// Places the combo at the row top, so row 3 gives y = 78. Its height is capped at 24 to
		/// fit in a 26-pixel row, and it starts with no selection.
		/// </summary>
		private GalraRo.VstComboBoxV02 CreateCombo(Panel oPanel, string sName, int nX, int nRow, int nWidth)
		{
			GalraRo.VstComboBoxV02 oCombo = new GalraRo.VstComboBoxV02();
			oCombo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			oCombo.Location = new System.Drawing.Point(nX, nRow * ROW_HEIGHT);
			oCombo.MaximumSize = new System.Drawing.Size(9999, 24);
			oCombo.Name = sName;
			oCombo.SelectedIndex = -1;
			oCombo.Size = new System.Drawing.Size(nWidth, 24);
			oPanel.Controls.Add(oCombo);
			return oCombo;
		}

		/// <summary>
		/// nMaxLength is 3 for the ID boxes, 5 for the port boxes and 255 for address and
		/// credential text; bNumericOnly is set only for the ID and port boxes.
		/// </summary>
		private GalraRo.VstTextBoxV01 CreateTextBox(Panel oPanel, string sName, int nX, int nRow, int nWidth, int nMaxLength, bool bNumericOnly)
		{
			GalraRo.VstTextBoxV01 oTextBox = new GalraRo.VstTextBoxV01();
			oTextBox.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			oTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			oTextBox.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oTextBox.Location = new System.Drawing.Point(nX, nRow * ROW_HEIGHT);
			oTextBox.MaximumSize = new System.Drawing.Size(1000, 23);
			oTextBox.MaxLength = nMaxLength;
			oTextBox.MinimumSize = new System.Drawing.Size(10, 23);
			oTextBox.Name = sName;
			oTextBox.NumericOnly = bNumericOnly;
			oTextBox.Size = new System.Drawing.Size(nWidth, 23);
			oTextBox.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			oPanel.Controls.Add(oTextBox);
			return oTextBox;
		}

		/// <summary>
		/// Fills the lists whose entries never come from the host, keeping their selections.
		/// </summary>
		private void FillFixedLists()
		{
			FillCombo(comboCaptureType, new string[] { m_sOemCaptureLocal, m_sOemCaptureNetwork });
			FillCombo(comboConnectionType, new string[] { m_sOemConnectionSerial, m_sOemConnectionNetwork });
			FillCombo(comboVideoFormat, new string[] { "NTSC", "PAL" });
			// Entry i reads "COM" + (i + 1), so Port position 0 is COM1 and 15 is COM16.
			string[] asPorts = new string[16];
			for (int i = 0; i < asPorts.Length; i++)
				asPorts[i] = "COM" + (i + 1).ToString();
			FillCombo(comboPort, asPorts);
			FillCombo(comboBaudRate, new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
			FillCombo(comboDataBits, new string[] { "5", "6", "7", "8" });
			FillCombo(comboParity, new string[] { "Even", "Odd", "None" });
			FillCombo(comboStopBits, new string[] { "1", "1.5", "2" });
			FillCombo(comboFlowControl, new string[] { "Xon/Xoff", "Hardware", "None" });
		}

		private void FillCombo(GalraRo.VstComboBoxV02 oCombo, string[] asItems)
		{
			// The selection is restored by position rather than by text, so re-captioning the
			// capture and connection types keeps the host's choice.
			int nSel = oCombo.SelectedIndex;
			oCombo.Clear();
			for (int i = 0; i < asItems.Length; i++)
				oCombo.AddString(asItems[i]);
			oCombo.SelectedIndex = nSel;
		}

		/// <summary>
		/// Shows the columns of the display mode, the local or network video rows of the capture
		/// type and the serial or network rows of the connection type, then enables them from the
		/// camera type: nothing for no camera, the video column only for a fixed camera.
		/// </summary>
		private void EnableControls()
		{
			// Both tests are inequalities, so any mode other than 1 or 2 (for example 3) shows
			// both columns.
			bool bShowVideo = (m_nDisplayMode != 2);
			bool bShowComm = (m_nDisplayMode != 1);
			panelVideo.Visible = bShowVideo;
			panelComm.Visible = bShowComm;
			panelVideo.Left = 0;
			// A lone communication column moves to the left edge instead of leaving a gap.
			panelComm.Left = bShowVideo ? COLUMN_WIDTH + 10 : 0;

			// No selection (-1) counts as local capture.
			bool bNetworkCapture = (comboCaptureType.SelectedIndex == CAPTURE_NETWORK);
			lbVideoSource.Visible = !bNetworkCapture;
			comboVideoSource.Visible = !bNetworkCapture;
			lbVideoFormat.Visible = !bNetworkCapture;
			comboVideoFormat.Visible = !bNetworkCapture;
			lbVideoServer.Visible = bNetworkCapture;
			comboVideoServer.Visible = bNetworkCapture;
			lbVideoFormatNetwork.Visible = bNetworkCapture;
			comboVideoFormatNetwork.Visible = bNetworkCapture;
			lbVideoServerID.Visible = bNetworkCapture;
			tbVideoServerID.Visible = bNetworkCapture;
			BtnConnectCamera.Visible = bNetworkCapture;

			// Any connection index other than 1, including -1, counts as serial. Every
			// communication control except the connection type row is then classed as serial or
			// network and shown only when its class matches.
			bool bSerial = (comboConnectionType.SelectedIndex != CONNECTION_NETWORK);
			GalraRo.VstComboBoxV02[] aoSerial = { comboPort, comboBaudRate, comboDataBits, comboParity, comboStopBits, comboFlowControl };
			foreach (Control oControl in panelComm.Controls)
			{
				if (oControl == lbConnectionType || oControl == comboConnectionType)
					continue;
				bool bSerialControl = (Array.IndexOf(aoSerial, oControl) >= 0) || oControl == tbCameraID
					|| oControl == lbPort || oControl == lbCameraID || oControl == lbBaudRate || oControl == lbDataBits
					|| oControl == lbParity || oControl == lbStopBits || oControl == lbFlowControl;
				oControl.Visible = (bSerialControl == bSerial);
			}

			// Camera type 0 disables both columns, 1 enables both, and 2 enables video only. A
			// negative type disables everything, and any type above 2 behaves like 2. This runs
			// after the visibility pass, so hidden controls still get an Enabled state.
			bool bEnableVideo = (m_nCameraType > 0);
			bool bEnableComm = (m_nCameraType == 1);
			foreach (Control oControl in panelVideo.Controls)
				oControl.Enabled = bEnableVideo;
			foreach (Control oControl in panelComm.Controls)
				oControl.Enabled = bEnableComm;

			// A network camera brings its own video and PTZ connection.
			comboCaptureType.Enabled = bEnableVideo && !m_bNetworkCamera;
			comboConnectionType.Enabled = bEnableComm && !m_bNetworkCamera;
		}

		/// <summary>
		/// Lists the network formats of the brand in use: the camera's own brand for a network
		/// camera, otherwise the brand of the selected video server. The selection is kept when
		/// the list stays the same length.
		/// </summary>
		private void FillVideoFormatNetwork()
		{
			// A server index outside the brand list, such as -1, falls back to m_nBrandId. For
			// example, with server brands [3, 7], server 1 selected and no network camera, only
			// formats of brand 7 are listed.
			int nBrandId = m_nBrandId;
			int nServer = comboVideoServer.SelectedIndex;
			if (!m_bNetworkCamera && nServer >= 0 && nServer < m_oVideoServerBrandList.Count)
				nBrandId = m_oVideoServerBrandList[nServer];

			int nSel = comboVideoFormatNetwork.SelectedIndex;
			m_oShownFormats.Clear();
			comboVideoFormatNetwork.Clear();
			foreach (CVideoFormat oFormat in m_oVideoFormatNetworkList)
			{
				if (oFormat.m_nBrandId == nBrandId)
				{
					m_oShownFormats.Add(oFormat);
					comboVideoFormatNetwork.AddString(oFormat.m_sName);
				}
			}

			// The old position is clamped into the new list: 4 with two formats becomes 1, -1 with
			// formats present becomes 0, and an empty list leaves -1.
			if (nSel >= m_oShownFormats.Count)
				nSel = m_oShownFormats.Count - 1;
			if (nSel < 0 && m_oShownFormats.Count > 0)
				nSel = 0;
			comboVideoFormatNetwork.SelectedIndex = nSel;
		}

		#region Handlers
		private void comboCaptureType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// The layout is refreshed before the event, so a handler reading the control sees the
			// rows of the new capture type.
			EnableControls();
			OnCaptureTypeChanged(new System.EventArgs());
		}

		private void comboVideoSource_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnVideoSourceChanged(new System.EventArgs());
		}

		private void comboVideoServer_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// The formats are refilled first so that a VideoSourceChanged handler reads the new
			// brand's format position.
			FillVideoFormatNetwork();
			OnVideoSourceChanged(new System.EventArgs());
		}

		private void comboConnectionType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			EnableControls();
			OnCommSettingsChanged(new System.EventArgs());
		}

		private void comboSerial_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// Fires for any of the six serial combos; the handler must read the properties to
			// learn which setting changed.
			OnCommSettingsChanged(new System.EventArgs());
		}

		private void BtnAdjust_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonAdjust(new System.EventArgs());
		}

		private void BtnConnectCamera_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonConnectCamera(new System.EventArgs());
		}
		#endregion

		#region Display
		/// <summary>
		/// 0 = video and communication, 1 = video only, 2 = communication only.
		/// </summary>
		public void SetDisplayMode(int nMode)
		{
			// The mode is not validated; EnableControls interprets it as described there.
			m_nDisplayMode = nMode;
			EnableControls();
		}

		/// <summary>
		/// Lines the one-per-row lists up with the host's own lists: they start at nLeft and are
		/// nWidth wide, and their captions take the space before them.
		/// </summary>
		public void DisplayModeCustomAlign(int nLeft, int nWidth)
		{
			// Only these six one-per-row combos move. The serial pairs and text boxes keep their
			// positions. With nLeft 150 and nWidth 300, the captions become 145 wide and both
			// panels 450 wide; an nLeft of 5 or less gives captions a width of 1.
			Control[] aoLists = { comboCaptureType, comboVideoSource, comboVideoFormat, comboVideoServer, comboVideoFormatNetwork, comboConnectionType };
			foreach (Control oControl in aoLists)
			{
				oControl.Left = nLeft;
				oControl.Width = nWidth;
			}
			Control[] aoCaptions = { lbCaptureType, lbVideoSource, lbVideoFormat, lbVideoServer, lbVideoFormatNetwork, lbConnectionType };
			foreach (Control oControl in aoCaptions)
				oControl.Width = Math.Max(1, nLeft - 5);
			panelVideo.Width = Math.Max(COLUMN_WIDTH, nLeft + nWidth);
			panelComm.Width = Math.Max(COLUMN_WIDTH, nLeft + nWidth);
		}

		/// <summary>
		/// 0 = none, 1 = PTZ, 2 = fixed.
		/// </summary>
		public void SetCameraType(int nCameraType)
		{
			// Only stores the type and reapplies enabling; the current selections are untouched.
			m_nCameraType = nCameraType;
			EnableControls();
		}

		/// <summary>
		/// A network camera is captured and commanded over the network.
		/// </summary>
		public void SetCameraMode(bool bNetworkCamera)
		{
			// Turning the flag on forces both type combos to network, and EnableControls then
			// locks them. Turning it off leaves the selections as they are and only unlocks them.
			// The formats are refilled because the brand source switches between m_nBrandId and
			// the selected server.
			m_bNetworkCamera = bNetworkCamera;
			if (m_bNetworkCamera)
			{
				comboCaptureType.SelectedIndex = CAPTURE_NETWORK;
				comboConnectionType.SelectedIndex = CONNECTION_NETWORK;
			}
			FillVideoFormatNetwork();
			EnableControls();
		}

		public void SetBrandId(int nBrandId)
		{
			// The new brand shows only when a network camera is set or no valid server is
			// selected; otherwise the server's brand wins.
			m_nBrandId = nBrandId;
			FillVideoFormatNetwork();
		}

		public void LoadOemSkin(string oPath)
		{
			// Nothing changes unless the captions file is found. Afterwards FillFixedLists
			// rebuilds the capture and connection lists with the new names while keeping their
			// positions.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				BtnAdjust.Text = m_oIniFile.Read("BUTTONS", "BTN_ADJUST", "Adjust...");
				BtnConnectCamera.Text = m_oIniFile.Read("BUTTONS", "BTN_CONNECT_CAMERA", "Connect");
				m_sOemCaptureLocal = m_oIniFile.Read("LABELS", "LB_CAPTURE_LOCAL", "Local");
				m_sOemCaptureNetwork = m_oIniFile.Read("LABELS", "LB_CAPTURE_NETWORK", "Network");
				m_sOemConnectionSerial = m_oIniFile.Read("LABELS", "LB_CONNECTION_SERIAL", "Serial");
				m_sOemConnectionNetwork = m_oIniFile.Read("LABELS", "LB_CONNECTION_NETWORK", "Network");
				FillFixedLists();
			}
		}
		#endregion

		#region Video source
		public void ClearLocalVideoSourceList()
		{
			// The selection is reset explicitly so GetLocalVideoSource returns -1 until a new
			// choice is made.
			comboVideoSource.Clear();
			comboVideoSource.SelectedIndex = -1;
		}

		public void AddLocalVideoSource(string sName)
		{
			comboVideoSource.AddString(sName);
		}

		public int GetLocalVideoSource()
		{
			return comboVideoSource.SelectedIndex;
		}

		/// <summary>
		/// Returns the selected index, or -1 and no change for an index outside the list.
		/// </summary>
		public int SetLocalVideoSource(int nIndex)
		{
			// With three sources, index 3 returns -1 and leaves the selection unchanged, while
			// index 2 selects and returns 2.
			if (nIndex < 0 || nIndex >= comboVideoSource.GetCount())
				return -1;

			comboVideoSource.SelectedIndex = nIndex;
			return nIndex;
		}

		/// <summary>
		/// 0 = local capture input, 1 = network.
		/// </summary>
		public int GetCaptureType()
		{
			return comboCaptureType.SelectedIndex;
		}

		public void SetCaptureType(int nIndex)
		{
			// Unlike SetLocalVideoSource, the index is not range-checked; the rows are then
			// switched to match it.
			comboCaptureType.SelectedIndex = nIndex;
			EnableControls();
		}

		/// <summary>
		/// Local capture format: 0 = NTSC, 1 = PAL.
		/// </summary>
		public int GetVideoFormat()
		{
			return comboVideoFormat.SelectedIndex;
		}

		public void SetVideoFormat(int nIndex)
		{
			comboVideoFormat.SelectedIndex = nIndex;
		}

		public void ClearVideoFormatNetworkList()
		{
			// The refill empties the format combo, leaving its selection at -1.
			m_oVideoFormatNetworkList.Clear();
			FillVideoFormatNetwork();
		}

		public void AddVideoFormatNetworkEx(int nBrandId, string sName)
		{
			// Each add refills the list. A format of another brand leaves the visible list
			// unchanged, and the first matching format becomes selected because of the clamping in
			// FillVideoFormatNetwork.
			CVideoFormat oFormat = new CVideoFormat();
			oFormat.m_nBrandId = nBrandId;
			oFormat.m_sName = sName;
			m_oVideoFormatNetworkList.Add(oFormat);
			FillVideoFormatNetwork();
		}

		/// <summary>
		/// Position in the formats of the brand in use.
		/// </summary>
		public int GetVideoFormatNetwork()
		{
			// This indexes the filtered list, not all formats: with A (brand 1), B (brand 2) and C
			// (brand 2) and brand 2 in use, position 1 is C.
			return comboVideoFormatNetwork.SelectedIndex;
		}

		public void SetVideoFormatNetwork(int nIndex)
		{
			// Set this after the brand and server, since a later refill re-clamps the position
			// against the new brand's list.
			comboVideoFormatNetwork.SelectedIndex = nIndex;
		}

		public void ClearVideoServerList()
		{
			// The combo and the brand list are cleared together so their positions stay parallel;
			// the format list is not refilled here.
			comboVideoServer.Clear();
			comboVideoServer.SelectedIndex = -1;
			m_oVideoServerBrandList.Clear();
		}

		public void AddVideoServer(string sName, int nBrandId)
		{
			// The name and brand are appended in step, so AddVideoServer calls define server index
			// i and its brand together.
			comboVideoServer.AddString(sName);
			m_oVideoServerBrandList.Add(nBrandId);
		}

		public int GetVideoServer()
		{
			return comboVideoServer.SelectedIndex;
		}

		public void SetVideoServer(int nIndex)
		{
			// The brand in use may change with the server, so the formats are rebuilt.
			comboVideoServer.SelectedIndex = nIndex;
			FillVideoFormatNetwork();
		}
		#endregion

		#region Properties
		/// <summary>
		/// 0 = serial port, 1 = network.
		/// </summary>
		public int ConnectionType
		{
			get { return comboConnectionType.SelectedIndex; }
			set
			{
				// Switching between serial and network swaps the visible rows of the communication
				// column.
				comboConnectionType.SelectedIndex = value;
				EnableControls();
			}
		}

		/// <summary>
		/// Position in COM1..COM16.
		/// </summary>
		public int Port
		{
			get { return comboPort.SelectedIndex; }
			// The value is a position: 0 means COM1, as built in FillFixedLists.
			set { comboPort.SelectedIndex = value; }
		}

		/// <summary>
		/// Position in 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200.
		/// </summary>
		public int BaudRate
		{
			get { return comboBaudRate.SelectedIndex; }
			set { comboBaudRate.SelectedIndex = value; }
		}

		/// <summary>
		/// Position in 5, 6, 7, 8.
		/// </summary>
		public int DataBits
		{
			get { return comboDataBits.SelectedIndex; }
			set { comboDataBits.SelectedIndex = value; }
		}

		/// <summary>
		/// Position in Even, Odd, None.
		/// </summary>
		public int Parity
		{
			get { return comboParity.SelectedIndex; }
			set { comboParity.SelectedIndex = value; }
		}

		/// <summary>
		/// Position in 1, 1.5, 2.
		/// </summary>
		public int StopBits
		{
			get { return comboStopBits.SelectedIndex; }
			set { comboStopBits.SelectedIndex = value; }
		}

		/// <summary>
		/// Position in Xon/Xoff, Hardware, None.
		/// </summary>
		public int FlowControl
		{
			get { return comboFlowControl.SelectedIndex; }
			set { comboFlowControl.SelectedIndex = value; }
		}

		/// <summary>
		/// Address of the camera on its serial line, 0 to 255.
		/// </summary>
		public int CameraID
		{
			// The box accepts up to three digits, so values up to 999 reach StringToInt, which is
			// given 0 and 255 as bounds. The setter writes the value without checking it.
			get { return GlobalTools.StringToInt(tbCameraID.Text, 0, 255, 1); }
			set { tbCameraID.Text = value.ToString(); }
		}

		/// <summary>
		/// Input of the video server the camera is wired to.
		/// </summary>
		public int VideoServerID
		{
			// The three-digit box matches the upper bound 999 given to StringToInt.
			get { return GlobalTools.StringToInt(tbVideoServerID.Text, 0, 999, 1); }
			set { tbVideoServerID.Text = value.ToString(); }
		}

		public string NetworkAddress
		{
			// Returned as typed, up to 255 characters, with no numeric filtering.
			get { return tbNetworkAddress.Text; }
			set { tbNetworkAddress.Text = value; }
		}

		public int NetworkPort
		{
			// Five digits can spell up to 99999, above the 65535 bound passed to StringToInt.
			get { return GlobalTools.StringToInt(tbNetworkPort.Text, 0, 65535, 80); }
			set { tbNetworkPort.Text = value.ToString(); }
		}

		public int NetworkDataPort
		{
			// This uses the same five-digit box and bound as NetworkPort, but passes 4000 rather
			// than 80 as the last argument.
			get { return GlobalTools.StringToInt(tbNetworkDataPort.Text, 0, 65535, 4000); }
			set { tbNetworkDataPort.Text = value.ToString(); }
		}

		public string NetworkUsername
		{
			get { return tbNetworkUsername.Text; }
			set { tbNetworkUsername.Text = value; }
		}

		public string NetworkPassword
		{
			// The asterisk mask affects only the display; Text returns and accepts the plain
			// password.
			get { return tbNetworkPassword.Text; }
			set { tbNetworkPassword.Text = value; }
		}
		#endregion
	}
}

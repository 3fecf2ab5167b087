/*
 * Edits FTP alarm notification settings through child controls laid out inside one check-box
 * group, each exposed as a property that the host sets before showing the panel and reads after
 * Accept or Cancel. The constructor builds the controls, fills the resolution list and applies the
 * enable rules. LoadOemSkin may later replace captions and resolution names from an INI file.
 * Every control placed in the group is also recorded in m_oFields. EnableControls walks that list
 * whenever the group check or the alternate server check changes, or when the matching property is
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// FTP notification settings: a main and an alternate FTP server, and the images sent with an
	/// alarm (rate, pre- and post-alarm seconds, resolution, compression, detection boxes). The
	/// host fills the properties, waits for ButtonAccept or ButtonCancel and reads them back.
	/// Number fields read back clamped to their range, or their default when not a number.
	/// </summary>
	public class FtpSettingsDlg : System.Windows.Forms.UserControl
	{
		private GalraRo.VstGroupBoxV01 groupFtp;
		private GalraRo.VstLabelV02 lbServer1;
		private GalraRo.VstLabelV02 lbAddress1;
		private GalraRo.VstLabelV02 lbPort1;
		private GalraRo.VstLabelV02 lbUsername1;
		private GalraRo.VstLabelV02 lbPassword1;
		private GalraRo.VstTextBoxV01 tbAddress1;
		private GalraRo.VstTextBoxV01 tbPort1;
		private GalraRo.VstTextBoxV01 tbUsername1;
		private GalraRo.VstTextBoxV01 tbPassword1;
		private GalraRo.VstCheckBoxV01 CheckAlternateServer;
		private GalraRo.VstLabelV02 lbAddress2;
		private GalraRo.VstLabelV02 lbPort2;
		private GalraRo.VstLabelV02 lbUsername2;
		private GalraRo.VstLabelV02 lbPassword2;
		private GalraRo.VstTextBoxV01 tbAddress2;
		private GalraRo.VstTextBoxV01 tbPort2;
		private GalraRo.VstTextBoxV01 tbUsername2;
		private GalraRo.VstTextBoxV01 tbPassword2;
		private GalraRo.VstLabelV02 lbImageSec;
		private GalraRo.VstLabelV02 lbPreAlarm;
		private GalraRo.VstLabelV02 lbPostAlarm;
		private GalraRo.VstLabelV02 lbResolution;
		private GalraRo.VstLabelV02 lbCompression;
		private GalraRo.VstTextBoxV01 tbImageSec;
		private GalraRo.VstTextBoxV01 tbPreAlarm;
		private GalraRo.VstTextBoxV01 tbPostAlarm;
		private GalraRo.VstComboBoxV02 comboResolution;
		private GalraRo.VstTextBoxV01 tbCompression;
		private GalraRo.VstCheckBoxV01 CheckDetectionBoxes;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		/// <summary>
		/// Owns the labels made by CreateLabel, which pass it to their constructor, so Dispose
		/// releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// Every field inside the group; the group's own title check box is not one of them.
		private System.Collections.Generic.List<Control> m_oFields = new System.Collections.Generic.List<Control>();
		/// <summary>
		/// Display names for the three resolution choices, in combo order. LoadOemSkin overwrites
		/// the entries in place, and the Resolution setter clamps to this array's last index, 2.
		/// </summary>
		private string[] m_sOemResolutions = { "QCIF", "CIF", "4CIF" };
		/// <summary>
		/// Caption reader; LoadOemSkin points it at the skin's FtpSettings.ini before any Read.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public event EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e)
		{
			// Raising is skipped when no handler is subscribed, since invoking a null delegate
			// throws; OnButtonCancel does the same.
			if(ButtonAccept != null)
				ButtonAccept(this, e);
		}

		public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if(ButtonCancel != null)
				ButtonCancel(this, e);
		}

		public FtpSettingsDlg()
		{
			InitializeComponent();
			// Needs comboResolution from InitializeComponent. The index is then forced to 0 so the
			// list starts on its first entry instead of whatever FillComboResolution restored.
			FillComboResolution();
			comboResolution.SelectedIndex = 0;
			// groupFtp was created unchecked, so this starts every field in the group disabled
			// until the host sets EnableFtpNotifications. Accept and Cancel sit outside the group
			// and stay enabled.
			EnableControls();
		}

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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupFtp = new GalraRo.VstGroupBoxV01();
			this.CheckAlternateServer = new GalraRo.VstCheckBoxV01();
			this.comboResolution = new GalraRo.VstComboBoxV02();
			this.CheckDetectionBoxes = new GalraRo.VstCheckBoxV01();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.groupFtp.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupFtp
			// 
			this.groupFtp.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupFtp.CheckBoxMode = true;
			this.groupFtp.Checked = false;
			this.groupFtp.ForeColor = System.Drawing.Color.White;
			this.groupFtp.Location = new System.Drawing.Point(9, 9);
			this.groupFtp.Name = "groupFtp";
			this.groupFtp.RadioButtonMode = false;
			this.groupFtp.Size = new System.Drawing.Size(671, 350);
			this.groupFtp.TabIndex = 0;
			this.groupFtp.TabStop = false;
			this.groupFtp.Tag = "BTN_ENABLE_FTP";
			this.groupFtp.Text = "Enable FTP Notifications";
			this.groupFtp.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupFtp.CheckedChanged += groupFtp_CheckedChanged;
			// 
			// main server, left column
			// 
			this.lbServer1 = CreateLabel("lbServer1", "LB_MAIN_SERVER", "Main Server", 15, 32);
			this.lbAddress1 = CreateLabel("lbAddress1", "LB_ADDRESS", "Address:", 15, 62);
			this.tbAddress1 = CreateTextBox("tbAddress1", 120, 62, 255, false);
			this.lbPort1 = CreateLabel("lbPort1", "LB_PORT", "Port:", 15, 92);
			this.tbPort1 = CreateTextBox("tbPort1", 120, 92, 5, true);
			this.lbUsername1 = CreateLabel("lbUsername1", "LB_USERNAME", "Username:", 15, 122);
			this.tbUsername1 = CreateTextBox("tbUsername1", 120, 122, 255, false);
			this.lbPassword1 = CreateLabel("lbPassword1", "LB_PASSWORD", "Password:", 15, 152);
			this.tbPassword1 = CreateTextBox("tbPassword1", 120, 152, 255, false);
			this.tbPassword1.PasswordChar = '*';
			// 
			// CheckAlternateServer
			// 
			this.CheckAlternateServer.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.CheckAlternateServer.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.CheckAlternateServer.Checked = false;
			this.CheckAlternateServer.ForeColor = System.Drawing.Color.White;
			this.CheckAlternateServer.Location = new System.Drawing.Point(340, 32);
			this.CheckAlternateServer.MinimumSize = new System.Drawing.Size(11, 22);
			this.CheckAlternateServer.Name = "CheckAlternateServer";
			this.CheckAlternateServer.Size = new System.Drawing.Size(300, 22);
			this.CheckAlternateServer.Tag = "BTN_ALTERNATE_SERVER";
			this.CheckAlternateServer.Text = "Use Alternate Server";
			this.CheckAlternateServer.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckAlternateServer_CheckedChanged);
			this.groupFtp.Controls.Add(this.CheckAlternateServer);
			this.m_oFields.Add(this.CheckAlternateServer);
			// 
			// alternate server, right column
			// 
			this.lbAddress2 = CreateLabel("lbAddress2", "LB_ADDRESS", "Address:", 340, 62);
			this.tbAddress2 = CreateTextBox("tbAddress2", 445, 62, 255, false);
			this.lbPort2 = CreateLabel("lbPort2", "LB_PORT", "Port:", 340, 92);
			this.tbPort2 = CreateTextBox("tbPort2", 445, 92, 5, true);
			this.lbUsername2 = CreateLabel("lbUsername2", "LB_USERNAME", "Username:", 340, 122);
			this.tbUsername2 = CreateTextBox("tbUsername2", 445, 122, 255, false);
			this.lbPassword2 = CreateLabel("lbPassword2", "LB_PASSWORD", "Password:", 340, 152);
			this.tbPassword2 = CreateTextBox("tbPassword2", 445, 152, 255, false);
			this.tbPassword2.PasswordChar = '*';
			// 
			// images
			// 
			this.lbImageSec = CreateLabel("lbImageSec", "LB_IMAGE_SEC", "Images/sec:", 15, 200);
			this.tbImageSec = CreateTextBox("tbImageSec", 120, 200, 2, true);
			this.lbPreAlarm = CreateLabel("lbPreAlarm", "LB_PRE_ALARM", "Pre-alarm (sec):", 15, 230);
			this.tbPreAlarm = CreateTextBox("tbPreAlarm", 120, 230, 2, true);
			this.lbPostAlarm = CreateLabel("lbPostAlarm", "LB_POST_ALARM", "Post-alarm (sec):", 15, 260);
			this.tbPostAlarm = CreateTextBox("tbPostAlarm", 120, 260, 2, true);
			this.lbResolution = CreateLabel("lbResolution", "LB_RESOLUTION", "Resolution:", 340, 200);
			this.lbCompression = CreateLabel("lbCompression", "LB_COMPRESSION", "Compression (%):", 340, 230);
			this.tbCompression = CreateTextBox("tbCompression", 445, 230, 3, true);
			// 
			// comboResolution
			// 
			this.comboResolution.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboResolution.Location = new System.Drawing.Point(445, 200);
			this.comboResolution.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboResolution.Name = "comboResolution";
			this.comboResolution.Size = new System.Drawing.Size(190, 24);
			this.groupFtp.Controls.Add(this.comboResolution);
			this.m_oFields.Add(this.comboResolution);
			// 
			// CheckDetectionBoxes
			// 
			this.CheckDetectionBoxes.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.CheckDetectionBoxes.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.CheckDetectionBoxes.Checked = false;
			this.CheckDetectionBoxes.ForeColor = System.Drawing.Color.White;
			this.CheckDetectionBoxes.Location = new System.Drawing.Point(15, 300);
			this.CheckDetectionBoxes.MinimumSize = new System.Drawing.Size(11, 22);
			this.CheckDetectionBoxes.Name = "CheckDetectionBoxes";
			this.CheckDetectionBoxes.Size = new System.Drawing.Size(400, 22);
			this.CheckDetectionBoxes.Tag = "BTN_DETECTION_BOXES";
			this.CheckDetectionBoxes.Text = "Include Detection Boxes";
			this.groupFtp.Controls.Add(this.CheckDetectionBoxes);
			this.m_oFields.Add(this.CheckDetectionBoxes);
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAccept.Location = new System.Drawing.Point(494, 368);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 1;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(590, 368);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// FtpSettingsDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.groupFtp);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FtpSettingsDlg";
			this.Size = new System.Drawing.Size(689, 413);
			this.groupFtp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Places a label at (nX, nY) in groupFtp. sTag is the caption key that the tag pass in
		/// LoadOemSkin looks up, and sText is shown until then. Adding it to m_oFields puts it
		/// under EnableControls.
		/// </summary>
		private GalraRo.VstLabelV02 CreateLabel(string sName, string sTag, string sText, int nX, int nY)
		{
			GalraRo.VstLabelV02 oLabel = new GalraRo.VstLabelV02(this.components);
			oLabel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oLabel.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			oLabel.ForeColor = System.Drawing.Color.White;
			oLabel.Location = new System.Drawing.Point(nX, nY);
			oLabel.Name = sName;
			oLabel.Size = new System.Drawing.Size(105, 22);
			oLabel.Tag = sTag;
			oLabel.Text = sText;
			groupFtp.Controls.Add(oLabel);
			m_oFields.Add(oLabel);
			return oLabel;
		}

		/// <summary>
		/// nMaxLength caps typing: 5 for ports fits 65535, 2 for the seconds fields, 3 for
		/// compression. The box joins groupFtp and m_oFields like the labels.
		/// </summary>
		private GalraRo.VstTextBoxV01 CreateTextBox(string sName, int nX, int nY, int nMaxLength, bool bNumericOnly)
		{
			GalraRo.VstTextBoxV01 oTextBox = new GalraRo.VstTextBoxV01();
			oTextBox.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			oTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			oTextBox.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oTextBox.Location = new System.Drawing.Point(nX, nY);
			oTextBox.MaximumSize = new System.Drawing.Size(1000, 23);
			oTextBox.MaxLength = nMaxLength;
			oTextBox.MinimumSize = new System.Drawing.Size(10, 23);
			oTextBox.Name = sName;
			oTextBox.NumericOnly = bNumericOnly;
			oTextBox.Size = new System.Drawing.Size(190, 23);
			oTextBox.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			groupFtp.Controls.Add(oTextBox);
			m_oFields.Add(oTextBox);
			return oTextBox;
		}

		private void FillComboResolution()
		{
			// The current choice is saved and restored because Clear empties the list. This lets
			// LoadOemSkin rename the entries without moving the selection; for example, CIF stays
			// selected at index 1.
			int nSel = comboResolution.SelectedIndex;
			comboResolution.Clear();
			for (int i = 0; i < m_sOemResolutions.Length; i++)
				comboResolution.AddString(m_sOemResolutions[i]);
			comboResolution.SelectedIndex = nSel;
		}

		/// <summary>
		/// Every field follows the FTP check; the alternate server's fields also need their own
		/// check.
		/// </summary>
		private void EnableControls()
		{
			// bAlternate needs both checks, so unchecking the group disables the alternate fields
			// even while Use Alternate Server stays checked.
			bool bEnable = groupFtp.Checked;
			bool bAlternate = bEnable && CheckAlternateServer.Checked;

			foreach (Control oControl in m_oFields)
				oControl.Enabled = bEnable;

			// These run after the loop so the eight alternate server controls override the
			// group-wide value set there; CheckAlternateServer itself follows only the group
			// check.
			lbAddress2.Enabled = bAlternate;
			tbAddress2.Enabled = bAlternate;
			lbPort2.Enabled = bAlternate;
			tbPort2.Enabled = bAlternate;
			lbUsername2.Enabled = bAlternate;
			tbUsername2.Enabled = bAlternate;
			lbPassword2.Enabled = bAlternate;
			tbPassword2.Enabled = bAlternate;
		}

		private void groupFtp_CheckedChanged(object sender, EventArgs e)
		{
			EnableControls();
		}

		private void CheckAlternateServer_CheckedChanged(object sender, EventArgs e)
		{
			EnableControls();
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonAccept(new System.EventArgs());
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(new System.EventArgs());
		}

		public void LoadOemSkin(string oPath)
		{
			// When SetNewPathAndFileName returns false nothing is read, and the current captions
			// and resolution names stay.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "FtpSettings.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				// The group's own caption is not reached by the tag pass.
				groupFtp.Text = m_oIniFile.Read("BUTTONS", "BTN_ENABLE_FTP", "Enable FTP Notifications");
				// Each Read passes the built-in name as its fallback. The combo is then rebuilt
				// from the updated array, keeping its selection.
				m_sOemResolutions[0] = m_oIniFile.Read("LABELS", "LB_RESOLUTION_QCIF", "QCIF");
				m_sOemResolutions[1] = m_oIniFile.Read("LABELS", "LB_RESOLUTION_CIF", "CIF");
				m_sOemResolutions[2] = m_oIniFile.Read("LABELS", "LB_RESOLUTION_4CIF", "4CIF");
				FillComboResolution();
			}
		}

		#region Properties
		public bool EnableFtpNotifications
		{
			get { return groupFtp.Checked; }
			set
			{
				groupFtp.Checked = value;
				// Called directly so the enabled states are right even if a programmatic Checked
				// change raises no CheckedChanged.
				EnableControls();
			}
		}

		public bool UseAlternateServer
		{
			get { return CheckAlternateServer.Checked; }
			set
			{
				CheckAlternateServer.Checked = value;
				EnableControls();
			}
		}

		public bool IncludeDetectionBoxes
		{
			get { return CheckDetectionBoxes.Checked; }
			// No EnableControls call is needed here, because no field depends on this check.
			set { CheckDetectionBoxes.Checked = value; }
		}

		public string Address1
		{
			get { return tbAddress1.Text; }
			set { tbAddress1.Text = value; }
		}

		public string Address2
		{
			get { return tbAddress2.Text; }
			set { tbAddress2.Text = value; }
		}

		public string Username1
		{
			get { return tbUsername1.Text; }
			set { tbUsername1.Text = value; }
		}

		public string Username2
		{
			get { return tbUsername2.Text; }
			set { tbUsername2.Text = value; }
		}

		public string Password1
		{
			get { return tbPassword1.Text; }
			set { tbPassword1.Text = value; }
		}

		public string Password2
		{
			get { return tbPassword2.Text; }
			set { tbPassword2.Text = value; }
		}

		public int Port1
		{
			// Read back within 1 to 65535, with 21, the standard FTP control port, as the
			// fallback; the setter writes any int as text without checking.
			get { return GlobalTools.StringToInt(tbPort1.Text, 1, 65535, 21); }
			set { tbPort1.Text = value.ToString(); }
		}

		public int Port2
		{
			get { return GlobalTools.StringToInt(tbPort2.Text, 1, 65535, 21); }
			set { tbPort2.Text = value.ToString(); }
		}

		public int ImageSec
		{
			// The range is 1 to 30 although the box takes two digits, so the range bounds the
			// value read back rather than what is typed.
			get { return GlobalTools.StringToInt(tbImageSec.Text, 1, 30, 1); }
			set { tbImageSec.Text = value.ToString(); }
		}

		public int PreAlarm
		{
			// Pre- and post-alarm both read within 0 to 60 seconds, with 0 as the fallback.
			get { return GlobalTools.StringToInt(tbPreAlarm.Text, 0, 60, 0); }
			set { tbPreAlarm.Text = value.ToString(); }
		}

		public int PostAlarm
		{
			get { return GlobalTools.StringToInt(tbPostAlarm.Text, 0, 60, 0); }
			set { tbPostAlarm.Text = value.ToString(); }
		}

		/// <summary>
		/// Index in the resolution list: 0 QCIF, 1 CIF, 2 4CIF.
		/// </summary>
		public int Resolution
		{
			// Returns the combo's index as is, without the clamping the setter applies; for
			// example, setting 5 selects index 2.
			get { return comboResolution.SelectedIndex; }
			set { comboResolution.SelectedIndex = GlobalTools.Clamp(value, 0, m_sOemResolutions.Length - 1); }
		}

		/// <summary>
		/// JPEG compression in percent.
		/// </summary>
		public int Compression
		{
			// The three-digit box is read within 0 to 100, with 0 as the fallback.
			get { return GlobalTools.StringToInt(tbCompression.Text, 0, 100, 0); }
			set { tbCompression.Text = value.ToString(); }
		}
		#endregion
	}
}

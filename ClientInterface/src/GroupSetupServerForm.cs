/*
 * Is filled by the caller through the setters, shown as a dialog, and read back from the public
 * fields afterwards. Accept copies the combo position and both text boxes into those fields and
 * sets m_bAccepted. Cancel only clears the flag. The caller should check m_bAccepted before using
 * the other fields, because after a cancel they still hold whatever values they had before.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
	/// <summary>
	/// Modal dialog of the group wizard: picks one server of the list and the user name and password
	/// the group uses on it. On Accept the choice is left in the public fields and m_bAccepted is
	/// true; any other close leaves m_bAccepted false.
	/// </summary>
	public class GroupSetupServerForm : Form
	{
		public bool m_bAccepted = false;
		/// <summary>
		/// Is filled from the combo position on Accept, so it counts servers in the order AddServer
		/// was called.
		/// </summary>
		public int m_nServer = 0;
		public string m_sUsername = "";
		public string m_sPassword = "";

		private System.ComponentModel.IContainer components;
		private GalraRo.VstLabelV02 lbServer;
		private GalraRo.VstComboBoxV02 comboServer;
		private GalraRo.VstLabelV02 lbUserName;
		private GalraRo.VstTextBoxV01 tbUsername;
		private GalraRo.VstLabelV02 lbPassword;
		private GalraRo.VstTextBoxV01 tbPassword;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		public GroupSetupServerForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbServer = new GalraRo.VstLabelV02(this.components);
			this.comboServer = new GalraRo.VstComboBoxV02();
			this.lbUserName = new GalraRo.VstLabelV02(this.components);
			this.tbUsername = new GalraRo.VstTextBoxV01();
			this.lbPassword = new GalraRo.VstLabelV02(this.components);
			this.tbPassword = new GalraRo.VstTextBoxV01();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.SuspendLayout();
			// 
			// lbServer
			// 
			this.lbServer.ForeColor = System.Drawing.Color.White;
			this.lbServer.Location = new System.Drawing.Point(12, 20);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(100, 19);
			this.lbServer.Tag = "LB_SERVER";
			this.lbServer.Text = "Server:";
			// 
			// comboServer
			// 
			this.comboServer.Location = new System.Drawing.Point(116, 17);
			this.comboServer.Name = "comboServer";
			this.comboServer.Size = new System.Drawing.Size(173, 23);
			this.comboServer.TabIndex = 1;
			// 
			// lbUserName
			// 
			this.lbUserName.ForeColor = System.Drawing.Color.White;
			this.lbUserName.Location = new System.Drawing.Point(12, 55);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.Size = new System.Drawing.Size(100, 19);
			this.lbUserName.Tag = "LB_USERNAME";
			this.lbUserName.Text = "Username:";
			// 
			// tbUsername
			// 
			this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbUsername.Location = new System.Drawing.Point(116, 52);
			this.tbUsername.MaxLength = 254;
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(173, 23);
			this.tbUsername.TabIndex = 2;
			this.tbUsername.Text = "";
			// 
			// lbPassword
			// 
			this.lbPassword.ForeColor = System.Drawing.Color.White;
			this.lbPassword.Location = new System.Drawing.Point(12, 90);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(100, 19);
			this.lbPassword.Tag = "LB_PASSWORD";
			this.lbPassword.Text = "Password:";
			// 
			// tbPassword
			// 
			this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbPassword.Location = new System.Drawing.Point(116, 87);
			this.tbPassword.MaxLength = 254;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(173, 23);
			this.tbPassword.TabIndex = 3;
			this.tbPassword.Text = "";
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAccept.Location = new System.Drawing.Point(103, 130);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 4;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(199, 130);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 5;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// GroupSetupServerForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ClientSize = new System.Drawing.Size(304, 180);
			this.Controls.Add(this.lbServer);
			this.Controls.Add(this.comboServer);
			this.Controls.Add(this.lbUserName);
			this.Controls.Add(this.tbUsername);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupSetupServerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "LB_GROUP_SERVER_TITLE";
			this.Text = "Group Server";
			this.ResumeLayout(false);
		}

		public void ClearServerList()
		{
			comboServer.Clear();
		}

		public void AddServer(string oServer)
		{
			comboServer.AddString(oServer);
		}

		public void SetServer(int nServer)
		{
			// The index is not range-checked here, so it must match a server that has already been
			// added.
			comboServer.SelectedIndex = nServer;
		}

		public void SetUsername(string oUsername)
		{
			tbUsername.Text = oUsername;
		}

		public void SetPassword(string oPassword)
		{
			tbPassword.Text = oPassword;
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Group.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The values are copied only here, so edits made before a cancel never reach the
			// public fields.
			m_nServer = comboServer.SelectedIndex;
			m_sUsername = tbUsername.Text;
			m_sPassword = tbPassword.Text;
			m_bAccepted = true;
			Close();
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Cleared explicitly so that a form shown again after an earlier Accept reports the
			// cancel.
			m_bAccepted = false;
			Close();
		}
	}
}

/*
 * Holds no copy of the entry: each getter reads the child boxes, so it returns whatever the user
 * has typed at that moment. Clicks on the two buttons come in through their ButtonClick handlers
 * and are raised again as ButtonAccept and ButtonCancel with empty EventArgs. The host then reads
 * the fields and closes or hides the control. LoadOemSkin changes captions through the Tag keys
 * set on the labels, the check box and the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
	/// <summary>
	/// Edits one server entry of the client: name, address, port and local or remote mode. The host
	/// fills it with the Set methods, listens for ButtonAccept/ButtonCancel and reads it back.
	/// </summary>
	public class ServerSetupDlg : UserControl
	{
		#region Events

		public event System.EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e)
		{
			// The null test skips raising when no host has subscribed; without it the call would
			// throw.
			if (ButtonAccept != null)
				ButtonAccept(this, e);
		}

		public event System.EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if (ButtonCancel != null)
				ButtonCancel(this, e);
		}

		#endregion
		#region Fields

		private System.ComponentModel.IContainer components;
		private GalraRo.VstLabelV02 lbServerName;
		private GalraRo.VstTextBoxV01 tbServerName;
		private GalraRo.VstLabelV02 lbAddress;
		private GalraRo.VstTextBoxV01 tbAddress;
		private GalraRo.VstLabelV02 lbPort;
		private GalraRo.VstTextBoxV01 tbPort;
		private GalraRo.VstCheckBoxV01 checkLocal;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;

		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		#endregion

		public ServerSetupDlg()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The labels were constructed with this container. The text boxes, check box and
			// buttons are disposed as child controls by base.Dispose.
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
			this.lbServerName = new GalraRo.VstLabelV02(this.components);
			this.tbServerName = new GalraRo.VstTextBoxV01();
			this.lbAddress = new GalraRo.VstLabelV02(this.components);
			this.tbAddress = new GalraRo.VstTextBoxV01();
			this.lbPort = new GalraRo.VstLabelV02(this.components);
			this.tbPort = new GalraRo.VstTextBoxV01();
			this.checkLocal = new GalraRo.VstCheckBoxV01();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.SuspendLayout();
			// 
			// lbServerName
			// 
			this.lbServerName.ForeColor = System.Drawing.Color.White;
			this.lbServerName.Location = new System.Drawing.Point(12, 20);
			this.lbServerName.Name = "lbServerName";
			this.lbServerName.Size = new System.Drawing.Size(100, 19);
			this.lbServerName.Tag = "LB_SERVER_NAME";
			this.lbServerName.Text = "Server Name:";
			// 
			// tbServerName
			// 
			this.tbServerName.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbServerName.Location = new System.Drawing.Point(116, 17);
			this.tbServerName.MaxLength = 254;
			this.tbServerName.Name = "tbServerName";
			this.tbServerName.Size = new System.Drawing.Size(173, 23);
			this.tbServerName.TabIndex = 1;
			this.tbServerName.Text = "";
			// 
			// lbAddress
			// 
			this.lbAddress.ForeColor = System.Drawing.Color.White;
			this.lbAddress.Location = new System.Drawing.Point(12, 55);
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.Size = new System.Drawing.Size(100, 19);
			this.lbAddress.Tag = "LB_ADDRESS";
			this.lbAddress.Text = "Address:";
			// 
			// tbAddress
			// 
			this.tbAddress.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbAddress.Location = new System.Drawing.Point(116, 52);
			this.tbAddress.MaxLength = 254;
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.Size = new System.Drawing.Size(173, 23);
			this.tbAddress.TabIndex = 2;
			this.tbAddress.Text = "";
			// 
			// lbPort
			// 
			this.lbPort.ForeColor = System.Drawing.Color.White;
			this.lbPort.Location = new System.Drawing.Point(12, 90);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(100, 19);
			this.lbPort.Tag = "LB_PORT";
			this.lbPort.Text = "Port:";
			// 
			// tbPort
			// 
			this.tbPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbPort.Location = new System.Drawing.Point(116, 87);
			this.tbPort.MaxLength = 5;
			this.tbPort.Name = "tbPort";
			this.tbPort.NumericOnly = true;
			this.tbPort.Size = new System.Drawing.Size(80, 23);
			this.tbPort.TabIndex = 3;
			this.tbPort.Text = "";
			// 
			// checkLocal
			// 
			this.checkLocal.ForeColor = System.Drawing.Color.White;
			this.checkLocal.Location = new System.Drawing.Point(12, 125);
			this.checkLocal.Name = "checkLocal";
			this.checkLocal.Size = new System.Drawing.Size(277, 23);
			this.checkLocal.TabIndex = 4;
			this.checkLocal.Tag = "LB_LOCAL_SERVER";
			this.checkLocal.Text = "Local server";
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAccept.Location = new System.Drawing.Point(103, 210);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 5;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(199, 210);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 6;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// ServerSetupDlg
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.lbServerName);
			this.Controls.Add(this.tbServerName);
			this.Controls.Add(this.lbAddress);
			this.Controls.Add(this.tbAddress);
			this.Controls.Add(this.lbPort);
			this.Controls.Add(this.tbPort);
			this.Controls.Add(this.checkLocal);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ServerSetupDlg";
			this.Size = new System.Drawing.Size(304, 261);
			this.ResumeLayout(false);
		}

		#endregion

		public void SetServerName(string oName)
		{
			tbServerName.Text = oName;
		}

		public string GetServerName()
		{
			return tbServerName.Text;
		}

		public void SetAddress(string oAddress)
		{
			tbAddress.Text = oAddress;
		}

		public string GetAddress()
		{
			return tbAddress.Text;
		}

		/// <summary>
		/// true = local server, false = remote server.
		/// </summary>
		public void SetLocalOrRemote(bool bLocal)
		{
			checkLocal.Checked = bLocal;
		}

		public bool GetLocalOrRemote()
		{
			return checkLocal.Checked;
		}

		public void SetServerPort(long nPort)
		{
			tbPort.Text = nPort.ToString();
		}

		/// <summary>
		/// An empty or unreadable port gives 0.
		/// </summary>
		public long GetServerPort()
		{
			long nPort = 0;
			// TryParse overwrites the initial 0 either way: with the parsed value, or with 0 on
			// failure, such as for empty text.
			long.TryParse(tbPort.Text, out nPort);
			return nPort;
		}

		public void LoadOemSkin(string oPath)
		{
			// Captions change only when the helper accepts the path; otherwise the built-in
			// English texts stay.
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "ClientSetup.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonAccept(new EventArgs());
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(new EventArgs());
		}
	}
}

/*
 * Edits a list of server records. m_oServers holds the records in the same order as the rows of
 * ListServers, which show only the names. One row at a time is loaded into the edit boxes, and
 * StoreEditBoxes writes the box text back into that record before any step that reads the records
 * or changes the edited row: selecting, adding, moving, accepting, and the host's GetServerCount
 * and GetServer. Two push buttons switch between the servers panel and the about panel, which sit
 * at the same place so only one shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VstDefines;
using GalraRo;
using SolreNor;

namespace ClientInterface
{
	/// <summary>
	/// Options of the notification client, after LocalSetupDlg: the list of watched servers (name,
	/// address, port, user, password; edited in place, added, deleted and reordered) and an About
	/// page with the version. The host fills it, listens for ButtonAccept/ButtonCancel and reads the
	/// servers back.
	/// </summary>
	public class NotificationSetupDlg : UserControl
	{
		#region Public Events

		public event System.EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e)
		{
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

		/// <summary>
		/// One reader used for both caption files in LoadOemSkin, so each SetNewPathAndFileName
		/// call switches it to the next file.
		/// </summary>
		CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Record i belongs to row i of ListServers; add, delete and move each change both so the
		/// indexes stay matched.
		/// </summary>
		private List<stNotifServerElement> m_oServers = new List<stNotifServerElement>();
		/// <summary>
		/// Row whose values the edit boxes show, -1 when none.
		/// </summary>
		private int m_nEditIndex = -1;

		private System.ComponentModel.IContainer components;
		private GalraRo.VstButtonV02 BtnServers;
		private GalraRo.VstButtonV02 BtnAbout;
		private System.Windows.Forms.Panel groupServer;
		private GalraRo.ConfigurableList ListServers;
		private GalraRo.VstLabelV02 lbName;
		private GalraRo.VstTextBoxV01 tbName;
		private GalraRo.VstLabelV02 lbAddress;
		private GalraRo.VstTextBoxV01 tbAddress;
		private GalraRo.VstLabelV02 lbPort;
		private GalraRo.VstTextBoxV01 tbPort;
		private GalraRo.VstLabelV02 lbUserName;
		private GalraRo.VstTextBoxV01 tbUsername;
		private GalraRo.VstLabelV02 lbPassword;
		private GalraRo.VstTextBoxV01 tbPassword;
		private System.Windows.Forms.Panel groupAbout;
		private GalraRo.VstLabelV02 lbAppTitle;
		private GalraRo.VstLabelV02 lbVersionNumber;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;

		#endregion

		public NotificationSetupDlg()
		{
			InitializeComponent();
			// Starts on the servers page with the boxes disabled, since no row is being edited
			// yet.
			SelectGroupButton(0);
			EnableEditBoxes();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private GalraRo.VstButtonV02 NewButton(string sName, string sTag, string sText, int nX, int nY)
		{
			GalraRo.VstButtonV02 oButton = new GalraRo.VstButtonV02();
			oButton.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			oButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			oButton.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			oButton.Location = new System.Drawing.Point(nX, nY);
			oButton.Name = sName;
			oButton.Size = new System.Drawing.Size(90, 38);
			oButton.Tag = sTag;
			oButton.Text = sText;
			return oButton;
		}

		private GalraRo.VstLabelV02 NewLabel(string sName, string sTag, string sText, int nX, int nY, int nWidth)
		{
			GalraRo.VstLabelV02 oLabel = new GalraRo.VstLabelV02(this.components);
			oLabel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oLabel.ForeColor = System.Drawing.Color.White;
			oLabel.Location = new System.Drawing.Point(nX, nY);
			oLabel.Name = sName;
			oLabel.Size = new System.Drawing.Size(nWidth, 19);
			oLabel.Tag = sTag;
			oLabel.Text = sText;
			return oLabel;
		}

		private GalraRo.VstTextBoxV01 NewTextBox(string sName, int nX, int nY, char cPasswordChar)
		{
			GalraRo.VstTextBoxV01 oTextBox = new GalraRo.VstTextBoxV01();
			oTextBox.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			oTextBox.Location = new System.Drawing.Point(nX, nY);
			oTextBox.MaxLength = 254;
			oTextBox.Name = sName;
			oTextBox.PasswordChar = cPasswordChar;
			oTextBox.Size = new System.Drawing.Size(220, 23);
			oTextBox.Text = "";
			return oTextBox;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BtnServers = NewButton("BtnServers", "BTN_SERVERS", "Servers", 10, 5);
			this.BtnAbout = NewButton("BtnAbout", "BTN_ABOUT", "About", 106, 5);
			this.groupServer = new System.Windows.Forms.Panel();
			this.ListServers = new GalraRo.ConfigurableList();
			this.lbName = NewLabel("lbName", "LB_SERVER_NAME", "Server Name:", 0, 176, 140);
			this.tbName = NewTextBox("tbName", 150, 173, '\0');
			this.lbAddress = NewLabel("lbAddress", "LB_ADDRESS", "Address:", 0, 206, 140);
			this.tbAddress = NewTextBox("tbAddress", 150, 203, '\0');
			this.lbPort = NewLabel("lbPort", "LB_PORT", "Port:", 0, 236, 140);
			this.tbPort = NewTextBox("tbPort", 150, 233, '\0');
			this.lbUserName = NewLabel("lbUserName", "LB_USERNAME", "Username:", 0, 266, 140);
			this.tbUsername = NewTextBox("tbUsername", 150, 263, '\0');
			this.lbPassword = NewLabel("lbPassword", "LB_PASSWORD", "Password:", 0, 296, 140);
			this.tbPassword = NewTextBox("tbPassword", 150, 293, '*');
			this.groupAbout = new System.Windows.Forms.Panel();
			this.lbAppTitle = NewLabel("lbAppTitle", "", "Notification Client", 0, 10, 370);
			this.lbVersionNumber = NewLabel("lbVersionNumber", "", "", 0, 40, 370);
			this.BtnAccept = NewButton("BtnAccept", "BTN_ACCEPT", "Accept", 204, 368);
			this.BtnCancel = NewButton("BtnCancel", "BTN_CANCEL", "Cancel", 300, 368);
			this.groupServer.SuspendLayout();
			this.groupAbout.SuspendLayout();
			this.SuspendLayout();
			this.BtnServers.PushMode = true;
			this.BtnAbout.PushMode = true;
			this.BtnServers.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnServers_ButtonClick);
			this.BtnAbout.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAbout_ButtonClick);
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			this.tbPort.NumericOnly = true;
			this.tbPort.MaxLength = 5;
			// 
			// ListServers
			// 
			this.ListServers.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListServers.BtnAddVisible = true;
			this.ListServers.BtnModifyVisible = false;
			this.ListServers.BtnDeleteVisible = true;
			this.ListServers.BtnCustom1Visible = false;
			this.ListServers.BtnCustom2Visible = false;
			this.ListServers.BtnUpDownVisible = true;
			this.ListServers.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.ListServers.Header = "Server Name";
			this.ListServers.Location = new System.Drawing.Point(0, 0);
			this.ListServers.Name = "ListServers";
			this.ListServers.Size = new System.Drawing.Size(384, 163);
			this.ListServers.TagBtnAdd = "BTN_ADD";
			this.ListServers.TagBtnDelete = "BTN_DELETE";
			this.ListServers.TextBtnAdd = "Add";
			this.ListServers.TextBtnDelete = "Delete";
			this.ListServers.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListServers_ButtonAdd);
			this.ListServers.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListServers_ButtonDelete);
			this.ListServers.ButtonUp += new GarneNix.SimpleEventHandler(this.ListServers_ButtonUpDown);
			this.ListServers.ButtonDown += new GarneNix.SimpleEventHandler(this.ListServers_ButtonUpDown);
			this.ListServers.LineSelected += new GarneNix.SimpleEventHandler(this.ListServers_LineSelected);
			// 
			// groupServer
			// 
			this.groupServer.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupServer.Controls.Add(this.ListServers);
			this.groupServer.Controls.Add(this.lbName);
			this.groupServer.Controls.Add(this.tbName);
			this.groupServer.Controls.Add(this.lbAddress);
			this.groupServer.Controls.Add(this.tbAddress);
			this.groupServer.Controls.Add(this.lbPort);
			this.groupServer.Controls.Add(this.tbPort);
			this.groupServer.Controls.Add(this.lbUserName);
			this.groupServer.Controls.Add(this.tbUsername);
			this.groupServer.Controls.Add(this.lbPassword);
			this.groupServer.Controls.Add(this.tbPassword);
			this.groupServer.Location = new System.Drawing.Point(10, 50);
			this.groupServer.Name = "groupServer";
			this.groupServer.Size = new System.Drawing.Size(384, 316);
			// 
			// groupAbout
			// 
			this.groupAbout.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupAbout.Controls.Add(this.lbAppTitle);
			this.groupAbout.Controls.Add(this.lbVersionNumber);
			this.groupAbout.Location = new System.Drawing.Point(10, 50);
			this.groupAbout.Name = "groupAbout";
			this.groupAbout.Size = new System.Drawing.Size(384, 310);
			// 
			// NotificationSetupDlg
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.BtnServers);
			this.Controls.Add(this.BtnAbout);
			this.Controls.Add(this.groupServer);
			this.Controls.Add(this.groupAbout);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "NotificationSetupDlg";
			this.Size = new System.Drawing.Size(404, 410);
			this.groupServer.ResumeLayout(false);
			this.groupAbout.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		#region Public Functions

		public void ClearServerList()
		{
			// The edit index is reset first so EnableEditBoxes disables the boxes and no later
			// store writes into a record that is gone.
			m_nEditIndex = -1;
			m_oServers.Clear();
			ListServers.Clear();
			EnableEditBoxes();
		}

		public void AddServer(ref stNotifServerElement oElement)
		{
			// Only appends; the new row is neither selected nor loaded into the boxes.
			m_oServers.Add(oElement);
			ListServers.AddLine(oElement.sName);
		}

		/// <summary>
		/// Includes the edits made in the boxes so far.
		/// </summary>
		public int GetServerCount()
		{
			StoreEditBoxes();
			return m_oServers.Count;
		}

		public bool GetServer(int nIndex, ref stNotifServerElement oElement)
		{
			StoreEditBoxes();
			// An index out of range leaves oElement as the caller passed it.
			if (nIndex < 0 || nIndex >= m_oServers.Count)
				return false;
			oElement = m_oServers[nIndex];
			return true;
		}

		public void SetVersionString(string sVersion)
		{
			lbVersionNumber.Text = sVersion;
		}

		public void LoadOemSkin(string oPath)
		{
			// The title comes from OEM.ini; the tagged captions and the list header come from
			// CMS.ini.
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "OEM.ini") == true)
			{
				// The current title is the default, so a missing key keeps it.
				lbAppTitle.Text = (string)m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", lbAppTitle.Text);
			}
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "CMS.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				ListServers.Header = (string)m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server Name");
			}
		}

		#endregion
		#region Internal Functions

		/// <summary>
		/// 0 is Servers, 1 About.
		/// </summary>
		private void SelectGroupButton(int nButton)
		{
			BtnServers.Pushed = (nButton == 0);
			BtnAbout.Pushed = (nButton == 1);
			groupServer.Visible = (nButton == 0);
			groupAbout.Visible = (nButton == 1);
		}

		private void StoreEditBoxes()
		{
			// Nothing to store when no row is being edited or the edited index is past the end of
			// the list.
			if (m_nEditIndex < 0 || m_nEditIndex >= m_oServers.Count)
				return;
			stNotifServerElement oElement = m_oServers[m_nEditIndex];
			oElement.sName = tbName.Text;
			oElement.sAddress = tbAddress.Text;
			// int.TryParse sets the port to 0 when the text does not parse, so an empty port box
			// stores 0.
			int.TryParse(tbPort.Text, out oElement.nPort);
			oElement.sUsername = tbUsername.Text;
			oElement.sPassword = tbPassword.Text;
			m_oServers[m_nEditIndex] = oElement;
			// The row text changes only on a rename, for example "Server 1" edited to "Depot";
			// other stores leave the row alone.
			if (ListServers.GetLine(m_nEditIndex) != oElement.sName)
				ListServers.ModifyLine(m_nEditIndex, oElement.sName);
		}

		private void ShowEditBoxes(int nIndex)
		{
			// The index is kept even when out of range (for example -1), which makes later stores
			// do nothing and disables the boxes; their old text stays in them.
			m_nEditIndex = nIndex;
			if (nIndex >= 0 && nIndex < m_oServers.Count)
			{
				tbName.Text = m_oServers[nIndex].sName;
				tbAddress.Text = m_oServers[nIndex].sAddress;
				tbPort.Text = m_oServers[nIndex].nPort.ToString();
				tbUsername.Text = m_oServers[nIndex].sUsername;
				tbPassword.Text = m_oServers[nIndex].sPassword;
			}
			EnableEditBoxes();
		}

		private void EnableEditBoxes()
		{
			bool bEnable = (m_nEditIndex >= 0 && m_nEditIndex < m_oServers.Count);
			tbName.Enabled = bEnable;
			tbAddress.Enabled = bEnable;
			tbPort.Enabled = bEnable;
			tbUsername.Enabled = bEnable;
			tbPassword.Enabled = bEnable;
		}

		#endregion
		#region Events

		private void ListServers_LineSelected(object sender, GarneNix.SimpleEventArgs e)
		{
			// Storing before the switch keeps the edits of the row being left.
			StoreEditBoxes();
			ShowEditBoxes(ListServers.GetSelectedIndex());
		}

		/// <summary>
		/// A new server starts on this machine with the default port and is selected for editing.
		/// </summary>
		private void ListServers_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
		{
			// Stores the row being edited before the new record shifts the edit target.
			StoreEditBoxes();
			stNotifServerElement oElement = new stNotifServerElement();
			// The number comes from the count: with two servers listed the new one is "Server 3".
			oElement.sName = "Server " + (m_oServers.Count + 1).ToString();
			oElement.sAddress = "127.0.0.1";
			oElement.nPort = 9393;
			oElement.sUsername = "";
			oElement.sPassword = "";
			AddServer(ref oElement);
			ListServers.SelectLine(m_oServers.Count - 1);
			ShowEditBoxes(m_oServers.Count - 1);
		}

		private void ListServers_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
		{
			// nParam1 is taken as the row to delete; rows out of range are ignored.
			int nIndex = (int)e.nParam1;
			if (nIndex < 0 || nIndex >= m_oServers.Count)
				return;
			m_oServers.RemoveAt(nIndex);
			ListServers.DeleteLine(nIndex);
			// The boxes are reloaded from whatever row the list selects after the delete, and are
			// disabled when that index is out of range.
			ShowEditBoxes(ListServers.GetSelectedIndex());
		}

		/// <summary>
		/// nParam1 is the selected row, nParam2 the row it moves to.
		/// </summary>
		private void ListServers_ButtonUpDown(object sender, GarneNix.SimpleEventArgs e)
		{
			// Storing first makes the edits of the moving row travel with it.
			StoreEditBoxes();
			int nFrom = (int)e.nParam1;
			int nTo = (int)e.nParam2;
			// Three-step swap of the records, matched by SwapLines on the rows: moving row 2 up
			// with nTo 1 exchanges records 1 and 2, and the selection and boxes follow to row 1.
			stNotifServerElement oElement = m_oServers[nFrom];
			m_oServers[nFrom] = m_oServers[nTo];
			m_oServers[nTo] = oElement;
			ListServers.SwapLines(nFrom, nTo);
			ListServers.SelectLine(nTo);
			ShowEditBoxes(nTo);
		}

		private void BtnServers_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(0);
		}

		private void BtnAbout_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(1);
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The boxes are stored before the event so the host reads the final text.
			StoreEditBoxes();
			OnButtonAccept(new EventArgs());
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(new EventArgs());
		}

		#endregion
	}
}

/*
 * Keeps three lists: the servers by position, every camera made available with its server index,
 * camera index and name, and the chosen cameras in the order they were chosen. After each change
 * RefreshLists rebuilds both grids from these lists, and m_oShown maps rows of the available grid
 * back to camera items. Add and Remove clicks raise SelectionChanged. Calls from code, such as
 * AddSelectedCamera, SelectServer or ClearAll, do not raise it. Servers must be added before
 * cameras that refer to them are chosen, because the chosen grid looks up each camera's server
 * name by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
	/// <summary>
	/// Camera step of the group wizard: a server chooser with that server's available cameras on the
	/// left (Add) and the cameras chosen for the group on the right (Remove). Servers are numbered
	/// by their position in the group, cameras by their index on the server.
	/// </summary>
	public class GroupSetupCamList : UserControl
	{
		public event System.EventHandler SelectionChanged;
		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		/// <summary>
		/// A camera is identified by the pair (nServer, nCamera); oName is only shown in the grids.
		/// </summary>
		private struct CameraItem
		{
			public int nServer;
			public int nCamera;
			public string oName;
		}

		private System.ComponentModel.IContainer components;
		private GalraRo.VstLabelV02 lbServer;
		private GalraRo.VstComboBoxV02 comboServer;
		private GalraRo.VstLabelV02 lbAvailable;
		private GalraRo.ConfigurableList ListAvailable;
		private GalraRo.VstLabelV02 lbSelected;
		private GalraRo.ConfigurableList ListSelected;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		private List<string> m_oServers = new List<string>();
		private List<CameraItem> m_oAvailable = new List<CameraItem>();
		private List<CameraItem> m_oSelected = new List<CameraItem>();
		/// <summary>
		/// Available cameras of the current server not yet selected, in list row order.
		/// </summary>
		private List<CameraItem> m_oShown = new List<CameraItem>();
		/// <summary>
		/// -1 until a server is picked; RefreshLists shows only items whose nServer equals this
		/// value.
		/// </summary>
		private int m_nServer = -1;

		public GroupSetupCamList()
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
			this.lbAvailable = new GalraRo.VstLabelV02(this.components);
			this.ListAvailable = new GalraRo.ConfigurableList();
			this.lbSelected = new GalraRo.VstLabelV02(this.components);
			this.ListSelected = new GalraRo.ConfigurableList();
			this.SuspendLayout();
			// 
			// lbServer
			// 
			this.lbServer.ForeColor = System.Drawing.Color.White;
			this.lbServer.Location = new System.Drawing.Point(0, 3);
			this.lbServer.Name = "lbServer";
			this.lbServer.Size = new System.Drawing.Size(80, 19);
			this.lbServer.Tag = "LB_SERVER";
			this.lbServer.Text = "Server:";
			// 
			// comboServer
			// 
			this.comboServer.Location = new System.Drawing.Point(84, 0);
			this.comboServer.Name = "comboServer";
			this.comboServer.Size = new System.Drawing.Size(190, 23);
			this.comboServer.TabIndex = 0;
			this.comboServer.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboServer_SelectedIndexChanged);
			// 
			// lbAvailable
			// 
			this.lbAvailable.ForeColor = System.Drawing.Color.White;
			this.lbAvailable.Location = new System.Drawing.Point(0, 34);
			this.lbAvailable.Name = "lbAvailable";
			this.lbAvailable.Size = new System.Drawing.Size(270, 19);
			this.lbAvailable.Tag = "LB_CAM_AVAILABLE";
			this.lbAvailable.Text = "Available Cameras";
			// 
			// ListAvailable
			// 
			this.ListAvailable.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListAvailable.BtnAddVisible = true;
			this.ListAvailable.BtnModifyVisible = false;
			this.ListAvailable.BtnDeleteVisible = false;
			this.ListAvailable.BtnCustom1Visible = false;
			this.ListAvailable.BtnCustom2Visible = false;
			this.ListAvailable.BtnUpDownVisible = false;
			this.ListAvailable.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.ListAvailable.Header = "Camera";
			this.ListAvailable.IndiceColVisible = false;
			this.ListAvailable.Location = new System.Drawing.Point(0, 56);
			this.ListAvailable.Name = "ListAvailable";
			this.ListAvailable.Size = new System.Drawing.Size(280, 318);
			this.ListAvailable.TabIndex = 1;
			this.ListAvailable.TagBtnAdd = "BTN_ADD_CAMERA";
			this.ListAvailable.TextBtnAdd = "Add >";
			this.ListAvailable.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListAvailable_ButtonAdd);
			// 
			// lbSelected
			// 
			this.lbSelected.ForeColor = System.Drawing.Color.White;
			this.lbSelected.Location = new System.Drawing.Point(294, 34);
			this.lbSelected.Name = "lbSelected";
			this.lbSelected.Size = new System.Drawing.Size(270, 19);
			this.lbSelected.Tag = "LB_CAM_SELECTED";
			this.lbSelected.Text = "Group Cameras";
			// 
			// ListSelected
			// 
			this.ListSelected.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListSelected.BtnAddVisible = false;
			this.ListSelected.BtnModifyVisible = false;
			this.ListSelected.BtnDeleteVisible = true;
			this.ListSelected.BtnCustom1Visible = false;
			this.ListSelected.BtnCustom2Visible = false;
			this.ListSelected.BtnUpDownVisible = false;
			this.ListSelected.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.ListSelected.Header = "Camera";
			this.ListSelected.IndiceColVisible = false;
			this.ListSelected.Location = new System.Drawing.Point(294, 56);
			this.ListSelected.Name = "ListSelected";
			this.ListSelected.Size = new System.Drawing.Size(280, 318);
			this.ListSelected.TabIndex = 2;
			this.ListSelected.TagBtnDelete = "BTN_REMOVE_CAMERA";
			this.ListSelected.TextBtnDelete = "< Remove";
			this.ListSelected.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListSelected_ButtonDelete);
			// 
			// GroupSetupCamList
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.lbServer);
			this.Controls.Add(this.comboServer);
			this.Controls.Add(this.lbAvailable);
			this.Controls.Add(this.ListAvailable);
			this.Controls.Add(this.lbSelected);
			this.Controls.Add(this.ListSelected);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "GroupSetupCamList";
			this.Size = new System.Drawing.Size(574, 374);
			this.ResumeLayout(false);
		}

		public void ClearAll()
		{
			m_oServers.Clear();
			m_oAvailable.Clear();
			m_oSelected.Clear();
			m_nServer = -1;
			comboServer.Clear();
			RefreshLists();
		}

		public void AddAvailableServer(string oServer)
		{
			m_oServers.Add(oServer);
			comboServer.AddString(oServer);
		}

		public void AddAvailableCamera(int nServer, int nCamera, string oName)
		{
			CameraItem oItem;
			oItem.nServer = nServer;
			oItem.nCamera = nCamera;
			oItem.oName = oName;
			m_oAvailable.Add(oItem);
			// Cameras of other servers are only stored; they appear once their server is picked.
			if (nServer == m_nServer)
				RefreshLists();
		}

		/// <summary>
		/// Only a camera that was made available and is not chosen yet is added.
		/// </summary>
		public void AddSelectedCamera(int nServer, int nCamera)
		{
			// The duplicate check comes first, so choosing the same camera twice leaves one entry.
			if (FindItem(m_oSelected, nServer, nCamera) >= 0)
				return;
			int nIndex = FindItem(m_oAvailable, nServer, nCamera);
			if (nIndex < 0)
				return;
			// The stored available item is copied, so the chosen entry carries the name it was
			// made available with.
			m_oSelected.Add(m_oAvailable[nIndex]);
			RefreshLists();
		}

		public int GetSelectedCount()
		{
			return m_oSelected.Count;
		}

		public bool GetSelectedCamera(int nIndex, ref int nServer, ref int nCamera)
		{
			if (nIndex < 0 || nIndex >= m_oSelected.Count)
				return false;
			nServer = m_oSelected[nIndex].nServer;
			nCamera = m_oSelected[nIndex].nCamera;
			return true;
		}

		public void SelectServer(int nServer)
		{
			if (nServer < 0 || nServer >= m_oServers.Count)
				return;
			m_nServer = nServer;
			comboServer.SelectedIndex = nServer;
			RefreshLists();
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Group.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				ListAvailable.Header = m_oIniFile.Read("LABELS", "LB_CAMERA_NAME", "Camera");
				ListSelected.Header = ListAvailable.Header;
			}
		}

		private int FindItem(List<CameraItem> oList, int nServer, int nCamera)
		{
			for (int i = 0; i < oList.Count; i++)
				if (oList[i].nServer == nServer && oList[i].nCamera == nCamera)
					return i;
			return -1;
		}

		/// <summary>
		/// The chosen cameras show as "server - camera"; the available list holds only the current
		/// server's cameras that are not chosen.
		/// </summary>
		private void RefreshLists()
		{
			m_oShown.Clear();
			ListAvailable.Clear();
			foreach (CameraItem oItem in m_oAvailable)
			{
				// Example: with server 1 shown, cameras (1,0), (1,1) and (0,0) available, and
				// (1,1) chosen, the grid shows only (1,0), and m_oShown[0] is (1,0).
				if (oItem.nServer != m_nServer || FindItem(m_oSelected, oItem.nServer, oItem.nCamera) >= 0)
					continue;
				m_oShown.Add(oItem);
				ListAvailable.AddLine(oItem.oName);
			}
			ListSelected.Clear();
			foreach (CameraItem oItem in m_oSelected)
				ListSelected.AddLine(m_oServers[oItem.nServer] + " - " + oItem.oName);
		}

		private void comboServer_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// The combo position is used directly as the server number, because servers go into
			// the combo and m_oServers in the same order.
			m_nServer = comboServer.SelectedIndex;
			RefreshLists();
		}

		private void ListAvailable_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
		{
			int nIndex = ListAvailable.GetSelectedIndex();
			// Grid rows skip hidden items, so they map through m_oShown, not m_oAvailable.
			if (nIndex < 0 || nIndex >= m_oShown.Count)
				return;
			m_oSelected.Add(m_oShown[nIndex]);
			RefreshLists();
			OnSelectionChanged(new EventArgs());
		}

		private void ListSelected_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
		{
			// Rows of the chosen grid match m_oSelected one to one, so the row in nParam1 is used
			// directly as the index.
			int nIndex = (int)e.nParam1;
			if (nIndex < 0 || nIndex >= m_oSelected.Count)
				return;
			m_oSelected.RemoveAt(nIndex);
			RefreshLists();
			OnSelectionChanged(new EventArgs());
		}
	}
}

/*
 * Keeps up to 256 servers, each a name and a state number, and shows every one as a text row in
 * ListServers. ListAdd appends rows in order, SetState rewrites one row by index, and LoadOemSkin
 * swaps the captions and redraws every row. Row selections and ListClear are passed on as
 * ServerSelectionChanged, with the selected index in nParam1 (-1 after a clear).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstDefines;
using GarneNix;

namespace ClientInterface
{
	/// <summary>
	/// List of the servers the notification client watches, one row per server with its connection
	/// state: 0 = disconnected, 1 = connected (the states the notification client hands on).
	/// </summary>
	public class NotificationPanelServers : UserControl
	{
		/// <summary>
		/// Capacity of the name and state arrays; ListAdd refuses rows beyond it.
		/// </summary>
		private const int MAX_SERVER = 256;

		public event SimpleEventHandler ServerSelectionChanged;
		protected virtual void OnServerSelectionChanged(SimpleEventArgs e)
		{
			if (ServerSelectionChanged != null)
				ServerSelectionChanged(this, e);
		}

		private GalraRo.ConfigurableList ListServers;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		/// <summary>
		/// Name and state arrays run side by side by row index; only the first m_nCount entries
		/// count, and older entries stay in place after ListClear.
		/// </summary>
		private string[] m_oName = new string[MAX_SERVER];
		private int[] m_nState = new int[MAX_SERVER];
		private int m_nCount;
		/// <summary>
		/// Caption for each state number, indexed by that number; LoadOemSkin replaces both.
		/// </summary>
		private string[] m_oOemState = new string[] { "Disconnected", "Connected" };

		public NotificationPanelServers()
		{
			InitializeComponent();
			m_nCount = 0;
		}

		private void InitializeComponent()
		{
			this.ListServers = new GalraRo.ConfigurableList();
			this.SuspendLayout();
			// 
			// ListServers
			// 
			this.ListServers.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListServers.BtnAddVisible = false;
			this.ListServers.BtnModifyVisible = false;
			this.ListServers.BtnDeleteVisible = false;
			this.ListServers.BtnCustom1Visible = false;
			this.ListServers.BtnCustom2Visible = false;
			this.ListServers.BtnUpDownVisible = false;
			this.ListServers.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.ListServers.Header = "Server";
			this.ListServers.HeaderVisible = true;
			this.ListServers.IndiceColVisible = false;
			this.ListServers.Location = new System.Drawing.Point(0, 0);
			this.ListServers.Name = "ListServers";
			this.ListServers.Size = new System.Drawing.Size(259, 270);
			this.ListServers.TabIndex = 0;
			this.ListServers.LineSelected += new GarneNix.SimpleEventHandler(this.ListServers_LineSelected);
			// 
			// NotificationPanelServers
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.ListServers);
			this.Name = "NotificationPanelServers";
			this.Size = new System.Drawing.Size(259, 270);
			this.Resize += new System.EventHandler(this.NotificationPanelServers_Resize);
			this.ResumeLayout(false);
		}

		private void NotificationPanelServers_Resize(object sender, EventArgs e)
		{
			// Keeps the list filling the whole control.
			ListServers.Size = this.Size;
		}

		public void ResizeBegin()
		{
			// Meant to be paired with ResizeEnd around a batch of size changes.
			this.SuspendLayout();
		}

		public void ResizeEnd()
		{
			this.ResumeLayout(true);
		}

		public void ListClear()
		{
			m_nCount = 0;
			ListServers.Clear();
			// -1 tells listeners nothing is selected now that every row is gone.
			OnServerSelectionChanged(new SimpleEventArgs(-1, 0));
		}

		/// <summary>
		/// Adds a server row in the disconnected state. Returns false when the list is full.
		/// </summary>
		public bool ListAdd(ref stNotifServerElement oElement)
		{
			if (m_nCount >= MAX_SERVER)
				return false;
			m_oName[m_nCount] = oElement.sName;
			m_nState[m_nCount] = 0;
			// The row is drawn before the count goes up, so FormatLine reads the entry just
			// written.
			ListServers.AddLine(FormatLine(m_nCount));
			m_nCount++;
			return true;
		}

		public void SetState(int nIndex, int nState)
		{
			// Indexes past the current count are ignored, including rows dropped by ListClear.
			if (nIndex < 0 || nIndex >= m_nCount)
				return;
			m_nState[nIndex] = nState;
			ListServers.ModifyLine(nIndex, FormatLine(nIndex));
		}

		public int GetSelectedIndex()
		{
			return ListServers.GetSelectedIndex();
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
			{
				ListServers.Header = m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server");
				m_oOemState[0] = m_oIniFile.Read("LABELS", "LB_SERVER_DISCONNECTED", "Disconnected");
				m_oOemState[1] = m_oIniFile.Read("LABELS", "LB_SERVER_CONNECTED", "Connected");
				// Existing rows are redrawn so the new captions show at once.
				for (int i = 0; i < m_nCount; i++)
					ListServers.ModifyLine(i, FormatLine(i));
			}
		}

		private string FormatLine(int nIndex)
		{
			int nState = m_nState[nIndex];
			// States outside the caption table get an empty caption: name "Depot" with state 1
			// gives "Depot  -  Connected", with state 7 "Depot  -  ".
			string oState = (nState >= 0 && nState < m_oOemState.Length) ? m_oOemState[nState] : "";
			return m_oName[nIndex] + "  -  " + oState;
		}

		private void ListServers_LineSelected(object sender, SimpleEventArgs e)
		{
			// The index is read back from the list rather than taken from the incoming arguments.
			OnServerSelectionChanged(new SimpleEventArgs(ListServers.GetSelectedIndex(), 0));
		}
	}
}

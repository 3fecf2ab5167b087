/*
 * A settings panel with four pages (servers, groups, display, about), switched by a row of push
 * buttons. Its group boxes are stacked on one spot at Load, so only visibility decides which page
 * shows. The host fills the server and group lists through the public wrapper methods. List-button
 * clicks and Accept/Cancel are passed on as public events, and the panel never changes list
 * contents itself. LoadOemSkin replaces captions with text from ini files under the given path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;
using GalraRo;
using SolreNor;

namespace ClientInterface
{
    public partial class LocalSetupDlg : UserControl
    {
        /// <summary>
        /// One ini helper is reused for two files: each SetNewPathAndFileName call repoints it, so
        /// the reads that follow come from that file.
        /// </summary>
        CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// These hold the designer Left positions of the Groups, Display and About buttons (113,
        /// 209 and 305 in the designer). EnableGroupsButton uses them to close up the row.
        /// </summary>
        int m_nTopButtonLeft1;
        int m_nTopButtonLeft2;
        int m_nTopButtonLeft3;

        public LocalSetupDlg()
        {
            InitializeComponent();

            // This must run after InitializeComponent so the designer positions exist, and before
            // any EnableGroupsButton call has moved a button.
            m_nTopButtonLeft1 = BtnGroups.Left;
            m_nTopButtonLeft2 = BtnDisplay.Left;
            m_nTopButtonLeft3 = BtnAbout.Left;
        }

        private void LocalSetupDlg_Load(object sender, EventArgs e)
        {
            // The designer places the boxes at (17,62), (440,62), (17,390) and (440,390). Moving
            // three of them onto groupServer's location lays every page over the same area.
            groupGroup.Location = groupServer.Location;
            groupDisplay.Location = groupServer.Location;
            groupAbout.Location = groupServer.Location;
            // The Servers page is the starting page.
            SelectGroupButton(0);
        }

        /// <summary>
        /// nButton 0 to 3 selects Servers, Groups, Display or About: that button is pushed and its
        /// group box shown, and the other three are unpushed and hidden. Any other value unpushes
        /// every button and hides every page.
        /// </summary>
        private void SelectGroupButton(int nButton)
        {
            BtnServers.Pushed = (nButton == 0 ? true : false);
            BtnGroups.Pushed = (nButton == 1 ? true : false);
            BtnDisplay.Pushed = (nButton == 2 ? true : false);
            BtnAbout.Pushed = (nButton == 3 ? true : false);

            groupServer.Visible = (nButton == 0 ? true : false);
            groupGroup.Visible = (nButton == 1 ? true : false);
            groupDisplay.Visible = (nButton == 2 ? true : false);
            groupAbout.Visible = (nButton == 3 ? true : false);
        }

        /// <summary>
        /// Like the wrappers below, this acts only on the displayed list, so the host keeps its own
        /// data in step.
        /// </summary>
        public void ClearServerList()
        {
            ListServers.Clear();
        }

        public void ClearGroupList()
        {
            ListGroups.Clear();
        }

        public void AddServer(string name)
        {
            ListServers.AddLine(name);
        }

        /// <summary>
        /// The index is forwarded unchanged, so its meaning and range are whatever ConfigurableList
        /// uses.
        /// </summary>
        public void ModifyServer(int nIndex, string name)
        {
            ListServers.ModifyLine(nIndex, name);
        }

        public void DeleteServer(int nIndex)
        {
            ListServers.DeleteLine(nIndex);
        }

        public void SwapServers(int nIndex1, int nIndex2)
        {
            ListServers.SwapLines(nIndex1, nIndex2);
        }

        public void AddGroup(string name)
        {
            ListGroups.AddLine(name);
        }

        public void ModifyGroup(int nIndex, string name)
        {
            ListGroups.ModifyLine(nIndex, name);
        }

        public void DeleteGroup(int nIndex)
        {
            ListGroups.DeleteLine(nIndex);
        }

        public void SwapGroups(int nIndex1, int nIndex2)
        {
            ListGroups.SwapLines(nIndex1, nIndex2);
        }

        /// <summary>
        /// Icon is narrowed from long to int by a plain cast. The result is MsgBox.ShowModal's
        /// bool, with this control as owner.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this);
        }

        public bool GetAlwaysOnTopCheck()
        {
            return checkAlwaysOnTop.Checked;
        }

        public void SetAlwaysOnTopCheck(bool bValue)
        {
            checkAlwaysOnTop.Checked = bValue;
        }

        public bool GetShowVideoCheck()
        {
            return checkShowVideo.Checked;
        }

        public void SetShowVideoCheck(bool bValue)
        {
            checkShowVideo.Checked = bValue;
        }

        public void SetVersion(string name)
        {
            lbVersionNumber.Text = name;
        }

        /// <summary>
        /// Only the buttons move; the page currently shown is left as it is. Disabled: Display
        /// moves to Groups' slot (113) and About to Display's (209), leaving no gap. Enabled: they
        /// return to 209 and 305.
        /// </summary>
        public void EnableGroupsButton(bool bEnable)
        {
            BtnGroups.Visible = bEnable;

            if (bEnable)
            {
                BtnDisplay.Left = m_nTopButtonLeft2;
                BtnAbout.Left = m_nTopButtonLeft3;
            }
            else
            {
                BtnDisplay.Left = m_nTopButtonLeft1;
                BtnAbout.Left = m_nTopButtonLeft2;
            }
        }

        /// <summary>
        /// If SetNewPathAndFileName returns false for a file, that whole block is skipped and the
        /// labels keep their designer text.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Load special OEM.ini
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "OEM.ini") == true)
            {
                // The third argument is the value used when the key is absent.
                lbAppTitle.Text = (string)m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", "VST OneTrack");
                lbCopyright.Text = (string)m_oIniFile.Read("COMPANY", "COPYRIGHT", "© 2012 Brightfield Labs");
            }

            // Load configurable strings
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "ClientSetup.ini") == true)
            {
                // This receives this control's Controls collection. Its children carry Tag keys
                // such as BTN_SERVERS and LB_SERVER_CONNECTIONS.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                // The list headers are read by explicit key from the LABELS section, with
                // defaults, after the Tag-based pass.
                ListServers.Header = (string)m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server Name");
                ListGroups.Header = (string)m_oIniFile.Read("LABELS", "LB_GROUP_NAME", "Group Name");
            }
        }

        #region Events

        /// <summary>
        /// Add raises a fresh empty EventArgs and drops the list's SimpleEventArgs. Modify and
        /// Delete instead pass the list's e through unchanged.
        /// </summary>
        private void ListServers_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
        {
            EventArgs args = new EventArgs();
            OnButtonAddServer(args);
        }

        private void ListServers_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonModifyServer(e);
        }

        private void ListServers_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonDeleteServer(e);
        }

        /// <summary>
        /// Up and Down both raise SwitchOrderServer with the list's e, so the event alone does not
        /// say which button was pressed.
        /// </summary>
        private void ListServers_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSwitchOrderServer(e);
        }

        private void ListServers_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSwitchOrderServer(e);
        }

        private void BtnServers_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            SelectGroupButton(0);
        }

        private void BtnGroups_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            SelectGroupButton(1);
        }

        private void BtnDisplay_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            SelectGroupButton(2);            
        }

        private void BtnAbout_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            SelectGroupButton(3);
        }

        private void ListGroups_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
        {
            EventArgs args = new EventArgs();
            OnButtonAddGroup(args);
        }

        private void ListGroups_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonModifyGroup(e);
        }

        private void ListGroups_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonDeleteGroup(e);
        }

        private void ListGroups_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSwitchOrderGroup(e);
        }

        /// <summary>
        /// Like ListGroups_ButtonUp, this raises SwitchOrderGroup, so only e can tell the two
        /// directions apart.
        /// </summary>
        private void ListGroups_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSwitchOrderGroup(e);
        }

        /// <summary>
        /// Accept and Cancel only notify the host with an empty EventArgs. Reading the checkboxes
        /// and closing are left to the handler.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs args = new EventArgs();
            OnButtonAccept(args);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs args = new EventArgs();
            OnButtonCancel(args);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Each On* method raises its event with this control as sender, and only when at least one
        /// handler is attached. The virtual methods let a subclass intercept a notification.
        /// </summary>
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

        public event System.EventHandler ButtonAddGroup;
        protected virtual void OnButtonAddGroup(EventArgs e)
        {
            if (ButtonAddGroup != null)
                ButtonAddGroup(this, e);
        }

        public event System.EventHandler ButtonAddServer;
        protected virtual void OnButtonAddServer(EventArgs e)
        {
            if (ButtonAddServer != null)
                ButtonAddServer(this, e);
        }

        public event GarneNix.SimpleEventHandler ButtonDeleteGroup;
        protected virtual void OnButtonDeleteGroup(GarneNix.SimpleEventArgs e)
        {
            if (ButtonDeleteGroup != null)
                ButtonDeleteGroup(this, e);
        }

        public event GarneNix.SimpleEventHandler ButtonDeleteServer;
        protected virtual void OnButtonDeleteServer(GarneNix.SimpleEventArgs e)
        {
            if (ButtonDeleteServer != null)
                ButtonDeleteServer(this, e);
        }

        public event GarneNix.SimpleEventHandler ButtonModifyGroup;
        protected virtual void OnButtonModifyGroup(GarneNix.SimpleEventArgs e)
        {
            if (ButtonModifyGroup != null)
                ButtonModifyGroup(this, e);
        }

        public event GarneNix.SimpleEventHandler ButtonModifyServer;
        protected virtual void OnButtonModifyServer(GarneNix.SimpleEventArgs e)
        {
            if (ButtonModifyServer != null)
                ButtonModifyServer(this, e);
        }

        public event GarneNix.SimpleEventHandler SwitchOrderServer;
        protected virtual void OnSwitchOrderServer(GarneNix.SimpleEventArgs e)
        {
            if (SwitchOrderServer != null)
                SwitchOrderServer(this, e);
        }

        public event GarneNix.SimpleEventHandler SwitchOrderGroup;
        protected virtual void OnSwitchOrderGroup(GarneNix.SimpleEventArgs e)
        {
            if (SwitchOrderGroup != null)
                SwitchOrderGroup(this, e);
        }
        #endregion
    }
}

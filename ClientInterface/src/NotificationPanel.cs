/*
 * Hosts a notification list, a server list and a configuration area as three panels stacked under
 * a top status bar, and shows one at a time through SelectDisplayPanel and the three tab buttons
 * in that bar. Most public methods forward straight to the embedded notification window or server
 * list control. Child events are re-raised to the owner as NotificationSelected, OpenWithClient
 * and ButtonOptions. Layout flows through Resize events: the control's own resize sizes the
 * notification panel, whose handler sizes the notification window, and that size is then copied to
 * the server list and the config panel. A 500 ms timer drives the notification window's blinking,
 * and LoadOemSkin replaces captions from an ini file under a given path.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VstDefines;
using GarneNix;


namespace ClientInterface
{
    public partial class NotificationPanel : UserControl
    {
        /// <summary>
        /// Ini helper used by LoadOemSkin; it points at a file only once SetNewPathAndFileName has
        /// succeeded.
        /// </summary>
        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
        /// <summary>
        /// Caption prefix for labelConnections, read in LoadOemSkin; until then it is null, which
        /// concatenates as an empty string in SetConnectionCount.
        /// </summary>
        private string m_oOemLbConnections;

        // Standard constructor
        public NotificationPanel()
        {
            InitializeComponent();
        }

        private void NotificationPanel_Load(object sender, EventArgs e)
        {
            // Place the three overlapping panels at the same top-left position
            panelNotif.Location = new Point(0, panelTop.Height);
            // The designer lays the panels side by side; stacking them at (0, 91) with the default
            // top bar means only SelectDisplayPanel's visibility switch decides which one is seen.
            panelServers.Location = panelNotif.Location;
            panelConfig.Location = panelNotif.Location;
            // Align the notification panel and the servers panel with their parent
            notificationPanelServers1.Location = new Point(0, 0);
            notificationWnd1.Location = new Point(0, 0);
            // Enable 'background' paint
            statusWndDecoration1.EnablePaintBackground(true);
            // Update...
            ResizeControls();
            // Enables the Open button only if the server list already reports a selection.
            UpdateControls();
            // Default startup
            SetStatus("Communicating with server", false, false, true);
            // Both lists start empty; the argument to ListClear is passed to the notification
            // window unchanged.
            ServerListClear();
            ListClear(1);
            // Start internal timer for blink output.
            timer1.Interval = 500;
            // Ticks every 500 ms on the UI thread, and each tick calls Blink on the notification
            // window.
            timer1.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Forwards the start of a resize to both list controls; ResizeEnd forwards its end the
        /// same way.
        /// </summary>
        public void ResizeBegin()
        {
            notificationWnd1.ResizeBegin();
            notificationPanelServers1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            notificationWnd1.ResizeEnd();
            notificationPanelServers1.ResizeEnd();
        }

        private void NotificationPanel_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// Order matters: setting panelNotif.Size fires panelNotif_Resize when the size changes,
        /// which sizes notificationWnd1, and panelServers_Resize and the config panel then copy
        /// that new size. With a height of 519 and panelNotif.Top of 91, the active area is 428
        /// high.
        /// </summary>
        private void ResizeControls()
        {
            panelTop.Width = this.Width;
            int nWidthOfActiveArea = this.Width;
            int nHeightOfActiveArea = this.Height - panelNotif.Top;
            panelNotif.Size = new Size(nWidthOfActiveArea, nHeightOfActiveArea);
            panelServers.Size = panelNotif.Size;
            // The config panel takes the list area's size, that is the panel height less the
            // button row.
            panelConfig.Size = notificationWnd1.Size;
        }

        // Update control section
        private void UpdateControls()
        {
            long nSelectedIndex;
            // Enable/Status of 'Open' button
            nSelectedIndex = notificationPanelServers1.GetSelectedIndex();
            // A negative index means no server is selected, so Open stays disabled and
            // BtnOpenServer_ButtonClick is normally reached only with an index of zero or more.
            if ( nSelectedIndex < 0 )
                BtnOpenServer.Enabled = false;
            else BtnOpenServer.Enabled = true;
        }

        // Resize panelTop
        private void panelTop_Resize(object sender, EventArgs e)
        {
            // At a width of 980 the 207-wide logo starts at 778 and extends 5 pixels past the
            // right edge; the decoration fills the 778 pixels to its left and the label keeps a
            // 7-pixel inset on each side, giving 764.
            pictureBoxLogo.Left = this.Width - pictureBoxLogo.Width + 5;
            statusWndDecoration1.Width = pictureBoxLogo.Left;
            labelConnections.Left = 7;
            labelConnections.Width = statusWndDecoration1.Width - 14;
        }

        // Resize panelNotif
        private void panelNotif_Resize(object sender, EventArgs e)
        {
            // Pins the button row 1 pixel above the bottom: for a 411-high panel and 38-high
            // buttons Top is 372, and the list gets 411 - 38 - 7 = 366, leaving a 6-pixel gap
            // above the buttons.
            BtnAck.Top = panelNotif.Height - BtnAck.Height - 1;
            BtnPrev.Top = panelNotif.Height - BtnPrev.Height - 1;
            BtnNext.Top = panelNotif.Height - BtnNext.Height - 1;
            notificationWnd1.Size = new Size(panelNotif.Width, panelNotif.Height - BtnPrev.Height - 7);
        }

        // Resize panelServers
        private void panelServers_Resize(object sender, EventArgs e)
        {
            // Copies the list size computed by panelNotif_Resize and puts the Open button where
            // Ack sits, so both panels share one layout; this needs panelNotif to have been
            // resized first.
            notificationPanelServers1.Size = notificationWnd1.Size;
            BtnOpenServer.Location = BtnAck.Location;
        }

        // Resize panelConfig
        private void panelConfig_Resize(object sender, EventArgs e)
        {
            // Keeps the label's left inset on both sides and centres the button with integer
            // division: a 269-wide panel gives a 227-wide label (inset 21) and a button Left of
            // 134 - 45 = 89.
            LbConfigDesc.Width = panelConfig.Width - (LbConfigDesc.Left * 2);
            BtnOptions.Left = panelConfig.Width / 2 - BtnOptions.Width / 2;
        }

        public void ServerListClear()
        {
            notificationPanelServers1.ListClear();
        }

        public bool ServerListAdd(ref stNotifServerElement oElement)
        {
            return notificationPanelServers1.ListAdd(ref oElement);
        }

        public void ServerListSetState(int nIndex, int nState)
        {
            notificationPanelServers1.SetState(nIndex, nState);
        }

        public void SetConnectionCount(int nConnectedCount, int nTotalCount)
        {
            // With the prefix "Connections:" and 3 of 5 connected, the label reads "Connections:
            // 3/5".
            labelConnections.Text = m_oOemLbConnections + " " + nConnectedCount.ToString() + "/" + nTotalCount.ToString();
        }

        public void SetStatus(string sStatus, bool bRed, bool bBlink, bool bConnected)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            notificationWnd1.Blink();
        }

        public void ListClear(long nMsgNo)
        {
            notificationWnd1.Clear(nMsgNo);
        }

        public void ListSetMinUtcTime(long nUtcTime)
        {
            notificationWnd1.SetMinUtcTime(nUtcTime);
        }

        public stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            return notificationWnd1.AddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

        /// <summary>
        /// Overload for callers without variables: the strings are passed by ref from this method's
        /// own parameters, so any change AddNew makes to them is not returned to the caller.
        /// </summary>
        public stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
        {
            return notificationWnd1.AddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

        public stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            return notificationWnd1.UpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

        /// <summary>
        /// As with ListAddNew, changes made to the strings by UpdateExisting stay inside this
        /// method.
        /// </summary>
        public stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
        {
            return notificationWnd1.UpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

        public bool ListGetSelected(out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
        {
            return notificationWnd1.GetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
        }

        public void ListSelectNone()
        {
            notificationWnd1.SelectNone();
        }

        public void ListSelectLast(bool bRaiseEvent)
        {
            notificationWnd1.SelectLast(bRaiseEvent);

        }

        public bool ListSelect(long nUtcTimeID, int nServerNo, bool bRaiseEvent)
        {
            return notificationWnd1.Select(nUtcTimeID, nServerNo, bRaiseEvent);
        }
        public bool ListForceReselect(bool bRaiseEvent)
        {
            return notificationWnd1.ForceReselect(bRaiseEvent);
        }

        public bool ListIsAcked(long nUtcTimeID, int nServerNo)
        {
            return notificationWnd1.IsAcked(nUtcTimeID, nServerNo);
        }

        public bool ListIsAckedSelected()
        {
            return notificationWnd1.IsAckedSelected();
        }

        public event NotificationEventHandler NotificationSelected;
        /// <summary>
        /// Raises only when a handler is attached, with this control as the sender.
        /// </summary>
        protected virtual void OnNotificationSelected(NotificationEventArgs e)
        {
            if (NotificationSelected != null)
                NotificationSelected(this, e);
        }

        public event EventHandler ButtonOptions;
        protected virtual void OnButtonOptions(EventArgs e)
        {
            if (ButtonOptions != null)
                ButtonOptions(this, e);
        }

        public event SimpleEventHandler OpenWithClient;
        protected virtual void OnOpenWithClient(SimpleEventArgs e)
        {
            if (OpenWithClient != null)
                OpenWithClient(this, e);
        }

        /// <summary>
        /// Passes the child window's selection event through unchanged apart from the sender.
        /// </summary>
        private void notificationWnd1_NotificationSelected(object sender, NotificationEventArgs e)
        {
            OnNotificationSelected(e);
        }

        private void ButtonPrev_ButtonClicked(object sender, EventArgs e)
        {
            notificationWnd1.SelectPrev(true);
        }

        /// <summary>
        /// The Next, Prev and Ack buttons only forward to the notification window, each passing
        /// true.
        /// </summary>
        private void BtnNext_ButtonClick(object sender, ButtonEventArgs e)
        {
            notificationWnd1.SelectNext(true);
        }

        private void BtnPrev_ButtonClick(object sender, ButtonEventArgs e)
        {
            notificationWnd1.SelectPrev(true);
        }

        private void BtnAck_ButtonClick(object sender, ButtonEventArgs e)
        {
            notificationWnd1.AckCurrent(true);
        }

        private void BtnNotif_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel(0);
        }

        private void BtnServers_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel(1);
        }

        private void BtnConfig_ButtonClicked(object sender, EventArgs e)
        {
            SelectDisplayPanel(2);
        }

        /// <summary>
        /// Values 0, 1 and 2 pick notification, servers and config; any other value hides all three
        /// panels and releases all three tab buttons.
        /// </summary>
        public void SelectDisplayPanel(int nPanel)
        {
            bool bNotif, bServers, bConfig;

            bNotif = (nPanel == 0);
            bServers = (nPanel == 1);
            bConfig = (nPanel == 2);
            // Select panel
            panelNotif.Visible = bNotif;
            panelServers.Visible = bServers;
            panelConfig.Visible = bConfig;
            BtnNotif2.Pushed = bNotif;  // Button - notification
            BtnServers2.Pushed = bServers;  // Button - servers
            BtnConfig2.Pushed = bConfig;  // Button - config
        }

        private void BtnOptions_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonOptions(e);
        }

        private void notificationPanelServers1_ServerSelectionChanged(object sender, SimpleEventArgs e)
        {
            UpdateControls();
        }

        public void LoadOemSkin(string oPath)
        {
            // Captions come from CMS.ini in the Captions folder under oPath; if the helper rejects
            // that path, nothing here changes, including the connections prefix and the children's
            // skins.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Specific items
                m_oOemLbConnections = m_oIniFile.Read("LABELS", "LB_CONNECTIONS", "Connections:");
                // Children are skinned from the same root path after this control's own captions.
                notificationPanelServers1.LoadOemSkin(oPath);
                notificationWnd1.LoadOemSkin(oPath);
            }
        }

        private void panelNotif_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelServers_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BtnNotif2_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectDisplayPanel(0);
        }

        private void BtnServers2_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectDisplayPanel(1);
        }

        private void BtnConfig2_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectDisplayPanel(2);
        }

        /// <summary>
        /// The server number sent is the selected list index; no camera is chosen here, so the
        /// camera number is -1.
        /// </summary>
        private void BtnOpenServer_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nServerNo, nCamNo;
            SimpleEventArgs ee;

            // Retrieve info
            nServerNo = notificationPanelServers1.GetSelectedIndex();
            nCamNo = -1;

            // Raise message up
            ee = new SimpleEventArgs(nServerNo, nCamNo);
            OnOpenWithClient(ee);
        }

        /// <summary>
        /// Converts the notification window's open request into the same SimpleEventArgs shape,
        /// using its server and first camera number.
        /// </summary>
        private void notificationWnd1_OpenWithClient(object sender, NotificationEventArgs e)
        {
            int nServerNo, nCamNo;
            SimpleEventArgs ee;

            // Retrieve info
            nServerNo = e.nServerNo;
            nCamNo = e.nCamNo1;

            // Raise message up
            ee = new SimpleEventArgs(nServerNo, nCamNo);
            OnOpenWithClient(ee);
        }
    }
}

/*
 * Hosts a settings button strip and a version-mismatch panel, and shows one or the other based on
 * server-version and configurator flags. SetVersionMismatchInfo stores the flags, but the
 * visibility switch waits until Load has run, and then MainPanelSettings_Load applies the stored
 * flags. Button and skin calls pass through to the inner button control, whose ButtonConfig event
 * is raised again as this control's own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolreNor;
using GarneNix;

namespace ClientInterface
{
    public partial class MainPanelSettings : UserControl
    {
        public MainPanelSettings()
        {
            InitializeComponent();
            LoadOemSkin("");
        }
        private bool m_bNewerServer;
        private bool m_bLoaded;

        private void MainPanelSettings_Load(object sender, EventArgs e)
        {
            // Set first so that SetVersionMismatchInfoInternal no longer returns early.
            m_bLoaded = true;
            this.panelVersionMismatch.Location = new System.Drawing.Point(4, 3);
            this.mainPanelSettingsBtns1.Height = this.Height;
            // Both messages share one spot, and at most one of them is visible.
            this.LbConfiguratorNotFound.Location = this.LbVersionSvrNewer.Location;
            SetVersionMismatchInfoInternal(m_bNewerServer, m_bConfiguratorFound);
        }

        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion)
        {
            LbClientVersionNum.Text = sClientVersion;
            LbServerVersionNum.Text = sServerVersion;
            m_bNewerServer = bNewerServer;
            m_bConfiguratorFound = bConfiguratorFound;
            SetVersionMismatchInfoInternal(bNewerServer, bConfiguratorFound);
        }
        private void SetVersionMismatchInfoInternal(bool bNewerServer, bool bConfiguratorFound)
        {
            // Before Load, only the stored flags change, and Load applies them later.
            if (!m_bLoaded)
                return;

            bool bError = bNewerServer || !bConfiguratorFound;
            panelVersionMismatch.Visible = bError;
            mainPanelSettingsBtns1.Visible = !bError;

            LbVersionSvrNewer.Visible = bNewerServer;

            // A newer server wins: with bNewerServer true and bConfiguratorFound false, only
            // LbVersionSvrNewer shows.
            LbConfiguratorNotFound.Visible = !bNewerServer && !bConfiguratorFound;

        }

        public void EnableConfigButton(int nBtnIndex, bool bEnable)
        {
            mainPanelSettingsBtns1.EnableConfigButton(nBtnIndex, bEnable);
        }


        public void ShowSecretSection(bool bShow)
        {
            mainPanelSettingsBtns1.ShowSecretSection(bShow);
        }

        public void LoadOemSkin(string oPath)
        {
            // Tag-based captions reload only when the path is accepted, but the button strip loads
            // its skin either way.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Main.ini"))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            mainPanelSettingsBtns1.LoadOemSkin(oPath);


        }

        private void mainPanelSettingsBtns1_ButtonConfig(object sender, SimpleEventArgs e)
        {
            OnButtonConfig(e);
        }


        public void RemoveAllButtons()
        {
            mainPanelSettingsBtns1.RemoveAllButtons();
        }
        public void AddButton(string sKeyName, string sDefaultName, int nSection)
        {
            mainPanelSettingsBtns1.AddButton(sKeyName, sDefaultName, nSection);
        }



    }
}

/*
 * Shows and edits one recording setting in a wizard: a mode (0 disables recording, 1 is
 * continuous, 2 is on event) and a set of drive letters. The mode lives in m_nMode, and
 * EnableControls copies it onto the radio buttons and the drive list. Drives move in and out as a
 * bitmask that maps bit 2 onward to list indexes 0 to 23. Captions can be replaced from an ini
 * file, matched by each control's Tag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DialogInterface
{
    public partial class WizardPanelRecord : UserControl
    {
        public WizardPanelRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts at continuous. The designer marks all three buttons checked, and the
        /// EnableControls call on Load settles that to this value.
        /// </summary>
        int m_nMode = 1;
        SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        private void WizardPanelRecord_Load(object sender, EventArgs e)
        {
            // Index order matters: index 0 is C: and index 23 is Z:, which is what the bit loops
            // in SetRecordingDrives and GetRecordingDrives expect. D: starts checked.
            ListDrives.Add("C:", -1, false);
            ListDrives.Add("D:", -1, true);
            ListDrives.Add("E:", -1, false);
            ListDrives.Add("F:", -1, false);
            ListDrives.Add("G:", -1, false);
            ListDrives.Add("H:", -1, false);
            ListDrives.Add("I:", -1, false);
            ListDrives.Add("J:", -1, false);
            ListDrives.Add("K:", -1, false);
            ListDrives.Add("L:", -1, false);
            ListDrives.Add("M:", -1, false);
            ListDrives.Add("N:", -1, false);
            ListDrives.Add("O:", -1, false);
            ListDrives.Add("P:", -1, false);
            ListDrives.Add("Q:", -1, false);
            ListDrives.Add("R:", -1, false);
            ListDrives.Add("S:", -1, false);
            ListDrives.Add("T:", -1, false);
            ListDrives.Add("U:", -1, false);
            ListDrives.Add("V:", -1, false);
            ListDrives.Add("W:", -1, false);
            ListDrives.Add("X:", -1, false);
            ListDrives.Add("Y:", -1, false);
            ListDrives.Add("Z:", -1, false);
            EnableControls();
        }

        private void EnableControls()
        {
            rbOptionDisable.Checked = m_nMode == 0;
            rbOptionContinuous.Checked = m_nMode == 1;
            rbOptionOnEvent.Checked = m_nMode == 2;
            // The drive label and list are disabled only in mode 0.
            lbRecordingDrives.Enabled = m_nMode != 0;
            ListDrives.Enabled = m_nMode != 0;
        }

        public void LoadOemSkin(string oPath)
        {
            // Captions are replaced only when the path and file can be set. Each control's text is
            // then looked up by its Tag.
            if(m_oIniFile.SetNewPathAndFileName(oPath,"\\Captions\\","Wizard.ini"))
            {
                //-- [multi-language support]
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        public bool ShowMessageBox(string Title,string Description,long Icon)
        {
            return GalraRo.MsgBox.ShowModal(
                Title,
                Description,
                (int)Icon,this);
        }

        /// <summary>
        /// No range check is made. A value other than 0, 1 or 2 leaves every radio button unchecked
        /// and the drives enabled.
        /// </summary>
        public void SetEnableMode(int nMode)
        {
            m_nMode = nMode;
            EnableControls();
        }

        public int GetEnableMode()
        {
            return m_nMode;
        }

        public void SetRecordingDrives(int nDrives)
        {
            // Bit 2 (value 4) maps to index 0, so bits 0 and 1 are ignored. For example, nDrives =
            // 12 (4 | 8) checks C: and D: only. The highest flag, 4 << 23, still fits in an int.
            int nFlags = (int) 4;
            for(int nIndex = 0 ; nIndex <= 23 ; nIndex++)
            {
                int nTest = nDrives & nFlags;
                if(nTest > 0)
                {
                    ListDrives.SetCheck(nIndex,true);
                }
                else
                {
                    ListDrives.SetCheck(nIndex,false);
                }
                nFlags = nFlags * 2;
            }
        }

        public int GetRecordingDrives()
        {
            // This is the inverse of SetRecordingDrives. If only D: is checked, the result is 8.
            int nFlags = (int) 4;
            int nDrives = (int) (0);
            for(int nIndex = 0 ; nIndex <= 23 ; nIndex++)
            {
                bool blCheck = ListDrives.GetCheck(nIndex);
                if(blCheck)
                    nDrives |= nFlags;
                nFlags = nFlags * 2;
            }
            return nDrives;
        }

        //************************************************************
        //* Callbacks                                                *
        //************************************************************

        private void rbOptionDisable_CheckedChanged(object sender, EventArgs e)
        {
            // The mode comes from whichever button raised the event. EnableControls then re-syncs
            // all three buttons and the drive list.
            m_nMode = 0;
            EnableControls();
        }

        private void rbOptionContinuous_CheckedChanged(object sender, EventArgs e)
        {
            m_nMode = 1;
            EnableControls();
        }

        private void rbOptionOnEvent_CheckedChanged(object sender, EventArgs e)
        {
            m_nMode = 2;
            EnableControls();
        }

    }
}

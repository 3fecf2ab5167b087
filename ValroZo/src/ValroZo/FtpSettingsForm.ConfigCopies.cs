/*
 * Allocates the form's native path buffer and two FTP settings blocks, then fills both blocks from
 * one caller block, so the untouched original and the edited copy start out equal.
 */
namespace ValroZo
{
    public unsafe partial class FtpSettingsForm
    {
        public FtpSettingsForm()
        {
            InitializeComponent();
            // The 260-byte path buffer starts as an empty string.
            m_pInstalledPath = (sbyte*)Module1.@new(260u);
            *m_pInstalledPath = 0;
            m_pFtpSettingsOriginal = (stCfgFileFtpSettings*)Module1.@new((uint)sizeof(stCfgFileFtpSettings));
            m_pFtpSettingsTemp = (stCfgFileFtpSettings*)Module1.@new((uint)sizeof(stCfgFileFtpSettings));
            // Both blocks are zeroed, so a form used before SetOriginalConfig reads no leftover
            // bytes.
            for (int i = 0; i < sizeof(stCfgFileFtpSettings); i++)
            {
                *((byte*)m_pFtpSettingsOriginal + i) = 0;
                *((byte*)m_pFtpSettingsTemp + i) = 0;
            }
        }

        // Sets the settings the form starts from (FillGUI shows the original, RefreshFromGUI
        // writes the copy)
        public void SetOriginalConfig(stCfgFileFtpSettings* pFtpSettings)
        {
            // The caller's block is only read; both copies get its whole size.
            System.Buffer.MemoryCopy(pFtpSettings, m_pFtpSettingsOriginal, sizeof(stCfgFileFtpSettings), sizeof(stCfgFileFtpSettings));
            System.Buffer.MemoryCopy(pFtpSettings, m_pFtpSettingsTemp, sizeof(stCfgFileFtpSettings), sizeof(stCfgFileFtpSettings));
        }
    }
}

/*
 * Lists the dialogs that a native module exports and opens the one the user picks. Loading the
 * form loads the module and asks it for its dialog count and then for each dialog's info. Each
 * name goes into cbDialogs and each id into m_pDialogIds at the same index. The Open button passes
 * the selected id, the typed address, port and credentials, and this form's window to the module's
 * show export. If the module or an export is missing, the list stays empty and Open does nothing.
 */
using System;
using System.Collections.Generic;

namespace VstConfigurator
{
    unsafe public partial class MainForm
    {
        // Dialog ids of the entries of cbDialogs, in the same order.
        private List<int> m_pDialogIds = new List<int>();

        public MainForm()
        {
            InitializeComponent();
            // Stays null until MainForm_Load succeeds, so btnOpen_Click returns early instead of
            // calling into a module that was never loaded.
            m_hModule = null;
        }

        /// <summary>
        /// Loads the dialog module and lists its dialogs.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            m_hModule = (HINSTANCE__*)Module1.LoadLibrary("ValroZo.dll");
            if (m_hModule == null)
                return;
            int pVDLGGetDialogCount = Module1.GetProcAddress(m_hModule, "VDLGGetDialogCount");
            int pVDLGGetDialogInfo = Module1.GetProcAddress(m_hModule, "VDLGGetDialogInfo");
            if (pVDLGGetDialogCount == 0 || pVDLGGetDialogInfo == 0)
                return;

            int nCount = ((delegate* unmanaged[Cdecl]<int>)pVDLGGetDialogCount)();
            char* pKeyName = stackalloc char[256];
            char* pName = stackalloc char[256];
            for (int i = 0; i < nCount; i++)
            {
                int nId, nSection;
                // Both 256-char buffers are reused for every index. Entries whose info call
                // returns 0 are skipped, and the name and id are always added together so a combo
                // index always finds its id.
                if (((delegate* unmanaged[Cdecl]<int, int*, int*, char*, char*, int, byte>)pVDLGGetDialogInfo)(i, &nId, &nSection, pKeyName, pName, 256) != 0)
                {
                    cbDialogs.Items.Add(new string(pName));
                    m_pDialogIds.Add(nId);
                }
            }
            if (cbDialogs.Items.Count > 0)
                cbDialogs.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the selected dialog for the typed server and user.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (m_hModule == null || cbDialogs.SelectedIndex < 0)
                return;
            int pVDLGShowDialog = Module1.GetProcAddress(m_hModule, "VDLGShowDialog");
            if (pVDLGShowDialog == 0)
                return;
            int nPort;
            // Text that is not a number leaves nPort at 0, and 0 is passed on as the port.
            int.TryParse(tbPort.Text, out nPort);
            fixed (char* pAddress = tbAddress.Text, pUsername = tbUsername.Text, pPassword = tbPassword.Text)
            {
                ((delegate* unmanaged[Cdecl]<int, int, int, char*, int, char*, char*, int, HWND__*, int>)pVDLGShowDialog)(
                    m_pDialogIds[cbDialogs.SelectedIndex], 0, 0, pAddress, nPort, pUsername, pPassword, 0, (HWND__*)this.Handle.ToPointer());
            }
        }
    }
}

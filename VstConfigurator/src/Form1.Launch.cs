using System;

namespace VstConfigurator
{
    unsafe public partial class Form1
    {
        // VDLGShowDialog of the dialog module, as a native function pointer.
        int m_pVDLGShowDialog;

        /// <summary>
        /// Launch parameters in the order of the command line: dialog id, camera, local server
        /// (0/1), address, port, username, password, force access (0/1), owner window. Missing
        /// ones keep their defaults; a number that is not one reads 0.
        /// </summary>
        public void SetLaunchParameters(string[] args)
        {
            if (args.Length > 0) m_nId = Number(args[0]);
            if (args.Length > 1) m_nCamNo = Number(args[1]);
            if (args.Length > 2) m_bLocalServer = args[2] != "0";
            if (args.Length > 3) CopyString(args[3], m_pAddress);
            if (args.Length > 4) m_nPort = Number(args[4]);
            if (args.Length > 5) CopyString(args[5], m_pUsername);
            if (args.Length > 6) CopyString(args[6], m_pPassword);
            if (args.Length > 7) m_bForceAccess = args[7] != "0";
            if (args.Length > 8) m_hOwner = (HWND__*)Number(args[8]);
        }

        private static int Number(string sValue)
        {
            return Int32.TryParse(sValue, out int n) ? n : 0;
        }

        private static void CopyString(string sValue, char* pDest)
        {
            // The buffers hold 256 UTF-16 characters with the terminator.
            int n = Math.Min(sValue.Length, 255);
            for (int i = 0; i < n; i++)
                pDest[i] = sValue[i];
            pDest[n] = '\0';
        }

        /// <summary>
        /// Loads the dialog module, shows the requested dialog (owned by the given window, else by
        /// this form) and closes with its result.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            HINSTANCE__* hModule = (HINSTANCE__*)Module1.LoadLibrary("ValroZo.dll");
            if (hModule != null)
            {
                m_pVDLGShowDialog = Module1.GetProcAddress(hModule, "VDLGShowDialog");
                if (m_pVDLGShowDialog != 0)
                {
                    HWND__* hOwner = (m_hOwner != null) ? m_hOwner : (HWND__*)this.Handle.ToPointer();
                    m_nReturnValue = ((delegate* unmanaged[Cdecl]<int, int, int, char*, int, char*, char*, int, HWND__*, int>)m_pVDLGShowDialog)(
                        m_nId, m_nCamNo, m_bLocalServer ? 1 : 0, m_pAddress, m_nPort, m_pUsername, m_pPassword, m_bForceAccess ? 1 : 0, hOwner);
                }
                m_pVDLGShowDialog = 0;
                Module1.FreeLibrary(hModule);
            }
            Close();
        }
    }
}

/*
 * Reads the Yes, No and OK button captions from Global.ini in the OEM path's Captions folder and
 * hands them to the message box setup, keeping the English defaults when the file path can't be
 * set.
 */
using System.Windows.Forms;

namespace SolreNor
{
    public class COemGlobal
    {
        //*** OEMから読み込まれるグローバル定義。先ずは「Global.ini」を扱う ***
        /// <summary>
        /// OEM Global.iniファイル読込み
        /// </summary>
        /// <param name="oPath">OEMパス</param>
        public static void Load(string oPath)
        {
            // These defaults stay in use whenever SetNewPathAndFileName returns false.
            string yesBut = "Yes";
            string noBut =  "No";
            string okBut =  "OK";

            CIniFileTools iniFile = new CIniFileTools();
            if (iniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Global.ini"))
            {
                yesBut = iniFile.Read("BUTTONS", "BTN_YES", "Yes");
                noBut = iniFile.Read("BUTTONS", "BTN_NO", "No");
                okBut = iniFile.Read("BUTTONS", "BTN_OK", "OK");
            }
            // Runs on both branches, so the message box always gets three captions.
            GalraRo.MsgBox.Init(yesBut, noBut, okBut);
        }
    }
}

/*
 * Reads the Yes, No and OK button captions from Captions\Global.ini under the given path and
 * passes them to GalraRo.MsgBox.Init, keeping the English defaults when that file can't be set.
 */
namespace SolreNor
{
    public class COemGlobal
    {
        public static void Load(string oPath)
        {
            string oYes = "Yes";
            string oNo = "No";
            string oOk = "OK";

            SolreNor.CIniFileTools IniFile = new SolreNor.CIniFileTools();
            if (IniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Global.ini"))
            {
                oYes = IniFile.Read("BUTTONS", "BTN_YES", "Yes");
                oNo = IniFile.Read("BUTTONS", "BTN_NO", "No");
                oOk = IniFile.Read("BUTTONS", "BTN_OK", "OK");
            }

            GalraRo.MsgBox.Init(oYes, oNo, oOk);
        }
    }
}

/// <summary>
/// Reads one caption from an INI file of the installed Captions folder; a missing file or key
/// gives the default.
/// </summary>
internal class CaptionsMgt
{
	public static void GetIni(ref string oValue, string oSection, string oKey, string oDefault, string oFolder, string oFile)
	{
		SolreNor.CIniFileTools oIniFile = new SolreNor.CIniFileTools();

		oIniFile.SetPath(ref oFolder);
		oIniFile.SetFileName(oFile);
		oValue = oIniFile.Read(oSection, oKey, oDefault);
	}
}

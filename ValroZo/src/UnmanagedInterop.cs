/// <summary>
/// Caption reader of the forms: one value of a caption INI file (through DialogInterface's
/// CIniFileTools), the English default when the file or key is missing.
/// </summary>
internal static class UnmanagedInterop
{
    internal static void GetLabel(ref string sValue, string sSection, string sKey, string sDefault, string sDir, string sFile)
    {
        SolreNor.CIniFileTools oIni = new SolreNor.CIniFileTools();
        oIni.SetNewPathAndFileName(sDir, "", sFile);
        sValue = oIni.Read(sSection, sKey, sDefault);
    }
}

/*
 * Reads interface text from an INI file through the Win32 GetPrivateProfileStringW call and writes
 * it into Windows Forms controls, context menus and calendar name tables. SetPath and SetFileName
 * store the folder and file name in fields that every later read uses. If either field is empty,
 * each read returns the caller's default without opening anything. LoadOemStringsFromTag walks a
 * control tree and treats each control's Tag as an INI key. The key's prefix chooses the INI
 * section. Calendar names are read once into arrays, and the getters fall back to the current
 * culture until that has happened.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;

using WinFormControls = System.Windows.Forms;
using GalraRo;

namespace SolreNor
{
    public class CIniFileTools
    {
        // Member variables
        private String m_sPath = "";
        /// <summary>
        /// The weekday and month arrays stay null until ReadCalendarStrings runs, and the Get*
        /// methods check that null to decide whether to use the culture's names.
        /// </summary>
        private String m_sFileName = "";
        private String[] m_sShortWeekday;
        private String[] m_sLongWeekday;
        private String[] m_sMonth;

        /// <summary>
        /// ReadInternal passes a 2048-character string filled with spaces as lpReturnString and
        /// then reads the value back out of that same string. The int result is the number of
        /// characters copied, and zero is treated as "nothing found".
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
            ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(
                                  String lpAppName,			// section name
                                  String lpKeyName,			// key name
                                  String lpDefault,			// default string
                                  String lpReturnString,		// destination buffer
                                  int nSize,			// size of destination buffer
                                  String lpFilename);		// initialization file name

        /// <summary>
        /// Stores the path exactly as given, with no trailing separator added; ReadInternal appends
        /// a backslash at read time if it is missing.
        /// </summary>
        public void SetPath(ref String sPath)
        {
            m_sPath = sPath;
        }

        /// <summary>
        /// Joins base and sub path with one backslash and always ends the result with a backslash,
        /// e.g. "C:\App" + "Lang" gives "C:\App\Lang\", and "C:\App" + "" gives "C:\App\". A null
        /// or empty base leaves the previous path untouched. sSubPath is read without a null check,
        /// so it must be non-null.
        /// </summary>
        public void SetPath(String sBasePath, String sSubPath)
        {
            long nLen;

            if ((sBasePath == null) || (sBasePath.Length <= 0))
            {
                return;
            }

            m_sPath = sBasePath;
            nLen = m_sPath.Length;
            // A separator is added only when neither side supplies one. If both do, as in
            // "C:\App\" + "\Lang", both backslashes are kept.
            if( (m_sPath[(int)(nLen-1)]!='\\') && ((sSubPath.Length == 0) || (sSubPath[0]!='\\')) )
            {
                m_sPath += "\\";
            }
            m_sPath += sSubPath;
            nLen = m_sPath.Length;
            if (m_sPath[(int)(nLen - 1)] != '\\')
            {
                m_sPath += "\\";
            }
        }

        public void SetFileName(String sFileName)
        {
            m_sFileName = sFileName;
        }

        /// <summary>
        /// Applies the new location and returns true if either the path or the file name differs
        /// from before, letting callers reload text only on a real change. An empty base path keeps
        /// the old path, so only a file name change can then return true.
        /// </summary>
        public bool SetNewPathAndFileName(String sBasePath, String sSubPath, String sFileName)
        {
            String sTmpPath = m_sPath;
            String sTmpFileName = m_sFileName;
            
            SetPath(sBasePath, sSubPath);
            SetFileName(sFileName);
            
            if( sTmpPath != m_sPath )
            {
                return true;
            }
            if( sTmpFileName != m_sFileName )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The section is used exactly as given, unlike the OEM loaders, which derive it from the
        /// key prefix.
        /// </summary>
        public String Read(String oSection, String oKeyName, String oDefaultValue)
        {
            return (ReadInternal(ref oSection, ref oKeyName, ref oDefaultValue, ref m_sPath, ref m_sFileName));
        }

        /// <summary>
        /// Recurses only into Panel and GroupBox children; the children of other containers are not
        /// visited. When the collection belongs to a Form, the form's own caption is localised
        /// first.
        /// </summary>
        public void LoadOemStringsFromTag(Control.ControlCollection controls)
        {
            if( controls.Owner is Form )
            {
                LoadOemControlLabel((Control)controls.Owner, ref m_sPath, ref m_sFileName);
            }
            foreach( Control control in controls )
            {
                // Allow only Panel and GroupBox
                if( control.Controls.Count > 0 )
                {
                    if((control is Panel) || (control is GroupBox))
                    {
                        LoadOemStringsFromTag(control.Controls);
                    }
                }
                // LoadOemControlLabel returns false only when the Tag is null or empty. The
                // ConfigurableList button captions are therefore read only when the list's own Tag
                // is empty.
                if (LoadOemControlLabel(control, ref m_sPath, ref m_sFileName) == false)
                {
                    LoadOemControlMultiLabel(control, ref m_sPath, ref m_sFileName);
                }
            }
        }

        /// <summary>
        /// Returns true for any control with a non-empty Tag, even a type matched by none of the
        /// branches, which then stays unchanged. The control's current text is passed as the
        /// default, so a missing key keeps the designer text.
        /// </summary>
        private bool LoadOemControlLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
        {
            string sKey;
            Object sObj;
            String sValue;

            sObj = oCtrl.Tag;
            if (sObj == null)
            {
                return (false);
            }
            sKey = sObj.ToString();
            if (sKey == "")
            {
                return (false);
            }

            // i.e. Label boxes and non-editable texts
            if (oCtrl is Label)
            {
                Label sCtrl = oCtrl as Label;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // a normal label variant like button like label
            else if (oCtrl is VstLabelV01 )
            {
                VstLabelV01 sCtrl = oCtrl as VstLabelV01;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // a normal label variant like button like label
            else if (oCtrl is VstLabelV02)
            {
                VstLabelV02 sCtrl = oCtrl as VstLabelV02;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Check boxes
            else if (oCtrl is WinFormControls.CheckBox)
            {
                WinFormControls.CheckBox sCtrl = oCtrl as WinFormControls.CheckBox;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Check boxes with Border
            else if (oCtrl is VstCheckBoxV01)
            {
                VstCheckBoxV01 sCtrl = oCtrl as VstCheckBoxV01;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Radio buttons
            else if (oCtrl is WinFormControls.RadioButton)
            {
                WinFormControls.RadioButton sCtrl = oCtrl as WinFormControls.RadioButton;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Radio buttons with Border
            else if (oCtrl is VstRadioButtonV01)
            {
                VstRadioButtonV01 sCtrl = oCtrl as VstRadioButtonV01;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Buttons
            else if (oCtrl is VstButtonV01)
            {
                // This button type keeps its caption in TextLabel rather than Text, so both the
                // read and the write use that property.
                VstButtonV01 sCtrl = oCtrl as VstButtonV01;
                sValue = sCtrl.TextLabel;
                sCtrl.TextLabel = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Buttons
            else if (oCtrl is VstButtonV02)
            {
                VstButtonV02 sCtrl = oCtrl as VstButtonV02;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. GroupBoxes
            else if (oCtrl is WinFormControls.GroupBox)
            {
                WinFormControls.GroupBox sCtrl = oCtrl as WinFormControls.GroupBox;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Forms
            else if (oCtrl is WinFormControls.Form)
            {
                WinFormControls.Form sCtrl = oCtrl as WinFormControls.Form;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            // i.e. Configurable lists
            else if (oCtrl is ConfigurableList)
            {
                ConfigurableList sCtrl = oCtrl as ConfigurableList;
                sValue = sCtrl.Text;
                sCtrl.Text = ReadOemFromIni(ref sKey, ref sValue, ref oIniPath, ref oIniFilename);
            }
            return (true);
        }

        /// <summary>
        /// Handles only the strip's top-level Items; entries inside drop-down submenus are not
        /// visited. An empty result is not written, so an item never loses its text to a blank
        /// lookup.
        /// </summary>
        public void LoadOemContextMenuStrip(ContextMenuStrip oComponent)
        {
            int nI, nC;
            nC = oComponent.Items.Count;
            for (nI = 0; nI < nC; nI++)
            {
                if ((oComponent.Items[nI].Tag != null))
                {
                    String sKey, sText;
                    sKey = oComponent.Items[nI].Tag.ToString();
                    if (sKey != "")
                    {
                        sText = oComponent.Items[nI].Text;
                        sText = ReadOemFromIni(ref sKey, ref sText, ref m_sPath, ref m_sFileName);
                        if (sText != "")
                        {
                            oComponent.Items[nI].Text = sText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each of the five button captions has its own Tag and is looked up on its own, so buttons
        /// with no tag keep their text. Returns true for any ConfigurableList even when none of its
        /// tags are set.
        /// </summary>
        private bool LoadOemControlMultiLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
        {
            if (oCtrl is ConfigurableList)
            {
                ConfigurableList sCtrl = oCtrl as ConfigurableList;
                string sKey = "";
                if (sCtrl.TagBtnAdd != null)
                {
                    sKey = sCtrl.TagBtnAdd.ToString();
                    if (sKey != "")
                    {
                        String sTextBtnAdd;
                        sTextBtnAdd = sCtrl.TextBtnAdd;
                        sCtrl.TextBtnAdd = ReadOemFromIni(ref sKey, ref sTextBtnAdd, ref oIniPath, ref oIniFilename);
                    }
                }
                if (sCtrl.TagBtnModify != null)
                {
                    sKey = sCtrl.TagBtnModify.ToString();
                    if (sKey != "")
                    {
                        String sTextBtnModify;
                        sTextBtnModify = sCtrl.TextBtnModify;
                        sCtrl.TextBtnModify = ReadOemFromIni(ref sKey, ref sTextBtnModify, ref oIniPath, ref oIniFilename);
                    }
                }
                if (sCtrl.TagBtnDelete != null)
                {
                    sKey = sCtrl.TagBtnDelete.ToString();
                    if (sKey != "")
                    {
                        String sTextBtnDelete;
                        sTextBtnDelete = sCtrl.TextBtnDelete;
                        sCtrl.TextBtnDelete = ReadOemFromIni(ref sKey, ref sTextBtnDelete, ref oIniPath, ref oIniFilename);
                    }
                }
                if (sCtrl.TagBtnCustom1 != null)
                {
                    sKey = sCtrl.TagBtnCustom1.ToString();
                    if (sKey != "")
                    {
                        String sTextBtnCustom1;
                        sTextBtnCustom1 = sCtrl.TextBtnCustom1;
                        sCtrl.TextBtnCustom1 = ReadOemFromIni(ref sKey, ref sTextBtnCustom1, ref oIniPath, ref oIniFilename);
                    }
                }
                if (sCtrl.TagBtnCustom2 != null)
                {
                    sKey = sCtrl.TagBtnCustom2.ToString();
                    if (sKey != "")
                    {
                        String sTextBtnCustom2;
                        sTextBtnCustom2 = sCtrl.TextBtnCustom2;
                        sCtrl.TextBtnCustom2 = ReadOemFromIni(ref sKey, ref sTextBtnCustom2, ref oIniPath, ref oIniFilename);
                    }
                }
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// The text before the first underscore chooses the section, while the whole key, prefix
        /// included, is used as the INI key. For example, "BTN_OK" is looked up as key "BTN_OK" in
        /// section BUTTONS. A key with no underscore is its own first token and falls to the else
        /// branch.
        /// </summary>
        private String ReadOemFromIni(ref String oKeyName,
            ref String oDefaultValue,
            ref String oIniPath, ref String oIniFilename)
        {
            String sValue = "";
            String[] sToks;
            String sSection;

            sToks = oKeyName.Split(new Char[] { '_' });
            sSection = sToks[0];

            if( sSection == "LB" )
            {
                sValue = ReadInternal("LABELS", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            }
            else if (sSection == "BTN")
            {
                sValue = ReadInternal("BUTTONS", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            }
            else if (sSection == "MSG")
            {
                sValue = ReadInternal("MESSAGES", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            }
            else
            {
                sValue = ReadInternal("LABELS", ref oKeyName, ref sValue, ref oIniPath, ref oIniFilename);
                if (sValue == "")
                {
                    sValue = ReadInternal("BUTTONS", ref oKeyName, ref sValue, ref oIniPath, ref oIniFilename);
                    if (sValue == "")
                    {
                        sValue = ReadInternal("MESSAGES", ref oKeyName, ref sValue, ref oIniPath, ref oIniFilename);
                        if (sValue == "")
                        {
                            sValue = oDefaultValue;
                        }
                    }
                }
            }
            return sValue;
        }

        /// <summary>
        /// Empty path or file name returns the default without calling the API. Otherwise the full
        /// file path is built with exactly one separator between folder and file name.
        /// </summary>
        private String ReadInternal(ref String oSection,
            ref String oKeyName,
            ref String oDefaultValue,
            ref String oPath, ref String oFileName)
        {
            String sValue="", sIniPath="";
			String sString = new string(' ', 2048);
            int nRet=0;

            if( oPath == "" )
            {
                sValue = oDefaultValue;
			}
			else if ( oFileName == "" )
            {
                sValue = oDefaultValue;
            }
            else
            {
                sIniPath = oPath;
                if (!sIniPath.EndsWith("\\"))
                {
                    sIniPath += "\\";
                }
                sIniPath += oFileName;
                // A null default makes the API itself return an empty string for a missing key.
                // The caller's default is applied afterwards through the nRet check. Values longer
                // than 2047 characters are cut to fit the buffer.
                nRet = GetPrivateProfileString(oSection, oKeyName, null, sString, 2048, sIniPath); // Read from Ini File
                // The buffer holds the value, a NUL terminator and then leftover spaces, so the
                // text before the first NUL is the value, e.g. "Start\0   ..." gives "Start".
                sValue = ((sString.Split('\0')))[0];
                // Zero covers a missing file, a missing key and a key present with an empty value,
                // so an empty INI entry still yields the default.
                if (nRet == 0)
                {
                    sValue = oDefaultValue;
                }
            }

            return sValue;
        }

        /// <summary>
        /// Takes the section by value so that string literals such as "LABELS" can be passed to the
        /// ref overload.
        /// </summary>
        private String ReadInternal(String oSection, 
            ref String oKeyName, 
            ref String oDefaultValue, 
            ref String oPath, ref String oFileName)
        {
            return (ReadInternal(ref oSection, ref oKeyName, ref oDefaultValue, ref oPath, ref oFileName ));
        }
		
        /// <summary>
        /// Allocates the arrays only on the first call, then reloads all 26 entries on every call.
        /// Index 0 is Sunday, matching DayOfWeek, and month index 0 is January, so GetMonthName
        /// gets index plus one. The current culture's names are the defaults, so a missing INI
        /// still yields localised names.
        /// </summary>
        public void ReadCalendarStrings()
        {
            if (m_sShortWeekday == null)
            {
                m_sShortWeekday = new String[7];
            }
            if (m_sLongWeekday == null)
            {
                m_sLongWeekday = new String[7];
            }
            if (m_sMonth == null)
            {
                m_sMonth = new String[12];
            }

            m_sShortWeekday[0] = Read("LABELS", "LB_SHORT_WEEKDAY0", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Sunday) );
            m_sShortWeekday[1] = Read("LABELS", "LB_SHORT_WEEKDAY1", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Monday) );
            m_sShortWeekday[2] = Read("LABELS", "LB_SHORT_WEEKDAY2", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Tuesday) );
            m_sShortWeekday[3] = Read("LABELS", "LB_SHORT_WEEKDAY3", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Wednesday) );
            m_sShortWeekday[4] = Read("LABELS", "LB_SHORT_WEEKDAY4", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Thursday) );
            m_sShortWeekday[5] = Read("LABELS", "LB_SHORT_WEEKDAY5", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Friday) );
            m_sShortWeekday[6] = Read("LABELS", "LB_SHORT_WEEKDAY6", CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Saturday) );

            m_sLongWeekday[0] = Read("LABELS", "LB_LONG_WEEKDAY0", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Sunday) );
            m_sLongWeekday[1] = Read("LABELS", "LB_LONG_WEEKDAY1", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Monday) );
            m_sLongWeekday[2] = Read("LABELS", "LB_LONG_WEEKDAY2", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Tuesday) );
            m_sLongWeekday[3] = Read("LABELS", "LB_LONG_WEEKDAY3", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Wednesday) );
            m_sLongWeekday[4] = Read("LABELS", "LB_LONG_WEEKDAY4", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Thursday) );
            m_sLongWeekday[5] = Read("LABELS", "LB_LONG_WEEKDAY5", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Friday) );
            m_sLongWeekday[6] = Read("LABELS", "LB_LONG_WEEKDAY6", CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Saturday) );

            m_sMonth[0] = Read("LABELS", "LB_LONG_MONTH0", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1) );
            m_sMonth[1] = Read("LABELS", "LB_LONG_MONTH1", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(2) );
            m_sMonth[2] = Read("LABELS", "LB_LONG_MONTH2", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(3) );
            m_sMonth[3] = Read("LABELS", "LB_LONG_MONTH3", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(4) );
            m_sMonth[4] = Read("LABELS", "LB_LONG_MONTH4", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(5) );
            m_sMonth[5] = Read("LABELS", "LB_LONG_MONTH5", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(6) );
            m_sMonth[6] = Read("LABELS", "LB_LONG_MONTH6", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(7) );
            m_sMonth[7] = Read("LABELS", "LB_LONG_MONTH7", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(8) );
            m_sMonth[8] = Read("LABELS", "LB_LONG_MONTH8", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(9) );
            m_sMonth[9] = Read("LABELS", "LB_LONG_MONTH9", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(10) );
            m_sMonth[10] = Read("LABELS", "LB_LONG_MONTH10", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(11) );
            m_sMonth[11] = Read("LABELS", "LB_LONG_MONTH11", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(12) );
        }

        /// <summary>
        /// nIdx must be 0 to 6 with 0 meaning Sunday; any other value throws from the array or from
        /// the culture lookup. Before ReadCalendarStrings runs, the culture's abbreviated name is
        /// returned instead.
        /// </summary>
        public String GetShortWeekday( int nIdx )
        {
            if( m_sShortWeekday != null )
            {
                return m_sShortWeekday[nIdx];
            }
            return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)nIdx);
        }
        /// <summary>
        /// Uses the same index rule and fallback as GetShortWeekday, but returns full day names.
        /// </summary>
        public String GetLongWeekday(int nIdx)
        {
            if( m_sLongWeekday != null )
            {
                return m_sLongWeekday[nIdx];
            }
            return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)nIdx);
        }
        /// <summary>
        /// nIdx is zero-based in both paths: the array is indexed directly, while the culture
        /// fallback adds one, so nIdx 11 gives December either way.
        /// </summary>
        public String GetLongMonthName(int nIdx)
        {
            if( m_sMonth != null )
            {
                return (m_sMonth[nIdx]);
            }
            return (CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(nIdx+1));
        }
    }
}

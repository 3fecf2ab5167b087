/*
 * Translates Windows Forms captions, context menu items and calendar names from strings in a
 * Windows INI file. The class stores a directory and a file name. Every lookup goes through
 * ReadInternal, which calls GetPrivateProfileStringW and falls back to a caller-supplied default
 * when the location is unset or the read copies nothing. Controls carry their INI key in Tag, and
 * the key's prefix picks the section. The control's current text serves as the default, so
 * controls without an entry keep their text. Calendar names are cached by ReadCalendarStrings and
 * served by the getters, which use the current culture until that cache exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalraRo;
using DialogInterface;

namespace SolreNor
{
  public class CIniFileTools
  {
    #region Private attributes

    /// <summary>
    /// Directory of the INI file; while it is empty, ReadInternal skips the file and every read
    /// yields its default value.
    /// </summary>
    private string m_sPath = "";
    /// <summary>
    /// INI file name joined to m_sPath; an empty name also makes every read return its default.
    /// </summary>
    private string m_sFileName = "";

    /// <summary>
    /// Calendar caches stay null until ReadCalendarStrings allocates them; weekday index 0 is
    /// Sunday, matching DayOfWeek, and month index 0 is January.
    /// </summary>
    private string[] m_sShortWeekday;
    private string[] m_sLongWeekday;
    private string[] m_sMonth;

    /// <summary>
    /// Unicode Win32 profile reader: copies the value of lpKeyName in section lpAppName of
    /// lpFilename into lpReturnString, at most nSize-1 characters plus a terminating NUL, and
    /// returns the number of characters copied.
    /// </summary>
    [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
    ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true,
    CallingConvention = CallingConvention.StdCall)]
    private static extern int GetPrivateProfileString(string lpAppName,
    string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename);

    #endregion

    #region Public Methods
    /// <summary>
    /// Stores the directory as given, without adding a trailing backslash; ReadInternal adds one
    /// when it builds the full path.
    /// </summary>
    public void SetPath(ref string sPath)
    {
      m_sPath = sPath;
    }

    /// <summary>
    /// Adds a backslash at the seam only when neither side supplies one, and always ends the result
    /// with a backslash. Example: "C:\App" and "Lang" give "C:\App\Lang\". A null or empty base
    /// leaves m_sPath unchanged.
    /// </summary>
    public void SetPath(string sBasePath, string sSubPath)
    {
      if (sBasePath != null && sBasePath.Length > 0)
      {
        m_sPath = sBasePath;
        if ((m_sPath[m_sPath.Length - 1] != '\\') &&
            (sSubPath.Length == 0 || sSubPath[0] != '\\'))
        {
          m_sPath += @"\";
        }
        m_sPath += sSubPath;

        if (m_sPath[m_sPath.Length - 1] != '\\')
        {
          m_sPath += @"\";
        }
      }
    }

    /// <summary>
    /// Stores the name without checks; an empty name makes every read return its default.
    /// </summary>
    public void SetFileName(string sFileName)
    {
      m_sFileName = sFileName;
    }

    /// <summary>
    /// Returns true when either the resulting path or the file name differs from before. Because
    /// SetPath ignores an empty base, an empty sBasePath can only change the file name.
    /// </summary>
    public bool SetNewPathAndFileName(string sBasePath, string sSubPath, string sFileName)
    {
      string sOldPath = m_sPath;
      string sOldFileName = m_sFileName;

      SetPath(sBasePath, sSubPath);
      SetFileName(sFileName);

      if (sOldPath != m_sPath) return true;
      if (sOldFileName != m_sFileName) return true;
      return false;
    }

    /// <summary>
    /// Public lookup with an explicit section, using the stored path and file name; returns
    /// oDefaultValue when the location is unset or the key yields no characters.
    /// </summary>
    public string Read(string oSection, string oKeyName, string oDefaultValue)
    {   
      return ReadInternal(ref oSection, ref oKeyName, ref oDefaultValue,
                               ref m_sPath, ref m_sFileName);
    }

    /// <summary>
    /// Recursively translates a control tree: each control's Tag is the INI key and its current
    /// text is the default.
    /// </summary>
    public void LoadOemStringsFromTag(Control.ControlCollection controls)
    {
      //primero checo si es la forma principal y la forma principal es una ventana
      if (controls.Owner is Form)
      {
        // Only a Form owner has its caption translated here; nested calls receive Panel or
        // GroupBox owners, whose own text the parent's loop handles.
        LoadOemControlLabel(controls.Owner, ref m_sPath, ref m_sFileName);
      }

      foreach (Control oControl in controls)
      {
        // Descends only into Panel and GroupBox children; controls nested in other container types
        // are not visited.
        if (oControl.Controls.Count > 0)
        {
          if (oControl is Panel || oControl is GroupBox)
          {
            LoadOemStringsFromTag(oControl.Controls);
          }
        }
        // LoadOemControlLabel returns false only for a null or empty Tag. So a ConfigurableList
        // gets its button texts translated only when its own Tag is empty; with a non-empty Tag,
        // its Text is translated instead.
        if(!LoadOemControlLabel(oControl, ref m_sPath, ref m_sFileName))
        {
          LoadOemControlMultiLabel(oControl, ref m_sPath, ref m_sFileName);
        }
      }
    }

    /// <summary>
    /// Replaces the text of one supported control type with its INI translation. Returns true for
    /// any non-empty Tag, even when the type matches no branch and nothing changes.
    /// </summary>
    private bool LoadOemControlLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
    {
      string sTemp;
      string sLanguage;

      // A control without a Tag returns false, which lets the caller try LoadOemControlMultiLabel.
      if (oCtrl.Tag == null) return false;

      // The Tag string is the INI key; its prefix picks the section in ReadOemFromIni.
      sLanguage = oCtrl.Tag.ToString();
      if (sLanguage == "") return false;

      if (oCtrl is System.Windows.Forms.Label)
      {
        Label oLb = oCtrl as Label;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      else if (oCtrl is VstLabelV01)
      {
        VstLabelV01 oLb = oCtrl as VstLabelV01;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      else if (oCtrl is VstLabelV02)
      {
        VstLabelV02 oLb = oCtrl as VstLabelV02;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      //checkbox
      else if (oCtrl is CheckBox)
      {
        CheckBox oLb = oCtrl as CheckBox;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      else if (oCtrl is VstCheckBoxV01)
      {
        VstCheckBoxV01 oLb = oCtrl as VstCheckBoxV01;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      //radiobutton
      else if (oCtrl is RadioButton)
      {
        RadioButton oLb = oCtrl as RadioButton;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      else if (oCtrl is VstRadioButtonV01)
      {
        VstRadioButtonV01 oLb = oCtrl as VstRadioButtonV01;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      //boton
      else if (oCtrl is VstButtonV01)
      {
        VstButtonV01 oLb = oCtrl as VstButtonV01;
        // This button type exposes its caption through TextLabel rather than Text.
        sTemp = oLb.TextLabel;
        oLb.TextLabel = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      else if (oCtrl is VstButtonV02)
      {
        VstButtonV02 oLb = oCtrl as VstButtonV02;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }

      //groupbox y forma
      else if (oCtrl is GroupBox)
      {
        // A GroupBox reaches here after its children were already handled by the recursive call in
        // LoadOemStringsFromTag.
        GroupBox oLb = oCtrl as GroupBox;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      else if (oCtrl is Form)
      {
        Form oLb = oCtrl as Form;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      //configurablelist
      else if (oCtrl is ConfigurableList)
      {
        ConfigurableList oLb = oCtrl as ConfigurableList;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      } //headerbeam
      else if (oCtrl is HeaderBeam)
      {
        HeaderBeam oLb = oCtrl as HeaderBeam;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      //configcameraselector
      else if (oCtrl is ConfigCameraSelector)
      {
        ConfigCameraSelector oLb = oCtrl as ConfigCameraSelector;
        sTemp = oLb.Text;
        oLb.Text = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
      }
      return true;
    }

    /// <summary>
    /// Translates only the top-level items of a context menu, using each item's Tag as the key;
    /// submenu items are not visited. The result is written back only when it is non-empty.
    /// </summary>
    public void LoadOemContextMenuStrip(ContextMenuStrip oComponent)
    {
      string sTemp, sLanguage;
      int nI;

      for (nI = 0; nI < oComponent.Items.Count; nI++)
      {
        if (oComponent.Items[nI].Tag != null)
        {
          sLanguage = oComponent.Items[nI].Tag.ToString();
          if (sLanguage != "")
          {
            sTemp = oComponent.Items[nI].Text;
            sTemp = ReadOemFromIni(ref sLanguage, ref sTemp, ref m_sPath, ref m_sFileName);

            if (sTemp != "") oComponent.Items[nI].Text = sTemp;
          }
        }
      }
    }

    /// <summary>
    /// Handles a ConfigurableList, whose five button texts each have their own tag. A tag that is
    /// null or empty leaves that button's text as it is. Returns false for any other control type.
    /// </summary>
    private bool LoadOemControlMultiLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
    {
      string sTemp, sLanguage;

      if (oCtrl is GalraRo.ConfigurableList)
      {
        GalraRo.ConfigurableList oLb = oCtrl as GalraRo.ConfigurableList;

        sLanguage = "";
        if (oLb.TagBtnAdd != null)
        {
          sLanguage = oLb.TagBtnAdd.ToString();
          if (sLanguage != "")
          {
            sTemp = oLb.TextBtnAdd;
            oLb.TextBtnAdd = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
          }
        }

        if (oLb.TagBtnModify != null)
        {
          sLanguage = oLb.TagBtnModify.ToString();
          if (sLanguage != "")
          {
            sTemp = oLb.TextBtnModify;
            oLb.TextBtnModify = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
          }
        }

        if (oLb.TagBtnDelete != null)
        {
          sLanguage = oLb.TagBtnDelete.ToString();
          if (sLanguage != "")
          {
            sTemp = oLb.TextBtnDelete;
            oLb.TextBtnDelete = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
          }
        }

        if (oLb.TagBtnCustom1 != null)
        {
          sLanguage = oLb.TagBtnCustom1.ToString();
          if (sLanguage != "")
          {
            sTemp = oLb.TextBtnCustom1;
            oLb.TextBtnCustom1 = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
          }
        }

        if (oLb.TagBtnCustom2 != null)
        {
          sLanguage = oLb.TagBtnCustom2.ToString();
          if (sLanguage != "")
          {
            sTemp = oLb.TextBtnCustom2;
            oLb.TextBtnCustom2 = ReadOemFromIni(ref sLanguage, ref sTemp, ref oIniPath, ref oIniFilename);
          }
        }
        return true; //regresamos un valor que este todo bien
      }

      return false; //nada, no es el que le toca
    }
    /// <summary>
    /// Picks the section from the key's prefix before the first underscore: "LB_OK" reads LABELS,
    /// "BTN_OK" reads BUTTONS and "MSG_OK" reads MESSAGES. Any other key is tried in LABELS, then
    /// BUTTONS, then MESSAGES; the first non-empty result wins, else oDefaultValue is returned.
    /// </summary>
    private string ReadOemFromIni(ref string oKeyName, ref string oDefaultValue,
                            ref string oIniPath, ref string oIniFilename)
    {
      string sTemp = "";
      // Split always yields at least one element, so a key without '_' becomes its own prefix,
      // e.g. "TITLE" gives "TITLE".
      string sKey = oKeyName.Split('_')[0];

      //la cadena esta en el archivo
      if (sKey == "LB") sTemp = ReadInternal("LABELS", ref oKeyName, ref oDefaultValue,
                                    ref oIniPath, ref oIniFilename);
      else if (sKey == "BTN") sTemp = ReadInternal("BUTTONS", ref oKeyName, ref oDefaultValue,
                                    ref oIniPath, ref oIniFilename);
      else if (sKey == "MSG") sTemp = ReadInternal("MESSAGES", ref oKeyName, ref oDefaultValue,
                                    ref oIniPath, ref oIniFilename);
      else
      {
        //si no es de esta categoria entonces buscamos en todas las cadenas del archivo
        sTemp = ReadInternal("LABELS", ref oKeyName, ref sTemp, ref oIniPath, ref oIniFilename);
        // Each probe passes the empty sTemp as its default, so a miss yields "" and moves on to
        // the next section instead of stopping at the caller's default.
        if (sTemp == "")
        {
          sTemp = ReadInternal("BUTTONS", ref oKeyName, ref sTemp, ref oIniPath, ref oIniFilename);
          if (sTemp == "")
          {
            sTemp = ReadInternal("MESSAGES", ref oKeyName, ref sTemp, ref oIniPath, ref oIniFilename);
            if (sTemp == "")
            {
              sTemp = oDefaultValue;
            }
          }
        }
      }
      return sTemp;
    }

    /// <summary>
    /// With an empty path or file name it returns oDefaultValue without touching the file;
    /// otherwise it reads the key from path plus file name.
    /// </summary>
    private string ReadInternal(ref string oSection, ref string oKeyName, ref string oDefaultValue,
    ref string oPath, ref string oFileName)
    {
      string sTemp = "";
      string sCompletePath = "";
      long nSwitch;
      string[] oStrArr1;

      if (oPath == "")
      {
        sTemp = oDefaultValue;
      }
      else if (oFileName == "")
      {
        sTemp = oDefaultValue;
      }
      else
      {
        sCompletePath = oPath;
        // A backslash is added only if missing, so paths from either SetPath overload work.
        if (!sCompletePath.EndsWith("\\")) sCompletePath += "\\";
        sCompletePath += oFileName;

        // The 2048-character buffer caps values at 2047 characters; the API writes the value and a
        // NUL into it, and the remaining spaces stay as padding.
        String sReturnString = new string(' ', 2048);
        nSwitch = GetPrivateProfileString(oSection, oKeyName, null, sReturnString, 2048, sCompletePath);

        // Everything from the first NUL onward is discarded, which strips the padding.
        oStrArr1 = sReturnString.Split(new char[] { '\0' });
        sTemp = oStrArr1[0];

        // Section not found
        if (nSwitch == 0)
        {
          // A zero count covers a missing file, section or key, and also a key whose value is
          // empty, so an empty INI value yields the default rather than "".
          sTemp = oDefaultValue;
        }
      }
      return sTemp;
    }

    /// <summary>
    /// Overload taking the section by value so callers can pass string literals, which cannot bind
    /// to a ref parameter.
    /// </summary>
    private string ReadInternal(String oSection, ref string oKeyName, ref string oDefaultValue,
    ref string oPath, ref string oFileName)
    {
      return ReadInternal(ref oSection, ref oKeyName, ref oDefaultValue, ref oPath, ref oFileName);
    }

    /// <summary>
    /// Fills the calendar caches from LABELS keys, using the current culture's names as defaults.
    /// Arrays are allocated on the first call and overwritten on later ones, so calling again after
    /// changing the file reloads them.
    /// </summary>
    public void ReadCalendarStrings()
    {
      if (m_sShortWeekday == null) m_sShortWeekday = new string[7];
      if (m_sLongWeekday == null) m_sLongWeekday = new string[7];
      if (m_sMonth == null) m_sMonth = new string[12];

      // Key suffixes follow DayOfWeek numbering: LB_SHORT_WEEKDAY0 is Sunday and LB_SHORT_WEEKDAY6
      // is Saturday.
      m_sShortWeekday[0] = Read("LABELS", "LB_SHORT_WEEKDAY0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Sunday));
      m_sShortWeekday[1] = Read("LABELS", "LB_SHORT_WEEKDAY1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Monday));
      m_sShortWeekday[2] = Read("LABELS", "LB_SHORT_WEEKDAY2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Tuesday));
      m_sShortWeekday[3] = Read("LABELS", "LB_SHORT_WEEKDAY3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Wednesday));
      m_sShortWeekday[4] = Read("LABELS", "LB_SHORT_WEEKDAY4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Thursday));
      m_sShortWeekday[5] = Read("LABELS", "LB_SHORT_WEEKDAY5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Friday));
      m_sShortWeekday[6] = Read("LABELS", "LB_SHORT_WEEKDAY6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(System.DayOfWeek.Saturday));

      m_sLongWeekday[0] = Read("LABELS", "LB_LONG_WEEKDAY0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Sunday));
      m_sLongWeekday[1] = Read("LABELS", "LB_LONG_WEEKDAY1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Monday));
      m_sLongWeekday[2] = Read("LABELS", "LB_LONG_WEEKDAY2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Tuesday));
      m_sLongWeekday[3] = Read("LABELS", "LB_LONG_WEEKDAY3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Wednesday));
      m_sLongWeekday[4] = Read("LABELS", "LB_LONG_WEEKDAY4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Thursday));
      m_sLongWeekday[5] = Read("LABELS", "LB_LONG_WEEKDAY5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Friday));
      m_sLongWeekday[6] = Read("LABELS", "LB_LONG_WEEKDAY6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(System.DayOfWeek.Saturday));

      // Month keys are zero-based while GetMonthName is one-based: LB_LONG_MONTH0 defaults to
      // GetMonthName(1), January.
      m_sMonth[0] = Read("LABELS", "LB_LONG_MONTH0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1));
      m_sMonth[1] = Read("LABELS", "LB_LONG_MONTH1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(2));
      m_sMonth[2] = Read("LABELS", "LB_LONG_MONTH2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(3));
      m_sMonth[3] = Read("LABELS", "LB_LONG_MONTH3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(4));
      m_sMonth[4] = Read("LABELS", "LB_LONG_MONTH4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(5));
      m_sMonth[5] = Read("LABELS", "LB_LONG_MONTH5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(6));
      m_sMonth[6] = Read("LABELS", "LB_LONG_MONTH6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(7));
      m_sMonth[7] = Read("LABELS", "LB_LONG_MONTH7", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(8));
      m_sMonth[8] = Read("LABELS", "LB_LONG_MONTH8", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(9));
      m_sMonth[9] = Read("LABELS", "LB_LONG_MONTH9", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(10));
      m_sMonth[10] = Read("LABELS", "LB_LONG_MONTH10", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(11));
      m_sMonth[11] = Read("LABELS", "LB_LONG_MONTH11", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(12));
    }

    /// <summary>
    /// nIdx runs from 0 (Sunday) to 6. The cached value is used once ReadCalendarStrings has run,
    /// otherwise the current culture's abbreviation; an index outside 0–6 throws on the cached
    /// path.
    /// </summary>
    public string GetShortWeekday(int nIdx)
    {
      if (m_sShortWeekday != null) return m_sShortWeekday[nIdx];
      return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)nIdx);
    }

    /// <summary>
    /// Same indexing and fallback as GetShortWeekday, for full day names.
    /// </summary>
    public string GetLongWeekday(int nIdx)
    {
      if (m_sLongWeekday != null) return m_sLongWeekday[nIdx];
      return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)nIdx);
    }

    /// <summary>
    /// nIdx runs from 0 (January) to 11; the culture fallback adds one, e.g. 2 gives
    /// GetMonthName(3), March.
    /// </summary>
    public string GetLongMonthName(int nIdx)
    {
      if (m_sMonth != null) return m_sMonth[nIdx];
      return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(nIdx + 1);
    }
    #endregion
  }
}

/*
 * Reads a fixed-column text event log one line at a time and turns each line into a display string
 * built from configurable labels, while reporting the line's time in seconds and its camera
 * number. Callers set the date, time zone, file name, filters and labels first, then call
 * LoadFileBegin, which opens the file, checks its header and fixes the format version.
 * LoadFileContinue is then called repeatedly; it reads one line and hands it to the parser for
 * that version, which extracts time, camera, category, event and detail fields and applies the
 * camera and category filters. LoadFileDone closes the reader early. The reader, the version and
 * the precomputed midnight time are shared state that LoadFileBegin sets up for every later
 * LoadFileContinue call.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms;
using System.IO;
using GalraRo;
using SolreNor;

namespace ClientInterface
{
    #region CVstLogFile Class

    /// <summary>
    /// Holds at most one open log reader. The reader, version and midnight time set up in
    /// LoadFileBegin are reused by each LoadFileContinue call until the end of the file, an
    /// exception or LoadFileDone closes it.
    /// </summary>
    internal class CVstLogFile
    {
        #region Member variables

        /// <summary>
        /// Number of camera slots. The filter array has MAX_CAM + 1 entries, so cameras 1 to 16 use
        /// indices 0 to 15 and system lines, which the parsers map to camera 17, use index 16.
        /// </summary>
        private const long  MAX_CAM  =  16;

        /// <summary>
        /// Date of the log being read. It is combined with each line's HH:MM:SS text to build a
        /// full date-time and is used to compute the midnight reference. It holds the constructor's
        /// fixed default until SetDate is called.
        /// </summary>
        private long        m_nYear;
        private long        m_nMonth;
        private long        m_nDay;
        
        /// <summary>
        /// Path opened by LoadFileBegin. An empty string makes LoadFileBegin return false before
        /// any file access.
        /// </summary>
        private string      m_oFileName;
        /// <summary>
        /// Format version taken from the header (1 to 4). It selects which parser FormatString uses
        /// for every data line.
        /// </summary>
        private long        m_nFileVersion;

        /// <summary>
        /// Reader for the open log. It is null before LoadFileBegin and after end of file, an
        /// exception in LoadFileContinue or LoadFileDone.
        /// </summary>
        private System.IO.StreamReader      m_oStreamReader;
        /// <summary>
        /// Per-camera display switch: index n-1 for camera n and index 16 for system lines. A false
        /// entry makes the parser return false before any display text is built.
        /// </summary>
        private bool[]                      m_bFilter  =  new bool[MAX_CAM + 1];
        /// <summary>
        /// Per-category switch: index 0 for ALARM, 1 for ACCESS and 2 for GLOBAL; lines in any
        /// other category are never dropped by this array. A false entry still lets the display
        /// text be built but makes the parser return false.
        /// </summary>
        private bool[]                      m_bEvents  =  new bool[3];
        /// <summary>
        /// When true, camera lines show the single camera label without a number instead of the
        /// numbered camera label. System lines are unaffected.
        /// </summary>
        private bool                        m_bGroupMode;

        /// <summary>
        /// Midnight reference built by DateTimeTools.CreateMidnightUtcTime from the set date and
        /// time-zone data in LoadFileBegin. Only the version 4 parser measures line times against
        /// it.
        /// </summary>
        private SYSTEMTIME                  m_oMidnightUtcTime;

        /// <summary>
        /// Time-zone data used for the midnight reference and, on every line, by the version 2 and
        /// 3 time conversion. The constructor fills it through NativeMethods.GetTimeZoneInformation
        /// unless SetTimeZoneInfo later replaces it.
        /// </summary>
        private TIME_ZONE_INFORMATION       m_oTimeZoneInfo;

        /// <summary>
        /// Reads the label file that LoadOemSkin points it at.
        /// </summary>
        private CIniFileTools               m_oIniFile = new CIniFileTools();
        private string                      m_oOemIniPath;
        private string                      m_oOemImagesPath;

        /// <summary>
        /// Source labels: system lines, cameras in group mode, and numbered cameras. Like all label
        /// fields they stay null until LoadOemSkin succeeds, and C# string concatenation then
        /// inserts nothing for them.
        /// </summary>
        private string      m_oOemLbSystem;
        private string      m_oOemLbCamera;
        private string      m_oOemLbCam;

        /// <summary>
        /// Category labels for ALARM, ACCESS, GLOBAL and any other category field.
        /// </summary>
        private string      m_oOemLbCatAlarm;
        private string      m_oOemLbCatAccess;
        private string      m_oOemLbCatGlobal;
        private string      m_oOemLbCatOther;

        /// <summary>
        /// Event descriptions; the parsers choose one from the event id within the line's category.
        /// </summary>
        private string      m_oOemEventTracking;
        private string      m_oOemEventSignalLost;
        private string      m_oOemEventCommError;

        private string      m_oOemEventObjectPerson;
        private string      m_oOemEventObjectCar;
        private string      m_oOemEventObjectOther;

        private string      m_oOemEventMotion;
        private string      m_oOemEventDetectLuminosity;

        /// <summary>
        /// Zone event descriptions; the parsers follow each with the zone label and zone number in
        /// square brackets.
        /// </summary>
        private string      m_oOemEventDetectZonePerson;
        private string      m_oOemEventDetectZoneCar;
        private string      m_oOemEventDetectZoneOther;
        private string      m_oOemEventDetectZoneLuminosity;

        private string      m_oOemEventTransZonePerson;
        private string      m_oOemEventTransZoneCar;
        private string      m_oOemEventTransZoneOther;
        private string      m_oOemEventTransZoneLuminosity;
        private string      m_oOemLbZone;

        /// <summary>
        /// These access and global labels are followed directly by the bracketed detail text taken
        /// from the line.
        /// </summary>
        private string      m_oOemEventLogin;
        private string      m_oOemEventLogoff;
        private string      m_oOemConfigModified;

        private string      m_oOemLicenseActivate;
        private string      m_oOemLicenseUpgrade;
        private string      m_oOemLicenseRemove;

        private string      m_oOemCaptureError;
        private string      m_oOemServerStarted;
        private string      m_oOemServerStopped;
        private string      m_oOemSmtpError;
        private string      m_oOemSmtpRestarted;
        private string      m_oOemRecordError;
        private string      m_oOemRecordRestarted;
        private string      m_oOemCameraReset;

        #endregion
        #region Initialization

        /// <summary>
        /// Starts with a fixed default date, no file name, version 1, the machine's time-zone data,
        /// every camera and category filter enabled and group mode off. The loops run to MAX_CAM
        /// and 2 inclusive so that each array entry is set, including the system slot at index 16.
        /// </summary>
        public CVstLogFile()
        {
            m_nYear         =  2010;
            m_nMonth        =     1;
            m_nDay          =     1;

            m_oFileName     =  "";
            m_nFileVersion  =     1;
            m_oStreamReader =  null;

            NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);

            for (int i = 0; i <= MAX_CAM; i++)    SetFilterCamera(  i, true);
            for (int i = 0; i <= 2;       i++)    SetFilterEvent (  i, true);
            SetGroupMode(false);
        }

        #endregion
        #region Internal Functions

        /// <summary>
        /// Sets the date combined with each line's time. It must be called before LoadFileBegin,
        /// because the midnight reference is computed there once per file.
        /// </summary>
        public void SetDate(long nYear, long nMonth, long nDay)
        {
            m_nYear  = nYear;
            m_nMonth = nMonth;
            m_nDay   = nDay;
        }
        /// <summary>
        /// Replaces the constructor's time-zone data. For the midnight reference it only counts if
        /// set before LoadFileBegin, while the version 2 and 3 conversion reads it again on every
        /// line.
        /// </summary>
        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION pTimeZoneInfo)
        {
            m_oTimeZoneInfo = pTimeZoneInfo;
        }
        /// <summary>
        /// Takes effect on the next LoadFileBegin; an already open reader keeps reading its file.
        /// </summary>
        public void SetFileName(string pFileName)
        {
            m_oFileName = pFileName;
        }
        /// <summary>
        /// Index is the camera number minus one, or 16 for system lines. Values outside 0 to 16 are
        /// ignored without error.
        /// </summary>
        public void SetFilterCamera(long Index, bool bValue)
        {
            if ((Index >= 0) && (Index <= MAX_CAM))    m_bFilter[Index] = bValue;
        }
        /// <summary>
        /// Index 0 is ALARM, 1 ACCESS and 2 GLOBAL; other indices are ignored.
        /// </summary>
        public void SetFilterEvent(long Index, bool bValue)
        {
            if ((Index >= 0) && (Index <= 2))          m_bEvents[Index] = bValue;
        }
        /// <summary>
        /// Takes effect on the next line formatted.
        /// </summary>
        public void SetGroupMode(bool bGroupMode)
        {
            m_bGroupMode = bGroupMode;
        }
        /// <summary>
        /// Accepts only an exact header of VSTLOGFILE, a space and a version number from 001 to
        /// 004, and reports that number through nFileVersion. Anything else sets the version to 0
        /// and returns false; that includes trailing spaces and the null line returned for an empty
        /// file.
        /// </summary>
        private bool ValidateHeaderString(ref string oFileLine, ref long nFileVersion)
        {
            bool  bRetVal  =  false;
            
            if      (oFileLine == "VSTLOGFILE 004") { nFileVersion = 4; bRetVal = true; }
            else if (oFileLine == "VSTLOGFILE 003") { nFileVersion = 3; bRetVal = true; }
            else if (oFileLine == "VSTLOGFILE 002") { nFileVersion = 2; bRetVal = true; }
            else if (oFileLine == "VSTLOGFILE 001") { nFileVersion = 1; bRetVal = true; }
            else                                    { nFileVersion = 0; bRetVal = false;}
            return bRetVal;
        }
        /// <summary>
        /// Opens the file and prepares for LoadFileContinue. It closes any reader left from an
        /// earlier run, resets the version, reads and checks the header line, then computes the
        /// midnight reference from the current date and time-zone data. It returns false for an
        /// empty file name, an unrecognised header or any exception, such as a missing file.
        /// </summary>
        public bool LoadFileBegin()
        {
            try
            {
                // Closing first lets the same object be reused for another file without leaving
                // the previous reader open.
                if ((m_oStreamReader != null)) { m_oStreamReader.Close(); m_oStreamReader = null; }
                m_nFileVersion = 1;

                // An empty name fails here, after the earlier reader has already been closed
                // above.
                if (m_oFileName == "") return false;

                // File.OpenText throws for a missing or unreadable file; the catch below turns
                // that into false.
                m_oStreamReader = System.IO.File.OpenText(m_oFileName);

                string  oFileLine  =  m_oStreamReader.ReadLine();

                // The header line is consumed here, so the first LoadFileContinue call reads the
                // first data line.
                if(!ValidateHeaderString(ref oFileLine, ref m_nFileVersion)) { m_oStreamReader.Close(); return false; }

                // Computed once per file: later calls to SetDate or SetTimeZoneInfo do not change
                // it until LoadFileBegin runs again. The casts narrow the long date fields to
                // short.
                DateTimeTools.CreateMidnightUtcTime(ref m_oMidnightUtcTime, (short) m_nYear, (short) m_nMonth, (short)m_nDay, ref m_oTimeZoneInfo);

                return true;
            }
            catch
            {
                // After any failure no reader is left open, so LoadFileContinue then returns 0.
                if ((m_oStreamReader != null)) { m_oStreamReader.Close(); m_oStreamReader = null; }
                return false;
            }
        }
        /// <summary>
        /// Reads and formats the next data line. It returns 0 at end of file or on any exception, 1
        /// when the line parsed and passed both filters, and 2 when the parser returned false.
        /// After a 0 the reader is closed or absent, so further calls keep returning 0. On a 2 the
        /// outputs may be only partly set: time and camera are written before the camera filter,
        /// the display line only after it.
        /// </summary>
        public int LoadFileContinue(ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            try
            {
                string  oFileLine;
                
                oFileLine  =  m_oStreamReader.ReadLine();

                // A null line marks end of file. Closing here means the caller need not call
                // LoadFileDone after a 0 result; calling it anyway does nothing.
                if (oFileLine == null)
                {
                    if ((m_oStreamReader != null)) { m_oStreamReader.Close(); m_oStreamReader = null; }
                    return 0;
                }

                // The version 4 parser catches its own exceptions, so a malformed line yields 2.
                // An exception from the older parsers reaches the catch below and ends reading
                // with 0.
                if (FormatString(m_nFileVersion, ref m_oMidnightUtcTime ,ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam))
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            catch
            {
                if ((m_oStreamReader != null)) { m_oStreamReader.Close(); m_oStreamReader = null; }
                return 0;
            }
        }
        /// <summary>
        /// Closes the reader when the caller stops before the end of the file; it does nothing when
        /// no reader is open.
        /// </summary>
        public void LoadFileDone()
        {
            if ((m_oStreamReader != null)) { m_oStreamReader.Close(); m_oStreamReader = null; }
        }
        /// <summary>
        /// Dispatches one line to the parser for its version. Versions 4 and 3 are fixed by the
        /// header. For headers 001 and 002 each line is checked on its own: a plus or minus sign at
        /// column 10 means the line has a bias field and uses the version 2 layout, otherwise it
        /// uses the version 1 layout without a bias.
        /// </summary>
        private bool FormatString(long nFileVersion, ref SYSTEMTIME oMidnightUtcTime, ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            if      (nFileVersion == 4) return FormatStringVer004(ref oMidnightUtcTime, ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
            else if (nFileVersion == 3) return FormatStringVer003(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
            else
            {
                // A line shorter than 10 characters makes Substring throw here, which
                // LoadFileContinue turns into a 0 result.
                string oSubString         =  StringMid(ref oFileLine, 10, 1);

                if ((oSubString == "+") || (oSubString == "-")) return FormatStringVer002(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
                else                                            return FormatStringVer001(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
            }
        }
        /// <summary>
        /// Parses a version 4 line using fixed 1-based columns: time HH:MM:SS at 1 to 8, signed
        /// bias at 10 to 14, source at 16 to 18, six-character category at 20 to 25, EVT plus a
        /// two-digit id at 27 to 31, SUB plus a two-digit zone at 33 to 37, and free detail from
        /// 39. It returns false when the camera or category filter rejects the line or when any
        /// field fails to parse.
        /// </summary>
        private bool FormatStringVer004(ref SYSTEMTIME oMidnightUtcTime, ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            try
            {
                string  oTime;
                string  oEvent;
                long    nEventId;
                long    nZoneId;
                string  oDetail;
                string  oDetail2;
                string  oDetailText;

                string  oSubString;
                long    nBias;

                bool    bIsParamLine  =  false;

                oDetail  =  "";
                oDetail2 =  "";

                //  TIME
                
                oSubString   =  StringLeft(ref oFileLine, 8);  oTime = oSubString;
                // The bias keeps its sign; for example +0060 converts to 60 and -0300 to -300.
                oSubString   =  StringMid (ref oFileLine, 10, 5);
                nBias        =  System.Convert.ToInt32(oSubString);

                // Version 4 measures the time against the midnight reference computed in
                // LoadFileBegin rather than converting through the time-zone data on each line.
                nLineTimeInSeconds  =  ConvertTimeAndBiasToSeconds2(ref oMidnightUtcTime, ref oTime, nBias);

                //  CAM

                nCam    =  1;
                // SYS maps to 17. A source starting with C takes its last two characters as the
                // camera number, for example C05 gives 5. Any other text leaves the default of 1.
                oSubString  =  StringMid (ref oFileLine, 16, 3);
                if (oSubString == "SYS")                            nCam  =  17;
                else if (StringLeft(ref oSubString, 1) == "C")      nCam  =  System.Convert.ToInt32(StringRight(ref oSubString, 2));
                // Moves out-of-range numbers to the system slot, so C00 or C20 is shown as a
                // system line. It also keeps nCam - 1 within the 17-entry filter array used below.
                if ((nCam < 1) || (nCam > 17))                      nCam  =  17;

                //  EVENT

                oEvent      =  StringMid(ref oFileLine, 20, 6);

                //  ID/ZONE

                nEventId    =  0;
                // Without the EVT marker the id stays 0, which matches no case and shows the raw
                // detail text.
                if (StringMid (ref oFileLine, 27, 3) == "EVT")
                {
                    // A non-numeric id makes Convert.ToInt32 throw, and the catch below rejects
                    // the line.
                    nEventId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
                }

                nZoneId     =  0;
                // The zone number is only shown by the zone event cases; without the SUB marker it
                // prints as 0.
                if (StringMid (ref oFileLine, 33, 3) == "SUB")
                {
                    nZoneId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
                }

                //  DETAIL

                oDetailText  =  StringMid(ref oFileLine, 39);
                // Version 4 puts the {counter} content into oDetail and the whole [..] text into
                // oDetail2; version 3 uses the opposite variables. In both versions the counter is
                // appended to parameter lines and the bracket text to the access and global
                // labels.
                FindCounterString (ref oDetailText, ref oDetail);
                FindBracketString (ref oDetailText, ref oDetail2);
                bIsParamLine = false;
                
                //  FILTER
                
                if (m_bFilter[nCam - 1] == false)  return false;

                //  FORMAT

                bool bResult = true;
                   
                // Reached only when the camera filter passes. For a hidden camera the caller's
                // oDisplayLine keeps whatever it held before.
                oDisplayLine  =  oTime;
                oDisplayLine  =  oDisplayLine + "   ";

                // Source column: the system label, the unnumbered camera label in group mode, or
                // the camera label plus a two-digit number padded with a zero. With the default
                // labels camera 5 reads Cam 05.
                if (nCam == 17)                 oDisplayLine  =  oDisplayLine + m_oOemLbSystem;
                else if (m_bGroupMode)          oDisplayLine  =  oDisplayLine + m_oOemLbCamera;
                else
                {
                    oDisplayLine  =  oDisplayLine + m_oOemLbCam;
                    if (nCam < 10)              oDisplayLine  =  oDisplayLine + "0";
                    oDisplayLine  =  oDisplayLine + Convert.ToString(nCam);
                }

                oDisplayLine  =  oDisplayLine + "   ";

                // The category field is six characters wide, so ALARM is compared with its
                // trailing space. A disabled category only clears bResult; the text is still built
                // and returned through oDisplayLine. Any other category gets the Other label and
                // is never filtered.
                if ((oEvent == "ALARM "))
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatAlarm;
                    if (m_bEvents[0] == false) bResult = false;
                }
                else if (oEvent == "ACCESS")
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                    if (m_bEvents[1] == false) bResult = false;
                }
                else if (oEvent == "GLOBAL")
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                    if (m_bEvents[2] == false) bResult = false;
                }
                else                            oDisplayLine = oDisplayLine + m_oOemLbCatOther;

                // Reset because oSubString still holds the source field. An unrecognised category
                // keeps this empty description, so the line ends with the separator spaces.
                oSubString   =  "";
                bIsParamLine =  false;

                // Version 4 ids: 1 to 7 and 10 map to fixed descriptions, and 15 to 22 map to zone
                // events with the zone in brackets. The ids listed as reserved show the literal
                // text Reserved. Any other id, including 0 from a missing EVT marker, shows the
                // raw detail text.
                if (oEvent == "ALARM ")
                {
                    switch(nEventId)
                    {
                        case 1:    oSubString = m_oOemEventTracking;                                                   break;
                        case 2:    oSubString = m_oOemEventSignalLost;                                                 break;
                        case 3:    oSubString = m_oOemEventCommError;                                                  break;
                        case 4:    oSubString = m_oOemEventObjectPerson;                                               break;
                        case 5:    oSubString = m_oOemEventObjectCar;                                                  break;
                        case 6:    oSubString = m_oOemEventObjectOther;                                                break;
                        case 7:    oSubString = m_oOemEventMotion;                                                     break;
                        case 8:    oSubString = "Reserved";                                                            break;
                        case 9:    oSubString = "Reserved";                                                            break;
                        case 10:   oSubString = m_oOemEventDetectLuminosity;                                           break;
                        case 11:   oSubString = "Reserved";                                                            break;
                        case 12:   oSubString = "Reserved";                                                            break;
                        case 13:   oSubString = "Reserved";                                                            break;
                        case 14:   oSubString = "Reserved";                                                            break;

                        // Only the person and vehicle zone events (15, 16, 18 and 19) are marked
                        // as parameter lines, so only they get the counter appended below.
                        case 15:   oSubString = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = true; break;
                        case 16:   oSubString = m_oOemEventDetectZoneCar    + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = true; break;
                        case 17:   oSubString = m_oOemEventDetectZoneOther  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = false; break;
                        case 18:   oSubString = m_oOemEventTransZonePerson  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = true; break;
                        case 19:   oSubString = m_oOemEventTransZoneCar     + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = true; break;
                        case 20:   oSubString = m_oOemEventTransZoneOther   + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = false; break;
                        case 21:   oSubString = m_oOemEventDetectZoneLuminosity  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = false; break;
                        case 22:   oSubString = m_oOemEventTransZoneLuminosity   + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]"; bIsParamLine = false; break;
                        case 23:   oSubString =  "Reserved";                                                           break;
                        case 24:   oSubString =  "Reserved";                                                           break;
                        case 25:   oSubString =  "Reserved";                                                           break;

                        default:   oSubString =  oDetailText;                                                          break;
                    }
                }
                else if (oEvent == "ACCESS")
                {
                    switch(nEventId)
                    {
                        // The login and logoff labels are followed by the bracketed detail, for
                        // example User Login: [name] with the default label; without a bracket
                        // pair only the label shows.
                        case 1:    oSubString = m_oOemEventLogin    + oDetail2;                                        break;
                        case 2:    oSubString = m_oOemEventLogoff   + oDetail2;                                        break;

                        default:   oSubString = oDetailText;                                                          break;
                    }
                }
                else if (oEvent == "GLOBAL")
                {
                    switch(nEventId)
                    {
                        // Ids 1 to 4 append the bracketed detail; ids 5 to 12 show the label
                        // alone.
                        case 1:    oSubString = m_oOemConfigModified    + oDetail2;                                   break;
                        case 2:    oSubString = m_oOemLicenseActivate   + oDetail2;                                   break;
                        case 3:    oSubString = m_oOemLicenseUpgrade    + oDetail2;                                   break;
                        case 4:    oSubString = m_oOemLicenseRemove     + oDetail2;                                   break;
                        case 5:    oSubString = m_oOemCaptureError;                                                    break;
                        case 6:    oSubString = m_oOemServerStarted;                                                   break;
                        case 7:    oSubString = m_oOemServerStopped;                                                   break;
                        case 8:    oSubString = m_oOemSmtpError;                                                       break;
                        case 9:    oSubString = m_oOemSmtpRestarted;                                                   break;
                        case 10:   oSubString = m_oOemRecordError;                                                     break;
                        case 11:   oSubString = m_oOemRecordRestarted;                                                 break;
                        case 12:   oSubString = m_oOemCameraReset;                                                     break;

                        default:   oSubString = oDetailText;                                                           break;
                    }
                }

                // Appends the counter as a space, #, the count and a trailing space, but only for
                // parameter lines whose detail began with a {..} counter. For example a detail of
                // {3} adds #3 after the description.
                if ((bIsParamLine)  &&  (oDetail != ""))
                {
                    oSubString += " #";
                    oSubString += oDetail;
                    oSubString += " ";
                }

                // Example with the default labels: 08:30:00   Cam 05   Alarm    Motion Detection,
                // where the Alarm label's trailing space widens the last gap to four spaces.
                oDisplayLine = oDisplayLine + "   " + oSubString;
                
                return bResult;
            }
            catch
            {
                // Any parse failure, such as non-digit text where a number is expected or a line
                // too short for a fixed column, is reported as a rejected line instead of ending
                // the read.
                return false;
            }
        }
        /// <summary>
        /// Parses a version 3 line with the same columns as version 4 but with the older id
        /// numbering. It converts the time through the time-zone data instead of the midnight
        /// reference. It has no exception handler, so a malformed line throws into LoadFileContinue
        /// and ends reading.
        /// </summary>
        private bool FormatStringVer003(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            string  oEvent;
            long    nEventId;
            long    nZoneId;
                
            string  oTime;
            string  oSubString;
            string  oDetail;
            string  oDetail2;
            string  oDetailText;
            long    nBias;
            bool    bIsParamLine;

            oDetail  =  "";
            oDetail2 =  "";
            
            //  TIME
                
            oSubString   =  StringLeft(ref oFileLine, 8);  oTime = oSubString;
            oSubString   =  StringMid (ref oFileLine, 10, 5);
            nBias        =  System.Convert.ToInt32(oSubString);

            // Each line's time is converted with the stored time-zone data, not with the per-file
            // midnight reference.
            nLineTimeInSeconds  =  ConvertTimeAndBiasToSeconds(ref oTime, nBias);

            //  CAM

            nCam    =  1;
            oSubString  =  StringMid (ref oFileLine, 16, 3);
            if (oSubString == "SYS")                            nCam  =  17;
            else if (StringLeft(ref oSubString, 1) == "C")      nCam  =  System.Convert.ToInt32(StringRight(ref oSubString, 2));
            if ((nCam < 1) || (nCam > 17))                      nCam  =  17;

            //  EVENT

            oEvent      =  StringMid(ref oFileLine, 20, 6);

            //  ID/ZONE

            nEventId    =  0;
            if (StringMid (ref oFileLine, 27, 3) == "EVT")
            {
                nEventId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            nZoneId     =  0;
            if (StringMid (ref oFileLine, 33, 3) == "SUB")
            {
                nZoneId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
            }

            //  DETAIL

            oDetailText  =  StringMid(ref oFileLine, 39);
            // The counter goes to oDetail2 and the bracket text to oDetail here, the reverse of
            // version 4.
            FindCounterString (ref oDetailText, ref oDetail2);
            FindBracketString (ref oDetailText, ref oDetail);
            bIsParamLine = false;

            //  FILTER

            if (m_bFilter[nCam - 1] == false)  return false;

            //  FORMAT

            bool bResult = true;
               
            oDisplayLine  =  oTime;
            oDisplayLine  =  oDisplayLine + "   ";

            if (nCam == 17)                 oDisplayLine  =  oDisplayLine + m_oOemLbSystem;
            else if (m_bGroupMode)          oDisplayLine  =  oDisplayLine + m_oOemLbCamera;
            else
            {
                oDisplayLine  =  oDisplayLine + m_oOemLbCam;
                if (nCam < 10)              oDisplayLine  =  oDisplayLine + "0";
                oDisplayLine  =  oDisplayLine + Convert.ToString(nCam);
            }

            oDisplayLine  =  oDisplayLine + "   ";

            if (oEvent == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAlarm;
                if (m_bEvents[0] == false) bResult = false;
            }
            else if (oEvent == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (m_bEvents[1] == false) bResult = false;
            }
            else if (oEvent == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (m_bEvents[2] == false) bResult = false;
            }
            else                            oDisplayLine = oDisplayLine + m_oOemLbCatOther;

            oSubString   =  "";
            bIsParamLine =  false;

            if (oEvent == "ALARM ")
            {
                // Version 3 ids: 1 to 7 map to fixed descriptions and 8 to 13 to zone events;
                // there are no luminosity or reserved ids. Ids 8, 9, 11 and 12 are the parameter
                // lines.
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventTracking;                                       break;
                    case 2:    oSubString = m_oOemEventSignalLost;                                     break;
                    case 3:    oSubString = m_oOemEventCommError;                                      break;
                    case 4:    oSubString = m_oOemEventObjectPerson;                                   break;
                    case 5:    oSubString = m_oOemEventObjectCar;                                      break;
                    case 6:    oSubString = m_oOemEventObjectOther;                                    break;
                    case 7:    oSubString = m_oOemEventMotion;                                         break;
                    case 8:    oSubString = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  bIsParamLine = true;   break;
                    case 9:    oSubString = m_oOemEventDetectZoneCar    + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  bIsParamLine = true;   break;
                    case 10:   oSubString = m_oOemEventDetectZoneOther  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  break;
                    case 11:   oSubString = m_oOemEventTransZonePerson  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  bIsParamLine = true;   break;
                    case 12:   oSubString = m_oOemEventTransZoneCar     + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  bIsParamLine = true;   break;
                    case 13:   oSubString = m_oOemEventTransZoneOther   + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";  break;
                    default:   oSubString = oDetailText;                                               break;
                }
            }
            else if (oEvent == "ACCESS")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventLogin  + oDetail;                               break;
                    case 2:    oSubString = m_oOemEventLogoff + oDetail;                               break;
                    default:   oSubString = oDetailText;                                               break;
                }
            }
            else if (oEvent == "GLOBAL")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemConfigModified + oDetail;                            break;
                    case 2:    oSubString = m_oOemLicenseActivate + oDetail;                           break;
                    case 3:    oSubString = m_oOemLicenseUpgrade + oDetail;                            break;
                    case 4:    oSubString = m_oOemLicenseRemove + oDetail;                             break;
                    case 5:    oSubString = m_oOemCaptureError;                                        break;
                    case 6:    oSubString = m_oOemServerStarted;                                       break;
                    case 7:    oSubString = m_oOemServerStopped;                                       break;
                    case 8:    oSubString = m_oOemSmtpError;                                           break;
                    case 9:    oSubString = m_oOemSmtpRestarted;                                       break;
                    case 10:   oSubString = m_oOemRecordError;                                         break;
                    case 11:   oSubString = m_oOemRecordRestarted;                                     break;
                    case 12:   oSubString = m_oOemCameraReset;                                         break;
                    default:   oSubString = oDetailText;                                               break;
                }
            }

            // Same counter suffix as version 4, read from oDetail2 in this version.
            if ((bIsParamLine) &&  (oDetail2 != ""))   
            {
                oSubString += " #";
                oSubString += oDetail2;
                oSubString += " ";
            }

            oDisplayLine = oDisplayLine + "   " + oSubString;
              
            return bResult;
        }
        /// <summary>
        /// Parses a version 2 line with the same columns, time conversion and id table as version
        /// 3. No {..} counter is read, so no description gets a # suffix; only the bracket text is
        /// extracted.
        /// </summary>
        private bool FormatStringVer002(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            string  oEvent;
            long    nEventId;
            long    nZoneId;
                
            string  oTime;
            string  oSubString;
            string  oDetail;
            string  oDetailText;
            long    nBias;
            oDetail = "";

            //  TIME
                
            oSubString   =  StringLeft(ref oFileLine, 8);  oTime = oSubString;
            oSubString   =  StringMid (ref oFileLine, 10, 5);
            nBias        =  System.Convert.ToInt32(oSubString);

            nLineTimeInSeconds  =  ConvertTimeAndBiasToSeconds(ref oTime, nBias);

            //  CAM

            nCam    =  1;
            oSubString  =  StringMid (ref oFileLine, 16, 3);
            if (oSubString == "SYS")                            nCam  =  17;
            else if (StringLeft(ref oSubString, 1) == "C")      nCam  =  System.Convert.ToInt32(StringRight(ref oSubString, 2));
            if ((nCam < 1) || (nCam > 17))                      nCam  =  17;

            //  EVENT

            oEvent      =  StringMid(ref oFileLine, 20, 6);

            //  ID/ZONE

            nEventId    =  0;
            if (StringMid (ref oFileLine, 27, 3) == "EVT")
            {
                nEventId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            nZoneId     =  0;
            if (StringMid (ref oFileLine, 33, 3)  ==  "SUB")
            {
                nZoneId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
            }

            //  DETAIL

            oDetailText  =  StringMid(ref oFileLine, 39);
            // Without a [..] pair oDetail stays empty, and the login and configuration labels
            // appear without detail.
            FindBracketString (ref oDetailText, ref oDetail);

            //  FILTER

            if (m_bFilter[nCam - 1] == false)  return false;

            //  FORMAT

            bool bResult = true;
               
            oDisplayLine  =  oTime;
            oDisplayLine  =  oDisplayLine + "   ";

            if (nCam == 17)                 oDisplayLine  =  oDisplayLine + m_oOemLbSystem;
            else if (m_bGroupMode)          oDisplayLine  =  oDisplayLine + m_oOemLbCamera;
            else
            {
                oDisplayLine  =  oDisplayLine + m_oOemLbCam;
                if (nCam < 10)              oDisplayLine  =  oDisplayLine + "0";
                oDisplayLine  =  oDisplayLine + Convert.ToString(nCam);
            }

            oDisplayLine  =  oDisplayLine + "   ";

            if (oEvent == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAlarm;
                if (m_bEvents[0] == false) bResult = false;
            }
            else if (oEvent == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (m_bEvents[1] == false) bResult = false;
            }
            else if (oEvent == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (m_bEvents[2] == false) bResult = false;
            }
            else                            oDisplayLine = oDisplayLine + m_oOemLbCatOther;

            oSubString   =  "";

            if (oEvent == "ALARM ")
            {
                // Same id table as version 3, but with no parameter-line marking.
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventTracking;                                       break;
                    case 2:    oSubString = m_oOemEventSignalLost;                                     break;
                    case 3:    oSubString = m_oOemEventCommError;                                      break;
                    case 4:    oSubString = m_oOemEventObjectPerson;                                   break;
                    case 5:    oSubString = m_oOemEventObjectCar;                                      break;
                    case 6:    oSubString = m_oOemEventObjectOther;                                    break;
                    case 7:    oSubString = m_oOemEventMotion;                                         break;
                    case 8:    oSubString = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 9:    oSubString = m_oOemEventDetectZoneCar    + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 10:   oSubString = m_oOemEventDetectZoneOther  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 11:   oSubString = m_oOemEventTransZonePerson  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 12:   oSubString = m_oOemEventTransZoneCar     + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 13:   oSubString = m_oOemEventTransZoneOther   + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }
            else if (oEvent == "ACCESS")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventLogin  + oDetail;                               break;
                    case 2:    oSubString = m_oOemEventLogoff + oDetail;                               break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }
            else if (oEvent == "GLOBAL")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemConfigModified + oDetail;                            break;
                    case 2:    oSubString = m_oOemLicenseActivate + oDetail;                           break;
                    case 3:    oSubString = m_oOemLicenseUpgrade + oDetail;                            break;
                    case 4:    oSubString = m_oOemLicenseRemove + oDetail;                             break;
                    case 5:    oSubString = m_oOemCaptureError;                                        break;
                    case 6:    oSubString = m_oOemServerStarted;                                       break;
                    case 7:    oSubString = m_oOemServerStopped;                                       break;
                    case 8:    oSubString = m_oOemSmtpError;                                           break;
                    case 9:    oSubString = m_oOemSmtpRestarted;                                       break;
                    case 10:   oSubString = m_oOemRecordError;                                         break;
                    case 11:   oSubString = m_oOemRecordRestarted;                                     break;
                    case 12:   oSubString = m_oOemCameraReset;                                         break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }


            oDisplayLine = oDisplayLine + "   " + oSubString;
              
            return bResult;
        }
        /// <summary>
        /// Parses a version 1 line, which has no bias field. Every column after the time starts six
        /// positions earlier than in version 2, the detail starts at column 33, and the time is
        /// read as seconds since midnight without any date or time-zone step.
        /// </summary>
        private bool FormatStringVer001(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            string  oEvent;
            long    nEventId;
            long    nZoneId;
                
            string  oTime;
            string  oSubString;
            string  oDetail;
            string  oDetailText;
            oDetail = "";

            //  TIME
                
            oSubString   =  StringLeft(ref oFileLine, 8);  oTime = oSubString;

            // Example: 13:45:10 gives 13*3600 + 45*60 + 10 = 49510.
            nLineTimeInSeconds  =  ConvertTimeStringToSeconds(ref oTime);

            //  CAM

            nCam    =  1;
            // The source starts at column 10 in this layout, which is why FormatString finds no
            // sign there for these lines.
            oSubString  =  StringMid (ref oFileLine, 10, 3);
            if (oSubString == "SYS")                            nCam  =  17;
            else if (StringLeft(ref oSubString, 1) == "C")      nCam  =  System.Convert.ToInt32(StringRight(ref oSubString, 2));
            if ((nCam < 1) || (nCam > 17))                      nCam  =  17;

            //  EVENT

            oEvent      =  StringMid(ref oFileLine, 14, 6);

            //  ID/ZONE

            nEventId    =  0;
            if (StringMid (ref oFileLine, 21, 3) == "EVT")
            {
                nEventId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 24, 2));
            }

            nZoneId     =  0;
            if (StringMid (ref oFileLine, 27, 3) == "SUB")
            {
                nZoneId  =  System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            //  DETAIL

            oDetailText  =  StringMid(ref oFileLine, 33);
            FindBracketString (ref oDetailText, ref oDetail);

            //  FILTER

            if (m_bFilter[nCam - 1] == false)  return false;

            //  FORMAT

            bool bResult = true;
               
            oDisplayLine  =  oTime;
            oDisplayLine  =  oDisplayLine + "   ";

            if (nCam == 17)                 oDisplayLine  =  oDisplayLine + m_oOemLbSystem;
            else if (m_bGroupMode)          oDisplayLine  =  oDisplayLine + m_oOemLbCamera;
            else
            {
                oDisplayLine  =  oDisplayLine + m_oOemLbCam;
                if (nCam < 10)              oDisplayLine  =  oDisplayLine + "0";
                oDisplayLine  =  oDisplayLine + Convert.ToString(nCam);
            }

            oDisplayLine  =  oDisplayLine + "   ";

            if (oEvent == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAlarm;
                if (m_bEvents[0] == false) bResult = false;
            }
            else if (oEvent == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (m_bEvents[1] == false) bResult = false;
            }
            else if (oEvent == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (m_bEvents[2] == false) bResult = false;
            }
            else                            oDisplayLine = oDisplayLine + m_oOemLbCatOther;

            oSubString   =  "";

            // Same id table as versions 2 and 3.
            if (oEvent == "ALARM ")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventTracking;                                       break;
                    case 2:    oSubString = m_oOemEventSignalLost;                                     break;
                    case 3:    oSubString = m_oOemEventCommError;                                      break;
                    case 4:    oSubString = m_oOemEventObjectPerson;                                   break;
                    case 5:    oSubString = m_oOemEventObjectCar;                                      break;
                    case 6:    oSubString = m_oOemEventObjectOther;                                    break;
                    case 7:    oSubString = m_oOemEventMotion;                                         break;
                    case 8:    oSubString = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 9:    oSubString = m_oOemEventDetectZoneCar    + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 10:   oSubString = m_oOemEventDetectZoneOther  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 11:   oSubString = m_oOemEventTransZonePerson  + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 12:   oSubString = m_oOemEventTransZoneCar     + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    case 13:   oSubString = m_oOemEventTransZoneOther   + " [" + m_oOemLbZone + Convert.ToString(nZoneId) + "]";    break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }
            else if (oEvent == "ACCESS")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemEventLogin  + oDetail;                               break;
                    case 2:    oSubString = m_oOemEventLogoff + oDetail;                               break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }
            else if (oEvent == "GLOBAL")
            {
                switch(nEventId)
                {
                    case 1:    oSubString = m_oOemConfigModified + oDetail;                            break;
                    case 2:    oSubString = m_oOemLicenseActivate + oDetail;                           break;
                    case 3:    oSubString = m_oOemLicenseUpgrade + oDetail;                            break;
                    case 4:    oSubString = m_oOemLicenseRemove + oDetail;                             break;
                    case 5:    oSubString = m_oOemCaptureError;                                        break;
                    case 6:    oSubString = m_oOemServerStarted;                                       break;
                    case 7:    oSubString = m_oOemServerStopped;                                       break;
                    case 8:    oSubString = m_oOemSmtpError;                                           break;
                    case 9:    oSubString = m_oOemSmtpRestarted;                                       break;
                    case 10:   oSubString = m_oOemRecordError;                                         break;
                    case 11:   oSubString = m_oOemRecordRestarted;                                     break;
                    case 12:   oSubString = m_oOemCameraReset;                                         break;
                    default:   oSubString = oDetailText;                                              break;
                }
            }


            oDisplayLine = oDisplayLine + "   " + oSubString;
              
            return bResult;
        }

        #endregion
        #region Utility Functions

        /// <summary>
        /// These helpers take 1-based positions and rely on Substring, which throws
        /// ArgumentOutOfRangeException when the range passes the end of the string. StringRight
        /// returns the last nLen characters. A string shorter than nLen has its start moved to 0
        /// but still throws.
        /// </summary>
        private string StringRight(ref string s, int nLen)
        {
            int  nPos  =  s.Length - nLen;
            if (nPos < 0)  nPos = 0;
            return s.Substring(nPos, nLen);
        }
        /// <summary>
        /// Throws when s is shorter than nLen, so a truncated time field surfaces as an exception.
        /// </summary>
        private string StringLeft(ref string s, int nLen)
        {
            return s.Substring(0, nLen);
        }
        /// <summary>
        /// Converts the 1-based nStart to a 0-based index and treats 0 or less as the first
        /// character. For example StringMid(s, 10, 5) returns characters 10 to 14.
        /// </summary>
        private string StringMid(ref string s, int nStart, int nLen)
        {
            nStart =  nStart - 1;
            if (nStart < 0)  nStart = 0;
            return s.Substring(nStart, nLen);
        }
        /// <summary>
        /// Returns everything from the 1-based nStart to the end. A start exactly one past the end
        /// gives an empty string; a start further out throws.
        /// </summary>
        private string StringMid(ref string s, int nStart)
        {
            nStart =  nStart - 1;
            if (nStart < 0)  nStart = 0;
            return s.Substring(nStart);
        }
        /// <summary>
        /// Loads each display label from the LABELS section of Playback.ini in the Captions folder
        /// under oPath, using the built-in default for any key the file lacks. If
        /// SetNewPathAndFileName returns false nothing is assigned, so the labels keep earlier
        /// values or stay null. It must run before lines are loaded.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini") == true)
            {
                // The trailing spaces in several defaults shape the layout. Cam is followed
                // directly by the two-digit number, Alarm and Other are padded to the
                // six-character width of Access and Global, and Zone comes just before the zone
                // number.
                m_oOemLbCam                             =  m_oIniFile.Read("LABELS", "LB_CAM",                                   "Cam ");
                m_oOemLbCamera                          =  m_oIniFile.Read("LABELS", "LB_CAMERA",                                "Camera");
                m_oOemLbSystem                          =  m_oIniFile.Read("LABELS", "LB_SYSTEM",                                "System");

                m_oOemLbCatAlarm                        =  m_oIniFile.Read("LABELS", "LB_CATEGORY_ALARM",                        "Alarm ");
                m_oOemLbCatAccess                       =  m_oIniFile.Read("LABELS", "LB_CATEGORY_ACCESS",                       "Access");
                m_oOemLbCatGlobal                       =  m_oIniFile.Read("LABELS", "LB_CATEGORY_GLOBAL",                       "Global");
                m_oOemLbCatOther                        =  m_oIniFile.Read("LABELS", "LB_CATEGORY_OTHER",                        "Other ");
                m_oOemLbZone                            =  m_oIniFile.Read("LABELS", "LB_ZONE",                                  "Zone ");

                m_oOemEventTracking                     =  m_oIniFile.Read("LABELS", "LB_EVENT_TRACKING",                        "Tracking");
                m_oOemEventSignalLost                   =  m_oIniFile.Read("LABELS", "LB_EVENT_SIGNAL_LOST",                     "Signal Lost");
                m_oOemEventCommError                    =  m_oIniFile.Read("LABELS", "LB_EVENT_COMM_ERROR",                      "Communication Error");

                m_oOemEventObjectPerson                 =  m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_PERSON",                   "Object Detection: Person");
                m_oOemEventObjectCar                    =  m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_VEHICLE",                  "Object Detection: Vehicle");
                m_oOemEventObjectOther                  =  m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_OTHER",                    "Object Detection: Other");

                m_oOemEventMotion                       =  m_oIniFile.Read("LABELS", "LB_EVENT_MOTION",                          "Motion Detection");
                m_oOemEventDetectLuminosity             =  m_oIniFile.Read("LABELS", "LB_EVENT_DETECT_LUMINOSITY",               "Luminosity Detection");

                m_oOemEventDetectZonePerson             =  m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_PERSON",               "Detection Zone: Person");
                m_oOemEventDetectZoneCar                =  m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_VEHICLE",              "Detection Zone: Vehicle");
                m_oOemEventDetectZoneOther              =  m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_OTHER",                "Detection Zone: Other");
                m_oOemEventDetectZoneLuminosity         =  m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_LUMINOSITY",           "Detection Zone: Luminosity");

                m_oOemEventTransZonePerson              =  m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_PERSON",                "Transition Zone: Person");
                m_oOemEventTransZoneCar                 =  m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_VEHICLE",               "Transition Zone: Vehicle");
                m_oOemEventTransZoneOther               =  m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_OTHER",                 "Transition Zone: Other");
                m_oOemEventTransZoneLuminosity          =  m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_LUMINOSITY",            "Transition Zone: Luminosity");

                // These defaults end with a colon and a space because the parsers append the
                // bracketed detail straight after them.
                m_oOemEventLogin                        =  m_oIniFile.Read("LABELS", "LB_EVENT_LOGIN",                          "User Login: ");
                m_oOemEventLogoff                       =  m_oIniFile.Read("LABELS", "LB_EVENT_LOGOFF",                         "User Logoff: ");
                m_oOemConfigModified                    =  m_oIniFile.Read("LABELS", "LB_EVENT_CONFIG_MODIFIED",                "Config Modified: ");

                m_oOemLicenseActivate                   =  m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_ACTIVATE",               "License Activation Successfull");
                m_oOemLicenseUpgrade                    =  m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_UPGRADE",                "License Upgrade Successfull");
                m_oOemLicenseRemove                     =  m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_REMOVE",                 "License Remove Successfull");

                m_oOemCaptureError                      =  m_oIniFile.Read("LABELS", "LB_EVENT_CAPTURE_ERROR",                  "Video Capture Source Error");
                m_oOemServerStarted                     =  m_oIniFile.Read("LABELS", "LB_EVENT_SERVER_STARTED",                 "Tracking Server Started");
                m_oOemServerStopped                     =  m_oIniFile.Read("LABELS", "LB_EVENT_SERVER_STOPPED",                 "Tracking Server Stopped");
                m_oOemSmtpError                         =  m_oIniFile.Read("LABELS", "LB_EVENT_SMTP_ERROR",                     "Email Service Error");
                m_oOemSmtpRestarted                     =  m_oIniFile.Read("LABELS", "LB_EVENT_SMTP_RESTARTED",                 "Email Service Restarted");
                m_oOemRecordError                       =  m_oIniFile.Read("LABELS", "LB_EVENT_RECORD_ERROR",                   "Record Service Error");
                m_oOemRecordRestarted                   =  m_oIniFile.Read("LABELS", "LB_EVENT_RECORD_RESTARTED",               "Record Service Restarted");
                m_oOemCameraReset                       =  m_oIniFile.Read("LABELS", "LB_EVENT_CAMERA_RESET",                   "Camera Auto Reset");
            }
        }
        /// <summary>
        /// Version 4 time: builds a date-time from the set date and the HH:MM:SS text, then passes
        /// the bias multiplied by 60 to AddSystemTime, so +0060 becomes 3600. It returns what
        /// GetElapsedSecondsSinceMidnight reports for the midnight reference and the shifted time.
        /// </summary>
        private long ConvertTimeAndBiasToSeconds2(ref SYSTEMTIME oMidnightUtcTime, ref string oTime, long nBias)
        {
            SYSTEMTIME SystemTime;  SystemTime = new SYSTEMTIME();

            ConvertTimeStringToSystemTime (ref oTime, ref SystemTime);
            
            long    nBias1  =  nBias * 60;

            DateTimeTools.AddSystemTime(ref SystemTime, nBias1);

            return DateTimeTools.GetElapsedSecondsSinceMidnight(ref oMidnightUtcTime, ref SystemTime);
        }
        /// <summary>
        /// Versions 2 and 3 time: the same date-time and bias shift as the version 4 conversion.
        /// The seconds come from GetElapsedSecondsInDay with the stored time-zone data instead of
        /// the precomputed midnight reference.
        /// </summary>
        private long ConvertTimeAndBiasToSeconds(ref string oTime, long nBias)
        {
            SYSTEMTIME  SystemTime;  SystemTime = new SYSTEMTIME();

            ConvertTimeStringToSystemTime(ref oTime, ref SystemTime);

            long    nBias1  =  nBias * 60;

            DateTimeTools.AddSystemTime(ref SystemTime, nBias1);

            return DateTimeTools.GetElapsedSecondsInDay(ref SystemTime, ref m_oTimeZoneInfo);
        }
        /// <summary>
        /// Reads hours, minutes and seconds from positions 1-2, 4-5 and 7-8, so the separators are
        /// never checked, and text that is not an integer makes Convert.ToInt32 throw. The date
        /// comes from the fields set by SetDate, and milliseconds are 0.
        /// </summary>
        private void ConvertTimeStringToSystemTime(ref string oTimeString, ref SYSTEMTIME oSystemTime)
        {
            long nHour   =  System.Convert.ToInt32(StringLeft(ref oTimeString, 2));          
            long nMinute =  System.Convert.ToInt32(StringMid(ref oTimeString, 4, 2));
            long nSecond =  System.Convert.ToInt32(StringMid(ref oTimeString, 7, 2));
            DateTimeTools.InitSystemTime(ref oSystemTime, m_nYear, m_nMonth, m_nDay, nHour, nMinute, nSecond, 0);
        }
        /// <summary>
        /// Used only by version 1: plain arithmetic with no date, bias or time-zone step.
        /// </summary>
        private long ConvertTimeStringToSeconds(ref string oTime)
        {
            long nHour   =  System.Convert.ToInt32(StringLeft(ref oTime, 2));          
            long nMinute =  System.Convert.ToInt32(StringMid(ref oTime, 4, 2));
            long nSecond =  System.Convert.ToInt32(StringMid(ref oTime, 7, 2));
            return (nHour * 60 * 60) + (nMinute * 60) + nSecond;
        }
        /// <summary>
        /// Extracts the text between a leading { and the first } after it; for example {12} abc
        /// gives 12. It returns false with an empty output when the input does not start with {,
        /// has no closing brace, or the braces are empty. An empty input makes StringLeft throw, as
        /// happens when the detail column starts just past the end of the line.
        /// </summary>
        private bool FindCounterString(ref string sInput, ref string sOutput)
        {
            int     nLen;
            int     i;
            int     l = 1;                // Left-Hand      Bracket Position
            int     r = 0;                // Right-Hand     Bracket Position
            bool    bRetVal = false;      // Return Value

            nLen = sInput.Length;
            sOutput = "";

            if(StringLeft(ref sInput, 1) != "{") return false;
            
            for(i=2; i<=nLen; i++)
            {
                if(StringMid(ref sInput, i, 1) == "}")
                {
                    r = i;
                    break;
                }
            }

            // l moves from the brace to the first character inside it, so r - l is the content
            // length. With {} r is 2 and equals l, so nothing is extracted.
            l = l + 1;
            if(r > l)
            {
                sOutput = StringMid(ref sInput, l, r - l);
                bRetVal   = true;
            }

            return bRetVal;
        }
        /// <summary>
        /// Returns the span from the first [ to the last ] after it, brackets included; for example
        /// abc [admin] gives [admin], and [a] [b] gives the whole [a] [b]. A ] before the first [
        /// is ignored. Without a complete pair, including empty input, the output is empty and the
        /// result is false.
        /// </summary>
        private bool FindBracketString(ref string sInput, ref string sOutput)
        {
            int    nLen;
            int    i;
            int    l = -1;
            int    r = -1;
            string s;
            bool   bRetVal;

            nLen = sInput.Length;

            for(i=1; i<=nLen; i++)
            {
                // Until a [ is found only that character is sought. After that every ] updates r,
                // so the last one wins.
                if(l == -1)
                {
                    s = StringMid(ref sInput, i, 1);

                    if(s == "[")
                    {
                        l = i;                        
                    }
                }
                else
                {
                    s = StringMid(ref sInput, i, 1);

                    if(s == "]")
                    {
                        r = i ;
                    }
                }
            }

            bRetVal = false;

            if (l != -1 && r != -1)
            {
                // r - l + 1 counts both brackets; in abc [admin], l = 5 and r = 11 give the
                // 7-character [admin].
                sOutput = StringMid(ref sInput, l, r - l + 1);
                bRetVal = true;
            }
            else
            {
                sOutput = "";
            }

            return bRetVal;
        }

        #endregion
    }

    #endregion
}

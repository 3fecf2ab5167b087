/*
 * A user control that lists a day's log events, read in chunks from a CVstLogFile, and keeps the
 * selection in step with an outside playback time. A caller sets the date or file name, the
 * filters and the modes, then calls LoadFileBegin, then LoadFileContinue until it returns false,
 * then LoadFileDone. Each returned line becomes a CListElement holding its camera, its time in
 * milliseconds and its text. Lines that share one second get spread-out millisecond times, so the
 * time search can tell them apart. Picking a row raises EventSelected with its time and camera,
 * and a double-click raises CameraSwitchFromLog. SyncWithTime moves the selection to the row that
 * matches a time given by the parent.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ClientInterface
{
    /// <summary>
    /// Shows one day's event log in a list. The list may hold either event lines read from
    /// m_oDorrezoLogFile or a single message line. Only event lines are counted in
    /// m_nListTimeCount.
    /// </summary>
    public class EventLogWnd : UserControl
    {
        public EventLogWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the list state and enables every filter: cameras 0 through MAX_CAM inclusive (17
        /// calls) and event kinds 0 to 2. The 7.5 pt font set here replaces the 8.25 pt font from
        /// InitializeComponent, and DrawItem is hooked here rather than in InitializeComponent.
        /// </summary>
        private void EventLogWnd_Load(object sender, EventArgs e)
        {
            this.ListBox1.Font = new Font("Lucida Console", 7.5f, FontStyle.Regular);
            this.ListBox1.Left = 0;
            this.ListBox1.Top = 0;

            this.m_nListTimeIndex = -1;
            this.m_nListTimeCount = 0;
            this.m_nLastAddIndex = -1;
            this.m_nLastAddTimeInMs = 0;

            SetGroupMode(false);
            EnableCameraSwitchFromLog(true);
            for (long nIndex = 0; nIndex <= MAX_CAM; nIndex++)
            {
                SetFilterCamera(nIndex, true);
            }
            for (long nIndex = 0; nIndex <= 2; nIndex++)
            {
                SetFilterEvent(nIndex, true);
            }

            this.ListBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox1_DrawItem);

            // In the designer, a fixed sample file is loaded in chunks of 50 so the control shows
            // content. LoadFileDone runs only when the open succeeded, which pairs it with the
            // BatchModeBegin made in LoadFileBegin.
            if (this.DesignMode)
            {
                SetFileName(@"C:\15.log");
                if (LoadFileBegin())
                {
                    while (LoadFileContinue(50))
                    {
                        // do nothing
                    }
                    LoadFileDone();
                }
            }
        }

        /// <summary>
        /// Owner-draws one row. Selected rows get the highlight fill, the row under the mouse gets
        /// the hot fill, and others get the default background. A negative index stops after the
        /// background is drawn.
        /// </summary>
        private void ListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool bIsSelected = (e.State & DrawItemState.Selected) > 0;

            if (bIsSelected)
            {
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            }
            else if ((this.ListBox1.HotItem == e.Index) && (e.Index > -1))
            {
                e.Graphics.FillRectangle(m_oHotItemBrush, e.Bounds);
            }
            else
            {
                e.DrawBackground();
            }

            if (e.Index < 0)
            {
                return;
            }

            CListElement oListElement = (CListElement)this.ListBox1.Get(e.Index);

            // measure characters better
            RectangleF Bounds = e.Bounds;
            // Moves the text one pixel down and shortens it by one pixel so the glyphs sit inside
            // the row.
            Bounds.Y += 1;
            Bounds.Height -= 1;

            // Text is white in group mode or when the row's camera equals m_nCamNo, and gray
            // otherwise.
            if (this.m_bGroupMode)
            {
                e.Graphics.DrawString(oListElement.ToString(), this.ListBox1.Font, m_oBrushWhite, Bounds, this.ListBox1.StringFormat);
            }
            else if (oListElement.m_nCamNo == this.m_nCamNo)
            {
                e.Graphics.DrawString(oListElement.ToString(), this.ListBox1.Font, m_oBrushWhite, Bounds, this.ListBox1.StringFormat);
            }
            else
            {
                e.Graphics.DrawString(oListElement.ToString(), this.ListBox1.Font, m_oBrushGray, Bounds, this.ListBox1.StringFormat);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The date is kept for the print header and is also handed to the log reader.
        /// </summary>
        public void SetDate(long nYear, long nMonth, long nDay)
        {
            this.m_nYear = nYear;
            this.m_nMonth = nMonth;
            this.m_nDay = nDay;
            this.m_oDorrezoLogFile.SetDate(nYear, nMonth, nDay);
        }

        public void SetFileName(string pFileName)
        {
            this.m_oDorrezoLogFile.SetFileName(pFileName);
        }

        public void SetCurrentCamNo(long nCamNo)
        {
            this.m_nCamNo = nCamNo;
            // Repaints so the white and gray row colors follow the new camera.
            this.ListBox1.Refresh();
        }

        /// <summary>
        /// Group mode draws every row white and blocks double-click camera switching; the log
        /// reader gets the same flag.
        /// </summary>
        public void SetGroupMode(bool bGroupMode)
        {
            this.m_bGroupMode = bGroupMode;
            this.m_oDorrezoLogFile.SetGroupMode(bGroupMode);
        }

        public void EnableCameraSwitchFromLog(bool bEnable)
        {
            this.m_bEnableCameraSwitchFromLog = bEnable;
        }

        public void SetFilterCamera(long Index, bool bValue)
        {
            this.m_oDorrezoLogFile.SetFilterCamera(Index, bValue);
        }

        public void SetFilterEvent(long Index, bool bValue)
        {
            this.m_oDorrezoLogFile.SetFilterEvent(Index, bValue);
        }

        private void EventLogWnd_Resize(object sender, EventArgs e)
        {
            // The list always fills the whole control.
            this.ListBox1.Width = this.Width;
            this.ListBox1.Height = this.Height;
            this.ListBox1.Refresh();
        }

        /// <summary>
        /// Empties the list and shows a status message for nMsgNo 1 (file too big) or 2 (log
        /// empty); any other value leaves the list blank. The counters are reset, so the message
        /// row counts as no event: selection and double-click ignore it, and SyncWithTime returns
        /// at once.
        /// </summary>
        public void Clear(long nMsgNo)
        {
            this.ListBox1.Clear();
            if (nMsgNo == 1)
            {
                CListElement pElement = new CListElement(0, 0, this.m_oOemFileTooBig);
                this.ListBox1.Add(pElement);
            }
            else if (nMsgNo == 2)
            {
                // empty
                CListElement pElement = new CListElement(0, 0, this.m_oOemLogEmpty);
                this.ListBox1.Add(pElement);
            }

            this.m_nListTimeCount = 0;
            this.m_nLastAddIndex = -1;
            this.m_nLastAddTimeInMs = 0;

            this.ListBox1.Visible = true;
        }
        /// <summary>
        /// First of the three loading steps: it clears the list and counters, then opens the log.
        /// On success the list is hidden and put in batch mode until LoadFileDone. On failure the
        /// invalid-log message is shown and false is returned.
        /// </summary>
        public bool LoadFileBegin()
        {
            this.ListBox1.Clear();

            this.m_nListTimeIndex = -1;
            this.m_nListTimeCount = 0;
            this.m_nLastAddIndex = -1;
            this.m_nLastAddTimeInMs = 0;

            bool bFileOpenOk = this.m_oDorrezoLogFile.LoadFileBegin();

            this.ListBox1.Visible = !bFileOpenOk;

            if (bFileOpenOk)
            {
                this.ListBox1.BatchModeBegin();
            }
            else
            {
                CListElement pElement = new CListElement(0, 0, this.m_oOemInvalidLog);
                this.ListBox1.Add(pElement);
            }
            return bFileOpenOk;
        }
        /// <summary>
        /// Pulls up to nMaxLinePerCall results from the reader. Code 0 ends the file, and code 1 is
        /// a displayable line that gets added; other codes are skipped but still count toward the
        /// budget. It returns true when the budget ran out and false at the end, so with 50 per
        /// call a 120-line file takes three calls: true, true, false.
        /// </summary>
        public bool LoadFileContinue(long nMaxLinePerCall)
        {
            string oDisplayLine = "";
            long nCam = 1;
            long nLineTimeInSeconds = 0;

            long nRetCode = this.m_oDorrezoLogFile.LoadFileContinue(ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);

            long eTimesCalled = 0;
            while (nRetCode != 0)
            {
                if (nRetCode == 1)
                {
                    AddToListInternal(nCam, nLineTimeInSeconds, ref oDisplayLine);
                }
                eTimesCalled++;
                // A budget of 0 or less still handles one result, because the check follows it.
                if (eTimesCalled >= nMaxLinePerCall)
                {
                    return true;
                }
                nRetCode = this.m_oDorrezoLogFile.LoadFileContinue(ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
            }
            return false;
        }
        /// <summary>
        /// Closes the reader and shows the no-match message if no line passed the filters. It then
        /// ends batch mode and makes the list visible again.
        /// </summary>
        public void LoadFileDone()
        {
            m_oDorrezoLogFile.LoadFileDone();
            if (this.ListBox1.GetCount() <= 0)
            {
                CListElement pElement = new CListElement(0, 0, ref this.m_oOemNoMatch);
                this.ListBox1.Add(pElement);
            }
            this.ListBox1.BatchModeEnd();
            this.ListBox1.Visible = true;
        }

        /// <summary>
        /// Appends one event line and turns its whole-second time into milliseconds. The new row's
        /// index equals m_nListTimeCount because LoadFileBegin emptied the list. m_nLastAddIndex
        /// marks the first row of the current run of lines that share one second, and each further
        /// line in that run respreads the whole run.
        /// </summary>
        private void AddToListInternal(long nCam, long nLineTimeInSeconds, ref string oDisplayLine)
        {
            long nTimeInMilliseconds = nLineTimeInSeconds * 1000;
            CListElement pElement = new CListElement((int)nCam, nTimeInMilliseconds, ref oDisplayLine);
            this.ListBox1.Add(pElement);

            // Example with three lines at second 10: the first sets m_nLastAddIndex to 0 and the
            // time to 10000. The second calls GenerateMillisecondTimes(10000, 0, 1), giving 10000
            // and 10500. The third calls it with (10000, 0, 2), giving 10000, 10333 and 10666.
            if ((nTimeInMilliseconds == this.m_nLastAddTimeInMs) && (this.m_nLastAddIndex >= 0))
            {
                GenerateMillisecondTimes(nTimeInMilliseconds, this.m_nLastAddIndex, this.m_nListTimeCount);
            }
            else
            {
                this.m_nLastAddIndex = this.m_nListTimeCount;
                this.m_nLastAddTimeInMs = nTimeInMilliseconds;
            }

            this.m_nListTimeCount++;
        }

        /// <summary>
        /// Spreads rows nFirstIndex through nLastIndex (inclusive) evenly over the second that
        /// starts at nBaseTimeInMilliseconds, using the integer step 1000 / count. The rows keep
        /// their order and stay inside that second, and each row is written back with Modify.
        /// </summary>
        private void GenerateMillisecondTimes(long nBaseTimeInMilliseconds, int nFirstIndex, int nLastIndex)
        {
            int nCount = nLastIndex - nFirstIndex + 1;
            long nIncrement = 1000 / nCount;

            long nTimeValue = 0;
            for (long nIndex = nFirstIndex; nIndex <= nLastIndex; nIndex++)
            {
                CListElement pElement = (CListElement)this.ListBox1.Get((int)nIndex);
                pElement.m_nTimeInMilliseconds = nBaseTimeInMilliseconds + nTimeValue;
                this.ListBox1.Modify((int)nIndex, pElement);
                nTimeValue += nIncrement;
            }
        }

        /// <summary>
        /// Returns the last nLen characters, or the whole string if it is shorter; for example,
        /// "abcdef" with 3 gives "def".
        /// </summary>
        private string StringRight(ref string s, int nLen)
        {
            int nPos = s.Length - nLen;
            if (nPos < 0)
            {
                nPos = 0;
            }
            return s.Substring(nPos);
        }

        /// <summary>
        /// Loads captions from the Captions folder under oPath. OEM.ini gives the print header, and
        /// Playback.ini gives the tagged captions of the child controls, the reader's own strings
        /// and the four status messages. If a file can't be set, its values stay as they were, and
        /// the message fields start as null. The path is kept for the print dialog.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            this.m_sOemPath = oPath;
            if (this.m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "OEM.ini"))
            {
                this.m_oOemPrintHeader = this.m_oIniFile.Read("LABELS", "LB_PRINT_HEADER", "DORREZO OneTrack Event Log: ");
            }
            if (this.m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
            {
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
                this.m_oDorrezoLogFile.LoadOemSkin(oPath);
                this.m_oOemLogEmpty = this.m_oIniFile.Read("MESSAGES", "MSG_LOG_EMPTY", "Log empty for the specified date.");
                this.m_oOemFileTooBig = this.m_oIniFile.Read("MESSAGES", "MSG_FILE_TOO_BIG", "File Too Big. Press Refresh button to download.");
                this.m_oOemNoMatch = this.m_oIniFile.Read("MESSAGES", "MSG_NO_MATCH", "No match for the specified criterias.");
                this.m_oOemInvalidLog = this.m_oIniFile.Read("MESSAGES", "MSG_INVALID_LOG", "The log file is invalid.");
            }
        }

        /// <summary>
        /// These handlers re-raise the list's key events as this control's own, so handlers on the
        /// control see keys typed in the list.
        /// </summary>
        private void ListBox1_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void ListBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void ListBox1_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        public event GarneNix.SimpleEventHandler EventSelected;

        protected virtual void OnEventSelected(GarneNix.SimpleEventArgs e)
        {
            if (EventSelected != null)
            {
                EventSelected(this, e);
            }
        }

        /// <summary>
        /// Records the picked row. When event lines are loaded, it raises EventSelected with the
        /// row's millisecond time and camera, and sets m_bSkipNextSync so the next SyncWithTime
        /// call leaves the selection where the user put it.
        /// </summary>
        private void ListBox1_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            this.m_nListTimeIndex = ListBox1.SelectedIndex;
            if (this.m_nListTimeCount > 0)
            {
                this.m_bSkipNextSync = true;
                CListElement pListElement = (CListElement)this.ListBox1.Get(this.m_nListTimeIndex);
                long nTimeInMilliseconds = pListElement.m_nTimeInMilliseconds;
                long nCam = (long)pListElement.m_nCamNo;

                // notify parent
                GarneNix.SimpleEventArgs eE = new GarneNix.SimpleEventArgs(nTimeInMilliseconds, nCam);
                OnEventSelected(eE);
            }
        }

        /// <summary>
        /// Asks the parent to switch to the double-clicked row's camera. Nothing happens in group
        /// mode, when switching is disabled, with no selection or no event rows, or when the camera
        /// number is above MAX_CAM. The camera goes in the first argument of SimpleEventArgs,
        /// whereas EventSelected puts the time first.
        /// </summary>
        private void ListBox1_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_bGroupMode)
            {
                return;
            }
            if (!this.m_bEnableCameraSwitchFromLog)
            {
                return;
            }
            int nSelectedIndex = this.ListBox1.SelectedIndex;
            int nListCount = this.m_nListTimeCount;
            if ((nSelectedIndex < 0) || (nListCount <= 0))
            {
                return;
            }
            CListElement pListElement = (CListElement)this.ListBox1.Get(nSelectedIndex);
            int nCamNo = pListElement.m_nCamNo;
            if (nCamNo > MAX_CAM)
            {
                return;
            }

            // notify parent
            GarneNix.SimpleEventArgs eE = new GarneNix.SimpleEventArgs((long)nCamNo, 0);
            OnCameraSwitchFromLog(eE);
        }

        public event GarneNix.SimpleEventHandler CameraSwitchFromLog;

        protected virtual void OnCameraSwitchFromLog(GarneNix.SimpleEventArgs e)
        {
            if (CameraSwitchFromLog != null)
            {
                CameraSwitchFromLog(this, e);
            }
        }

        /// <summary>
        /// Moves the selection to the row that matches a time given as seconds of day plus
        /// milliseconds. One call is skipped after a user pick, and an empty list does nothing.
        /// With no known position the whole list is searched; otherwise the neighbouring rows are
        /// tried first.
        /// </summary>
        public void SyncWithTime(long nDayTimeInSeconds, long nMilliseconds)
        {
            if (this.m_bSkipNextSync)
            {
                this.m_bSkipNextSync = false;
                return;
            }
            if (this.m_nListTimeCount <= 0)
            {
                return;
            }
            if (this.m_nListTimeIndex == -1)
            {
                SyncWithTimeFullSearch(nDayTimeInSeconds, nMilliseconds);
                return;
            }
            SyncWithTimePartialSearch(nDayTimeInSeconds, nMilliseconds);
        }
        /// <summary>
        /// Scans every event row for the time closest to the target. nShortestDelta holds that
        /// closest time itself, starting at 0, and ties keep the earlier row. If the best row lies
        /// after the target, it steps back one row. Example: with rows at 5000 and 9000 ms and a
        /// target of 8000, 9000 is closest but later, so row 0 is selected.
        /// </summary>
        private void SyncWithTimeFullSearch(long nDayTimeInSeconds, long nMilliseconds)
        {
            // we did not determined the current position
            long nShortestDelta = 0;
            long nDestIndex = 0;
            long nListTimeCount = this.m_nListTimeCount;
            long nCurrentTime = 0;
            long nCurrentTimeMs = (nDayTimeInSeconds * 1000) + nMilliseconds;
            for (int nIndex = 0; nIndex < nListTimeCount; nIndex++)
            {
                CListElement pCurrentElement = (CListElement)this.ListBox1.Get(nIndex);
                nCurrentTime = pCurrentElement.m_nTimeInMilliseconds;
                if (System.Math.Abs(nCurrentTime - nCurrentTimeMs) < System.Math.Abs(nShortestDelta - nCurrentTimeMs))
                {
                    nShortestDelta = nCurrentTime;
                    nDestIndex = nIndex;
                }
            }
            if (nDestIndex > 0 && nShortestDelta > nCurrentTimeMs)
            {
                nDestIndex--;
            }

            this.m_nListTimeIndex = (int)nDestIndex;
            this.ListBox1.SelectedIndex = (int)nDestIndex;
        }
        /// <summary>
        /// Checks only the rows around m_nListTimeIndex. It stays if the target is in [current,
        /// next), moves forward one if it is in [next, the row after next), moves back one if it is
        /// in [previous, current), and otherwise runs the full search. Example: with rows 1000,
        /// 2000 and 3000 and row 1 selected, 2500 stays, 3200 moves to row 2, and 1500 moves to row
        /// 0.
        /// </summary>
        private void SyncWithTimePartialSearch(long nDayTimeInSeconds, long nMilliseconds)
        {
            long nCurrentTimeMs = (nDayTimeInSeconds * 1000) + nMilliseconds;
            CListElement pCurrentElement = (CListElement)this.ListBox1.Get(this.m_nListTimeIndex);

            long nTime1Ms = pCurrentElement.m_nTimeInMilliseconds;
            // 86400000000 ms lies beyond any time of day (at most 86400000 ms), so when no next
            // row exists the current row covers every later time.
            long nTime2Ms = 86400000000L;
            long nTime3Ms = nTime2Ms + 1;
            int nIndexT2 = this.m_nListTimeIndex + 1;
            int nIndexT3 = nIndexT2 + 1;
            if (nIndexT2 < this.m_nListTimeCount)
            {
                CListElement pCurrentElementEx = (CListElement)this.ListBox1.Get(nIndexT2);
                nTime2Ms = pCurrentElementEx.m_nTimeInMilliseconds;
            }
            if (nIndexT3 < this.m_nListTimeCount)
            {
                CListElement pCurrentElementEx = (CListElement)this.ListBox1.Get(nIndexT3);
                nTime3Ms = pCurrentElementEx.m_nTimeInMilliseconds;
            }

            long nTimeMm1 = -86400000000L;
            int nIndexT0 = this.m_nListTimeIndex - 1;
            if (nIndexT0 >= 0)
            {
                CListElement pCurrentElementEx = (CListElement)this.ListBox1.Get(nIndexT0);
                nTimeMm1 = pCurrentElementEx.m_nTimeInMilliseconds;
            }

            if ((nTime1Ms <= nCurrentTimeMs) && (nTime2Ms > nCurrentTimeMs))
            {
                // no sync needed
                return;
            }
            if ((nTime2Ms <= nCurrentTimeMs) && (nTime3Ms > nCurrentTimeMs))
            {
                if (nIndexT2 < this.m_nListTimeCount)
                {
                    this.m_nListTimeIndex = nIndexT2;
                    this.ListBox1.SelectedIndex = nIndexT2;
                    return;
                }
            }
            if ((nTimeMm1 <= nCurrentTimeMs) && (nTime1Ms > nCurrentTimeMs))
            {
                if (nIndexT0 >= 0)
                {
                    this.m_nListTimeIndex = nIndexT0;
                    this.ListBox1.SelectedIndex = nIndexT0;
                    return;
                }
            }

            SyncWithTimeFullSearch(nDayTimeInSeconds, nMilliseconds);
        }

        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION pTimeZoneInfo)
        {
            this.m_oDorrezoLogFile.SetTimeZoneInfo(ref pTimeZoneInfo);
        }

        /// <summary>
        /// Counts event rows only, leaving out status message rows; it pairs with PrintLineGetAt.
        /// </summary>
        public long PrintLineGetCount()
        {
            return this.m_nListTimeCount;
        }
        public string PrintLineGetAt(int nIndex)
        {
            CListElement pCurrentElementEx = (CListElement)this.ListBox1.Get(nIndex);
            return pCurrentElementEx.m_sString;
        }

        /// <summary>
        /// Builds a print preview. It starts with a bold header made of the skin's print header
        /// text followed by the set date in the current culture's long date format. Every list row,
        /// status messages included, then follows one per line in a fixed-width font.
        /// </summary>
        public void ShowPrintDlg()
        {
            // Print preview
            ClientInterface.EventLogPrintForm pDlg = new EventLogPrintForm();
            pDlg.DocumentClear();

            Font pHeader = new Font("Arial", 18, FontStyle.Bold);
            pDlg.DocumentSetFont(pHeader);

            // The DateTime constructor throws ArgumentOutOfRangeException if the stored year,
            // month and day don't form a valid date.
            DateTime dTimeDlg = new DateTime((int)this.m_nYear, (int)this.m_nMonth, (int)this.m_nDay);
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            string sDate = dTimeDlg.ToString(ci.DateTimeFormat.LongDatePattern, ci.DateTimeFormat);

            string sHeaderString = m_oOemPrintHeader + sDate;
            pDlg.DocumentAddText(sHeaderString);
            pDlg.DocumentAddLine();

            Font pContent = new Font("Lucida Console", 8, FontStyle.Regular);
            pDlg.DocumentSetFont(pContent);
            pDlg.DocumentAddLine();

            int nCount = this.ListBox1.GetCount();
            string sData = "";
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                CListElement pCurrentElementEx = (CListElement)this.ListBox1.Get(nIndex);
                sData = pCurrentElementEx.ToString();
                pDlg.DocumentAddText(sData);
                pDlg.DocumentAddLine();
            }

            pDlg.LoadOemSkin(this.m_sOemPath);
            pDlg.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it creates the list box, sets its colors and size, and wires its
        /// double-click, key and selection events. Load and Resize are hooked on the control
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListBox1 = new GalraRo.VstListBoxV01();
            this.SuspendLayout();
            // 
            // ListBox1
            // 
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = true;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(175, 102);
            this.ListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = false;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(427, 234);
            this.ListBox1.TabIndex = 1;
            this.ListBox1.DoubleClick += new System.EventHandler(this.ListBox1_DoubleClick);
            this.ListBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListBox1_KeyUp);
            this.ListBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ListBox1_KeyPress);
            this.ListBox1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            this.ListBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBox1_KeyDown);
            // 
            // EventLogWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EventLogWnd";
            this.Size = new System.Drawing.Size(738, 454);
            this.Load += new System.EventHandler(this.EventLogWnd_Load);
            this.Resize += new System.EventHandler(this.EventLogWnd_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One list row: a camera number, a time in milliseconds (whole seconds times 1000,
        /// possibly respread by GenerateMillisecondTimes) and display text. ToString returns the
        /// text, which both DrawItem and the print dialog use.
        /// </summary>
        public class CListElement
        {
            public CListElement()
            {

            }

            public CListElement(int nCamNo, long nTimeInMilliseconds, ref string sString)
            {
                this.m_nCamNo = nCamNo;
                this.m_nTimeInMilliseconds = nTimeInMilliseconds;
                this.m_sString = sString;
            }
            public CListElement(int nCamNo, long nTimeInMilliseconds, string sString)
            {
                this.m_nCamNo = nCamNo;
                this.m_nTimeInMilliseconds = nTimeInMilliseconds;
                this.m_sString = sString;
            }
            public int m_nCamNo;
            public long m_nTimeInMilliseconds;
            public string m_sString;

            public override string ToString()
            {
                return this.m_sString;
            }
        }

        /// <summary>
        /// Highest camera number accepted for double-click switching; the camera filter loop runs
        /// from 0 up to and including this value.
        /// </summary>
        private const long MAX_CAM = 16; // max 16 cams
        /// <summary>
        /// Current camera; in normal mode rows from other cameras are drawn gray.
        /// </summary>
        private long m_nCamNo = 1;

        private CVstLogFile m_oDorrezoLogFile = new CVstLogFile();
        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        /// <summary>
        /// Index of the selected event row, or -1 when no position is known, which makes
        /// SyncWithTime run a full search.
        /// </summary>
        private int m_nListTimeIndex;
        private int m_nListTimeCount;
        private string m_sOemPath = "";

        private bool m_bGroupMode;
        private bool m_bEnableCameraSwitchFromLog;
        private SolidBrush m_oBrushBlack = new SolidBrush(System.Drawing.Color.Black);
        private SolidBrush m_oBrushWhite = new SolidBrush(System.Drawing.Color.White);
        private SolidBrush m_oBrushGray = new SolidBrush(System.Drawing.Color.FromArgb(160, 160, 160));
        private SolidBrush m_oHighlightBrush = new SolidBrush(System.Drawing.Color.FromArgb(49, 106, 197));
        private SolidBrush m_oHotItemBrush = new SolidBrush(System.Drawing.Color.FromArgb(64, 64, 64));
        /// <summary>
        /// Date used for the print header; SetDate replaces it.
        /// </summary>
        private long m_nYear = 2011;
        private long m_nMonth = 1;
        private long m_nDay = 1;

        /// <summary>
        /// First row and time of the latest run of lines that share one second; -1 means no run has
        /// started.
        /// </summary>
        private int m_nLastAddIndex;
        private long m_nLastAddTimeInMs;

        private string m_oOemInvalidLog;
        private string m_oOemLogEmpty;
        private string m_oOemIniPath;
        private string m_oOemImagesPath;
        private string m_oOemNoMatch;
        private string m_oOemFileTooBig;
        private string m_oOemPrintHeader;
        /// <summary>
        /// Set by a user pick and cleared by the next SyncWithTime call, which then does nothing
        /// else.
        /// </summary>
        private bool m_bSkipNextSync;

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstListBoxV01 ListBox1;
    }
}

/*
 * Shows a list of notifications in an owner-drawn list box. Each row is a CListElement keyed by
 * UTC time and server number. AddNew and UpdateExisting feed rows in, and the Select, Ack and
 * Blink methods let the host move the selection, acknowledge rows and flash unacknowledged ones.
 * m_nListTimeCount separates real notifications from the "list empty" placeholder row that
 * Clear(1) adds: while it is zero, the first add wipes the list, and selection and context-menu
 * events are suppressed. Rows older than m_nMinUtcTime arrive already acknowledged and are
 * inserted in time order, while newer ones are appended.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using VstDefines;
using GarneNix;
using GalraRo;
using SolreNor;

namespace ClientInterface
{
    public partial class NotificationWnd : UserControl
    {
        /// <summary>
        /// Raised with the chosen row's data when the user changes the selection, or when a Select
        /// method is called with bRaiseEvent set.
        /// </summary>
        public event NotificationEventHandler NotificationSelected;
        protected virtual void OnNotificationSelected(NotificationEventArgs e)
        {
            if (NotificationSelected != null)
            {
                NotificationSelected(this, e);
            }
        }

        /// <summary>
        /// Raised from the context menu's "MenuOpen" item for the selected row, so a handler can
        /// open that notification elsewhere.
        /// </summary>
        public event NotificationEventHandler OpenWithClient;
        protected virtual void OnOpenWithClient(NotificationEventArgs e)
        {
            if (OpenWithClient != null)
            {
                OpenWithClient(this, e);
            }
        }

        /// <summary>
        /// Upper bound on real rows: once reached, each further add drops the row at index 0 first.
        /// </summary>
        private const int MAX_LIST_COUNT = 300;
        /// <summary>
        /// Toggled by Blink; ListBox1_DrawItem paints unacknowledged rows gray when true and white
        /// when false, so each call flips their colour.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Pixel offsets of the time and description columns, computed in NotificationWnd_Load from
        /// measured sample text.
        /// </summary>
        private int m_nWidthCol1 = 10;
        private int m_nWidthCol2 = 10;
        /// <summary>
        /// Unacknowledged rows are drawn bold and acknowledged rows regular; both fonts stay alive
        /// for the control's lifetime.
        /// </summary>
        private Font m_oBoldFont = new Font("Lucida Console", 7.5f, FontStyle.Bold);
        private Font m_oRegularFont = new Font("Lucida Console", 7.5f, FontStyle.Regular);
        private SolidBrush m_oBrushWhite = new SolidBrush(Color.White);
        private SolidBrush m_oBrushBlack = new SolidBrush(Color.Black);
        private SolidBrush m_oBrushGray = new SolidBrush(Color.FromArgb(160, 160, 160));
        private SolidBrush m_oHighlightBrush = new SolidBrush(Color.FromArgb(49, 106, 197));
        private SolidBrush m_oHotItemBrush = new SolidBrush(Color.FromArgb(64, 64, 64));

        /// <summary>
        /// Reads the captions file chosen in LoadOemSkin.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Description text of the placeholder row that Clear(1) adds; filled by LoadOemSkin.
        /// </summary>
        private string m_oOemListEmpty;
        private string m_oOemIniPath;
        private string m_oOemImagesPath;
        /// <summary>
        /// Number of real notifications in the list; zero means the list is empty or holds only the
        /// placeholder row.
        /// </summary>
        private int m_nListTimeCount;
        /// <summary>
        /// Rows whose UTC time is below this value are marked acknowledged as they are added or
        /// replaced; it starts at 0.
        /// </summary>
        private long m_nMinUtcTime;

        /// <summary>
        /// One list row: identity (UTC time plus server), event numbers, the two cameras, clip
        /// timing, acknowledged flag and the three display strings.
        /// </summary>
        public class CListElement
        {
            public long m_nUtcTimeID = 0;
            public int m_nServerNo = 0;
            public long m_nEventNos = 0;
            public int m_nSubEventNo = 0;
            /// <summary>
            /// -1 marks no camera; the placeholder row and the out values of GetSelected use it
            /// too.
            /// </summary>
            public int m_nCamNo1 = -1;
            public int m_nCamNo2 = -1;
            public int m_nDurationInSeconds = 0;
            public int m_nPrebufferInSeconds = 0;
            public Boolean m_bAcked = false;
            public String m_sDate = "";
            public String m_sTime = "";
            public String m_sDesc = "";
            public CListElement()
            {
            }

            /// <summary>
            /// Both constructors copy every argument into the fields through InitElement; this one
            /// takes the strings by ref, the next one by value.
            /// </summary>
            public CListElement(
                Int64 nUtcTimeID, 
                Int32 nServerNo, 
                Int64 nEventNos,
                Int32 nSubEventNo,
                Int32 nCamNo1,
                Int32 nCamNo2,
                Int32 nDurationInSeconds,
                Int32 nPrebufferInSeconds,
                Boolean bAcked,
                ref string sDate,
                ref string sTime,
                ref string sDesc)
            {
                InitElement(
                    nUtcTimeID, 
                    nServerNo, 
                    nEventNos,
                    nSubEventNo,
                    nCamNo1,
                    nCamNo2,
                    nDurationInSeconds,
                    nPrebufferInSeconds,
                    bAcked,
                    ref sDate,
                    ref sTime,
                    ref sDesc);
            }

            //
            // Constructor that takes strings as arguments.
            public CListElement(
                Int64 nUtcTimeID,
                Int32 nServerNo,
                Int64 nEventNos,
                Int32 nSubEventNo,
                Int32 nCamNo1,
                Int32 nCamNo2,
                Int32 nDurationInSeconds,
                Int32 nPrebufferInSeconds,
                Boolean bAcked,
                String sDate,
                String sTime,
                String sDesc)
            {
                InitElement(
                    nUtcTimeID,
                    nServerNo,
                    nEventNos,
                    nSubEventNo,
                    nCamNo1,
                    nCamNo2,
                    nDurationInSeconds,
                    nPrebufferInSeconds,
                    bAcked,
                    ref sDate,
                    ref sTime,
                    ref sDesc);
            }

            /// <summary>
            /// Shared by both constructors; it only assigns fields and does no checks, so null
            /// strings are stored as they are.
            /// </summary>
            private void InitElement(
                Int64 nUtcTimeID,
                Int32 nServerNo,
                Int64 nEventNos,
                Int32 nSubEventNo,
                Int32 nCamNo1,
                Int32 nCamNo2,
                Int32 nDurationInSeconds,
                Int32 nPrebufferInSeconds,
                Boolean bAcked,
                ref string sDate,
                ref string sTime,
                ref string sDesc)
            {
                this.m_nUtcTimeID = nUtcTimeID;
                this.m_nServerNo = nServerNo;
                this.m_nEventNos = nEventNos;
                this.m_nSubEventNo = nSubEventNo;
                this.m_nCamNo1 = nCamNo1;
                this.m_nCamNo2 = nCamNo2;
                this.m_nDurationInSeconds = nDurationInSeconds;
                this.m_nPrebufferInSeconds = nPrebufferInSeconds;
                this.m_bAcked = bAcked;
                this.m_sDate = sDate;
                this.m_sTime = sTime;
                this.m_sDesc = sDesc;
            }

            /// <summary>
            /// Joins the date, time and description with single spaces, e.g. "d" "t" "x" gives "d t
            /// x".
            /// </summary>
            public override string ToString()
            {
                return m_sDate + " " + m_sTime + " " + m_sDesc;
            }
        }

        public NotificationWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads. It places the list and the picture box at the top-left
        /// corner, hooks custom drawing, sizes the columns, then shows the placeholder row.
        /// </summary>
        private void NotificationWnd_Load(object sender, EventArgs e)
        {
            // Gives the context menu the blue highlight defined in MyToolStripRenderer.
            contextMenuStrip1.Renderer = new MyToolStripRenderer();

            ListBox1.Left = 0;
            ListBox1.Top = 0;
            // The picture box sits exactly where the list is, so ResizeBegin can swap one for the
            // other without anything visibly moving.
            emptyListBox1.Location = ListBox1.Location;

            m_nListTimeCount = 0;

            // Every row is painted by ListBox1_DrawItem instead of the default text drawing.
            ListBox1.DrawItem += ListBox1_DrawItem;

            // Column widths come from measuring a sample date and a sample time in the control's
            // font, plus 14 and 20 pixels of spacing.
            System.Drawing.SizeF oSizeF = ListBox1.CreateGraphics().MeasureString("2011-12-24", this.Font);
            m_nWidthCol1 = (int)oSizeF.Width + 14;

            oSizeF = ListBox1.CreateGraphics().MeasureString("12:34:56", this.Font);
            m_nWidthCol2 = (int)oSizeF.Width + 20;

            // Clear(1) adds the placeholder row, whose text is whatever LoadOemSkin has stored by
            // this point.
            Clear(1);
        }


        /// <summary>
        /// Paints one row. It fills the background first: blue when selected, dark gray when
        /// hot-tracked, default otherwise. It then writes date, time and description in three
        /// columns, using a font and colour that depend on the acknowledged flag and, for
        /// unacknowledged rows, on the blink state.
        /// </summary>
        private void ListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Boolean bSelected = ((e.State & DrawItemState.Selected) > 0);
            if (bSelected)
            {
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            }
            else
            {
                // The hot-item check needs e.Index >= 0, so a draw call with no item never gets
                // the hot colour.
                if ((ListBox1.HotItem == e.Index)&&(e.Index >= 0))
                {
                    e.Graphics.FillRectangle(m_oHotItemBrush, e.Bounds);
                }
                else
                {
                    e.DrawBackground();
                }
            }

            // A negative index has no element, so only the background is drawn.
            if (e.Index < 0) return;

            CListElement oEl = (CListElement)(ListBox1.Get(e.Index));
            Rectangle oR = e.Bounds;
            // The text rectangle is moved down one pixel and shortened by one, so the text stays
            // inside the row bounds.
            oR.Y += 1;
            oR.Height -= 1;
            Boolean bAcked = oEl.m_bAcked;
            Font oF = bAcked ? m_oRegularFont : m_oBoldFont;
            SolidBrush oBrush;
            // Acknowledged rows are gray, or white when selected so they stand out on the blue
            // highlight. Unacknowledged rows ignore selection and alternate with m_bBlinkState.
            if (bAcked)
            {
                oBrush = (bSelected) ? m_oBrushWhite : m_oBrushGray;
            }
            else
            {
                oBrush = (m_bBlinkState) ? m_oBrushGray : m_oBrushWhite;
            }
            e.Graphics.DrawString(oEl.m_sDate, oF, oBrush, oR);
            // Each column starts where the previous one ends: the time at m_nWidthCol1, the
            // description at m_nWidthCol1 + m_nWidthCol2. The width shrinks by the same amount so
            // the right edge stays fixed.
            oR.X += m_nWidthCol1;
            oR.Width -= m_nWidthCol1;
            e.Graphics.DrawString(oEl.m_sTime, oF, oBrush, oR);
            oR.X += m_nWidthCol2;
            oR.Width -= m_nWidthCol2;
            e.Graphics.DrawString(oEl.m_sDesc, oF, oBrush, oR);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// While a resize is in progress, the plain picture box is shown in place of the list;
        /// ResizeEnd swaps them back.
        /// </summary>
        public void ResizeBegin()
        {
            emptyListBox1.Visible = true;
            ListBox1.Visible = false;
        }

        public void ResizeEnd()
        {
            ListBox1.Visible = true;
            emptyListBox1.Visible = false;
        }

        /// <summary>
        /// Makes the list fill the whole control and keeps the picture box the same size, so the
        /// two can be swapped at any time.
        /// </summary>
        private void NotificationWnd_Resize(object sender, EventArgs e)
        {
            ListBox1.Width = this.Width;
            ListBox1.Height = this.Height;
            emptyListBox1.Size = ListBox1.Size;
            ListBox1.Refresh();
        }

        // Call this function to clear the list
        public void Clear(Int64 nMsgNo)
        {
            // Any nMsgNo other than 1 leaves the list fully empty; 1 adds the placeholder row,
            // which is not counted in m_nListTimeCount.
            this.ListBox1.Clear();
            if(nMsgNo == 1)
            {
                // The placeholder row has time 0, server -1 and no cameras, and its description is
                // the captions text loaded by LoadOemSkin.
                CListElement oC = new CListElement(0, -1, 0, 0, -1, -1, 0, 0, false, m_oOemListEmpty, "", "");
                ListBox1.Add(oC);
            }
            // With the count at zero, the next AddInternal clears the list, removing the
            // placeholder before the first real row goes in.
            m_nListTimeCount = 0;
            ListBox1.Visible = true;
        }

        /// <summary>
        /// Changes only how later adds and replacements set the acknowledged flag; rows already in
        /// the list keep theirs.
        /// </summary>
        public void SetMinUtcTime(Int64 nUtcTime)
        {
            m_nMinUtcTime = nUtcTime;
        }


        // Call this function with data from notification to update existing one if exists
        public stNotificationResult UpdateExisting(
            Int64 nUtcTimeID,
            Int32 nServerNo,
            Int64 nEventNos,
            Int32 nSubEventNo,
            Int32 nCamNo1,
            Int32 nCamNo2,
            Int32 nDurationInSeconds,
            Int32 nPrebufferInSeconds,
            ref string sDate,
            ref string sTime,
            ref string sDesc)
        {
            // Changes nothing and returns all flags false when no row has the same UTC time and
            // server number.
            return ReplaceInternal(
                nUtcTimeID,
                nServerNo,
                nEventNos,
                nSubEventNo,
                nCamNo1,
                nCamNo2,
                nDurationInSeconds,
                nPrebufferInSeconds,
                ref sDate,
                ref sTime,
                ref sDesc);
        }



        // Call this function with data from notification for a new one
        public stNotificationResult AddNew(
            Int64 nUtcTimeID,
            Int32 nServerNo,
            Int64 nEventNos,
            Int32 nSubEventNo,
            Int32 nCamNo1,
            Int32 nCamNo2,
            Int32 nDurationInSeconds,
            Int32 nPrebufferInSeconds,
            ref string sDate,
            ref string sTime,
            ref string sDesc)
        {
            // Always adds a row and reports bAddedNew; it does not check whether a row with the
            // same key is already present.
            return AddInternal(
                nUtcTimeID,
                nServerNo,
                nEventNos,
                nSubEventNo,
                nCamNo1,
                nCamNo2,
                nDurationInSeconds,
                nPrebufferInSeconds,
                ref sDate,
                ref sTime,
                ref sDesc);
        }

        //
        // same as above but takes Strings as arguments.
        public stNotificationResult AddNew(
            Int64 nUtcTimeID,
            Int32 nServerNo,
            Int64 nEventNos,
            Int32 nSubEventNo,
            Int32 nCamNo1,
            Int32 nCamNo2,
            Int32 nDurationInSeconds,
            Int32 nPrebufferInSeconds,
            String sDate,
            String sTime,
            String sDesc)
        {
            return AddInternal(
                nUtcTimeID,
                nServerNo,
                nEventNos,
                nSubEventNo,
                nCamNo1,
                nCamNo2,
                nDurationInSeconds,
                nPrebufferInSeconds,
                ref sDate,
                ref sTime,
                ref sDesc);
        }


        /// <summary>
        /// Finds the first row matching on UTC time and server number and swaps in a new element at
        /// the same position. The returned flags say whether the row existed, was selected, is
        /// acknowledged, and whether its event or cameras changed. The acknowledged flag carries
        /// over unless the event numbers changed, and is forced on for rows older than
        /// m_nMinUtcTime. The row count stays the same because exactly one row goes in and one
        /// comes out.
        /// </summary>
        private stNotificationResult ReplaceInternal(
            Int64 nUtcTimeID,
            Int32 nServerNo,
            Int64 nEventNos,
            Int32 nSubEventNo,
            Int32 nCamNo1,
            Int32 nCamNo2,
            Int32 nDurationInSeconds,
            Int32 nPrebufferInSeconds,
            ref string sDate,
            ref string sTime,
            ref string sDesc)
        {
            stNotificationResult oRes;
            oRes.bAddedNew = false;
            oRes.bExisted = false;
            oRes.bExistingEventModified = false;
            oRes.bExistingCamModified = false;
            oRes.bAcked = false;
            oRes.bSelected = false;
            /* look for an existing item with the same time and server */
            int nCount = ListBox1.GetCount();
            int n;
            for (n = 0; n < nCount; n++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(n));
                if ((oElC.m_nUtcTimeID == nUtcTimeID)&&(oElC.m_nServerNo == nServerNo))
                {
                    oRes.bExisted = true;
                    oRes.bSelected = false;
                    if (ListBox1.SelectedIndex == n)
                    {
                        oRes.bSelected = true;
                    }
                    oRes.bAcked = oElC.m_bAcked;
                    if ((oElC.m_nEventNos != nEventNos)||(oElC.m_nSubEventNo != nSubEventNo))
                    {
                        /*different events */
                        oRes.bExistingEventModified = true;
                        /* clear ack bit */
                        oRes.bAcked = false;
                    }
                    // Cameras compare as an unordered pair, so (3,7) replaced by (7,3) is not
                    // reported as a camera change.
                    if (!CamerasAreTheSame(oElC.m_nCamNo1, oElC.m_nCamNo2, nCamNo1, nCamNo2))
                    {
                       /*different cameras */
                       oRes.bExistingCamModified = true;
                    }
                    /* If it is outside of the time limit, set the ack bit */
                    if (nUtcTimeID < m_nMinUtcTime)
                    {
                        oRes.bAcked = true;
                    }
                    /* Replace in place: insert the new item, then remove the old one */
                    CListElement oElN = new CListElement(
                            nUtcTimeID,
                            nServerNo,
                            nEventNos,
                            nSubEventNo,
                            nCamNo1,
                            nCamNo2,
                            nDurationInSeconds,
                            nPrebufferInSeconds,
                            oRes.bAcked,
                            ref sDate,
                            ref sTime,
                            ref sDesc);
                    // The new element is inserted at n, which pushes the old one to n+1, where it
                    // is removed; the new row keeps the old row's position.
                    ListBox1.Insert(n, oElN);
                    ListBox1.RemoveAt(n+1, false);
                    if (oRes.bSelected)
                    {
                        // Reselects the row without raising NotificationSelected, because it is
                        // the same notification with updated data.
                        ListBoxSelectInternal(n, false);
                    }

                    break;
                }
            }
            return oRes;
        }

        /// <summary>
        /// Adds one row and always sets bAddedNew. For example, with 300 rows present, the row at
        /// index 0 is removed first, so the list stays at 300. A row older than m_nMinUtcTime is
        /// marked acknowledged and placed in time order, while any other row is appended at the
        /// end.
        /// </summary>
        private stNotificationResult AddInternal(
            Int64 nUtcTimeID,
            Int32 nServerNo,
            Int64 nEventNos,
            Int32 nSubEventNo,
            Int32 nCamNo1,
            Int32 nCamNo2,
            Int32 nDurationInSeconds,
            Int32 nPrebufferInSeconds,
            ref string sDate,
            ref string sTime,
            ref string sDesc)
        {
            stNotificationResult oRes;
            oRes.bAddedNew = false;
            oRes.bExisted = false;
            oRes.bExistingEventModified = false;
            oRes.bExistingCamModified = false;
            oRes.bAcked = false;
            oRes.bSelected = false;
            /* remove the 'NONE' item */
            if (m_nListTimeCount <= 0)
            {
                // A count of zero means the list holds at most the placeholder row, so clearing it
                // leaves only real notifications.
                ListBox1.Clear();
            }
            if (m_nListTimeCount >= MAX_LIST_COUNT)
            {
                ListBox1.RemoveAt(0, false);
                m_nListTimeCount -= 1;
            }
            /* If it is outside of the time limit, set the ack bit */
            Boolean bOutOfTime = false;
            if (nUtcTimeID < m_nMinUtcTime)
            {
                bOutOfTime = true;
                oRes.bAcked = true;
            }
            CListElement oElN = new CListElement(
                        nUtcTimeID,
                        nServerNo,
                        nEventNos,
                        nSubEventNo,
                        nCamNo1,
                        nCamNo2,
                        nDurationInSeconds,
                        nPrebufferInSeconds,
                        oRes.bAcked,
                        ref sDate,
                        ref sTime,
                        ref sDesc);
            if (bOutOfTime)
            {
                // Sorted placement happens only for old rows; recent rows keep arrival order at
                // the bottom.
                AddSortedInternal(ref oElN);
            }
            else
            {
                ListBox1.Add(oElN);
                m_nListTimeCount += 1;
            }
            oRes.bAddedNew = true;
            return oRes;
        }

        /// <summary>
        /// Inserts before the first row whose UTC time is greater than or equal to the new one, or
        /// appends if there is none. For example, with times 100, 200, 300 and a new 150, it lands
        /// at index 1. The scan goes by position, so it relies on the existing rows being in time
        /// order.
        /// </summary>
        private void AddSortedInternal(ref CListElement oElement)
        {
            int nCount = ListBox1.GetCount();
            int i;
            for (i = 0; i < nCount; i++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(i));
                if (oElC.m_nUtcTimeID >= oElement.m_nUtcTimeID)
                {
                    ListBox1.Insert(i, oElement);
                    m_nListTimeCount += 1;
                    return;
                }
            }
            ListBox1.Add(oElement);
            m_nListTimeCount += 1;
        }


        /// <summary>
        /// True when the two pairs hold the same numbers in either order: (1,2) matches (1,2) and
        /// (2,1), but (1,-1) does not match (1,2).
        /// </summary>
        private Boolean CamerasAreTheSame(
                Int32 nCurCamNo1,
                Int32 nCurCamNo2,
                Int32 nNewCamNo1,
                Int32 nNewCamNo2)
        {
            if((nCurCamNo1 == nNewCamNo1)&&(nCurCamNo2 == nNewCamNo2))
            {
                return true;
            }
            if((nCurCamNo1 == nNewCamNo2)&&(nCurCamNo2 == nNewCamNo1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the last nLen characters, or the whole string if it is shorter: "abcdef" with 3
        /// gives "def", and "ab" with 3 gives "ab".
        /// </summary>
        private string StringRight(ref string s, int nLen)
        {
            int n = s.Length - nLen;
            if (n < 0) n = 0;
            return s.Substring(n);
        }


        

        /// <summary>
        /// Only when the captions file under oPath can be set does it load control and context-menu
        /// texts by their Tag keys and the placeholder text. Otherwise m_oOemListEmpty keeps its
        /// previous value.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(
                oPath,
                "\\Captions\\",
                "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_oIniFile.LoadOemContextMenuStrip(contextMenuStrip1);
                // If the key is absent, the placeholder falls back to the English text given here.
                m_oOemListEmpty = m_oIniFile.Read("MESSAGES", "MSG_LIST_EMPTY", "Notification list empty.");
            }
        }

        /* used to raise events */
        private void ListBox1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            int n = ListBox1.SelectedIndex;
            // No event is raised while only the placeholder row is shown, so handlers never
            // receive its fake data.
            if (m_nListTimeCount > 0)
            {
                NotificationEventArgs oArg = PrepareEventNotification(n);
                OnNotificationSelected(oArg);
            }
        }

        /// <summary>
        /// Moves the selection to nIndex, with -1 meaning no selection. NotificationSelected is
        /// raised directly only when bRaiseEvent is set.
        /// </summary>
        private void ListBoxSelectInternal(int nIndex, Boolean bRaiseEvent)
        {
            ListBox1.SelectedIndex = nIndex;
            if (bRaiseEvent)
            {
                NotificationEventArgs oArg = PrepareEventNotification(nIndex);
                OnNotificationSelected(oArg);
            }
        }

        /// <summary>
        /// Ignored while there are no real rows. "MenuOpen" raises OpenWithClient for the selected
        /// row if there is one; any other item acknowledges the selected row without moving the
        /// selection.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int n = ListBox1.SelectedIndex;
            if(m_nListTimeCount > 0)
            {
                if (e.ClickedItem.Name == "MenuOpen")
                {
                    if (n >= 0)
                    {
                        NotificationEventArgs oArg = PrepareEventNotification(n);
                        OnOpenWithClient(oArg);
                    }
                }
                else
                {
                    AckCurrent(false);
                }
            }
        }

        /// <summary>
        /// Copies the row's time, server, cameras, duration and prebuffer into event arguments; the
        /// first two identifiers are always passed as 0.
        /// </summary>
        private NotificationEventArgs PrepareEventNotification(int nIndex)
        {
            CListElement oEl = (CListElement)(ListBox1.Get(nIndex));
            Int64 nNotCameraObjectID = 0;
            Int64 nCsEventID = 0;
            Int64 oUtcTimeID = oEl.m_nUtcTimeID;
            Int32 nServerNo = oEl.m_nServerNo;
            Int32 nCamNo1 = oEl.m_nCamNo1;
            Int32 nCamNo2 = oEl.m_nCamNo2;
            Int32 nDurationInSeconds = oEl.m_nDurationInSeconds;
            Int32 nExtraBeforeInSeconds = oEl.m_nPrebufferInSeconds;
            NotificationEventArgs oArg = new NotificationEventArgs(nNotCameraObjectID,
                nCsEventID,
                oUtcTimeID,
                nServerNo,
                nCamNo1,
                nCamNo2,
                nDurationInSeconds,
                nExtraBeforeInSeconds);
            return oArg;
        }

        // This function return true if an item is selected
        public Boolean GetSelected(
            out Int64 nUtcTimeID,
            out Int32 nServerNo,
            out Int32 nCamNo1,
            out Int32 nCamNo2)
        {
            // Defaults are written before the selection check, so a false return still leaves 0,
            // 0, -1, -1 in the outputs.
            nUtcTimeID = 0;
            nServerNo = 0;
            nCamNo1 = -1;
            nCamNo2 = -1;

            int nIndex = ListBox1.SelectedIndex;
            if (nIndex < 0) return false;

            CListElement oElC = (CListElement)(ListBox1.Get(nIndex));
            nUtcTimeID = oElC.m_nUtcTimeID;
            nServerNo = oElC.m_nServerNo;
            nCamNo1 = oElC.m_nCamNo1;
            nCamNo2 = oElC.m_nCamNo2;

            return true;
        }

        /// <summary>
        /// Moves the selection one row down and stops at the last row. With no selection (-1) it
        /// picks index 0, and on an empty list the index stays -1, so nothing happens.
        /// </summary>
        public void SelectNext(Boolean bRaiseEvent)
        {
            int nSelectedIndex = ListBox1.SelectedIndex+1;
            if (nSelectedIndex >= ListBox1.GetCount()) nSelectedIndex = ListBox1.GetCount()-1;
            if (nSelectedIndex >= 0)
            {
                ListBoxSelectInternal(nSelectedIndex, bRaiseEvent);
            }
        }

        /// <summary>
        /// Moves the selection one row up and stops at index 0. With no selection, -2 is clamped to
        /// 0, so the first row is picked, provided the list is not empty.
        /// </summary>
        public void SelectPrev(Boolean bRaiseEvent)
        {
            int nSelectedIndex = ListBox1.SelectedIndex-1;
            if (nSelectedIndex < 0) nSelectedIndex = 0;
            if (ListBox1.GetCount() > 0)
            {
                ListBoxSelectInternal(nSelectedIndex, bRaiseEvent);
            }
        }

        /// <summary>
        /// Selects the last row; an empty list gives -1 and returns without changing anything.
        /// </summary>
        public void SelectLast(Boolean bRaiseEvent)
        {
            int nSelectedIndex = ListBox1.GetCount()-1;
            // An empty list leaves the selection as it is.
            if (nSelectedIndex < 0) return;
            ListBoxSelectInternal(nSelectedIndex, bRaiseEvent);
        }
        /// <summary>
        /// Clears the selection and never raises NotificationSelected.
        /// </summary>
        public void SelectNone()
        {
            ListBoxSelectInternal(-1, false);
        }

        /// <summary>
        /// Selects the first row matching UTC time and server; returns false and leaves the
        /// selection as it is when none matches.
        /// </summary>
        public Boolean Select(Int64 nUtcTimeID, Int32 nServerNo, Boolean bRaiseEvent)
        {
            /* look for the item with the same time and server */
            int nCount = ListBox1.GetCount();
            int n;
            for (n = 0; n < nCount; n++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(n));
                if ((oElC.m_nUtcTimeID == nUtcTimeID) && (oElC.m_nServerNo == nServerNo))
                {
                    ListBoxSelectInternal(n, bRaiseEvent);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With bRaiseEvent false it does nothing and returns true. Otherwise it raises
        /// NotificationSelected again for the current row, if any, and returns false.
        /// </summary>
        public Boolean ForceReselect(Boolean bRaiseEvent)
        {
            if (!bRaiseEvent)
            {
                return true;
            }
            int n = ListBox1.SelectedIndex;
            if (n != -1)
            {
                NotificationEventArgs oArg = PrepareEventNotification(n);
                OnNotificationSelected(oArg);                
            }
            return false;
        }

        /// <summary>
        /// A row that is not in the list reports true, so callers treat unknown notifications as
        /// acknowledged.
        /// </summary>
        public Boolean IsAcked(Int64 nUtcTimeID, Int32 nServerNo)
        {
            /* look for the item with the same time and server */
            int nCount = ListBox1.GetCount();
            int n;
            for (n = 0; n < nCount; n++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(n));
                if ((oElC.m_nUtcTimeID == nUtcTimeID) && (oElC.m_nServerNo == nServerNo))
                {
                    return oElC.m_bAcked;
                }
            }
            return true;
        }

        /// <summary>
        /// Reports true when nothing is selected, the same way IsAcked treats a missing row.
        /// </summary>
        public Boolean IsAckedSelected()
        {
            int n = ListBox1.SelectedIndex;
            if (n < 0) return true;
            CListElement oElC = (CListElement)(ListBox1.Get(n));
            return oElC.m_bAcked;
        }

        /// <summary>
        /// Marks the selected row as acknowledged and redraws it; with no selection, nothing is
        /// marked. If bMoveToNextUnacked is set and the selection cannot move, NotificationSelected
        /// is raised with zeroed arguments and cameras -1.
        /// </summary>
        public void AckCurrent(Boolean bMoveToNextUnacked)
        {
            /* get current; if none, take the first one */
            int nCurr = ListBox1.SelectedIndex;
            int nIndex = nCurr;
            if (nIndex < 0)
            {
                nIndex = 0;
            }
            else
            {
                /* only if something is selected */
                if (m_nListTimeCount > 0)
                {
                    CListElement oElC = (CListElement)(ListBox1.Get(nIndex));
                    oElC.m_bAcked = true;
                    // The element is written back with ReplaceAt, and Refresh repaints it in the
                    // regular font and gray at once rather than waiting for the next Blink.
                    ListBox1.ReplaceAt(nIndex, oElC);
                    ListBox1.Refresh();
                }
              
            }

            /* Should cause selection event? */
            Boolean bSelectionChanged = false; 
            if (bMoveToNextUnacked)
            {
                if (!MoveToNextUnackedOrEnd())
                {
                    bSelectionChanged = true;
                }
            }
            if (bSelectionChanged)
            {
                /* raise Event for 'no selection' */
                NotificationEventArgs oArg = new NotificationEventArgs(0, 0, 0, 0, -1, -1, 0, 0);
                OnNotificationSelected(oArg);                
            }
        }

        /// <summary>
        /// Scans forward from the current row (or row 0), including that row, for the first
        /// unacknowledged one, and falls back to the last row. It returns false when that target is
        /// already selected. For example, with acknowledged flags T,T,F,T and row 1 selected, it
        /// selects row 2 and raises the event. On an empty list with no selection, the target -1
        /// equals the current index, so it returns false.
        /// </summary>
        private Boolean MoveToNextUnackedOrEnd()
        {
            /* get current; if none, take the first one */
            int nCurr = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();
            int nIndex = nCurr;
            if (nIndex < 0)
            {
                nIndex = 0;
            }
            int nSelectedIndex = -1;
            for (int i = nIndex; i < nCount; i++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(i));
                Boolean bAcked = oElC.m_bAcked;
                if (!bAcked)
                {
                    nSelectedIndex = i;
                    break;
                }
            }
            if (nSelectedIndex == -1) nSelectedIndex = nCount - 1;
            if (nSelectedIndex == nCurr)
            {
                return false;
            }
            ListBoxSelectInternal(nSelectedIndex, true);
            return true;
        }

        /// <summary>
        /// Selects the last row and raises NotificationSelected, returning false when the last row
        /// is already selected.
        /// </summary>
        private Boolean MoveToEnd()
        {
            /* get current; if none, take the first one */
            int nCurr = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();
            int nIndex = nCurr;
            if (nIndex < 0)
            {
                nIndex = 0;
            }
            int nSelectedIndex = nCount-1;
            if (nSelectedIndex == nCurr)
            {
                return false;
            }
            ListBoxSelectInternal(nSelectedIndex, true);
            return true;
        }

        /// <summary>
        /// Each call flips the blink colour and invalidates only unacknowledged rows, so only they
        /// repaint. How fast they flash depends entirely on how often the host calls this method.
        /// </summary>
        public void Blink()
        {
            m_bBlinkState = !m_bBlinkState;
            /* goes over the list and look for unacked items */
            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oElC = (CListElement)(ListBox1.Get(i));
                Boolean bAcked = oElC.m_bAcked;
                if (!bAcked)
                {
                    Rectangle oR = ListBox1.GetItemRectangle(i);
                    ListBox1.Invalidate(oR, true);
                }
            }
        }

        /// <summary>
        /// The menu opens at the mouse position on screen, not relative to the row that was
        /// clicked.
        /// </summary>
        private void ListBox1_RightClick(object sender, SimpleEventArgs e)
        {
            contextMenuStrip1.Show(Control.MousePosition); 
        }
    }

    /// <summary>
    /// Draws the hovered context-menu item with the same blue as the list's selected row; other
    /// items keep the system look.
    /// </summary>
    class MyToolStripRenderer : ToolStripSystemRenderer
    {
        private SolidBrush m_oHighlightBrush = new SolidBrush(Color.FromArgb(49, 106, 197));

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }
            // The fill covers the whole item from its own origin, including the margin the system
            // renderer would leave.
            Rectangle oR = new Rectangle(Point.Empty, e.Item.Size);
            e.Graphics.FillRectangle(m_oHighlightBrush, oR);
        }
    }




}

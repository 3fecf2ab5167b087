/*
 * The constructor marks every row, column and pin enabled, then builds seven rows of eight cells
 * and fills them. The Load handler sets m_bLoaded, fills again and applies the enable flags. After
 * that, output count, pin flags and captions go through FillGrid, which rebuilds the relay and
 * presence lists. Row and column flags go through EnableControls, which only greys cells.
 * SetAlarmOutput and GetAlarmOutput write and read the cells directly, so the grid is the only
 * store of the outputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using SolreNor;
using GalraRo;
using GarneNix;


namespace DialogInterface
{
    /// <summary>
    /// Grid of the fixed alarm outputs: one row per built-in event, eight cells per row at column
    /// indexes 0 to 7: event, object, relays, the four actions, and the minimum presence. The row
    /// index is the event index the host passes to SetAlarmOutput and GetAlarmOutput.
    /// </summary>
    public class AlarmOutputGridFixed : UserControl
    {
        private const int COL_COUNT = 8;
        private const int MAX_ALARM_PIN = 32;
        /// <summary>
        /// Longest minimum presence offered, in seconds; the presence list holds None plus this
        /// many entries, 11 in all.
        /// </summary>
        private const int MAX_PRESENCE = 10;

        /// <summary>
        /// Rows of the grid, in this order: object detection for person, vehicle and other, then
        /// motion, tracking, signal lost and communication error.
        /// </summary>
        private const int ROW_COUNT = 7;

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstGridV01 grid1;
        private bool m_bLoaded;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// does work, disposing grid1 as a child control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grid1 = new GalraRo.VstGridV01();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AutoAdjustLastColWidth = false;
            this.grid1.AutoAdjustLineHeight = true;
            this.grid1.AutoHideScrollbar = true;
            this.grid1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.grid1.BorderSize = 0;
            this.grid1.GridBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.grid1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.HeaderBackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.grid1.HeaderForeColor = System.Drawing.Color.Black;
            this.grid1.HighlightBackground = false;
            this.grid1.HotTrack = false;
            this.grid1.LineBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(698, 185);
            this.grid1.TabIndex = 1;
            // 
            // AlarmOutputGridFixed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmOutputGridFixed";
            this.Size = new System.Drawing.Size(698, 185);
            this.Load += new System.EventHandler(this.AlarmOutputGridFixed_Load);
            this.Resize += new System.EventHandler(this.AlarmOutputGridFixed_Resize);
            this.ResumeLayout(false);
        }

        public AlarmOutputGridFixed()
        {
            InitializeComponent();

            for (int nI = 0; nI < ROW_COUNT; nI++)
                m_bRowEnabled[nI] = true;

            for (int nI = 0; nI < COL_COUNT; nI++)
                m_bColEnabled[nI] = true;

            for (int nI = 0; nI < MAX_ALARM_PIN; nI++)
                m_bPinEnabled[nI] = true;

            // CreateGrid needs grid1 from InitializeComponent and the flags set above, because its
            // FillGrid builds the pin mask from m_bPinEnabled.
            CreateGrid();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these arrays exist when its loops
        /// fill them, even though they are declared below it. Four relays per row are offered until
        /// the host sets a count.
        /// </summary>
        private int m_nAvailableOutputCount = 4;
        private bool[] m_bRowEnabled = new bool[ROW_COUNT];
        private bool[] m_bColEnabled = new bool[COL_COUNT];
        private bool[] m_bPinEnabled = new bool[MAX_ALARM_PIN];

        /// <summary>
        /// Indexed by row, so each array needs ROW_COUNT entries; only the three object-detection
        /// rows have an object caption.
        /// </summary>
        private string[] m_sOemEvent = { "Object Detection", "Object Detection", "Object Detection", "Motion", "Tracking", "Signal Lost", "Communication Error" };
        private string[] m_sOemObject = { "Person", "Vehicle", "Other", "", "", "", "" };
        private string m_sOemNone = "None";
        private string m_sOemSecond = "sec";

        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        private void AlarmOutputGridFixed_Load(object sender, EventArgs e)
        {
            // Set before EnableControls, which does nothing while the flag is false, so flags
            // changed before Load are applied here in one pass.
            m_bLoaded = true;

            FillGrid();
            EnableControls();
        }

        private void AlarmOutputGridFixed_Resize(object sender, EventArgs e)
        {
            grid1.Size = Size;
        }

        private void CreateGrid()
        {
            grid1.SetRowSpacing(4);
            grid1.SetColSpacing(4);

            int nLineHeight = 20;

            for (int nRow = 0; nRow < ROW_COUNT; nRow++)
            {
                grid1.AddLine(nLineHeight, true);
                grid1.AddCell(nRow, 0, 172, 0, false); // Event
                grid1.AddCell(nRow, 0, 100, 0, false); // Object
                grid1.AddCell(nRow, 5, 100, 0, false); // Relays
                grid1.AddCell(nRow, 3, 45, 1, false);  // Record
                grid1.AddCell(nRow, 3, 45, 1, false);  // Email
                grid1.AddCell(nRow, 3, 45, 1, false);  // FTP
                grid1.AddCell(nRow, 3, 45, 1, false);  // Notify
                grid1.AddCell(nRow, 2, 100, 0, false); // Presence
            }

            FillGrid();
        }

        /// <summary>
        /// Writes the captions and rebuilds the relay and presence lists, keeping each row's
        /// choices across the rebuild.
        /// </summary>
        private void FillGrid()
        {
            for (int nRow = 0; nRow < ROW_COUNT; nRow++)
            {
                grid1.SetText(nRow, 0, m_sOemEvent[nRow]);
                grid1.SetText(nRow, 1, m_sOemObject[nRow]);

                ulong nRelays = grid1.GetChecks(nRow, 2);
                grid1.ListClear(nRow, 2);
                grid1.SetNoneString(nRow, 2, m_sOemNone);

                // No entries are added when the count is zero or negative; for a count of 4 the
                // entries added are 1, 2, 3 and 4.
                for (int nOut = 1; nOut <= m_nAvailableOutputCount; nOut++)
                    grid1.ListAdd(nRow, 2, nOut.ToString());

                // The saved mask goes back unchanged even when the new list is shorter than
                // before.
                grid1.SetChecks(nRow, 2, nRelays);

                ulong nEnableds = 0;
                // Covers all 32 pins whatever the output count; with only pins 0 and 2 enabled,
                // for example, the mask is 0b101 = 5.
                for (int nPin = 0; nPin < MAX_ALARM_PIN; nPin++)
                {
                    if (m_bPinEnabled[nPin])
                        nEnableds |= ((ulong)1 << nPin);
                }
                grid1.SetEnableds(nRow, 2, nEnableds);

                // Index 0 is None and index n is "n sec", so the selected index equals the
                // seconds.
                int nSel = grid1.GetSelectedIndex(nRow, 7);
                // A negative index, as when no presence is selected yet, falls back to 0, which is
                // None.
                if (nSel < 0)
                    nSel = 0;

                grid1.ListClear(nRow, 7);
                grid1.ListAdd(nRow, 7, m_sOemNone);
                for (int nSec = 1; nSec <= MAX_PRESENCE; nSec++)
                    grid1.ListAdd(nRow, 7, nSec.ToString() + " " + m_sOemSecond);

                grid1.SetSelectedIndex(nRow, 7, nSel);
            }
        }

        private void EnableControls()
        {
            if (!m_bLoaded)
                return;

            for (int nRow = 0; nRow < ROW_COUNT; nRow++)
            {
                // A cell is enabled only when both its row and its column are; EnableCol(2,
                // false), for example, greys the relay cell of all seven rows whatever the row
                // flags.
                for (int nCol = 0; nCol < COL_COUNT; nCol++)
                    grid1.EnableCell(nRow, nCol, m_bRowEnabled[nRow] && m_bColEnabled[nCol]);
            }
        }

        /// <summary>
        /// Capped at MAX_ALARM_PIN so the relay list never outgrows the 32-bit pin mask.
        /// </summary>
        public void SetAvailableAlarmOutputCount(int nOutputCount)
        {
            // A zero or negative count is stored as it is and leaves the relay lists with no
            // numbered entries.
            if (nOutputCount > MAX_ALARM_PIN)
                nOutputCount = MAX_ALARM_PIN;

            m_nAvailableOutputCount = nOutputCount;

            FillGrid();
        }

        /// <summary>
        /// Actions are bit flags: 0x02 record, 0x04 email, 0x01 FTP, 0x08 notify, the same mapping
        /// as the variable grid. Out-of-range rows are ignored.
        /// </summary>
        public void SetAlarmOutput(int nIndex, ulong nRelays, uint nActions, int nMinPresence)
        {
            if (nIndex < 0 || nIndex >= ROW_COUNT)
                return;

            grid1.SetChecks(nIndex, 2, nRelays);

            // Example: nActions 0x06 checks Record and Email and clears FTP and Notify; bits above
            // 0x08 are ignored.
            grid1.SetCheck(nIndex, 3, ((nActions & 0x02) == 0x02));
            grid1.SetCheck(nIndex, 4, ((nActions & 0x04) == 0x04));
            grid1.SetCheck(nIndex, 5, ((nActions & 0x01) == 0x01));
            grid1.SetCheck(nIndex, 6, ((nActions & 0x08) == 0x08));

            // The clamped value is used as the list index, which by FillGrid's layout is also the
            // number of seconds.
            nMinPresence = SolreNor.GlobalTools.Clamp(nMinPresence, 0, MAX_PRESENCE);
            grid1.SetSelectedIndex(nIndex, 7, nMinPresence);
        }

        /// <summary>
        /// An out-of-range row leaves every ref argument unchanged.
        /// </summary>
        public void GetAlarmOutput(int nIndex, ref ulong nRelays, ref uint nActions, ref int nMinPresence)
        {
            if (nIndex < 0 || nIndex >= ROW_COUNT)
                return;

            nRelays = grid1.GetChecks(nIndex, 2);

            // Cleared first so that no bit of the caller's value survives; each checked action
            // then adds its flag, so Email and Notify give 0x0C.
            nActions = 0;
            if (grid1.GetCheck(nIndex, 3))
                nActions |= 0x02;
            if (grid1.GetCheck(nIndex, 4))
                nActions |= 0x04;
            if (grid1.GetCheck(nIndex, 5))
                nActions |= 0x01;
            if (grid1.GetCheck(nIndex, 6))
                nActions |= 0x08;

            nMinPresence = grid1.GetSelectedIndex(nIndex, 7);
        }

        /// <summary>
        /// Out-of-range pins are ignored. The flag takes effect when the relay lists are rebuilt.
        /// </summary>
        public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
        {
            if (nOutputNo >= 0 && nOutputNo < MAX_ALARM_PIN)
            {
                m_bPinEnabled[nOutputNo] = bEnable;
                FillGrid();
            }
        }

        public void EnableRow(int nRow, bool bEnable)
        {
            if (nRow >= 0 && nRow < ROW_COUNT)
            {
                m_bRowEnabled[nRow] = bEnable;
                EnableControls();
            }
        }

        public void EnableCol(int nCol, bool bEnable)
        {
            if (nCol >= 0 && nCol < COL_COUNT)
            {
                m_bColEnabled[nCol] = bEnable;
                EnableControls();
            }
        }

        public void LoadOemSkin(string oPath)
        {
            // When the helper rejects the path, the current captions stay as they are.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // One caption is read for the three object-detection rows and copied to the other
                // two.
                m_sOemEvent[0] = m_oIniFile.Read("LABELS", "LB_OBJECT_DETECTION", "Object Detection");
                m_sOemEvent[1] = m_sOemEvent[0];
                m_sOemEvent[2] = m_sOemEvent[0];
                m_sOemEvent[3] = m_oIniFile.Read("LABELS", "LB_MOTION", "Motion");
                m_sOemEvent[4] = m_oIniFile.Read("LABELS", "LB_TRACKING", "Tracking");
                m_sOemEvent[5] = m_oIniFile.Read("LABELS", "LB_SIGNAL_LOST", "Signal Lost");
                m_sOemEvent[6] = m_oIniFile.Read("LABELS", "LB_COMM_ERROR", "Communication Error");
                m_sOemObject[0] = m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
                m_sOemObject[1] = m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
                m_sOemObject[2] = m_oIniFile.Read("LABELS", "LB_OTHER", "Other");
                m_sOemNone = m_oIniFile.Read("LABELS", "LB_NONE", "None");
                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");

                // Rewrites the captions and rebuilds both lists with the new None and seconds
                // texts, keeping each row's relay and presence choices.
                FillGrid();
            }
        }
    }
}

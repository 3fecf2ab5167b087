/*
 * A user control that edits a list of alarm-output rules, one grid line per rule. Each line has
 * ten columns: cascading zone type, pattern and zone lists, an object type, a multi-check relay
 * list, four action checkboxes and a minimum-presence list. Callers fill the zone-type tree with
 * AddZonePattern and AddZone, then call AddLine for each rule, and read the rules back with
 * GetLine. The column-enable and pin-enable flags, the output count and the caption strings are
 * stored in fields. Those settings are applied to the grid when lines are added, when the control
 * loads, or when they are changed after loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

namespace DialogInterface
{
    public class AlarmOutputGridVariable : UserControl
    {
        /// <summary>
        /// Not read by any code in this class.
        /// </summary>
        private const bool TEST_MODE = false;
        /// <summary>
        /// Number of cells per grid line; AddLine creates exactly this many. The value 10 also sets
        /// the top of the minimum-presence range, 0 to 10 seconds.
        /// </summary>
        private const int COL_COUNT = 10;
        /// <summary>
        /// Upper limit for the output count and size of the pin-enable mask. Pin n maps to bit n of
        /// the ulong passed to SetEnableds.
        /// </summary>
        private const int MAX_ALARM_PIN = 32;

        /// <summary>
        /// A named zone, the leaf of the type, pattern and zone tree shown in columns 0 to 2.
        /// </summary>
        private class CZone
        {
            public string m_sName = "Zone";
        }

        private class CZonePattern
        {
            public string m_sName = "Pattern";
            public List<CZone> m_oZoneList = new List<CZone>();
        }

        private class CZoneType
        {
            public string m_sName = "Zone Type";
            public List<CZonePattern> m_oPatternList = new List<CZonePattern>();
        }

        /// <summary>
        /// The constructor adds Detection at index 0 and Transition at index 1. No code removes
        /// types, so the list always has at least two entries, and LoadOemSkin relies on those
        /// indices.
        /// </summary>
        private List<CZoneType> m_oZoneTypeList = new List<CZoneType>();
        /// <summary>
        /// Number of numbered entries ("1".."N") in each line's relay list, after the None entry.
        /// </summary>
        private int m_nAvailableOutputCount = 4;
        /// <summary>
        /// Per-column enable flags. All start true, and EnableControls applies them to every line.
        /// </summary>
        private bool[] m_bColEnabled = new bool[COL_COUNT];
        /// <summary>
        /// Per-pin enable flags for the relay list. They are read only when a relay list is built
        /// or refilled.
        /// </summary>
        private bool[] m_bPinEnabled = new bool[MAX_ALARM_PIN];

        /// <summary>
        /// The caption fields below are read when a line is built. Lines already in the grid keep
        /// the captions they were created with.
        /// </summary>
        private String m_sOemSecond = "sec";
        private String m_sOemNone = "None";
        private String m_sOemPerson = "Person";
        private String m_sOemVehicule = "Vehicule";
        private String m_sOemUnknown = "Unknown";
        private String m_sOemDetection = "Detection";
        private String m_sOemTransition = "Transition";

        public event GarneNix.SimpleEventHandler LineSelected;

        /// <summary>
        /// Raises LineSelected. It is called by grid1_LineSelected, so a selection in the inner
        /// grid reaches this control's subscribers with the same arguments.
        /// </summary>
        protected virtual void OnLineSelected(GarneNix.SimpleEventArgs e)
        {
            if (LineSelected != null)
            {
                LineSelected(this, e);
            }
        }

        /// <summary>
        /// Height passed to grid1.AddLine for every new line.
        /// </summary>
        private int m_nLineHeight = 20;

        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        public AlarmOutputGridVariable()
        {
        	// Must run first, because it creates grid1, which CreateGrid and every later grid call
        	// use.
        	InitializeComponent();

            int nCol;
            for (nCol = 0; nCol < COL_COUNT; nCol++)
            {
                m_bColEnabled[nCol] = true;
            }

            int nPin;
            for (nPin = 0; nPin < MAX_ALARM_PIN; nPin++)
            {
                m_bPinEnabled[nPin] = true;
            }

            // Fill built in values here
            CZoneType oDetection = new CZoneType();
            oDetection.m_sName = m_sOemDetection;
            m_oZoneTypeList.Add(oDetection);

            CZoneType oTransition = new CZoneType();
            oTransition.m_sName = m_sOemTransition;
            m_oZoneTypeList.Add(oTransition);

            CreateGrid();
        }

        /// <summary>
        /// Set once the control has loaded. Until then, setting changes are only stored, and the
        /// Load handler applies them in one pass.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// First moment the stored output count, pin flags and column flags are pushed into lines
        /// that were added before loading.
        /// </summary>
        private void AlarmOutputGridVariable_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            FillCheckComboBoxes();
            EnableControls();
        }

        private void EnableControls()
        {
            // Before Load, skip the work; the Load handler calls this again.
            if (!m_bLoaded) return;

            int nCount = grid1.GetLineCount();
            int nLine;

            for (nLine = 0; nLine < nCount; nLine++)
            {
                int nCol;

                for (nCol = 0; nCol < COL_COUNT; nCol++)
                {
                    grid1.EnableCell(nLine, nCol, m_bColEnabled[nCol]);
                }
            }
        }

        /// <summary>
        /// Only the upper bound is checked. Zero or a negative count adds no numbered entries,
        /// leaving just the None string in each relay list.
        /// </summary>
        public void SetAvailableAlarmOutputCount(int nOutputCount)
        {
            if (nOutputCount > MAX_ALARM_PIN)
            {
                nOutputCount = MAX_ALARM_PIN;
            }

            m_nAvailableOutputCount = nOutputCount;

            if (m_bLoaded)
            {
                FillCheckComboBoxes();
            }
        }

        private void CreateGrid()
        {
            grid1.SetRowSpacing(4);
            grid1.SetColSpacing(4);

            m_nLineHeight = 20;

            grid1.EnableLineClickSelection(true);

            grid1.Visible = true;
        }

        /// <summary>
        /// Rebuilds column 4 of every existing line for the current output count and pin flags. The
        /// relay checks are read before ListClear and written back after the list is refilled, so a
        /// user's selection survives the rebuild.
        /// </summary>
        private void FillCheckComboBoxes()
        {
            int nCount = grid1.GetLineCount();
            int nLine;

            for (nLine = 0; nLine < nCount; nLine++)
            {
                ulong nRelays;

                nRelays = grid1.GetChecks(nLine, 4);

                grid1.ListClear(nLine, 4);
                grid1.SetNoneString(nLine, 4, m_sOemNone);

                int nOut;

                for (nOut = 1; nOut <= m_nAvailableOutputCount; nOut++)
                {
                    grid1.ListAdd(nLine, 4, nOut.ToString());
                }

                grid1.SetChecks(nLine, 4, nRelays);

                // Builds the enable mask one bit per pin. For example, if only pins 0 and 2 are
                // enabled, the mask is binary 101, which is 5.
                ulong nNewEnableds = 0;
                ulong oMask = 0x01;

                int nPin;
                for (nPin = 0; nPin < MAX_ALARM_PIN; nPin++)
                {
                    if (m_bPinEnabled[nPin])
                    {
                        nNewEnableds |= oMask;
                    }

                    oMask <<= 1;
                }

                grid1.SetEnableds(nLine, 4, nNewEnableds);
            }
        }

        /// <summary>
        /// An out-of-range zone type is silently ignored. Patterns must be added before AddLine for
        /// them to appear in that line's list.
        /// </summary>
        public void AddZonePattern(int nZoneType, string sName)
        {
            if (!ValidZoneType(nZoneType))
            {
                return;
            }

            CZonePattern oPattern = new CZonePattern();
            oPattern.m_sName = sName;

            m_oZoneTypeList[nZoneType].m_oPatternList.Add(oPattern);
        }

        private bool ValidZoneType(int nZoneType)
        {
            if ((nZoneType >= 0) && (nZoneType < m_oZoneTypeList.Count))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// True only when the zone type is valid and the pattern index exists within that type.
        /// </summary>
        private bool ValidZonePattern(int nZoneType, int nPatternNo)
        {
            if (ValidZoneType(nZoneType))
            {
                if ((nPatternNo >= 0) && (nPatternNo < m_oZoneTypeList[nZoneType].m_oPatternList.Count))
                {
                    return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// The pattern must already exist, so AddZonePattern has to be called before AddZone for
        /// the same indices; otherwise the zone is dropped.
        /// </summary>
        public void AddZone(int nZoneType, int nPatternNo, string sName)
        {
            if (!ValidZonePattern(nZoneType, nPatternNo))
            {
                return;
            }

            CZone oZone = new CZone();
            oZone.m_sName = sName;

            m_oZoneTypeList[nZoneType].m_oPatternList[nPatternNo].m_oZoneList.Add(oZone);
        }

        /// <summary>
        /// Removes all grid lines and every pattern, which drops their zones too. The two built-in
        /// zone types remain.
        /// </summary>
        public void ClearAll()
        {
            grid1.Clear();

            int nCount = m_oZoneTypeList.Count();
            int nType;

            for (nType = 0; nType < nCount; nType++)
            {
                m_oZoneTypeList[nType].m_oPatternList.Clear();
            }
        }

        /// <summary>
        /// Appends a line and sets every cell from the arguments. Out-of-range indices are clamped
        /// rather than rejected.
        /// </summary>
        public void AddLine(int nZoneType, int nZonePatternNo, int nZoneNo, int nObjectType, ulong nRelays, uint nActions, int nMinPresence)
        {
            // The current count becomes the new line's index, because lines are appended at the
            // end.
            int nLineNo = grid1.GetLineCount();

            grid1.AddLine(m_nLineHeight);

            bool bFiller = false;

            grid1.AddCell(nLineNo, 2, 56, 0, bFiller); // Zone type
            grid1.AddCell(nLineNo, 2, 56, 0, bFiller); // Pattern
            grid1.AddCell(nLineNo, 2, 55, 0, bFiller); // Zone
            grid1.AddCell(nLineNo, 2, 100, 0, bFiller); // Object
            grid1.AddCell(nLineNo, 5, 100, 0, bFiller); // Relays
            grid1.AddCell(nLineNo, 3, 45, 1, bFiller); // Actions
            grid1.AddCell(nLineNo, 3, 45, 1, bFiller); // Actions
            grid1.AddCell(nLineNo, 3, 45, 1, bFiller); // Actions
            grid1.AddCell(nLineNo, 3, 45, 1, bFiller); // Actions
            grid1.AddCell(nLineNo, 2, 100, 0, bFiller); // Presence

            int nCol = 0;
            int nCount;

            nCount = m_oZoneTypeList.Count();

            int i;

            for (i = 0; i < nCount; i++)
            {
                grid1.ListAdd(nLineNo, nCol, m_oZoneTypeList[i].m_sName);
            }

            // With the two built-in types, this clamps to 0..1; for example, a zone type of 5
            // becomes 1 (Transition).
            nZoneType = SolreNor.GlobalTools.Clamp(nZoneType, 0, nCount - 1);
            grid1.SetSelectedIndex(nLineNo, nCol, nZoneType);

            nCol = 1;
            nCount = m_oZoneTypeList[nZoneType].m_oPatternList.Count();

            for (i = 0; i < nCount; i++)
            {
                grid1.ListAdd(nLineNo, nCol, m_oZoneTypeList[nZoneType].m_oPatternList[i].m_sName);
            }

            // Math.Max keeps the range at 0..0 when the type has no patterns, so index 0 is
            // selected on an empty list.
            nZonePatternNo = SolreNor.GlobalTools.Clamp(nZonePatternNo, 0, Math.Max(nCount - 1, 0));
            grid1.SetSelectedIndex(nLineNo, nCol, nZonePatternNo);

            nCol = 2;

            // The zone column is filled only when a pattern exists. Otherwise
            // m_oPatternList[nZonePatternNo] would be out of range.
            if (nCount > 0)
            {
                nCount = m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList.Count();

                for (i = 0; i < nCount; i++)
                {
                    grid1.ListAdd(nLineNo, nCol, m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList[i].m_sName);
                }

                nZoneNo = SolreNor.GlobalTools.Clamp(nZoneNo, 0, Math.Max(nCount - 1, 0));
                grid1.SetSelectedIndex(nLineNo, nCol, nZoneNo);
            }

            nCol = 3;

            grid1.ListAdd(nLineNo, nCol, m_sOemPerson);
            grid1.ListAdd(nLineNo, nCol, m_sOemVehicule);
            grid1.ListAdd(nLineNo, nCol, m_sOemUnknown);

            // Index 0, 1 and 2 match the Person, Vehicle and Unknown entries added above.
            nObjectType = SolreNor.GlobalTools.Clamp(nObjectType, 0, 2);
            grid1.SetSelectedIndex(nLineNo, nCol, nObjectType);

            nCol = 4;

            grid1.SetNoneString(nLineNo, nCol, m_sOemNone);

            int nOut;

            for (nOut = 1; nOut <= m_nAvailableOutputCount; nOut++)
            {
                grid1.ListAdd(nLineNo, nCol, nOut.ToString());
            }

            // The relay bitmask is passed to the grid unchanged.
            grid1.SetChecks(nLineNo, nCol, nRelays);

            ulong nNewEnableds = 0;
            ulong oMask = 0x01;

            int nPin;
            for (nPin = 0; nPin < MAX_ALARM_PIN; nPin++)
            {
                if (m_bPinEnabled[nPin])
                {
                    nNewEnableds |= oMask;
                }

                oMask <<= 1;
            }

            grid1.SetEnableds(nLineNo, nCol, nNewEnableds);

            nCol = 5;

            // Action bits are not in column order: column 5 is 0x02, column 6 is 0x04, column 7 is
            // 0x01 and column 8 is 0x08. For example, nActions = 0x05 checks columns 6 and 7.
            // GetLine uses the same mapping in reverse.
            grid1.SetCheck(nLineNo, nCol, ((nActions & 0x02) == 0x02));

            nCol = 6;

            grid1.SetCheck(nLineNo, nCol, ((nActions & 0x04) == 0x04));

            nCol = 7;
            
            grid1.SetCheck(nLineNo, nCol, ((nActions & 0x01) == 0x01));

            nCol = 8;

            grid1.SetCheck(nLineNo, nCol, ((nActions & 0x08) == 0x08));

            nCol = 9;

            // Index 0 is None and index i is "i sec", so the selected index equals the number of
            // seconds. For example, 15 is clamped to 10 and shows "10 sec".
            grid1.ListAdd(nLineNo, nCol, m_sOemNone);

            for (i = 1; i <= COL_COUNT; i++)
            {
                grid1.ListAdd(nLineNo, nCol, i.ToString() + " " + m_sOemSecond);
            }

            nMinPresence = SolreNor.GlobalTools.Clamp(nMinPresence, 0, COL_COUNT);
            grid1.SetSelectedIndex(nLineNo, nCol, nMinPresence);

            // Applies the column-enable flags to the new line as well (this does nothing before
            // Load).
            EnableControls();
        }

        /// <summary>
        /// Reverses AddLine. If the index is out of range, the method returns and leaves all ref
        /// values as the caller passed them.
        /// </summary>
        public void GetLine(int nIndex, ref int nZoneType, ref int nZonePatternNo, ref int nZoneNo, ref int nObjectType, ref ulong nRelays, ref uint nActions, ref int nMinPresence)
        {
            if ((nIndex < 0) || (nIndex >= grid1.GetLineCount()))
            {
                return;
            }

            // Reset so that only the checkboxes read below contribute bits.
            nActions = 0;

            int nCol = 0;

            nZoneType = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = 1;

            nZonePatternNo = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = 2;

            nZoneNo = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = 3;

            nObjectType = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = 4;

            nRelays = grid1.GetChecks(nIndex, nCol);

            nCol = 5;

            if (grid1.GetCheck(nIndex, nCol))
            {
                nActions |= 0x02;
            }

            nCol = 6;

            if (grid1.GetCheck(nIndex, nCol))
            {
                nActions |= 0x04;
            }

            nCol = 7;

            if (grid1.GetCheck(nIndex, nCol))
            {
                nActions |= 0x01;
            }

            nCol = 8;

            if (grid1.GetCheck(nIndex, nCol))
            {
                nActions |= 0x08;
            }

            nCol = 9;

            nMinPresence = grid1.GetSelectedIndex(nIndex, nCol);
        }

        public int GetCount()
        {
            return grid1.GetLineCount();
        }

        /// <summary>
        /// Out-of-range columns are ignored. A change is shown at once after Load, otherwise at
        /// Load.
        /// </summary>
        public void EnableCol(int nCol, bool bEnable)
        {
            if (!((nCol >= 0) && (nCol < COL_COUNT)))
            {
                return;
            }

            m_bColEnabled[nCol] = bEnable;

            if (m_bLoaded)
            {
                EnableControls();
            }
        }

        /// <summary>
        /// Reads captions from Alarm.ini in a Captions subfolder of the path, passing the built-in
        /// text as each Read's third argument. It also renames the two built-in zone types by
        /// index. Nothing changes if SetNewPathAndFileName returns false.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
                m_sOemNone = m_oIniFile.Read("LABELS", "LB_NONE", "None");
                m_sOemPerson = m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
                m_sOemVehicule = m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
                m_sOemUnknown = m_oIniFile.Read("LABELS", "LB_UNKNOWN", "Unknown");
                m_sOemDetection = m_oIniFile.Read("LABELS", "LB_DETECTION", "Detection");
                m_sOemTransition = m_oIniFile.Read("LABELS", "LB_TRANSITION", "Transition");

                m_oZoneTypeList[0].m_sName = m_sOemDetection;
                m_oZoneTypeList[1].m_sName = m_sOemTransition;

                if (m_bLoaded)
                {
                    FillCheckComboBoxes();
                }
            }
        }

        /// <summary>
        /// Keeps the cascading lists consistent. A change in column 0 refills column 1 and selects
        /// pattern 0, then changes nCellNo to 1 so the block below also refills column 2. A change
        /// in column 1 refills only column 2. Other columns are ignored.
        /// </summary>
        private void grid1_CellChanged(object sender, GarneNix.GridEventArgs e)
        {
            int nCellNo = e.nCellNo;

            if (!(nCellNo == 0 || nCellNo == 1))
            {
                return;
            }

            int nLineNo = e.nLineNo;

            int nZoneType = grid1.GetSelectedIndex(nLineNo, 0);
            int nZonePatternNo = grid1.GetSelectedIndex(nLineNo, 1);

            if (nCellNo == 0)
            {
                nCellNo = 1;

                grid1.ListClear(nLineNo, nCellNo);

                int nCount = m_oZoneTypeList[nZoneType].m_oPatternList.Count();
                int nPattern;

                for (nPattern = 0; nPattern < nCount; nPattern++)
                {
                    grid1.ListAdd(nLineNo, nCellNo, m_oZoneTypeList[nZoneType].m_oPatternList[nPattern].m_sName);
                }

                nZonePatternNo = 0;

                grid1.SetSelectedIndex(nLineNo, nCellNo, nZonePatternNo);
            }

            if (nCellNo == 1)
            {
                nCellNo = 2;
                grid1.ListClear(nLineNo, nCellNo);

                int nZoneCount = 0;

                // Guards the empty-pattern case, where the zone list stays empty.
                if (m_oZoneTypeList[nZoneType].m_oPatternList.Count > 0)
                {
                    nZoneCount = m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList.Count;
                }

                int nZone;

                for (nZone = 0; nZone < nZoneCount; nZone++)
                {
                    grid1.ListAdd(nLineNo, nCellNo, m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList[nZone].m_sName);
                }

                int nZoneNo = 0;

                grid1.SetSelectedIndex(nLineNo, nCellNo, nZoneNo);
            }
        }

        private void AlarmOutputGridVariable_Resize(object sender, EventArgs e)
        {
            // Keeps the grid filling the whole control.
            grid1.Size = Size;
        }

        public void SelectLine(int nLine)
        {
            grid1.SelectLine(nLine);
        }

        public int GetSelectedLine()
        {
            return (grid1.GetSelectedLine());
        }

        public void DeleteLine(int nLine)
        {
            grid1.DeleteLine(nLine, true);
        }

        private void grid1_LineSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            OnLineSelected(e);
        }

        public int GetLineCount()
        {
            return (grid1.GetLineCount());
        }

        /// <summary>
        /// Only stores the flag. It reaches the grid the next time a relay list is built, by
        /// AddLine or FillCheckComboBoxes.
        /// </summary>
        public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
        {
            if (nOutputNo >= 0 && nOutputNo < MAX_ALARM_PIN)
            {
                m_bPinEnabled[nOutputNo] = bEnable;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GalraRo.VstGridV01 grid1;

        private IContainer components = null;

        /// <summary>
        /// Creates grid1 and wires its LineSelected and CellChanged events, plus this control's
        /// Load and Resize handlers, to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid1 = new GalraRo.VstGridV01();
            this.SuspendLayout();
            //
            // grid1
            //
            this.grid1.AutoAdjustLastColWidth = false;
            this.grid1.AutoAdjustLineHeight = true;
            this.grid1.AutoHideScrollbar = false;
            this.grid1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.grid1.BorderSize = 0;
            this.grid1.GridBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.grid1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.HeaderBackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.grid1.HeaderForeColor = System.Drawing.Color.Black;
            this.grid1.HighlightBackground = true;
            this.grid1.HotTrack = false;
            this.grid1.LineBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(670, 262);
            this.grid1.TabIndex = 1;
            this.grid1.LineSelected += new GarneNix.SimpleEventHandler(this.grid1_LineSelected);
            this.grid1.CellChanged += new GarneNix.GridEventHandler(this.grid1_CellChanged);
            //
            // AlarmOutputGridVariable
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmOutputGridVariable";
            this.Size = new System.Drawing.Size(676, 447);
            this.Load += new EventHandler(this.AlarmOutputGridVariable_Load);
            this.Resize += new System.EventHandler(this.AlarmOutputGridVariable_Resize);
            this.ResumeLayout(false);
        }
    }

}

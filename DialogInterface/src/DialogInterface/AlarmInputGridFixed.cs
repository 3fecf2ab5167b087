/*
 * Shows a fixed grid of 32 alarm input rows, each with a label, two check cells, an action list
 * and a parameter list. The constructor builds every row once. The Load handler fills the labels
 * and action lists, then applies the enable state. That state combines per-row and per-column
 * flags, the chosen action, and the number of available inputs, which decides how many lines are
 * shown. Callers write and read each input's settings through SetAlarmInput and GetAlarmInput, and
 * can wrap many calls in BatchModeBegin/BatchModeEnd so the enable pass runs once.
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
    public class AlarmInputGridFixed : UserControl
    {
        private const bool TEST_MODE = false;

        private const int COL_COUNT = 5;
        /// <summary>
        /// Number of grid rows created; every public row index is checked against this bound.
        /// </summary>
        private const int MAX_ALARM_PIN = 32;

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstGridV01 grid1;
        /// <summary>
        /// While true, EnableControls returns at once; BatchModeEnd clears it and applies the
        /// pending state in one pass.
        /// </summary>
        private bool m_bBatchMode;
        /// <summary>
        /// Set only by the Load handler; until then EnableControls does nothing, so setters called
        /// earlier just store their flags.
        /// </summary>
        private bool m_bLoaded;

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
            this.grid1.Size = new System.Drawing.Size(670, 262);
            this.grid1.TabIndex = 1;
            this.grid1.CellChanged += new GarneNix.GridEventHandler(this.grid1_CellChanged);
            // 
            // AlarmInputGridFixed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmInputGridFixed";
            this.Size = new System.Drawing.Size(687, 474);
            this.Load += new System.EventHandler(this.AlarmInputGridFixed_Load);
            this.Resize += new System.EventHandler(this.AlarmInputGridFixed_Resize);
            this.ResumeLayout(false);
        }

        public AlarmInputGridFixed()
        {
            InitializeComponent();

            // All rows and columns start enabled; EnableControls ANDs these flags with the
            // per-cell rule.
            for (int nI = 0; nI < MAX_ALARM_PIN; nI++)
                m_bRowEnabled[nI] = true;

            for (int nI = 0; nI < COL_COUNT; nI++)
                m_bColEnabled[nI] = true;

            CreateGrid();
        }

        /// <summary>
        /// Lines at or above this index are hidden by EnableControls; with the default 4, rows 0 to
        /// 3 of the 32 are shown.
        /// </summary>
        private int m_nAvailableInputCount = 4;
        private bool[] m_bRowEnabled = new bool[MAX_ALARM_PIN];
        private bool[] m_bColEnabled = new bool[COL_COUNT];

        private string m_sOemInput = "Input";
        private string m_sOemAction0 = "None";
        private string m_sOemAction1 = "Call Preset";
        private string m_sOemAction2 = "Interrupt PTZ";
        private string m_sOemParameterNone = "None";

        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

        private void AlarmInputGridFixed_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            FillGrid();

            grid1.Visible = true;
            EnableControls();
        }

        private void EnableControls()
        {
            if (!m_bLoaded || m_bBatchMode)
                return;

            for (int nRow = 0; nRow < MAX_ALARM_PIN; nRow++)
			{
                for (int nCol = 0; nCol < COL_COUNT; nCol++)
                {
                    bool bCellEnable = true;

                    // The parameter column is usable only when action index 1 is selected; index
                    // 0, 2 or any other value disables it.
                    if (nCol == 4 && grid1.GetSelectedIndex(nRow, 3) != 1)
                        bCellEnable = false;

                    grid1.EnableCell(nRow, nCol, m_bRowEnabled[nRow] && m_bColEnabled[nCol] ? bCellEnable : false);
                }
                // Line visibility depends only on the available count, not on the row or column
                // flags.
                grid1.ShowLine(nRow, nRow < m_nAvailableInputCount);
			}
        }

        private void AlarmInputGridFixed_Resize(object sender, EventArgs e)
        {
            // Keeps the grid filling the whole control.
            grid1.Size = Size;
        }

        public void SetAvailableAlarmInputCount(int nInputCount)
        {
            // Only the upper bound is clamped; a negative count hides every line, since no row
            // index is below it.
            if (nInputCount > MAX_ALARM_PIN)
                nInputCount = MAX_ALARM_PIN;

            m_nAvailableInputCount = nInputCount;

            if (m_bLoaded)
                EnableControls();
        }

        private const int COL_WIDTH = 45;
        private void CreateGrid()
        {
            grid1.SetRowSpacing(4);
            grid1.SetColSpacing(4);

            int nLineHeight = 20;
            int nRow = 0;

            // Stays hidden until the Load handler has filled the grid and shows it.
            grid1.Visible = false;

            for (nRow = 0; nRow < MAX_ALARM_PIN; nRow++)
            {
                grid1.AddLine(nLineHeight, false);
                grid1.AddCell(nRow, 0, 70, 0, false); // N
                grid1.AddCell(nRow, 3, COL_WIDTH, 1, false); // Record
                grid1.AddCell(nRow, 3, COL_WIDTH, 1, false); // Email
                grid1.AddCell(nRow, 2, 130, 0, false);  // Action
                grid1.AddCell(nRow, 2, 130, 0, false); //Parameter
            }
        }

        private void FillGrid()
        {
            for (int nRow = 0; nRow < MAX_ALARM_PIN; nRow++)
            {
                grid1.SetText(nRow, 0, m_sOemInput + " " + (nRow + 1) + ":");

                // The current action is kept across refills, so reloading captions does not reset
                // the user's choice; a negative index becomes 0.
                int nSel = grid1.GetSelectedIndex(nRow, 3);
                if (nSel < 0)
                    nSel = 0;

                grid1.ListClear(nRow, 3);

                grid1.ListAdd(nRow, 3, m_sOemAction0);
                grid1.ListAdd(nRow, 3, m_sOemAction1);
                grid1.ListAdd(nRow, 3, m_sOemAction2);

                grid1.SetSelectedIndex(nRow, 3, nSel);
            }
        }




        public void EnableRow(int nRow, bool bEnable)
        {
            if (nRow >= 0 && nRow < MAX_ALARM_PIN)
            {
                m_bRowEnabled[nRow] = bEnable;

                if (m_bLoaded)
                    EnableControls();
            }
        }

        public void EnableCol(int nCol, bool bEnable)
        {
            if (nCol >= 0 && nCol < COL_COUNT)
            {
                m_bColEnabled[nCol] = bEnable;

                if (m_bLoaded)
                    EnableControls();
            }
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemInput = m_oIniFile.Read("LABELS", "LB_INPUT", "Input Pin");
                m_sOemAction0 = m_oIniFile.Read("LABELS", "LB_ACTION0", "None");
                m_sOemAction1 = m_oIniFile.Read("LABELS", "LB_ACTION1", "Call Preset");
                m_sOemAction2 = m_oIniFile.Read("LABELS", "LB_ACTION2", "Interrupt PTZ");

                m_sOemParameterNone = m_oIniFile.Read("LABELS", "LB_PARAMETER_NONE", "None");

                // Before Load, the new captions are applied by the Load handler's own FillGrid
                // call.
                if (m_bLoaded)
                    FillGrid();
            }
        }

        public void ClearPresetList()
        {
            for (int nRow = 0; nRow < MAX_ALARM_PIN; nRow++)
			    grid1.ListClear(nRow, 4);
        }

        /// <summary>
        /// Every row gets the same preset list, and the position in it is the nParameter value used
        /// by SetAlarmInput and GetAlarmInput.
        /// </summary>
        public void AddPreset(string sName)
        {
            for (int nRow = 0; nRow < MAX_ALARM_PIN; nRow++)
			    grid1.ListAdd(nRow, 4, sName);
        }

        public void SetAlarmInput(int nInputNo, bool bRecord, bool bEmail, int nAction, int nParameter)
        {
            if (nInputNo < 0 || nInputNo >= MAX_ALARM_PIN)
                return;

            grid1.SetCheck(nInputNo, 1, bRecord);
            
            grid1.SetCheck(nInputNo, 2, bEmail);

            // Clamped to 0..2, the three entries FillGrid adds; for example 5 becomes 2 and -3
            // becomes 0.
            if (nAction < 0)
                nAction = 0;
            else if (nAction > 2)
                nAction = 2;

            grid1.SetSelectedIndex(nInputNo, 3, nAction);

            // Only negative values are clamped; a value past the preset list is passed to the grid
            // as is.
            if (nParameter < 0)
                nParameter = 0;

            grid1.SetSelectedIndex(nInputNo, 4, nParameter);

            // Re-evaluates whether the parameter cell is enabled for the new action; skipped in
            // batch mode or before Load.
            EnableControls();
        }

        public bool GetAlarmInput(int nInputNo, ref bool bRecord, ref bool bEmail, ref int nAction, ref int nParameter)
        {
            if (nInputNo < 0 || nInputNo >= MAX_ALARM_PIN)
                return false;

            bRecord = grid1.GetCheck(nInputNo, 1);

            bEmail = grid1.GetCheck(nInputNo, 2); 
            
            // Indices are returned unclamped; FillGrid treats a negative index as possible, so
            // callers may receive one.
            nAction = grid1.GetSelectedIndex(nInputNo, 3);

            nParameter = grid1.GetSelectedIndex(nInputNo, 4);

            return true;
        }

        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
            // Only a change in the action column affects the enable state.
            if(e.nCellNo==3)
                EnableControls();
        }

        public void BatchModeBegin()
        {
            // Intended to bracket many SetAlarmInput calls so the full 32-by-5 enable pass is not
            // repeated for each call.
            m_bBatchMode = true;
        }

        public void BatchModeEnd()
        {
            m_bBatchMode = false;
            EnableControls();
        }

    }
}

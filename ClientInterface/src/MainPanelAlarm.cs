using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace ClientInterface
{
    /// <summary>
    /// Two grids of alarm buttons, outputs above inputs, with up to 64 of each. State, type and
    /// name live in arrays that are independent of the buttons. Values set before Load, or for
    /// hidden buttons, are kept and applied when the buttons are rebuilt.
    /// </summary>
    public class MainPanelAlarm : UserControl
    {
        #region delegates and events
        public event SimpleEventHandler AlarmOutputButtonClick;
        protected virtual void OnAlarmOutputButtonClick(SimpleEventArgs e)
        {
            // if AlarmOutputButtonClick has eventhandlers, then call them
            if (AlarmOutputButtonClick != null)
            {
                AlarmOutputButtonClick(this, e);
            }
        }
        #endregion
        #region private fields
        const int MAX_ALARMS = 64;
        private bool m_bLoaded = false;
        private int m_nOutputCount = 8;
        private int m_nInputCount = 8;
        /// <summary>
        /// Counts the buttons that already exist in the group. CreateGroupButtons only adds pin
        /// indexes from this value up to the requested count.
        /// </summary>
        private int m_nCreatedOutputCount = 1; // there is always one button created in the designer
        private int m_nCreatedInputCount = 1; // there is always one button created in the designer
        private bool m_bEnableManualAlarmOutput = true;
        private bool[] m_bOutputType = new bool[MAX_ALARMS];
        private bool[] m_bOutputState = new bool[MAX_ALARMS];
        private bool[] m_bInputState = new bool[MAX_ALARMS];
        private string[] m_sOutputName = new string[MAX_ALARMS];
        private string[] m_sInputName = new string[MAX_ALARMS];
        private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
        #endregion
        #region designer fields
        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstAlarmButtonV01 FirstOutputButton;
        private GalraRo.VstGroupBoxV01 groupOutput;
        private GalraRo.VstGroupBoxV01 groupInput;
        private GalraRo.VstAlarmButtonV01 FirstInputButton;
        #endregion
        #region constructor
        /// <summary>
        /// MainPanelAlarm Class Constructor.
        /// </summary>
        public MainPanelAlarm()
        {
            InitializeComponent();
            for (int i = 0; i < MAX_ALARMS; i++)
            {
                // set default values
                m_bOutputType[i] = false;
                m_bOutputState[i] = false;
                m_bInputState[i] = false;
                // Default names are 1-based numbers, so index 0 is named "1".
                m_sOutputName[i] = (i + 1).ToString();
                m_sInputName[i] = (i + 1).ToString();
            }
        }
        #endregion
        #region events
        private void MainPanelAlarm_Load(object sender, EventArgs e)
        {
            // Set the flag first, or CreateButtons returns without doing anything.
            m_bLoaded = true;
            CreateButtons();
        }
        #endregion
        #region public methods
        /// <summary>
        /// current number of output alarms, adjusted to be within the allowed range
        /// </summary>
        public int OutputCount
        {
            get { return m_nOutputCount; }
            set
            {
                m_nOutputCount = value;
                // Clamped to 0..64. For example, -3 becomes 0 and 100 becomes 64. Then the grid is
                // rebuilt.
                if (m_nOutputCount < 0) m_nOutputCount = 0;
                if (m_nOutputCount > MAX_ALARMS) m_nOutputCount = MAX_ALARMS;
                CreateButtons();
            }
        }
        /// <summary>
        /// current number of input alarms, adjusted to be within the allowed range
        /// </summary>
        public int InputCount
        {
            get { return m_nInputCount; }
            set
            {
                m_nInputCount = value;
                if (m_nInputCount < 0) m_nInputCount = 0;
                if (m_nInputCount > MAX_ALARMS) m_nInputCount = MAX_ALARMS;
                CreateButtons();
            }
        }

        /// <summary>
        /// Enable or disable the ability to manually set definable alarm outputs
        /// </summary>
        public void EnableManualAlarmOutput(bool bEnable)
        {
            m_bEnableManualAlarmOutput = bEnable;
            // The grid is rebuilt so that every output button picks up the new clickable setting.
            CreateButtons();
        }

        /// <summary>
        /// sets the output alarm type for the specified alarm output
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <param name="bReliability">true if it is a reliability alarm</param>
        public void SetOutputType(int nIndex, bool bReliability)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return; // index out of bounds
            m_bOutputType[nIndex] = bReliability;
            int nColorIndex = 0;
            // Color index 2 marks a reliability alarm and 0 a plain alarm, the same values
            // CreateGroupButtons uses.
            if (bReliability) nColorIndex = 2;
            GalraRo.VstAlarmButtonV01 oButton = GetOutputButton(nIndex);
            if (oButton != null)
            {
                oButton.ColorIndex = nColorIndex;
            }
        }
        /// <summary>
        /// reads the output alarm type for the specified alarm output
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <returns>true if it is a reliability alarm</returns>
        public bool GetOutputType(int nIndex)
        {
            // Out-of-range indexes read as false rather than throwing.
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return false; // index out of bounds
            return m_bOutputType[nIndex];
        }
        /// <summary>
        /// sets the output alarm state for the specified alarm output (can be used for manual management)
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <param name="bState">true if the alarm is currently high, e.g. on</param>
        public void SetOutputState(int nIndex, bool bState)
        {
            // Out-of-range indexes are ignored silently.
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return; // index out of bounds
            SetOutputStateInternal(nIndex, bState);
        }
        /// <summary>
        /// sets the output alarm state for the specified alarm output
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <param name="bState">true if the alarm is currently high, e.g. on</param>
        public void SetOutputStateInternal(int nIndex, bool bState)
        {
            // The array is written even when no button exists yet, and CreateGroupButtons applies
            // the value later.
            m_bOutputState[nIndex] = bState;
            GalraRo.VstAlarmButtonV01 oButton = GetOutputButton(nIndex);
            if (oButton != null)
            {
                oButton.State = bState;
            }
        }

        /// <summary>
        /// gets the output alarm state for the specified alarm output (can be used for manual management)
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <returns>true if the alarm is currently high, e.g. on</returns>
        public bool GetOutputState(int nIndex)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return false; // index out of bounds
            return m_bOutputState[nIndex];
        }
        /// <summary>
        /// sets the input alarm state for the specified alarm input
        /// </summary>
        /// <param name="nIndex">index of the input alarm</param>
        /// <param name="bState">true if the alarm is currently high, e.g. on</param>
        public void SetInputState(int nIndex, bool bState)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return; // index out of bounds
            SetInputStateInternal(nIndex, bState);
        }
        /// <summary>
        /// sets the input alarm state for the specified alarm input (internal only)
        /// </summary>
        /// <param name="nIndex">index of the input alarm</param>
        /// <param name="bState">true if the alarm is currently high, e.g. on</param>
        private void SetInputStateInternal(int nIndex, bool bState)
        {
            m_bInputState[nIndex] = bState;
            GalraRo.VstAlarmButtonV01 oButton = GetInputButton(nIndex);
            if (oButton != null)
            {
                oButton.State = bState;
            }
        }
        /// <summary>
        /// gets the input alarm state for the specified alarm input
        /// </summary>
        /// <param name="nIndex">index of the input alarm</param>
        /// <returns>true if the alarm is currently high, e.g. on</returns>
        public bool GetInputState(int nIndex)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return false; // index out of bounds
            return m_bInputState[nIndex];
        }
        /// <summary>
        /// sets the alarm states of all inputs and outputs in one call
        /// </summary>
        /// <param name="nOutputLow">bit codes for outputs 1-32</param>
        /// <param name="nOutputHi">bit codes for outputs 33-64</param>
        /// <param name="nInputLow">bit codes for inputs 1-32</param>
        /// <param name="nInputHi">bit codes for inputs 33-64</param>
        public void SetStates(uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi)
        {
            const int NUMBITS = 32;
            uint nTest = 1;
            bool bTest = false;
            // lower 32
            for (int i = 0; i < NUMBITS; i++)
            {
                bTest = (nInputLow & nTest) != 0;
                // Only changed entries are pushed, so unchanged buttons are not touched.
                if (bTest != m_bInputState[i])
                {
                    SetInputStateInternal(i, bTest);
                }
                bTest = (nOutputLow & nTest) != 0;
                if (bTest != m_bOutputState[i])
                {
                    SetOutputStateInternal(i, bTest);
                }
                nTest <<= 1;
            }
            // upper 32
            nTest = 1;
            for (int i = NUMBITS; i < MAX_ALARMS; i++)
            {
                bTest = (nInputHi & nTest) != 0;
                if (bTest != m_bInputState[i])
                {
                    SetInputStateInternal(i, bTest);
                }
                bTest = (nOutputHi & nTest) != 0;
                if (bTest != m_bOutputState[i])
                {
                    SetOutputStateInternal(i, bTest);
                }
                nTest <<= 1;
            }
        }
        /// <summary>
        /// sets the output alarm name for the specified alarm output
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <param name="sName">new name</param>
        public void SetOutputName(int nIndex, string sName)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return; // index out of bounds
            // An empty or null name falls back to the 1-based number, so index 4 becomes "5".
            if (sName == null || sName == "") sName = (nIndex + 1).ToString();
            m_sOutputName[nIndex] = sName;
            GalraRo.VstAlarmButtonV01 oButton = GetOutputButton(nIndex);
            if (oButton != null)
            {
                oButton.ToolTip = sName;
            }
        }
        /// <summary>
        /// gets the output alarm name for the specified alarm output
        /// </summary>
        /// <param name="nIndex">index of the output alarm</param>
        /// <returns>current name</returns>
        public string GetOutputName(int nIndex)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return ""; // index out of bounds
            return m_sOutputName[nIndex];
        }
        /// <summary>
        /// sets the input alarm name for the specified alarm input
        /// </summary>
        /// <param name="nIndex">index of the input alarm</param>
        /// <param name="sName">new name</param>
        public void SetInputName(int nIndex, string sName)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return; // index out of bounds
            if (sName == null || sName == "") sName = (nIndex + 1).ToString();
            m_sInputName[nIndex] = sName;
            GalraRo.VstAlarmButtonV01 oButton = GetInputButton(nIndex);
            if (oButton != null)
            {
                oButton.ToolTip = sName;
            }
        }
        /// <summary>
        /// gets the input alarm name for the specified alarm input
        /// </summary>
        /// <param name="nIndex">index of the input alarm</param>
        /// <returns>current name</returns>
        public string GetInputName(int nIndex)
        {
            if (nIndex < 0 || nIndex >= MAX_ALARMS) return ""; // index out of bounds
            return m_sInputName[nIndex];
        }
        #endregion //public methods
        #region private methods
        private void CreateButtons()
        {
            // Before Load the group sizes are not final, so count and option changes are only
            // stored. Load sets the flag and builds everything once.
            if (m_bLoaded == false) return; // don't do anything if we have not finished loading yet
            CreateGroupButtons(ref groupOutput, ref m_nCreatedOutputCount, ref m_nOutputCount, ref FirstOutputButton, false);
            CreateGroupButtons(ref groupInput, ref m_nCreatedInputCount, ref m_nInputCount, ref FirstInputButton, true);
            // This must run after both groups are rebuilt, because the input group is placed under
            // the output group's recomputed height.
            groupInput.Top = groupOutput.Top + groupOutput.Height + 15;
        }
        /// <summary>
        /// common code for creating buttons for input and output groups
        /// </summary>
        private void CreateGroupButtons(ref GalraRo.VstGroupBoxV01 oGroupBox, ref int nCreatedCount, ref int nCount, ref GalraRo.VstAlarmButtonV01 oFirstButton, bool bInputButtons)
        {
            int nHorizontalSpacing = 6;
            // Spacing splits the width left after eight buttons into seven gaps. With the designer
            // sizes: 186 - 2*19 = 148, 148 - 8*13 = 44, 44 / 7 = 6.
            int nGroupWidth = oGroupBox.Width - oFirstButton.Left * 2;
            int nSpace = oFirstButton.Width * 8;
            int nRemaining = nGroupWidth - nSpace;
            nHorizontalSpacing = nRemaining / 7;
            if (nHorizontalSpacing < 2) nHorizontalSpacing = 2; // ensure gap between buttons does not overlap
            // Buttons are only ever added, never removed. The created count only grows, so
            // lowering a count hides buttons below instead of disposing them, and raising it again
            // reuses them.
            for (int i = nCreatedCount; i < nCount; i++)
            {
                GalraRo.VstAlarmButtonV01 oButton = new GalraRo.VstAlarmButtonV01();
                oGroupBox.Controls.Add(oButton);
                int nLeft = oFirstButton.Left;
                int nTop = oFirstButton.Top;
                int nWidth = oFirstButton.Width + nHorizontalSpacing;
                int nHeight = oFirstButton.Height + nHorizontalSpacing;
                // Eight buttons per row, placed by pin index. With a 19-pixel pitch (13 + 6),
                // index 10 is column 2, row 1, so left = 19*2 + 19 = 57 and top = 19*1 + 31 = 50.
                nLeft = nWidth * (i % 8) + nLeft;
                nTop = nHeight * (i / 8) + nTop;
                oButton.Location = new Point(nLeft, nTop);
                oButton.Size = new Size(nWidth, nHeight);
                oButton.PinIndex = i; // pin index always increments the counter of the active pins
                if (bInputButtons == false)
                {
                    // Added buttons share the designer button's handler, which tells them apart by
                    // PinIndex.
                    oButton.ButtonClick += FirstOutputButton_ButtonClick;
                }
                else
                {
                    oButton.ButtonClick += FirstInputButton_ButtonClick;
                }
                nCreatedCount++;
            }
            int nChildTop = oFirstButton.Top;
            int nLargestIndex = 0;
            foreach (Control oChild in oGroupBox.Controls)
            {
                GalraRo.VstAlarmButtonV01 oButton = oChild as GalraRo.VstAlarmButtonV01;
                if (oButton != null)
                {
                    int nChildIndex = oButton.PinIndex;
                    // A button stays in the group but is shown only while its pin index is below
                    // the current count.
                    bool bVisible = (nChildIndex >= 0 && nChildIndex < nCount);
                    oButton.Visible = bVisible;
                    if (bVisible && nChildIndex > nLargestIndex)
                    {
                        nChildTop = oButton.Top;
                    }
                    // Guards the state and name arrays against a pin index outside 0..63. The
                    // button is still updated from the arrays, so values set while it was hidden
                    // or not yet created show up here.
                    if (nChildIndex >= 0 && nChildIndex < MAX_ALARMS)
                    {
                        if (bInputButtons == true)
                        {
                            oButton.State = m_bInputState[nChildIndex];
                            oButton.ToolTip = m_sInputName[nChildIndex];
                            // Input buttons always use color index 1 and can never be clicked,
                            // whatever the output settings are.
                            oButton.ColorIndex = 1; // not used anymore
                            oButton.Clickable = false; // it does not have any purpose for the user (as per the spec)
                        }
                        else
                        {
                            oButton.State = m_bOutputState[nChildIndex];
                            oButton.ToolTip = m_sOutputName[nChildIndex];
                            if (m_bOutputType[nChildIndex] == true)
                            {
                                oButton.ColorIndex = 2; // reliability
                            }
                            else
                            {
                                oButton.ColorIndex = 0; // alarm
                            }
                            // Output buttons take their clickability from EnableManualAlarmOutput.
                            oButton.Clickable = m_bEnableManualAlarmOutput;
                        }
                    }

                }
            }
            // The group height fits the button row found above plus a 15-pixel margin. For
            // example, one row at top 31 with 13-pixel buttons gives 59.
            oGroupBox.Height = nChildTop + oFirstButton.Height + 15;
        }
        // these buttons are only reached if clicked
        private void FirstOutputButton_ButtonClick(object sender, SimpleEventArgs e)
        {
            // The cast holds only because this handler is subscribed to alarm buttons alone.
            GalraRo.VstAlarmButtonV01 oAlarmOutputButton = (GalraRo.VstAlarmButtonV01)sender;
            int nIndex = oAlarmOutputButton.PinIndex;
            // The first argument carries the clicked pin index, and the second is passed on from
            // the button's own event.
            SimpleEventArgs oEvent = new SimpleEventArgs((long)nIndex, e.nParam1);
            OnAlarmOutputButtonClick(oEvent);
        }
        private void FirstInputButton_ButtonClick(object sender, SimpleEventArgs e)
        {
            GalraRo.VstAlarmButtonV01 oAlarmInputButton = (GalraRo.VstAlarmButtonV01)sender; // for future use
            int nIndex = oAlarmInputButton.PinIndex;
        }
        private GalraRo.VstAlarmButtonV01 GetOutputButton(int nIndex)
        {
            return GetButton(ref groupOutput, nIndex);
        }
        private GalraRo.VstAlarmButtonV01 GetInputButton(int nIndex)
        {
            return GetButton(ref groupInput, nIndex);
        }
        /// <summary>
        /// common code for finding buttons for input and output groups
        /// </summary>
        private GalraRo.VstAlarmButtonV01 GetButton(ref GalraRo.VstGroupBoxV01 oGroupBox, int nIndex)
        {
            foreach (Control oChild in oGroupBox.Controls)
            {
                GalraRo.VstAlarmButtonV01 oButton = oChild as GalraRo.VstAlarmButtonV01;
                if (oButton != null)
                {
                    int nChildIndex = oButton.PinIndex;
                    if (nChildIndex == nIndex)
                    {
                        return oButton;
                    }
                }
            }
            // Before Load only the designer buttons exist. Callers that get null here just keep
            // the value in their arrays.
            return null; // only gets here if nIndex is out of range
        }
        #endregion //private methods

        #region Oem text loading
        public void LoadOemSkin(string oPath)
        {
            // Captions come from Captions\Main.ini under the given path and are matched to child
            // controls through their Tag values. Nothing changes if the file path cannot be set.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Main.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child buttons are disposed with
            // the control's collection by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupInput = new GalraRo.VstGroupBoxV01();
            this.FirstInputButton = new GalraRo.VstAlarmButtonV01();
            this.groupOutput = new GalraRo.VstGroupBoxV01();
            this.FirstOutputButton = new GalraRo.VstAlarmButtonV01();
            this.groupInput.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupInput
            // 
            this.groupInput.CheckBoxMode = false;
            this.groupInput.Checked = false;
            this.groupInput.Controls.Add(this.FirstInputButton);
            this.groupInput.ForeColor = System.Drawing.Color.White;
            this.groupInput.Location = new System.Drawing.Point(8, 114);
            this.groupInput.Name = "groupInput";
            this.groupInput.RadioButtonMode = false;
            this.groupInput.Size = new System.Drawing.Size(186, 105);
            this.groupInput.TabIndex = 4;
            this.groupInput.TabStop = false;
            this.groupInput.Tag = "LB_ALARM_INPUTS";
            this.groupInput.Text = "Inputs";
            this.groupInput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FirstInputButton
            // 
            this.FirstInputButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.FirstInputButton.Clickable = true;
            this.FirstInputButton.ColorIndex = 1;
            this.FirstInputButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstInputButton.Location = new System.Drawing.Point(19, 31);
            this.FirstInputButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FirstInputButton.MaximumSize = new System.Drawing.Size(13, 13);
            this.FirstInputButton.MinimumSize = new System.Drawing.Size(13, 13);
            this.FirstInputButton.Name = "FirstInputButton";
            this.FirstInputButton.Size = new System.Drawing.Size(13, 13);
            this.FirstInputButton.State = false;
            this.FirstInputButton.TabIndex = 0;
            this.FirstInputButton.TabStop = false;
            this.FirstInputButton.Tag = "";
            this.FirstInputButton.ToolTip = "";
            this.FirstInputButton.ButtonClick += new GarneNix.SimpleEventHandler(this.FirstInputButton_ButtonClick);
            // 
            // groupOutput
            // 
            this.groupOutput.CheckBoxMode = false;
            this.groupOutput.Checked = false;
            this.groupOutput.Controls.Add(this.FirstOutputButton);
            this.groupOutput.ForeColor = System.Drawing.Color.White;
            this.groupOutput.Location = new System.Drawing.Point(8, 3);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.RadioButtonMode = false;
            this.groupOutput.Size = new System.Drawing.Size(186, 105);
            this.groupOutput.TabIndex = 3;
            this.groupOutput.TabStop = false;
            this.groupOutput.Tag = "LB_ALARM_OUTPUTS";
            this.groupOutput.Text = "Outputs";
            this.groupOutput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FirstOutputButton
            // 
            this.FirstOutputButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.FirstOutputButton.Clickable = true;
            this.FirstOutputButton.ColorIndex = 0;
            this.FirstOutputButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstOutputButton.Location = new System.Drawing.Point(19, 31);
            this.FirstOutputButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FirstOutputButton.MaximumSize = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.MinimumSize = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.Name = "FirstOutputButton";
            this.FirstOutputButton.Size = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.State = false;
            this.FirstOutputButton.TabIndex = 0;
            this.FirstOutputButton.Tag = "";
            this.FirstOutputButton.ToolTip = "";
            this.FirstOutputButton.ButtonClick += new GarneNix.SimpleEventHandler(this.FirstOutputButton_ButtonClick);
            // 
            // MainPanelAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.groupInput);
            this.Controls.Add(this.groupOutput);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelAlarm";
            this.Size = new System.Drawing.Size(202, 439);
            this.Load += new System.EventHandler(this.MainPanelAlarm_Load);
            this.groupInput.ResumeLayout(false);
            this.groupInput.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

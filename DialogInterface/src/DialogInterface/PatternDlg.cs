/*
 * Shows a list of named patterns with Add, Rename, Delete and Up/Down buttons plus Accept and
 * Cancel. Each add, delete and reorder is raised with line indices so the host can apply the same
 * change to its list at the same positions. The host fills the list with ClearPatternList and
 * AddPattern, and sets the limit and strings with SetListLimit and SetStrings. It may load
 * captions with LoadOemSkin. Entries added by the Add button are numbered from the current count
 * and then opened for editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using SolreNor;

namespace DialogInterface
{
    /// <summary>
    /// Named pattern list (profiles, tours, alarm, zone, video adjustment and motion patterns): add,
    /// rename in place, delete and reorder, up to a limit the host sets. Every change is raised to
    /// the host, which keeps its own list in the same order; GetPatternName reads the names back.
    /// </summary>
    public class PatternDlg : UserControl
    {
        #region Variables

        /// <summary>
        /// The Add button refuses new entries at this count, which is 16 until SetListLimit changes
        /// it.
        /// </summary>
        private int         m_nMaxCount = 16;
        /// <summary>
        /// These hold the title and text shown when the list is full, and the prefix for names the
        /// Add button creates. SetListLimit and SetStrings replace them.
        /// </summary>
        private string      m_sMsgFull1 = "Pattern List Full";
        private string      m_sMsgFull2 = "You cannot add more patterns.";
        private string      m_sNewPattern = "New Pattern";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        private GalraRo.VstLabelV02 lbDescription;
        private GalraRo.ConfigurableList List1;
        private GalraRo.VstButtonV02 BtnAccept;
        private GalraRo.VstButtonV02 BtnCancel;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor, destructor, loading

        public PatternDlg()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.lbDescription = new GalraRo.VstLabelV02(this.components);
            this.List1 = new GalraRo.ConfigurableList();
            this.BtnAccept = new GalraRo.VstButtonV02();
            this.BtnCancel = new GalraRo.VstButtonV02();
            this.SuspendLayout();
            // 
            // lbDescription
            // 
            this.lbDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbDescription.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDescription.ForeColor = System.Drawing.Color.White;
            this.lbDescription.Location = new System.Drawing.Point(9, 9);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(406, 40);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "This list defines the patterns that you need.";
            this.lbDescription.WordWrap = true;
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.List1.BtnAddAsIcon = false;
            this.List1.BtnAddVisible = true;
            this.List1.BtnCustom1Visible = false;
            this.List1.BtnCustom2Visible = false;
            this.List1.BtnDeleteAsIcon = false;
            this.List1.BtnDeleteVisible = true;
            this.List1.BtnModifyVisible = true;
            this.List1.BtnUpDownVisible = true;
            this.List1.ComboBoxMode = false;
            this.List1.DoubleClickEditable = true;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.Header = "Pattern Name";
            this.List1.HeaderVisible = true;
            this.List1.IndiceColAsIcon = false;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 30;
            this.List1.IndiceHeader = "#";
            this.List1.Location = new System.Drawing.Point(9, 55);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(406, 222);
            this.List1.TabIndex = 1;
            this.List1.TagBtnAdd = "BTN_ADD";
            this.List1.TagBtnDelete = "BTN_DELETE";
            this.List1.TagBtnModify = "BTN_RENAME";
            this.List1.TextBtnAdd = "Add";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Rename";
            this.List1.ButtonAdd += new GarneNix.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonModify += new GarneNix.SimpleEventHandler(this.List1_ButtonModify);
            this.List1.ButtonDelete += new GarneNix.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonUp += new GarneNix.SimpleEventHandler(this.List1_ButtonUp);
            this.List1.ButtonDown += new GarneNix.SimpleEventHandler(this.List1_ButtonDown);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(229, 287);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 2;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(325, 287);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PatternDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.List1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PatternDlg";
            this.Size = new System.Drawing.Size(424, 334);
            this.ResumeLayout(false);
        }

        public void LoadOemSkin(string oPath)
        {
            // Nothing changes when the file cannot be set.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Pattern.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // The list's button captions are read under the same keys set as TagBtnAdd,
                // TagBtnModify and TagBtnDelete and assigned explicitly, each with its built-in
                // text as the fallback.
                List1.TextBtnAdd = m_oIniFile.Read("BUTTONS", "BTN_ADD", "Add");
                List1.TextBtnModify = m_oIniFile.Read("BUTTONS", "BTN_RENAME", "Rename");
                List1.TextBtnDelete = m_oIniFile.Read("BUTTONS", "BTN_DELETE", "Delete");
            }
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int for MsgBox. List1_ButtonAdd ignores the returned result.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this);
        }

        #endregion

        #region List1 add, rename, delete, up and down buttons

        /// <summary>
        /// A full list shows the host's message and adds nothing. Otherwise the new entry is named
        /// from the prefix and the new count, selected and opened for renaming.
        /// </summary>
        private void List1_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
        {
            int i = List1.GetLineCount();
            if (i >= m_nMaxCount)
            {
                ShowMessageBox(m_sMsgFull1, m_sMsgFull2, 2);
                return;
            }

            // Numbered from the count before adding; for example, three entries with the default
            // prefix give New Pattern 4 at index 3.
            string sName = m_sNewPattern + " " + (i + 1).ToString();

            List1.AddLine(sName);
            List1.SelectLine(i);

            // Raised after the line is added and selected but before editing opens, so the host
            // adds its entry at index i under this default name first.
            StringEventArgs evAdd = new StringEventArgs(i, 0, sName);
            OnPatternAdded(evAdd);

            // A rename typed here raises no event from this class; the host reads the final name
            // through GetPatternName.
            List1.EnterEditable(i);
        }

        private void List1_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 carries the line index from the list.
            List1.EnterEditable((int)e.nParam1);
        }

        private void List1_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;

            // A negative index deletes nothing and raises no event.
            if (nIndex < 0)
            {
                return;
            }

            List1.DeleteLine(nIndex);

            // Carries the same index that was deleted, so the host removes its entry at the same
            // position and both lists shift alike.
            SimpleEventArgs evDelete = new SimpleEventArgs(nIndex, 0);
            OnPatternDeleted(evDelete);
        }

        /// <summary>
        /// The list supplies both line indices and the same arguments go to the host, so both
        /// sides swap the same pair. The moved entry stays selected.
        /// </summary>
        private void List1_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            List1.SelectLine((int)e.nParam2);
            OnSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
        {
            // Same steps as List1_ButtonUp. The list's parameters already name the pair, so the
            // direction needs no handling here.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            List1.SelectLine((int)e.nParam2);
            OnSwitchOrder(e);
        }

        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonAccept(new System.EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(new System.EventArgs());
        }

        #endregion

        #region Events

        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public event StringEventHandler PatternAdded;
        protected virtual void OnPatternAdded(StringEventArgs e)
        {
            if (PatternAdded != null)
                PatternAdded(this, e);
        }

        public event SimpleEventHandler PatternDeleted;
        protected virtual void OnPatternDeleted(SimpleEventArgs e)
        {
            if (PatternDeleted != null)
                PatternDeleted(this, e);
        }

        public event SimpleEventHandler SwitchOrder;
        protected virtual void OnSwitchOrder(SimpleEventArgs e)
        {
            if (SwitchOrder != null)
                SwitchOrder(this, e);
        }

        #endregion

        #region External functions (to the user)

        /// <summary>
        /// Raises no event; the host clears its own list.
        /// </summary>
        public void ClearPatternList()
        {
            List1.Clear();
        }

        /// <summary>
        /// Filling from the host: raises no PatternAdded and does not check the limit.
        /// </summary>
        public void AddPattern(string sName)
        {
            List1.AddLine(sName);
        }

        public int GetPatternCount()
        {
            return List1.GetLineCount();
        }

        public bool GetPatternName(int nIndex, ref string sName)
        {
            // An out-of-range index returns false and leaves sName as the caller passed it.
            if ((nIndex < 0) || (nIndex >= List1.GetLineCount()))
            {
                return false;
            }

            sName = List1.GetLine(nIndex);
            return true;
        }

        /// <summary>
        /// The Add button refuses a new entry once nMaxCount exist and shows the two message
        /// strings instead.
        /// </summary>
        public void SetListLimit(int nMaxCount, string sMsgFull1, string sMsgFull2)
        {
            // Only later Add clicks check the limit, so lowering it below the current count
            // removes no entries.
            m_nMaxCount = nMaxCount;
            m_sMsgFull1 = sMsgFull1;
            m_sMsgFull2 = sMsgFull2;
        }

        /// <summary>
        /// Description above the list, name prefix of added entries and list header.
        /// </summary>
        public void SetStrings(string sDescription, string sNewPattern, string sNameHeader)
        {
            // m_sNewPattern affects only entries added after this call.
            lbDescription.Text = sDescription;
            m_sNewPattern = sNewPattern;
            List1.Header = sNameHeader;
        }

        #endregion
    }
}

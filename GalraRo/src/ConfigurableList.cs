/*
 * Pairs a grid of one-text lines with a column of action buttons and reports button clicks and
 * line selection to the host through events. Setters only store values until Load, which applies
 * them, reads the line height, builds the header, runs the first layout and sets the enabled
 * states. After Load, the same setters apply their value at once. ResizeInternal stacks the
 * visible buttons and sizes the grid and the text column. AddLine and AddLineValue build each line
 * from the mode fields as they stand at that call, and every change to the line list ends in
 * UpdateButtonAvailability.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Side buttons sit in one column at the right, and the grid fills the width left of them.
    /// Button events pass the selected line as the first value; ButtonUp and ButtonDown also pass
    /// the target line as the second. The control never moves or deletes lines on its own: the host
    /// does that, for example through SwapLines or DeleteLine.
    /// </summary>
    public class ConfigurableList : UserControl
    {
        /// <summary>
        /// Each On method raises its event only when a handler is attached, because the
        /// null-conditional call does nothing otherwise. A derived class can override one to run
        /// first, and an override that skips the base call stops that event from being raised.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonAdd;
        protected virtual void OnButtonAdd(GarneNix.SimpleEventArgs e)
        {
            ButtonAdd?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonModify;
        protected virtual void OnButtonModify(GarneNix.SimpleEventArgs e)
        {
            ButtonModify?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonDelete;
        protected virtual void OnButtonDelete(GarneNix.SimpleEventArgs e)
        {
            ButtonDelete?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonCustom1;
        protected virtual void OnButtonCustom1(GarneNix.SimpleEventArgs e)
        {
            ButtonCustom1?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonCustom2;
        protected virtual void OnButtonCustom2(GarneNix.SimpleEventArgs e)
        {
            ButtonCustom2?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonUp;
        protected virtual void OnButtonUp(GarneNix.SimpleEventArgs e)
        {
            ButtonUp?.Invoke(this, e);
        }
        public event GarneNix.SimpleEventHandler ButtonDown;
        protected virtual void OnButtonDown(GarneNix.SimpleEventArgs e)
        {
            ButtonDown?.Invoke(this, e);
        }
        /// <summary>
        /// Grid1_LineSelected passes the grid's own event values to this event without changing
        /// them.
        /// </summary>
        public event GarneNix.SimpleEventHandler LineSelected;
        protected virtual void OnLineSelected(GarneNix.SimpleEventArgs e)
        {
            LineSelected?.Invoke(this, e);
        }

        /// <summary>
        /// When the index column is shown, column 0 holds the index cell and the text cell is
        /// column 1. When it is hidden, the text cell is column 0.
        /// </summary>
        private VstGridV01 Grid1;
        private VstButtonV02 BtnDown;
        private VstButtonV02 BtnUp;
        private VstButtonV02 BtnDelete;
        private VstButtonV02 BtnModify;
        private VstButtonV02 BtnAdd;
        private VstButtonV02 BtnCustom1;
        private VstButtonV02 BtnCustom2;
        private IContainer components = null;

        private bool m_bLoaded = false;
        private bool m_bBtnAddVisible = true;
        private bool m_bBtnModifyVisible = true;
        private bool m_bBtnDeleteVisible = true;
        private bool m_bBtnCustom1Visible = false;
        private bool m_bBtnCustom2Visible = false;
        private bool m_bBtnUpDownVisible = true;
        private bool m_bBtnAddAsIcon = false;
        private bool m_bBtnDeleteAsIcon = false;
        private string m_sHeader = "Header";
        private bool m_bHeaderVisible = true;
        private string m_sIndiceHeader = "#";
        private bool m_bIndiceColVisible = true;
        private bool m_bIndiceColAsIcon = false;
        private int m_nLineHeight = 23;
        private int m_nIndiceColWidth = 50;
        /// <summary>
        /// ResizeInternal recomputes this value each time it runs. The 100 here holds only for
        /// header cells or lines built before the first layout.
        /// </summary>
        private int m_nColWidth = 100;
        private int m_nBtnHorizontalPadding = 16;
        private int m_nBtnVerticalPadding = 2;
        private int m_nBtnArrowsExtraPadding = 10;
        private int m_nLockedRows = 0;
        private bool m_bDoubleClickEditable = false;
        private bool m_bComboBoxMode = false;
        /// <summary>
        /// FillComboList copies these items, in order, into each new line's column-1 list. An
        /// item's position is the dropdown index that AddLineValue and GetLineValue use.
        /// </summary>
        private List<string> m_oComboList = new List<string>();
        /// <summary>
        /// While this is null, bitmap index cells are created but stay empty.
        /// </summary>
        private ImageList m_oImageList = null;

        public ConfigurableList()
        {
            m_oComboList.Clear();
            // Creates the child controls, sets their designer sizes and wires their events. The
            // field defaults above reach those controls only in Load.
            InitializeComponent();
        }

        // ----- Event Handlers -----
        private void ConfigurableList_Load(object sender, EventArgs e)
        {
            // Property setters check this flag. Before Load they only store values, and this
            // method applies them all at once.
            m_bLoaded = true;
            // The field is declared further down, but field initializers run before the
            // constructor, so it already holds true or the value a host set before Load.
            Grid1.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
            // The grid's font now sets the line height. Lines added before Load keep the default
            // height of 23.
            m_nLineHeight = Grid1.GetMatchingFontLineHeight();
            // These fields may have been set before Load, and ResizeInternal below reads the same
            // flags, so hidden buttons leave no gap in the stack.
            BtnAdd.Visible = m_bBtnAddVisible;
            BtnModify.Visible = m_bBtnModifyVisible;
            BtnDelete.Visible = m_bBtnDeleteVisible;
            BtnCustom1.Visible = m_bBtnCustom1Visible;
            BtnCustom2.Visible = m_bBtnCustom2Visible;
            BtnUp.Visible = m_bBtnUpDownVisible;
            BtnDown.Visible = m_bBtnUpDownVisible;
            Grid1.EnableLineClickSelection(true);
            Grid1.SetColSpacing(1);
            Grid1.SetRowSpacing(1);
            // The header uses m_nLineHeight, so it must be built after the height is read.
            // ResizeInternal then sets the width of the header cell created here.
            CreateHeader();
            ResizeInternal();
            // No line is selected yet, so Modify, Delete, the custom buttons and the arrows start
            // disabled.
            UpdateButtonAvailability();
        }

        /// <summary>
        /// Clears and rebuilds the whole header, so toggling the index column never leaves a stale
        /// cell behind. Cell widths come from the fields as they are now. None of the header
        /// setters reruns ResizeInternal, so the text cell keeps the m_nColWidth from the last
        /// layout until the next resize.
        /// </summary>
        private void CreateHeader()
        {
            Grid1.ClearHeaderLine();
            if (m_bIndiceColVisible) Grid1.AddHeaderCell(m_nIndiceColWidth, 0, m_sIndiceHeader);
            Grid1.AddHeaderCell(m_nColWidth, 0, m_sHeader);
            Grid1.ShowHeaderLine(m_bHeaderVisible, m_nLineHeight);
        }

        public string Header
        {
            get { return m_sHeader; }
            set { m_sHeader = value; if (m_bLoaded) CreateHeader(); }
        }

        public string IndiceHeader
        {
            get { return m_sIndiceHeader; }
            set { m_sIndiceHeader = value; if (m_bLoaded) CreateHeader(); }
        }

        public bool HeaderVisible
        {
            get { return m_bHeaderVisible; }
            set { m_bHeaderVisible = value; if (m_bLoaded) CreateHeader(); }
        }

        /// <summary>
        /// Lines already added keep the cells they were built with. GetLine, ModifyLine and the
        /// value accessors pick their column from the current flag, so set this before adding
        /// lines.
        /// </summary>
        public bool IndiceColVisible
        {
            get { return m_bIndiceColVisible; }
            set { m_bIndiceColVisible = value; if (m_bLoaded) CreateHeader(); }
        }

        /// <summary>
        /// Only AddLine reads this flag. Lines added afterwards get a bitmap index cell, and
        /// existing lines keep the cell type they have.
        /// </summary>
        public bool IndiceColAsIcon
        {
            get { return m_bIndiceColAsIcon; }
            set { m_bIndiceColAsIcon = value; if (m_bLoaded) CreateHeader(); }
        }

        /// <summary>
        /// This is the gap in pixels between the grid's right edge and the button column.
        /// ResizeInternal subtracts it from the column's left edge.
        /// </summary>
        public int BtnHorizontalPadding
        {
            get { return m_nBtnHorizontalPadding; }
            set { m_nBtnHorizontalPadding = value; if (m_bLoaded) ResizeInternal(); }
        }

        /// <summary>
        /// This is the gap in pixels added below each stacked button, the arrows included.
        /// </summary>
        public int BtnVerticalPadding
        {
            get { return m_nBtnVerticalPadding; }
            set { m_nBtnVerticalPadding = value; if (m_bLoaded) ResizeInternal(); }
        }

        // Resize event -----
        private void ConfigurableList_Resize(object sender, EventArgs e)
        {
            // Nothing here checks m_bLoaded, so a resize before Load lays out the controls with
            // the field values of that moment. Load lays them out again.
            ResizeInternal();
        }

        /// <summary>
        /// Lays out the button column and grid, then stretches the text column. Example: Width 541
        /// with the index column shown gives m_nColWidth = 541 - 50 = 491.
        /// </summary>
        private void ResizeInternal()
        {
            // This width comes from the control's own width, not from the grid width set further
            // down. Example: at Width 541 it is 491, while the grid gets 435.
            m_nColWidth = this.Width;
            if (m_bIndiceColVisible) m_nColWidth -= m_nIndiceColWidth;
            // Keeps the width at least 1 when the control is narrower than the index column.
            if (m_nColWidth < 1) m_nColWidth = 1;
            // In icon mode a button takes the arrow buttons' width (44). Otherwise it takes
            // BtnCustom2's width (90).
            if (m_bBtnAddAsIcon) BtnAdd.Width = BtnUp.Width;
            else BtnAdd.Width = BtnCustom2.Width;
            if (m_bBtnDeleteAsIcon) BtnDelete.Width = BtnUp.Width;
            else BtnDelete.Width = BtnCustom2.Width;
            // nBtnCol is the left edge of the button column. Example: with both Add and Delete as
            // icons, both are 44 wide, so it is 541 - 44 = 497.
            int nBtnCol = this.Width - BtnAdd.Width;
            // The button column is aligned to whichever of Add and Delete is wider. These two
            // change width between icon and text mode.
            if (BtnDelete.Width > BtnAdd.Width) nBtnCol = this.Width - BtnDelete.Width;
            int curY = 0;
            // Every button is stacked with BtnAdd's height, whatever its own height.
            int btnHeight = BtnAdd.Height;
            // A hidden button is skipped and keeps its old location, and it takes no vertical
            // space, so the visible buttons below move up.
            if (m_bBtnAddVisible)
            {
                BtnAdd.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            if (m_bBtnModifyVisible)
            {
                BtnModify.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            if (m_bBtnDeleteVisible)
            {
                BtnDelete.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            if (m_bBtnCustom1Visible)
            {
                BtnCustom1.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            if (m_bBtnCustom2Visible)
            {
                BtnCustom2.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            // The arrows get an extra gap only when some other button is above them. Example: Add
            // and Modify are 38 high with padding 2, so curY is 80, plus 10 is 90. Up goes at 90
            // and Down at 130.
            if (curY != 0) curY += m_nBtnArrowsExtraPadding;
            // Up and Down share one flag, so they are always placed as a pair, Down one button
            // height plus padding below Up.
            if (m_bBtnUpDownVisible)
            {
                BtnUp.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
                BtnDown.Location = new Point(nBtnCol, curY);
                curY += btnHeight + m_nBtnVerticalPadding;
            }
            // curY is still 0 only when no button is visible. In that case the grid takes the full
            // width.
            bool bNoBtnVisible = (curY == 0);
            // Example: Width 541 and Add at 90 wide gives nBtnCol 451 and a grid width of 451 - 16
            // = 435.
            int nGridWidth = nBtnCol - m_nBtnHorizontalPadding;
            if (bNoBtnVisible) nGridWidth = this.Width;
            // This clamps the grid width when the control is narrower than the button column plus
            // padding, so the grid is never given a width of zero or less.
            if (nGridWidth < 1) nGridWidth = 1;
            // The grid always takes the full height of the control, whatever the height of the
            // button stack.
            Grid1.Size = new Size(nGridWidth, this.Height);

            // The header and all existing lines get the new text-column width. Lines added later
            // read m_nColWidth directly.
            Grid1.SetHeaderWidth(1, m_nColWidth);
            int nLines = Grid1.GetLineCount();
            // Each line's text column gets the same width as the header's text column, so they
            // stay lined up.
            for (int i = 0; i < nLines; i++) Grid1.SetWidth(i, 1, m_nColWidth);
        }

        // ----- Buttons' event handlers -----
        private void BtnAdd_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Add needs no selection, so both values are 0.
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(0, 0);
            // Add is raised whether or not a line is selected, and even when the list is empty.
            OnButtonAdd(e2);
        }

        /// <summary>
        /// Modify, Delete and both custom buttons all follow this pattern. They read the grid's
        /// selection when clicked and stay silent when the selection is negative.
        /// </summary>
        private void BtnModify_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelLine = Grid1.GetSelectedLine();
            // Without a selection, no event is raised.
            if (nSelLine < 0) { return; }
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, 0);
            OnButtonModify(e2);
        }

        private void BtnDelete_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelLine = Grid1.GetSelectedLine();
            if (nSelLine < 0) { return; }
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, 0);
            OnButtonDelete(e2);
        }

        private void BtnCustom1_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelLine = Grid1.GetSelectedLine();
            if (nSelLine < 0) { return; }
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, 0);
            OnButtonCustom1(e2);
        }

        private void BtnCustom2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelLine = Grid1.GetSelectedLine();
            if (nSelLine < 0) { return; }
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, 0);
            OnButtonCustom2(e2);
        }

        private void BtnUp_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelLine = Grid1.GetSelectedLine();
            if (nSelLine < 1) { return; }
            int nNewSelLine = nSelLine - 1;
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, nNewSelLine);
            OnButtonUp(e2);
        }

        private void BtnDown_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nLines = Grid1.GetLineCount();
            int nSelLine = Grid1.GetSelectedLine();
            // The last line cannot move down.
            if (nSelLine >= nLines - 1) { return; }
            int nNewSelLine = nSelLine + 1;
            GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(nSelLine, nNewSelLine);
            OnButtonDown(e2);
        }

        // ----- Public functions -----
        public int GetSelectedIndex()
        {
            return Grid1.GetSelectedLine();
        }

        public void Clear()
        {
            Grid1.Clear();
            // Buttons are refreshed after clearing so their enabled states match the emptied list.
            UpdateButtonAvailability();
        }

        public void AddLine(string sText)
        {
            // -1 leaves both images unset, so an icon-mode index cell stays empty.
            AddLine(sText, -1, -1);
        }

        /// <summary>
        /// Image indexes point into ImageList. Use -1, or any index outside the list, to leave that
        /// image unset.
        /// </summary>
        public void AddLine(string sText, int nImgIndex, int nImgHighlightedIndex)
        {
            // The line is added hidden and shown only after its cells are filled.
            Grid1.AddLine(m_nLineHeight, false);
            // The new line is always last, so its index is the count minus one. The number it
            // shows in the index column equals the count.
            int nLineNo = Grid1.GetLineCount() - 1;
            int nCurCol = 0;
            if (m_bIndiceColVisible)
            {
                if (m_bIndiceColAsIcon)
                {
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_BITMAP, m_nIndiceColWidth, 1, false);
                    if (m_oImageList != null)
                    {
                        // If ImageList is null, or an index is out of range, the icon cell stays
                        // empty and nothing throws.
                        if (nImgIndex >= 0 && nImgIndex < m_oImageList.Images.Count)
                            Grid1.SetImage(nLineNo, nCurCol, m_oImageList.Images[nImgIndex]);
                        if (nImgHighlightedIndex >= 0 && nImgHighlightedIndex < m_oImageList.Images.Count)
                            Grid1.SetImageHighlighted(nLineNo, nCurCol, m_oImageList.Images[nImgHighlightedIndex]);
                    }
                }
                else
                {
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RO, m_nIndiceColWidth, 0, false);
                    // Line numbers shown to the user start at 1.
                    Grid1.SetText(nLineNo, nCurCol, (nLineNo + 1).ToString());
                }
                nCurCol++;
            }
            if (m_bDoubleClickEditable && nLineNo >= m_nLockedRows)
            {
                if (m_bComboBoxMode)
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_LIST_RW, m_nColWidth, 0, true);
                else
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RW, m_nColWidth, 0, true);
            }
            else
            {
                Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RO, m_nColWidth, 0, false);
            }
            // This runs for every line, so each cell in column 1 gets its own copy of the current
            // combo items. Changing the combo list later does not change lines already added.
            FillComboList(nLineNo);
            Grid1.SetText(nLineNo, nCurCol, sText);
            // Showing the line only after its text is set means it is never displayed half built.
            Grid1.ShowLine(nLineNo, true);
            // Adding a line changes the line count, and with it whether Down can be enabled for
            // the selected line.
            UpdateButtonAvailability();
        }

        /// <summary>
        /// Adds a line whose text cell is set by dropdown index instead of text. It is meant for
        /// ComboBoxMode.
        /// </summary>
        public void AddLineValue(int nValue)
        {
            // Unlike AddLine, the index cell here is always a text number, whatever
            // IndiceColAsIcon says.
            Grid1.AddLine(m_nLineHeight, false);
            int nLineNo = Grid1.GetLineCount() - 1;
            int nCurCol = 0;
            if (m_bIndiceColVisible)
            {
                Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RO, m_nIndiceColWidth, 0, false);
                Grid1.SetText(nLineNo, nCurCol, (nLineNo + 1).ToString());
                nCurCol++;
            }
            if (m_bDoubleClickEditable && nLineNo >= m_nLockedRows)
            {
                if (m_bComboBoxMode)
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_LIST_RW, m_nColWidth, 0, true);
                else
                    Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RW, m_nColWidth, 0, true);
            }
            else
            {
                Grid1.AddCell(nLineNo, VstGridV01.CellTypes.CELL_STRG_RO, m_nColWidth, 0, false);
            }
            FillComboList(nLineNo);
            // The combo items were copied into the cell just above, so nValue is an index into
            // m_oComboList as it stood when this line was added.
            Grid1.SetSelectedIndex(nLineNo, nCurCol, nValue);
            Grid1.ShowLine(nLineNo, true);
            UpdateButtonAvailability();
        }

        /// <summary>
        /// The text cell is column 1 when the index column is shown, and column 0 otherwise.
        /// </summary>
        public string GetLine(int nLineNo)
        {
            int nCol = 0;
            if (m_bIndiceColVisible) nCol++;
            // This returns the cell's text, whatever type of cell was built for the line.
            return Grid1.GetText(nLineNo, nCol);
        }

        public int GetLineValue(int nLineNo)
        {
            int nCol = 0;
            if (m_bIndiceColVisible) nCol++;
            // This pairs with AddLineValue and ModifyLineValue and returns the dropdown index held
            // by the text cell.
            return Grid1.GetSelectedIndex(nLineNo, nCol);
        }

        public void ModifyLine(int nLineNo, string sText)
        {
            int nCol = 0;
            if (m_bIndiceColVisible) nCol++;
            Grid1.SetText(nLineNo, nCol, sText);
            UpdateButtonAvailability();
        }

        public void ModifyLineValue(int nLineNo, int nValue)
        {
            int nCol = 0;
            if (m_bIndiceColVisible) nCol++;
            // The index refers to the items copied into this line when it was added. Later changes
            // to the combo list do not affect them.
            Grid1.SetSelectedIndex(nLineNo, nCol, nValue);
            UpdateButtonAvailability();
        }

        public void DeleteLine(int nLineNo)
        {
            // The host normally calls this from its ButtonDelete handler, using the line passed in
            // the event's first value.
            Grid1.DeleteLine(nLineNo, true);
            // After a delete, the numbers are rewritten so they stay consecutive from 1.
            Renumber();
            UpdateButtonAvailability();
        }

        public int GetLineCount()
        {
            return Grid1.GetLineCount();
        }

        /// <summary>
        /// Rewrites column 0 with 1-based numbers. Does nothing when the index column is hidden.
        /// </summary>
        private void Renumber()
        {
            // Only column 0 is rewritten, from each line's position, so numbers read 1, 2, 3 and
            // so on after any delete or swap.
            if (!m_bIndiceColVisible) return;
            int nCol = 0;
            int nLines = Grid1.GetLineCount();
            for (int i = 0; i < nLines; i++)
            {
                Grid1.SetText(i, nCol, (i + 1).ToString());
            }
        }

        public void SwapLines(int nLine1, int nLine2)
        {
            Grid1.SwapLines(nLine1, nLine2);
            // After the grid reorders the lines, renumbering writes the index column from
            // positions again, so the numbers stay in order whatever the grid moved.
            Renumber();
            UpdateButtonAvailability();
        }

        private void UpdateButtonAvailability()
        {
            int nSelLine = Grid1.GetSelectedLine();
            int nLines = Grid1.GetLineCount();
            BtnAdd.Enabled = true;
            BtnModify.Enabled = ((nSelLine > -1) && (!(nSelLine < m_nLockedRows)));
            BtnDelete.Enabled = ((nSelLine > -1) && (!(nSelLine < m_nLockedRows)));
            BtnCustom1.Enabled = (nSelLine > -1);
            BtnCustom2.Enabled = (nSelLine > -1);
            BtnUp.Enabled = ((nSelLine > 0) && (nSelLine > m_nLockedRows));
            BtnDown.Enabled = ((nSelLine > -1) && (nSelLine < nLines - 1) && (!(nSelLine < m_nLockedRows)));
        }

        private void Grid1_LineSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            // Buttons are updated before the host hears of the selection, so their state is
            // current when the handler runs.
            UpdateButtonAvailability();
            OnLineSelected(e);
        }

        /// <summary>
        /// Selects the line first so the buttons match it, then opens the editor on column 1.
        /// </summary>
        public void EnterEditable(int nLine)
        {
            // Selecting first updates the buttons for that line before the editor opens.
            Grid1.SelectLine(nLine);
            UpdateButtonAvailability();
            Grid1.EnterEditable(nLine, 1);
        }

        public void SelectLine(int nLine)
        {
            // The buttons are refreshed here because this path may not go through
            // Grid1_LineSelected.
            Grid1.SelectLine(nLine);
            UpdateButtonAvailability();
        }

        public bool AutoHideScrollbar
        {
            get { return Grid1.AutoHideScrollbar; }
            // Unlike most settings, this passes straight to the grid with no Load deferral, so it
            // takes effect at once.
            set { Grid1.AutoHideScrollbar = value; }
        }

        private bool m_bAutoAdjustLastColWidth = true;
        public bool AutoAdjustLastColWidth
        {
            get { return m_bAutoAdjustLastColWidth; }
            // Before Load the value is only stored, and Load copies it to the grid.
            set { m_bAutoAdjustLastColWidth = value; if (m_bLoaded) Grid1.AutoAdjustLastColWidth = value; }
        }

        /// <summary>
        /// Each button visibility setter works this way. It stores the flag, and after Load it
        /// shows or hides the button and reruns ResizeInternal so the stack closes or opens the
        /// gap. Enabled states are left unchanged.
        /// </summary>
        public bool BtnAddVisible
        {
            get { return m_bBtnAddVisible; }
            set
            {
                m_bBtnAddVisible = value;
                if (m_bLoaded)
                {
                    BtnAdd.Visible = m_bBtnAddVisible;
                    ResizeInternal();
                }
            }
        }
        public bool BtnModifyVisible
        {
            get { return m_bBtnModifyVisible; }
            set
            {
                m_bBtnModifyVisible = value;
                if (m_bLoaded)
                {
                    BtnModify.Visible = m_bBtnModifyVisible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnDeleteVisible
        {
            get { return m_bBtnDeleteVisible; }
            set
            {
                m_bBtnDeleteVisible = value;
                if (m_bLoaded)
                {
                    BtnDelete.Visible = m_bBtnDeleteVisible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnCustom1Visible
        {
            get { return m_bBtnCustom1Visible; }
            set
            {
                m_bBtnCustom1Visible = value;
                if (m_bLoaded)
                {
                    BtnCustom1.Visible = m_bBtnCustom1Visible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnCustom2Visible
        {
            get { return m_bBtnCustom2Visible; }
            set
            {
                m_bBtnCustom2Visible = value;
                if (m_bLoaded)
                {
                    BtnCustom2.Visible = m_bBtnCustom2Visible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnUpDownVisible
        {
            get { return m_bBtnUpDownVisible; }
            set
            {
                m_bBtnUpDownVisible = value;
                if (m_bLoaded)
                {
                    BtnUp.Visible = m_bBtnUpDownVisible;
                    BtnDown.Visible = m_bBtnUpDownVisible;
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// Switching modes changes the button's width in ResizeInternal, and with it the column
        /// position and grid width.
        /// </summary>
        public bool BtnAddAsIcon
        {
            get { return m_bBtnAddAsIcon; }
            set
            {
                m_bBtnAddAsIcon = value;
                if (m_bBtnAddAsIcon)
                {
                    BtnAdd.Icon = Properties.Resources.ListAdd;
                    BtnAdd.IconDisabled = Properties.Resources.ListAddDisabled;
                }
                else
                {
                    BtnAdd.Icon = null;
                    BtnAdd.IconDisabled = null;
                }
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// This works like BtnAddAsIcon, using the Delete icons. Its width also takes part in
        /// placing the button column in ResizeInternal.
        /// </summary>
        public bool BtnDeleteAsIcon
        {
            get { return m_bBtnDeleteAsIcon; }
            set
            {
                m_bBtnDeleteAsIcon = value;
                if (m_bBtnDeleteAsIcon)
                {
                    BtnDelete.Icon = Properties.Resources.ListDelete;
                    BtnDelete.IconDisabled = Properties.Resources.ListDeleteDisabled;
                }
                else
                {
                    BtnDelete.Icon = null;
                    BtnDelete.IconDisabled = null;
                }
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// The Text properties pass straight to the buttons and apply at once. They are independent
        /// of the icon mode.
        /// </summary>
        public string TextBtnAdd
        {
            get { return BtnAdd.Text; }
            set { BtnAdd.Text = value; }
        }
        public string TextBtnModify
        {
            get { return BtnModify.Text; }
            set { BtnModify.Text = value; }
        }
        public string TextBtnDelete
        {
            get { return BtnDelete.Text; }
            set { BtnDelete.Text = value; }
        }
        public string TextBtnCustom1
        {
            get { return BtnCustom1.Text; }
            set { BtnCustom1.Text = value; }
        }
        public string TextBtnCustom2
        {
            get { return BtnCustom2.Text; }
            set { BtnCustom2.Text = value; }
        }

        /// <summary>
        /// The getter calls ToString on Tag, so Tag must not be null. The designer starts each Tag
        /// as a string.
        /// </summary>
        public string TagBtnAdd
        {
            get { return BtnAdd.Tag.ToString(); }
            set { BtnAdd.Tag = value; }
        }
        public string TagBtnModify
        {
            get { return BtnModify.Tag.ToString(); }
            set { BtnModify.Tag = value; }
        }
        public string TagBtnDelete
        {
            get { return BtnDelete.Tag.ToString(); }
            set { BtnDelete.Tag = value; }
        }
        public string TagBtnCustom1
        {
            get { return BtnCustom1.Tag.ToString(); }
            set { BtnCustom1.Tag = value; }
        }
        public string TagBtnCustom2
        {
            get { return BtnCustom2.Tag.ToString(); }
            set { BtnCustom2.Tag = value; }
        }

        /// <summary>
        /// DoubleClickEditable, ComboBoxMode, the combo list and ImageList are read only when a
        /// line is added. Set them before adding lines.
        /// </summary>
        public bool DoubleClickEditable
        {
            get { return m_bDoubleClickEditable; }
            set { m_bDoubleClickEditable = value; }
        }
        public bool ComboBoxMode
        {
            get { return m_bComboBoxMode; }
            set { m_bComboBoxMode = value; }
        }
        /// <summary>
        /// Clearing affects only lines added afterwards, because each line already holds its own
        /// copy of the items.
        /// </summary>
        public void ComboListClear()
        {
            m_oComboList.Clear();
        }
        public void ComboListAdd(string sText)
        {
            m_oComboList.Add(sText);
        }
        /// <summary>
        /// Always targets column 1, whether or not that cell is a dropdown.
        /// </summary>
        private void FillComboList(int nLineNo)
        {
            // Clearing first means the cell's list matches m_oComboList item for item once the
            // loop ends.
            Grid1.ListClear(nLineNo, 1);
            int nItemsCount = m_oComboList.Count;
            for (int i = 0; i < nItemsCount; i++)
            {
                Grid1.ListAdd(nLineNo, 1, m_oComboList[i]);
            }
        }

        /// <summary>
        /// Load reads the line height from the grid font only once. Setting a font after Load does
        /// not change m_nLineHeight, so new lines keep the height read at Load.
        /// </summary>
        public Font GridFont
        {
            get { return Grid1.GridFont; }
            set { Grid1.GridFont = value; }
        }

        /// <summary>
        /// Read by CreateHeader, ResizeInternal and AddLine. The setter triggers none of them, so a
        /// new width shows on the next resize or line.
        /// </summary>
        public int IndiceColWidth
        {
            get { return m_nIndiceColWidth; }
            set { m_nIndiceColWidth = value; }
        }

        /// <summary>
        /// AddLine reads this only when building a bitmap index cell. Setting it later does not
        /// fill icons on lines already added.
        /// </summary>
        public ImageList ImageList
        {
            get { return m_oImageList; }
            set { m_oImageList = value; }
        }

        /// <summary>
        /// Only lines added afterwards get the read-only rule. Button availability uses the new
        /// value from its next update.
        /// </summary>
        public int LockedRows
        {
            get { return m_nLockedRows; }
            set { m_nLockedRows = value; }
        }

        /// <summary>
        /// This follows the standard dispose pattern: components are released when present, then
        /// the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sizes set here are what ResizeInternal copies: 90 by 38 for the text buttons and 44
        /// by 38 for the arrows. The locations are overwritten by the first layout for every
        /// visible button. Load and Resize are wired last, so setting properties here raises
        /// neither handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigurableList));
            this.BtnCustom2 = new VstButtonV02();
            this.BtnCustom1 = new VstButtonV02();
            this.Grid1 = new VstGridV01();
            this.BtnDown = new VstButtonV02();
            this.BtnUp = new VstButtonV02();
            this.BtnDelete = new VstButtonV02();
            this.BtnModify = new VstButtonV02();
            this.BtnAdd = new VstButtonV02();
            this.SuspendLayout();
            // 
            // BtnCustom2
            // 
            this.BtnCustom2.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnCustom2.CustomInt1 = 0;
            this.BtnCustom2.CustomInt2 = 0;
            this.BtnCustom2.CustomInt3 = 0;
            this.BtnCustom2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnCustom2.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnCustom2.Location = new Point(277, 168);
            this.BtnCustom2.Margin = new Padding(3, 2, 3, 2);
            this.BtnCustom2.Name = "BtnCustom2";
            this.BtnCustom2.Size = new Size(90, 38);
            this.BtnCustom2.TabIndex = 5;
            this.BtnCustom2.Tag = "";
            this.BtnCustom2.Text = "Custom 2";
            this.BtnCustom2.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnCustom2.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnCustom2_ButtonClick);
            // 
            // BtnCustom1
            // 
            this.BtnCustom1.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnCustom1.CustomInt1 = 0;
            this.BtnCustom1.CustomInt2 = 0;
            this.BtnCustom1.CustomInt3 = 0;
            this.BtnCustom1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnCustom1.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnCustom1.Location = new Point(277, 124);
            this.BtnCustom1.Margin = new Padding(3, 2, 3, 2);
            this.BtnCustom1.Name = "BtnCustom1";
            this.BtnCustom1.Size = new Size(90, 38);
            this.BtnCustom1.TabIndex = 4;
            this.BtnCustom1.Tag = "";
            this.BtnCustom1.Text = "Custom 1";
            this.BtnCustom1.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnCustom1.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnCustom1_ButtonClick);
            // 
            // Grid1
            // 
            this.Grid1.AutoAdjustLastColWidth = true;
            this.Grid1.AutoAdjustLineHeight = true;
            this.Grid1.AutoHideScrollbar = false;
            this.Grid1.BackColor = Color.FromArgb(64, 64, 64);
            this.Grid1.BorderSize = 1;
            this.Grid1.GridBackColor = Color.FromArgb(64, 64, 64);
            this.Grid1.GridFont = new Font("Tahoma", 10F);
            this.Grid1.HeaderBackColor = Color.Silver;
            this.Grid1.HeaderForeColor = Color.Black;
            this.Grid1.HighlightBackground = false;
            this.Grid1.HotTrack = true;
            this.Grid1.LineBackColor = Color.FromArgb(99, 99, 99);
            this.Grid1.Location = new Point(0, 0);
            this.Grid1.Margin = new Padding(3, 7, 3, 7);
            this.Grid1.Name = "Grid1";
            this.Grid1.Size = new Size(261, 316);
            this.Grid1.TabIndex = 0;
            this.Grid1.TabStop = false;
            this.Grid1.LineSelected += new GarneNix.SimpleEventHandler(this.Grid1_LineSelected);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnDown.Icon = ((Icon)(resources.GetObject("BtnDown.Icon")));
            this.BtnDown.IconDisabled = ((Icon)(resources.GetObject("BtnDown.IconDisabled")));
            this.BtnDown.Location = new Point(277, 278);
            this.BtnDown.Margin = new Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new Size(44, 38);
            this.BtnDown.TabIndex = 7;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "Next";
            this.BtnDown.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnDown.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnUp.Icon = ((Icon)(resources.GetObject("BtnUp.Icon")));
            this.BtnUp.IconDisabled = ((Icon)(resources.GetObject("BtnUp.IconDisabled")));
            this.BtnUp.Location = new Point(277, 234);
            this.BtnUp.Margin = new Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new Size(44, 38);
            this.BtnUp.TabIndex = 6;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnUp.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnDelete.CustomInt1 = 0;
            this.BtnDelete.CustomInt2 = 0;
            this.BtnDelete.CustomInt3 = 0;
            this.BtnDelete.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnDelete.Location = new Point(277, 80);
            this.BtnDelete.Margin = new Padding(3, 2, 3, 2);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new Size(90, 38);
            this.BtnDelete.TabIndex = 3;
            this.BtnDelete.Tag = "BTN_DELETE";
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnDelete.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnDelete_ButtonClick);
            // 
            // BtnModify
            // 
            this.BtnModify.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnModify.CustomInt1 = 0;
            this.BtnModify.CustomInt2 = 0;
            this.BtnModify.CustomInt3 = 0;
            this.BtnModify.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BtnModify.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnModify.Location = new Point(277, 40);
            this.BtnModify.Margin = new Padding(3, 2, 3, 2);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new Size(90, 38);
            this.BtnModify.TabIndex = 2;
            this.BtnModify.Tag = "BTN_MODIFY";
            this.BtnModify.Text = "Modify...";
            this.BtnModify.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnModify.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnModify_ButtonClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnAdd.CustomInt1 = 0;
            this.BtnAdd.CustomInt2 = 0;
            this.BtnAdd.CustomInt3 = 0;
            this.BtnAdd.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnAdd.Location = new Point(277, 0);
            this.BtnAdd.Margin = new Padding(3, 2, 3, 2);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(90, 38);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Tag = "BTN_ADD";
            this.BtnAdd.Text = "Add...";
            this.BtnAdd.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.BtnAdd.ButtonClick += new VstButtonV02.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // ConfigurableList
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.BtnCustom2);
            this.Controls.Add(this.BtnCustom1);
            this.Controls.Add(this.Grid1);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtnAdd);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigurableList";
            this.Size = new Size(541, 358);
            this.Load += new EventHandler(this.ConfigurableList_Load);
            this.Resize += new EventHandler(this.ConfigurableList_Resize);
            this.ResumeLayout(false);
        }
    }
}

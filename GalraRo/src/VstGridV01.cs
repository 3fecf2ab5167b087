/*
 * A scrollable grid control that stacks VstGridLineV01 rows inside a double-buffered panel, with
 * an optional header row placed above the panel and a custom vertical scrollbar at the right edge.
 * Callers build it with AddLine and then address cells by line index and cell index; each per-cell
 * call checks the line index and forwards to that line, returning a default value when the index
 * is out of range. Nearly every structural change ends in ResizeInternal, which measures the font
 * height, sizes the panel and scrollbar, and positions every line offset by the scroll value. Each
 * line's Tag holds its list index, kept in step by Renumber, so cell-change and click events from
 * a line can be re-raised with the line number. Before Load has run, the colour, font and layout
 * setters only store their value; after Load they also push it to the lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalraRo
{
    public class VstGridV01 : UserControl
    {
        /// <summary>
        /// Panel that hosts the grid lines. UserPaint with OptimizedDoubleBuffer and
        /// AllPaintingInWmPaint makes it paint through an off-screen buffer in one WM_PAINT pass,
        /// so repositioning many lines while scrolling does not show a separate background erase.
        /// </summary>
        public class NoFlickerPanel : Panel
        {
            public NoFlickerPanel()
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
        }

        /// <summary>
        /// Cell types of AddCell, as VstGridCellV01.CreateCell builds them (3 is a check box, 5 a
        /// multi-check combo).
        /// </summary>
        public class CellTypes
        {
            public const int CELL_STRG_RO = 0;
            public const int CELL_STRG_RW = 1;
            public const int CELL_LIST_RW = 2;
            public const int CELL_BITMAP = 4;
        }

        // controls
        private NoFlickerPanel panel1;
        /// <summary>
        /// Custom scrollbar whose Value counts whole rows, not pixels; ResizeInternal multiplies it
        /// by the row pitch to offset the lines.
        /// </summary>
        private VstScrollbarV01 VScroll1;
        /// <summary>
        /// Off-screen text box used only to measure the line height that matches m_oFont;
        /// ResizeInternal keeps it to the right of the visible area.
        /// </summary>
        private VstTextBoxV01 TextBoxMeasure;
        private System.ComponentModel.IContainer components = null;

        // fields
        private bool m_bScalingFactorReceived = false;
        /// <summary>
        /// First scaling factor passed to ScaleControl; DpiScaleW and DpiScaleH multiply caller
        /// pixel values by it, and it stays 1,1 if no scaling ever happens.
        /// </summary>
        private SizeF m_oScalingFactor = new SizeF(1, 1);
        private bool m_bHeaderVisible = false;
        /// <summary>
        /// Header row. It is added to this control, not to panel1, so it does not scroll with the
        /// lines.
        /// </summary>
        private VstGridLineV01 m_oHeaderLine = new VstGridLineV01();
        /// <summary>
        /// Row and column spacing are stored unscaled; row spacing goes through DpiScaleH each time
        /// it is used in layout.
        /// </summary>
        private int m_nRowSpacing = 1;
        private int m_nColSpacing = 1;
        /// <summary>
        /// Lines in display order. A line's index in this list must equal its Tag, because the
        /// event handlers read the line number from Tag.
        /// </summary>
        private List<VstGridLineV01> m_oList = new List<VstGridLineV01>();
        /// <summary>
        /// Index of the highlighted line, or -1 when nothing is selected.
        /// </summary>
        private int m_nSelectedLine = -1;
        private bool m_bLineClickSelectable = false;
        private bool m_bHighlightBackground = false;
        private bool m_bHotTrack = true;

        private Font m_oFont = new Font("Tahoma", 10.0F);
        private Color m_oGridBackColor = Color.FromArgb(64, 64, 64);
        private Color m_oLineBackColor = Color.FromArgb(99, 99, 99);
        private Color m_oHeaderBackColor = Color.FromArgb(192, 192, 192);
        private Color m_oHeaderForeColor = Color.Black;
        private bool m_bAutoHideScrollbar = false;
        private bool m_bAutoAdjustLastColWidth = false;
        private bool m_bAutoAdjustLineHeight = true;
        private int m_nBorderSize = 1;

        /// <summary>
        /// Set by Load. Property setters check it before touching lines, so values set earlier are
        /// only stored and applied when Load or AddLine runs.
        /// </summary>
        private bool m_bLoaded = false;

        // events
        // ---------------------------------------------------------------------

        public event GarneNix.GridEventHandler CellChanged;
        /// <summary>
        /// Re-raised from cellChanged with the grid's line index filled in.
        /// </summary>
        protected virtual void OnCellChanged(GarneNix.GridEventArgs e)
        { if (CellChanged != null) { CellChanged(this, e); } } // event

        public event GarneNix.SimpleEventHandler LineSelected;
        /// <summary>
        /// Raised by lineClick only when click selection is enabled, after SelectLine has run.
        /// </summary>
        protected virtual void OnLineSelected(GarneNix.SimpleEventArgs e)
        { if (LineSelected != null) { LineSelected(this, e); } } // event

        // ---------------------------------------------------------------------
        // constructor

        public VstGridV01()
        {
            // InitializeComponent has to run first because it creates TextBoxMeasure, which the
            // last line of this constructor uses.
            InitializeComponent();

            // initialize panel with type NoFlicker
            panel1 = new NoFlickerPanel();
            panel1.BackColor = Color.FromArgb(64, 64, 64);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(152, 166);
            panel1.TabIndex = 0;
            // Added after the scrollbar and measuring box, so in WinForms z-order the panel lies
            // below the scrollbar where the two overlap.
            this.Controls.Add(panel1);
            
            // The header never hot-tracks, whatever HotTrack is set to for normal lines.
            m_oHeaderLine.HotTrack = false;
            TextBoxMeasure.TextBoxFont = m_oFont;
        }

        /// <summary>
        /// Only the first factor is kept. Later scaling passes still reach base.ScaleControl but do
        /// not change m_oScalingFactor, so widths and heights given afterwards keep being
        /// multiplied by that first factor.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if (!m_bScalingFactorReceived)
            {
                m_bScalingFactorReceived = true;
                m_oScalingFactor = factor;
            }
            base.ScaleControl(factor, specified);
        }
        private void VstGridV01_Load(object sender, EventArgs e)
        {
            // Set before the two colour assignments below so their setters take the loaded branch
            // and push the stored colours to any lines that already exist.
            m_bLoaded = true;

            // initialize colors for gridlines
            GridBackColor = m_oGridBackColor;
            LineBackColor = m_oLineBackColor;

            // initialize header line
            m_oHeaderLine.Location = new Point(0, 0);
            m_oHeaderLine.Height = 23;
            m_oHeaderLine.GridBackColor = m_oGridBackColor;
            m_oHeaderLine.LineBackColor = m_oHeaderBackColor;
            m_oHeaderLine.ForeColor = m_oHeaderForeColor;
            m_oHeaderLine.SetColSpacing(m_nColSpacing);
            m_oHeaderLine.LineFont = m_oFont;
            m_oHeaderLine.Visible = m_bHeaderVisible;
            this.Controls.Add(m_oHeaderLine);
            m_oHeaderLine.TabStop = false; // prevent "passing focus" between controls

            // At design time, one header cell and one read-only text line (cell type 0) are added
            // so the designer shows a sample of the grid.
            if (this.DesignMode)
            {
                // form designer stuff
                ShowHeaderLine(true, 23);
                AddHeaderCell(this.Width, 0, "Header");

                AddLine(23);
                AddCell(0, 0, this.Width, 0, false);
                SetText(0, 0, "Value");
            }

            // The scrollbar's automatic viewport and large-change handling are switched off
            // because ResizeScrollbar sets Maximum, ViewPortMax and LargeChange from the row
            // height.
            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;
            ResizeInternal();
        }

        /// <summary>
        /// Converts a caller width to device pixels. Convert.ToInt32 rounds to the nearest integer
        /// with ties going to even: at factor 1.5, 23 gives 34.5 and then 34, while 25 gives 37.5
        /// and then 38.
        /// </summary>
        private int DpiScaleW(int n)
        {
            float m = (float)n;
            m *= m_oScalingFactor.Width;
            return System.Convert.ToInt32(m);
        }
        private int DpiScaleH(int n)
        {
            float m = (float)n;
            m *= m_oScalingFactor.Height;
            return System.Convert.ToInt32(m);
        }
        /// <summary>
        /// Shared range check used by every line-addressed method. It accepts 0 to Count - 1, so -1
        /// (no selection) and any index on an empty grid are rejected.
        /// </summary>
        private bool bValidLine(int nLine)
        {
            int nListCount = m_oList.Count();
            if (nLine < 0 || nLine >= nListCount) { return false; }
            return true;
        }
        /// <summary>
        /// Negative values are ignored, and an unchanged value skips the relayout.
        /// </summary>
        public void SetRowSpacing(int nPixels)
        {
            if (nPixels < 0) { return; }

            if (nPixels != m_nRowSpacing) 
            { 
                m_nRowSpacing = nPixels;
                ResizeInternal(); 
            }
        }
        public int GetRowSpacing()
        {
            return m_nRowSpacing;
        }
        public void SetColSpacing(int nPixels)
        {
            if (nPixels < 0) { return; }

            if (nPixels != m_nColSpacing) 
            { 
                m_nColSpacing = nPixels;
                ResizeInternal(); 
            }
        }
        public int GetColSpacing()
        {
            return m_nColSpacing;
        }
        /// <summary>
        /// Lines are detached from the panel and disposed, and the selection is reset. The header and
        /// scroll position are kept, and no relayout is done.
        /// </summary>
        public void Clear()
        {
            foreach (VstGridLineV01 oGridLine in m_oList) { panel1.Controls.Remove(oGridLine); oGridLine.Dispose(); }
            m_oList.Clear();
            m_nSelectedLine = -1;
        }
        /// <summary>
        /// Returns the height the measuring text box takes on once it is given the current grid
        /// font. ResizeInternal uses this value as the line height when AutoAdjustLineHeight is on.
        /// </summary>
        public int GetMatchingFontLineHeight()
        {
            TextBoxMeasure.TextBoxFont = m_oFont;
            return TextBoxMeasure.Height;
        }

        // header
        public void ShowHeaderLine(bool bShow, int nHeight)
        {
            m_bHeaderVisible = bShow;
            m_oHeaderLine.Visible = bShow;
            // The height is DPI-scaled here, but while AutoAdjustLineHeight is on, ResizeInternal
            // overwrites it with the font-matched height.
            m_oHeaderLine.Height = DpiScaleH(nHeight);
            m_oHeaderLine.TabStop = false; // just make sure it's always false
            ResizeInternal();
        }
        public void AddHeaderCell(int nWidth, int nAlignment, string sText)
        {
            nWidth = DpiScaleW(nWidth);
            // The cell is created with type 0 and is not double-click editable. The text is then
            // set on the last cell, which is the one just added.
            m_oHeaderLine.AddCell(0, nWidth, nAlignment, false);
            int nCellCount = m_oHeaderLine.GetCellCount();
            m_oHeaderLine.SetText(nCellCount - 1, sText);
        }
        public void SetHeaderText(int nCell, string sText)
        {
            m_oHeaderLine.SetText(nCell, sText);
        }
        public void SetHeaderWidth(int nCell, int nWidth)
        {
            m_oHeaderLine.SetWidth(nCell, nWidth);
        }
        public void ClearHeaderLine()
        {
            m_oHeaderLine.Clear();
        }

        // normal lines
        public void AddLine(int nHeight)
        {
            AddLine(nHeight, true);
        }
        public void AddLine(int nHeight, bool bVisible)
        {
            // Index of the current last line, or -1 when the list is empty. The new line gets Tag
            // nTag + 1, which equals its index after the Add below.
            int nTag = m_oList.Count() - 1;
            // The height is scaled, but while AutoAdjustLineHeight is on, the ResizeInternal call
            // at the end replaces it with the font-matched height.
            nHeight = DpiScaleH(nHeight);

            VstGridLineV01 oGridLine = new VstGridLineV01();
            
            // attached control prevents visual 'flash'
            oGridLine.Visible = false;
            panel1.Controls.Add(oGridLine);

            oGridLine.Tag = nTag + 1;
            oGridLine.LineFont = m_oFont;
            oGridLine.GridBackColor = m_oGridBackColor;
            oGridLine.LineBackColor = m_oLineBackColor;
            oGridLine.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
            oGridLine.HotTrack = m_bHotTrack;

            // This first position places the line directly below the previous one (e.g. previous
            // Top 46 and Height 22 with spacing 1 give 69). ResizeInternal then sets Top and Width
            // again, taking the scroll offset into account.
            oGridLine.Size = new Size(this.Width, nHeight);
            if (nTag < 0) { oGridLine.Location = new Point(0, 0); }
            else
            {
                int nNewTop = m_oList[nTag].Top + m_oList[nTag].Height + DpiScaleH(m_nRowSpacing);
                oGridLine.Location = new Point(0, nNewTop);
            }

            // Both handlers read the line number from Tag, so they stay correct after deletes and
            // swaps only because Renumber rewrites every Tag.
            oGridLine.CellChanged += cellChanged; // listen to control cell changes
            oGridLine.Click += lineClick;

            m_oList.Add(oGridLine);
            oGridLine.Visible = bVisible; // because of the preceding initialization moved to attached panel
            ResizeInternal();
        }

        public void ShowLine(int nLine, bool bShow)
        {
            ShowLine(nLine, bShow, false);
        }
        /// <summary>
        /// bPreventRefresh lets a caller show or hide several lines and defer the relayout to a
        /// later call that does refresh.
        /// </summary>
        public void ShowLine(int nLine, bool bShow, bool bPreventRefresh)
        {
            if (!bValidLine(nLine)) { return; }

            VstGridLineV01 oGridLine = m_oList[nLine];
            oGridLine.Visible = bShow;
            if (!bPreventRefresh) ResizeInternal();
        }

        // utils for accessing lines
        public int GetVisibleListCount()
        {
            int nListCount = m_oList.Count;
            if (nListCount <= 0) return nListCount;

            int nLastVisible = -1;
            for (int i = 0; i < nListCount; i++)
            {
                if (m_oList[i].Visible) nLastVisible = i;
            }

            // returns -1 based values
            return (nLastVisible + 1);
        }
        public void DeleteLine(int nLine, bool bAutoChangeSelection)
        {
            if (!bValidLine(nLine)) { return; }

            int nNewSelection = -1;
            // calculate what will be next selection index AFTER deletion. It has to be conveniently set beforehand
            // because deletion causes control to lose selection automatically
            if (m_nSelectedLine != -1)
            {
                if (nLine == m_nSelectedLine)
                {
                    // selected line is to be deleted
                    if (bAutoChangeSelection)
                    {
                        nNewSelection = m_nSelectedLine - 1;
                        // If this deletion empties the list, SelectLine(0) fails bValidLine and
                        // the selection becomes -1.
                        if (nNewSelection < 0) nNewSelection = 0;
                    }
                    else nNewSelection = -1;
                }
                else
                {
                    // another line is to be deleted
                    if (nLine < m_nSelectedLine) nNewSelection = m_nSelectedLine - 1;
                    else nNewSelection = m_nSelectedLine;
                }
            }

            VstGridLineV01 oGridLine = m_oList[nLine];
            panel1.Controls.Remove(oGridLine);
            m_oList.RemoveAt(nLine);

            // SelectLine first takes the highlight off m_oList[m_nSelectedLine], which after
            // RemoveAt refers to the shifted list, and then highlights and scrolls to the new
            // index.
            SelectLine(nNewSelection); // will set m_nSelectedLine internally
            // Renumber runs after the removal so that every Tag matches its new list index again.
            Renumber();
            ResizeInternal();
        }

        /// <summary>
        /// Swaps two list entries. The new order takes effect on screen when ResizeInternal stacks
        /// the lines in list order.
        /// </summary>
        public void SwapLines(int nLine1, int nLine2)
        {
            if (!bValidLine(nLine1)) { return; }
            if (!bValidLine(nLine2)) { return; }

            // check if either is selected
            bool bSelectedAffected = false;
            int nSelectedLine = m_nSelectedLine;
            int nNewSelection = -1; // for peace of mind

            // selection will follow the line as it's swapped over
            SelectLine(-1);
            if (nSelectedLine == nLine1)
            {
                bSelectedAffected = true;
                nNewSelection = nLine2;
            }
            else if (nSelectedLine == nLine2)
            {
                bSelectedAffected = true;
                nNewSelection = nLine1;
            }

            // swap
            VstGridLineV01 oGridLine1 = m_oList[nLine1];
            VstGridLineV01 oGridLine2 = m_oList[nLine2];
            m_oList[nLine1] = oGridLine2;
            m_oList[nLine2] = oGridLine1;

            // reselect
            if (bSelectedAffected) SelectLine(nNewSelection);

            Renumber();
            ResizeInternal();
        }

        /// <summary>
        /// Rewrites every Tag to its list index. The cellChanged and lineClick handlers depend on
        /// this.
        /// </summary>
        private void Renumber()
        {
            int nNumber = 0;
            foreach (VstGridLineV01 oLine in m_oList) oLine.Tag = nNumber++;
        }

        public int GetLineCount()
        {
            return m_oList.Count;
        }
        private void VstGridV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }
        /// <summary>
        /// The central layout pass, run after resizes, scrolls, line changes and layout setters. It
        /// refreshes line heights from the font, sizes the panel, lets ResizeScrollbar decide
        /// whether to reserve scrollbar width, places the header, and stacks the lines shifted up
        /// by the scroll offset.
        /// </summary>
        private void ResizeInternal()
        {
            // refresh lines in case font changed
            int nMatchingFontHeight = GetMatchingFontLineHeight();
            foreach (VstGridLineV01 oLine in m_oList)
            {
                VstGridLineV01 oGridLine = oLine;
                oGridLine.SetMatchingFontLineHeight(nMatchingFontHeight);
                // With auto-adjust on, every line and the header get the same font-matched height,
                // which the single-row-height scroll arithmetic below relies on.
                if (m_bAutoAdjustLineHeight) oGridLine.Height = nMatchingFontHeight;
            }
            if (m_bAutoAdjustLineHeight)
            {
                m_oHeaderLine.SetMatchingFontLineHeight(nMatchingFontHeight);
                m_oHeaderLine.Height = nMatchingFontHeight;
            }
            // Keeps the measuring box outside the visible client area.
            TextBoxMeasure.Left = this.Width + 10;




            // calculate line height and values
            int nVisibleListCount = GetVisibleListCount();
            int nListRowHeight = 0;
            if (nVisibleListCount > 0) nListRowHeight = m_oList[0].Height;






            int nCurrentTop = 0;

            // add header padding
            nCurrentTop += m_nBorderSize;

            // reserve header height
            if (m_bHeaderVisible) nCurrentTop += m_oHeaderLine.Height + DpiScaleH(m_nRowSpacing);

            // set panel bounds
            panel1.Top = nCurrentTop;
            // Example: Height 259, border 1, visible header 23 high, spacing 1 give a top of 25
            // and a panel height of 259 - 25 - 2 = 232. The panel height has to be set before
            // ResizeScrollbar because the viewport is computed from panel1.Height.
            int nPanelHeight = this.Height - nCurrentTop - (m_nBorderSize * 2);
            if (nPanelHeight < 1) nPanelHeight = 1; // prevent panel collapse
            panel1.Height = nPanelHeight;

            // calculate if scrollbar needed and adjust widths accordingly
            bool bScrollBarResize = ResizeScrollbar(nListRowHeight, nVisibleListCount); // adjust scrollbar size
            int nGridWidth = this.Width;
            nGridWidth -= (m_nBorderSize * 2);

            // Example: Width 489 and border 1 give 487. A 19-pixel scrollbar leaves 468, plus 1
            // because the scrollbar is drawn one pixel over the border, so 469.
            if (bScrollBarResize)
            {
                nGridWidth -= VScroll1.Width;
                if (m_nBorderSize > 0) nGridWidth += 1;
                if (nGridWidth < 1) nGridWidth = 1; // prevent collapse
            }






            // calculate header layout
            nCurrentTop = 0;

            // add header padding
            nCurrentTop += m_nBorderSize;

            if (m_bHeaderVisible)
            {
                // The header gets the same width and column spacing as the lines, so its columns
                // line up with theirs.
                m_oHeaderLine.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
                m_oHeaderLine.Left = m_nBorderSize;
                m_oHeaderLine.Top = nCurrentTop;
                m_oHeaderLine.Width = nGridWidth;
                m_oHeaderLine.SetColSpacing(m_nColSpacing);

                nCurrentTop += m_oHeaderLine.Height + DpiScaleH(m_nRowSpacing);
            }

            // set panel position (header is aligned relative to parent so pos must be set after calculcation)
            panel1.Top = nCurrentTop;
            panel1.Left = m_nBorderSize;
            panel1.Width = nGridWidth;

            nCurrentTop = 0;

            // calculate lines layout

            // apply offset because first line could be scrolled
            nCurrentTop -= VScroll1.Value * (nListRowHeight + DpiScaleH(m_nRowSpacing));

            // Hidden lines are also positioned and still advance nCurrentTop by their height plus
            // spacing.
            foreach (VstGridLineV01 oLine in m_oList)
            {
                VstGridLineV01 oGridLine = oLine;
                oGridLine.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
                oGridLine.Top = nCurrentTop;
                oGridLine.Width = nGridWidth;
                oGridLine.SetColSpacing(m_nColSpacing);

                nCurrentTop += oGridLine.Height + DpiScaleH(m_nRowSpacing);
            }

            this.Invalidate();
        }
        /// <summary>
        /// Places the scrollbar and sets its range, and returns whether it is shown, which tells
        /// ResizeInternal to reserve its width. Example: panel height 200, row height 22, spacing 1
        /// give a viewport of 200 / 23 = 8 rows. With 20 visible-count rows the Maximum is 12 and
        /// LargeChange is 7.
        /// </summary>
        private bool ResizeScrollbar(int nListRowHeight, int nListCount)
        {

            // move scroll bar
            int nLeft = this.Width - VScroll1.Width - m_nBorderSize;
            int nTop = m_nBorderSize;
            int nHeight = this.Height - (m_nBorderSize * 2);
            // With a border, the scrollbar is moved one pixel right and up and made two pixels
            // taller, so it covers the border line on its side.
            if (m_nBorderSize > 0)
            {
                nLeft += 1;
                nTop -= 1;
                nHeight += 2;
            }

            VScroll1.Left = nLeft;
            VScroll1.Top = nTop;
            VScroll1.Height = nHeight;

            int nViewPort = nListCount;
            // With no rows, nListRowHeight is 0 and the viewport equals the row count. That makes
            // the Maximum 0, which avoids dividing by zero.
            if (nListRowHeight > 0) nViewPort = panel1.Height / (nListRowHeight + DpiScaleH(m_nRowSpacing));
            
            int nMaximum = nListCount - nViewPort;
            if (nMaximum < 0) nMaximum = 0;
            
            // set maximimum scroll position of scroll bar
            VScroll1.Maximum = nMaximum;
            VScroll1.ViewPortMax = nViewPort;
            VScroll1.LargeChange = (nViewPort - 1);

            if (nMaximum == 0)
            {
                // When everything fits, a leftover scroll position is reset, so the lines do not
                // stay shifted upward.
                if (VScroll1.Value > 0) VScroll1.Value = 0;
            }

            VScroll1.Enabled = (nMaximum > 0);

            bool bVisibility = (nMaximum > 0) ? true : false;
            if (nListCount == 1) bVisibility = false;
            // When AutoHideScrollbar is off, the scrollbar is always shown and its width is always
            // reserved, even if it is disabled. A single row hides it only when auto-hide is on.
            if (!m_bAutoHideScrollbar) bVisibility = true; // force visible
            VScroll1.Visible = bVisibility;

            return bVisibility;
        }
        /// <summary>
        /// Scrolls just enough to bring nLine into view, then relayouts. Targets past the last
        /// visible-count index are clamped to it.
        /// </summary>
        private void ScrollToLine(int nLine)
        {
            // make sure visibility of selected line
            int nListCount = GetVisibleListCount();
            if (nLine >= nListCount) nLine = nListCount - 1;
            if (nLine < 0) return;
            
            // calculates the 'last' scrollable position
            int nViewPort = nListCount;
            // This is count minus Maximum, which equals the viewport from the last ResizeScrollbar
            // when scrolling is possible. Example: 20 rows with Maximum 12 give 8 rows per page.
            int nLargeChange = nViewPort - VScroll1.Maximum;
            int nValue = VScroll1.Value;

            // calculate when really needed to setvalue
            int nNumberVisible = nValue + nLargeChange - 1;

            if (nLine < nValue)
            {
                VScroll1.Value = nLine;
            }
            else
            {
                if (nLine > nNumberVisible)
                {
                    // last visible line = nScrollBarPos + nNumberVisible (-1 base)
                    int nScrollToPos = nLine - nLargeChange + 1;
                    if (nScrollToPos < 0) nScrollToPos = 0;

                    VScroll1.Value = nScrollToPos;
                }
            }
            ResizeInternal();
        }

        /// <summary>
        /// Fills the whole client area, including the strips around the panel and header, with the
        /// grid colour, then draws the border of m_nBorderSize pixels along all four edges in a
        /// fixed dark grey.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // this is different from below, we need to cover dead space on top and left outside border
            e.Graphics.FillRectangle(new SolidBrush(m_oGridBackColor), this.ClientRectangle);

            if (m_nBorderSize > 0)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(32, 32, 32));
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, m_nBorderSize)); // top
                e.Graphics.FillRectangle(brush, new Rectangle(0, 0, m_nBorderSize, this.Height)); // left
                e.Graphics.FillRectangle(brush, new Rectangle(this.Width - m_nBorderSize, 0, m_nBorderSize, this.Height)); // right
                e.Graphics.FillRectangle(brush, new Rectangle(0, this.Height - m_nBorderSize, this.Width, m_nBorderSize)); // bottom
            }
        }

        /// <summary>
        /// Read-only; it always reports BorderStyle.None. The visible border is drawn in
        /// OnPaintBackground from BorderSize.
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return BorderStyle.None; }
        }

        // events
        // ---------------------------------------------------------------------

        private void cellChanged(object sender, GarneNix.GridEventArgs e)
        {
            // The sender's Tag gives the line index. The line's own cell number and cell type are
            // forwarded unchanged, and the first two event arguments are passed as 0.
            int nLineNo = System.Convert.ToInt32(((VstGridLineV01)sender).Tag);
            GarneNix.GridEventArgs gea = new GarneNix.GridEventArgs(0, 0, nLineNo, e.nCellNo, e.nCellType);
            OnCellChanged(gea);
        }
        
        private void lineClick(object sender, EventArgs e)
        {
            // Clicks are ignored unless EnableLineClickSelection(true) was called. LineSelected
            // fires after SelectLine, so handlers see the new highlight and scroll position.
            if (m_bLineClickSelectable)
            {
                int nLineNo = System.Convert.ToInt32(((VstGridLineV01)sender).Tag);
                SelectLine(nLineNo);

                GarneNix.SimpleEventArgs sea = new GarneNix.SimpleEventArgs(nLineNo, 0);
                OnLineSelected(sea);
            }
        }

        public void AddCell(int nLine, int nCellType, int nWidth, int nAlignment, bool bDoubleClickEditable)
        {
            // The width is scaled before the line check, which is harmless because an invalid line
            // returns without using it.
            nWidth = DpiScaleW(nWidth);
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].AddCell(nCellType, nWidth, nAlignment, bDoubleClickEditable);
        }
        public int GetCellCount(int nLine)
        {
            if (!bValidLine(nLine)) { return 0; }
            return m_oList[nLine].GetCellCount();
        }
        public void SetText(int nLine, int nCell, string sText)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetText(nCell, sText);
        }
        public string GetText(int nLine, int nCell)
        {
            // Accessors for an invalid line return "", false, Unchecked, 0, null or -1, depending
            // on the return type.
            if (!bValidLine(nLine)) { return ""; }
            return m_oList[nLine].GetText(nCell);
        }
        public void SetCheck(int nLine, int nCell, bool bChecked)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetCheck(nCell, bChecked);
        }
        public bool GetCheck(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return false; }
            return m_oList[nLine].GetCheck(nCell);
        }
        public void SetCheckState(int nLine, int nCell, CheckState nState)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetCheckState(nCell, nState);
        }
        public CheckState GetCheckState(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return CheckState.Unchecked; }
            return m_oList[nLine].GetCheckState(nCell);
        }
        public void SetChecks(int nLine, int nCell, UInt64 nChecks)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetChecks(nCell, nChecks);
        }
        public UInt64 GetChecks(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return 0; }
            return m_oList[nLine].GetChecks(nCell);
        }
        public void SetEnableds(int nLine, int nCell, UInt64 nEnableds)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetEnableds(nCell, nEnableds);
        }
        public UInt64 GetEnableds(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return 0; }
            return m_oList[nLine].GetEnableds(nCell);
        }
        public void SetLabelMode(int nLine, int nCell, bool bLabelMode)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetLabelMode(nCell, bLabelMode);
        }
        public void SetNoneString(int nLine, int nCell, string sNoneString)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetNoneString(nCell, sNoneString);
        }
        public void SetReadOnly(int nLine, int nCell, bool bReadOnly)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetReadOnly(nCell, bReadOnly);
        }
        public void EnableCell(int nLine, int nCell, bool bEnable)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].EnableCell(nCell, bEnable);
        }
        public void SetImage(int nLine, int nCell, Image oImage)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetImage(nCell, oImage);
        }
        public Image GetImage(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return null; }
            return m_oList[nLine].GetImage(nCell);
        }
        public void SetImageHighlighted(int nLine, int nCell, Image oImage)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetImageHighlighted(nCell, oImage);
        }
        public Image GetImageHighlighted(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return null; }
            return m_oList[nLine].GetImageHighlighted(nCell);
        }
        public void SetWidth(int nLine, int nCell, int nWidth)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetWidth(nCell, nWidth);
        }
        public void ListClear(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].ListClear(nCell);
        }
        public void ListAdd(int nLine, int nCell, string sText)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].ListAdd(nCell, sText);
        }
        public void SetSelectedIndex(int nLine, int nCell, int nIndex)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].SetSelectedIndex(nCell, nIndex);
        }
        public int GetSelectedIndex(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return -1; }
            return m_oList[nLine].GetSelectedIndex(nCell);
        }
        public void EnterEditable(int nLine, int nCell)
        {
            if (!bValidLine(nLine)) { return; }
            m_oList[nLine].EnterEditable(nCell);
        }
        public void EnableLineClickSelection(bool bEnable)
        {
            m_bLineClickSelectable = bEnable;
        }

        // set and adjust highlight
        public void SelectLine(int nLine)
        {
            // remove highlight first
            if (bValidLine(m_nSelectedLine))
            {
                m_oList[m_nSelectedLine].Highlight(false, false);
            }
            if (!bValidLine(nLine))
            {
                m_nSelectedLine = -1; // invalid selection
            }
            else
            {
                m_nSelectedLine = nLine;
                // The background highlight depends on HighlightBackground at the moment of
                // selection. Changing the property later leaves the current highlight as it was
                // until the next SelectLine.
                m_oList[nLine].Highlight(true, m_bHighlightBackground);
                ScrollToLine(nLine);
            }
        }
        public int GetSelectedLine()
        {
            return m_nSelectedLine;
        }
        public bool HighlightBackground 
        {
            get { return m_bHighlightBackground; }
            set 
            { 
                m_bHighlightBackground = value;
            }
        }
        public Font GridFont
        {
            get { return m_oFont; }
            // Lines get the new font at once after Load, but their heights are recalculated only
            // at the next ResizeInternal pass.
            set
            {
                m_oFont = value;
                TextBoxMeasure.TextBoxFont = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    foreach (VstGridLineV01 oGridLine in m_oList) oGridLine.LineFont = m_oFont;
                }
            }
        }
        public Color GridBackColor
        {
            get { return m_oGridBackColor; }
            set
            {
                m_oGridBackColor = value;
                // The panel colour is applied even before Load. Lines only receive it once
                // m_bLoaded is set.
                panel1.BackColor = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    foreach (VstGridLineV01 oGridLine in m_oList) oGridLine.GridBackColor = m_oGridBackColor;
                }
            }
        }
        public Color LineBackColor
        {
            get { return m_oLineBackColor; }
            set
            {
                m_oLineBackColor = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    foreach (VstGridLineV01 oGridLine in m_oList) oGridLine.LineBackColor = m_oLineBackColor;
                }
            }
        }
        public Color HeaderBackColor
        {
            get { return m_oHeaderBackColor; }
            set
            {
                m_oHeaderBackColor = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    m_oHeaderLine.LineBackColor = m_oHeaderBackColor;
                }
            }
        }
        public Color HeaderForeColor
        {
            get { return m_oHeaderForeColor; }
            set
            {
                m_oHeaderForeColor = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    m_oHeaderLine.ForeColor = m_oHeaderForeColor;
                }
            }
        }
        public bool AutoHideScrollbar
        {
            get { return m_bAutoHideScrollbar; }
            set
            {
                m_bAutoHideScrollbar = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        }
        public bool AutoAdjustLastColWidth
        {
            get { return m_bAutoAdjustLastColWidth; }
            set
            {
                m_bAutoAdjustLastColWidth = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        }
        public bool AutoAdjustLineHeight
        {
            get { return m_bAutoAdjustLineHeight; }
            set
            {
                m_bAutoAdjustLineHeight = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        }
        
        /// <summary>
        /// The scrollbar's Value has changed, and ResizeInternal reads it to shift every line.
        /// </summary>
        private void VScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            ResizeInternal();
        }

        public int GetVScrollWidth()
        {
            return VScroll1.Width;
        }
        public bool HotTrack
        {
            get { return m_bHotTrack; }
            set
            {
                m_bHotTrack = value;
                if (m_bLoaded)
                {
                    // Only existing lines are updated here; lines added later copy m_bHotTrack in
                    // AddLine.
                    foreach (VstGridLineV01 oGridLine in m_oList) oGridLine.HotTrack = m_bHotTrack;
                }
            }
        }
        /// <summary>
        /// The value is stored as given. It sets the padding used by ResizeInternal and
        /// ResizeScrollbar and the border width drawn in OnPaintBackground.
        /// </summary>
        public int BorderSize
        {
            get { return m_nBorderSize; }
            set
            {
                m_nBorderSize = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// Relayout on becoming visible, so the layout picks up any size or content changes made
        /// while the control was hidden.
        /// </summary>
        private void VstGridV01_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible) ResizeInternal();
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
        /// Creates the measuring text box and the scrollbar, turns off automatic scaling for this
        /// control, and wires the Load, VisibleChanged, Resize and scrollbar Scroll handlers that
        /// drive the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBoxMeasure = new VstTextBoxV01();
            this.VScroll1 = new VstScrollbarV01();
            this.SuspendLayout();
            // 
            // TextBoxMeasure
            // 
            this.TextBoxMeasure.BoxBackColor = Color.FromArgb(60, 60, 60);
            this.TextBoxMeasure.CharacterCasing = CharacterCasing.Normal;
            this.TextBoxMeasure.LabelModeBackColor = Color.FromArgb(99, 99, 99);
            this.TextBoxMeasure.Location = new Point(6, 6);
            this.TextBoxMeasure.Margin = new Padding(6);
            this.TextBoxMeasure.MaximumSize = new Size(1000, 22);
            this.TextBoxMeasure.MaxLength = 254;
            this.TextBoxMeasure.MinimumSize = new Size(10, 22);
            this.TextBoxMeasure.Name = "TextBoxMeasure";
            this.TextBoxMeasure.Padding = new Padding(6);
            this.TextBoxMeasure.PasswordChar = '\0';
            this.TextBoxMeasure.ReadOnly = false;
            this.TextBoxMeasure.Size = new Size(175, 22);
            this.TextBoxMeasure.TabIndex = 27;
            this.TextBoxMeasure.TabStop = false;
            this.TextBoxMeasure.Text = "TextBoxMeasure";
            this.TextBoxMeasure.TextBoxFont = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // VScroll1
            // 
            this.VScroll1.BackColor = Color.Red;
            this.VScroll1.Location = new Point(300, 0);
            this.VScroll1.Maximum = 100;
            this.VScroll1.MaximumSize = new Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new Size(19, 164);
            this.VScroll1.TabIndex = 2;
            this.VScroll1.TabStop = false;
            this.VScroll1.Value = 0;
            this.VScroll1.Scroll += new GarneNix.SimpleEventHandler(this.VScroll1_Scroll);
            // 
            // VstGridV01
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.TextBoxMeasure);
            this.Controls.Add(this.VScroll1);
            this.Name = "VstGridV01";
            this.Size = new Size(489, 259);
            this.Load += new EventHandler(this.VstGridV01_Load);
            this.VisibleChanged += new EventHandler(this.VstGridV01_VisibleChanged);
            this.Resize += new EventHandler(this.VstGridV01_Resize);
            this.ResumeLayout(false);
        }
    }
}

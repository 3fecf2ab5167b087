/*
 * Lays out a row of grid cells left to right inside one control and gives callers index-based
 * access to them. Cells are kept in m_oList in the order added, and each cell's Tag holds its
 * index in that list. Each per-cell method checks the index, forwards to the cell, and returns a
 * default for an index out of range. ResizeInternal places cells from their stored widths plus
 * column spacing and can stretch the last cell to the right edge. Cell value changes are raised
 * again as CellChanged carrying the cell index, and mouse entry or exit on the line or any cell
 * switches hot tracking on every cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data.Linq;

namespace GalraRo
{
    public class VstGridLineV01 : UserControl
    {
        /// <summary>
        /// Raised with the index of the changed cell in the fourth argument and zeros in the first
        /// three.
        /// </summary>
        public event GarneNix.GridEventHandler CellChanged;

        private IContainer components = null;

        private List<VstGridCellV01> m_oList = new List<VstGridCellV01>();
        /// <summary>
        /// Gap in pixels added after each cell whose width is positive; a zero-width cell adds
        /// neither width nor gap.
        /// </summary>
        private Int32 m_nColSpacing = 1;

        private bool   m_bHighlighted = false;
        private bool   m_bHighlightBackground = false;

        private bool   m_bHotTrack = true;
        private Font   m_oFont = new Font("Tahoma",10);

        /// <summary>
        /// Height given to every cell; it stays zero until the first resize copies the control's
        /// height, or until SetMatchingFontLineHeight sets it.
        /// </summary>
        private Int32  m_nMatchingFontLineHeight = 0;

        private Color  m_oHighlightBackColor = Color.FromArgb(49,106,197); 
        private Color  m_oGridBackColor      = Color.FromArgb(64,64,64);
        private Color  m_oLineBackColor      = Color.FromArgb(64,64,64);

        /// <summary>
        /// When true, ResizeInternal sizes the last cell so that its right edge meets the control's
        /// right edge.
        /// </summary>
        private bool   m_bAutoAdjustLastColWidth = false;

        /// <summary>
        /// Set in Load; before that the color, font, width and auto-adjust setters store their
        /// values without pushing them to cells or laying the row out again.
        /// </summary>
        private bool   m_bLoaded = false;
 
        public VstGridLineV01()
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
            this.SuspendLayout();
            // 
            // VstGridLineV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "VstGridLineV01";
            this.Size = new System.Drawing.Size(419, 150);
            this.Load += new System.EventHandler(this.DorrezoGridLineV01_Load);
            this.MouseLeave += new System.EventHandler(this.DorrezoGridLineV01_MouseLeave);
            this.Resize += new System.EventHandler(this.DorrezoGridLineV01_Resize);
            this.ForeColorChanged += new System.EventHandler(this.DorrezoGridLineV01_ForeColorChanged);
            this.MouseEnter += new System.EventHandler(this.DorrezoGridLineV01_MouseEnter);
            this.ResumeLayout(false);
        }

        protected virtual void OnCellChanged(GarneNix.GridEventArgs e)
        {
            if (CellChanged != null)
                CellChanged(this, e);
        }

        private void DorrezoGridLineV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Assigns the stored colors again through their setters now that m_bLoaded is true, so
            // cells added before Load receive the line back color.
            GridBackColor = m_oGridBackColor;
            LineBackColor = m_oLineBackColor;
            ResizeInternal();
        }

        /// <summary>
        /// Valid indices run from 0 to count minus 1; callers get an empty string, false, 0, null,
        /// -1 or Unchecked for any other index.
        /// </summary>
        private Boolean bValidCell(Int32 nCell)
        {
            Int32 nCount = m_oList.Count();
            if (nCell < 0 || nCell >= nCount) return false;
            else                              return true;
        }

        public void SetColSpacing(Int32 nPixels)
        {
            // A negative spacing is rejected, and an unchanged value skips the relayout.
            if (nPixels < 0) return;
            if (nPixels != m_nColSpacing)
            {
                m_nColSpacing = nPixels;
                ResizeInternal();
            }
        }

        public void Clear()
        {
            // Each cell is removed from Controls before it is disposed; the list is then emptied,
            // so cells added later are numbered again from zero.
            foreach (VstGridCellV01 oGridCell in m_oList)
            {
                this.Controls.Remove(oGridCell);
                oGridCell.Dispose();
            }
            m_oList.Clear();
            RefreshTabStop();
        }

        public void AddCell(Int32 nCellType, Int32 nWidth, Int32 nAlignment, Boolean bDoubleClickEditable)
        {
            // Index of the current last cell, or -1 when the row is empty; the new cell is placed
            // after it, and its Tag of nIndex + 1 equals its own position in the list.
            Int32 nIndex = m_oList.Count() - 1;
            VstGridCellV01 oCell = new VstGridCellV01();
            // Kept hidden while it is configured and positioned, and shown only after it has been
            // added to the list.
            oCell.Visible = false;
            this.Controls.Add(oCell);

            oCell.SetType(nCellType,bDoubleClickEditable);

            oCell.Tag = nIndex+1;

            // Height is zero if no resize has happened yet; ResizeInternal sets it again later
            // from m_nMatchingFontLineHeight.
            oCell.Size = new Size(nWidth, m_nMatchingFontLineHeight);
            oCell.OriginalWidth = nWidth;
            oCell.SetAlignment(nAlignment);
            oCell.CellBackColor = m_oLineBackColor;
            oCell.ForeColor     = this.ForeColor;
            oCell.CellFont      = m_oFont;


            // Example: a previous cell at Left 0 and width 80 with spacing 1 places the new cell
            // at Left 81; if the previous cell has zero width, the new cell shares its Left.
            if (nIndex < 0)
                oCell.Location = new Point(0, 0);
            else
            {
                Int32 nLeft = m_oList[nIndex].Left;
                if (m_oList[nIndex].Width > 0)
                    nLeft += m_oList[nIndex].Width + m_nColSpacing;

                oCell.Location = new Point(nLeft, 0);
            }

            oCell.CellChanged += new GarneNix.GridEventHandler(cellChanged);
            oCell.Click += new EventHandler(cellClick);

            oCell.MouseEnter += new EventHandler(cellMouseEnter);
            oCell.MouseLeave += new EventHandler(cellMouseLeave);

            // Added only after placement, because the location code above reads m_oList[nIndex] as
            // the previous cell.
            m_oList.Add(oCell);
            oCell.Visible = true;

            if (m_bAutoAdjustLastColWidth)
                ResizeInternal();

            RefreshTabStop();
        }

        /// <summary>
        /// The line accepts tab focus when at least one cell is enabled, and never when it has no
        /// cells.
        /// </summary>
        private void RefreshTabStop()
        {
            Boolean bTabStop = false;
            for (int i = 0; i < m_oList.Count; i++)
            {
                if (m_oList[i].Enabled && m_oList[i].Enabled) bTabStop = true;
            }
            this.TabStop = bTabStop;
        }
  
        public Int32 GetCellCount()
        {
            return m_oList.Count();
        }

        public void SetText(Int32 nCell, String sText)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetText(sText);
        }

        public String GetText(Int32 nCell)
        {
            if (!bValidCell(nCell)) return "";
            else                  return m_oList[nCell].GetText();
        }

        public void SetWidth(Int32 nCell, Int32 nWidth)
        {
            if (!bValidCell(nCell)) return;
            // OriginalWidth is set as well because ResizeInternal resets Width from it; setting
            // Width alone would be undone by the next layout.
            m_oList[nCell].Width = nWidth;
            m_oList[nCell].OriginalWidth = nWidth;
            
            if (m_bLoaded)
                ResizeInternal();
        }
        
        public void SetCheck(Int32 nCell, Boolean bChecked)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetCheck(bChecked);
        }

        public Boolean GetCheck(Int32 nCell)
        {
            if (!bValidCell(nCell)) return false;
            else                    return m_oList[nCell].GetCheck();
        }

        public void SetCheckState(Int32 nCell, CheckState nState)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetCheckState(nState);
        }

        public CheckState GetCheckState(Int32 nCell)
        {
            if (!bValidCell(nCell)) return CheckState.Unchecked;
            else return m_oList[nCell].GetCheckState();
        }

        public void SetChecks(Int32 nCell, UInt64 nChecks)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetChecks(nChecks);
        }

        public UInt64 GetChecks(Int32 nCell)
        {
            if (!bValidCell(nCell)) return 0;
            else                    return m_oList[nCell].GetChecks();
        }

        public void SetEnableds(Int32 nCell, UInt64 nEnableds)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetEnableds(nEnableds);
        }

        public UInt64 GetEnableds(Int32 nCell)
        {
            if (!bValidCell(nCell)) return 0;
            else                    return m_oList[nCell].GetEnableds();
        }

        public void SetLabelMode(Int32 nCell, Boolean bLabelMode)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetLabelMode(bLabelMode);
        }

        public void SetNoneString(Int32 nCell, String sNoneString)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetNoneString(sNoneString);
        }

        public void SetReadOnly(Int32 nCell, Boolean bReadOnly)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetReadOnly(bReadOnly);
        }

        public void EnableCell(Int32 nCell, Boolean bEnable)
        {
            if (!bValidCell(nCell)) return;
            // Enabling or disabling a cell can change whether the line takes tab focus.
            m_oList[nCell].Enabled = bEnable;
            RefreshTabStop();
        }

        public void SetImage(Int32 nCell, Image oImage)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetImage(oImage);
        }

        public Image GetImage(Int32 nCell)
        {
            if (!bValidCell(nCell)) return null;
            else                    return m_oList[nCell].GetImage();
        }

        public void SetImageHighlighted(Int32 nCell, Image oImage)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetImageHighlighted(oImage);
        }

        public Image GetImageHighlighted(Int32 nCell)
        {
            if (!bValidCell(nCell)) return null;
            else return m_oList[nCell].GetImageHighlighted();
        }

        public void ListClear(Int32 nCell)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].ListClear();
        }

        public void ListAdd(Int32 nCell, String sText)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].ListAdd(sText);
        }

        public void SetSelectedIndex(Int32 nCell, Int32 nIndex)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].SetSelectedIndex(nIndex);
        }

        public Int32 GetSelectedIndex(Int32 nCell)
        {
            if (!bValidCell(nCell)) return -1;
            else                    return m_oList[nCell].GetSelectedIndex();
        }

        public void EnterEditable(Int32 nCell)
        {
            if (!bValidCell(nCell)) return;
            m_oList[nCell].EnterEditable();
        }

        private void cellChanged(Object sender, GarneNix.GridEventArgs e)
        {
            // Tag holds the index assigned in AddCell, so subscribers learn which cell changed
            // without holding a reference to it.
            Int32 nCell = Convert.ToInt32(((VstGridCellV01)sender).Tag);
            GarneNix.GridEventArgs oGridEventArgs = new GarneNix.GridEventArgs(0, 0, 0, nCell, e.nCellType);
            OnCellChanged(oGridEventArgs);
        }

        private void cellClick(Object sender, EventArgs e)
        {
            Int32 nCell = Convert.ToInt32(((VstGridCellV01)sender).Tag);
            // A click on any cell is raised as the line's own Click, with the original arguments
            // and no cell index.
            this.OnClick(e);
        }

        private void DorrezoGridLineV01_Resize(object sender, EventArgs e)
        {
            // The height is captured only while it is still zero; later resizes keep it, so cell
            // height does not follow the control's height after that.
            if (!(m_nMatchingFontLineHeight > 0)) m_nMatchingFontLineHeight = this.Height;
            ResizeInternal();
        }

        private void ResizeInternal()
        {
            // Running left edge for the next cell.
            Int32 nWidth = 0;
            foreach (VstGridCellV01 oGridCell in m_oList)
            {
                oGridCell.Left = nWidth;
                oGridCell.Height = m_nMatchingFontLineHeight;
                oGridCell.Width  = oGridCell.OriginalWidth;
                // A zero-width cell is placed at the running edge but does not advance it.
                if (oGridCell.Width > 0) nWidth += oGridCell.Width + m_nColSpacing;
            }

            // The last cell's Width was just reset from OriginalWidth, so either branch below sets
            // it to the control width minus its Left, with a minimum of 1. Example: control width
            // 400 and last Left 300 give a width of 100, whether the cell was 150 or 50 wide.
            if (m_bAutoAdjustLastColWidth) 
            {
                Int32 nIndex = m_oList.Count-1;

                // Get the last width
                if (nIndex >= 0)
                {
                    Int32 nLeft  = m_oList[nIndex].Left;
                    Int32 nWidth1 = m_oList[nIndex].Width;

                    // If last width causes the right hand boundary to go past the right side, reduce it back
                    if (nLeft + nWidth1 > this.Width)
                    {
                        Int32 nColWidth = this.Width - nLeft;
                        if (nColWidth < 1) nColWidth = 1;
                        m_oList[nIndex].Width = nColWidth;
                        this.Refresh();
                    }

                    // If last width does not cause the RH boundary to be within the visible the area, expand it.
                    else if (nLeft+nWidth1 < this.Width)
                    {
                        Int32 nColWidth = this.Width - nLeft;
                        if (nColWidth < 1) nColWidth = 1;
                        m_oList[nIndex].Width = nColWidth;
                        this.Refresh();
                    }
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// The highlight color fills the background only when both highlight flags are set;
        /// otherwise the grid back color is used.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (m_bHighlighted && m_bHighlightBackground)
                e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), this.ClientRectangle);
            else
                e.Graphics.FillRectangle(new SolidBrush(m_oGridBackColor), this.ClientRectangle);
        }

        /// <summary>
        /// Passes the highlight state to every cell; the line's own background changes only when
        /// both arguments are true.
        /// </summary>
        public void Highlight(Boolean bHighlight, Boolean bHighlightBackground)
        {
            m_bHighlighted = bHighlight;
            m_bHighlightBackground = bHighlightBackground;
            foreach (VstGridCellV01 oGridCell in m_oList)
            {
                oGridCell.Highlight(bHighlight);
            }
            Invalidate();
        }

        private void SetHotTrack(bool bMouseHover)
        {
            // With hot tracking off, mouse entry and exit have no effect on the cells.
            if (!m_bHotTrack)
                return;
            foreach (VstGridCellV01 oGridCell in m_oList)
            {
                oGridCell.SetHotTrack(bMouseHover);
            }
            Invalidate();
        }

        public Color GridBackColor
        {
            get { return m_oGridBackColor; }
            set
            {
                m_oGridBackColor = value;
                if (m_bLoaded)
                {
                    Invalidate();
                }
            }
        }

        public Color LineBackColor
        {
            get { return m_oLineBackColor; }
            set
            {
                // Before Load the color is only stored; the Load handler applies it to existing
                // cells, and AddCell gives it to cells added later.
                m_oLineBackColor = value;
                if (m_bLoaded)
                {
                    Invalidate();
                    foreach (VstGridCellV01 oGridCell in m_oList)
                        oGridCell.CellBackColor = m_oLineBackColor;
                }
            }
        }


        public Boolean AutoAdjustLastColWidth
        {
            get { return m_bAutoAdjustLastColWidth; }
            set
            {
                // Lays the row out again at once, so the last cell either fits the right edge or
                // returns to its original width.
                m_bAutoAdjustLastColWidth = value;
                if (m_bLoaded)
                {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        }

        public Font LineFont
        {
            get { return m_oFont; }
            set
            {
                m_oFont = value;
                // Before Load the font is only stored; cells added later take it in AddCell, but
                // Load does not push it to cells that already exist.
                if (m_bLoaded)
                { 
                    Invalidate();
                    foreach (VstGridCellV01 oGridCell in m_oList)
                        oGridCell.CellFont = m_oFont;
                }
            }

        }

        public Boolean HotTrack
        {
            get { return this.m_bHotTrack;  }
            set { m_bHotTrack = value;      }
        }
 
        /// <summary>
        /// Sets the cell height explicitly and lays out all cells again; an unchanged value does
        /// nothing.
        /// </summary>
        public void SetMatchingFontLineHeight(Int32 nHeight)
        {
            if (m_nMatchingFontLineHeight != nHeight)
            {
                m_nMatchingFontLineHeight = nHeight;
                ResizeInternal();
            }
        }

        /// <summary>
        /// Keeps every cell's text color matched to the line's ForeColor.
        /// </summary>
        private void DorrezoGridLineV01_ForeColorChanged(object sender, EventArgs e)
        {
            foreach (VstGridCellV01 oGridCell in m_oList)
                oGridCell.ForeColor = this.ForeColor;
        }

        private void DorrezoGridLineV01_MouseEnter(object sender, EventArgs e)
        {
            SetHotTrack(true);
        }

        private void DorrezoGridLineV01_MouseLeave(object sender, EventArgs e)
        {
            SetHotTrack(false);
        }

        /// <summary>
        /// Hot tracking is applied again when the pointer enters a cell, since the line itself may
        /// receive MouseLeave when the pointer moves onto a child control.
        /// </summary>
        private void cellMouseEnter(object sender, EventArgs e)
        {
            SetHotTrack(true);

        }

        private void cellMouseLeave(object sender, EventArgs e)
        {
            SetHotTrack(false);
        }
    }
}

/*
 * Hosts one child control inside a grid cell, chosen by a type number from 0 to 5: label, text
 * box, combo box, check box, picture box, or combo box in check-box mode. Every value set from
 * outside is first cached in a field, so calls made before SetType are replayed by CreateCell when
 * the child is built, and getters pull the child's current value back through RefreshValues. For
 * types 1, 2 and 5 with double-click editing, a second label shows the value while the editor
 * stays hidden until a double click or EnterEditable; Enter or leaving the editor commits, and Esc
 * restores the cached value. Child clicks and mouse enter/leave are re-raised as the cell's own
 * events, and combo or check changes raise CellChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class VstGridCellV01 : UserControl
    {
        /// <summary>
        /// Raised only from the combo box selection handler and the check box handler below, not
        /// from text edits.
        /// </summary>
        public event GarneNix.GridEventHandler CellChanged;
        /// <summary>
        /// The null test skips raising when no handler is attached.
        /// </summary>
        protected virtual void OnCellChanged(GarneNix.GridEventArgs e)
        {
            if (CellChanged != null)
                CellChanged(this, e);
        }

        /// <summary>
        /// Current cell type, kept within 0 to 5 by SetType; DeleteCell resets it to 0.
        /// </summary>
        private int m_nType = 0;
        /// <summary>
        /// When true, types 1, 2 and 5 get a display label, and the editor is shown only on demand.
        /// </summary>
        private bool m_bDoubleClickEditable = true;

        private bool m_bCreated = false;    // created?
        /// <summary>
        /// The editing or showing child for the current type; null until CreateCell runs.
        /// </summary>
        private Control m_oControl = null;
        /// <summary>
        /// Label that shows the value while the editor is hidden; exists only for types 1, 2 and 5
        /// built with double-click editing.
        /// </summary>
        private Control m_oDisplayControl = null;

        /// <summary>
        /// These fields cache every value so they survive DeleteCell and CreateCell and can be set
        /// before any child exists.
        /// </summary>
        private Font m_oFont = new Font("Tahoma", 10.0f);
        private string m_sText = "";
        private CheckState m_nCheckState = CheckState.Unchecked;
        private List<string> m_oStringList = new List<string>();
        /// <summary>
        /// Minus one is the starting value, meaning no item is chosen.
        /// </summary>
        private int m_nSelectedIndex = -1;
        private ulong m_nChecks = 0;
        /// <summary>
        /// Starts with all 64 bits set and is passed unchanged to the combo box by SetEnableds,
        /// FillList and the edit handlers.
        /// </summary>
        private ulong m_nEnableds = 0xFFFFFFFFFFFFFFFF;
        /// <summary>
        /// 0, 1 or 2 after clamping in SetAlignment; 0 also turns on the 4-pixel inset in
        /// ResizeControlByType.
        /// </summary>
        private int m_nAlignment = 0;
        private bool m_bHighlighted = false;
        private bool m_bHotTracked = false;
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);
        private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
        private Color m_oCellBackColor = Color.FromArgb(99, 99, 99);
        private Image m_oImage = null;
        private Image m_oImageHighlighted = null;
        private bool m_bLabelMode = false;
        private bool m_bReadOnly = false;
        private string m_sNoneString = "None";
        private int m_nOriginalWidth = 10;
        
        /// <summary>
        /// Set by the Load handler; until then CellBackColor only stores the color.
        /// </summary>
        private bool m_bLoaded = false; 

        public VstGridCellV01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reapplies the cached back color now that loading is done, and sizes the child to the
        /// cell.
        /// </summary>
        private void VstGridCellV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            CellBackColor = m_oCellBackColor;
            ResizeInternal();
        }

        /// <summary>
        /// Clamps the type, so -3 becomes 0 and 9 becomes 5, and rebuilds the child only when
        /// nothing exists yet or the type or edit flag changed, which keeps repeated calls from
        /// losing the child.
        /// </summary>
        public void SetType(int nCellType, bool bDoubleClickEditable)
        {
            if (nCellType < 0) nCellType = 0;
            if (nCellType > 5) nCellType = 5;
            if (!m_bCreated || m_nType != nCellType || m_bDoubleClickEditable != bDoubleClickEditable)
                CreateCell(nCellType, bDoubleClickEditable);
            // Label and picture cells are excluded from tab navigation.
            this.TabStop = nCellType != 0 && nCellType != 4;
        }

        public void SetText(string sText)
        {
            m_sText = sText;
            if (!m_bCreated) return;
            // Types 2, 4 and 5 keep the text only in the cache and the display label.
            if (m_nType == 0) ((VstLabelV01)m_oControl).Text = m_sText;
            else if (m_nType == 1) ((VstTextBoxV01)m_oControl).Text = m_sText;
            else if (m_nType == 3) ((VstCheckBoxV01)m_oControl).Text = m_sText;
            if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).Text = m_sText;
        }

        /// <summary>
        /// Text-box edits live in the child until read, so the cache is refreshed first.
        /// </summary>
        public string GetText()
        {
            RefreshValues();
            return m_sText;
        }

        public void Highlight(bool bHighlight)
        {
            m_bHighlighted = bHighlight;
            if (!m_bCreated) return;
            // Only label, combo, check box and picture types show highlighting in the main child.
            if (m_nType == 0) ((VstLabelV01)m_oControl).Highlighted = bHighlight;
            if (m_nType == 2 || m_nType == 5) ((VstComboBoxV02)m_oControl).Highlighted = bHighlight;
            if (m_nType == 3) ((VstCheckBoxV01)m_oControl).Highlighted = bHighlight; 
            if (m_nType == 4)
            {
                // The picture cell paints its own back color, and it falls back to the normal
                // image when no highlighted image was set.
                if (bHighlight)
                {
                    ((PictureBox)m_oControl).BackColor = m_oHighlightBackColor;
                    if (m_oImageHighlighted != null) ((PictureBox)m_oControl).BackgroundImage = m_oImageHighlighted;
                    else ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                }
                else
                {
                    ((PictureBox)m_oControl).BackColor = m_oCellBackColor;
                    ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                }
            }
            // The display label follows the highlight even while the editor is hidden.
            if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).Highlighted = bHighlight;
            // Repaints so OnPaintBackground picks up the new highlight color around the child.
            this.Invalidate();
        }

        public void SetHotTrack(bool bHotTrack)
        {
            m_bHotTracked = bHotTrack;
            if (!m_bCreated) return;
            // Only label children and the display label track the hot state; the cell background
            // is also repainted.
            if (m_nType == 0) ((VstLabelV01)m_oControl).HotTracked = bHotTrack;
            if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).HotTracked = bHotTrack;
            this.Invalidate();
        }

        public void SetNoneString(string sNoneString)
        {
            m_sNoneString = sNoneString;
            if (!m_bCreated) return;
            // Only the check-box-mode combo receives this string.
            if (m_nType == 5) ((VstComboBoxV02)m_oControl).NoneString = m_sNoneString;
        }

        public void SetLabelMode(bool bLabelMode)
        {
            m_bLabelMode = bLabelMode;
            if (!m_bCreated) return;
            // Label mode and read-only apply only to text-box cells; the cache keeps the value for
            // a later rebuild.
            if (m_nType == 1) ((VstTextBoxV01)m_oControl).LabelMode = m_bLabelMode;
        }
        
        public void SetReadOnly(bool bReadOnly)
        {
            m_bReadOnly = bReadOnly;
            if (!m_bCreated) return;
            if (m_nType == 1) ((VstTextBoxV01)m_oControl).ReadOnly = m_bReadOnly;
        }

        /// <summary>
        /// Clamps to 0 to 2, then maps 0, 1 and 2 to left, center and right for labels.
        /// </summary>
        public void SetAlignment(int nAlignment)
        {
            if (nAlignment < 0) nAlignment = 0;
            if (nAlignment > 2) nAlignment = 2;
            m_nAlignment = nAlignment;

            if (!m_bCreated) return;
            if (m_nType == 0)
            {
                if (nAlignment == 0)
                    ((VstLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleLeft;
                else if (nAlignment == 1)
                    ((VstLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleCenter;
                else 
                    ((VstLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleRight;
            }
            else if (m_nType == 3)
            {
                ((VstCheckBoxV01)m_oControl).Alignment = (HorizontalAlignment)nAlignment;
            }
            if (m_oDisplayControl != null)
            {
                if (nAlignment == 0)
                    ((VstLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleLeft;
                else if (nAlignment == 1)
                    ((VstLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleCenter;
                else
                    ((VstLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Collapses to Checked or Unchecked; use SetCheckState to store an indeterminate state.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            if (bChecked) m_nCheckState = CheckState.Checked;
            else m_nCheckState = CheckState.Unchecked;
            if (!m_bCreated) return;
            if (m_nType == 3) ((VstCheckBoxV01)m_oControl).CheckState = m_nCheckState;
        }

        /// <summary>
        /// Any state other than Unchecked, including Indeterminate, counts as checked.
        /// </summary>
        public bool GetCheck()
        {
            RefreshValues();
            return (m_nCheckState != CheckState.Unchecked);
        }

        public void SetCheckState(CheckState nState)
        {
            m_nCheckState = nState;
            if (!m_bCreated) return;
            if (m_nType == 3) ((VstCheckBoxV01)m_oControl).CheckState = m_nCheckState;
        }
        public CheckState GetCheckState()
        {
            RefreshValues();
            return m_nCheckState;
        }

        /// <summary>
        /// The picture box shows the image only when type 4 is current, but the cache always keeps
        /// it for a later rebuild.
        /// </summary>
        public void SetImage(Image oImage)
        {
            m_oImage = oImage;
            if (!m_bCreated) return;
            if (m_nType == 4) ((PictureBox)m_oControl).BackgroundImage = m_oImage;
        }

        public Image GetImage()
        {
            return m_oImage;
        }

        public void SetImageHighlighted(Image oImage)
        {
            m_oImageHighlighted = oImage;
            if (!m_bCreated) return;
            if (m_nType == 4)
            {
                // Matches the Highlight rule: the highlighted image shows only while highlighted
                // and when one exists.
                if (m_bHighlighted && m_oImageHighlighted != null) ((PictureBox)m_oControl).BackgroundImage = m_oImageHighlighted;
                else ((PictureBox)m_oControl).BackgroundImage = m_oImage;
            }
        }

        public Image GetImageHighlighted()
        {
            return m_oImageHighlighted;
        }

        /// <summary>
        /// The cached list is the source of truth; FillList copies it into a newly built combo.
        /// </summary>
        public void ListClear()
        {
            m_oStringList.Clear();
            if (m_bCreated && (m_nType == 2 || m_nType ==5)) ((VstComboBoxV02)m_oControl).Clear();
        }

        public void ListAdd(string sText)
        {
            m_oStringList.Add(sText);
            if (m_bCreated && (m_nType == 2 || m_nType == 5)) ((VstComboBoxV02)m_oControl).AddString(sText);
        }

        /// <summary>
        /// Refills the combo from the cache and then restores selection, checks and enableds, in
        /// that order, so the selection refers to the items just added.
        /// </summary>
        private void FillList()
        {
            if (m_bCreated && (m_nType == 2 || m_nType == 5))
            {
                ((VstComboBoxV02)m_oControl).Clear();
                foreach (string sItem in m_oStringList)
                {
                    ((VstComboBoxV02)m_oControl).AddString(sItem);
                }
                ((VstComboBoxV02)m_oControl).SelectedIndex = m_nSelectedIndex;
                ((VstComboBoxV02)m_oControl).SetChecks(m_nChecks);
                ((VstComboBoxV02)m_oControl).SetEnableds(m_nEnableds);
            }
        }

        /// <summary>
        /// Only plain combo cells take the index; the display label shows the text of that item.
        /// </summary>
        public void SetSelectedIndex(int nIndex)
        {
            m_nSelectedIndex = nIndex;
            if (m_bCreated && m_nType == 2)
            {
                ((VstComboBoxV02)m_oControl).SelectedIndex = nIndex;
                if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).Text =
                    ((VstComboBoxV02)m_oControl).GetString(nIndex);
            }
        }

        public int GetSelectedIndex()
        {
            RefreshValues();
            return m_nSelectedIndex;
        }

        /// <summary>
        /// Only check-box-mode combos take the mask; the display label then shows the combo's item
        /// 0 text.
        /// </summary>
        public void SetChecks(ulong nChecks)
        {
            m_nChecks = nChecks;
            if (m_bCreated && m_nType == 5)
            {
                ((VstComboBoxV02)m_oControl).SetChecks(nChecks);
                if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).Text =
                    ((VstComboBoxV02)m_oControl).GetString(0);
            }
        }

        public ulong GetChecks()
        {
            RefreshValues();
            return m_nChecks;
        }

        public void SetEnableds(ulong nEnableds)
        {
            m_nEnableds = nEnableds;
            if (m_bCreated && m_nType == 5)
            {
                ((VstComboBoxV02)m_oControl).SetEnableds(nEnableds);
                if (m_oDisplayControl != null) ((VstLabelV01)m_oDisplayControl).Text =
                    ((VstComboBoxV02)m_oControl).GetString(0);
            }
        }

        /// <summary>
        /// No refresh here, because this value is only changed from outside, never by the combo.
        /// </summary>
        public ulong GetEnableds()
        {
            return m_nEnableds;
       }

        /// <summary>
        /// Copies the live value from the editor into the cache for the types that can change it;
        /// label and picture cells have nothing to pull.
        /// </summary>
        private void RefreshValues()
        {
            if (m_bCreated && m_oControl != null)
            {
                if (m_nType == 1) m_sText = ((VstTextBoxV01)m_oControl).Text;
                else if (m_nType == 2) m_nSelectedIndex = ((VstComboBoxV02)m_oControl).SelectedIndex;
                else if (m_nType == 3) m_nCheckState = ((VstCheckBoxV01)m_oControl).CheckState;
                else if (m_nType == 5) m_nChecks = ((VstComboBoxV02)m_oControl).GetChecks();
            }
        }

        /// <summary>
        /// Refreshes first so values edited in the old child are kept in the cache before it is
        /// disposed.
        /// </summary>
        private void DeleteCell()
        {
            if (m_bCreated)
            {
                RefreshValues();
                if (m_oControl != null)
                {
                    this.Controls.Remove(m_oControl);
                    m_oControl.Dispose();
                }
                if (m_oDisplayControl != null)
                {
                    this.Controls.Remove(m_oDisplayControl);
                    m_oDisplayControl.Dispose();
                }
                m_oControl = null;
                m_oDisplayControl = null;
                m_bCreated = false;
                m_nType = 0;
            }
        }

        private void CreateCell(int nCellType, bool bDoubleClickEditable)
        {
            // The old child is removed before the new one is built, so the cell hosts at most one
            // editor and one display label.
            DeleteCell();
            m_nType = nCellType;
            m_bDoubleClickEditable = bDoubleClickEditable;
            // Set before the child exists so that the Set calls below pass their created checks
            // and reach the new control.
            m_bCreated = true;
            if (nCellType == 0) // Label
            {
                m_oControl = new VstLabelV01();
                m_oControl.ForeColor = this.ForeColor;
                m_oControl.BackColor = m_oCellBackColor;
                m_oControl.Font = m_oFont;
            }
            else if (nCellType == 1) // Textbox
            {
                m_oControl = new VstTextBoxV01();
                // With double-click editing, the text box stays hidden behind a label; Enter and
                // Esc commit or cancel the edit.
                if (bDoubleClickEditable)
                {
                    m_oDisplayControl = new VstLabelV01();
                    m_oDisplayControl.ForeColor = this.ForeColor;
                    m_oDisplayControl.BackColor = m_oCellBackColor;
                    m_oDisplayControl.Font = m_oFont;
                    ((VstTextBoxV01)m_oControl).EnterKey += controlEnterKey;
                    ((VstTextBoxV01)m_oControl).EscKey += controlEscKey;
                }
                ((VstTextBoxV01)m_oControl).PreventDing = true;
            }
            else if (nCellType == 2 || nCellType == 5) // Combobox or listbox
            {
                m_oControl = new VstComboBoxV02();
                ((VstComboBoxV02)m_oControl).SelectedIndexChanged += combo_SelectedIndexChanged;
                ((VstComboBoxV02)m_oControl).CheckBoxMode = (nCellType == 5);
                if (bDoubleClickEditable)
                {
                    m_oDisplayControl = new VstLabelV01();
                    m_oDisplayControl.ForeColor = this.ForeColor;
                    m_oDisplayControl.BackColor = m_oCellBackColor;
                    m_oDisplayControl.Font = m_oFont;
                    ((VstComboBoxV02)m_oControl).EnterKey += controlEnterKey;
                    ((VstComboBoxV02)m_oControl).EscKey += controlEscKey;
                }
            }
            else if (nCellType == 3) // Checkbox
            {
                m_oControl = new VstCheckBoxV01();
                ((VstCheckBoxV01)m_oControl).CheckedChanged += checkChanged;
                ((VstCheckBoxV01)m_oControl).SubControlClick += controlClick;
            }
            else if (nCellType == 4) // Image
            {
                // The turquoise color is replaced by the cell or highlight color once
                // CellBackColor or Highlight runs.
                m_oControl = new PictureBox();
                ((PictureBox)m_oControl).BackgroundImageLayout = ImageLayout.Center;
                ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                ((PictureBox)m_oControl).BackColor = Color.Turquoise;
            }
            
            // Every type 0 to 5 sets a control, so this return only matters if the type check is
            // bypassed.
            if (m_oControl == null) return;

            // These handlers forward child mouse events so the parent grid sees them as events of
            // the cell itself.
            m_oControl.Click += controlClick;
            m_oControl.MouseEnter += controlMouseEnter;
            m_oControl.MouseLeave += controlMouseLeave;
            // The child starts hidden so it is not shown before sizing and value replay are done.
            m_oControl.Visible = false;
            this.Controls.Add(m_oControl);
            
            if (m_oDisplayControl != null)
            {
                this.Controls.Add(m_oDisplayControl);
                m_oControl.Visible = false;
                m_oDisplayControl.Click += controlClick;
                m_oDisplayControl.DoubleClick += controlDoubleClick;
                m_oDisplayControl.MouseEnter += controlMouseEnter;
                m_oDisplayControl.MouseLeave += controlMouseLeave;
                // Leaving the editor commits its value back to the display label.
                m_oControl.Leave += controlLeave;
            }

            // Replays every cached value onto the new child; each setter ignores the values that
            // do not apply to this type.
            ResizeInternal();
            SetText(m_sText);
            SetCheckState(m_nCheckState);
            SetChecks(m_nChecks);
            SetEnableds(m_nEnableds);
            SetAlignment(m_nAlignment);
            SetLabelMode(m_bLabelMode);
            SetNoneString(m_sNoneString);
            SetReadOnly(m_bReadOnly);
            FillList();

            // Without a display label the editor itself is the visible content.
            if (m_oDisplayControl == null) m_oControl.Visible = true;
        }

        private void VstGridCellV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// The display label is always sized as a label, whatever the cell type.
        /// </summary>
        private void ResizeInternal()
        {
            ResizeControlByType(m_oControl, m_nType);
            ResizeControlByType(m_oDisplayControl, 0);
        }

        /// <summary>
        /// Places the child to fill the cell with per-type adjustments; for a 286 by 173 cell, a
        /// left-aligned label gets x 4 and width 278, a combo gets 287 by 174, and a left-aligned
        /// check box gets x 4, y 1, width 278, height 171.
        /// </summary>
        private void ResizeControlByType(Control ctrl, int nType)
        {
            if (ctrl == null) return;
            int nLeft = 0;
            int nTop = 0;
            int nWidth = this.Width;
            int nHeight = this.Height;
            if (nType == 0)
            {
                if (m_nAlignment == 0)
                {
                    nLeft = 4;  
                    nWidth -= 8;
                }
             }
            else if (nType == 2 || nType == 5)
            {
                nWidth += 1;
                nHeight += 1;
            }
            else if (nType == 3)
            {
                if (m_nAlignment == 0)
                {
                    nLeft = 4;
                    nWidth -= 8;
                }
                nTop = 1; 
                nHeight -= 2;
            }
            ctrl.Location = new Point(nLeft, nTop);
            ctrl.Size = new Size(nWidth, nHeight);
        }

        /// <summary>
        /// Priority is highlight, then hot track, then the plain cell color; this shows around
        /// children that are inset or smaller than the cell.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (m_bHighlighted)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), this.ClientRectangle);
            }
            else if (m_bHotTracked)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oHotTrackBackColor), this.ClientRectangle);
            }
            else 
                e.Graphics.FillRectangle(new SolidBrush(m_oCellBackColor), this.ClientRectangle);
        }

        /// <summary>
        /// The grid event is built with zeros in the first four arguments and only the cell type
        /// set.
        /// </summary>
        void combo_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // Call event changed
            GarneNix.GridEventArgs evt = new GarneNix.GridEventArgs(0, 0, 0, 0, m_nType);
			OnCellChanged(evt);
        }

        void checkChanged(object sender, EventArgs e)
        {
            // Call event changed
            GarneNix.GridEventArgs evt = new GarneNix.GridEventArgs(0, 0, 0, 0, m_nType);
            OnCellChanged(evt);
        }

        void controlClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        void controlMouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        void controlMouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        /// Only the display label's double click starts editing.
        /// </summary>
        void controlDoubleClick(object sender, EventArgs e)
        {
            EnterEditableInternal();
        }

        public void EnterEditable()
        {
            EnterEditableInternal();
        }

        private void EnterEditableInternal()
        {
            // Both controls exist only for double-click-editable text and combo cells, so other
            // types do nothing.
            if (m_oControl != null && m_oDisplayControl != null)
            {
                if (m_nType == 1) // Textbox
                {
                    // The editor is reset from the cache before it is shown, so it starts from the
                    // committed value.
                    m_oControl.Text = m_sText;
                    m_oControl.Visible = true;
                    m_oControl.BringToFront();
                    m_oControl.Focus();
                }
                else if (m_nType == 2 || m_nType == 5) // Combobox or listbox
                {
                    int nCount = ((VstComboBoxV02)m_oControl).GetCount();
                    // The index is pushed only when it is below the item count, so 3 with two
                    // items is skipped, while -1 always passes.
                    if (m_nSelectedIndex < nCount) ((VstComboBoxV02)m_oControl).SelectedIndex = m_nSelectedIndex;
                    ((VstComboBoxV02)m_oControl).SetChecks(m_nChecks);
                    ((VstComboBoxV02)m_oControl).SetEnableds(m_nEnableds);
                    m_oControl.Visible = true;
                    m_oControl.BringToFront();
                    m_oControl.Focus();
                }
            }
        }
        
        /// <summary>
        /// Commits like Enter but does not move focus, because focus is already moving elsewhere.
        /// </summary>
        void controlLeave(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if (m_nType == 1) // Textbox
                {
                    // The cache, display label and hidden editor all end up holding the edited
                    // text.
                    m_sText = m_oControl.Text;
                    m_oDisplayControl.Text = m_sText;
                    m_oControl.Visible = false;
                }
                else if (m_nType == 2 || m_nType == 5) // Combobox or listbox
                {
                    m_nSelectedIndex = ((VstComboBoxV02)m_oControl).SelectedIndex;
                    m_nChecks = ((VstComboBoxV02)m_oControl).GetChecks();
                    m_oDisplayControl.Text = ((VstComboBoxV02)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Commits the editor value into the cache and display label, hides the editor, and gives
        /// focus back to the label.
        /// </summary>
        void controlEnterKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if (m_nType == 1) // Textbox
                {
                    m_sText = m_oControl.Text;
                    m_oDisplayControl.Text = m_sText;
                    m_oControl.Visible = false;
                    m_oDisplayControl.Focus();
                }
                else if (m_nType == 2 || m_nType == 5) // Combobox or listbox
                {
                    m_nSelectedIndex = ((VstComboBoxV02)m_oControl).SelectedIndex;
                    m_nChecks = ((VstComboBoxV02)m_oControl).GetChecks();
                    m_oDisplayControl.Text = ((VstComboBoxV02)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible = false;
                    m_oDisplayControl.Focus();
                }
            }
        }
        /// <summary>
        /// Restores the editor from the cache instead of reading it, so the edit is discarded.
        /// </summary>
        void controlEscKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl != null)
            {
                if (m_nType == 1) // Textbox
                {
                    m_oControl.Text = m_sText;
                    m_oDisplayControl.Text = m_sText;
                    m_oControl.Visible = false;
                    m_oDisplayControl.Focus();
                }
                else if (m_nType == 2 || m_nType == 5) // Combobox or listbox
                {
                    ((VstComboBoxV02)m_oControl).SelectedIndex = m_nSelectedIndex;
                    ((VstComboBoxV02)m_oControl).SetChecks(m_nChecks);
                    ((VstComboBoxV02)m_oControl).SetEnableds(m_nEnableds);
                    m_oDisplayControl.Text = ((VstComboBoxV02)m_oControl).GetString(m_nSelectedIndex);
                    m_oControl.Visible = false;
                    m_oDisplayControl.Focus();
                }
            }
        }

        /// <summary>
        /// Before Load the color is only stored; the Load handler applies it later.
        /// </summary>
        public Color CellBackColor
        {
            get { return m_oCellBackColor; }
            set
            {
                m_oCellBackColor = value;
			    if (m_bLoaded)
                {
                    this.Invalidate();
                    if (m_bCreated)
                    {
                        // The child exists whenever the cell is created, since every valid type
                        // builds one.
                        m_oControl.BackColor = m_oCellBackColor;
                        if (m_oDisplayControl != null) m_oDisplayControl.BackColor = m_oCellBackColor;
                    }
                }
            }
        }

        public Font CellFont
        {
            get { return m_oFont; }
            set
            {
                // Besides Font, text box and check box cells also get the type-specific font
                // property.
                m_oFont = value;
                if (m_bCreated)
                {
                    m_oControl.Font = m_oFont;
                    if (m_oDisplayControl != null) m_oDisplayControl.Font = m_oFont;
                    if (m_nType == 1) ((VstTextBoxV01)m_oControl).TextBoxFont = m_oFont;
                    else if (m_nType == 2) ((VstComboBoxV02)m_oControl).Font = m_oFont;
                    else if (m_nType == 3) ((VstCheckBoxV01)m_oControl).CheckBoxFont = m_oFont;
                    else if (m_nType == 5) ((VstComboBoxV02)m_oControl).Font = m_oFont;
                }
            }
        }

        private void VstGridCellV01_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A stored width value with a default of 10; this class does not change it.
        /// </summary>
        public int OriginalWidth
        {
            get { return m_nOriginalWidth; }
            set { m_nOriginalWidth = value; }
        }

        /// <summary>
        /// Only a label child follows the cell's fore color; other children keep the color given at
        /// creation.
        /// </summary>
        private void VstGridCellV01_ForeColorChanged(object sender, EventArgs e)
        {
            if (m_nType == 0)
            {
                if (m_oControl != null) m_oControl.ForeColor = this.ForeColor;
            }
        }
    }
}

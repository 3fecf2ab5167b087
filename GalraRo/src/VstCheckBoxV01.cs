/*
 * Builds a check box from two children: an inner box that holds Checked, CheckState and Text, and
 * a picture box above it that shows the glyph. Every state change of the inner box, whether from
 * code, its own click or a glyph click, reaches m_oCheckBox_CheckedChanged. That handler redraws
 * the glyph and raises CheckedChanged. Colour and highlight changes go through UpdateColors,
 * Enabled through UpdateGlyph, and size and Alignment through ResizeInternal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Skinned check box: the CheckBox1/CheckBox2 glyph in a picture box over a CustomCheckBox,
    /// which keeps the state and draws the text. Clicks on either are raised as SubControlClick.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class VstCheckBoxV01 : UserControl
    {
        public delegate void CheckedChangedHandler(object sender, EventArgs e);
        public event CheckedChangedHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        public event EventHandler SubControlClick;
        protected virtual void OnSubControlClick(EventArgs e)
        {
            if (SubControlClick != null) SubControlClick(this, e);
        }

        /// <summary>
        /// Values of Alignment: where the glyph sits (the text follows it). Read as a number: 0
        /// left, 1 centred, 2 right, as VstGridCellV01 passes them.
        /// </summary>
        public class AlignmentMode
        {
            public const HorizontalAlignment LEFT = (HorizontalAlignment)0;
            public const HorizontalAlignment CENTER = (HorizontalAlignment)1;
            public const HorizontalAlignment RIGHT = (HorizontalAlignment)2;
        }
        public class LabelAlignment
        {
            public const HorizontalAlignment Left = (HorizontalAlignment)0;
        }
        public class CheckBoxAlignment
        {
            public const HorizontalAlignment TopLeft = (HorizontalAlignment)0;
        }

        private CustomCheckBox m_oCheckBox = new CustomCheckBox();
        private PictureBox m_oGlyph = new PictureBox();
        /// <summary>
        /// 0 places the glyph at the left edge.
        /// </summary>
        private HorizontalAlignment m_nAlignment = 0;
        private bool m_bHighlighted = false;
        private bool m_bRadioButtonMode = false;
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);

        public VstCheckBoxV01()
        {
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Size = new Size(120, 22);

            m_oCheckBox.Font = new Font("Tahoma", 9.75f);
            m_oCheckBox.CheckedChanged += new EventHandler(m_oCheckBox_CheckedChanged);
            m_oCheckBox.Click += new EventHandler(m_oCheckBox_Click);
            // The picture box keeps the size of the CheckBox1 icon; UpdateGlyph only swaps its
            // image.
            m_oGlyph.Size = Properties.Resources.CheckBox1.Size;
            m_oGlyph.Click += new EventHandler(m_oGlyph_Click);
            this.Controls.Add(m_oGlyph);
            this.Controls.Add(m_oCheckBox);
            // The inner box's bounds start where the glyph does, so the glyph must lie on top to
            // receive its own clicks.
            m_oGlyph.BringToFront();

            // ResizeInternal comes last because it needs the glyph size set above.
            UpdateColors();
            UpdateGlyph();
            ResizeInternal();
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // The text is stored only in the inner box, which draws it.
            get { return m_oCheckBox.Text; }
            set { m_oCheckBox.Text = value; }
        }

        public bool Checked
        {
            get { return m_oCheckBox.Checked; }
            // A change made here reaches CheckedChanged through m_oCheckBox_CheckedChanged.
            set { m_oCheckBox.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return m_oCheckBox.CheckState; }
            set { m_oCheckBox.CheckState = value; }
        }

        /// <summary>
        /// 0: glyph at the left, 1: centred, 2: at the right (AlignmentMode).
        /// </summary>
        public HorizontalAlignment Alignment
        {
            get { return m_nAlignment; }
            set
            {
                m_nAlignment = value;
                ResizeInternal();
            }
        }

        public Font CheckBoxFont
        {
            get { return m_oCheckBox.Font; }
            set { m_oCheckBox.Font = value; }
        }

        public bool Highlighted
        {
            get { return m_bHighlighted; }
            set
            {
                m_bHighlighted = value;
                UpdateColors();
            }
        }

        /// <summary>
        /// In radio button mode a click only checks; it never clears the box.
        /// </summary>
        public bool RadioButtonMode
        {
            get { return m_bRadioButtonMode; }
            set
            {
                m_bRadioButtonMode = value;
                // With AutoCheck cleared, a click no longer toggles the inner box by itself;
                // m_oCheckBox_Click sets it to checked instead.
                m_oCheckBox.AutoCheck = !value;
            }
        }

        private void m_oCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGlyph();
            OnCheckedChanged(e);
        }

        private void m_oCheckBox_Click(object sender, EventArgs e)
        {
            // Clicking a box that is already checked changes nothing and raises no CheckedChanged,
            // but SubControlClick still fires.
            if (m_bRadioButtonMode) m_oCheckBox.Checked = true;
            OnSubControlClick(e);
        }

        private void m_oGlyph_Click(object sender, EventArgs e)
        {
            // Without this check a disabled control's glyph could still change the state.
            if (!Enabled) return;
            // The glyph only sets the inner box; the glyph image and CheckedChanged then follow
            // through the inner box's change handler, just as for a click on the text.
            if (m_bRadioButtonMode) m_oCheckBox.Checked = true;
            else m_oCheckBox.Checked = !m_oCheckBox.Checked;
            OnSubControlClick(e);
        }

        private void UpdateGlyph()
        {
            Icon oIcon;
            // Only Checked is read: CheckBox1 shows checked and CheckBox2 unchecked, with the
            // Disabled icons used when the control is disabled.
            if (Enabled) oIcon = m_oCheckBox.Checked ? Properties.Resources.CheckBox1 : Properties.Resources.CheckBox2;
            else oIcon = m_oCheckBox.Checked ? Properties.Resources.CheckBox1Disabled : Properties.Resources.CheckBox2Disabled;
            // The icon is turned into a new bitmap on each change of state or Enabled.
            m_oGlyph.Image = oIcon.ToBitmap();
        }

        private void UpdateColors()
        {
            // The highlight colour replaces BackColor on both children; OnPaintBackground uses the
            // same choice for the control itself, so the edges match.
            Color oBackColor = m_bHighlighted ? m_oHighlightBackColor : BackColor;
            m_oCheckBox.BackColor = oBackColor;
            m_oGlyph.BackColor = oBackColor;
            m_oCheckBox.ForeColor = ForeColor;
            Invalidate();
        }

        private void ResizeInternal()
        {
            int nGlyphLeft = 0;
            // Example: at a width of 120 with a 16-pixel glyph, centred gives 52 and right gives
            // 104; a control narrower than the glyph is clamped to 0.
            if ((int)m_nAlignment == 1) nGlyphLeft = (Width - m_oGlyph.Width) / 2;
            else if ((int)m_nAlignment == 2) nGlyphLeft = Width - m_oGlyph.Width;
            if (nGlyphLeft < 0) nGlyphLeft = 0;

            // The inner box starts where the glyph does and takes the rest of the width, so the
            // glyph sits over its left end.
            m_oCheckBox.Bounds = new Rectangle(nGlyphLeft, 0, Width - nGlyphLeft, Height);
            // The glyph is centred vertically; a height of 22 with a 16-pixel glyph puts it at 3.
            m_oGlyph.Location = new Point(nGlyphLeft, (Height - m_oGlyph.Height) / 2);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            UpdateColors();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            UpdateColors();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling or enabling swaps between the normal and Disabled icon sets.
            UpdateGlyph();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(m_bHighlighted ? m_oHighlightBackColor : BackColor), ClientRectangle);
        }
    }
}

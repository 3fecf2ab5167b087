/*
 * Draws one line of text on a flat background whose colour follows two state flags. Each setter
 * stores its value and invalidates, so the next paint uses the current state. OnPaintBackground
 * fills the client area first and OnPaint then draws the text over it. Text that is too wide is
 * cut with an ellipsis, and a disabled control uses a fixed grey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// One-line skinned label (the label and display cells of VstGridCellV01). Highlight takes
    /// precedence over hot tracking, and hot tracking over BackColor, as in the grid cell.
    /// </summary>
    public class VstLabelV01 : UserControl
    {
        private bool m_bHighlighted = false;
        private bool m_bHotTracked = false;
        /// <summary>
        /// These colours have no properties, so only this class can change them.
        /// </summary>
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);
        private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
        private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
        /// <summary>
        /// Only the column of this value (left, centre or right) affects drawing, because OnPaint
        /// always centres the text vertically.
        /// </summary>
        private ContentAlignment m_nTextAlign = ContentAlignment.MiddleLeft;

        public VstLabelV01()
        {
            // Both the background fill and the text go through one buffer, so they appear
            // together. ResizeRedraw repaints the whole control on resize, so centred or
            // right-aligned text follows the new width.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Font = new Font("Tahoma", 9.75f);
        }

        /// <summary>
        /// UserControl hides Text from the designer, and these attributes show it again and let the
        /// designer save it. The setter invalidates so a new text appears at once.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        public bool Highlighted
        {
            get { return m_bHighlighted; }
            set
            {
                m_bHighlighted = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The host sets this flag, because this control does not follow the mouse. The hot colour
        /// shows for as long as the flag is true, unless Highlighted is also set.
        /// </summary>
        public bool HotTracked
        {
            get { return m_bHotTracked; }
            set
            {
                m_bHotTracked = value;
                Invalidate();
            }
        }

        public ContentAlignment TextAlign
        {
            get { return m_nTextAlign; }
            set
            {
                m_nTextAlign = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color oBackColor = BackColor;
            if (m_bHighlighted) oBackColor = m_oHighlightBackColor;
            else if (m_bHotTracked) oBackColor = m_oHotTrackBackColor;
            e.Graphics.FillRectangle(new SolidBrush(oBackColor), ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // NoWrap keeps the text on one line, and EllipsisCharacter ends text wider than the
            // client area with "…". LineAlignment Center centres it vertically whatever the row of
            // TextAlign.
            StringFormat oFormat = new StringFormat();
            oFormat.FormatFlags = StringFormatFlags.NoWrap;
            oFormat.Trimming = StringTrimming.EllipsisCharacter;
            oFormat.LineAlignment = StringAlignment.Center;
            // Only the column of TextAlign is mapped here. For example, TopRight gives Far, and
            // BottomLeft falls through to Near.
            if (m_nTextAlign == ContentAlignment.MiddleCenter || m_nTextAlign == ContentAlignment.TopCenter || m_nTextAlign == ContentAlignment.BottomCenter)
                oFormat.Alignment = StringAlignment.Center;
            else if (m_nTextAlign == ContentAlignment.MiddleRight || m_nTextAlign == ContentAlignment.TopRight || m_nTextAlign == ContentAlignment.BottomRight)
                oFormat.Alignment = StringAlignment.Far;
            else
                oFormat.Alignment = StringAlignment.Near;

            // Being disabled changes only the text colour to the fixed grey; the background still
            // follows the flags.
            Color oForeColor = Enabled ? ForeColor : m_oDisabledForeColor;
            e.Graphics.DrawString(Text, Font, new SolidBrush(oForeColor), ClientRectangle, oFormat);
        }
    }
}

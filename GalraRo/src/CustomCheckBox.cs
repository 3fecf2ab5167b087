/*
 * Draws a check box's background and its text in place of the standard look, leaving the check
 * glyph's width free at the left. OnPaint fills the client area with BackColor and then asks
 * TextRectangle where the text goes. The text is drawn in ForeColor, or in a fixed gray when
 * disabled, and a focus rectangle is drawn when focused.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace GalraRo
{
    /// <summary>
    /// Custom CheckBox
    /// </summary>
    class CustomCheckBox : CheckBox
    {
        private static Brush bluebrush = new SolidBrush(Color.Blue);
        private Brush backgroundbrush = new SolidBrush(Color.Yellow);
        private Pen bluepen = new Pen(bluebrush);
        StringFormat strFormat = new StringFormat();
        private Rectangle textRectangleValue = new Rectangle();
        /// <summary>
        /// Gray text color used in place of ForeColor while the control is disabled.
        /// </summary>
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);


        public CustomCheckBox()
            : base()
        {
        }



        /// <summary>
        /// Gets the rectangle the text will be displayed in.
        /// </summary>
        /// <value>The text rectangle.</value>
        public Rectangle TextRectangle
        {
            get
            {
                // A temporary Graphics is needed only to measure the glyph; the using block
                // disposes it.
                using (Graphics g = this.CreateGraphics())
                {
                    // Shifts the text right by the unchecked glyph's width. For example, a 100×20
                    // client area with a 13-pixel glyph gives X=13 and Width=87 here.
                    textRectangleValue.X = this.ClientRectangle.X + CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width;
                    textRectangleValue.Y = this.ClientRectangle.Y;
                    textRectangleValue.Width = this.ClientRectangle.Width - CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width;
                    textRectangleValue.Height = this.ClientRectangle.Height;

                    // Adds a small inset: continuing the example, the result is X=15, Y=1,
                    // Width=85, Height=19.
                    textRectangleValue.X = textRectangleValue.X + 2;
                    textRectangleValue.Y = textRectangleValue.Y + 1;
                    textRectangleValue.Width = textRectangleValue.Width - 2;
                    textRectangleValue.Height = textRectangleValue.Height - 1;
                }

                return textRectangleValue;
            }
        }
      

        #region Render
        /// <summary>
        /// Draws the control.
        /// </summary>
        /// <param name="e">
        /// A <see cref="PaintEventArgs"/> that contains the event data.
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // In the designer, the base class draws the control as usual.
            if (this.DesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // Draw control
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

            // Draw text
            Rectangle textRectangle = this.TextRectangle;
            StringFormat textFormat = new StringFormat(StringFormatFlags.NoClip);
            textFormat.Alignment = StringAlignment.Near;
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.Trimming = StringTrimming.None;
            // Assigning FormatFlags replaces the NoClip flag set above, so only NoWrap is in
            // effect.
            textFormat.FormatFlags = StringFormatFlags.NoWrap;

            if (this.Enabled)
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textRectangle, textFormat);
            else
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(m_oDisabledColor), textRectangle, textFormat);


            // Draw focus
            if (this.Focused)
            {

                // Shrinks the focus box by 2 pixels at both top and bottom of the text area.
                textRectangle.Y += 2;
                textRectangle.Height -= 4;
                ControlPaint.DrawFocusRectangle(e.Graphics, textRectangle);



            }

        }
        #endregion
    }
}

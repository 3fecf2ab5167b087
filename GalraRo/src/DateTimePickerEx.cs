/*
 * Draws a date picker as a flat box when user painting is on. SetFocus(false) enables that mode,
 * so OnPaint fills the client area with the calendar title colour and writes the control's text in
 * the calendar fore colour. SetFocus(true) hands drawing back to the native control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalraRo
{
    internal class DateTimePickerEx : DateTimePicker
    {
        public int m_nDropDownButtonWidth = 10;

        private const int WM_ERASEBKGND = 20;

        public DateTimePickerEx()
        {
        }

        public void SetFocus(bool bFocus)
        {
            this.SetStyle(ControlStyles.UserPaint, !bFocus);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            StringFormat sf = new StringFormat();
            // Only vertical centering is set, so text stays left-aligned from the client
            // rectangle's left edge.
            sf.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(this.CalendarTitleBackColor);
            try
            {
                e.Graphics.FillRectangle(brush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            }
            finally
            {
                if (brush != null) ((IDisposable)brush).Dispose();
            }
            // The background brush is disposed before this text brush is created.
            brush = new SolidBrush(this.CalendarForeColor);
            try
            {
                e.Graphics.DrawString(this.Text, base.Font, brush, new RectangleF(this.ClientRectangle.Left,
                       this.ClientRectangle.Top, this.ClientRectangle.Width, this.ClientRectangle.Height), sf);
            }
            finally
            {
                if (brush != null) ((IDisposable)brush).Dispose();
            }
        }
    }
}

/*
 * Paints an optional rounded panel over the plain BackColor of a status area.
 * EnablePaintBackground and BorderRatio each store their value and invalidate, so the next OnPaint
 * uses it. OnPaint returns right after the base painting while the panel is switched off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Backdrop of a status area. Once EnablePaintBackground(true) is called it paints a rounded
	/// dark panel whose corner radius is BorderRatio times the height (0.5 rounds the short sides
	/// fully); until then only BackColor shows.
	/// </summary>
	public class StatusWndDecoration : UserControl
	{
		#region VARIABLES
		private bool m_bPaintBackground = false;
		private float m_fBorderRatio = 0.25F;
		#endregion

		#region CONSTRUCTOR
		public StatusWndDecoration()
		{
			// ResizeRedraw repaints on every resize, which matters because the corner radius is
			// taken from the current height.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.BackColor = Color.FromArgb(99, 99, 99);
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		}
		#endregion

		#region PUBLIC METHODS
		public void EnablePaintBackground(bool bEnable)
		{
			m_bPaintBackground = bEnable;
			Invalidate();
		}

		[DefaultValue(0.25F)]
		public float BorderRatio
		{
			get { return m_fBorderRatio; }
			set { m_fBorderRatio = value; Invalidate(); }
		}
		#endregion

		#region PAINT
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!m_bPaintBackground) return;

			// One pixel is taken off each size so that the outline drawn on Right and Bottom stays
			// inside the client area.
			Rectangle oRect = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			// Example: a 101x41 client gives a 100x40 rectangle, so at ratio 0.25 the diameter is
			// 20 and the radius is 10.
			int nDiameter = (int)(2 * m_fBorderRatio * oRect.Height);
			// The diameter is capped at the height and the width, so a ratio above 0.5 draws the
			// same as 0.5 on a wide control.
			if (nDiameter > oRect.Height) nDiameter = oRect.Height;
			if (nDiameter > oRect.Width) nDiameter = oRect.Width;
			// A zero or negative BorderRatio, or a control under 3 pixels in either direction,
			// draws no panel and leaves only BackColor.
			if (nDiameter < 2 || oRect.Width < 2 || oRect.Height < 2) return;

			using (GraphicsPath oPath = new GraphicsPath())
			{
				// The corners are added clockwise from top left; the path joins each arc to the
				// next with a straight side, and CloseFigure adds the left side.
				oPath.AddArc(oRect.Left, oRect.Top, nDiameter, nDiameter, 180, 90);
				oPath.AddArc(oRect.Right - nDiameter, oRect.Top, nDiameter, nDiameter, 270, 90);
				oPath.AddArc(oRect.Right - nDiameter, oRect.Bottom - nDiameter, nDiameter, nDiameter, 0, 90);
				oPath.AddArc(oRect.Left, oRect.Bottom - nDiameter, nDiameter, nDiameter, 90, 90);
				oPath.CloseFigure();

				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				using (SolidBrush oBrush = new SolidBrush(Color.FromArgb(60, 60, 60)))
					e.Graphics.FillPath(oBrush, oPath);
				using (Pen oPen = new Pen(Color.FromArgb(130, 130, 130)))
					e.Graphics.DrawPath(oPen, oPath);
			}
		}
		#endregion
	}
}

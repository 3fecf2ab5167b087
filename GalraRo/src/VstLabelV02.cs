/*
 * Extends the standard Label with its own painting. OnPaint fills the background with a colour
 * chosen from Highlighted, HotTracked and whether the mouse is over the label. It then draws Text
 * with TextRenderer, using flags built from WordWrap and TextAlign. The mouse handlers keep the
 * over-flag current and repaint only while hot tracking is on. Every colour and flag setter
 * invalidates, so a change shows at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Label of the dark skin: the background shows HighlightBackColor while Highlighted, else
	/// HotTrackBackColor while HotTracked and under the mouse, else BackColor. A disabled label
	/// draws its text in DisabledForeColor.
	/// </summary>
	public class VstLabelV02 : Label
	{
		#region VARIABLES
		private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
		private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);
		private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
		private bool m_bHighlighted = false;
		private bool m_bHotTracked = false;
		private bool m_bWordWrap = false;
		/// <summary>
		/// OnMouseEnter sets this and OnMouseLeave clears it. OnPaint reads it only while
		/// HotTracked is true.
		/// </summary>
		private bool m_bMouseOver = false;
		#endregion

		#region CONSTRUCTOR
		/// <summary>
		/// The label adds itself to the container's components, so the container must not be null.
		/// </summary>
		public VstLabelV02(IContainer container)
		{
			container.Add(this);

			// OnPaint fills the whole client rectangle itself, so it covers whatever the
			// background step drew.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.BackColor = Color.FromArgb(99, 99, 99);
			this.ForeColor = Color.White;
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		}
		#endregion

		#region PROPERTIES
		[Category("Appearance")]
		public Color DisabledForeColor
		{
			get { return m_oDisabledForeColor; }
			set { m_oDisabledForeColor = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color HighlightBackColor
		{
			get { return m_oHighlightBackColor; }
			set { m_oHighlightBackColor = value; Invalidate(); }
		}

		[Category("Appearance")]
		public Color HotTrackBackColor
		{
			get { return m_oHotTrackBackColor; }
			set { m_oHotTrackBackColor = value; Invalidate(); }
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		public bool Highlighted
		{
			get { return m_bHighlighted; }
			set { m_bHighlighted = value; Invalidate(); }
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		public bool HotTracked
		{
			get { return m_bHotTracked; }
			set { m_bHotTracked = value; Invalidate(); }
		}

		[Category("Appearance")]
		[DefaultValue(false)]
		public bool WordWrap
		{
			get { return m_bWordWrap; }
			set { m_bWordWrap = value; Invalidate(); }
		}
		#endregion

		#region PAINT
		protected override void OnMouseEnter(EventArgs e)
		{
			m_bMouseOver = true;
			// Without hot tracking the look does not depend on the mouse, so no repaint is needed.
			if (m_bHotTracked) Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_bMouseOver = false;
			if (m_bHotTracked) Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color oBackColor = BackColor;
			if (m_bHighlighted) oBackColor = m_oHighlightBackColor;
			else if (m_bHotTracked && m_bMouseOver) oBackColor = m_oHotTrackBackColor;

			using (SolidBrush oBrush = new SolidBrush(oBackColor))
				e.Graphics.FillRectangle(oBrush, ClientRectangle);

			// NoPrefix draws "&" literally instead of as a mnemonic underline. SingleLine, set
			// when not wrapping, keeps the text on one line. In the alignment tests below,
			// TextAlign has one bit per position, so a mask of three bits tests a whole column or
			// row. MiddleRight, for example, adds Right and VerticalCenter, and TopLeft adds
			// nothing because left and top are the defaults.
			TextFormatFlags nFlags = TextFormatFlags.NoPrefix;
			if (m_bWordWrap) nFlags |= TextFormatFlags.WordBreak; else nFlags |= TextFormatFlags.SingleLine;

			// Column of TextAlign: left, centre or right.
			if ((TextAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				nFlags |= TextFormatFlags.HorizontalCenter;
			else if ((TextAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				nFlags |= TextFormatFlags.Right;

			// Row of TextAlign: top, middle or bottom.
			if ((TextAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				nFlags |= TextFormatFlags.VerticalCenter;
			else if ((TextAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				nFlags |= TextFormatFlags.Bottom;

			Color oForeColor = Enabled ? ForeColor : m_oDisabledForeColor;
			// base.OnPaint is not called, so Label's own text drawing never runs and this is the
			// only text drawn.
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, oForeColor, nFlags);
		}
		#endregion
	}
}

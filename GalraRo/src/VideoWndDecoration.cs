using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Frame drawn around a video area. ThicknessStyle chooses the width of the frame; the host
	/// places its video window on GetVideoWndRectangle (relative to the frame) and sizes the frame
	/// for a given video size with GetFittingSize.
	/// </summary>
	public class VideoWndDecoration : UserControl
	{
		/// <summary>
		/// Values of ThicknessStyle.
		/// </summary>
		public class ThicknessStyleType
		{
			public const int STYLE_NORMAL = 0;
			public const int SMALLBORDER = 1;
		}

		#region VARIABLES
		private int m_nThicknessStyle = ThicknessStyleType.STYLE_NORMAL;
		#endregion

		#region CONSTRUCTOR
		public VideoWndDecoration()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.BackColor = Color.FromArgb(99, 99, 99);
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Size = new Size(504, 325);
		}
		#endregion

		#region PUBLIC METHODS
		[DefaultValue(0)]
		public int ThicknessStyle
		{
			get { return m_nThicknessStyle; }
			set { m_nThicknessStyle = value; Invalidate(); }
		}

		/// <summary>
		/// Inside of the frame, in the frame's coordinates. Example: a 200x100 frame of the normal
		/// style gives (6, 6, 188, 88).
		/// </summary>
		public Rectangle GetVideoWndRectangle()
		{
			int nBorder = GetBorderSize();
			return new Rectangle(nBorder, nBorder, Width - 2 * nBorder, Height - 2 * nBorder);
		}

		/// <summary>
		/// Inverse of GetVideoWndRectangle: the frame size whose inside is nVideoWidth x nVideoHeight.
		/// </summary>
		public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
		{
			int nBorder = GetBorderSize();
			return new Size(nVideoWidth + 2 * nBorder, nVideoHeight + 2 * nBorder);
		}
		#endregion

		#region PAINT
		private int GetBorderSize()
		{
			if (m_nThicknessStyle == ThicknessStyleType.SMALLBORDER)
				return 3;
			return 6;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle oInner = GetVideoWndRectangle();

			using (SolidBrush oBrush = new SolidBrush(Color.FromArgb(70, 70, 70)))
				g.FillRectangle(oBrush, ClientRectangle);
			using (SolidBrush oBrush = new SolidBrush(Color.Black))
				g.FillRectangle(oBrush, oInner);

			// light outer edge and dark inner edge: a raised bezel
			using (Pen oPen = new Pen(Color.FromArgb(130, 130, 130)))
				g.DrawRectangle(oPen, 0, 0, Width - 1, Height - 1);
			using (Pen oPen = new Pen(Color.FromArgb(40, 40, 40)))
				g.DrawRectangle(oPen, oInner.X - 1, oInner.Y - 1, oInner.Width + 1, oInner.Height + 1);
		}
		#endregion
	}
}

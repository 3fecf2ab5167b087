/*
 * Keeps an integer between Minimum and Maximum and maps it to a thumb position on a horizontal
 * track, and back again. Every change to the value goes through SetValueInternal, which clamps it
 * and reports whether the stored value moved. Each caller uses that result to decide whether to
 * repaint and raise an event. Mouse down starts a drag, and the mouse position then flows through
 * GetValueFromX into the value. OnPaint lays out the caption, groove, ticks and thumb from the
 * same geometry the mouse uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Horizontal slider of the dark skin. Dragging the thumb raises Scrolling for each new value
	/// and ValueChanged once on release; a click on the track moves the thumb there and a Left or
	/// Right key moves it one step, both raising ValueChanged. Setting Value from code raises no
	/// event. ShowCaption draws the value above the track (with a "%" if ShowCaptionPercentSign),
	/// TickMode draws a tick under the track for each step.
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class VstSliderV01 : UserControl
	{
		#region EVENTS
		/// <summary>
		/// The argument carries the new value.
		/// </summary>
		public event GarneNix.SimpleEventHandler ValueChanged;
		protected virtual void OnValueChanged(GarneNix.SimpleEventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		public event GarneNix.SimpleEventHandler Scrolling;
		protected virtual void OnScrolling(GarneNix.SimpleEventArgs e)
		{
			if (Scrolling != null)
				Scrolling(this, e);
		}
		#endregion

		#region VARIABLES
		/// <summary>
		/// The track is inset by half the thumb width on each side, so the thumb never leaves the
		/// control.
		/// </summary>
		private const int THUMB_WIDTH = 10;
		private const int THUMB_HEIGHT = 18;
		/// <summary>
		/// This is the height kept above the track for the caption. Without a caption the track
		/// starts 2 px from the top.
		/// </summary>
		private const int CAPTION_HEIGHT = 20;

		private int m_nMinimum = 0;
		private int m_nMaximum = 100;
		private int m_nValue = 0;
		private bool m_bShowCaption = true;
		private bool m_bShowCaptionPercentSign = false;
		private bool m_bTickMode = false;
		/// <summary>
		/// This is true from a left-button down until the next mouse up. OnMouseMove ignores moves
		/// while it is false.
		/// </summary>
		private bool m_bDragging = false;
		private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
		#endregion

		#region CONSTRUCTOR
		public VstSliderV01()
		{
			// Selectable lets the slider take focus, so the arrow keys can reach it.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.BackColor = Color.FromArgb(99, 99, 99);
			this.ForeColor = Color.White;
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MinimumSize = new Size(18, 28);
			this.Size = new Size(110, 51);
		}
		#endregion

		#region PROPERTIES
		[DefaultValue(0)]
		public int Minimum
		{
			get { return m_nMinimum; }
			// Raising Minimum above Maximum pulls Maximum up with it, and then the value is
			// clamped, with no event raised. For example, Minimum 150 with Maximum 100 and Value
			// 40 gives the range 150..150 and Value 150.
			set { m_nMinimum = value; if (m_nMaximum < value) m_nMaximum = value; SetValueInternal(m_nValue); Invalidate(); }
		}

		[DefaultValue(100)]
		public int Maximum
		{
			get { return m_nMaximum; }
			// This mirrors Minimum. Lowering Maximum below Minimum pulls Minimum down, and then
			// the value is clamped.
			set { m_nMaximum = value; if (m_nMinimum > value) m_nMinimum = value; SetValueInternal(m_nValue); Invalidate(); }
		}

		/// <summary>
		/// Kept between Minimum and Maximum.
		/// </summary>
		public int Value
		{
			get { return m_nValue; }
			set { SetValueInternal(value); Invalidate(); }
		}

		[DefaultValue(true)]
		public bool ShowCaption
		{
			get { return m_bShowCaption; }
			set { m_bShowCaption = value; Invalidate(); }
		}

		[DefaultValue(false)]
		public bool ShowCaptionPercentSign
		{
			get { return m_bShowCaptionPercentSign; }
			set { m_bShowCaptionPercentSign = value; Invalidate(); }
		}

		[DefaultValue(false)]
		public bool TickMode
		{
			get { return m_bTickMode; }
			set { m_bTickMode = value; Invalidate(); }
		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// Returns true when the stored value changed.
		/// </summary>
		private bool SetValueInternal(int nValue)
		{
			if (nValue < m_nMinimum) nValue = m_nMinimum;
			if (nValue > m_nMaximum) nValue = m_nMaximum;
			// The comparison happens after clamping, so a request beyond a bound while already at
			// that bound counts as no change. At Maximum 100 with Value 100, a request of 120
			// returns false.
			bool bChanged = (nValue != m_nValue);
			m_nValue = nValue;
			return bChanged;
		}

		private int GetTrackTop()
		{
			return m_bShowCaption ? CAPTION_HEIGHT : 2;
		}

		/// <summary>
		/// The thumb centre runs from THUMB_WIDTH/2 to Width - THUMB_WIDTH/2.
		/// </summary>
		private int GetThumbCenter(int nValue)
		{
			// The product is computed as a long, so (value − Minimum) × track width cannot
			// overflow int. With Width 110 and range 0..100, Value 50 gives 5 + 50 × 100 / 100 =
			// 55. An empty range pins the thumb at the left end.
			int nRange = m_nMaximum - m_nMinimum;
			int nTrackWidth = Width - THUMB_WIDTH;
			if (nRange <= 0) return THUMB_WIDTH / 2;
			return THUMB_WIDTH / 2 + (int)((long)(nValue - m_nMinimum) * nTrackWidth / nRange);
		}

		/// <summary>
		/// This is the inverse of GetThumbCenter. With Width 110 and range 0..100, x = 60 gives (60
		/// − 5) × 100 / 100 = 55. An x outside the track gives a value outside the range, which
		/// SetValueInternal then clamps. Math.Round rounds halves to even.
		/// </summary>
		private int GetValueFromX(int nX)
		{
			int nRange = m_nMaximum - m_nMinimum;
			int nTrackWidth = Width - THUMB_WIDTH;
			// A control no wider than the thumb, or an empty range, maps every x to Minimum.
			if (nRange <= 0 || nTrackWidth <= 0) return m_nMinimum;
			// Rounded to the nearest step.
			return m_nMinimum + (int)Math.Round((double)(nX - THUMB_WIDTH / 2) * nRange / nTrackWidth);
		}
		#endregion

		#region MOUSE AND KEYS
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Other buttons, and any click on a disabled slider, get only the base handling.
			if (e.Button != MouseButtons.Left || !Enabled) return;

			// Taking focus lets the arrow keys work after a click and makes the focus rectangle
			// appear.
			Focus();
			m_bDragging = true;
			SetValueInternal(GetValueFromX(e.X));
			Invalidate();
			// Scrolling is raised even when the click lands on the current value.
			OnScrolling(new GarneNix.SimpleEventArgs(m_nValue, 0));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!m_bDragging) return;

			// Only a real change repaints and raises Scrolling, so a move within one step raises
			// nothing.
			if (SetValueInternal(GetValueFromX(e.X)))
			{
				Invalidate();
				OnScrolling(new GarneNix.SimpleEventArgs(m_nValue, 0));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!m_bDragging) return;

			m_bDragging = false;
			// The release position is applied once more, then ValueChanged is raised whether or
			// not the value changed during the drag.
			SetValueInternal(GetValueFromX(e.X));
			Invalidate();
			OnValueChanged(new GarneNix.SimpleEventArgs(m_nValue, 0));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Left and Right would otherwise move focus between controls; as input keys they reach
			// OnKeyDown.
			if (keyData == Keys.Left || keyData == Keys.Right) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int nStep = 0;
			if (e.KeyCode == Keys.Left) nStep = -1;
			if (e.KeyCode == Keys.Right) nStep = 1;

			// At a bound the step is clamped back, SetValueInternal reports no change, and no
			// event is raised.
			if (nStep != 0 && SetValueInternal(m_nValue + nStep))
			{
				Invalidate();
				OnValueChanged(new GarneNix.SimpleEventArgs(m_nValue, 0));
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}
		#endregion

		#region PAINT
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color oForeColor = Enabled ? ForeColor : m_oDisabledForeColor;
			int nTop = GetTrackTop();
			// With a caption the thumb centre is at y = 20 + 9 = 29.
			int nCenterY = nTop + THUMB_HEIGHT / 2;

			if (m_bShowCaption)
			{
				string sCaption = m_nValue.ToString();
				if (m_bShowCaptionPercentSign) sCaption += "%";
				TextRenderer.DrawText(g, sCaption, Font, new Rectangle(0, 0, Width, CAPTION_HEIGHT), oForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}

			// track: a sunken groove
			Rectangle oGroove = new Rectangle(THUMB_WIDTH / 2, nCenterY - 2, Width - THUMB_WIDTH, 4);
			using (SolidBrush oBrush = new SolidBrush(Color.FromArgb(60, 60, 60)))
				g.FillRectangle(oBrush, oGroove);
			using (Pen oPen = new Pen(Color.FromArgb(140, 140, 140)))
			{
				g.DrawLine(oPen, oGroove.Left, oGroove.Bottom, oGroove.Right, oGroove.Bottom);

				// One tick per step, or ten ticks when the steps are closer than 3 pixels.
				if (m_bTickMode)
				{
					int nRange = m_nMaximum - m_nMinimum;
					int nTicks = nRange;
					// With Width 110 and range 0..100, the spacing is 100 / 100 = 1 px, below 3,
					// so ten steps are used and lines fall at x = 5, 15, …, 105. A range of 0..10
					// gives 10 px per step, so there is one line per step. An empty range also
					// takes ten, which keeps the division by nTicks off zero.
					if (nRange <= 0 || (Width - THUMB_WIDTH) / nRange < 3) nTicks = 10;
					for (int i = 0; i <= nTicks; i++)
					{
						int nX = THUMB_WIDTH / 2 + (Width - THUMB_WIDTH) * i / nTicks;
						// Tick lines run from 2 to 6 px below the bottom of the thumb.
						g.DrawLine(oPen, nX, nTop + THUMB_HEIGHT + 2, nX, nTop + THUMB_HEIGHT + 6);
					}
				}
			}

			// thumb
			Rectangle oThumb = new Rectangle(GetThumbCenter(m_nValue) - THUMB_WIDTH / 2, nTop, THUMB_WIDTH, THUMB_HEIGHT);
			using (SolidBrush oBrush = new SolidBrush(Enabled ? Color.FromArgb(190, 190, 190) : Color.FromArgb(128, 128, 128)))
				g.FillRectangle(oBrush, oThumb);
			ControlPaint.DrawBorder3D(g, oThumb, Border3DStyle.Raised);

			// The focus rectangle frames the whole control. The focus handlers below invalidate so
			// the rectangle appears and disappears.
			if (Focused)
				ControlPaint.DrawFocusRectangle(g, ClientRectangle);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		#endregion
	}
}

/*
 * Small 13 by 13 pixel alarm indicator that picks one of twelve icons from imageList1 by color,
 * on/off state and mouse hover, and shows a tooltip. A click raises ButtonClick carrying the
 * opposite of the current state as the requested state but leaves State unchanged, so the owner
 * decides whether to set State. Every property that affects the look, and the mouse enter and
 * leave handlers, call UpdateImage to redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	[DefaultEvent("ButtonClick")]
	public partial class VstAlarmButtonV01 : UserControl
	{
		private const Int32 MAX_INDEX = 2;

		public event GarneNix.SimpleEventHandler ButtonClick;

		protected virtual void OnButtonClick(GarneNix.SimpleEventArgs e)
		{
			if (ButtonClick != null) ButtonClick(this, e);
		}

		private Int32 m_nColorIndex = 0;
		private bool m_bState = false;
		private bool m_bClickable = true;
		private bool m_bHover = false;
		private string m_sToolTip = "";

		private ToolTip m_oToolTip = new ToolTip();

		// ADDITIONAL CUSTOM PROPERTY
		private Int32 m_nPinIndex = 0;

		#region CONSTRUCTOR
		public VstAlarmButtonV01()
		{
			InitializeComponent();
		}
		#endregion


		#region EVENTS
		private void DorrezoAlarmButtonV01_Load(object sender, EventArgs e)
		{
			UpdateImage();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{

			if (!m_bClickable) return;

			bool bRequestedState = !m_bState;
			UpdateImage();

			GarneNix.SimpleEventArgs ev_args = new GarneNix.SimpleEventArgs(bRequestedState, false);
			OnButtonClick(ev_args);
		}
		#endregion

		#region PUBLIC PROPERTIES
		[DescriptionAttribute("The Alarm Pin Index")]
		[DefaultValueAttribute(0)]
		public Int32 PinIndex
		{
			get
			{
				return m_nPinIndex;
			}
			set
			{
				m_nPinIndex = value;
			}
		}

		public Int32 ColorIndex
		{
			get
			{
				return m_nColorIndex;
			}
			set
			{
				m_nColorIndex = value;

				if (m_nColorIndex < 0) m_nColorIndex = 0;
				// Colors 0 to 2 select the red, green and yellow groups of four icons.
				if (m_nColorIndex >= MAX_INDEX) m_nColorIndex = MAX_INDEX;

				this.UpdateImage();
			}
		}

		public bool State
		{
			get
			{
				return m_bState;
			}
			set
			{
				m_bState = value;

				this.UpdateImage();
			}
		}

		public bool Clickable
		{
			get
			{
				return m_bClickable;
			}
			set
			{
				m_bClickable = value;
			}
		}

		public string ToolTip
		{
			get
			{
				return m_sToolTip;
			}
			set
			{
				m_sToolTip = value;

				this.UpdateImage();
			}
		}
		#endregion


		#region PRIVATE METHODS
		private void UpdateImage()
		{
			// Index is color times 4, plus 2 when on, plus 1 when hovered and clickable; for
			// example green (1), on and hovered gives 4 + 2 + 1 = 7.
			Int32 nIndex = m_nColorIndex * 4;
			
			if (m_bState) nIndex += 2;
			if (m_bHover && m_bClickable) nIndex++;

			pictureBox1.Image = imageList1.Images[nIndex];

			// The tooltip is cleared and set again on each redraw so it follows m_sToolTip.
			m_oToolTip.RemoveAll();
			m_oToolTip.SetToolTip(pictureBox1, m_sToolTip);
			m_oToolTip.UseFading = false;
			m_oToolTip.UseAnimation = false;
			m_oToolTip.InitialDelay = 200;
		}
		#endregion

		private void DorrezoAlarmButtonV01_Resize(object sender, EventArgs e)
		{
			// Any resize is undone by pinning the control to 13 by 13 pixels.
			this.MinimumSize = new Size(13, 13);
			this.MaximumSize = new Size(13, 13);
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			m_bHover = true;
			this.UpdateImage();
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			m_bHover = false;
			this.UpdateImage();
		}

	}
}

/*
 * Wraps a ScrollBarEx as a fixed-thickness scroll bar and relays user scrolling as a Scroll event
 * carrying the new value. Settings are kept in fields and pushed to the inner bar only once Load
 * has run, when UpdateMinMax corrects them and ResizeInternal sizes both controls; after that each
 * setter reapplies them at once. A Value set from code is wrapped in m_bInternalModif so any
 * scroll notification it causes is not relayed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	public partial class VstScrollbarV01 : UserControl
	{
		public event GarneNix.SimpleEventHandler Scroll;
		protected virtual void OnScroll(GarneNix.SimpleEventArgs e)
		{
			if (Scroll != null) Scroll(this, e);
		}


		/// <summary>
		/// False until Load; setters called before then only store their value.
		/// </summary>
		private bool m_bLoaded = false;
		private bool m_bInternalModif = false;

		private ScrollBarEx m_oScrollBar = new ScrollBarEx();
		private ScrollBarOrientation m_nOrientation = ScrollBarOrientation.Vertical;
		private int m_nMinimum = 0;
		private int m_nMaximum = 100;
		private bool m_bAutoLargeChange = true;
		private int m_nLargeChange = 10;
		private bool m_bAutoViewPort = true;
		private int m_nViewPortMax = 5;

		#region CONSTRUCTOR
		public VstScrollbarV01()
		{
			InitializeComponent();
		}
		#endregion

		#region EVENTS
		private void DorrezoScrollbarV01_Load(object sender, EventArgs e)
		{
			// Set first because ResizeInternal returns early while it is false.
			m_bLoaded = true;

			m_oScrollBar.Orientation = m_nOrientation;
			m_oScrollBar.Location = new Point(0, 0);

			UpdateMinMax();
			ResizeInternal();

			this.Controls.Add(m_oScrollBar);

			m_oScrollBar.Scroll += new ScrollEventHandler(m_oScrollBar_Scroll);
		}

		void m_oScrollBar_Scroll(object sender, EventArgs e)
		{
			// Drops notifications caused by the Value setter.
			if (m_bInternalModif) return;

			GarneNix.SimpleEventArgs oNewE = new GarneNix.SimpleEventArgs(m_oScrollBar.Value, 0);

			OnScroll(oNewE);
		}

		/// <summary>
		/// Left empty because the inner scroll bar is sized to fill the control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing here the scrollbar have the control on.
		}
		#endregion

		#region PUBLIC PROPERTIES
		public ScrollBarOrientation Orientation
		{
			get
			{
				return m_nOrientation;
			}
			set
			{
				m_nOrientation = value;

				if (m_bLoaded)
				{
					m_oScrollBar.Orientation = value;
					ResizeInternal();
				}
			}
		}

		public int Minimum
		{
			get
			{
				return m_nMinimum;
			}
			set
			{
				m_nMinimum = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		public int Maximum
		{
			get
			{
				return m_nMaximum;
			}
			set
			{
				m_nMaximum = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		public int LargeChange
		{
			get
			{
				return m_nLargeChange;
			}
			set
			{
				m_nLargeChange = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		public bool AutoLargeChange
		{
			get
			{
				return m_bAutoLargeChange;
			}
			set
			{
				m_bAutoLargeChange = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		public int ViewPortMax
		{
			get
			{
				return m_nViewPortMax;
			}
			set
			{
				m_nViewPortMax = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		public bool AutoViewPort
		{
			get
			{
				return m_bAutoViewPort;
			}
			set
			{
				m_bAutoViewPort = value;

				if (m_bLoaded)
				{
					UpdateMinMax();
					ResizeInternal();
				}
			}
		}

		private void UpdateMinMax()
		{
			// Example: Minimum 5 and Maximum 3 become 5..6; in auto mode LargeChange is a tenth of
			// the range, so 0..100 gives 10 and 0..5 gives 0, raised to 1.
			if (m_nMinimum < 0) m_nMinimum = 0;
			if (m_nMaximum < 0) m_nMaximum = 0;
			if (m_nMaximum <= m_nMinimum) m_nMaximum = m_nMinimum + 1;

			int nLC = 1;
			if (m_bAutoLargeChange)
			{
				nLC = (m_nMaximum - m_nMinimum) / 10;
				if (nLC < 1) nLC = 1;
			}
			else nLC = m_nLargeChange;

			m_oScrollBar.LargeChange = nLC;
			m_oScrollBar.AutoViewPort = m_bAutoViewPort;
			m_oScrollBar.ViewPortMax = m_nViewPortMax;
			m_oScrollBar.Minimum = m_nMinimum;
			m_oScrollBar.Maximum = m_nMaximum;
		}

		public int Value
		{
			get
			{
				return m_oScrollBar.Value;
			}
			set
			{
				// The flag is raised around the assignment so m_oScrollBar_Scroll ignores any
				// event it triggers.
				m_bInternalModif = true;

				m_oScrollBar.Value = value;

				m_bInternalModif = false;
			}
		}


		#endregion

		#region PRIVATE METHODS

		private void ResizeInternal()
		{
			// Thickness is fixed at 19 pixels while the length follows the control, limited to
			// 40..9999 pixels.
			if (!m_bLoaded) return;

			if (m_nOrientation == ScrollBarOrientation.Horizontal)
			{
				this.MinimumSize = new Size(40, 19);
				this.MaximumSize = new Size(9999, 19);
				m_oScrollBar.Size = new Size(this.Width, 19);
			}
			else
			{
				this.MinimumSize = new Size(19, 40);
				this.MaximumSize = new Size(19, 9999);
				m_oScrollBar.Size = new Size(19, this.Height);
			}
		}
		#endregion

		private void DorrezoScrollbarV01_Resize(object sender, EventArgs e)
		{
			ResizeInternal();
		}

	}
}

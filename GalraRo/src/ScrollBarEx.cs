using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Scroll bar whose Value runs from Minimum to Maximum inclusive, with a thumb sized from a
	/// view port (the visible part), as VstScrollbarV01 uses it. The bar itself is a Windows Forms
	/// H/VScrollBar filling the control.
	/// </summary>
	public class ScrollBarEx : Control
	{
		/// <summary>
		/// Raised only when the user moves the bar; setting Value from code raises nothing.
		/// </summary>
		public event ScrollEventHandler Scroll;
		protected virtual void OnScroll(ScrollEventArgs e)
		{
			if (Scroll != null) Scroll(this, e);
		}

		private ScrollBar m_oBar = null;
		private ScrollBarOrientation m_nOrientation = ScrollBarOrientation.Vertical;
		private int m_nMinimum = 0;
		private int m_nMaximum = 100;
		private int m_nLargeChange = 10;
		private int m_nValue = 0;
		private bool m_bAutoViewPort = true;
		private int m_nViewPortMax = 5;

		public ScrollBarEx()
		{
			CreateBar();
		}

		public ScrollBarOrientation Orientation
		{
			get { return m_nOrientation; }
			set
			{
				if (m_nOrientation == value) return;
				m_nOrientation = value;
				CreateBar();
			}
		}

		public int Minimum
		{
			get { return m_nMinimum; }
			set { m_nMinimum = value; UpdateBar(); }
		}

		public int Maximum
		{
			get { return m_nMaximum; }
			set { m_nMaximum = value; UpdateBar(); }
		}

		/// <summary>
		/// Step of a click in the track, beside the thumb.
		/// </summary>
		public int LargeChange
		{
			get { return m_nLargeChange; }
			set { m_nLargeChange = value; UpdateBar(); }
		}

		/// <summary>
		/// When set, the thumb is sized from LargeChange; otherwise from ViewPortMax.
		/// </summary>
		public bool AutoViewPort
		{
			get { return m_bAutoViewPort; }
			set { m_bAutoViewPort = value; UpdateBar(); }
		}

		/// <summary>
		/// Size of the visible part in Value units (the visible rows of a list).
		/// </summary>
		public int ViewPortMax
		{
			get { return m_nViewPortMax; }
			set { m_nViewPortMax = value; UpdateBar(); }
		}

		public int Value
		{
			get { return m_nValue; }
			set
			{
				m_nValue = value;
				UpdateBar();
			}
		}

		private void CreateBar()
		{
			if (m_oBar != null)
			{
				this.Controls.Remove(m_oBar);
				m_oBar.Dispose();
			}
			if (m_nOrientation == ScrollBarOrientation.Horizontal) m_oBar = new HScrollBar();
			else m_oBar = new VScrollBar();
			m_oBar.Dock = DockStyle.Fill;
			m_oBar.SmallChange = 1;
			m_oBar.Scroll += new ScrollEventHandler(m_oBar_Scroll);
			UpdateBar();
			this.Controls.Add(m_oBar);
		}

		private int GetViewPort()
		{
			int nViewPort = m_bAutoViewPort ? m_nLargeChange : m_nViewPortMax;
			if (nViewPort < 1) nViewPort = 1;
			return nViewPort;
		}

		private void UpdateBar()
		{
			if (m_nValue > m_nMaximum) m_nValue = m_nMaximum;
			if (m_nValue < m_nMinimum) m_nValue = m_nMinimum;
			if (m_oBar == null) return;

			// The inner bar reaches at most Maximum - LargeChange + 1, so its Maximum is widened
			// by the view port to let Value reach m_nMaximum.
			int nViewPort = GetViewPort();
			m_oBar.Minimum = m_nMinimum;
			m_oBar.Maximum = Math.Max(m_nMinimum, m_nMaximum) + nViewPort - 1;
			m_oBar.LargeChange = nViewPort;
			m_oBar.Value = m_nValue;
		}

		private void m_oBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.EndScroll) return;

			int nNewValue = e.NewValue;
			// A click in the track moves by LargeChange, not by the thumb size.
			if (e.Type == ScrollEventType.LargeIncrement) nNewValue = m_nValue + m_nLargeChange;
			else if (e.Type == ScrollEventType.LargeDecrement) nNewValue = m_nValue - m_nLargeChange;
			if (nNewValue < m_nMinimum) nNewValue = m_nMinimum;
			if (nNewValue > m_nMaximum) nNewValue = m_nMaximum;
			e.NewValue = nNewValue;
			if (nNewValue == m_nValue) return;

			int nOldValue = m_nValue;
			m_nValue = nNewValue;
			OnScroll(new ScrollEventArgs(e.Type, nOldValue, nNewValue, e.ScrollOrientation));
		}
	}
}

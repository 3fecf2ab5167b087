using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Row of latching buttons choosing the split mode of a video grid: 0 one camera, 1 all
	/// cameras in a grid, 2 (the multi button, shown with ButtonMultiVisible) the grid with one big
	/// duplicate. A press raises SplitChanged with the mode in nParam1; SetSplitMode only moves the
	/// pushed look.
	/// </summary>
	public partial class SplitButtons : UserControl
	{
		#region EVENTS
		public delegate void SplitChangedHandler(object sender, GarneNix.SimpleEventArgs e);
		public event SplitChangedHandler SplitChanged;
		protected virtual void OnSplitChanged(GarneNix.SimpleEventArgs e)
		{
			if (SplitChanged != null)
				SplitChanged(this, e);
		}
		#endregion

		#region VARIABLES
		private VstButtonV02[] m_oButtons;
		private int m_nSplitMode = 0;
		private bool m_bButtonMultiVisible = true;
		#endregion

		#region CONSTRUCTOR
		public SplitButtons()
		{
			InitializeComponent();
			m_oButtons = new VstButtonV02[] { BtnSplit1, BtnSplit4, BtnSplitMulti };
			SetSplitMode(0);
		}
		#endregion

		#region PUBLIC METHODS
		public void SetSplitMode(int nMode)
		{
			m_nSplitMode = nMode;
			for (int i = 0; i < m_oButtons.Length; i++)
				m_oButtons[i].Pushed = (i == nMode);
		}

		public int GetSplitMode()
		{
			return m_nSplitMode;
		}

		[DefaultValue(true)]
		public bool ButtonMultiVisible
		{
			get { return m_bButtonMultiVisible; }
			set
			{
				m_bButtonMultiVisible = value;
				BtnSplitMulti.Visible = value;
			}
		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// A latched button ignores presses, so only a new mode arrives here.
		/// </summary>
		private void BtnSplit_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			int nMode = Array.IndexOf(m_oButtons, sender);
			SetSplitMode(nMode);
			OnSplitChanged(new GarneNix.SimpleEventArgs(nMode, 0));
		}
		#endregion
	}
}

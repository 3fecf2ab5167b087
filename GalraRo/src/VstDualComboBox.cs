using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Two VstComboBoxV02 lists in one place, each with its own items and selection; SelectCombo
	/// decides which one is shown. A pick in either raises SelectedIndexChanged with the combo
	/// number in nParam1 and the picked row in nParam2. Selections set from code raise nothing.
	/// </summary>
	[DefaultEvent("SelectedIndexChanged")]
	public partial class VstDualComboBox : UserControl
	{
		#region EVENTS
		public event GarneNix.SimpleEventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(GarneNix.SimpleEventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}
		#endregion

		#region VARIABLES
		private VstComboBoxV02[] m_oCombo;
		private int m_nCurrentCombo = 0;
		#endregion

		#region CONSTRUCTOR
		public VstDualComboBox()
		{
			InitializeComponent();
			m_oCombo = new VstComboBoxV02[] { combo0, combo1 };
			SelectCombo(0);
		}
		#endregion

		#region PUBLIC METHODS
		public void AddString(int nCombo, string sText)
		{
			VstComboBoxV02 oCombo = GetCombo(nCombo);
			if (oCombo != null) oCombo.AddString(sText);
		}

		public void SetSelectedItem(int nCombo, int nIndex)
		{
			VstComboBoxV02 oCombo = GetCombo(nCombo);
			if (oCombo != null) oCombo.SelectedIndex = nIndex;
		}

		/// <summary>
		/// -1 for no selection or an unknown combo.
		/// </summary>
		public int GetSelectedItem(int nCombo)
		{
			VstComboBoxV02 oCombo = GetCombo(nCombo);
			if (oCombo == null) return -1;
			return oCombo.SelectedIndex;
		}

		/// <summary>
		/// Shows combo nCombo and hides the other.
		/// </summary>
		public void SelectCombo(int nCombo)
		{
			if (GetCombo(nCombo) == null) return;

			m_nCurrentCombo = nCombo;
			combo0.Visible = (nCombo == 0);
			combo1.Visible = (nCombo == 1);
		}

		public void Enable(int nCombo, bool bEnable)
		{
			VstComboBoxV02 oCombo = GetCombo(nCombo);
			if (oCombo != null) oCombo.Enabled = bEnable;
		}

		public void Clear(int nCombo)
		{
			VstComboBoxV02 oCombo = GetCombo(nCombo);
			if (oCombo != null) oCombo.Clear();
		}

		public void ClearAll()
		{
			combo0.Clear();
			combo1.Clear();
		}

		/// <summary>
		/// Selection of the combo shown.
		/// </summary>
		public int SelectedIndexCur
		{
			get { return m_oCombo[m_nCurrentCombo].SelectedIndex; }
			set { m_oCombo[m_nCurrentCombo].SelectedIndex = value; }
		}
		#endregion

		#region PRIVATE METHODS
		private VstComboBoxV02 GetCombo(int nCombo)
		{
			if (nCombo < 0 || nCombo >= m_oCombo.Length) return null;
			return m_oCombo[nCombo];
		}

		private void combo0_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSelectedIndexChanged(new GarneNix.SimpleEventArgs(0, e.nParam1));
		}

		private void combo1_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSelectedIndexChanged(new GarneNix.SimpleEventArgs(1, e.nParam1));
		}
		#endregion
	}
}

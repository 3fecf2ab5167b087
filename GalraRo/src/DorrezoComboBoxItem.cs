namespace GalraRo
{
	/// <summary>
	/// One item of a VstComboBoxV02: its text, its image index in the combo's ImageList (-1 for
	/// none) and its check in checkbox mode.
	/// </summary>
	public class DorrezoComboBoxItem
	{
		private string m_sText = "";
		private int m_nImageIndex = -1;
		private bool m_bChecked = false;

		public DorrezoComboBoxItem( string sText, int nImageIndex )
		{
			m_sText = sText;
			m_nImageIndex = nImageIndex;
		}

		public string Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}

		public int ImageIndex
		{
			get { return m_nImageIndex; }
			set { m_nImageIndex = value; }
		}

		public bool Checked
		{
			get { return m_bChecked; }
			set { m_bChecked = value; }
		}
	}
}

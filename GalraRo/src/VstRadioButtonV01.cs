using System;

namespace GalraRo
{
	/// <summary>
	/// Radio button of the dark skin: a VstCheckBoxV01 in radio button mode, so a click only
	/// checks it. It is not grouped with its siblings: the host clears the others. CheckedChanged
	/// is raised only when the button becomes checked, so a host clearing the others from its
	/// handler is not called back for them.
	/// </summary>
	public class VstRadioButtonV01 : VstCheckBoxV01
	{
		public VstRadioButtonV01()
		{
			RadioButtonMode = true;
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (Checked)
				base.OnCheckedChanged(e);
		}
	}
}

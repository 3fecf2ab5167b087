namespace GalraRo
{
	/// <summary>
	/// Skinned push button whose caption is TextLabel; the look and the ButtonClick event are those
	/// of VstButtonV02.
	/// </summary>
	public class VstButtonV01 : VstButtonV02
	{
		public string TextLabel
		{
			get { return Text; }
			set { Text = value; }
		}
	}
}

namespace GalraRo
{
	/// <summary>
	/// Icon numbers MsgBox.ShowModal takes (callers pass them as int).
	/// </summary>
	public enum MsgIcon
	{
		ICON_INFORMATION = 0,
		ICON_QUESTION = 1,
		ICON_ERROR = 2
	}
}

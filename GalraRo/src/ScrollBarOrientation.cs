namespace GalraRo
{
	/// <summary>
	/// Direction of a ScrollBarEx and of the VstScrollbarV01 that wraps it.
	/// </summary>
	public enum ScrollBarOrientation
	{
		Horizontal,
		Vertical
	}
}

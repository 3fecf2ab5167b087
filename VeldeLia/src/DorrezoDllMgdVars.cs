/// <summary>
/// Native variables the forms allocate; each is freed with WrapperDll.FreeVar.
/// </summary>
internal class DorrezoDllMgdVars
{
	public const int TEXT_MAX = 260;

	public static unsafe sbyte* NewVar_TextMax()
	{
		return (sbyte*)Module1.@new(TEXT_MAX);
	}

	public static unsafe void CopyVar_ConfigCmsSystem(CConfigCmsSystem* pSrc, CConfigCmsSystem* pDst)
	{
		Module1.ConfigCmsCopyConfigTo(pSrc, pDst);
	}
}

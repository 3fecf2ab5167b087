/// <summary>
/// C runtime calls for the forms.
/// </summary>
internal class DorrezoMgdLib
{
	public static unsafe void memset(void* pDst, int nValue, uint nCount)
	{
		Module1.memset(pDst, nValue, nCount);
	}

	public static unsafe void strcpy_s(sbyte* pDst, int nDstSize, sbyte* pSrc)
	{
		Module1.strcpy_s(pDst, (uint)nDstSize, pSrc);
	}
}

/*
 * Copies a native server configuration record into a managed notification-server element by
 * reading fields at fixed byte offsets, and provides a dispose pattern whose cleanup step is
 * empty.
 */
using System;



using System.Runtime.InteropServices;


class CLocalUtils : IDisposable
{
    public CLocalUtils()
    {
    }

    private void ast()
    {
    }

    public static unsafe void ConvertStruct(ref VstDefines.stNotifServerElement oDst, stCmsCfgFileServer* pSrc)
    {
        // Each string is read up to its first zero byte.
        oDst.sName = new string((sbyte*)pSrc);
        oDst.sAddress = new string((sbyte*)((byte*)pSrc + 256));
        oDst.sUsername = new string((sbyte*)((byte*)pSrc + 516));
        oDst.sPassword = new string((sbyte*)((byte*)pSrc + 772));

        // The port is a 4-byte int at offset 512, sitting between the address field at 256 and the
        // username at 516.
        oDst.nPort    =    *(int*)((byte*)pSrc + 512);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool b)
    {
        if (b == true)
        {
            ast();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

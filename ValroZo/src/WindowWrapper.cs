/*
 * Adapts a raw pointer into an IWin32Window so WinForms calls taking an owner window can use it.
 */
using System;
using System.Windows.Forms;

public class WindowWrapper : IWin32Window
{
    IntPtr _hwnd;

    public unsafe WindowWrapper(NativeWindowHandle* handle)
    {
        // The pointer's address itself becomes the handle; the pointed-to data is never read.
        IntPtr p = new IntPtr(handle);

        _hwnd = p;
    }

    public virtual IntPtr Handle
    {
        get
        {
        return _hwnd;
        }
    }
}

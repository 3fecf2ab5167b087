using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

// Native handles of the launcher (pointer-only).
[StructLayout(LayoutKind.Sequential, Size = 1), System.Runtime.CompilerServices.NativeCppClass]
public struct HINSTANCE__ { }

[StructLayout(LayoutKind.Sequential, Size = 1), System.Runtime.CompilerServices.NativeCppClass]
public struct HWND__ { }

internal unsafe partial class Module1
{
    /// <summary>
    /// No arguments: the dialog picker (MainForm). Arguments (dialog id, camera, local server
    /// 0/1, address, port, username, password, force access 0/1, owner window): Form1 shows that
    /// dialog and its result is the exit code.
    /// </summary>
    [STAThread]
    internal static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Application.Run(new VstConfigurator.MainForm());
            return 0;
        }
        VstConfigurator.Form1 oForm = new VstConfigurator.Form1();
        oForm.SetLaunchParameters(args);
        Application.Run(oForm);
        return oForm.GetReturnValue();
    }

    [DllImport("MSVCR80", CallingConvention = CallingConvention.Cdecl, EntryPoint = "new"), SuppressUnmanagedCodeSecurity]
    internal static extern void* aaj(uint _0);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int GetWindow(int hWnd, uint uCmd);

    [DllImport("user32", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal static extern int SetForegroundWindow(int hWnd);

    // The dialog module is loaded by LoadLibrary/GetProcAddress of 006's
    // Module1.DialogModuleLoader.cs (linked here); the launcher holds its handle as HINSTANCE__*.
    internal static int GetProcAddress(HINSTANCE__* hModule, string sProcName)
    {
        return GetProcAddress((IntPtr)hModule, sProcName);
    }

    internal static bool FreeLibrary(HINSTANCE__* hModule)
    {
        int nIndex = (int)hModule - 1;
        if (nIndex < 0 || nIndex >= s_pModules.Count)
            return false;
        s_pModules[nIndex] = null;
        return true;
    }
}

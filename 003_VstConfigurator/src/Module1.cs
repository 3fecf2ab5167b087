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

    // The dialog module is a managed assembly: "loading" it keeps the assembly in a table (the
    // handle is its index + 1), and its entry points are handed out as native pointers of
    // delegates kept alive here.
    private static List<Assembly> s_pModules = new List<Assembly>();
    private static List<Delegate> s_pEntryPoints = new List<Delegate>();

    internal static HINSTANCE__* LoadLibrary(string sFileName)
    {
        try
        {
            string sPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName);
            s_pModules.Add(Assembly.LoadFrom(sPath));
            return (HINSTANCE__*)s_pModules.Count;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Finds the public static method sProcName of the module and returns a cdecl pointer to it,
    /// through the module's delegate type of the same name with "Proc" appended; 0 when absent.
    /// </summary>
    internal static int GetProcAddress(HINSTANCE__* hModule, string sProcName)
    {
        int nIndex = (int)hModule - 1;
        if (nIndex < 0 || nIndex >= s_pModules.Count || s_pModules[nIndex] == null)
            return 0;
        foreach (Type oType in s_pModules[nIndex].GetExportedTypes())
        {
            MethodInfo oMethod = oType.GetMethod(sProcName, BindingFlags.Public | BindingFlags.Static);
            Type oProcType = oType.GetNestedType(sProcName + "Proc");
            if (oMethod != null && oProcType != null)
            {
                Delegate oProc = Delegate.CreateDelegate(oProcType, oMethod);
                s_pEntryPoints.Add(oProc);
                return Marshal.GetFunctionPointerForDelegate(oProc).ToInt32();
            }
        }
        return 0;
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

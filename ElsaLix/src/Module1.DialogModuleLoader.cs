using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

// The dialog module (ValroZo.dll) is a managed assembly with no native exports: "loading" it keeps the
// assembly in a table (the handle is its index + 1), and its entry points are handed out as native
// pointers of delegates kept alive here. VstConfigurator links this file. FreeLibrary of the stand-in
// accepts the handle.
internal unsafe partial class Module1
{
    private static List<Assembly> s_pModules = new List<Assembly>();
    private static List<Delegate> s_pEntryPoints = new List<Delegate>();

    internal static IntPtr LoadLibrary(string sFileName)
    {
        try
        {
            s_pModules.Add(Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName)));
            return (IntPtr)s_pModules.Count;
        }
        catch (Exception)
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// Cdecl pointer to the public static method sProcName of the module, through its delegate type
    /// of the same name with "Proc" appended; 0 when absent.
    /// </summary>
    internal static int GetProcAddress(IntPtr hModule, string sProcName)
    {
        int nIndex = (int)hModule - 1;
        if (nIndex < 0 || nIndex >= s_pModules.Count)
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

    [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
    internal static extern int PostMessageW(int hWnd, uint Msg, int wParam, int lParam);
}

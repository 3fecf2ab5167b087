using System;
using System.Diagnostics;
using System.Windows.Forms;

// The configurator (VstConfigurator.exe, beside this program) runs as a process; this hidden form
// waits for it, keeps it in front, and reads its exit code.
public partial class CConfiguratorLauncher
{
    protected int m_pVDLGGetDialogCount;
    protected int m_pVDLGGetDialogInfo;
    protected int m_pVDLGGetDllVersion;
    protected int m_pVDLGShowDialog;

    private const uint WM_FORCE_FOCUS = 0x047B;

    public void SetArguments(String sArguments)
    {
        m_sArguments = sArguments;
    }

    public int GetReturnValue()
    {
        return m_nReturnValue;
    }

    /// <summary>
    /// Loads the dialog module beside this program and takes its entry points; the configurator is
    /// found when they are there and the loader (VstConfigurator.exe) is beside it.
    /// </summary>
    public unsafe Boolean InitLibrary()
    {
        if (m_hModule != IntPtr.Zero)
            return m_bInitialized;

        m_sFullPath = System.IO.Path.GetDirectoryName(typeof(CConfiguratorLauncher).Assembly.Location);
        m_sShortFileName = "ValroZo.dll";
        m_sFullFileName = System.IO.Path.Combine(m_sFullPath, m_sShortFileName);
        m_sLoaderFullFileName = System.IO.Path.Combine(m_sFullPath, "VstConfigurator.exe");

        m_hModule = Module1.LoadLibrary(m_sFullFileName);
        if (m_hModule == IntPtr.Zero)
            return false;
        m_pVDLGGetDialogCount = Module1.GetProcAddress(m_hModule, "VDLGGetDialogCount");
        m_pVDLGGetDialogInfo = Module1.GetProcAddress(m_hModule, "VDLGGetDialogInfo");
        m_pVDLGGetDllVersion = Module1.GetProcAddress(m_hModule, "VDLGGetDllVersion");
        m_pVDLGShowDialog = Module1.GetProcAddress(m_hModule, "VDLGShowDialog");
        m_bDynamicLink = m_pVDLGGetDialogCount != 0 && m_pVDLGGetDialogInfo != 0 && m_pVDLGGetDllVersion != 0 && m_pVDLGShowDialog != 0;
        if (m_bDynamicLink)
        {
            int nHigh = 0, nMed = 0, nLow = 0;
            ((delegate* unmanaged[Cdecl]<int*, int*, int*, void>)m_pVDLGGetDllVersion)(&nHigh, &nMed, &nLow);
            m_nVersionHigh = nHigh;
            m_nVersionMed = nMed;
            m_nVersionLow = nLow;
        }
        m_bInitialized = m_bDynamicLink && System.IO.File.Exists(m_sLoaderFullFileName);
        return m_bInitialized;
    }

    public unsafe int GetDialogCount()
    {
        if (m_pVDLGGetDialogCount == 0)
            return 0;
        return ((delegate* unmanaged[Cdecl]<int>)m_pVDLGGetDialogCount)();
    }

    /// <summary>
    /// Id, settings section, caption key and default name of the module's dialog nIndex.
    /// </summary>
    public unsafe Boolean GetDialogInfo(int nIndex, ref int nDialogId, ref int nSection, ref String sKeyName, ref String sName)
    {
        int nId = 0, nSec = 0;
        char* pKeyName = stackalloc char[256];
        char* pName = stackalloc char[256];
        if (m_pVDLGGetDialogInfo == 0 || ((delegate* unmanaged[Cdecl]<int, int*, int*, char*, char*, int, byte>)m_pVDLGGetDialogInfo)(nIndex, &nId, &nSec, pKeyName, pName, 256) == 0)
            return false;
        nDialogId = nId;
        nSection = nSec;
        sKeyName = new String(pKeyName);
        sName = new String(pName);
        return true;
    }

    protected Boolean ProcessLaunch()
    {
        if (m_sLoaderFullFileName.Length == 0)
            m_sLoaderFullFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(CConfiguratorLauncher).Assembly.Location), "VstConfigurator.exe");
        if (!System.IO.File.Exists(m_sLoaderFullFileName))
            return false;

        m_pProcess.StartInfo.FileName = m_sLoaderFullFileName;
        m_pProcess.StartInfo.Arguments = m_sArguments;
        m_pProcess.StartInfo.UseShellExecute = false;
        try
        {
            m_pProcess.Start();
        }
        catch (Exception)
        {
            return false;
        }
        m_bStarted = true;
        m_pTimer.Start();
        return true;
    }

    /// <summary>
    /// Asks the running configurator to bring its dialog to the front (its launch form answers
    /// WM_FORCE_FOCUS).
    /// </summary>
    protected void ForceFocusInternal()
    {
        if (m_bStarted)
            Module1.PostMessageW(m_pProcess.MainWindowHandle.ToInt32(), WM_FORCE_FOCUS, 0, 0);
    }
}

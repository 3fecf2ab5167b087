using System;
using System.Diagnostics;
using System.Windows.Forms;

public partial class CConfiguratorLauncher : Form
{
    private const int WM_ACTIVATE = 0x0006;
    private const int WM_NCACTIVATE = 0x0086;

    protected Boolean m_bInitialized;
    protected Boolean m_bDynamicLink;
    protected Boolean m_bAppActivated;
    protected Boolean m_bStarted;

    protected String m_sServerVersion;
    protected int m_nVersionHigh;
    protected int m_nVersionMed;
    protected int m_nVersionLow;

    protected String m_sFullFileName;
    protected String m_sShortFileName;
    protected String m_sLoaderFullFileName;
    protected String m_sFullPath;
    protected String m_sInstalledPath;
    protected String m_sArguments;
    protected String[] m_sArgumentsArray;
    protected int m_nReturnValue;

    protected unsafe IntPtr m_hModule;
    protected Boolean m_bDelayForceFocus;
    protected Process m_pProcess;
    protected System.Windows.Forms.Timer m_pTimer;

    // <summary>
    // Constructor
    // </summary>

    public CConfiguratorLauncher()
    {
        Boolean bDestroy = true;

        try
        {
            // Create the components to close the form when the user
            // closes the configurator launcher

            this.Shown += new System.EventHandler(this.Form_Shown);

            m_pTimer = new System.Windows.Forms.Timer();
            // Focus requests and exit checks are polled every 100 ms.
            m_pTimer.Interval = 100;
            m_pTimer.Tick += new System.EventHandler(this.TimerHandler);

            // Initialize the members

            m_bStarted = false;
            // Stays 1 unless the configurator's exit code is read in TimerHandler.
            m_nReturnValue = 1;
            m_pProcess = new Process();
            m_bAppActivated = false;
            m_hModule = IntPtr.Zero;
            m_bInitialized = false;
            m_bDynamicLink = false;
            m_sServerVersion = "0.0.0";
            m_nVersionHigh = 0;
            m_nVersionMed = 0;
            m_nVersionLow = 0;
            m_sFullFileName = "";
            m_sShortFileName = "";
            m_sLoaderFullFileName = "";
            m_sInstalledPath = "";
            m_sArguments = "";
            m_sArgumentsArray = null;
            m_pVDLGGetDialogCount = 0;
            m_pVDLGGetDialogInfo = 0;
            m_pVDLGGetDllVersion = 0;
            m_pVDLGShowDialog = 0;
            // Starts true so the first timer tick pulls focus to this form.
            m_bDelayForceFocus = true;
            this.ShowInTaskbar = false;

            bDestroy = false;
        }

        finally
        {
            // Any exception before bDestroy is cleared disposes the half-built form before the
            // exception propagates.
            if (bDestroy)
                base.Dispose(true);
        }
    }

    // <summary>
    // Destructor
    // </summary>

    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            try
            {
                // Stop the timer and dispose of the timer object

                if (m_pTimer != null)
                {
                    m_pTimer.Dispose();
                }
                // With the reference cleared, a repeated Dispose call skips the timer.
                m_pTimer = null;

                // Try to uninitialize the dynamic link library

                UnInitLibrary();
            }

            finally
            {
                // In finally, so the form's own resources are released even if unloading the
                // library throws.
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }


    // <summary>
    // Set the installed path
    // </summary>

    public void SetInstalledPath(String sInstalledPath)
    {
        m_sInstalledPath = sInstalledPath;
    }

    // <summary>
    // Return whether the configurator was found or not
    // </summary>

    public Boolean IsConfiguratorFound()
    {
        return m_bInitialized;
    }

    // <summary>
    // Set the delay force focus flag
    // </summary>

    public void ForceFocus()
    {
        m_bDelayForceFocus = true;
    }


    // <summary>
    // Unload the configurator launcher dynamic link library
    // </summary>

    protected unsafe void UnInitLibrary()
    {
        if (m_hModule != IntPtr.Zero)
        {
            // Clear the entry points before the library is freed so none points into an unloaded
            // module.
            m_pVDLGGetDialogCount = 0;
            m_pVDLGGetDialogInfo = 0;
            m_pVDLGGetDllVersion = 0;
            m_pVDLGShowDialog = 0;

            Module1.FreeLibrary(m_hModule);
            // Reset the handle so a second call does not free the module again.
            m_hModule = IntPtr.Zero;
        }
    }

    // <summary>
    // Timer Tick handler
    // </summary>

    protected void TimerHandler(System.Object sender, System.EventArgs e)
    {
        // Force the focus to this form

        if (m_bDelayForceFocus)
        {
            // Clear the flag first so each request forces focus only once.
            m_bDelayForceFocus = false;
            ForceFocusInternal();
        }


        // Check to see if configurate exited; if it did then
        // close this form

        if (m_pProcess.HasExited)
        {
            // ExitCode is read only once HasExited is true.
            m_nReturnValue = m_pProcess.ExitCode;
            // Stop polling so the close below is queued only once.
            m_pTimer.Stop();
            m_bStarted = false;
            this.Activate();
            // Closing is deferred until this Tick handler has returned.
            this.BeginInvoke(new MethodInvoker(this.Close));
        }
    }


    // <summary>
    // Show Event handler
    // </summary>

    protected void Form_Shown(System.Object sender, System.EventArgs e)
    {
        if (!ProcessLaunch())
        {
            // A failed launch closes the form once the Shown handler has returned.
            this.BeginInvoke(new MethodInvoker(this.Close));
        }
    }


    // <summary>
    // WinProc handler
    // </summary>

    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case WM_ACTIVATE:
                // A nonzero WParam means the window is being activated; focus is forced again on
                // the next tick.
                if (m.WParam.ToInt32() != 0)
                    m_bDelayForceFocus = true;
                break;

            case WM_NCACTIVATE:
                if (m.WParam.ToInt32() != 0)
                    m_bDelayForceFocus = true;
                break;
        }

        // Default processing still runs for every message, including both activation messages.
        base.WndProc(ref m);

        return;
    }
}

/*
 * A modal Windows Forms base for editing a server's configuration through an unmanaged
 * system-connection wrapper. The caller sets connection details with SetConnectionInfo and then
 * calls ShowDialog. When the form is shown, OpenConnection opens the link, checks the server
 * version, requests configuration access and loads the full configuration. If another user holds
 * access, the user is asked whether to take over. Failures are shown as messages and close the
 * form; success runs the OnFormOpened hook. Access-loss and connection-loss handlers can be
 * marshalled to the UI thread. ShowDialog returns 10102 when the configuration was saved, or
 * otherwise the last connection result.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SolreNor;

public unsafe partial class CVstConfigForm : Form
{
    // Members

    public delegate void ExecuteConfigAccessLostDelegate(GarneNix.SimpleEventArgs e, bool bMustInvoke);
    public delegate void ExecuteConnectionLostDelegate(GarneNix.SimpleEventArgs e, bool bMustInvoke);
    
    /// <summary>
    /// These pointers refer to unmanaged objects. Every VSC call below first checks
    /// m_pSystemConnection-&gt;bCreated and treats an uncreated wrapper as error -1.
    /// </summary>
    protected  CConfigServerSystem* m_pConfigTemp;
    protected  CUserPermissionManager* m_pUserPermissionManager;
    protected  CVstSystemConnectionWrapper* m_pSystemConnection;
    protected Form m_pLoadingForm;
    protected String m_sMsgAccessLost1;
    protected String m_sMsgAccessLost2;
    protected String m_sMsgConnectionLost1;
    protected String m_sMsgConnectionLost2;
    protected String m_sMsgConnectionFailed1;
    protected String m_sMsgConnectionFailed2;
    protected String m_sMsgLoadingConfig1;
    protected String m_sMsgLoadingConfig2;
    protected String m_sMsgSavingFailed1;
    protected String m_sMsgSavingFailed2;
    protected String m_sMsgConfigInUse1;
    protected String m_sMsgConfigInUse2;
    protected String m_sMsgInvalidBridgeCam1;
    protected String m_sMsgInvalidBridgeCam2;
    protected String m_sMsgInvalidUsername;
    protected String m_sMsgInvalidPassword;
    protected String m_sMsgInvalidDialog;
    protected String m_sMsgWrongVersion;
    protected String m_sMsgUnknownError;

    protected IWin32Window m_oOwner;
    protected bool m_bLocalServer;
    /// <summary>
    /// SetConnectionInfo fills these string buffers with strcpy_s and a destination size of 256, so
    /// each buffer must hold at least 256 bytes.
    /// </summary>
    protected sbyte* m_pAddress;
    protected int m_nPort;
    protected sbyte* m_pUsername;
    protected sbyte* m_pPassword;
    protected int m_nCamCount;
    protected sbyte* m_pInstalledPath;
    protected bool m_bUpdating;
    protected int m_nControlPort;
    protected int m_nStreamPort;
    /// <summary>
    /// VSCRequestServerInfo fills this structure, and OpenConnection then compares its Version
    /// field.
    /// </summary>
    protected stServerInfo* m_pServerInfo;
    private bool m_bForceAccess;
    private bool m_bWizardMode;
    /// <summary>
    /// SystemNotifyCallback sets this flag when it receives notification type 13.
    /// </summary>
    private bool m_bAccessLost;
    private bool m_bConnectionOpened;
    protected sbyte* m_pConfigFileName;
    /// <summary>
    /// Holds the outcome of the connection sequence in CVstConfigForm_Shown. ShowDialog returns it
    /// unless the configuration was saved.
    /// </summary>
    private int m_nConnectionResult;
    private bool m_bConfigSaved;
    private CCallbackHelper* m_pCallbackHelper;
    /// <summary>
    /// StopUpdating sets this flag in both of its branches.
    /// </summary>
    private bool m_bThreadStop;
    private Thread m_pUpdatingThread;

    
    /// <summary>
    /// Call this before showing the form, because the Shown handler connects with the address,
    /// port, credentials and flags stored here. The wrapper always receives false for its last two
    /// arguments; bForceAccess and bWizardMode are kept only for OpenConnection.
    /// </summary>
    public void SetConnectionInfo(bool bLocalServer, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, bool bForceAccess, bool bWizardMode)
    {
        m_bLocalServer = bLocalServer;
        Module1.strcpy_s(m_pAddress, 256, pAddress);
        m_nPort = nPort;
        Module1.strcpy_s(m_pUsername, 256, pUsername);
        Module1.strcpy_s(m_pPassword, 256, pPassword);
        m_bForceAccess = bForceAccess;
        m_bWizardMode = bWizardMode;
        // If the wrapper was not created, the values are only stored on the form.
        if (m_pSystemConnection->bCreated)
        {
            Module1.VSCSetConnectionInfo(m_pSystemConnection->pSystemConnection, bLocalServer, pAddress, nPort, pUsername, pPassword, false, false);
        }
    }

    /// <summary>
    /// Clears the saved flag and blocks until the form closes. Example: the user declines the
    /// takeover prompt, so m_nConnectionResult is 0 and this returns 0.
    /// </summary>
    public virtual int ShowDialog(IWin32Window owner)
    {
        m_bConfigSaved = false;
        m_oOwner = owner;
        
        // Base
        base.ShowDialog(owner);

        if (m_bConfigSaved)
        {
            return 10102; // Config Saved
        }

        return m_nConnectionResult;
    }

    /// <summary>
    /// Same as the owner overload, except that m_oOwner is left unchanged.
    /// </summary>
    public virtual int ShowDialog()
    {
        m_bConfigSaved = false;

        // Base
        base.ShowDialog();

        if (m_bConfigSaved)
        {
            return 10102; // Config Saved
        }

        return m_nConnectionResult;
    }

    /// <summary>
    /// Called once with 0 after a successful connection. A nonzero return is shown as an error and
    /// closes the form.
    /// </summary>
    protected virtual int OnFormOpened(int nConnectionResult)
    {
        return nConnectionResult;
    }

    /// <summary>
    /// Overridable hook with an empty default body.
    /// </summary>
    protected virtual void UpdatingExecute()
    {
    }

    /// <summary>
    /// Runs on the UI thread when ExecuteConfigAccessLost is reached with bMustInvoke false.
    /// </summary>
    protected virtual void OnConfigAccessLost()
    {
    }

    /// <summary>
    /// Runs on the UI thread when ExecuteConnectionLost is reached with bMustInvoke false.
    /// </summary>
    protected virtual void OnConnectionLost()
    {
    }


    /// <summary>
    /// Steps, in order: open, request server info, check the version, request access, request the
    /// full configuration. Every failure after VSCOpen closes the connection before returning.
    /// Results are -1 when there is no wrapper, 108 for a version mismatch, 202 when the
    /// full-configuration step fails, or any VSC error code. On success it returns whatever
    /// ExtractReceivedConfig returns.
    /// </summary>
    protected int OpenConnection(bool bForceAccess, bool bWizardMode)
    {
        int nError;

        // Closing first lets the forced retry after result 106 start from a fresh connection.
        CloseConnection();

        // Open Connection
        if (!m_pSystemConnection->bCreated)
        {
            nError = -1;
        }
        else
        {
            nError = Module1.VSCOpen(m_pSystemConnection->pSystemConnection);
        }

        if (nError != 0)
        {
            return nError;
        }

        // Get Server Information
        stServerInfo* pServerInfo = m_pServerInfo;

        if (!m_pSystemConnection->bCreated)
        {
            nError = -1;
        }
        else
        {
            nError = Module1.VSCRequestServerInfo(m_pSystemConnection->pSystemConnection, pServerInfo);
        }

        if (nError != 0)
        {
            if (m_pSystemConnection->bCreated)
            {
                Module1.VSCClose(m_pSystemConnection->pSystemConnection);
            }
            
            return nError;
        }

        // Any Version string other than "2.7.6" is rejected with 108.
        if (String.Compare(new String(m_pServerInfo->Version), "2.7.6") != 0)
        {
            if (m_pSystemConnection->bCreated)
            {
                Module1.VSCClose(m_pSystemConnection->pSystemConnection);
            }
            
            return 108; // Wrong version
        }

        // Request access
        if (bForceAccess)
        {
            if (!m_pSystemConnection->bCreated)
            {
                nError = -1;
            }
            else
            {
                nError = Module1.VSCRequestCfgAccessForce(m_pSystemConnection->pSystemConnection, bWizardMode);
            }
        }
        else
        {
            if (!m_pSystemConnection->bCreated)
            {
                nError = -1;
            }
            else
            {
                nError = Module1.VSCRequestCfgAccess(m_pSystemConnection->pSystemConnection, bWizardMode);
            }
        }

        if (nError != 0)
        {
            if (m_pSystemConnection->bCreated)
            {
                Module1.VSCClose(m_pSystemConnection->pSystemConnection);
            }

            return nError;
        }

        // This is set only after access has been granted, before the full configuration is
        // requested.
        m_bConnectionOpened = true;

        // Request full configuration
        if (m_pSystemConnection->bCreated)
        {
            // If this request fails, or the wrapper is not created, the code falls through to
            // CloseConnection and returns 202.
            nError = Module1.VSCRequestCfgFull(m_pSystemConnection->pSystemConnection);
            if (nError == 0)
            {
                return ExtractReceivedConfig();
            }
        }

        CloseConnection();
        
        return 202;
    }

    /// <summary>
    /// Runs UpdatingThread on a new thread and passes this form as its parameter.
    /// </summary>
    protected void StartUpdating()
    {
        m_bUpdating = true;

        m_pUpdatingThread = new Thread(new ParameterizedThreadStart(UpdatingThread));
        m_pUpdatingThread.Start(this);
    }

    /// <summary>
    /// Join runs only if StartUpdating set m_bUpdating. Otherwise the flags are just reset, so
    /// calling this when no thread was started does not block.
    /// </summary>
    protected void StopUpdating()
    {
        if (m_bUpdating == true)
        {
            m_bUpdating = false;
            m_bThreadStop = true;
            m_pUpdatingThread.Join();
        }
        else
        {
            m_bUpdating = false;
            m_bThreadStop = true;
        }
    }

    /// <summary>
    /// Returns the MsgBox result; the Shown handler uses it to decide whether to force access.
    /// </summary>
    protected bool ShowMessageBox(String sTitle, String sDescription, int nIcon)
    {
        return GalraRo.MsgBox.ShowModal(sTitle, sDescription, nIcon);
    }

    protected void ShowWaitCursor()
    {
        this.Cursor = Cursors.WaitCursor;
        this.UseWaitCursor = true;
    }

    protected void HideWaitCursor()
    {
        this.UseWaitCursor = false;
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Runs only at runtime, not in the designer. The loading form must be hidden before any
    /// message box is shown and before the form closes.
    /// </summary>
    private void CVstConfigForm_Shown(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            Refresh();
            Activate();

            m_nConnectionResult = OpenConnection(m_bForceAccess, m_bWizardMode);

            // Result 106 hides the loading form and asks the user. Yes shows the loading form
            // again and retries with forced access. No sets the result to 0 and closes without an
            // error message.
            if (m_nConnectionResult == 106) // Configuration in use, do you want take control?
            {
                HideLoadingForm();

                if (ShowMessageBox(m_sMsgConfigInUse1, m_sMsgConfigInUse2, 1))
                {
                    m_pLoadingForm.Show();
                    m_pLoadingForm.Refresh();
                    m_nConnectionResult = OpenConnection(true, m_bWizardMode);
                }
                else
                {
                    m_nConnectionResult = 0;
                    Close();
                    return;
                }
            }

            // This check covers the first attempt and the forced retry alike; any nonzero code is
            // reported through ShowMessageError.
            if (m_nConnectionResult != 0)
            {
                HideLoadingForm();

                ShowMessageError(m_nConnectionResult);

                Close();
                
                return;
            }

            m_nConnectionResult = OnFormOpened(0);

            if (m_nConnectionResult != 0)
            {
                HideLoadingForm();

                ShowMessageError(m_nConnectionResult);

                Close();
                
                return;
            }

            // BeginInvoke hides the loading form only after the messages already queued on the UI
            // thread have been handled.
            BeginInvoke(new MethodInvoker(HideLoadingForm));

            Activate();
        }
    }

    /// <summary>
    /// Closes the connection whenever the form closes. Dispose also calls Cleanup, so Cleanup can
    /// run more than once for the same form.
    /// </summary>
    private void CVstConfigForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        CloseConnection();

        Cleanup();
    }

    private void HideLoadingForm()
    {
        m_pLoadingForm.Hide();
    }

    /// <summary>
    /// Each label is looked up in the MESSAGES section of Global.ini in the Captions folder under
    /// m_pInstalledPath, with the English text passed alongside. After that, COemGlobal loads from
    /// the installed path.
    /// </summary>
    private void LoadGlobalOemSkin()
    {
        String pPath = new String(m_pInstalledPath) + "\\Captions";

        UnmanagedInterop.GetLabel(ref m_sMsgAccessLost1, "MESSAGES", "MSG_ACCESS_LOST_1", "Access Lost", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgAccessLost2, "MESSAGES", "MSG_ACCESS_LOST_2", "You were disconnected from the configuration of the server by another user.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConnectionLost1, "MESSAGES", "MSG_CONNECTION_LOST_1", "Connection Lost", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConnectionLost2, "MESSAGES", "MSG_CONNECTION_LOST_2", "The connection with the server has been lost.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConnectionFailed1, "MESSAGES", "MSG_CONNECTION_FAILED_1", "Connection Failed", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConnectionFailed2, "MESSAGES", "MSG_CONNECTION_FAILED_2", "The connection with the server failed.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgLoadingConfig1, "MESSAGES", "MSG_LOADING_CONFIG_1", "Loading", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgLoadingConfig2, "MESSAGES", "MSG_LOADING_CONFIG_2", "Connecting, Please Wait...", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgSavingFailed1, "MESSAGES", "MSG_SAVING_FAILED_1", "Saving Failed", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgSavingFailed2, "MESSAGES", "MSG_SAVING_FAILED_2", "The system failed to save the configuration.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConfigInUse1, "MESSAGES", "MSG_CONFIG_IN_USE_1", "Configuration in use", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgConfigInUse2, "MESSAGES", "MSG_CONFIG_IN_USE_2", "Another user is currently configuring the system. Do you want to disconnect him?", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgInvalidBridgeCam1, "MESSAGES", "MSG_INVALID_BRIDGE_CAM_1", "Cannot Configure Bridges", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgInvalidBridgeCam2, "MESSAGES", "MSG_INVALID_BRIDGE_CAM_2", "You need at least one fixed and one PTZ camera to define bridges.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgInvalidUsername, "MESSAGES", "MSG_INVALID_USERNAME", "The specified username is invalid.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgInvalidPassword, "MESSAGES", "MSG_INVALID_PASSWORD", "The specified password is invalid.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgInvalidDialog, "MESSAGES", "MSG_INVALID_DIALOG", "The requested configuration dialog is invalid.", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgWrongVersion, "MESSAGES", "MSG_WRONG_VERSION", "Wrong Version", pPath, "Global.ini");
        UnmanagedInterop.GetLabel(ref m_sMsgUnknownError, "MESSAGES", "MSG_UNKNOWN_ERROR", "Unknown Error", pPath, "Global.ini");

        COemGlobal.Load(new string(m_pInstalledPath));
    }

    /// <summary>
    /// The title is the connection-failed caption for every code except 10104, which uses the
    /// bridge-camera title and text. Example: 102 gives "Connection Failed" with the
    /// invalid-password text. Unlisted codes such as -1 or 202 get the unknown-error text.
    /// </summary>
    private void ShowMessageError(int nConnectionResult)
    {
        String sMsgConnectionFailed1 = m_sMsgConnectionFailed1;
        String sMsgConnectionFailed2;

        switch (nConnectionResult)
        {
            case 11: // server not reachable
                sMsgConnectionFailed2 = m_sMsgConnectionFailed2;
                break;

            case 101: // invalid username
                sMsgConnectionFailed2 = m_sMsgInvalidUsername;
                break;
				
			case 102: // invalid password
                sMsgConnectionFailed2 = m_sMsgInvalidPassword;
                break;

            // The body here is the in-use title string, not its question text.
            case 106: // server is in use
                sMsgConnectionFailed2 = m_sMsgConfigInUse1;
                break;

            case 107: // dialog is invalid
                sMsgConnectionFailed2 = m_sMsgInvalidDialog;
                break;

            case 108: // wrong version
                sMsgConnectionFailed2 = m_sMsgWrongVersion;
                break;
				
			case 10104: // linked device doesn't match capabilities
                sMsgConnectionFailed1 = m_sMsgInvalidBridgeCam1;
                sMsgConnectionFailed2 = m_sMsgInvalidBridgeCam2;
                break;

            default:
                sMsgConnectionFailed2 = m_sMsgUnknownError;
                break;
        }

        ShowMessageBox(sMsgConnectionFailed1, sMsgConnectionFailed2, 2);
    }

    // VST System notify callback

    public void SystemNotifyCallback(uint nNotifyType, uint nNotifySubType)
    {
        // Only notify type 13 is acted on, and the subtype is ignored. The callback only sets a
        // flag and does no UI work.
        if (nNotifyType == 13u)
        {
            m_bAccessLost = true;
        }
    }

    // Handle close network config

    public void ExecuteConfigAccessLost(GarneNix.SimpleEventArgs e, bool bMustInvoke)
    {
        // When bMustInvoke is true, the call is posted to the form's thread with bMustInvoke
        // false, so OnConfigAccessLost runs on the UI thread.
        if (bMustInvoke)
        {
            this.BeginInvoke(new ExecuteConfigAccessLostDelegate(ExecuteConfigAccessLost), new Object[] {e, false});
        }
        else
        {
            OnConfigAccessLost();
        }
    }

    public void ExecuteConnectionLost(GarneNix.SimpleEventArgs e, bool bMustInvoke)
    {
        if (bMustInvoke)
        {
            // Posts the call to the form's thread with bMustInvoke false, so OnConnectionLost runs
            // on the UI thread.
            this.BeginInvoke(new ExecuteConnectionLostDelegate(ExecuteConnectionLost), new Object[] { e, false});
        }
        else
        {
            OnConnectionLost();
        }
    }
    
    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="bDisposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool bDisposing)
    {
        // Both branches call Cleanup and then always call the base Dispose through finally, even
        // if Cleanup throws.
        if (bDisposing)
        {
            try
            {
                this.DisposeManaged();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
                this.DisposeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
    
    private void DisposeManaged()
    {
        this.Cleanup();
    }
    
    
    private void DisposeUnmanaged()
    {
        this.Cleanup();
    }
}

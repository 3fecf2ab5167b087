using System;
using System.Threading;
using System.Windows.Forms;

public unsafe partial class CVstConfigForm
{
    private bool m_bLossHandled;   // a lost access or connection was reported (once)

    // Notifications of the system connection arrive on the SDK's thread; the delegate stays
    // referenced here as long as the connection may call it.
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
    private delegate void SystemNotifyDelegate(void* pContext, uint nNotifyType, uint nNotifySubType);
    private SystemNotifyDelegate m_pSystemNotify;

    public CVstConfigForm()
    {
        bool bDone = false;
        try
        {
            InitializeComponent();

            // 256-byte ANSI buffers for the connection strings and 260 for the installed path,
            // each starting empty.
            m_pAddress = (sbyte*)Module1.@new(256u);
            *m_pAddress = 0;
            m_pUsername = (sbyte*)Module1.@new(256u);
            *m_pUsername = 0;
            m_pPassword = (sbyte*)Module1.@new(256u);
            *m_pPassword = 0;
            m_pInstalledPath = (sbyte*)Module1.@new(260u);
            *m_pInstalledPath = 0;
            m_pConfigFileName = (sbyte*)Module1.@new(260u);
            *m_pConfigFileName = 0;
            m_pServerInfo = (stServerInfo*)Module1.@new((uint)sizeof(stServerInfo));
            *(sbyte*)m_pServerInfo = 0;

            m_pSystemConnection = (CVstSystemConnectionWrapper*)Module1.@new((uint)sizeof(CVstSystemConnectionWrapper));
            Module1.ConstructSystemConnection(m_pSystemConnection);
            if (m_pSystemConnection->bCreated)
            {
                m_pSystemNotify = delegate(void* pContext, uint nNotifyType, uint nNotifySubType) { SystemNotifyCallback(nNotifyType, nNotifySubType); };
                Module1.VSCSetNotifyCallback(m_pSystemConnection->pSystemConnection, System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(m_pSystemNotify), null);
            }
            m_pConfigTemp = (CConfigServerSystem*)Module1.@new((uint)sizeof(CConfigServerSystem));
            m_pUserPermissionManager = (CUserPermissionManager*)Module1.@new((uint)sizeof(CUserPermissionManager));
            for (int i = 0; i < sizeof(CUserPermissionManager); i++)
                *((byte*)m_pUserPermissionManager + i) = 0;
            m_pCallbackHelper = (CCallbackHelper*)Module1.@new((uint)sizeof(CCallbackHelper));

            m_bLocalServer = true;
            m_nPort = 0;
            m_nCamCount = 0;
            m_bUpdating = false;
            m_bThreadStop = false;
            m_bForceAccess = false;
            m_bWizardMode = false;
            m_bAccessLost = false;
            m_bConnectionOpened = false;
            m_nConnectionResult = 0;
            m_bConfigSaved = false;

            LoadGlobalOemSkin();
            m_pLoadingForm = new LoadingForm();

            bDone = true;
        }
        finally
        {
            if (!bDone)
                base.Dispose(true);
        }
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.Name = "CVstConfigForm";
        this.Load += new EventHandler(this.CVstConfigForm_Load);
        this.Shown += new EventHandler(this.CVstConfigForm_Shown);
        this.FormClosed += new FormClosedEventHandler(this.CVstConfigForm_FormClosed);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Sets the path of the installation (captions are read under it).
    /// </summary>
    public void SetInstalledPath(sbyte* pPath)
    {
        Module1.strcpy_s(m_pInstalledPath, 260, pPath);
        LoadGlobalOemSkin();
    }

    private void CVstConfigForm_Load(object sender, EventArgs e)
    {
        // The loading form stays up while Shown opens the connection.
        m_pLoadingForm.Text = m_sMsgLoadingConfig1;
        m_pLoadingForm.Controls[0].Text = m_sMsgLoadingConfig2;
        m_pLoadingForm.Show(this);
        m_pLoadingForm.Refresh();
    }

    /// <summary>
    /// Releases the native buffers and the connection wrapper; each pointer is cleared after it is
    /// freed, so a second call does nothing.
    /// </summary>
    protected virtual void Cleanup()
    {
        if (m_pLoadingForm != null)
        {
            m_pLoadingForm.Dispose();
            m_pLoadingForm = null;
        }
        if (m_pSystemConnection != null)
        {
            Module1.DestructSystemConnection(m_pSystemConnection);
            Module1.delete(m_pSystemConnection);
            m_pSystemConnection = null;
        }
        if (m_pAddress != null) { Module1.delete(m_pAddress); m_pAddress = null; }
        if (m_pUsername != null) { Module1.delete(m_pUsername); m_pUsername = null; }
        if (m_pPassword != null) { Module1.delete(m_pPassword); m_pPassword = null; }
        if (m_pInstalledPath != null) { Module1.delete(m_pInstalledPath); m_pInstalledPath = null; }
        if (m_pConfigFileName != null) { Module1.delete(m_pConfigFileName); m_pConfigFileName = null; }
        if (m_pServerInfo != null) { Module1.delete(m_pServerInfo); m_pServerInfo = null; }
        if (m_pConfigTemp != null) { Module1.delete(m_pConfigTemp); m_pConfigTemp = null; }
        if (m_pUserPermissionManager != null) { Module1.delete(m_pUserPermissionManager); m_pUserPermissionManager = null; }
        if (m_pCallbackHelper != null) { Module1.delete(m_pCallbackHelper); m_pCallbackHelper = null; }
    }

    /// <summary>
    /// Gives the configuration access back (unless another user took it) and closes the
    /// connection opened by OpenConnection.
    /// </summary>
    protected void CloseConnection()
    {
        if (m_bConnectionOpened)
        {
            m_bConnectionOpened = false;
            if (m_pSystemConnection != null && m_pSystemConnection->bCreated)
            {
                if (!m_bAccessLost)
                    Module1.VSCReleaseCfgAccess(m_pSystemConnection->pSystemConnection);
                Module1.VSCClose(m_pSystemConnection->pSystemConnection);
            }
        }
    }

    /// <summary>
    /// Takes what the full configuration request received: the configuration file, the camera
    /// count and the user's permissions. Returns 0, or 202 when no configuration file came.
    /// </summary>
    protected int ExtractReceivedConfig()
    {
        int hVSC = m_pSystemConnection->pSystemConnection;
        if (!Module1.VSCGetCfgFile(hVSC, m_pConfigFileName, 260))
        {
            CloseConnection();
            return 202;
        }
        m_nCamCount = Module1.VSCGetCameraCount(hVSC);
        Module1.LoadUserPermissions(m_pUserPermissionManager, hVSC, m_nCamCount);
        return 0;
    }

    /// <summary>
    /// Sends the configuration file back to the server; a success marks the configuration saved,
    /// so ShowDialog returns 10102.
    /// </summary>
    protected int SendConfigToServer()
    {
        if (!m_pSystemConnection->bCreated)
            return -1;
        int nError = Module1.VSCRequestCfgFullSave(m_pSystemConnection->pSystemConnection, m_pConfigFileName, 0, 0);
        if (nError == 0)
            m_bConfigSaved = true;
        return nError;
    }

    /// <summary>
    /// Runs UpdatingExecute of the form every 100 ms until StopUpdating, and reports a lost
    /// configuration access or a lost connection once.
    /// </summary>
    protected static void UpdatingThread(object oForm)
    {
        CVstConfigForm pForm = (CVstConfigForm)oForm;
        while (!pForm.m_bThreadStop)
        {
            pForm.UpdatingExecute();
            if (pForm.m_bAccessLost && !pForm.m_bLossHandled)
            {
                pForm.m_bLossHandled = true;
                pForm.ExecuteConfigAccessLost(new GarneNix.SimpleEventArgs(false, false), true);
            }
            else if (!pForm.m_bLossHandled && !Module1.VSCbIsConnected(pForm.m_pSystemConnection->pSystemConnection))
            {
                pForm.m_bLossHandled = true;
                pForm.ExecuteConnectionLost(new GarneNix.SimpleEventArgs(false, false), true);
            }
            Thread.Sleep(100);
        }
    }
}

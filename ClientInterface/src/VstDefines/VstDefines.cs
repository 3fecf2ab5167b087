namespace VstDefines
{
    /// <summary>
    /// What NotificationWnd did with one notification: added, found (and what changed), and its
    /// acked/selected state afterwards.
    /// </summary>
    public struct stNotificationResult
    {
        public bool bAcked;
        public bool bAddedNew;
        public bool bExisted;
        public bool bExistingCamModified;
        public bool bExistingEventModified;
        public bool bSelected;
    }

    /// <summary>
    /// One server of the notification client's list (CMS configuration entry).
    /// </summary>
    public struct stNotifServerElement
    {
        public string sName;
        public string sAddress;
        public string sUsername;
        public string sPassword;
        public int nPort;
    }
}

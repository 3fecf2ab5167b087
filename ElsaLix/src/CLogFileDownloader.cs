using System;
using System.Threading;

/// <summary>
/// Downloads the event log of a day from the playback viewer's server (VPVRequestLogFile
/// Begin/Continue/Done), keeps the progress in the caller's byte and loads the file into the
/// playback dialog's log panel.
/// </summary>
public unsafe class CLogFileDownloader : IDisposable
{
    private ClientInterface.PlaybackDlg m_pUIPlaybackDlg;
    private CVstPlaybackViewer* m_pPlaybackViewer;
    private byte* m_pProgressVar;
    private bool m_bLocalServer;
    private volatile int m_nRequest;
    private volatile bool m_bDownloading;
    private string m_sLogFileName;

    public void SetUIPlaybackDlg(ClientInterface.PlaybackDlg pPlaybackDlg)
    {
        m_pUIPlaybackDlg = pPlaybackDlg;
    }

    public void SetPlaybackViewer(CVstPlaybackViewer* pPlaybackViewer)
    {
        m_pPlaybackViewer = pPlaybackViewer;
    }

    public void SetProgressVariable(byte* pProgressVar)
    {
        m_pProgressVar = pProgressVar;
    }

    public void SetConnectionInfo(bool bLocalServer)
    {
        m_bLocalServer = bLocalServer;
    }

    public bool bDownloading()
    {
        return m_bDownloading;
    }

    public void DownloadAndDisplay(CVstTime* pDayTime, bool bAsync, bool bCancelIfTooBig)
    {
        Abort();
        long nUtcTime = Module1.GetUtcFileTime(pDayTime);
        int nRequest = m_nRequest;
        m_bDownloading = true;
        SetProgress(0);
        if (bAsync)
        {
            Thread pThread = new Thread(delegate() { DownloadThread(nUtcTime, nRequest); });
            pThread.IsBackground = true;
            pThread.Start();
        }
        else
            DownloadThread(nUtcTime, nRequest);
    }

    public void Redisplay()
    {
        if (m_sLogFileName != null && !m_bDownloading)
            Display(m_nRequest);
    }

    // A running download sees its request number outdated and stops at its next step; it is not waited
    // for, as it may be waiting for the UI thread to take the log lines.
    public void Abort()
    {
        m_nRequest++;
        m_bDownloading = false;
    }

    public void Dispose()
    {
        Abort();
    }

    private void SetProgress(int nPercent)
    {
        if (m_pProgressVar != null)
            *m_pProgressVar = (byte)nPercent;
    }

    // Begin and Continue return 0 while the request runs (negative on failure) and give the percent
    // received; at 100 the file is complete and Done writes its local name.
    private void DownloadThread(long nUtcTime, int nRequest)
    {
        int nPercent = 0;
        int nRet = Module1.PlaybackRequestLogFileBegin(m_pPlaybackViewer, nUtcTime, &nPercent);
        while (nRet == 0 && nPercent < 100 && nRequest == m_nRequest)
        {
            SetProgress(nPercent);
            Thread.Sleep(20);
            nRet = Module1.PlaybackRequestLogFileContinue(m_pPlaybackViewer, &nPercent);
        }

        sbyte* pFileName = stackalloc sbyte[260];
        *pFileName = 0;
        if (nRet == 0 && nRequest == m_nRequest && Module1.PlaybackRequestLogFileDone(m_pPlaybackViewer, pFileName, 260) == 0)
        {
            m_sLogFileName = new string(pFileName);
            try
            {
                Display(nRequest);
            }
            catch (InvalidOperationException)
            {
                // the playback window closed while the lines were handed over
            }
        }
        if (nRequest == m_nRequest)
        {
            SetProgress(100);
            m_bDownloading = false;
        }
    }

    private void Display(int nRequest)
    {
        if (m_pUIPlaybackDlg == null)
            return;
        m_pUIPlaybackDlg.SetLogFileName(m_sLogFileName);
        if (m_pUIPlaybackDlg.LoadLogFileBegin())
        {
            while (nRequest == m_nRequest && m_pUIPlaybackDlg.LoadLogFileContinue(200))
                ;
            m_pUIPlaybackDlg.LoadLogFileDone();
        }
    }
}

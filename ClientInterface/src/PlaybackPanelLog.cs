/*
 * Lays out an event log view between a filter panel and a Print and Refresh button bar, and redoes
 * the layout on load and on resize. Owners load a log through begin, continue and done calls, and
 * the begin call copies the current filters into the log view. Refresh clicks, F5, filter changes
 * and log view selections are re-raised as this control's own events.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using SolreNor;


namespace ClientInterface
{
    public partial class PlaybackPanelLog : UserControl
    {
	    private CIniFileTools m_oIniFile = new CIniFileTools();

        public PlaybackPanelLog()
        {
            InitializeComponent();
        }
        private void PlaybackPanelLog_Load(object sender, EventArgs e)
        {                        
		    // Hidden off-screen, it remains so that its DPI-scaled height (100 at 96 DPI) can act
		    // as the scale factor in SetGroupMode.
		    panelDpiRef.Left = -200;
		    PositionControls();                  
        }

        private void PlaybackPanelLog_Resize(object sender, EventArgs e)
        {
            PositionControls();
        }

        /// <summary>
        /// At the designed 530 height, with a 117 top panel and a 49 button bar, the log view gets
        /// 530 - 49 - 117 - 10 = 354 pixels.
        /// </summary>
        private void PositionControls()
        {
            panelTop.Left = 0;
            panelTop.Width = Width;
            eventLogFilters1.Left = 0;
            eventLogFilters1.Width = Width;
            panelbottom.Left = 0;
            panelbottom.Top = Height - panelbottom.Height;
            panelbottom.Width = Width;
            eventLogWnd1.Left = 0;
            eventLogWnd1.Top = panelTop.Height;
            eventLogWnd1.Width = Width;
            eventLogWnd1.Height = Height - panelbottom.Height - panelTop.Height - 10;
        }

		private void BtnPrint_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
			// The cursor is restored once the print dialog call returns.
			Cursor = Cursors.WaitCursor;
            eventLogWnd1.ShowPrintDlg();
			Cursor = Cursors.Default;
        }

		private void BtnRefresh_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs ea = new System.EventArgs();
            OnButtonRefresh(ea);
        }

        private void eventLogWnd1_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void eventLogWnd1_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        private void eventLogWnd1_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 acts like the Refresh button, and that handler does not use the null arguments.
            // The key is still re-raised through OnKeyUp.
            if(e.KeyCode == Keys.F5)
            {
                BtnRefresh_ButtonClick(null, null);
            }
            OnKeyUp(e);
        }

        private void eventLogWnd1_EventSelected(object sender, GarneNix.SimpleEventArgs e)
        {
            // Only the second parameter is lowered by one before the event is re-raised.
            GarneNix.SimpleEventArgs ea = new GarneNix.SimpleEventArgs(e.nParam1, e.nParam2 - 1);
            OnEventSelected(ea);
        }
        private void eventLogWnd1_CameraSwitchFromLog(object sender, GarneNix.SimpleEventArgs e)
        {
            // Here the first parameter is lowered, so a 3 reaches listeners as 2.
            GarneNix.SimpleEventArgs ea = new GarneNix.SimpleEventArgs(e.nParam1 - 1, e.nParam2);
            OnCameraSwitchFromLog(ea);
        }

        public void SyncWithTime(long nSeconds, int nMilliseconds)
        {
            eventLogWnd1.SyncWithTime(nSeconds, nMilliseconds);
        }

        public void SetLogFile(ref string oFileName, long nYear, long nMonth, long nDay)
        {
            eventLogWnd1.SetFileName(oFileName);
            eventLogWnd1.SetDate(nYear, nMonth, nDay);
        }

        public void ClearLogFile(int nMsgNo)
        {
            eventLogWnd1.Clear(nMsgNo);
        }

        public bool LoadLogFileBegin()
        {
            // Slots 0 to 15 get the camera filters and slot 16 the system filter. Filters are
            // copied only here, so later changes need a new load.
            for (int i = 0; i < 16; i++)
                eventLogWnd1.SetFilterCamera(i, eventLogFilters1.GetFilterCamera(i));
            eventLogWnd1.SetFilterCamera(16, eventLogFilters1.GetFilterSystem());
            eventLogWnd1.SetFilterEvent(0, eventLogFilters1.GetFilterEventAlarms());
            eventLogWnd1.SetFilterEvent(1, eventLogFilters1.GetFilterEventAccess());
            eventLogWnd1.SetFilterEvent(2, eventLogFilters1.GetFilterEventGlobal());

            return eventLogWnd1.LoadFileBegin();
        }

        public bool LoadLogFileContinue(int nMaxLinePerCall)
        {
            // Forwards the per-call line limit and passes the log view's result back unchanged.
            return eventLogWnd1.LoadFileContinue(nMaxLinePerCall);
        }

        public void LoadLogFileDone()
        {
            eventLogWnd1.LoadFileDone();
        }

        public void SelectCamera(int Index)
        {
            // The index is passed as Index + 1, while camera switch events leave this control with
            // their first parameter lowered by one.
            eventLogWnd1.SetCurrentCamNo(Index + 1);
        }

        public void SetServerName(ref string oName)
        {
            eventLogFilters1.SetServerName(ref oName);
        }

        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
        {
            eventLogWnd1.SetTimeZoneInfo(ref oTimeZoneInfo);
        }

        public void SetGroupMode(bool bGroupMode)
        {
		    eventLogWnd1.SetGroupMode(bGroupMode);
		    // The reference panel's height over 100 is the DPI scale: at 150, group mode gives 75
		    // * 150 / 100 = 112, and otherwise 175. Multiplying first limits integer truncation.
		    if(bGroupMode)
                panelTop.Height = 75 * panelDpiRef.Height / 100;
		    else
                panelTop.Height = 117 * panelDpiRef.Height / 100;
		    eventLogFilters1.SetGroupMode(bGroupMode);
            PositionControls();     //update positions
        }

        public void EnableCameraSwitchFromLog(bool bEnable)
        {
            eventLogWnd1.EnableCameraSwitchFromLog(bEnable);
        }

        public void SetCameraFilterCheck(int nIndex, bool bChecked)
        {
            eventLogFilters1.SetCameraFilterCheck(nIndex, bChecked);
        }

        public void SetSystemFilterCheck(bool bChecked)
        {
            eventLogFilters1.SetSystemFilterCheck(bChecked);
        }

        private void eventLogFilters1_FilterChanged(object sender, EventArgs e)
        {
            OnFilterChanged(e);
        }

        public void LoadOemSkin(string oPath)
        {
            // A rejected path leaves everything unskinned, including the log view and the filters.
            if (!m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
                return;
            m_oIniFile.LoadOemStringsFromTag(Controls);
            eventLogWnd1.LoadOemSkin(oPath);
            eventLogFilters1.LoadOemSkin(oPath);
        }
    }
}

/*
 * Implements a playback side panel that holds a calendar, Logs/Export toggle buttons, two display
 * check boxes, and a log panel and export panel stacked in the same spot. Public methods mostly
 * pass calls down to one or both child panels, and child-panel events are re-raised unchanged
 * through this control's own events. The m_bInternalModif flag is set around every programmatic
 * change to the calendar, buttons or check boxes, so that DayChanged, PanelChanged and the
 * check-box events come only from user actions. Panels are identified by an integer: 0 for the log
 * panel, and 1 or 2 for the export panel depending on its export type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GalraRo;

namespace ClientInterface
{
	//=====================================
	#region DELEGATE DEFINITION
	public delegate void ButtonConfigEventHandler(object sender, ButtonConfigEventArgs e);
	public delegate void DayTimeEventHandler(object sender, GarneNix.DayTimeEventArgs e);


	#endregion
	public class PlaybackPanel : System.Windows.Forms.UserControl
	{
		//=====================================
		#region INTERNAL MEMBERS
		private bool m_bInternalModif;
		/// <summary>
		/// Holds the day the calendar shows. SyncWithTime and the calendar handler compare against
		/// it, so the calendar is only reselected and DayChanged is only raised when the day
		/// actually changes.
		/// </summary>
		private DateTime m_oCurrentDate = DateTime.Today;
		/// <summary>
		/// Reads captions from Playback.ini for this control and its child panels, in LoadOemSkin.
		/// </summary>
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
		/// <summary>
		/// Reads calendar month and weekday names from Global.ini, in LoadOemSkin.
		/// </summary>
		private SolreNor.CIniFileTools m_oIniFileGlobal = new SolreNor.CIniFileTools();
		#endregion

		//=====================================
		#region INTERNAL CONTROLS
		private ClientInterface.PlaybackPanelLog playbackPanelLog1;
		private ClientInterface.PlaybackPanelExport playbackPanelExport1;
		private GalraRo.VstCalendar vstCalendar1;
		private GalraRo.VstButtonV02 BtnLogs;
		private GalraRo.VstButtonV02 BtnExport;
		private GalraRo.VstCheckBoxV01 chkShowDetectionBoxes;
		private GalraRo.VstCheckBoxV01 chkShowTimestamp;
		#endregion

		//=====================================
		#region GUI EVENTS HANDLERS
		public event EventHandler FilterChanged;

		public event SimpleEventHandler CheckShowDetectionBoxes;

		public event SimpleEventHandler CheckShowTimestamp;

		public event DayTimeEventHandler DayChanged;

		public event SimpleEventHandler EventSelected;

		public event SimpleEventHandler CameraSwitchFromLog;

		public event EventHandler ButtonExportVideo;

		public event EventHandler ButtonExportImage;

		public event SimpleEventHandler ButtonImageMove;

		public event SimpleEventHandler ComboResolutionChanged;

		public event SimpleEventHandler PanelChanged;

		public event SimpleEventHandler SliderQualityChanged;

		public event EventHandler ButtonRefresh;

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnFilterChanged(EventArgs e)
		{
			// An event with no subscribers is null, so this raiser and each one below checks
			// before invoking. With no listener, the raise is simply skipped.
			if(FilterChanged != null)
				FilterChanged(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnCheckShowDetectionBoxes(GarneNix.SimpleEventArgs e)
		{
			if(CheckShowDetectionBoxes != null)
				CheckShowDetectionBoxes(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnCheckShowTimestamp(GarneNix.SimpleEventArgs e)
		{
			if(CheckShowTimestamp != null)
				CheckShowTimestamp(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnDayChanged(GarneNix.DayTimeEventArgs e)
		{
			if(DayChanged != null)
				DayChanged(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnEventSelected(GarneNix.SimpleEventArgs e)
		{
			if(EventSelected != null)
				EventSelected(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnCameraSwitchFromLog(GarneNix.SimpleEventArgs e)
		{
			if(CameraSwitchFromLog != null)
				CameraSwitchFromLog(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnButtonExportVideo(EventArgs e)
		{
			if(ButtonExportVideo != null)
				ButtonExportVideo(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnButtonExportImage(EventArgs e)
		{
			if(ButtonExportImage != null)
				ButtonExportImage(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnButtonImageMove(GarneNix.SimpleEventArgs e)
		{
			if(ButtonImageMove != null)
				ButtonImageMove(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnComboResolutionChanged(GarneNix.SimpleEventArgs e)
		{
			if(ComboResolutionChanged != null)
				ComboResolutionChanged(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnPanelChanged(GarneNix.SimpleEventArgs e)
		{
			if(PanelChanged != null)
				PanelChanged(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnSliderQualityChanged(GarneNix.SimpleEventArgs e)
		{
			if(SliderQualityChanged != null)
				SliderQualityChanged(this, e);
		}

		/// <summary>
		/// GUI EVENT HANDLER
		/// </summary>
		protected virtual void OnButtonRefresh(EventArgs e)
		{
			if(ButtonRefresh != null)
				ButtonRefresh(this, e);
		}

		#endregion


		//=====================================
		#region INIT
		public PlaybackPanel()
		{
			InitializeComponent();
		}

		#endregion

		//=====================================
		#region PUBLIC METHODS - GUI
		private void PlaybackPanel_Load(object sender, EventArgs e)
		{
			// The flag is set before selecting the date and pushing buttons, so the calendar and
			// button handlers do not raise DayChanged or PanelChanged during initial setup.
			m_bInternalModif = true;

			// Be sure all forms are at the same position
			playbackPanelExport1.Location = playbackPanelLog1.Location;
			
			// Sizes must be set before the panels are shown. Running this after the location copy
			// keeps both panels with the same bounds.
			PositionControls();
			vstCalendar1.SelectDate(m_oCurrentDate);


			// Display the log panle by default
			BtnLogs.Pushed = true;
			BtnExport.Pushed = false;
			playbackPanelLog1.Visible = true;
			playbackPanelExport1.Visible = false;
			m_bInternalModif = false;
		}

		private void PlaybackPanel_Resize(object sender, System.EventArgs e)
		{
			PositionControls();
		}

		/// <summary>
		/// Position controls smartly!
		/// </summary>
		private void PositionControls()
		{
			// The log panel fills the height below the Logs button. With the designer values (Top
			// 105, Height 38) and a control height of 520, the result is 520 - 143 = 377.
			playbackPanelLog1.Height = this.Height - (BtnLogs.Top + BtnLogs.Height); 
			// Copying the size makes the export panel exactly overlay the log panel, so toggling
			// Visible swaps one for the other in place.
			playbackPanelExport1.Size = playbackPanelLog1.Size;
		}

		public void SetDateToday()
		{
			playbackPanelExport1.SetDateToday();
		}

		public void SetUtcFrameTime(ref SYSTEMTIME oUtcFrameTime)
		{
			playbackPanelExport1.SetUtcFrameTime(ref oUtcFrameTime);
		}
		
		public void SetCheckShowTimestamp(bool bShow)
		{
			// Without the flag, setting Checked would fire chkShowTimestamp_CheckedChanged and
			// echo CheckShowTimestamp back to the caller that set it.
			m_bInternalModif = true;
			chkShowTimestamp.Checked = bShow;
			m_bInternalModif = false;
		}

		public bool GetCheckShowTimestamp()
		{
			return chkShowTimestamp.Checked;
		}

		public void SetCheckShowDetectionBoxes(bool bShow)
		{
			m_bInternalModif = true;
			chkShowDetectionBoxes.Checked = bShow;
			m_bInternalModif = false;
		}

		public bool GetCheckShowDetectionBoxes()
		{
			return chkShowDetectionBoxes.Checked;
		}

		/// <summary>
		/// Keeps the calendar and the log panel in step with the playback position. The calendar is
		/// touched only when the day differs. For example, passing the same date as m_oCurrentDate
		/// skips straight to the log panel.
		/// </summary>
		public void SyncWithTime(ref DateTime oLocalDate, long nSeconds, int nMilliseconds)
		{
			// update calendar if needed
			if(oLocalDate != m_oCurrentDate)
			{
				// Selecting a date fires SELCHANGE. The flag makes that handler ignore it, so a
				// sync driven by playback does not raise DayChanged.
				m_bInternalModif = true;
				vstCalendar1.SelectDate(oLocalDate);
				m_oCurrentDate = oLocalDate;
				m_bInternalModif = false;
			}

			// update log panel
			playbackPanelLog1.SyncWithTime(nSeconds, nMilliseconds);
			
		}

		/// <summary>
		/// Show the given file content in the playback panel
		/// </summary>
		public void SetLogFile(ref string oFileName, long nYear, long nMonth, long nDay)
		{
			playbackPanelLog1.SetLogFile(ref oFileName, nYear, nMonth, nDay);
		}

		public void ClearLogFile(int nMsgNo)
		{
			playbackPanelLog1.ClearLogFile(nMsgNo);
		}

		/// <summary>
		/// Returns the log panel's result unchanged. LoadLogFileContinue and LoadLogFileDone
		/// likewise only forward to the same log panel.
		/// </summary>
		public bool LoadLogFileBegin()
		{
			return playbackPanelLog1.LoadLogFileBegin();	
		}

		public bool LoadLogFileContinue(int nMaxLinePerCall)
		{
			return playbackPanelLog1.LoadLogFileContinue(nMaxLinePerCall);	
		}

		public void LoadLogFileDone()
		{
			playbackPanelLog1.LoadLogFileDone();	
		}

		public void SelectCamera(int Index)
		{
			playbackPanelLog1.SelectCamera(Index);
		}
			
		public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
		{
			// Both child panels receive the same time zone structure by reference, so they convert
			// times with the same settings.
			playbackPanelLog1.SetTimeZoneInfo(ref oTimeZoneInfo);
			playbackPanelExport1.SetTimeZoneInfo(ref oTimeZoneInfo);
		}
	
		public void SetGroupMode(bool bGroupMode)
		{
			playbackPanelLog1.SetGroupMode(bGroupMode);
		}

		public void EnableCameraSwitchFromLog(bool bEnable)
		{
			playbackPanelLog1.EnableCameraSwitchFromLog(bEnable);
		}

		public void SetServerName(ref string oName)
		{
			playbackPanelLog1.SetServerName(ref oName);
		}

		private void playbackPanelLog1_FilterChanged(object sender, System.EventArgs e)
		{
			// Re-raises the log panel's filter change with the same arguments, with this control
			// as the sender.
			OnFilterChanged(e);
		}

		public void SetCameraFilterCheck(int nIndex, bool bChecked)
		{
			playbackPanelLog1.SetCameraFilterCheck(nIndex, bChecked);
		}

		public void SetSystemFilterCheck(bool bChecked)
		{
			playbackPanelLog1.SetSystemFilterCheck(bChecked);
		}

		private void playbackPanelLog1_EventSelected(object sender, GarneNix.SimpleEventArgs e)
		{
			OnEventSelected(e);
		}

		private void playbackPanelLog1_CameraSwitchFromLog(object sender, GarneNix.SimpleEventArgs e)
		{
			OnCameraSwitchFromLog(e);
		}

		private void vstCalendar1_SELCHANGE(System.DateTime Start, System.DateTime End)
		{
			// Calendar changes made while the flag is set (Load, SyncWithTime) are ignored here.
			// Only user selections reach OnDayChanged.
			if(!m_bInternalModif)
			{
				if(m_oCurrentDate != Start)
				{
					m_oCurrentDate = Start;

					// Only Start is used, since the calendar is in day selection mode. Its year,
					// month and day fill the arguments, and the other fields are zero.
					GarneNix.DayTimeEventArgs oArgs = new GarneNix.DayTimeEventArgs(0, 0, Start.Year, Start.Month, Start.Day, 0);
					OnDayChanged(oArgs);
				}
			}
		}

		/// <summary>
		/// 0 shows the log panel, 1 shows the export panel with export type 0, and any other value
		/// (2, or even -1) shows the export panel with export type 1. The flag suppresses the
		/// button click handlers while the buttons are pushed here.
		/// </summary>
		public void SelectPanel(int nPanel)
		{
			m_bInternalModif = true;
			
			if(nPanel == 0)
			{
				// Log panel
				BtnLogs.Pushed = true;
				BtnExport.Pushed = false;
				playbackPanelLog1.Visible = true;
				playbackPanelExport1.Visible = false;
			}
			else
			{
				// Export panel
				BtnLogs.Pushed = false;
				BtnExport.Pushed = true;
				playbackPanelExport1.Visible = true;
				playbackPanelLog1.Visible = false;
				
				if(nPanel == 1)
				{
					// Export images
					playbackPanelExport1.SetExportType(0);
				}
				else
				{
					// Export videos
					playbackPanelExport1.SetExportType(1);
				}
			}
			
			m_bInternalModif = false;
		}

		/// <summary>
		/// Inverse of SelectPanel: log panel visible gives 0, export type 0 gives 1, and any other
		/// export type gives 2.
		/// </summary>
		public int GetSelectedPanel()
		{
			if(playbackPanelLog1.Visible)
			{
				return 0;
			}
			else if(playbackPanelExport1.GetExportType() == 0)
			{
				return 1;
			}
			else
				return 2;
		}

		public void EnableExportButton(bool bEnable)
		{
			BtnExport.Enabled = bEnable;
		}

		private void BtnLogs_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Skipped while the flag is set, so pushing buttons from SelectPanel or Load does not
			// swap panels or raise PanelChanged a second time.
			if(m_bInternalModif == false)
			{
				m_bInternalModif = true;
				// Only the other button is released here. The clicked button's own pushed state is
				// left to the button itself.
				BtnExport.Pushed = false;
				playbackPanelLog1.Visible = true;
				playbackPanelExport1.Visible = false;
				// Raised while the flag is still set. PanelChanged subscribers that call back into
				// SelectPanel will therefore not retrigger these click handlers.
				RaiseEventPanelChanged();
				m_bInternalModif = false;
			}
		}

		private void BtnExport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			if(m_bInternalModif == false)
			{
				m_bInternalModif = true;

				BtnLogs.Pushed = false;
				playbackPanelLog1.Visible = false;
				playbackPanelExport1.Visible = true;
				RaiseEventPanelChanged();
				m_bInternalModif = false;
			}
		}

		/// <summary>
		/// Derives the panel number from the Export button's pushed state and the export type.
		/// Export pushed with type 1 gives 2, export pushed with type 0 gives 1, and Export
		/// released gives 0.
		/// </summary>
		private void RaiseEventPanelChanged()
		{
			// Log panel
			int nPanel = 0;

			if(BtnExport.Pushed == true)
			{
				// Export images
				nPanel = 1;

				if(playbackPanelExport1.GetExportType() == 1)
				{
					// Export videos
					nPanel = 2;
				}
			}
			
			GarneNix.SimpleEventArgs oArgs = new GarneNix.SimpleEventArgs(nPanel, 0);
			OnPanelChanged(oArgs);
		}

		private void playbackPanelExport1_ButtonExportImage(object sender, System.EventArgs e)
		{
			OnButtonExportImage(e);
		}

		private void playbackPanelExport1_ButtonExportVideo(object sender, System.EventArgs e)
		{
			OnButtonExportVideo(e);
		}

		private void playbackPanelExport1_ButtonImageMove(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonImageMove(e);
		}

		public void SetResolution(int nResolution)
		{
			playbackPanelExport1.SetResolution(nResolution);
		}
			
		public int GetResolution()
		{
			return playbackPanelExport1.GetResolution();
		}
			
		public void LoadOemSkin(string oPath)
		{
			// Calendar names are applied only when Global.ini can be located under the Captions
			// folder of oPath. Otherwise the calendar keeps its current names.
			if(m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\","Global.ini") == true)
			{
				m_oIniFileGlobal.ReadCalendarStrings();

				// Indices 0 to 11 give all twelve month names, and the day loop below covers
				// indices 0 to 6 for the seven weekdays.
				for(int i=0; i<12; i++)
				{
					vstCalendar1.SetMonthName(i, m_oIniFileGlobal.GetLongMonthName(i));
				}

				for(int j=0; j<7; j++)
				{
					vstCalendar1.SetShortDayName(j, m_oIniFileGlobal.GetShortWeekday(j));
				}
			}

			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\","Playback.ini") == true)
			{
				// Captions are matched against this control's child controls, whose designer Tag
				// values include BTN_LOGS and BTN_EXPORT. The child panels load their own skins
				// only when Playback.ini was found.
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				playbackPanelLog1.LoadOemSkin(oPath);
				playbackPanelExport1.LoadOemSkin(oPath);
			}
		}
		
		private void playbackPanelExport1_ComboResolutionChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnComboResolutionChanged(e);
		}

		private void playbackPanelExport1_ExportTypeChanged(object sender, System.EventArgs e)
		{
			// Unlike the button handlers, this path does not check the flag. Any export type
			// change reported by the export panel raises PanelChanged.
			RaiseEventPanelChanged();
		}

		private void playbackPanelExport1_SliderQualityChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSliderQualityChanged(e);
		}

		private void playbackPanelLog1_ButtonRefresh(object sender, System.EventArgs e)
		{
			OnButtonRefresh(e);
		}

		private void playbackPanelLog1_ButtonPrint(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Fills every ref argument from the export panel's start time. GetExportEndUtcTime does
		/// the same for the end time.
		/// </summary>
		public void GetExportStartUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			playbackPanelExport1.GetExportStartUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public void GetExportEndUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			playbackPanelExport1.GetExportEndUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public void SetQuality(int nQuality)
		{
			playbackPanelExport1.SetQuality(nQuality);
		}
		
		public int GetQuality()
		{
			return playbackPanelExport1.GetQuality();
		}

		private void chkShowDetectionBoxes_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box handlers ignore changes made through SetCheckShowDetectionBoxes and
			// SetCheckShowTimestamp. They forward only user clicks, carrying the new Checked
			// value.
			if(m_bInternalModif == false)
			{
				GarneNix.SimpleEventArgs oArgs = new GarneNix.SimpleEventArgs(chkShowDetectionBoxes.Checked, 0);
				OnCheckShowDetectionBoxes(oArgs);
			}
		}

		private void chkShowTimestamp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bInternalModif == false)
			{
				GarneNix.SimpleEventArgs oArgs = new GarneNix.SimpleEventArgs(chkShowTimestamp.Checked, 0);
				OnCheckShowTimestamp(oArgs);
			}
		}
		#endregion

		//=====================================
		#region DESIGNER METHODS
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer component container. The base class then
			// disposes the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// The designer component container that Dispose releases. InitializeComponent never
		/// assigns it, so it stays null unless set elsewhere.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vstCalendar1 = new GalraRo.VstCalendar();
			this.BtnLogs = new GalraRo.VstButtonV02();
			this.BtnExport = new GalraRo.VstButtonV02();
			this.chkShowDetectionBoxes = new GalraRo.VstCheckBoxV01();
			this.chkShowTimestamp = new GalraRo.VstCheckBoxV01();
			this.playbackPanelExport1 = new ClientInterface.PlaybackPanelExport();
			this.playbackPanelLog1 = new ClientInterface.PlaybackPanelLog();
			this.SuspendLayout();
			// 
			// vstCalendar1
			// 
			this.vstCalendar1.BackCalDates = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.vstCalendar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.vstCalendar1.BackSelDates = System.Drawing.Color.White;
			this.vstCalendar1.CanPopMonth = true;
			this.vstCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.vstCalendar1.ForeColor = System.Drawing.Color.White;
			this.vstCalendar1.Holid = System.Drawing.Color.Red;
			this.vstCalendar1.Holidays = new System.DateTime[0];
			this.vstCalendar1.Location = new System.Drawing.Point(195, 40);
			this.vstCalendar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.vstCalendar1.MinimumSize = new System.Drawing.Size(160, 116);
			this.vstCalendar1.Name = "vstCalendar1";
			this.vstCalendar1.SelectionMode = GalraRo.VstCalendar.SMode.Day;
			this.vstCalendar1.Size = new System.Drawing.Size(183, 116);
			this.vstCalendar1.TabIndex = 13;
			this.vstCalendar1.SELCHANGE += new GalraRo.VstCalendar.SELECTION_CHANGE(this.vstCalendar1_SELCHANGE);
			// 
			// BtnLogs
			// 
			this.BtnLogs.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.BtnLogs.CustomInt1 = 0;
			this.BtnLogs.CustomInt2 = 0;
			this.BtnLogs.CustomInt3 = 0;
			this.BtnLogs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnLogs.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnLogs.Location = new System.Drawing.Point(5, 105);
			this.BtnLogs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnLogs.Name = "BtnLogs";
			this.BtnLogs.Pushed = true;
			this.BtnLogs.PushMode = true;
			this.BtnLogs.Size = new System.Drawing.Size(90, 38);
			this.BtnLogs.TabIndex = 14;
			this.BtnLogs.Tag = "BTN_LOGS";
			this.BtnLogs.Text = "Logs";
			this.BtnLogs.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnLogs.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnLogs_ButtonClick);
			// 
			// BtnExport
			// 
			this.BtnExport.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnExport.CustomInt1 = 0;
			this.BtnExport.CustomInt2 = 0;
			this.BtnExport.CustomInt3 = 0;
			this.BtnExport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnExport.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnExport.Location = new System.Drawing.Point(101, 105);
			this.BtnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnExport.Name = "BtnExport";
			this.BtnExport.PushMode = true;
			this.BtnExport.Size = new System.Drawing.Size(90, 38);
			this.BtnExport.TabIndex = 15;
			this.BtnExport.Tag = "BTN_EXPORT";
			this.BtnExport.Text = "Export";
			this.BtnExport.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnExport.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnExport_ButtonClick);
			// 
			// chkShowDetectionBoxes
			// 
			this.chkShowDetectionBoxes.Alignment = GalraRo.VstCheckBoxV01.AlignmentMode.LEFT;
			this.chkShowDetectionBoxes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.chkShowDetectionBoxes.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.chkShowDetectionBoxes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowDetectionBoxes.Highlighted = false;
			this.chkShowDetectionBoxes.Location = new System.Drawing.Point(7, 51);
			this.chkShowDetectionBoxes.MaximumSize = new System.Drawing.Size(9999, 22);
			this.chkShowDetectionBoxes.MinimumSize = new System.Drawing.Size(11, 22);
			this.chkShowDetectionBoxes.Name = "chkShowDetectionBoxes";
			this.chkShowDetectionBoxes.RadioButtonMode = false;
			this.chkShowDetectionBoxes.Size = new System.Drawing.Size(154, 22);
			this.chkShowDetectionBoxes.TabIndex = 16;
			this.chkShowDetectionBoxes.Tag = "BTN_SHOW_BOXES";
			this.chkShowDetectionBoxes.Text = "Show Detection Boxes";
			this.chkShowDetectionBoxes.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.chkShowDetectionBoxes_CheckedChanged);
			// 
			// chkShowTimestamp
			// 
			this.chkShowTimestamp.Alignment = GalraRo.VstCheckBoxV01.AlignmentMode.LEFT;
			this.chkShowTimestamp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.chkShowTimestamp.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.chkShowTimestamp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowTimestamp.Highlighted = false;
			this.chkShowTimestamp.Location = new System.Drawing.Point(7, 76);
			this.chkShowTimestamp.MaximumSize = new System.Drawing.Size(9999, 22);
			this.chkShowTimestamp.MinimumSize = new System.Drawing.Size(11, 22);
			this.chkShowTimestamp.Name = "chkShowTimestamp";
			this.chkShowTimestamp.RadioButtonMode = false;
			this.chkShowTimestamp.Size = new System.Drawing.Size(154, 22);
			this.chkShowTimestamp.TabIndex = 17;
			this.chkShowTimestamp.Tag = "BTN_SHOW_TIMESTAMP";
			this.chkShowTimestamp.Text = "Show Timestamp";
			this.chkShowTimestamp.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.chkShowTimestamp_CheckedChanged);
			// 
			// playbackPanelExport1
			// 
			this.playbackPanelExport1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.playbackPanelExport1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playbackPanelExport1.Location = new System.Drawing.Point(401, 146);
			this.playbackPanelExport1.Name = "playbackPanelExport1";
			this.playbackPanelExport1.Size = new System.Drawing.Size(233, 262);
			this.playbackPanelExport1.TabIndex = 11;
			this.playbackPanelExport1.SliderQualityChanged += new SimpleEventHandler(this.playbackPanelExport1_SliderQualityChanged);
			this.playbackPanelExport1.ButtonImageMove += new SimpleEventHandler(this.playbackPanelExport1_ButtonImageMove);
			this.playbackPanelExport1.ExportTypeChanged += new System.EventHandler(this.playbackPanelExport1_ExportTypeChanged);
			this.playbackPanelExport1.ComboResolutionChanged += new SimpleEventHandler(this.playbackPanelExport1_ComboResolutionChanged);
			this.playbackPanelExport1.ButtonExportImage += new System.EventHandler(this.playbackPanelExport1_ButtonExportImage);
			this.playbackPanelExport1.ButtonExportVideo += new System.EventHandler(this.playbackPanelExport1_ButtonExportVideo);
			// 
			// playbackPanelLog1
			// 
			this.playbackPanelLog1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.playbackPanelLog1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playbackPanelLog1.Location = new System.Drawing.Point(1, 150);
			this.playbackPanelLog1.Name = "playbackPanelLog1";
			this.playbackPanelLog1.Size = new System.Drawing.Size(374, 303);
			this.playbackPanelLog1.TabIndex = 2;
			this.playbackPanelLog1.ButtonRefresh += new System.EventHandler(this.playbackPanelLog1_ButtonRefresh);
			this.playbackPanelLog1.CameraSwitchFromLog += this.playbackPanelLog1_CameraSwitchFromLog;
			this.playbackPanelLog1.FilterChanged += new System.EventHandler(this.playbackPanelLog1_FilterChanged);
			this.playbackPanelLog1.EventSelected += this.playbackPanelLog1_EventSelected;
			// 
			// PlaybackPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.chkShowTimestamp);
			this.Controls.Add(this.chkShowDetectionBoxes);
			this.Controls.Add(this.BtnExport);
			this.Controls.Add(this.BtnLogs);
			this.Controls.Add(this.vstCalendar1);
			this.Controls.Add(this.playbackPanelExport1);
			this.Controls.Add(this.playbackPanelLog1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PlaybackPanel";
			this.Size = new System.Drawing.Size(656, 520);
			this.Load += new System.EventHandler(this.PlaybackPanel_Load);
			this.Resize += new System.EventHandler(this.PlaybackPanel_Resize);
			this.ResumeLayout(false);

		}
		#endregion	
	
		#endregion
	}
}

/*
 * Collects the export settings of the playback window: export type, resolution, quality and a
 * video time range, plus the UTC time of the frame on screen. User actions become events; the host
 * sets values and reads them back through the getters. The time zone data is taken from
 * NativeMethods at construction, can be replaced by SetTimeZoneInfo, and is used only to turn the
 * video pickers' local date and time into UTC. m_bInternalModif stops slider values set by code
 * from being forwarded, and every button built by NewButton goes through one click handler that
 * tells them apart by sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

namespace ClientInterface
{
	/// <summary>
	/// Export side panel of the playback window. Export type 1 exports still images of the current
	/// frame (moved and zoomed with the image buttons), type 0 exports a video clip between the start
	/// and end times. Times are entered in local time and handed out in UTC. Settings applied by code
	/// raise no events.
	/// </summary>
	public class PlaybackPanelExport : UserControl
	{
		#region Events

		public event System.EventHandler ButtonExportImage;
		protected virtual void OnButtonExportImage(EventArgs e)
		{
			if (ButtonExportImage != null)
				ButtonExportImage(this, e);
		}

		public event System.EventHandler ButtonExportVideo;
		protected virtual void OnButtonExportVideo(EventArgs e)
		{
			if (ButtonExportVideo != null)
				ButtonExportVideo(this, e);
		}

		public event System.EventHandler ExportTypeChanged;
		protected virtual void OnExportTypeChanged(EventArgs e)
		{
			if (ExportTypeChanged != null)
				ExportTypeChanged(this, e);
		}

		/// <summary>
		/// nParam1: 0 up, 1 right, 2 down, 3 left, 4 zoom in, 5 zoom out.
		/// </summary>
		public event SimpleEventHandler ButtonImageMove;
		protected virtual void OnButtonImageMove(SimpleEventArgs e)
		{
			if (ButtonImageMove != null)
				ButtonImageMove(this, e);
		}

		/// <summary>
		/// nParam1: combo index, 0 high, 1 medium, 2 thumbnail.
		/// </summary>
		public event SimpleEventHandler ComboResolutionChanged;
		protected virtual void OnComboResolutionChanged(SimpleEventArgs e)
		{
			if (ComboResolutionChanged != null)
				ComboResolutionChanged(this, e);
		}

		/// <summary>
		/// nParam1: quality 0..100.
		/// </summary>
		public event SimpleEventHandler SliderQualityChanged;
		protected virtual void OnSliderQualityChanged(SimpleEventArgs e)
		{
			if (SliderQualityChanged != null)
				SliderQualityChanged(this, e);
		}

		#endregion
		#region Fields

		/// <summary>
		/// True only while code sets the slider; SliderQuality_ValueChanged checks it.
		/// </summary>
		private bool m_bInternalModif;
		/// <summary>
		/// Only ever 0 or 1, since SetExportType folds every other value to 0.
		/// </summary>
		private int m_nExportType;
		private TIME_ZONE_INFORMATION m_oTimeZoneInfo;
		/// <summary>
		/// Already in UTC; image exports hand it out as it is.
		/// </summary>
		private SYSTEMTIME m_oUtcFrameTime;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		private System.ComponentModel.IContainer components;
		private GalraRo.VstButtonV02 BtnTypeImage;
		private GalraRo.VstButtonV02 BtnTypeVideo;
		private System.Windows.Forms.Panel panelVideo;
		private GalraRo.VstLabelV02 lbStart;
		private GalraRo.VstDateTimePickerV01 dtStartDate;
		private GalraRo.VstDateTimePickerV01 dtStartTime;
		private GalraRo.VstLabelV02 lbEnd;
		private GalraRo.VstDateTimePickerV01 dtEndDate;
		private GalraRo.VstDateTimePickerV01 dtEndTime;
		private GalraRo.VstLabelV02 lbQuality;
		private GalraRo.VstSliderV01 SliderQuality;
		private System.Windows.Forms.Panel panelImage;
		private GalraRo.VstButtonV02 BtnUp;
		private GalraRo.VstButtonV02 BtnRight;
		private GalraRo.VstButtonV02 BtnDown;
		private GalraRo.VstButtonV02 BtnLeft;
		private GalraRo.VstButtonV02 BtnZoomIn;
		private GalraRo.VstButtonV02 BtnZoomOut;
		private GalraRo.VstLabelV02 lbResolution;
		private GalraRo.VstComboBoxV02 ComboResolution;
		private GalraRo.VstButtonV02 BtnExport;

		#endregion

		public PlaybackPanelExport()
		{
			InitializeComponent();

			// The return code is not used; in a zone with no daylight saving the transition dates
			// stay zero, and Month 0 marks no daylight saving time.
			NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);
			DateTime oNow = DateTime.UtcNow;
			// Until SetUtcFrameTime is called, an image export uses the moment this control was
			// built.
			DateTimeTools.DateTimeToSystemTime(ref oNow, ref m_oUtcFrameTime);

			// The flag keeps the slider's starting value of 75 from raising SliderQualityChanged.
			m_bInternalModif = true;
			ComboResolution.AddString("High");
			ComboResolution.AddString("Medium");
			ComboResolution.AddString("Thumbnail");
			ComboResolution.SelectedIndex = 0;
			SliderQuality.Minimum = 0;
			SliderQuality.Maximum = 100;
			SliderQuality.Value = 75;
			m_bInternalModif = false;
			// Starts in image mode; SetExportType raises no events.
			SetExportType(1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private GalraRo.VstButtonV02 NewButton(string sName, string sTag, string sText, int nX, int nY, int nWidth)
		{
			GalraRo.VstButtonV02 oButton = new GalraRo.VstButtonV02();
			oButton.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			oButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			oButton.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			oButton.Location = new System.Drawing.Point(nX, nY);
			oButton.Name = sName;
			oButton.Size = new System.Drawing.Size(nWidth, 38);
			oButton.Tag = sTag;
			oButton.Text = sText;
			// Every button built here, type, move and export alike, goes to Button_ButtonClick.
			oButton.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.Button_ButtonClick);
			return oButton;
		}

		private GalraRo.VstLabelV02 NewLabel(string sName, string sTag, string sText, int nX, int nY)
		{
			GalraRo.VstLabelV02 oLabel = new GalraRo.VstLabelV02(this.components);
			oLabel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oLabel.ForeColor = System.Drawing.Color.White;
			oLabel.Location = new System.Drawing.Point(nX, nY);
			oLabel.Name = sName;
			oLabel.Size = new System.Drawing.Size(220, 19);
			oLabel.Tag = sTag;
			oLabel.Text = sText;
			return oLabel;
		}

		private GalraRo.VstDateTimePickerV01 NewPicker(string sName, bool bTimeMode, int nX, int nY)
		{
			GalraRo.VstDateTimePickerV01 oPicker = new GalraRo.VstDateTimePickerV01();
			oPicker.Location = new System.Drawing.Point(nX, nY);
			oPicker.Name = sName;
			oPicker.Size = new System.Drawing.Size(110, 23);
			oPicker.TimeMode = bTimeMode;
			return oPicker;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BtnTypeImage = NewButton("BtnTypeImage", "BTN_EXPORT_IMAGES", "Images", 3, 3, 110);
			this.BtnTypeVideo = NewButton("BtnTypeVideo", "BTN_EXPORT_VIDEO", "Video", 117, 3, 110);
			this.panelVideo = new System.Windows.Forms.Panel();
			this.lbStart = NewLabel("lbStart", "LB_EXPORT_START", "Start:", 0, 0);
			this.dtStartDate = NewPicker("dtStartDate", false, 0, 20);
			this.dtStartTime = NewPicker("dtStartTime", true, 114, 20);
			this.lbEnd = NewLabel("lbEnd", "LB_EXPORT_END", "End:", 0, 50);
			this.dtEndDate = NewPicker("dtEndDate", false, 0, 70);
			this.dtEndTime = NewPicker("dtEndTime", true, 114, 70);
			this.lbQuality = NewLabel("lbQuality", "LB_EXPORT_QUALITY", "Quality:", 0, 100);
			this.SliderQuality = new GalraRo.VstSliderV01();
			this.panelImage = new System.Windows.Forms.Panel();
			this.BtnUp = NewButton("BtnUp", "", "Up", 76, 0, 72);
			this.BtnLeft = NewButton("BtnLeft", "", "Left", 0, 40, 72);
			this.BtnRight = NewButton("BtnRight", "", "Right", 152, 40, 72);
			this.BtnDown = NewButton("BtnDown", "", "Down", 76, 80, 72);
			this.BtnZoomIn = NewButton("BtnZoomIn", "", "+", 0, 80, 72);
			this.BtnZoomOut = NewButton("BtnZoomOut", "", "-", 152, 80, 72);
			this.lbResolution = NewLabel("lbResolution", "LB_EXPORT_RESOLUTION", "Resolution:", 3, 202);
			this.ComboResolution = new GalraRo.VstComboBoxV02();
			this.BtnExport = NewButton("BtnExport", "BTN_EXPORT", "Export...", 3, 252, 110);
			this.panelVideo.SuspendLayout();
			this.panelImage.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnTypeImage, BtnTypeVideo
			// 
			this.BtnTypeImage.PushMode = true;
			this.BtnTypeVideo.PushMode = true;
			// 
			// SliderQuality
			// 
			this.SliderQuality.Location = new System.Drawing.Point(0, 120);
			this.SliderQuality.Name = "SliderQuality";
			this.SliderQuality.ShowCaption = true;
			this.SliderQuality.ShowCaptionPercentSign = true;
			this.SliderQuality.Size = new System.Drawing.Size(224, 32);
			this.SliderQuality.ValueChanged += this.SliderQuality_ValueChanged;
			// 
			// panelVideo
			// 
			this.panelVideo.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panelVideo.Controls.Add(this.lbStart);
			this.panelVideo.Controls.Add(this.dtStartDate);
			this.panelVideo.Controls.Add(this.dtStartTime);
			this.panelVideo.Controls.Add(this.lbEnd);
			this.panelVideo.Controls.Add(this.dtEndDate);
			this.panelVideo.Controls.Add(this.dtEndTime);
			this.panelVideo.Controls.Add(this.lbQuality);
			this.panelVideo.Controls.Add(this.SliderQuality);
			this.panelVideo.Location = new System.Drawing.Point(3, 48);
			this.panelVideo.Name = "panelVideo";
			this.panelVideo.Size = new System.Drawing.Size(227, 152);
			// 
			// panelImage
			// 
			this.panelImage.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panelImage.Controls.Add(this.BtnUp);
			this.panelImage.Controls.Add(this.BtnLeft);
			this.panelImage.Controls.Add(this.BtnRight);
			this.panelImage.Controls.Add(this.BtnDown);
			this.panelImage.Controls.Add(this.BtnZoomIn);
			this.panelImage.Controls.Add(this.BtnZoomOut);
			this.panelImage.Location = new System.Drawing.Point(3, 48);
			this.panelImage.Name = "panelImage";
			this.panelImage.Size = new System.Drawing.Size(227, 120);
			// 
			// ComboResolution
			// 
			this.ComboResolution.Location = new System.Drawing.Point(3, 222);
			this.ComboResolution.Name = "ComboResolution";
			this.ComboResolution.Size = new System.Drawing.Size(224, 23);
			this.ComboResolution.SelectedIndexChanged += this.ComboResolution_SelectedIndexChanged;
			// 
			// PlaybackPanelExport
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.BtnTypeImage);
			this.Controls.Add(this.BtnTypeVideo);
			this.Controls.Add(this.panelVideo);
			this.Controls.Add(this.panelImage);
			this.Controls.Add(this.lbResolution);
			this.Controls.Add(this.ComboResolution);
			this.Controls.Add(this.BtnExport);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PlaybackPanelExport";
			this.Size = new System.Drawing.Size(233, 294);
			this.panelVideo.ResumeLayout(false);
			this.panelImage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		#region Public Functions

		/// <summary>
		/// 1 = images, 0 = video, as PlaybackPanel turns type 1 into page 2, the page that shows the
		/// screenshot. Shows the matching settings; raises nothing.
		/// </summary>
		public void SetExportType(int nType)
		{
			// Any value other than 1 means video: 2 gives 0.
			m_nExportType = (nType == 1) ? 1 : 0;
			BtnTypeImage.Pushed = (m_nExportType == 1);
			BtnTypeVideo.Pushed = (m_nExportType == 0);
			panelImage.Visible = (m_nExportType == 1);
			panelVideo.Visible = (m_nExportType == 0);
		}

		public int GetExportType()
		{
			return m_nExportType;
		}

		public void SetQuality(int nQuality)
		{
			// Set around the change so the slider's ValueChanged is not forwarded.
			m_bInternalModif = true;
			SliderQuality.Value = nQuality;
			m_bInternalModif = false;
		}

		public int GetQuality()
		{
			return SliderQuality.Value;
		}

		public void SetResolution(int nResolution)
		{
			ComboResolution.SelectedIndex = nResolution;
		}

		public int GetResolution()
		{
			return ComboResolution.SelectedIndex;
		}

		/// <summary>
		/// The video range starts and ends on today's date; the times are kept.
		/// </summary>
		public void SetDateToday()
		{
			// DateTime.Today is the local date; the time pickers keep their values.
			dtStartDate.Value = DateTime.Today;
			dtEndDate.Value = DateTime.Today;
		}

		public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
		{
			m_oTimeZoneInfo = oTimeZoneInfo;
		}

		/// <summary>
		/// Time of the frame shown now; an image export takes this frame.
		/// </summary>
		public void SetUtcFrameTime(ref SYSTEMTIME oUtcFrameTime)
		{
			m_oUtcFrameTime = oUtcFrameTime;
		}

		/// <summary>
		/// Images: the current frame. Video: the start date and time, turned from local time into UTC.
		/// </summary>
		public void GetExportStartUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			// In image mode start and end are the same instant, the stored frame time.
			if (m_nExportType == 1)
				SplitSystemTime(ref m_oUtcFrameTime, ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
			else
				GetUtcFromPickers(dtStartDate, dtStartTime, ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public void GetExportEndUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			if (m_nExportType == 1)
				SplitSystemTime(ref m_oUtcFrameTime, ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
			else
				GetUtcFromPickers(dtEndDate, dtEndTime, ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		#endregion
		#region Internal Functions

		private void SplitSystemTime(ref SYSTEMTIME oTime, ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			// Copies each field from short into int with no conversion, so the parts stay in the
			// zone they were stored in.
			nYear = oTime.Year;
			nMonth = oTime.Month;
			nDay = oTime.Day;
			nHour = oTime.Hour;
			nMinute = oTime.Minute;
			nSecond = oTime.Second;
			nMilliseconds = oTime.Milliseconds;
		}

		/// <summary>
		/// Local midnight of the picked day in UTC, moved on by the picked time of day.
		/// </summary>
		private void GetUtcFromPickers(GalraRo.VstDateTimePickerV01 oDate, GalraRo.VstDateTimePickerV01 oTime, ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
		{
			// Only the date part of the date picker and only the time of day of the time picker
			// are used.
			DateTime oDay = oDate.Value;
			SYSTEMTIME oUtc = new SYSTEMTIME();
			// Midnight is converted with the stored zone data rather than TimeZoneInfo.Local, so a
			// zone set by SetTimeZoneInfo takes effect here.
			DateTimeTools.CreateMidnightUtcTime(ref oUtc, (short)oDay.Year, (short)oDay.Month, (short)oDay.Day, ref m_oTimeZoneInfo);
			// The cast drops fractions of a second: 14:30:15.800 adds 52215 seconds, and the 800
			// ms are lost.
			DateTimeTools.AddSystemTime(ref oUtc, (long)oTime.Value.TimeOfDay.TotalSeconds);
			SplitSystemTime(ref oUtc, ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
		}

		private void Button_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			if (sender == BtnTypeImage || sender == BtnTypeVideo)
			{
				// Only clicks raise ExportTypeChanged; SetExportType called by code stays silent.
				SetExportType(sender == BtnTypeImage ? 1 : 0);
				OnExportTypeChanged(new EventArgs());
			}
			else if (sender == BtnExport)
			{
				// The one export button raises the image or the video event by the current mode.
				if (m_nExportType == 1)
					OnButtonExportImage(new EventArgs());
				else
					OnButtonExportVideo(new EventArgs());
			}
			else
			{
				// The array order gives the nParam1 codes listed at ButtonImageMove: BtnDown is 2
				// and BtnZoomOut is 5.
				GalraRo.VstButtonV02[] oMoves = { BtnUp, BtnRight, BtnDown, BtnLeft, BtnZoomIn, BtnZoomOut };
				int nMove = Array.IndexOf(oMoves, sender);
				OnButtonImageMove(new SimpleEventArgs(nMove, 0));
			}
		}

		private void ComboResolution_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			// Passes the combo index, not its text.
			OnComboResolutionChanged(new SimpleEventArgs(ComboResolution.SelectedIndex, 0));
		}

		private void SliderQuality_ValueChanged(object sender, SimpleEventArgs e)
		{
			// Values set by code while the flag is on are not forwarded.
			if (!m_bInternalModif)
				OnSliderQualityChanged(new SimpleEventArgs(SliderQuality.Value, 0));
		}

		#endregion
	}
}

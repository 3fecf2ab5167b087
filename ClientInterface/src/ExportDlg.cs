/*
 * A WinForms user control that displays an export's start, stop and current timestamps, the size
 * written so far, the percent complete and a status message, all pushed in by the host through the
 * public Set methods. LoadOemSkin reads the status captions from Playback.ini under a skin path
 * and redraws the stored status code in them. Abort and Close clicks update the abort flag and are
 * forwarded as the ButtonAbort and ButtonClose events. The host decides what each click means and
 * toggles the buttons with EnableAbortButton and EnableCloseButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClientInterface
{
	public class ExportDlg : System.Windows.Forms.UserControl
	{
		// Member variables
		/// <summary>
		/// Determines if the user clicked the abort button
		/// </summary>
		protected bool m_bSelectedAbort = false;

		private System.ComponentModel.IContainer components = null;
		private GalraRo.VstGroupBoxV01 groupBox1;
		private System.Windows.Forms.Label LabelStartTime;
		private System.Windows.Forms.Label LabelStartTimeValue;
		private System.Windows.Forms.Label LabelEndTimeValue;
		private System.Windows.Forms.Label LabelEndTime;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
		private System.Windows.Forms.Label LabelCurrentTimeValue;
		private System.Windows.Forms.Label LabelCurrentTime;
		private System.Windows.Forms.Label LabelFileSizeValue;
		private System.Windows.Forms.Label LabelFileSize;
		private System.Windows.Forms.Label LabelStatusValue;
		private System.Windows.Forms.Label LabelStatus;
		private System.Windows.Forms.Label LabelProgressValue;
		private System.Windows.Forms.Label LabelProgress;
		private GalraRo.VstButtonV02 BtnAbort;
		private GalraRo.VstButtonV02 BtnClose;
		/// <summary>
		/// These status captions are null until LoadOemSkin succeeds. SetStatus picks one by its
		/// codes 1 to 5.
		/// </summary>
		private string m_oOemExportStatusExporting;
		private string m_oOemExportStatusCompleted;
		private string m_oOemExportStatusEmpty;
		private string m_oOemExportStatusMaxSize;
		private string m_oOemExportStatusDiskFull;
		/// <summary>
		/// Holds the last code passed to SetStatus, starting at 1, so that LoadOemSkin can redraw
		/// the status in the newly loaded captions.
		/// </summary>
		private int m_nStatus = 1;

		/// <summary>
		/// Event raised when the user clicks the abort button
		/// </summary>
		public event System.EventHandler ButtonAbort;
		/// <summary>
		/// Raises ButtonAbort only when a handler is attached. It is virtual, so a subclass can
		/// intercept the click.
		/// </summary>
		protected virtual void OnButtonAbort(System.EventArgs e)
		{
			if (ButtonAbort != null)
			{
				ButtonAbort(this, e);
			}
		}

		/// <summary>
		/// Event raised when the user clicks the close button
		/// </summary>
		public event System.EventHandler ButtonClose;
		protected virtual void OnButtonClose(System.EventArgs e)
		{
			if (ButtonClose != null)
			{
				ButtonClose(this, e);
			}
		}

		/// <summary>
		/// class constructor
		/// </summary>
		public ExportDlg()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Reset Variables
			m_bSelectedAbort = false;

			// Disable the close button
			EnableCloseButton(false);
			// Close stays disabled until the host calls EnableCloseButton(true).
			EnableAbortButton(true);
		}

		/// <summary>
		/// Attached to Load in InitializeComponent and does nothing.
		/// </summary>
		private void ExportDlg_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// nKbCount is treated as kilobytes. Below 1024*1024 KB the size is shown in MB, so 1536
		/// gives "1.500MB". From there up it is divided twice and shown in GB, so 2097152 gives
		/// "2.000GB".
		/// </summary>
		public void SetProgress(long nPercent, long nKbCount, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			// Show the Export Progress
			LabelProgressValue.Text = nPercent.ToString() + "%";

			float fSizeMb = 0;
			string strSize = "";
			if (nKbCount < 1024*1024)
			{
				fSizeMb = (float)nKbCount / 1024F;
				strSize = fSizeMb.ToString("0.000") + "MB";
			}
			else
			{
				fSizeMb = (float)nKbCount / 1024F / 1024F;
				strSize = fSizeMb.ToString("0.000") + "GB";
			}
			LabelFileSizeValue.Text = strSize;

			// D4, D2 and D3 zero-pad each part, so 7 becomes "07" and 45 milliseconds becomes
			// "045". Values are not range-checked, so a month of 13 prints as "13".
			LabelCurrentTimeValue.Text = nYear.ToString("D4") + "-" + nMonth.ToString("D2") + "-" + nDay.ToString("D2") + " " + nHour.ToString("D2") + ":" + nMinute.ToString("D2") + ":" + nSecond.ToString("D2") + "." + nMilliseconds.ToString("D3");
		}
		public void SetProgressPercent(long nPercent)
		{
			// Show the Export Progress
			LabelProgressValue.Text = nPercent.ToString() + "%";
		}
		/// <summary>
		/// Codes 1 to 5 map to the loaded captions. Any other code shows the fixed English text
		/// "Invalid Status", which does not come from the ini, yet the code is still stored.
		/// </summary>
		public void SetStatus(int nStatus)
		{
			m_nStatus = nStatus;
			string strStatus = "";
			if (nStatus == 1)
			{
				strStatus = m_oOemExportStatusExporting;
			}
			else if (nStatus == 2)
			{
				strStatus = m_oOemExportStatusCompleted;
			}
			else if (nStatus == 3)
			{
				strStatus = m_oOemExportStatusEmpty;
			}
			else if (nStatus == 4)
			{
				strStatus = m_oOemExportStatusMaxSize;
			}
			else if (nStatus == 5)
			{
				strStatus = m_oOemExportStatusDiskFull;
			}
			else
			{
				strStatus = "Invalid Status";
			}

			LabelStatusValue.Text = strStatus;
		}
		/// <summary>
		/// Uses the same zero-padded format as the current time in SetProgress.
		/// </summary>
		public void SetStartTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			LabelStartTimeValue.Text = nYear.ToString("D4") + "-" + nMonth.ToString("D2") + "-" + nDay.ToString("D2") + " " + nHour.ToString("D2") + ":" + nMinute.ToString("D2") + ":" + nSecond.ToString("D2") + "." + nMilliseconds.ToString("D3");
		}
		public void SetStopTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			LabelEndTimeValue.Text = nYear.ToString("D4") + "-" + nMonth.ToString("D2") + "-" + nDay.ToString("D2") + " " + nHour.ToString("D2") + ":" + nMinute.ToString("D2") + ":" + nSecond.ToString("D2") + "." + nMilliseconds.ToString("D3");
		}
		public void EnableAbortButton(bool bEnable)
		{
			BtnAbort.Enabled = bEnable;
		}
		public void EnableCloseButton(bool bEnable)
		{
			BtnClose.Enabled = bEnable;
		}
		public void LoadOemSkin(string oPath)
		{
			// Captions are applied only when this call returns true; otherwise the earlier status
			// strings are kept. The third argument of each Read is the English fallback text.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				m_oOemExportStatusExporting = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_EXPORTING", "Exporting...");
				m_oOemExportStatusCompleted = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_COMPLETED", "Completed");
				m_oOemExportStatusEmpty = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_EMPTY", "Failed: Empty Selection");
				m_oOemExportStatusMaxSize = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_MAX_SIZE", "Aborted: Maximum File Size");
				m_oOemExportStatusDiskFull = m_oIniFile.Read("MESSAGES", "MSG_EXPORT_DISK_FULL", "Aborted: Disk Full");

				// Redraws the stored status so that a status set before the skin was loaded shows
				// the new caption.
				SetStatus(m_nStatus);
			}
		}
		/// <summary>
		/// Clears the abort flag before the host handles Close.
		/// </summary>
		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			// Reset Variables
			m_bSelectedAbort = false;

			OnButtonClose(e);
		}
		/// <summary>
		/// The flag is set before the event, so handlers see it as true. The button stays enabled
		/// until the host disables it.
		/// </summary>
		private void BtnAbort_Click(object sender, System.EventArgs e)
		{
			// Process the Abort
			m_bSelectedAbort = true;

			OnButtonAbort(e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose; the designer components are released
			// only then.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GalraRo.VstGroupBoxV01();
			this.LabelStatusValue = new System.Windows.Forms.Label();
			this.LabelStatus = new System.Windows.Forms.Label();
			this.LabelProgressValue = new System.Windows.Forms.Label();
			this.LabelProgress = new System.Windows.Forms.Label();
			this.LabelFileSizeValue = new System.Windows.Forms.Label();
			this.LabelFileSize = new System.Windows.Forms.Label();
			this.LabelCurrentTimeValue = new System.Windows.Forms.Label();
			this.LabelCurrentTime = new System.Windows.Forms.Label();
			this.LabelEndTimeValue = new System.Windows.Forms.Label();
			this.LabelEndTime = new System.Windows.Forms.Label();
			this.LabelStartTimeValue = new System.Windows.Forms.Label();
			this.LabelStartTime = new System.Windows.Forms.Label();
			this.BtnAbort = new GalraRo.VstButtonV02();
			this.BtnClose = new GalraRo.VstButtonV02();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.CheckBoxMode = false;
			this.groupBox1.Checked = false;
			this.groupBox1.Controls.Add(this.LabelStatusValue);
			this.groupBox1.Controls.Add(this.LabelStatus);
			this.groupBox1.Controls.Add(this.LabelProgressValue);
			this.groupBox1.Controls.Add(this.LabelProgress);
			this.groupBox1.Controls.Add(this.LabelFileSizeValue);
			this.groupBox1.Controls.Add(this.LabelFileSize);
			this.groupBox1.Controls.Add(this.LabelCurrentTimeValue);
			this.groupBox1.Controls.Add(this.LabelCurrentTime);
			this.groupBox1.Controls.Add(this.LabelEndTimeValue);
			this.groupBox1.Controls.Add(this.LabelEndTime);
			this.groupBox1.Controls.Add(this.LabelStartTimeValue);
			this.groupBox1.Controls.Add(this.LabelStartTime);
			this.groupBox1.ForeColor = System.Drawing.Color.White;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RadioButtonMode = false;
			this.groupBox1.Size = new System.Drawing.Size(313, 229);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "LB_EXPORT_DETAILS";
			this.groupBox1.Text = "Details";
			this.groupBox1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// LabelStatusValue
			// 
			this.LabelStatusValue.AutoSize = true;
			this.LabelStatusValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelStatusValue.Location = new System.Drawing.Point(136, 192);
			this.LabelStatusValue.Name = "LabelStatusValue";
			this.LabelStatusValue.Size = new System.Drawing.Size(20, 16);
			this.LabelStatusValue.TabIndex = 11;
			this.LabelStatusValue.Text = "...";
			// 
			// LabelStatus
			// 
			this.LabelStatus.AutoSize = true;
			this.LabelStatus.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelStatus.Location = new System.Drawing.Point(27, 192);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new System.Drawing.Size(49, 16);
			this.LabelStatus.TabIndex = 10;
			this.LabelStatus.Tag = "LB_EXPORT_STATUS";
			this.LabelStatus.Text = "Status:";
			// 
			// LabelProgressValue
			// 
			this.LabelProgressValue.AutoSize = true;
			this.LabelProgressValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelProgressValue.Location = new System.Drawing.Point(136, 160);
			this.LabelProgressValue.Name = "LabelProgressValue";
			this.LabelProgressValue.Size = new System.Drawing.Size(27, 16);
			this.LabelProgressValue.TabIndex = 9;
			this.LabelProgressValue.Text = "0%";
			// 
			// LabelProgress
			// 
			this.LabelProgress.AutoSize = true;
			this.LabelProgress.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelProgress.Location = new System.Drawing.Point(27, 160);
			this.LabelProgress.Name = "LabelProgress";
			this.LabelProgress.Size = new System.Drawing.Size(63, 16);
			this.LabelProgress.TabIndex = 8;
			this.LabelProgress.Tag = "LB_EXPORT_PROGRESS";
			this.LabelProgress.Text = "Progress:";
			// 
			// LabelFileSizeValue
			// 
			this.LabelFileSizeValue.AutoSize = true;
			this.LabelFileSizeValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelFileSizeValue.Location = new System.Drawing.Point(136, 128);
			this.LabelFileSizeValue.Name = "LabelFileSizeValue";
			this.LabelFileSizeValue.Size = new System.Drawing.Size(36, 16);
			this.LabelFileSizeValue.TabIndex = 7;
			this.LabelFileSizeValue.Text = "0 MB";
			// 
			// LabelFileSize
			// 
			this.LabelFileSize.AutoSize = true;
			this.LabelFileSize.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelFileSize.Location = new System.Drawing.Point(27, 128);
			this.LabelFileSize.Name = "LabelFileSize";
			this.LabelFileSize.Size = new System.Drawing.Size(61, 16);
			this.LabelFileSize.TabIndex = 6;
			this.LabelFileSize.Tag = "LB_EXPORT_FILE_SIZE";
			this.LabelFileSize.Text = "File Size:";
			// 
			// LabelCurrentTimeValue
			// 
			this.LabelCurrentTimeValue.AutoSize = true;
			this.LabelCurrentTimeValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelCurrentTimeValue.Location = new System.Drawing.Point(136, 96);
			this.LabelCurrentTimeValue.Name = "LabelCurrentTimeValue";
			this.LabelCurrentTimeValue.Size = new System.Drawing.Size(155, 16);
			this.LabelCurrentTimeValue.TabIndex = 5;
			this.LabelCurrentTimeValue.Text = "2008-03-27 13:12:33.345";
			// 
			// LabelCurrentTime
			// 
			this.LabelCurrentTime.AutoSize = true;
			this.LabelCurrentTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelCurrentTime.Location = new System.Drawing.Point(27, 96);
			this.LabelCurrentTime.Name = "LabelCurrentTime";
			this.LabelCurrentTime.Size = new System.Drawing.Size(89, 16);
			this.LabelCurrentTime.TabIndex = 4;
			this.LabelCurrentTime.Tag = "LB_EXPORT_CURRENT_TIME";
			this.LabelCurrentTime.Text = "Current Time:";
			// 
			// LabelEndTimeValue
			// 
			this.LabelEndTimeValue.AutoSize = true;
			this.LabelEndTimeValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelEndTimeValue.Location = new System.Drawing.Point(136, 64);
			this.LabelEndTimeValue.Name = "LabelEndTimeValue";
			this.LabelEndTimeValue.Size = new System.Drawing.Size(155, 16);
			this.LabelEndTimeValue.TabIndex = 3;
			this.LabelEndTimeValue.Text = "2008-03-27 13:12:33.345";
			// 
			// LabelEndTime
			// 
			this.LabelEndTime.AutoSize = true;
			this.LabelEndTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelEndTime.Location = new System.Drawing.Point(27, 64);
			this.LabelEndTime.Name = "LabelEndTime";
			this.LabelEndTime.Size = new System.Drawing.Size(67, 16);
			this.LabelEndTime.TabIndex = 2;
			this.LabelEndTime.Tag = "LB_EXPORT_STOP_TIME";
			this.LabelEndTime.Text = "Stop Time:";
			// 
			// LabelStartTimeValue
			// 
			this.LabelStartTimeValue.AutoSize = true;
			this.LabelStartTimeValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelStartTimeValue.Location = new System.Drawing.Point(136, 32);
			this.LabelStartTimeValue.Name = "LabelStartTimeValue";
			this.LabelStartTimeValue.Size = new System.Drawing.Size(155, 16);
			this.LabelStartTimeValue.TabIndex = 1;
			this.LabelStartTimeValue.Text = "2008-03-27 13:12:33.345";
			// 
			// LabelStartTime
			// 
			this.LabelStartTime.AutoSize = true;
			this.LabelStartTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LabelStartTime.Location = new System.Drawing.Point(27, 32);
			this.LabelStartTime.Name = "LabelStartTime";
			this.LabelStartTime.Size = new System.Drawing.Size(74, 16);
			this.LabelStartTime.TabIndex = 0;
			this.LabelStartTime.Tag = "LB_EXPORT_START_TIME";
			this.LabelStartTime.Text = "Start Time:";
			// 
			// BtnAbort
			// 
			this.BtnAbort.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnAbort.CustomInt1 = 0;
			this.BtnAbort.CustomInt2 = 0;
			this.BtnAbort.CustomInt3 = 0;
			this.BtnAbort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnAbort.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnAbort.Location = new System.Drawing.Point(2, 245);
			this.BtnAbort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAbort.Name = "BtnAbort";
			this.BtnAbort.Size = new System.Drawing.Size(90, 38);
			this.BtnAbort.TabIndex = 23;
			this.BtnAbort.Tag = "BTN_ABORT";
			this.BtnAbort.Text = "Abort";
			this.BtnAbort.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAbort.Click += new System.EventHandler(this.BtnAbort_Click);
			// 
			// BtnClose
			// 
			this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnClose.CustomInt1 = 0;
			this.BtnClose.CustomInt2 = 0;
			this.BtnClose.CustomInt3 = 0;
			this.BtnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnClose.Location = new System.Drawing.Point(229, 245);
			this.BtnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new System.Drawing.Size(90, 38);
			this.BtnClose.TabIndex = 24;
			this.BtnClose.Tag = "BTN_CLOSE";
			this.BtnClose.Text = "Close";
			this.BtnClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// ExportDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.BtnClose);
			this.Controls.Add(this.BtnAbort);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ExportDlg";
			this.Size = new System.Drawing.Size(405, 330);
			this.Load += new System.EventHandler(this.ExportDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Runs a modal dialog that edits FTP notification settings held in a native stCfgFileFtpSettings
 * buffer, laid out by fixed byte offsets. On Load the form applies skinned captions and copies the
 * original buffer into the embedded FtpSettingsDlg control through FillGUI. Accept copies the
 * control's values into the temp buffer through RefreshFromGUI and sets the accepted flag. Cancel
 * and the lost-access or lost-connection handlers close the form without touching the temp buffer.
 * The caller checks bSelectedAccept and reads the temp buffer through GetModifiedConfig. Cleanup
 * deletes all three native buffers on disposal.
 */
namespace ValroZo
{
    public unsafe partial class FtpSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Embedded control that holds every editable field; the form only moves values between it
        /// and the native buffers.
        /// </summary>
        private DialogInterface.FtpSettingsDlg ftpSettingsDlg1;
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Native path string that LoadOemSkin reads to find the Captions folder and the skin;
        /// SetInstalledPath fills it.
        /// </summary>
        protected sbyte* m_pInstalledPath = null;
        /// <summary>
        /// Set by the first FormClosing pass so that the deferred Close it posts is let through
        /// instead of being cancelled again.
        /// </summary>
        protected bool m_bClosing = false;
        /// <summary>
        /// Reset on Load and set only after RefreshFromGUI has filled the temp buffer, so true
        /// means the temp buffer holds the user's edits.
        /// </summary>
        protected bool m_bSelectedAccept = false;
        /// <summary>
        /// Source that FillGUI reads; it must point to a filled buffer before Load runs.
        /// </summary>
        protected stCfgFileFtpSettings* m_pFtpSettingsOriginal = null;
        /// <summary>
        /// Destination of RefreshFromGUI; GetModifiedConfig hands out this pointer itself, and
        /// Cleanup deletes it, so callers must read it before the form is disposed.
        /// </summary>
        protected stCfgFileFtpSettings* m_pFtpSettingsTemp = null;
        
        // Sets the path of the installation (this is required)
        public void SetInstalledPath(sbyte* pPath)
        {
            // Copies into the buffer that m_pInstalledPath points to, bounded at 260 bytes; this
            // must happen before Load, because LoadOemSkin builds paths from it.
            Module1.strcpy_s(m_pInstalledPath, 260, pPath);
        }
        
        // This function returns the latest configuration of the form (not saved)
        public void GetModifiedConfig(stCfgFileFtpSettings** pFtpSettings)
        {
            *pFtpSettings = (stCfgFileFtpSettings*)(m_pFtpSettingsTemp);
        }
        
        /// <summary>
        /// Read this after the dialog closes to decide whether GetModifiedConfig returns edited
        /// values.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }
        
        // Releases unmanaged resources and optionally releases managed resources
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
        {
            // Both branches run Cleanup; only the managed branch also disposes the designer
            // container. The base Dispose sits in finally, so it runs even if cleanup throws.
            if (b)
            {
                try
                {
                    DisposeManagedResources();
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
                    DisposeUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        /// <summary>
        /// Designer setup; the sample values on the control are replaced by FillGUI on Load, and
        /// the control's accept and cancel events are routed to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftpSettingsDlg1 = new DialogInterface.FtpSettingsDlg();
            this.SuspendLayout();
            // 
            // ftpSettingsDlg1
            // 
            this.ftpSettingsDlg1.Address1 = "ftp.localhost.com";
            this.ftpSettingsDlg1.Address2 = "ftp.alternate.com";
            this.ftpSettingsDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ftpSettingsDlg1.Compression = 22;
            this.ftpSettingsDlg1.EnableFtpNotifications = false;
            this.ftpSettingsDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ftpSettingsDlg1.ImageSec = 2;
            this.ftpSettingsDlg1.IncludeDetectionBoxes = true;
            this.ftpSettingsDlg1.Location = new System.Drawing.Point(9, 8);
            this.ftpSettingsDlg1.Name = "ftpSettingsDlg1";
            this.ftpSettingsDlg1.Password1 = "pass";
            this.ftpSettingsDlg1.Password2 = "pass2";
            this.ftpSettingsDlg1.Port1 = 21;
            this.ftpSettingsDlg1.Port2 = 21;
            this.ftpSettingsDlg1.PostAlarm = 6;
            this.ftpSettingsDlg1.PreAlarm = 4;
            this.ftpSettingsDlg1.Resolution = 0;
            this.ftpSettingsDlg1.Size = new System.Drawing.Size(689, 413);
            this.ftpSettingsDlg1.TabIndex = 0;
            this.ftpSettingsDlg1.UseAlternateServer = false;
            this.ftpSettingsDlg1.Username1 = "username";
            this.ftpSettingsDlg1.Username2 = "username2";
            this.ftpSettingsDlg1.ButtonAccept += new System.EventHandler(this.ftpSettingsDlg1_ButtonAccept);
            this.ftpSettingsDlg1.ButtonCancel += new System.EventHandler(this.ftpSettingsDlg1_ButtonCancel);
            // 
            // FtpSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(702, 422);
            this.Controls.Add(this.ftpSettingsDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FtpSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FtpSettingsForm";
            this.Load += new System.EventHandler(this.FtpSettingsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtpSettingsForm_FormClosing);
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Runs Cleanup before disposing the container, so native buffers are freed whichever
        /// dispose path is taken.
        /// </summary>
        private void DisposeManagedResources()
        {
            this.Cleanup();
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((System.IDisposable)container).Dispose();
            }
        }
        
        private void DisposeUnmanagedResources()
        {
            this.Cleanup();
        }
        
        /// <summary>
        /// Each pointer is nulled after delete, so a second Cleanup call, such as one from both
        /// dispose paths, skips deleting it again.
        /// </summary>
        protected void Cleanup()
        {
            if (m_pInstalledPath != null)
            {
                Module1.delete(m_pInstalledPath);
                m_pInstalledPath = null;
            }
            if (m_pFtpSettingsOriginal != null)
            {
                Module1.delete(m_pFtpSettingsOriginal);
                m_pFtpSettingsOriginal = null;
            }
            if (m_pFtpSettingsTemp != null)
            {
                Module1.delete(m_pFtpSettingsTemp);
                m_pFtpSettingsTemp = null;
            }
        }
        
        /// <summary>
        /// Clears the accepted flag before closing, so the caller sees a cancel even if an earlier
        /// accept was attempted.
        /// </summary>
        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;
            this.Close();
        }
        
        protected void LoadOemSkin()
        {
            string sTitleTemp = null;
            // For example, an install path of C:\App gives the folder C:\App\Captions, where
            // GetLabel is asked for LB_WINDOW_TITLE in section LABELS of FtpSettings.ini.
            string sFolder = new string(m_pInstalledPath) + "\\Captions";
            UnmanagedInterop.GetLabel(ref sTitleTemp, "LABELS", "LB_WINDOW_TITLE", "FTP Settings", sFolder, "FtpSettings.ini");
            this.Text = sTitleTemp;
            ftpSettingsDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }
        
        /// <summary>
        /// Writes every control value into the temp buffer at fixed offsets: flags at bytes 0 and
        /// 1, Address1 at 2 (512 bytes) ending at 514, Port1 at 516, Username1 at 520 and Password1
        /// at 776 (256 bytes each), Address2 at 1032, Port2 at 1544, Username2 at 1548, Password2
        /// at 1804, the five ints from 2060 to 2076, and the detection-box flag at 2080.
        /// </summary>
        protected void RefreshFromGUI()
        {
            if (ftpSettingsDlg1.EnableFtpNotifications)
            {
                *(sbyte*)m_pFtpSettingsTemp = 1;
            }
            else
            {
                *(sbyte*)m_pFtpSettingsTemp = 0;
            }
            string _strFTPServer = ftpSettingsDlg1.Address1;
            sbyte* pAddress1;
            // The first byte is zeroed before copying, so the field reads as an empty string if
            // the ANSI conversion yields no pointer.
            sbyte* pDestAddress1 = (sbyte*)m_pFtpSettingsTemp + 2;
            *pDestAddress1 = 0;
            // Converts the managed string to a null-terminated ANSI copy in unmanaged memory so
            // strcpy_s can copy it; the copy is bounded by the destination size given to strcpy_s.
            System.IntPtr hAddress1 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strFTPServer);
            pAddress1 = (sbyte*)hAddress1.ToPointer();
            if (pAddress1 != null)
            {
                Module1.strcpy_s(pDestAddress1, 512, pAddress1);
            }
            *(int*)((byte*)m_pFtpSettingsTemp + 516) = ftpSettingsDlg1.Port1;
            string _strUsername1 = ftpSettingsDlg1.Username1;
            sbyte* pUsername1;
            sbyte* pDestUsername1 = (sbyte*)m_pFtpSettingsTemp + 520;
            *pDestUsername1 = 0;
            System.IntPtr hUsername1 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strUsername1);
            pUsername1 = (sbyte*)hUsername1.ToPointer();
            if (pUsername1 != null)
            {
                Module1.strcpy_s(pDestUsername1, 256, pUsername1);
            }
            string _strPassword1 = ftpSettingsDlg1.Password1;
            sbyte* pPassword1;
            sbyte* pDestPassword1 = (sbyte*)m_pFtpSettingsTemp + 776;
            *pDestPassword1 = 0;
            System.IntPtr hPassword1 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strPassword1);
            pPassword1 = (sbyte*)hPassword1.ToPointer();
            if (pPassword1 != null)
            {
                Module1.strcpy_s(pDestPassword1, 256, pPassword1);
            }
            string _strFTPServer0 = ftpSettingsDlg1.Address2;
            sbyte* pAddress2;
            sbyte* pDestAddress2 = (sbyte*)m_pFtpSettingsTemp + 1032;
            *pDestAddress2 = 0;
            System.IntPtr hAddress2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strFTPServer0);
            pAddress2 = (sbyte*)hAddress2.ToPointer();
            if (pAddress2 != null)
            {
                Module1.strcpy_s(pDestAddress2, 512, pAddress2);
            }
            *(int*)((byte*)m_pFtpSettingsTemp + 1544) = ftpSettingsDlg1.Port2;
            string _strUsername2 = ftpSettingsDlg1.Username2;
            sbyte* pUsername2;
            sbyte* pDestUsername2 = (sbyte*)m_pFtpSettingsTemp + 1548;
            *pDestUsername2 = 0;
            System.IntPtr hUsername2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strUsername2);
            pUsername2 = (sbyte*)hUsername2.ToPointer();
            if (pUsername2 != null)
            {
                Module1.strcpy_s(pDestUsername2, 256, pUsername2);
            }
            string _strPassword2 = ftpSettingsDlg1.Password2;
            sbyte* pPassword2;
            sbyte* pDestPassword2 = (sbyte*)m_pFtpSettingsTemp + 1804;
            *pDestPassword2 = 0;
            System.IntPtr hPassword2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(_strPassword2);
            pPassword2 = (sbyte*)hPassword2.ToPointer();
            if (pPassword2 != null)
            {
                Module1.strcpy_s(pDestPassword2, 256, pPassword2);
            }
            // Byte 1 holds the alternate-server flag, stored as 1 or 0.
            if (ftpSettingsDlg1.UseAlternateServer)
            {
                *((sbyte*)m_pFtpSettingsTemp + 1) = 1;
            }
            else
            {
                *((sbyte*)m_pFtpSettingsTemp + 1) = 0;
            }
            *(int*)((byte*)m_pFtpSettingsTemp + 2060) = ftpSettingsDlg1.ImageSec;
            *(int*)((byte*)m_pFtpSettingsTemp + 2064) = ftpSettingsDlg1.PreAlarm;
            *(int*)((byte*)m_pFtpSettingsTemp + 2068) = ftpSettingsDlg1.PostAlarm;
            *(int*)((byte*)m_pFtpSettingsTemp + 2072) = ftpSettingsDlg1.Resolution;
            *(int*)((byte*)m_pFtpSettingsTemp + 2076) = ftpSettingsDlg1.Compression;
            // Byte 2080 follows the five int fields from 2060 to 2076, each 4 bytes wide.
            if (ftpSettingsDlg1.IncludeDetectionBoxes)
            {
                *((sbyte*)m_pFtpSettingsTemp + 2080) = 1;
            }
            else
            {
                *((sbyte*)m_pFtpSettingsTemp + 2080) = 0;
            }
        }
        
        /// <summary>
        /// Mirror of RefreshFromGUI that reads the same offsets from the original buffer into the
        /// control.
        /// </summary>
        protected void FillGUI()
        {
            byte temp;
            byte temp0;
            byte temp1;
            // Only a byte equal to 1 counts as true; any other value, including 2, sets the option
            // off.
            if (*(byte*)m_pFtpSettingsOriginal == 1)
            {
                temp = 1;
            }
            else
            {
                temp = 0;
            }
            ftpSettingsDlg1.EnableFtpNotifications = temp != 0;
            string temp_str;
            // Reads up to the first zero byte, so each text field must be null-terminated within
            // its slot.
            temp_str = new string((sbyte*)m_pFtpSettingsOriginal + 2);
            ftpSettingsDlg1.Address1 = temp_str;
            ftpSettingsDlg1.Port1 = *(int*)((byte*)m_pFtpSettingsOriginal + 516);
            string temp_str0;
            temp_str0 = new string((sbyte*)m_pFtpSettingsOriginal + 520);
            ftpSettingsDlg1.Username1 = temp_str0;
            string temp_str1;
            temp_str1 = new string((sbyte*)m_pFtpSettingsOriginal + 776);
            ftpSettingsDlg1.Password1 = temp_str1;
            string temp_str2;
            temp_str2 = new string((sbyte*)m_pFtpSettingsOriginal + 1032);
            ftpSettingsDlg1.Address2 = temp_str2;
            ftpSettingsDlg1.Port2 = *(int*)((byte*)m_pFtpSettingsOriginal + 1544);
            string temp_str3;
            temp_str3 = new string((sbyte*)m_pFtpSettingsOriginal + 1548);
            ftpSettingsDlg1.Username2 = temp_str3;
            string temp_str4;
            temp_str4 = new string((sbyte*)m_pFtpSettingsOriginal + 1804);
            ftpSettingsDlg1.Password2 = temp_str4;
            if (*((byte*)m_pFtpSettingsOriginal + 1) == 1)
            {
                temp0 = 1;
            }
            else
            {
                temp0 = 0;
            }
            ftpSettingsDlg1.UseAlternateServer = temp0 != 0;
            ftpSettingsDlg1.ImageSec = *(int*)((byte*)m_pFtpSettingsOriginal + 2060);
            ftpSettingsDlg1.PreAlarm = *(int*)((byte*)m_pFtpSettingsOriginal + 2064);
            ftpSettingsDlg1.PostAlarm = *(int*)((byte*)m_pFtpSettingsOriginal + 2068);
            ftpSettingsDlg1.Resolution = *(int*)((byte*)m_pFtpSettingsOriginal + 2072);
            ftpSettingsDlg1.Compression = *(int*)((byte*)m_pFtpSettingsOriginal + 2076);
            if (*((byte*)m_pFtpSettingsOriginal + 2080) == 1)
            {
                temp1 = 1;
            }
            else
            {
                temp1 = 0;
            }
            ftpSettingsDlg1.IncludeDetectionBoxes = temp1 != 0;
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool bValidate()
        {
            return true;
        }
        
        /// <summary>
        /// Treated exactly like Cancel: the accepted flag is cleared and the form closes; returns
        /// 0.
        /// </summary>
        protected int OnAccessLost(uint WParam, int LParam)
        {
            this.ButtonCancelInternal();
            return 0;
        }
        
        protected int OnConnectionLost(uint WParam, int LParam)
        {
            this.ButtonCancelInternal();
            return 0;
        }
        
        /// <summary>
        /// The skin is loaded before FillGUI, so the control's labels are in place when the values
        /// arrive; the flag is reset so a reopened form starts as not accepted.
        /// </summary>
        private void FtpSettingsForm_Load(object sender, System.EventArgs e)
        {
            LoadOemSkin();
            m_bSelectedAccept = false;
            FillGUI();
        }
        
        private void FtpSettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The first close request is cancelled and Close is posted back to the message queue;
            // when it runs, m_bClosing is already set, so the form closes on that pass.
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.Close));
            }
        }
        
        private void ftpSettingsDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            // The temp buffer is filled before the flag is set and the form closes, so a caller
            // that sees the accept also sees current values.
            if (bValidate())
            {
                RefreshFromGUI();
                m_bSelectedAccept = true;
                Close();
            }
        }
        
        private void ftpSettingsDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            ButtonCancelInternal();
        }
    }
}

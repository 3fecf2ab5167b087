/*
 * Shows an export progress control inside a fixed dialog and passes progress, status, time and
 * button-enable calls straight through to it. On load, the form clears the abort flag and reads
 * its window title from a captions file under an installed path. That path is held in a native
 * buffer. The form then skins the control and enables only the abort button. Pressing abort or
 * close on the control closes the form and records which button was used, and the caller reads
 * this back through bWasAborted. The native buffer is allocated in the constructor and freed when
 * the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaLix
{
    public class ExportForm : Form
    {
        protected ClientInterface.ExportDlg exportDlg1;

        /// <summary>
        /// Set to true by the abort button, and to false by the close button and on load; the
        /// caller reads it after the dialog closes.
        /// </summary>
        protected bool m_bAborted;

        protected unsafe sbyte* m_pInstalledPath;

        private System.ComponentModel.Container components;

        public unsafe ExportForm()
        {
            InitializeComponent();

            // 260-byte native buffer owned by this form and freed in ReleaseResources(); the zero first byte
            // keeps it a terminated string until SetInstalledPath fills it.
            m_pInstalledPath = (sbyte*)Module1.@new(260u);
            *m_pInstalledPath = 0x00;
        }
        private unsafe void ReleaseResources()
        {
            // Pairs with the constructor's allocation; the field is then nulled so it no longer
            // holds the freed pointer.
            Module1.delete(m_pInstalledPath);

            m_pInstalledPath = null;

            if (components != null)
                components.Dispose();
        }

        /// <summary>
        /// Call this before the form is shown, because the Load handler reads this buffer to build
        /// the captions path.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            // The size argument matches the constructor's 260-byte allocation, which bounds the
            // copy to the buffer.
            Module1.strcpy_s(m_pInstalledPath, 260u, pPath);
        }

        public bool bWasAborted()
        {
            return m_bAborted;
        }

        /// <summary>
        /// Passes the percentage, the kilobyte count and a date-time split into its parts to the
        /// hosted control unchanged.
        /// </summary>
        public void SetProgress(int nPercent, int nKbCount, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            exportDlg1.SetProgress(nPercent, nKbCount, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
        }

        public void SetProgressPercent(int nPercent)
        {
            exportDlg1.SetProgressPercent(nPercent);
        }

        public void SetStatus(int nStatus)
        {
            exportDlg1.SetStatus(nStatus);
        }

        public void SetStartTime(int nYear,
                                    int nMonth,
                                    int nDay,
                                    int nHour,
                                    int nMinute,
                                    int nSecond,
                                    int nMilliseconds)
        {
            exportDlg1.SetStartTime(nYear,
                                    nMonth,
                                    nDay,
                                    nHour,
                                    nMinute,
                                    nSecond,
                                    nMilliseconds);
        }

        public void SetStopTime(int nYear,
                                    int nMonth,
                                    int nDay,
                                    int nHour,
                                    int nMinute,
                                    int nSecond,
                                    int nMilliseconds)
        {
            exportDlg1.SetStopTime(nYear,
                                    nMonth,
                                    nDay,
                                    nHour,
                                    nMinute,
                                    nSecond,
                                    nMilliseconds);
        }

        public void EnableAbortButton(bool bEnable)
        {
            exportDlg1.EnableAbortButton(bEnable);
        }

        public void EnableCloseButton(bool bEnable)
        {
            exportDlg1.EnableCloseButton(bEnable);
        }

        /// <summary>
        /// The title is read from key LB_EXPORT_TITLE in section LABELS of Playback.ini, in the
        /// Captions subfolder of the installed path, with "Exporting Video" given as the fallback
        /// text; the control itself is given the bare installed path.
        /// </summary>
        protected unsafe void LoadOemSkin()
        {
            string sWindowTitle = null;
            string sInstalledPath = null;

            // new string(sbyte*) reads up to the first zero byte, so the constructor's terminator
            // keeps this read valid even if no path was set.
            sInstalledPath =new string(m_pInstalledPath);

            sInstalledPath = sInstalledPath   + "\\" + "Captions";

            Module1.ReadCaptionString(ref sWindowTitle, "LABELS", "LB_EXPORT_TITLE", "Exporting Video",
                           sInstalledPath, "Playback.ini");

            Text = sWindowTitle;

            exportDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        private void InitializeComponent()
        {
            this.exportDlg1 = new ClientInterface.ExportDlg();
            this.SuspendLayout();
            // 
            // exportDlg1
            // 
            this.exportDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.exportDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportDlg1.Location = new System.Drawing.Point(7, 6);
            this.exportDlg1.Name = "exportDlg1";
            this.exportDlg1.Size = new System.Drawing.Size(320, 291);
            this.exportDlg1.TabIndex = 0;
            this.exportDlg1.Load += new System.EventHandler(this.exportDlg1_Load);
            this.exportDlg1.ButtonAbort += new System.EventHandler(this.exportDlg1_ButtonAbort);
            this.exportDlg1.ButtonClose += new System.EventHandler(this.exportDlg1_ButtonClose);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(334, 293);
            this.Controls.Add(this.exportDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExportForm";
            this.Load += new System.EventHandler(this.ExportForm_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The flag is reset first and the captions and skin are applied before the buttons are
        /// set, so the dialog opens with close disabled and abort enabled while the export runs.
        /// </summary>
        private void ExportForm_Load(object sender, EventArgs e)
        {
            m_bAborted = false;

            LoadOemSkin();

            EnableCloseButton(false);

            EnableAbortButton(true);
        }

        private void exportDlg1_Load(object sender, EventArgs e)
        {

        }

        private void exportDlg1_ButtonClose(object sender, EventArgs e)
        {
            // Closing normally reports no abort, even if the flag was set earlier.
            m_bAborted = false;
            Close();
        }

        private void exportDlg1_ButtonAbort(object sender, EventArgs e)
        {
            // Records the abort before Close so the flag is already set when the caller checks it
            // after the form closes.
            m_bAborted = true;
            Close();
        }

        /// <summary>
        /// ReleaseResources runs only on the disposing path, and the finally block makes sure
        /// base.Dispose still runs if releasing throws.
        /// </summary>
        protected override void Dispose(bool b )
        {
            if (b)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }



}

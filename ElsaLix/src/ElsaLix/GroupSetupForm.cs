/*
 * Hosts a group setup dialog that fills the form, takes its title and camera label from
 * Captions\Group.ini under the installed path, and reports whether the user accepted. The
 * installed path must be set before the form loads. Load resets the accept flag, then Accept reads
 * the UI back and sets it, while Cancel clears it, and both buttons close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaLix
{
    public partial class GroupSetupForm : Form
    {
        /// <summary>
        /// Group setup dialog; the caller reads bSelectedAccept() and, on accept, the config from
        /// GetModifiedConfig.
        /// </summary>
        private ClientInterface.GroupSetupDlg UIGroupSetupDlg;

        private System.ComponentModel.Container components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSetupForm));
            this.UIGroupSetupDlg = new ClientInterface.GroupSetupDlg();
            this.SuspendLayout();
            // 
            // UIGroupSetupDlg
            // 
            this.UIGroupSetupDlg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.UIGroupSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UIGroupSetupDlg.Location = new System.Drawing.Point(0, 0);
            this.UIGroupSetupDlg.Name = "UIGroupSetupDlg";
            this.UIGroupSetupDlg.Size = new System.Drawing.Size(620, 536);
            this.UIGroupSetupDlg.TabIndex = 0;
            this.UIGroupSetupDlg.ButtonAccept += new System.EventHandler(this.UIGroupSetupDlg_ButtonAccept);
            this.UIGroupSetupDlg.ButtonCancel += new System.EventHandler(this.UIGroupSetupDlg_ButtonCancel);
            // 
            // GroupSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(579, 522);
            this.Controls.Add(this.UIGroupSetupDlg);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GroupSetupForm";
            this.Load += new System.EventHandler(this.GroupSetupForm_Load);
            this.ResumeLayout(false);

        }

        protected string m_sInstalledPath;
        /// <summary>
        /// True only after Accept; Cancel, each Load and closing from the title bar leave it false.
        /// </summary>
        protected bool m_bSelectedAccept;
        protected int m_nGroup;
        protected string m_sOemCamera;
        protected unsafe CConfigClientSystem* m_pConfigTemp;

        public unsafe void SetInstalledPath(sbyte* pPath)
        {

            // new string(sbyte*) copies the bytes up to the first zero into a managed string, so
            // the caller's buffer is not needed after this call.
            m_sInstalledPath = new string(pPath);
        
        }

       
        
        /// <summary>
        /// Hands out the m_pConfigTemp pointer itself; no data is copied.
        /// </summary>
        public unsafe void GetModifiedConfig(CConfigClientSystem** pConfigClientSystem)
        {
               (*pConfigClientSystem) = m_pConfigTemp;
        }

        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }

        private void GroupSetupForm_Load(object sender, EventArgs e)
        {
            System.Drawing.Point pointUIGroupSetupDlg;
            System.Drawing.Size sizeUIGroupSetupDlg;

            pointUIGroupSetupDlg = new System.Drawing.Point(0, 0);
            UIGroupSetupDlg.Location = pointUIGroupSetupDlg;
            // The dialog takes the form's outer Width and Height, frame included, not its client
            // size.
            sizeUIGroupSetupDlg = new System.Drawing.Size(Width, Height);
            UIGroupSetupDlg.Size = sizeUIGroupSetupDlg;

            LoadOemSkin();

            // Reset on each Load so a form shown again does not report an earlier accept.
            m_bSelectedAccept = false;
            
            FillUserInterface();
        }

        protected void LoadOemSkin()
        {
            string sWindTitle = null;
            string sInstalledPath = null;

            // m_sInstalledPath must be set before Load; a null path makes the folder "\Captions".
            sInstalledPath = m_sInstalledPath;

            sInstalledPath = sInstalledPath + "\\" + "Captions";

            Module1.ReadCaptionString(ref sWindTitle, "LABELS", "LB_WINDOW_TITLE", "Group Setup",
                           sInstalledPath, "Group.ini");

            this.Text = sWindTitle;

            // Camera label text is kept for later use, falling back to "Camera".
            Module1.ReadCaptionString(ref m_sOemCamera, "LABELS", "LB_CAMERA", "Camera",
                           sInstalledPath, "Group.ini");

            // The dialog gets the installed path itself, not the Captions folder built above.
            UIGroupSetupDlg.LoadOemSkin(m_sInstalledPath);
        }

        protected void ShowHourglass()
        {
            // Both the form-wide wait cursor and the form's own cursor are set; in Accept this
            // covers the read-back before Close.
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
        }

        
        private void UIGroupSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
            ShowHourglass();

            // The UI is read back before the flag is set, so the caller sees the accepted values.
            RefreshFromUserInterface();

            m_bSelectedAccept = true;
            Close();
        }

        private void UIGroupSetupDlg_ButtonCancel(object sender, EventArgs e)
        {
            ShowHourglass();

            m_bSelectedAccept = false;
            Close();
        }

        /// <summary>
        /// The finally makes the base dispose run even when ReleaseResources throws; with b false,
        /// only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b == true)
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

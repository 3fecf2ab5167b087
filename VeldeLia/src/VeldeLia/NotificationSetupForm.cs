/*
 * Modal configuration dialog that edits a working copy of CMS settings. The caller sets the
 * install path, version and original config, shows the form, then checks bSelectedAccept and
 * fetches the edited config. On load it applies captions and skin, resets the accept flag and
 * fills the dialog. Accept reads the dialog back before closing; Cancel closes without reading it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClientInterface;

namespace VeldeLia
{
	public partial class NotificationSetupForm : System.Windows.Forms.Form
	{
		// Unmanaged class variables
		protected unsafe sbyte* m_pInstalledPath;
		protected bool m_bSelectedAccept;
		protected string m_oVersionString;
		protected unsafe CConfigCmsSystem* m_pConfigTemp;
		
		public unsafe void SetInstalledPath(sbyte* pPath)
		{
			// Copies the path into m_pInstalledPath with a 260-byte limit; LoadOemSkin builds the
			// Captions folder path from it.
			DorrezoMgdLib.strcpy_s(m_pInstalledPath, 260, pPath);
		}
		
		public void SetVersionString(string sVersion)
		{
			m_oVersionString = sVersion;
		}
		
		// Procedural members
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}
		
		public unsafe void SetOriginalConfig(CConfigCmsSystem* pConfigCmsSystem)
		{
			DorrezoDllMgdVars.CopyVar_ConfigCmsSystem(pConfigCmsSystem, m_pConfigTemp);
		}
		
		/// <summary>
		/// Hands out the m_pConfigTemp pointer itself rather than a separate copy.
		/// </summary>
		public unsafe void GetModifiedConfig(CConfigCmsSystem** pConfigCmsSystem)
		{
			*pConfigCmsSystem = m_pConfigTemp;
		}
		
		protected unsafe void LoadOemSkin()
		{
			string AppFolder = null;
			string AppTitle = null;
			
			AppFolder = new string(m_pInstalledPath) + "\\Captions";
			CaptionsMgt.GetIni(ref AppTitle,"LABELS","LB_WINDOW_CONFIG_TITLE","Configuration",AppFolder,"CMS.ini");
			Text = AppTitle;
			
			UINotificationSetupDlg.LoadOemSkin(new string(m_pInstalledPath));
		}
		
		protected void ShowHourglass()
		{
		}
		
		protected void HideHourglass()
		{
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationSetupForm));
			this.UINotificationSetupDlg = new ClientInterface.NotificationSetupDlg();
			this.SuspendLayout();
			// 
			// UINotificationSetupDlg
			// 
			this.UINotificationSetupDlg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.UINotificationSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.UINotificationSetupDlg.Location = new System.Drawing.Point(10, 8);
			this.UINotificationSetupDlg.Name = "UINotificationSetupDlg";
			this.UINotificationSetupDlg.Size = new System.Drawing.Size(404, 410);
			this.UINotificationSetupDlg.TabIndex = 0;
			this.UINotificationSetupDlg.ButtonAccept += new System.EventHandler(this.UINotificationSetupDlg_ButtonAccept);
			this.UINotificationSetupDlg.ButtonCancel += new System.EventHandler(this.UINotificationSetupDlg_ButtonCancel);
			// 
			// NotificationSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(424, 417);
			this.Controls.Add(this.UINotificationSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotificationSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NotificationSetupForm";
			this.Load += new System.EventHandler(this.NotificationSetupForm_Load);
			this.ResumeLayout(false);
		}
		private void NotificationSetupForm_Load(object sender, System.EventArgs e)
		{
			BackColor = System.Drawing.Color.FromArgb(99,99,99);
			
			LoadOemSkin();
			
			UINotificationSetupDlg.SetVersionString(m_oVersionString);
			
			// Reset on each load, so a reopened dialog reports cancel unless Accept is pressed.
			m_bSelectedAccept = false;
			
			FillUserInterface();
		}
		
		// Interface events
		private void UINotificationSetupDlg_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowHourglass();
			// Reads the dialog into the working config before the flag is set and the form closes.
			RefreshFromUserInterface();
			m_bSelectedAccept = true;
			Close();
		}
		
		private void UINotificationSetupDlg_ButtonCancel(object sender, System.EventArgs e)
		{
			ShowHourglass();
			m_bSelectedAccept = false;
			Close();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		// Member variables
		private ClientInterface.NotificationSetupDlg UINotificationSetupDlg;
		private System.ComponentModel.Container components;
	}
}

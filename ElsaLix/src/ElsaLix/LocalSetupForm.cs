/*
 * Hosts a skinned client setup control in a fixed dialog and edits a native client configuration
 * through it. The caller passes the install path and the original configuration. The configuration
 * is copied into a working configuration that the button handlers edit in place, keeping the
 * control's lists in step by index. On load the control is stretched over the form, captions are
 * read from the install path and the control is filled. Accept writes the check boxes into the
 * working configuration and sets the accepted flag before closing, while Cancel only clears the
 * flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace ElsaLix
{
	public partial class LocalSetupForm : System.Windows.Forms.Form
	{
		#region data members
		private ClientInterface.LocalSetupDlg UILocalSetupDlg;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Native path buffer that SetInstalledPath fills and LoadOemSkin reads, so it must be set
		/// before Load runs.
		/// </summary>
		protected unsafe sbyte* m_pInstalledPath; 
		protected bool m_bSelectedAccept; 
		/// <summary>
		/// Working copy of the configuration; all edits go here, and GetModifiedConfig hands out
		/// this same pointer.
		/// </summary>
		protected unsafe CConfigClientSystem* m_pConfigTemp; 
		/// <summary>
		/// Title and question texts for the delete confirmations, read from the skin in
		/// LoadOemSkin.
		/// </summary>
		protected string m_sMsgDeleteServer1; 
		protected string m_sMsgDeleteServer2; 
		protected string m_sMsgDeleteGroup1; 
		protected string m_sMsgDeleteGroup2;
		#endregion
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalSetupForm));
			this.UILocalSetupDlg = new ClientInterface.LocalSetupDlg();
			this.SuspendLayout();
			// 
			// UILocalSetupDlg
			// 
			this.UILocalSetupDlg.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.UILocalSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UILocalSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UILocalSetupDlg.Name = "UILocalSetupDlg";
			this.UILocalSetupDlg.Size = new System.Drawing.Size(430, 379);
			this.UILocalSetupDlg.TabIndex = 0;
			this.UILocalSetupDlg.ButtonDeleteGroup += this.UILocalSetupDlg_ButtonDeleteGroup;
			this.UILocalSetupDlg.ButtonCancel += new System.EventHandler(this.UILocalSetupDlg_ButtonCancel);
			this.UILocalSetupDlg.ButtonAddServer += new System.EventHandler(this.UILocalSetupDlg_ButtonAddServer);
			this.UILocalSetupDlg.ButtonAddGroup += new System.EventHandler(this.UILocalSetupDlg_ButtonAddGroup);
			this.UILocalSetupDlg.ButtonModifyGroup += this.UILocalSetupDlg_ButtonModifyGroup;
			this.UILocalSetupDlg.ButtonAccept += new System.EventHandler(this.UILocalSetupDlg_ButtonAccept);
			this.UILocalSetupDlg.ButtonDeleteServer += this.UILocalSetupDlg_ButtonDeleteServer;
			this.UILocalSetupDlg.ButtonModifyServer += this.UILocalSetupDlg_ButtonModifyServer;
			this.UILocalSetupDlg.SwitchOrderServer += this.UILocalSetupDlg_SwitchOrderServer;
			this.UILocalSetupDlg.SwitchOrderGroup += this.UILocalSetupDlg_SwitchOrderGroup;
			// 
			// LocalSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ClientSize = new System.Drawing.Size(442, 391);
			this.Controls.Add(this.UILocalSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocalSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LocalSetupForm";
			this.Load += new System.EventHandler(this.LocalSetupForm_Load);
			this.ResumeLayout(false);
		}
		#region Event handlers
		private void LocalSetupForm_Load(object sender, System.EventArgs e)
		{
			unsafe
			{
				this.UILocalSetupDlg.Location = new System.Drawing.Point(0, 0);
				// Uses the form's outer Width and Height, frame included, so the control covers
				// the whole form.
				this.UILocalSetupDlg.Size = new System.Drawing.Size(this.Width, this.Height);
				// The skin loads first so captions and delete messages exist before the control is
				// filled; the flag is reset so closing by any other means counts as not accepted.
				this.LoadOemSkin();
				this.m_bSelectedAccept = false;
				this.UILocalSetupDlg.EnableGroupsButton(true);
				this.FillUserInterface();
			}
		}
		#endregion
		#region Interface
		public unsafe void SetInstalledPath (sbyte* pPath)
		{
			// Copies the native string with a destination limit of 260 bytes, so the path buffer
			// must hold at least that many.
			Module1.strcpy_s (this.m_pInstalledPath, 260U, pPath); 
		}
		
		public unsafe void SetOriginalConfig (CConfigClientSystem* pConfigClientSystem)
		{
			// Copies the caller's configuration into the working one, so the original stays
			// unchanged while the dialog edits.
			Module1.ConfigClientCopyConfigTo ( pConfigClientSystem, this.m_pConfigTemp);
		}
		
		public unsafe void GetModifiedConfig (CConfigClientSystem** pConfigClientSystem)
		{
			*pConfigClientSystem = this.m_pConfigTemp;
		}
		
		/// <summary>
		/// Marshalled as a one-byte bool for native callers.
		/// </summary>
		[return:MarshalAs(UnmanagedType.U1)]
		public bool bSelectedAccept ()
		{
			bool _rtn; 
			
			_rtn = this.m_bSelectedAccept;
			return _rtn;
		}
		#endregion
		#region Local methods
		unsafe protected void LoadOemSkin ()
		{
			string _sPath; 
			string _sCaption = null; 
			
			// For example, a path of C:\App gives C:\App\Captions as the folder holding
			// ClientSetup.ini.
			_sPath = new string ( this.m_pInstalledPath) + "\\Captions"; 
			
			// Load the strings from the skin
			Module1.ReadCaptionString (ref _sCaption, "LABELS", "LB_WINDOW_TITLE", "Client Setup", _sPath, "ClientSetup.ini"); 
			this.Text = _sCaption ; 
			
			Module1.ReadCaptionString (ref this.m_sMsgDeleteServer1, "MESSAGES", "MSG_DELETE_SERVER1", "Delete Server", _sPath, "ClientSetup.ini"); 
			Module1.ReadCaptionString (ref this.m_sMsgDeleteServer2, "MESSAGES", "MSG_DELETE_SERVER2", "Are you sure you want to delete the selected server?", _sPath, "ClientSetup.ini"); 
			Module1.ReadCaptionString (ref this.m_sMsgDeleteGroup1, "MESSAGES", "MSG_DELETE_GROUP1", "Delete Group", _sPath, "ClientSetup.ini"); 
			Module1.ReadCaptionString (ref this.m_sMsgDeleteGroup2, "MESSAGES", "MSG_DELETE_GROUP2", "Are you sure you want to delete the selected group?", _sPath, "ClientSetup.ini"); 
			
			UILocalSetupDlg.LoadOemSkin (new string (this.m_pInstalledPath));
		}
		
		unsafe protected void RefreshFromUserInterface ()
		{
			bool _bYes = true;
			bool _bAlwaysOnTop; 
			
			_bAlwaysOnTop = this.UILocalSetupDlg.GetAlwaysOnTopCheck();
			Module1.ConfigClientSetAlwaysOnTop (this.m_pConfigTemp, _bAlwaysOnTop); 
			// A checked show-video box selects interface mode 0, and an unchecked one selects mode
			// 1.
			if ( this.UILocalSetupDlg.GetShowVideoCheck() == _bYes)
			{
				Module1.ConfigClientSetInterfaceMode ( this.m_pConfigTemp, 0); 
			}
			else
			{
				Module1.ConfigClientSetInterfaceMode ( this.m_pConfigTemp, 1); 
			}
		}
		
		protected void ShowHourglass()
		{
			this.UseWaitCursor = true;
			this.Cursor = Cursors.WaitCursor; 
		}
		
		protected void HideHourglass()
		{
			this.Cursor = Cursors.Default;
			this.UseWaitCursor = false;
		}
		#endregion
		#region Event Handlers
		void UILocalSetupDlg_ButtonAccept(object sender, System.EventArgs e)
		{
			this.ShowHourglass();
			this.RefreshFromUserInterface();
			this.m_bSelectedAccept = true;
			this.Close();
		}


		void UILocalSetupDlg_ButtonAddGroup(object sender, System.EventArgs e)
		{
			unsafe
			{
				int _nGroupIndex; 
				
				// The group count is the index just past the last group, so with 3 groups the
				// dialog opens for index 3, a new entry.
				_nGroupIndex = Module1.ConfigClientGetGroupCount ( this.m_pConfigTemp); 
				
				this.OpenGroupDialog (_nGroupIndex);
			}
		}


		void UILocalSetupDlg_ButtonCancel(object sender, System.EventArgs e)
		{
			this.ShowHourglass();
			this.m_bSelectedAccept = false;
			this.Close();
		}

		void UILocalSetupDlg_ButtonDeleteGroup(object sender, GarneNix.SimpleEventArgs e)
		{
			unsafe
			{
				int _nGroupIndex; 
				bool _bAccept; 
				
				_nGroupIndex = (int) e.nParam1; 
				
				// Only if the user accepts is the group removed, first from the configuration and
				// then from the control, using the same index for both.
				_bAccept = this.UILocalSetupDlg.ShowMessageBox (this.m_sMsgDeleteGroup1, this.m_sMsgDeleteGroup2, 1L); 
				if ( _bAccept) 
				{
					Module1.ConfigClientDeleteGroup ( this.m_pConfigTemp, _nGroupIndex); 
					this.UILocalSetupDlg.DeleteGroup (_nGroupIndex); 
				}
			}
		}

		void UILocalSetupDlg_ButtonDeleteServer(object sender, GarneNix.SimpleEventArgs e)
		{
			unsafe
			{
				int _nServerIndex; 
				bool _bAccept; 
				
				_nServerIndex = (int) e.nParam1;
				
				_bAccept = this.UILocalSetupDlg.ShowMessageBox ( this.m_sMsgDeleteServer1, this.m_sMsgDeleteServer2, 1L); 
				if ( _bAccept) 
				{
					// Same order as group deletion, so the configuration and the list stay aligned
					// by index.
					Module1.ConfigClientDeleteServer ( this.m_pConfigTemp, _nServerIndex); 
					this.UILocalSetupDlg.DeleteServer (_nServerIndex);
				}
			}
		}

		void UILocalSetupDlg_ButtonModifyGroup(object sender, GarneNix.SimpleEventArgs e)
		{
			int _nGroupIndex; 
			
			_nGroupIndex = (int) e.nParam1;
			
			this.OpenGroupDialog (_nGroupIndex);
		}

		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{

				try
				{
					if ( null != this.components)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					// Base disposal runs even if disposing the components throws.
					base.Dispose (true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

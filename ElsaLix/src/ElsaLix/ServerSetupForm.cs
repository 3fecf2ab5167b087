/*
 * Edits one server entry, made up of its name, address, local-or-remote flag and port, in a
 * skinned fixed dialog. The caller sets the install path and original values, which are kept as
 * managed fields. On load the form stretches the control, loads the caption and fills the control
 * from those fields. Accept reads the control back into the fields and sets the accepted flag.
 * Cancel closes without reading anything, so GetModifiedConfig then returns the original values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace ElsaLix
{
	public class ServerSetupForm : System.Windows.Forms.Form
	{
		#region data members
		private ClientInterface.ServerSetupDlg UIServerSetupDlg;
		private System.ComponentModel.IContainer components;
		protected bool m_bSelectedAccept; 
		protected string m_sInstalledPath; 
		protected string m_sServerName; 
		protected string m_sAddress; 
		protected bool m_bLocalOrRemote; 
		/// <summary>
		/// Defaults to 9393 until SetOriginalConfig supplies a value.
		/// </summary>
		protected int m_nPort;
		#endregion
        #region Construction/destructions

        public ServerSetupForm()
		{
			bool _bFullConstruction = false;
			// If InitializeComponent throws, the finally block disposes the base form before the
			// exception leaves the constructor.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.m_bSelectedAccept = false;
				this.m_sInstalledPath = "";
				this.m_sServerName = "";
				this.m_sAddress = "";
				this.m_bLocalOrRemote = false;
		        this.m_nPort = (int)(9393);
				_bFullConstruction = true;
			}
			finally
			{
				if ( !_bFullConstruction)
				{
				    base.Dispose(true); 
				}
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if( components != null )
						components.Dispose();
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
		#endregion
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupForm));
			this.UIServerSetupDlg = new ClientInterface.ServerSetupDlg();
			this.SuspendLayout();
			// 
			// UIServerSetupDlg
			// 
			this.UIServerSetupDlg.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.UIServerSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UIServerSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UIServerSetupDlg.Name = "UIServerSetupDlg";
			this.UIServerSetupDlg.Size = new System.Drawing.Size(304, 261);
			this.UIServerSetupDlg.TabIndex = 0;
			this.UIServerSetupDlg.ButtonAccept += new System.EventHandler(this.UIServerSetupDlg_ButtonAccept);
			this.UIServerSetupDlg.ButtonCancel += new System.EventHandler(this.UIServerSetupDlg_ButtonCancel);
			// 
			// ServerSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ClientSize = new System.Drawing.Size(309, 261);
			this.Controls.Add(this.UIServerSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ServerSetupForm";
			this.Load += new System.EventHandler(this.ServerSetupForm_Load);
			this.ResumeLayout(false);
		}
        #region Interface

        [return:MarshalAs(UnmanagedType.U1)]
		public bool bSelectedAccept ()
		{
			bool bRtn; 
			
			bRtn = this.m_bSelectedAccept;
			return bRtn;
		}
		
		unsafe public void SetInstalledPath (sbyte* pPath)
		{
			this.m_sInstalledPath = new string (pPath );
		}

		/// <summary>
		/// The native strings become managed strings here, so the caller's buffers need not outlive
		/// this call.
		/// </summary>
		unsafe public void SetOriginalConfig (sbyte* pServerName, sbyte* pAddress, [MarshalAs(UnmanagedType.U1)] bool bLocalOrRemote, int nPort)
		{
			this.m_sServerName = new string ( pServerName );
			this.m_sAddress = new string ( pAddress ); 
			this.m_bLocalOrRemote = bLocalOrRemote;
			this.m_nPort = nPort; 
		}

		unsafe public void GetModifiedConfig (sbyte* pServerName, int nServerNameDim, sbyte* pAddress, int nAddressDim, bool* bLocalOrRemote, int* nPort)
		{
			// Each Dim argument is the size of its destination buffer, bounding the copy of the
			// stored string.
			Module1.CopyAnsiString (pServerName, (uint) nServerNameDim, this.m_sServerName); 
			Module1.CopyAnsiString (pAddress, (uint) nAddressDim, this.m_sAddress); 
		    *bLocalOrRemote = this.m_bLocalOrRemote;
			*nPort = this.m_nPort; 
		}
#endregion
		#region eventhandlers
		private void ServerSetupForm_Load(object sender, System.EventArgs e)
		{
			this.UIServerSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UIServerSetupDlg.Size = new System.Drawing.Size(this.Width, this.Height);
			// The caption loads before the control is filled; the flag is reset so closing the
			// window any other way reports not accepted.
			this.LoadOemSkin();
			this.m_bSelectedAccept = false;
			this.FillUserInterface();
		}
		#endregion
		#region localmethods
		protected void LoadOemSkin ()
		{
			string _sPath;
			string _sCaption = null; 
			
			// Uses the same Captions folder and ClientSetup.ini as the local setup dialog, under
			// its own title key.
			_sPath = this.m_sInstalledPath + "\\Captions";
			
			// Load the strings from the skin
			Module1.ReadCaptionString (ref _sCaption, "LABELS", "LB_SERVER_WINDOW_TITLE", "Server Setup", _sPath, "ClientSetup.ini"); 
			this.Text = _sCaption; 
			
			this.UIServerSetupDlg.LoadOemSkin ( this.m_sInstalledPath);
		}
		
		protected void RefreshFromUserInterface ()
		{
			{
				this.m_sServerName = this.UIServerSetupDlg.GetServerName(); 
				this.m_sAddress = this.UIServerSetupDlg.GetAddress(); 
				this.m_bLocalOrRemote = this.UIServerSetupDlg.GetLocalOrRemote(); 
				// The port from the control is narrowed to int here and widened to long again in
				// FillUserInterface.
				this.m_nPort = (int) this.UIServerSetupDlg.GetServerPort();
			}
		}
		
		protected void FillUserInterface()
		{
			{
				this.UIServerSetupDlg.SetServerName (this.m_sServerName);
				this.UIServerSetupDlg.SetAddress (this.m_sAddress); 
				this.UIServerSetupDlg.SetLocalOrRemote (this.m_bLocalOrRemote);
				this.UIServerSetupDlg.SetServerPort( (long)this.m_nPort); 
			}
		}

		protected void ShowHourglass()
		{
			this.UseWaitCursor = true;
			this.Cursor = Cursors.WaitCursor;
		}
		#endregion
		#region eventhandlers
		private void UIServerSetupDlg_ButtonAccept(object sender, System.EventArgs e)
		{
			this.ShowHourglass();
			this.RefreshFromUserInterface();
			// The fields were refreshed just above, so the flag is only set after they hold the
			// edited values.
			this.m_bSelectedAccept = true;
			this.Close();
		}

		private void UIServerSetupDlg_ButtonCancel(object sender, System.EventArgs e)
		{
			this.ShowHourglass();
			// The fields keep the values SetOriginalConfig gave them.
			this.m_bSelectedAccept = false;
			this.Close();
		}
		#endregion
	}
}

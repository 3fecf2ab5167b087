/*
 * A user control that stacks a header beam, a push-mode System button and a camera selector strip,
 * and sizes the strip to fill the header's under-beam width to the right of the button. A camera
 * click in the strip un-pushes the System button and raises ButtonCamera; a System click calls
 * SelectCamera(-1) on the strip and raises ButtonSystem. Layout and the camera count are held back
 * until Load has run, so setters used earlier only store values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for ConfigCameraSelector.
	/// </summary>
	public class ConfigCameraSelector : System.Windows.Forms.UserControl
	{
		private bool m_bSystemButtonVisible = false;
		/// <summary>
		/// Set only in the Load handler. Until then ResizeInternal returns at once and CameraCount
		/// only stores its value.
		/// </summary>
		private bool m_bLoaded = false;

		private GalraRo.CameraSelector cameraSelector1;
		private DialogInterface.HeaderBeam headerBeam1;
		private GalraRo.VstButtonV02 btnSystem;
		/// <summary>
		/// Kept here until Load, which passes it to the selector. Defaults to 16.
		/// </summary>
		private int m_nCameraCount = 16;
	    
		public event GarneNix.SimpleEventHandler ButtonCamera;
		protected virtual void OnButtonCamera (GarneNix.SimpleEventArgs e) 
		{	if(ButtonCamera != null)
				this.ButtonCamera(this,e);
		}

		public event GarneNix.ButtonEventHandler ButtonSystem;
		protected virtual void OnButtonSystem (GarneNix.ButtonEventArgs e) 
		{	if(ButtonSystem != null)
				this.ButtonSystem (this,e);
		}
	    
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ConfigCameraSelector()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void ConfigCameraSelector_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;
			cameraSelector1.SelectCameraCount (m_nCameraCount);
			ResizeInternal();
		}
		
		private void ConfigCameraSelector_Resize(object sender, System.EventArgs e)
		{
			ResizeInternal();
		}

		/// <summary>
		/// Example: the under-beam width is 600 and the button sits at Left 15 with Width 87. When
		/// the button is visible, the selector gets Left 103 and Width 600 - 108 = 492. When it is
		/// hidden, the selector gets Left 15 and Width 580.
		/// </summary>
		private void ResizeInternal()
		{
			if (! m_bLoaded)
				return;

			headerBeam1.Width = Width;
			btnSystem.Visible = m_bSystemButtonVisible;
			int nWidth = headerBeam1.GetUnderbeamWidth();


			if (m_bSystemButtonVisible)
			{	cameraSelector1.Left = btnSystem.Left + btnSystem.Width + 1;
			}
			else
			{	cameraSelector1.Left = btnSystem.Left;
			}

            // Keeps a 5-pixel gap on the right. The clamp keeps the width at 1 or more when the
            // header is narrower than the selector's left edge.
            nWidth -= cameraSelector1.Left + 5;
			if (nWidth < 1)
				nWidth = 1;

			cameraSelector1.Width = nWidth;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cameraSelector1 = new GalraRo.CameraSelector();
			this.btnSystem = new GalraRo.VstButtonV02();
			this.headerBeam1 = new DialogInterface.HeaderBeam();
			this.SuspendLayout();
			// 
			// cameraSelector1
			// 
			this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cameraSelector1.Location = new System.Drawing.Point(15, 52);
			this.cameraSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cameraSelector1.Name = "cameraSelector1";
			this.cameraSelector1.Size = new System.Drawing.Size(466, 39);
			this.cameraSelector1.TabIndex = 1;
			this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
			// 
			// btnSystem
			// 
			this.btnSystem.CustomInt1 = 0;
			this.btnSystem.CustomInt2 = 0;
			this.btnSystem.CustomInt3 = 0;
			this.btnSystem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSystem.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnSystem.Location = new System.Drawing.Point(15, 52);
			this.btnSystem.Margin = new System.Windows.Forms.Padding(2);
			this.btnSystem.Name = "btnSystem";
			this.btnSystem.PushMode = true;
			this.btnSystem.Size = new System.Drawing.Size(87, 34);
			this.btnSystem.TabIndex = 0;
			this.btnSystem.Tag = "BTN_SYSTEM";
			this.btnSystem.Text = "System";
			this.btnSystem.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnSystem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.btnSystem.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.btnSystem_ButtonClick);
			// 
			// headerBeam1
			// 
			this.headerBeam1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerBeam1.Location = new System.Drawing.Point(0, 0);
			this.headerBeam1.Name = "headerBeam1";
			this.headerBeam1.Size = new System.Drawing.Size(621, 104);
			this.headerBeam1.TabIndex = 1;
			this.headerBeam1.TabStop = false;
			this.headerBeam1.Text = "headerBeam1";
			this.headerBeam1.TitleVisible = true;
			this.headerBeam1.VideoVisible = true;
			// 
			// ConfigCameraSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.btnSystem);
			this.Controls.Add(this.cameraSelector1);
			this.Controls.Add(this.headerBeam1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ConfigCameraSelector";
			this.Size = new System.Drawing.Size(624, 201);
			this.Load += new System.EventHandler(this.ConfigCameraSelector_Load);
			this.Resize += new System.EventHandler(this.ConfigCameraSelector_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		
		public bool TitleVisible
		{
			get {	return (headerBeam1.TitleVisible);}
			set {	headerBeam1.TitleVisible = value;}
		}


		public bool VideoVisible
		{
			get {	return (headerBeam1.VideoVisible);}
			set 
			{	
				headerBeam1.VideoVisible = value;
				// Layout is re-run so the selector width is read again from the header's
				// under-beam width.
				ResizeInternal();
			}
		}

		public bool SystemButtonVisible
		{
			get {	return (m_bSystemButtonVisible);}
			set
			{
				m_bSystemButtonVisible = value;
				ResizeInternal();
			}
		}

		[Browsable(true),
		DesignerSerializationVisibility (DesignerSerializationVisibility.Visible),
		Category("Values"),
		Description("The text associated with the control")]
		public override string Text
		{
			get {	return (headerBeam1.Text);}
			set {	headerBeam1.Text = value;}
		}

		private void cameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			// Un-pushes the System button so it does not stay pushed after a camera is chosen.
			btnSystem.Pushed = false;
			OnButtonCamera (e);
		}

		private void btnSystem_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Passes -1, the same value SelectSystem uses, to the selector before subscribers are
			// notified.
			cameraSelector1.SelectCamera (-1);
			OnButtonSystem (e);
		}
		
		public void LockCamera (int nIndex, bool bLocked)
		{
			cameraSelector1.LockCamera (nIndex, bLocked);
		}

		public void EnableCamera (int nIndex, bool bEnable)
		{
			cameraSelector1.EnableCamera (nIndex, bEnable);
		}

		public void SetCameraType (int nIndex, int nType)
		{
			cameraSelector1.SetCameraType (nIndex, nType);
		}


		public int CameraCount
		{
			set 
			{	
				m_nCameraCount = value;
				// Before Load the value is only stored, because the Load handler applies it.
				if (m_bLoaded)
					cameraSelector1.SelectCameraCount (m_nCameraCount);
			}
			get {	return (m_nCameraCount);}
		}

		public void SelectCamera (int nIndex)
		{
			cameraSelector1.SelectCamera(nIndex);
			btnSystem.Pushed = false;
		}
		
		/// <summary>
		/// Sets the same state as a System click but raises no event.
		/// </summary>
		public void SelectSystem()
		{	
			cameraSelector1.SelectCamera(-1);
			btnSystem.Pushed = true;
		}

		public int GetSelectedCamera()
		{	return (cameraSelector1.GetSelectedCamera());}

		/// <summary>
		/// The System selection is read from the button's pushed state. No separate flag is kept.
		/// </summary>
		public bool IsSystemButtonSelected()
		{	return (btnSystem.Pushed);}

		public System.IntPtr GetVideoWnd()
		{	return(headerBeam1.GetVideoWnd());}

		public string SystemLabel
		{
			get {	return (btnSystem.Text);}
			set {	btnSystem.Text = value;}
		}
	}
}

using System;
using System.Resources;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ClientInterface
{
	public class MainPanel : System.Windows.Forms.UserControl
	{
		/////////////////////////////////////////////////////////////////
		// Object
		/////////////////////////////////////////////////////////////////

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbStatus;
		private GalraRo.StatusWndDecoration statusWndDecoration1;
		private System.Windows.Forms.Label lbAction;
		private GalraRo.VstButtonV02 BtnSectionLogin;
		private GalraRo.VstButtonV02 BtnSectionBullseye;
		private GalraRo.VstButtonV02 BtnSectionPtz;
		private GalraRo.VstButtonV02 BtnSectionAlarm;
		private GalraRo.VstButtonV02 BtnSectionSettings;
		private MainPanelConnect PanelConnect;
		private MainPanelSettings PanelSettings;
		private MainPanelPtz PanelPtz;
		private MainPanelAlarm PanelAlarm;
		private System.Windows.Forms.Label lbStatus2;
		private System.Windows.Forms.Label lbAction2;

		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		/////////////////////////////////////////////////////////////////
		// Constructor / destructor
		/////////////////////////////////////////////////////////////////

		public MainPanel()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
			this.lbStatus = new System.Windows.Forms.Label();
			this.statusWndDecoration1 = new GalraRo.StatusWndDecoration();
			this.lbAction = new System.Windows.Forms.Label();
			this.BtnSectionLogin = new GalraRo.VstButtonV02();
			this.BtnSectionBullseye = new GalraRo.VstButtonV02();
			this.BtnSectionPtz = new GalraRo.VstButtonV02();
			this.BtnSectionAlarm = new GalraRo.VstButtonV02();
			this.BtnSectionSettings = new GalraRo.VstButtonV02();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.PanelAlarm = new ClientInterface.MainPanelAlarm();
			this.PanelPtz = new ClientInterface.MainPanelPtz();
			this.PanelSettings = new ClientInterface.MainPanelSettings();
			this.PanelConnect = new ClientInterface.MainPanelConnect();
			this.lbStatus2 = new System.Windows.Forms.Label();
			this.lbAction2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lbStatus
			// 
			this.lbStatus.BackColor = System.Drawing.Color.Black;
			this.lbStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.lbStatus.Location = new System.Drawing.Point(19, 125);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(59, 19);
			this.lbStatus.TabIndex = 39;
			this.lbStatus.Tag = "LB_STATUS";
			this.lbStatus.Text = "Status:";
			// 
			// statusWndDecoration1
			// 
			this.statusWndDecoration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.statusWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusWndDecoration1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.statusWndDecoration1.Location = new System.Drawing.Point(1, 104);
			this.statusWndDecoration1.Name = "statusWndDecoration1";
			this.statusWndDecoration1.Size = new System.Drawing.Size(200, 100);
			this.statusWndDecoration1.TabIndex = 38;
			this.statusWndDecoration1.TabStop = false;
			// 
			// lbAction
			// 
			this.lbAction.BackColor = System.Drawing.Color.Black;
			this.lbAction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbAction.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.lbAction.Location = new System.Drawing.Point(19, 157);
			this.lbAction.Name = "lbAction";
			this.lbAction.Size = new System.Drawing.Size(59, 19);
			this.lbAction.TabIndex = 41;
			this.lbAction.Tag = "LB_ACTION";
			this.lbAction.Text = "Action:";
			// 
			// BtnSectionLogin
			// 
			this.BtnSectionLogin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnSectionLogin.CustomInt1 = 0;
			this.BtnSectionLogin.CustomInt2 = 0;
			this.BtnSectionLogin.CustomInt3 = 0;
			this.BtnSectionLogin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnSectionLogin.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnSectionLogin.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionLogin.Icon")));
			this.BtnSectionLogin.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionLogin.IconDisabled")));
			this.BtnSectionLogin.Location = new System.Drawing.Point(0, 210);
			this.BtnSectionLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSectionLogin.Name = "BtnSectionLogin";
			this.BtnSectionLogin.PushMode = true;
			this.BtnSectionLogin.Size = new System.Drawing.Size(41, 36);
			this.BtnSectionLogin.TabIndex = 0;
			this.BtnSectionLogin.Text = "Log";
			this.BtnSectionLogin.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSectionLogin.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSectionLogin_ButtonClick);
			// 
			// BtnSectionBullseye
			// 
			this.BtnSectionBullseye.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnSectionBullseye.CustomInt1 = 0;
			this.BtnSectionBullseye.CustomInt2 = 0;
			this.BtnSectionBullseye.CustomInt3 = 0;
			this.BtnSectionBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnSectionBullseye.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnSectionBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionBullseye.Icon")));
			this.BtnSectionBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionBullseye.IconDisabled")));
			this.BtnSectionBullseye.Location = new System.Drawing.Point(41, 210);
			this.BtnSectionBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSectionBullseye.Name = "BtnSectionBullseye";
			this.BtnSectionBullseye.PushMode = true;
			this.BtnSectionBullseye.Size = new System.Drawing.Size(41, 36);
			this.BtnSectionBullseye.TabIndex = 1;
			this.BtnSectionBullseye.Text = "Log";
			this.BtnSectionBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSectionBullseye.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSectionBullseye_ButtonClick);
			// 
			// BtnSectionPtz
			// 
			this.BtnSectionPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnSectionPtz.CustomInt1 = 0;
			this.BtnSectionPtz.CustomInt2 = 0;
			this.BtnSectionPtz.CustomInt3 = 0;
			this.BtnSectionPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnSectionPtz.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnSectionPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionPtz.Icon")));
			this.BtnSectionPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionPtz.IconDisabled")));
			this.BtnSectionPtz.Location = new System.Drawing.Point(82, 210);
			this.BtnSectionPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSectionPtz.Name = "BtnSectionPtz";
			this.BtnSectionPtz.PushMode = true;
			this.BtnSectionPtz.Size = new System.Drawing.Size(41, 36);
			this.BtnSectionPtz.TabIndex = 2;
			this.BtnSectionPtz.Text = "Log";
			this.BtnSectionPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSectionPtz.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSectionPtz_ButtonClick);
			// 
			// BtnSectionAlarm
			// 
			this.BtnSectionAlarm.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnSectionAlarm.CustomInt1 = 0;
			this.BtnSectionAlarm.CustomInt2 = 0;
			this.BtnSectionAlarm.CustomInt3 = 0;
			this.BtnSectionAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnSectionAlarm.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnSectionAlarm.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionAlarm.Icon")));
			this.BtnSectionAlarm.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionAlarm.IconDisabled")));
			this.BtnSectionAlarm.Location = new System.Drawing.Point(123, 210);
			this.BtnSectionAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSectionAlarm.Name = "BtnSectionAlarm";
			this.BtnSectionAlarm.PushMode = true;
			this.BtnSectionAlarm.Size = new System.Drawing.Size(41, 36);
			this.BtnSectionAlarm.TabIndex = 3;
			this.BtnSectionAlarm.Text = "Log";
			this.BtnSectionAlarm.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSectionAlarm.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSectionAlarm_ButtonClick);
			// 
			// BtnSectionSettings
			// 
			this.BtnSectionSettings.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnSectionSettings.CustomInt1 = 0;
			this.BtnSectionSettings.CustomInt2 = 0;
			this.BtnSectionSettings.CustomInt3 = 0;
			this.BtnSectionSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnSectionSettings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnSectionSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionSettings.Icon")));
			this.BtnSectionSettings.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionSettings.IconDisabled")));
			this.BtnSectionSettings.Location = new System.Drawing.Point(164, 210);
			this.BtnSectionSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSectionSettings.Name = "BtnSectionSettings";
			this.BtnSectionSettings.PushMode = true;
			this.BtnSectionSettings.Size = new System.Drawing.Size(41, 36);
			this.BtnSectionSettings.TabIndex = 4;
			this.BtnSectionSettings.Text = "Log";
			this.BtnSectionSettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSectionSettings.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSectionSettings_ButtonClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ClientInterface.Properties.Resources.MainLogo;
			this.pictureBox1.Location = new System.Drawing.Point(1, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(200, 100);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// PanelAlarm
			// 
			this.PanelAlarm.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.PanelAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelAlarm.InputCount = 6;
			this.PanelAlarm.Location = new System.Drawing.Point(671, 210);
			this.PanelAlarm.Name = "PanelAlarm";
			this.PanelAlarm.OutputCount = 16;
			this.PanelAlarm.Size = new System.Drawing.Size(212, 324);
			this.PanelAlarm.TabIndex = 53;
			this.PanelAlarm.TabStop = false;
			this.PanelAlarm.Visible = false;
			this.PanelAlarm.AlarmOutputButtonClick += this.PanelAlarm_AlarmOutputButtonClick;
			// 
			// PanelPtz
			// 
			this.PanelPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.PanelPtz.CameraListVisible = false;
			this.PanelPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelPtz.Location = new System.Drawing.Point(463, 210);
			this.PanelPtz.ManualButtonEnabled = true;
			this.PanelPtz.ManualButtonPushed = false;
			this.PanelPtz.Name = "PanelPtz";
			this.PanelPtz.PresetListEnabled = true;
			this.PanelPtz.PtzBullseyeMode = false;
			this.PanelPtz.SelectedCamera = -1;
			this.PanelPtz.SelectedPreset = -1;
			this.PanelPtz.Size = new System.Drawing.Size(212, 304);
			this.PanelPtz.TabIndex = 6;
			this.PanelPtz.Visible = false;
			this.PanelPtz.ZoomLevel = 50;
			this.PanelPtz.ComboCameraChanged += this.PanelPtz_ComboCameraChanged;
			this.PanelPtz.ButtonCallPreset += this.PanelPtz_ButtonCallPreset;
			this.PanelPtz.PtzAbsolutePositionning += this.PanelPtz_PtzAbsolutePositionning;
			this.PanelPtz.PtzStop += new System.EventHandler(this.PanelPtz_PtzStop);
			this.PanelPtz.ButtonManual += this.PanelPtz_ButtonManual;
			this.PanelPtz.ZoomSliderChanged += this.PanelPtz_ZoomSliderChanged;
			this.PanelPtz.PtzStart += this.PanelPtz_PtzStart;
			// 
			// PanelSettings
			// 
			this.PanelSettings.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.PanelSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelSettings.Location = new System.Drawing.Point(242, 210);
			this.PanelSettings.Name = "PanelSettings";
			this.PanelSettings.Size = new System.Drawing.Size(215, 277);
			this.PanelSettings.TabIndex = 7;
			this.PanelSettings.Visible = false;
			this.PanelSettings.ButtonConfig += this.PanelSettings_ButtonConfig;
			// 
			// PanelConnect
			// 
			this.PanelConnect.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.PanelConnect.CmdLineMode = false;
			this.PanelConnect.CmdLineServerName = "Server1";
			this.PanelConnect.Connected = false;
			this.PanelConnect.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelConnect.Location = new System.Drawing.Point(0, 252);
			this.PanelConnect.Name = "PanelConnect";
			this.PanelConnect.Password = "";
			this.PanelConnect.RememberMeChecked = false;
			this.PanelConnect.RememberMeVisible = true;
			this.PanelConnect.RemoteMode = true;
			this.PanelConnect.SelectedServer = -1;
			this.PanelConnect.Size = new System.Drawing.Size(217, 235);
			this.PanelConnect.TabIndex = 5;
			this.PanelConnect.Username = "";
			this.PanelConnect.ButtonClientSetup += new System.EventHandler(this.PanelConnect_ButtonClientSetup);
			this.PanelConnect.ComboServerChanged += new GarneNix.SimpleEventHandler(this.PanelConnect_ComboServerChanged);
			this.PanelConnect.ButtonPlayback += new System.EventHandler(this.PanelConnect_ButtonPlayback);
			this.PanelConnect.ButtonLogin += new GarneNix.SimpleEventHandler(this.PanelConnect_ButtonLogin);
			this.PanelConnect.CheckRememberMe += new GarneNix.SimpleEventHandler(this.PanelConnect_CheckRememberMe);
			this.PanelConnect.ButtonLogoff += new System.EventHandler(this.PanelConnect_ButtonLogoff);
			// 
			// lbStatus2
			// 
			this.lbStatus2.BackColor = System.Drawing.Color.Black;
			this.lbStatus2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbStatus2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.lbStatus2.Location = new System.Drawing.Point(75, 125);
			this.lbStatus2.Name = "lbStatus2";
			this.lbStatus2.Size = new System.Drawing.Size(114, 34);
			this.lbStatus2.TabIndex = 54;
			this.lbStatus2.Text = "...";
			// 
			// lbAction2
			// 
			this.lbAction2.BackColor = System.Drawing.Color.Black;
			this.lbAction2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbAction2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.lbAction2.Location = new System.Drawing.Point(75, 157);
			this.lbAction2.Name = "lbAction2";
			this.lbAction2.Size = new System.Drawing.Size(114, 34);
			this.lbAction2.TabIndex = 55;
			this.lbAction2.Text = "...";
			// 
			// MainPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.lbAction2);
			this.Controls.Add(this.lbStatus2);
			this.Controls.Add(this.PanelAlarm);
			this.Controls.Add(this.PanelPtz);
			this.Controls.Add(this.PanelSettings);
			this.Controls.Add(this.PanelConnect);
			this.Controls.Add(this.BtnSectionSettings);
			this.Controls.Add(this.BtnSectionAlarm);
			this.Controls.Add(this.BtnSectionPtz);
			this.Controls.Add(this.BtnSectionBullseye);
			this.Controls.Add(this.BtnSectionLogin);
			this.Controls.Add(this.lbAction);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.statusWndDecoration1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MainPanel";
			this.Size = new System.Drawing.Size(883, 571);
			this.Load += new System.EventHandler(this.MainPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		public string Status
		{
			get { return this.lbStatus2.Text; }
			set { this.lbStatus2.Text = value; }
		}

		public string Action
		{
			get { return this.lbAction2.Text; }
			set { this.lbAction2.Text = value; }
		}

		private void MainPanel_Load( object sender, System.EventArgs e )
		{
			// Positioning
			this.PanelSettings.Location = this.PanelConnect.Location;
			this.PanelPtz.Location = this.PanelConnect.Location;
			this.PanelAlarm.Location = this.PanelConnect.Location;

			// Pushing default section
			this.PushSectionButton( 0 );
		}

		////////////////////////////////////////////////////////////////////////
		// Button sections: Login, Settings, PTZ, AlarmOutput, Bullseye
		////////////////////////////////////////////////////////////////////////

		private void PushSectionButton( int nButtonIdx )
		{
			this.BtnSectionLogin.Pushed	= (nButtonIdx == 0);
			this.BtnSectionBullseye.Pushed	= (nButtonIdx == 1);
			this.BtnSectionPtz.Pushed		= (nButtonIdx == 2);
			this.BtnSectionAlarm.Pushed	= (nButtonIdx == 3);
			this.BtnSectionSettings.Pushed	= (nButtonIdx == 4);

			// Sections affecration
			this.PanelConnect.Visible	= (nButtonIdx == 0);
			// sections ptz & bullseye share the same panel
			this.PanelPtz.Visible		= (nButtonIdx == 1)   || (nButtonIdx == 2);
			this.PanelPtz.PtzBullseyeMode	= (nButtonIdx == 1);
			this.PanelAlarm.Visible		= (nButtonIdx == 3);
			this.PanelSettings.Visible	= (nButtonIdx == 4);
		}

		private GalraRo.VstButtonV02 GetPushedSectionButton()
		{
			if ( this.BtnSectionLogin.Pushed )
				return this.BtnSectionLogin;
			if ( this.BtnSectionBullseye.Pushed )
				return this.BtnSectionBullseye;
			if ( this.BtnSectionPtz.Pushed )
				return this.BtnSectionPtz;
			if ( this.BtnSectionAlarm.Pushed )
				return this.BtnSectionAlarm;
			if ( this.BtnSectionSettings.Pushed )
				return this.BtnSectionSettings;
			return null;
		}

		public void EnableSectionButton( int nButtonIdx, bool bEnable )
		{
			// back local property
			if ( nButtonIdx == 0 )
				this.BtnSectionLogin.Enabled = bEnable;
			if ( nButtonIdx == 1 )
				this.BtnSectionBullseye.Enabled = bEnable;
			if ( nButtonIdx == 2 )
				this.BtnSectionPtz.Enabled = bEnable;
			if ( nButtonIdx == 3 )
				this.BtnSectionAlarm.Enabled = bEnable;
			if ( nButtonIdx == 4 )
				this.BtnSectionSettings.Enabled = bEnable;

			// un-push if the pushed button is disabled
			GalraRo.VstButtonV02 oPushedButton = this.GetPushedSectionButton();
			bool bValidPushedButton = true;
			if ( oPushedButton == null )
				bValidPushedButton = false;
			else if ( !oPushedButton.Enabled )
				bValidPushedButton = false;
			if ( !bValidPushedButton )
				PushSectionButton( 0 );
		}

		private void BtnSectionLogin_ButtonClick( object sender, GarneNix.ButtonEventArgs e )
		{
			this.PushSectionButton( 0 );
		}

		private void BtnSectionBullseye_ButtonClick( object sender, GarneNix.ButtonEventArgs e )
		{
			this.PushSectionButton( 1 );
		}

		private void BtnSectionPtz_ButtonClick( object sender, GarneNix.ButtonEventArgs e )
		{
			this.PushSectionButton( 2 );
		}

		private void BtnSectionAlarm_ButtonClick( object sender, GarneNix.ButtonEventArgs e )
		{
			this.PushSectionButton( 3 );
		}

		private void BtnSectionSettings_ButtonClick( object sender, GarneNix.ButtonEventArgs e )
		{
			this.PushSectionButton( 4 );
		}

		////////////////////////////////////////////////////////////////////////
		// Section 1: Connect panel
		////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// User clicked on 'client setup' button
		/// </summary>
		public event System.EventHandler ButtonClientSetup;
		protected virtual void OnButtonClientSetup( System.EventArgs e )
		{
			if ( this.ButtonClientSetup != null )
				this.ButtonClientSetup( this, e );
		}
		private void PanelConnect_ButtonClientSetup( object sender, System.EventArgs e )
		{
			this.OnButtonClientSetup( e );
		}

		/// <summary>
		/// User clicked on login
		/// </summary>
		public event GarneNix.SimpleEventHandler ButtonLogin;
		protected virtual void OnButtonLogin( GarneNix.SimpleEventArgs e )
		{
			if ( this.ButtonLogin != null )
				this.ButtonLogin( this, e );
		}
		private void PanelConnect_ButtonLogin( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnButtonLogin( e );
		}

		/// <summary>
		/// User clicked on logoff
		/// </summary>
		public event System.EventHandler ButtonLogoff;
		protected virtual void OnButtonLogoff( System.EventArgs e )
		{
			if ( this.ButtonLogoff != null )
				this.ButtonLogoff( this, e );
		}
		private void PanelConnect_ButtonLogoff( object sender, System.EventArgs e )
		{
			this.OnButtonLogoff( e );
		}

		/// <summary>
		/// User clicked on remember me checkbox
		/// </summary>
		public event GarneNix.SimpleEventHandler CheckRememberMe;
		protected virtual void OnCheckRememberMe( GarneNix.SimpleEventArgs e )
		{
			if ( this.CheckRememberMe != null )
				this.CheckRememberMe( this, e );
		}
		private void PanelConnect_CheckRememberMe( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnCheckRememberMe( e );
		}

		/// <summary>
		/// Visibility of the remember me checkbox
		/// </summary>
		public bool RememberMeVisible
		{
			get { return this.PanelConnect.RememberMeVisible; }
			set { this.PanelConnect.RememberMeVisible = value; }
		}

		/// <summary>
		/// State of the remember me checkbox
		/// </summary>
		public bool RememberMeChecked
		{
			get { return this.PanelConnect.RememberMeChecked; }
			set { this.PanelConnect.RememberMeChecked = value; }
		}

		/// <summary>
		/// Configuration of the connect panel in client standalone mode
		/// </summary>
		public bool RemoteMode
		{
			get { return this.PanelConnect.RemoteMode; }
			set { this.PanelConnect.RemoteMode = value; }
		}

		/// <summary>
		/// Configuration of the connect panel in client command line mode
		/// </summary>
		public bool CmdLineMode
		{
			get { return this.PanelConnect.CmdLineMode; }
			set { this.PanelConnect.CmdLineMode = value;}
		}

		/// <summary>
		/// Configuration of the connect panel in client command line mode
		/// </summary>
		public string CmdLineServerName
		{
			get { return this.PanelConnect.CmdLineServerName; }
			set { this.PanelConnect.CmdLineServerName = value;}
		}

		/// <summary>
		/// Connection state of the connect panel
		/// </summary>
		public bool Connected
		{
			get { return this.PanelConnect.Connected; }
			set { this.PanelConnect.Connected = value;}
		}

		public void LoadOemSkin( string oPath )
		{
			if ( this.m_oIniFile.SetNewPathAndFileName( oPath, "\\Captions\\", "Main.ini" ) )
			{
				// Load captions
				this.m_oIniFile.LoadOemStringsFromTag( this.Controls );

				// Load captions and images from subpanels
				this.PanelConnect.LoadOemSkin( oPath );
				this.PanelPtz.LoadOemSkin( oPath );
				this.PanelAlarm.LoadOemSkin( oPath );
				this.PanelSettings.LoadOemSkin( oPath );

				// Images directory
				string oPathImage1 = oPath;
				if ( oPathImage1.EndsWith( "\\" ) == false )
					oPathImage1 += "\\";
				string oPathImage2 = oPathImage1 + "Images\\";

				// Load images
				this.LoadOemImages( oPathImage2 );
			}
		}

		private void LoadOemImages( string oImagePath )
		{
			// Logo
			string oFile1 = oImagePath + "Logos\\MainLogo.bmp";
			try
			{
				this.pictureBox1.Load( oFile1 );
			}
			catch( System.Exception oEx1 )
			{
				oEx1.ToString();
			}
		}

		/////////////////////////////////////////////////////////////////
		// Section 1: Connect dialog
		/////////////////////////////////////////////////////////////////

		public void ServerListClear()
		{
			this.PanelConnect.ServerListClear();
		}

		public void ServerListAdd( string sServerName, bool bGroup )
		{
			this.PanelConnect.ServerListAdd( sServerName, bGroup );
		}

		public string Username
		{
			get { return this.PanelConnect.Username; }
			set { this.PanelConnect.Username = value; }
		}

		public string Password
		{
			get { return this.PanelConnect.Password; }
			set { this.PanelConnect.Password = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public int SelectedServer
		{
			get { return this.PanelConnect.SelectedServer; }
			set { this.PanelConnect.SelectedServer = value;}
		}

		/////////////////////////////////////////////////////////////////
		// Section 2: Settings
		/////////////////////////////////////////////////////////////////

		/// <summary>
		/// Config button has been clicked
		/// </summary>
		public event GarneNix.SimpleEventHandler ButtonConfig;
		protected virtual void OnButtonConfig( GarneNix.SimpleEventArgs e )
		{
			if ( this.ButtonConfig != null )
				this.ButtonConfig( this, e );
		}
		private void PanelSettings_ButtonConfig( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnButtonConfig( e );
		}

		public void SetVersionMismatchInfo( bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion )
		{
			this.PanelSettings.SetVersionMismatchInfo( bNewerServer, bConfiguratorFound, sClientVersion, sServerVersion );
		}

		public void EnableConfigButton( int nBtnIndex, bool bEnable )
		{
			this.PanelSettings.EnableConfigButton( nBtnIndex, bEnable );
		}

		public void ShowSecretSection( bool bShow )
		{
			this.PanelSettings.ShowSecretSection( bShow );
		}

		/////////////////////////////////////////////////////////////////
		// Section 3: PTZ & Bullseye
		/////////////////////////////////////////////////////////////////

		private void PanelConnect_ComboServerChanged( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnComboServerChanged( e );
		}
		public event GarneNix.SimpleEventHandler ComboServerChanged;
		protected virtual void OnComboServerChanged( GarneNix.SimpleEventArgs e )
		{
			if ( this.ComboServerChanged != null )
				this.ComboServerChanged( this, e );
		}

		private void PanelPtz_PtzAbsolutePositionning( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnPtzAbsolutePositionning( e );
		}
		public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning( GarneNix.SimpleEventArgs e )
		{
			if ( this.PtzAbsolutePositionning != null )
				this.PtzAbsolutePositionning( this, e );
		}

		private void PanelPtz_PtzStart( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnPtzStart( e );
		}
		public event GarneNix.SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart( GarneNix.SimpleEventArgs e )
		{
			if ( this.PtzStart != null )
				this.PtzStart( this, e );
		}

		private void PanelPtz_PtzStop( object sender, System.EventArgs e )
		{
			this.OnPtzStop( e );
		}
		public event System.EventHandler PtzStop;
		protected virtual void OnPtzStop( System.EventArgs e )
		{
			if ( this.PtzStop != null )
				this.PtzStop( this, e );
		}

		private void PanelPtz_ZoomSliderChanged( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnZoomSliderChanged( e );
		}
		public event GarneNix.SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged( GarneNix.SimpleEventArgs e )
		{
			if ( this.ZoomSliderChanged != null )
				this.ZoomSliderChanged( this, e );
		}

		private void PanelPtz_ButtonManual( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnButtonManual( e );
		}
		public event GarneNix.SimpleEventHandler ButtonManual;
		protected virtual void OnButtonManual( GarneNix.SimpleEventArgs e )
		{
			if ( this.ButtonManual != null )
				this.ButtonManual( this, e );
		}

		private void PanelPtz_ButtonCallPreset( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnButtonCallPreset( e );
		}
		public event GarneNix.SimpleEventHandler ButtonCallPreset;
		protected virtual void OnButtonCallPreset( GarneNix.SimpleEventArgs e )
		{
			if ( this.ButtonCallPreset != null )
				this.ButtonCallPreset( this, e );
		}

		private void PanelPtz_ComboCameraChanged( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnComboCameraChanged( e );
		}
		public event GarneNix.SimpleEventHandler ComboCameraChanged;
		protected virtual void OnComboCameraChanged( GarneNix.SimpleEventArgs e )
		{
			if ( this.ComboCameraChanged != null )
				this.ComboCameraChanged( this, e );
		}

		/////////////////////////////////////////////////////////////////
		// Section 4: Alarm Output
		/////////////////////////////////////////////////////////////////

		private void PanelAlarm_AlarmOutputButtonClick( object sender, GarneNix.SimpleEventArgs e )
		{
			this.OnAlarmOutputButtonClick( e );
		}
		public event GarneNix.SimpleEventHandler AlarmOutputButtonClick;
		protected virtual void OnAlarmOutputButtonClick( GarneNix.SimpleEventArgs e )
		{
			if ( this.AlarmOutputButtonClick != null )
				this.AlarmOutputButtonClick( this, e );
		}

		public int AlarmOutputCount
		{
			get { return this.PanelAlarm.OutputCount; }
			set { this.PanelAlarm.OutputCount = value; }
		}

		public int AlarmInputCount
		{
			get { return this.PanelAlarm.InputCount; }
			set { this.PanelAlarm.InputCount = value; }
		}

		public void SetAlarmOutputType( int nIndex, bool bReliability )
		{
			this.PanelAlarm.SetOutputType( nIndex, bReliability );
		}
		public bool GetAlarmOutputType( int nIndex )
		{
			return this.PanelAlarm.GetOutputType( nIndex );
		}

		public void SetAlarmOutputState( int nIndex, bool bState )
		{
			this.PanelAlarm.SetOutputState( nIndex, bState );
		}
		public bool GetAlarmOutputState( int nIndex )
		{
			return this.PanelAlarm.GetOutputState( nIndex );
		}

		public void SetAlarmInputState( int nIndex, bool bState )
		{
			this.PanelAlarm.SetInputState( nIndex, bState );
		}
		public bool GetAlarmInputState( int nIndex )
		{
			return this.PanelAlarm.GetInputState( nIndex );
		}

		public void SetAlarmStates( uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi )
		{
			this.PanelAlarm.SetStates( nOutputLow, nOutputHi, nInputLow, nInputHi );
		}

		public void SetAlarmOutputName( int nIndex, string sName )
		{
			this.PanelAlarm.SetOutputName( nIndex, sName );
		}
		public string GetAlarmOutputName( int nIndex )
		{
			return this.PanelAlarm.GetOutputName( nIndex );
		}

		public void SetAlarmInputName( int nIndex, string sName )
		{
			this.PanelAlarm.SetInputName( nIndex, sName );
		}
		public string GetAlarmInputName( int nIndex )
		{
			return this.PanelAlarm.GetInputName( nIndex );
		}

		public void EnableManualAlarmOutput( bool bEnable )
		{
			this.PanelAlarm.EnableManualAlarmOutput( bEnable );
		}

		/////////////////////////////////////////////////////////////////
		// Section 3: PTZ and Bullseye panel
		/////////////////////////////////////////////////////////////////

		public void PresetListClear()
		{
			this.PanelPtz.PresetListClear();
		}

		public void PresetListAdd( string sPresetName )
		{
			this.PanelPtz.PresetListAdd( sPresetName );
		}

		public int SelectedPreset
		{
			get { return this.PanelPtz.SelectedPreset; }
			set { this.PanelPtz.SelectedPreset = value; }
		}

		public void CameraListClear()
		{
			this.PanelPtz.CameraListClear();
		}

		public void CameraListAdd( string sCameraName )
		{
			this.PanelPtz.CameraListAdd( sCameraName );
		}

		public int SelectedCamera
		{
			get { return this.PanelPtz.SelectedCamera; }
			set { this.PanelPtz.SelectedCamera = value; }
		}

		public int ZoomLevel
		{
			get { return this.PanelPtz.ZoomLevel; }
			set { this.PanelPtz.ZoomLevel = value; }
		}

		public void SetAbsolutePanTilt( int nPan, int nTilt )
		{
			this.PanelPtz.SetAbsolutePanTilt( nPan, nTilt );
		}

		public void SetAbsolutePanTiltZoom( int nPan, int nTilt, int nZoom )
		{
			this.PanelPtz.SetAbsolutePanTiltZoom( nPan, nTilt, nZoom );
		}

		public void EnablePtzControls( bool bEnableRelative, bool bEnableAbsolute )
		{
			this.PanelPtz.EnablePtzControls( bEnableRelative, bEnableAbsolute );
		}

		public bool PresetListEnabled
		{
			get { return this.PanelPtz.PresetListEnabled; }
			set { this.PanelPtz.PresetListEnabled = value; }
		}

		public bool ManualButtonPushed
		{
			get { return this.PanelPtz.ManualButtonPushed; }
			set { this.PanelPtz.ManualButtonPushed = value; }
		}

		public bool ManualButtonEnabled
		{
			get { return this.PanelPtz.ManualButtonEnabled; }
			set { this.PanelPtz.ManualButtonEnabled = value; }
		}

		public bool PtzBullseyeMode
		{
			get { return this.PanelPtz.PtzBullseyeMode; }
			set { this.PanelPtz.PtzBullseyeMode = value; }
		}

		public void EnableButtonPlayback( bool bEnable )
		{
			this.PanelConnect.EnableButtonPlayback( bEnable );
		}

		public void SetInterfaceMode( bool bFullMode )
		{
			this.PanelConnect.ShowButtonPlayback( !bFullMode );
			this.PanelPtz.CameraListVisible = !bFullMode;
		}

		private void PanelConnect_ButtonPlayback( object sender, System.EventArgs e )
		{
			this.OnButtonPlayback( e );
		}
		public event System.EventHandler ButtonPlayback;
		protected virtual void OnButtonPlayback( System.EventArgs e )
		{
			if ( this.ButtonPlayback != null )
				this.ButtonPlayback( this, e );
		}

		public void RemoveAllCfgButtons()
		{
			this.PanelSettings.RemoveAllButtons();
		}

		public void AddCfgButton( string sKeyName, string sDefaultName, int nSection )
		{
			this.PanelSettings.AddButton( sKeyName, sDefaultName, nSection );
		}
	}
}

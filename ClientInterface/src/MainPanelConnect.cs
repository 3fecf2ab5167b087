/*
 * Implements a login panel: the user types a name and password, picks a server from a combo or
 * sees a server name supplied from the command line, and presses Login, Logoff, Setup or Playback.
 * Each press is passed on to the host as an event, and the panel does not connect anything itself.
 * The host drives the panel through Connected, RemoteMode, CmdLineMode, RememberMeVisible and
 * RememberMeChecked. Their setters store a field and, once Load has run, call PositionControls,
 * ApplyConnectionState or ApplyCheckRememberMe, which rebuild visibility, layout, captions and
 * enabled state from the stored fields. LoadOemSkin swaps captions from an ini file, and
 * ServerListClear and ServerListAdd fill the server combo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
	public class MainPanelConnect : System.Windows.Forms.UserControl
	{
		private Label LbServer;
		/// <summary>
		/// Stored before and after Load, and read by PositionControls and ApplyConnectionState.
		/// Load sets it back to true.
		/// </summary>
		private bool m_bRememberMeVisible = true;
		private GalraRo.VstTextBoxV01 tbUsername;
		private GalraRo.VstTextBoxV01 tbPassword;
		private GalraRo.VstButtonV02 BtnLogin;
		private GalraRo.VstButtonV02 BtnSetup;
		private GalraRo.VstCheckBoxV01 checkRememberMe;
		private GalraRo.VstButtonV02 BtnLogoff;
		private Panel panelNamePass;
		private Panel panelButtons;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Backing delegate for the ButtonClientSetup accessors. It stays null until a handler is
		/// added, which is why OnButtonClientSetup checks it.
		/// </summary>
		private System.EventHandler ButtonClientSetupEvent;
		private GalraRo.VstLabelV02 lbPassword;
		private GalraRo.VstLabelV02 lbUsername;
		private GalraRo.VstTextBoxV01 tbFakePassword;
		/// <summary>
		/// These four defaults stay until LoadOemSkin reads replacements. PositionControls uses the
		/// Connect and Disconnect pair when a server row is shown, and the Login and Logoff pair
		/// otherwise.
		/// </summary>
		private string m_sOemButtonConnect = "Connect";
		private string m_sOemButtonDisconnect = "Disconnect";
		private string m_sOemButtonLogin = "Login";
		private string m_sOemButtonLogoff = "Logoff";
		private GalraRo.VstComboBoxV02 cbServer;
		/// <summary>
		/// LoadOemSkin sets this object's path before reading from it.
		/// </summary>
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();
		private System.Windows.Forms.Label lbCmdLineServerName;
		private GalraRo.VstButtonV02 BtnPlayback;
		private System.EventHandler ButtonPlaybackEvent;

		#region Events
		public event System.EventHandler ButtonClientSetup
		{
			add
			{
				ButtonClientSetupEvent += value;
			}
			remove
			{
				ButtonClientSetupEvent -= value;
			}
		}

		protected virtual void OnButtonClientSetup(System.EventArgs e)
		{
			if ((ButtonClientSetupEvent != null))
			{
				ButtonClientSetupEvent(this, e);
			}
		}

		/// <summary>
		/// Raised both by a Login click and by Enter in the password box, each time with the
		/// combo's selected index.
		/// </summary>
		public event GarneNix.SimpleEventHandler ButtonLogin = null;

		protected virtual void OnButtonLogin(GarneNix.SimpleEventArgs e)
		{
			if (ButtonLogin != null) ButtonLogin(this, e);
		}

		private EventHandler ButtonLogoffEvent;

		public event System.EventHandler ButtonLogoff
		{
			add
			{
				ButtonLogoffEvent += value;
			}
			remove
			{
				ButtonLogoffEvent -= value;
			}
		}

		protected virtual void OnButtonLogoff(System.EventArgs e)
		{
			if ((ButtonLogoffEvent != null))
			{
				ButtonLogoffEvent(this, e);
			}
		}

		/// <summary>
		/// Raised from checkRememberMe_CheckedChanged with the box's checked state.
		/// </summary>
		public event GarneNix.SimpleEventHandler CheckRememberMe = null;

		protected virtual void OnCheckRememberMe(GarneNix.SimpleEventArgs e)
		{
			if (CheckRememberMe != null) CheckRememberMe(this, e);
		}

		/// <summary>
		/// The combo's own event args are passed through unchanged.
		/// </summary>
		public event GarneNix.SimpleEventHandler ComboServerChanged = null;

		protected virtual void OnComboServerChanged(GarneNix.SimpleEventArgs e)
		{
			if (ComboServerChanged != null) ComboServerChanged(this, e);
		}

		public event System.EventHandler ButtonPlayback
		{
			add
			{
				ButtonPlaybackEvent += value;
			}
			remove
			{
				ButtonPlaybackEvent -= value;
			}
		}

		protected virtual void OnButtonPlayback(System.EventArgs e)
		{
			if ((this.ButtonPlaybackEvent != null))
			{
				this.ButtonPlaybackEvent(this, e);
			}
		}
		#endregion

		public MainPanelConnect()
		{
			InitializeComponent();
		}

		#region OwrVbNetUserControl

		/// <summary>
		/// Load sets this flag, and no code here clears it. Before that, setters only record
		/// values.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// The next three flags feed PositionControls and ApplyConnectionState, and are applied
		/// whenever those methods run.
		/// </summary>
		private bool m_bRemoteMode = false;
		private bool m_bCmdLineMode = false;
		private bool m_bConnected = false;
		private System.ComponentModel.IContainer components;

		private void MainPanelConnect_Load(object sender, System.EventArgs e)
		{
			// This must be set first. Every setter and Apply method does nothing until it is true,
			// so values set before Load are only stored and get applied here.
			m_bLoaded = true;

			// The fake box sits exactly over the real password box. While connected, it replaces
			// the real box and shows a fixed masked text, so the mask does not follow the real
			// password's length.
			this.tbFakePassword.Location = this.tbPassword.Location;

			// The image list must be attached before entries are added. Index 0 is the server icon
			// and index 1 is the group icon, matching ServerListAdd.
			this.cbServer.ImageList = this.imageList1;

			PositionControls();
			ApplyConnectionState();
			ApplyCheckRememberMe();

			this.BtnLogoff.Visible = this.m_bConnected;

			// This overrides any RemoteMode or RememberMeVisible value set before Load.
			// CmdLineMode is kept.
			this.RemoteMode = true;
			RememberMeVisible = true;
		}

		/// <summary>
		/// The button's args are passed on as plain EventArgs, and the same is done for Logoff and
		/// Playback.
		/// </summary>
		private void BtnSetup_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonClientSetup(e);
		}

		private void BtnLogin_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// This is -1 when no entry is selected, which is the designer's value, so ButtonLogin
			// handlers must accept -1.
			long lServerIndex = this.cbServer.SelectedIndex;

			GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs(lServerIndex,0);
			OnButtonLogin(oEvent);
		}

		private void BtnLogoff_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonLogoff(e);
		}

		/// <summary>
		/// The setter shows the checkbox from the value alone, even while connected, until
		/// ApplyConnectionState next runs and hides it again.
		/// </summary>
		public bool RememberMeVisible
		{
			get
			{
				return m_bRememberMeVisible;
			}
			set
			{
				m_bRememberMeVisible = value;
				if (m_bLoaded)
				{
					checkRememberMe.Visible = value;
					PositionControls();
				}
			}
		}

		/// <summary>
		/// Get and set go straight to the checkbox, so a value set before Load survives and is
		/// applied in Load.
		/// </summary>
		public bool RememberMeChecked
		{
			get
			{
				return checkRememberMe.Checked;
			}
			set
			{
				checkRememberMe.Checked = value;

				if (m_bLoaded)
				{
					ApplyCheckRememberMe();
				}
			}
		}

		private void checkRememberMe_CheckedChanged(object sender, System.EventArgs e)
		{
			bool bIsChecked = checkRememberMe.Checked;

			ApplyCheckRememberMe();

			// The event carries the new checked state, read before the fields are re-enabled or
			// disabled.
			GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs(bIsChecked,false);
			OnCheckRememberMe(oEvent);
		}

		/// <summary>
		/// Called from Load, from the Connected and RememberMeChecked setters, and from the
		/// checkbox's change handler, so the enabled state always follows the latest checked and
		/// connected values.
		/// </summary>
		private void ApplyCheckRememberMe()
		{
			if (!m_bLoaded) return;

			bool bIsChecked = checkRememberMe.Checked;

			// The fields are disabled only when "remember me" is ticked and the panel is
			// disconnected. For example, ticked and disconnected gives disabled; ticked and
			// connected gives enabled but shown in label mode.
			tbUsername.Enabled = !bIsChecked || m_bConnected;
			tbPassword.Enabled = !bIsChecked || m_bConnected;
			lbUsername.Enabled = !bIsChecked || m_bConnected;
			lbPassword.Enabled = !bIsChecked || m_bConnected;
		}

		public bool RemoteMode
		{
			get
			{
				return m_bRemoteMode;
			}
			set
			{
				m_bRemoteMode = value;
				if (m_bLoaded)
				{
					PositionControls();
				}
			}
		}

		public bool CmdLineMode
		{
			get
			{
				return m_bCmdLineMode;
			}
			set
			{
				m_bCmdLineMode = value;
				if (m_bLoaded)
				{
					PositionControls();
				}
			}
		}

		/// <summary>
		/// There is no Load gate here, so the label text changes at once. It is shown only while
		/// CmdLineMode is on.
		/// </summary>
		public string CmdLineServerName
		{
			get
			{
				return this.lbCmdLineServerName.Text;
			}
			set
			{
				this.lbCmdLineServerName.Text = value;
			}
		}

		/// <summary>
		/// The field must be written before the two Apply calls, because both read m_bConnected.
		/// ApplyConnectionState runs first, so label mode and visibility are set before enabling.
		/// </summary>
		public bool Connected
		{
			get
			{
				return m_bConnected;
			}
			set
			{
				m_bConnected = value;
				if (m_bLoaded)
				{
					ApplyConnectionState();
					ApplyCheckRememberMe();
				}
			}
		}

		/// <summary>
		/// Swaps between the editable disconnected look and a read-only connected look. The login
		/// and logoff buttons share one spot, so exactly one of them is visible.
		/// </summary>
		private void ApplyConnectionState()
		{
			if (!m_bLoaded) return;

			this.BtnLogin.Visible = !this.m_bConnected;
			this.BtnLogoff.Visible = this.m_bConnected;

			// While connected, the checkbox is hidden even when RememberMeVisible is true.
			this.checkRememberMe.Visible = m_bRememberMeVisible && !m_bConnected;

			this.tbUsername.LabelMode = m_bConnected;
			this.tbPassword.LabelMode = m_bConnected;
			this.cbServer.LabelMode = m_bConnected;

			this.tbUsername.TabStop = !m_bConnected;
			this.tbPassword.TabStop = !m_bConnected;
			this.cbServer.TabStop = !m_bConnected;

			tbFakePassword.LabelMode = true;
			tbPassword.Visible = !m_bConnected;
			tbFakePassword.Visible = m_bConnected;

			// Focus goes to whichever of the two buttons was just made visible.
			if (m_bConnected)
			{
				this.BtnLogoff.Focus();
			}
			else
			{
				this.BtnLogin.Focus();
			}
		}

		/// <summary>
		/// Example: with RemoteMode and CmdLineMode both true, the server label and the
		/// command-line name are shown, the combo and Setup are hidden, the captions are Connect
		/// and Disconnect, and the name panel sits at 36.
		/// </summary>
		private void PositionControls()
		{
			if (!m_bLoaded) return;

			// Command-line mode wins over remote mode. It shows the given server name in place of
			// the combo and the Setup button. When neither mode is on, the server row is hidden.
			LbServer.Visible = m_bRemoteMode || m_bCmdLineMode;
			this.lbCmdLineServerName.Visible = m_bCmdLineMode;

			cbServer.Visible = m_bRemoteMode && !m_bCmdLineMode;
			BtnSetup.Visible = m_bRemoteMode && !m_bCmdLineMode;

			if (m_bRemoteMode || m_bCmdLineMode)
			{
				// Captions are applied only here. A skin loaded after Load shows its captions only
				// when a mode setter next runs this method.
				BtnLogin.Text = m_sOemButtonConnect;
				BtnLogoff.Text = m_sOemButtonDisconnect;

				// This leaves 36 px for the server row above the name and password.
				panelNamePass.Top = 36;
			}
			else
			{
				BtnLogin.Text = m_sOemButtonLogin;
				BtnLogoff.Text = m_sOemButtonLogoff;

				panelNamePass.Top = 0;
			}

			// At designer sizes the buttons start at 36 + 96 = 132. With "remember me" hidden they
			// move up by its 22 px height, to 110.
			panelButtons.Top = panelNamePass.Top + panelNamePass.Height;

			// This tests the stored RememberMeVisible flag, not the checkbox's current visibility.
			// While connected, the checkbox is hidden but its 22 px stay reserved when the flag is
			// true.
			if (!RememberMeVisible)
			{
				panelButtons.Top -= this.checkRememberMe.Height;
			}
		}

		/// <summary>
		/// The four button captions are read only from the BUTTONS section. Other controls get
		/// their text through LoadOemStringsFromTag on this control's top-level Controls.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			// Nothing is read unless the caption file path is accepted. Otherwise the built-in
			// captions stay. Read falls back to its third argument.
			if (m_oIniFile.SetNewPathAndFileName(oPath ,"\\Captions\\","Main.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				m_sOemButtonConnect = m_oIniFile.Read("BUTTONS", "BTN_CONNECT","Connect");
				m_sOemButtonDisconnect = m_oIniFile.Read("BUTTONS", "BTN_DISCONNECT","Disconnect");
				m_sOemButtonLogin = m_oIniFile.Read("BUTTONS", "BTN_LOGIN","Login");
				m_sOemButtonLogoff = m_oIniFile.Read("BUTTONS", "BTN_LOGOFF","Logoff");
			}
		}

		public void ServerListClear()
		{
			this.cbServer.Clear();
		}

		/// <summary>
		/// A group entry is added exactly like a server entry, and only the icon index differs.
		/// </summary>
		public void ServerListAdd(string sServerName , bool bGroup)
		{
			int lImageIndex = 0;     // 0 is server

			if (bGroup) lImageIndex = 1;   // 1 is group

			this.cbServer.AddString(sServerName, lImageIndex);
		}

		public string Username
		{
			get
			{
				return tbUsername.Text;
			}
			set
			{
				tbUsername.Text = value;
			}
		}

		public string Password
		{
			get
			{
				return tbPassword.Text;
			}
			set
			{
				tbPassword.Text = value;
			}
		}

		/// <summary>
		/// This is hidden from the designer's property grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int SelectedServer
		{
			get
			{
				return this.cbServer.SelectedIndex;
			}
			set
			{
				this.cbServer.SelectedIndex = value;
			}
		}

		private void cbServer_SelectedIndexChanged_1(object sender, GarneNix.SimpleEventArgs e)
		{
			OnComboServerChanged(e);
		}

		/// <summary>
		/// Enter in the name box moves focus to the password box and does not log in.
		/// </summary>
		private void tbUsername_EnterKey(object sender, System.EventArgs e)
		{
			tbPassword.Focus();
		}

		/// <summary>
		/// Pressing Enter in the password box logs in the same way a Login click does, passing the
		/// selected server index.
		/// </summary>
		private void tbPassword_EnterKey(object sender, System.EventArgs e)
		{
			BtnLogin.Focus();

			long lServerIndex = this.cbServer.SelectedIndex;

			GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs(lServerIndex ,0);
			OnButtonLogin(oEvent);
		}

		/// <summary>
		/// The designer creates Playback hidden, and no state change here touches it, so these two
		/// methods alone control its state.
		/// </summary>
		public void EnableButtonPlayback(bool bEnable)
		{
			this.BtnPlayback.Enabled = bEnable;
		}

		public void ShowButtonPlayback(bool bShow)
		{
			this.BtnPlayback.Visible = bShow;
		}

		private void BtnPlayback_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonPlayback(e);
		}

		#endregion


		#region Component Designer generated code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns imageList1 and the two label controls built with it,
			// so disposing it releases them.
			if (disposing)
			{
				if (components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// PositionControls depends on the sizes set here: the name panel is 96 px high and the
		/// checkbox is 22 px high. Changing either moves the button panel.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanelConnect));
            this.LbServer = new System.Windows.Forms.Label();
            this.panelNamePass = new System.Windows.Forms.Panel();
            this.tbFakePassword = new GalraRo.VstTextBoxV01();
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.checkRememberMe = new GalraRo.VstCheckBoxV01();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.BtnPlayback = new GalraRo.VstButtonV02();
            this.BtnSetup = new GalraRo.VstButtonV02();
            this.BtnLogin = new GalraRo.VstButtonV02();
            this.BtnLogoff = new GalraRo.VstButtonV02();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cbServer = new GalraRo.VstComboBoxV02();
            this.lbCmdLineServerName = new System.Windows.Forms.Label();
            this.panelNamePass.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbServer
            // 
            this.LbServer.AutoSize = true;
            this.LbServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServer.ForeColor = System.Drawing.Color.White;
            this.LbServer.Location = new System.Drawing.Point(3, 6);
            this.LbServer.Name = "LbServer";
            this.LbServer.Size = new System.Drawing.Size(51, 16);
            this.LbServer.TabIndex = 1;
            this.LbServer.Tag = "LB_SERVER";
            this.LbServer.Text = "Server:";
            // 
            // panelNamePass
            // 
            this.panelNamePass.Controls.Add(this.tbFakePassword);
            this.panelNamePass.Controls.Add(this.tbUsername);
            this.panelNamePass.Controls.Add(this.checkRememberMe);
            this.panelNamePass.Controls.Add(this.tbPassword);
            this.panelNamePass.Controls.Add(this.lbPassword);
            this.panelNamePass.Controls.Add(this.lbUsername);
            this.panelNamePass.Location = new System.Drawing.Point(0, 36);
            this.panelNamePass.Name = "panelNamePass";
            this.panelNamePass.Size = new System.Drawing.Size(202, 96);
            this.panelNamePass.TabIndex = 25;
            // 
            // tbFakePassword
            // 
            this.tbFakePassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbFakePassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbFakePassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakePassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbFakePassword.Location = new System.Drawing.Point(80, 48);
            this.tbFakePassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbFakePassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbFakePassword.MaxLength = 254;
            this.tbFakePassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbFakePassword.Name = "tbFakePassword";
            this.tbFakePassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbFakePassword.PasswordChar = '*';
            this.tbFakePassword.ReadOnly = false;
            this.tbFakePassword.Size = new System.Drawing.Size(119, 23);
            this.tbFakePassword.TabIndex = 3;
            this.tbFakePassword.TabStop = false;
            this.tbFakePassword.Text = "abcde";
            this.tbFakePassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbFakePassword.Visible = false;
            // 
            // tbUsername
            // 
            this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbUsername.Location = new System.Drawing.Point(80, 0);
            this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbUsername.MaxLength = 254;
            this.tbUsername.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername.PasswordChar = '\0';
            this.tbUsername.PreventDing = true;
            this.tbUsername.ReadOnly = false;
            this.tbUsername.Size = new System.Drawing.Size(119, 23);
            this.tbUsername.TabIndex = 1;
            this.tbUsername.Text = "";
            this.tbUsername.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbUsername.EnterKey += new System.EventHandler(this.tbUsername_EnterKey);
            // 
            // checkRememberMe
            // 
            this.checkRememberMe.Alignment = 0;
            this.checkRememberMe.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.checkRememberMe.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkRememberMe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRememberMe.Highlighted = false;
            this.checkRememberMe.Location = new System.Drawing.Point(80, 67);
            this.checkRememberMe.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkRememberMe.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkRememberMe.Name = "checkRememberMe";
            this.checkRememberMe.RadioButtonMode = false;
            this.checkRememberMe.Size = new System.Drawing.Size(119, 22);
            this.checkRememberMe.TabIndex = 4;
            this.checkRememberMe.Tag = "LB_REMEMBER";
            this.checkRememberMe.Text = "Remember Me";
            this.checkRememberMe.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkRememberMe_CheckedChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPassword.Location = new System.Drawing.Point(80, 35);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.PreventDing = true;
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(119, 23);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.Text = "";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbPassword.EnterKey += new System.EventHandler(this.tbPassword_EnterKey);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPassword.Highlighted = false;
            this.lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPassword.HotTracked = false;
            this.lbPassword.Location = new System.Drawing.Point(3, 38);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(74, 19);
            this.lbPassword.TabIndex = 5;
            this.lbPassword.Tag = "LB_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // lbUsername
            // 
            this.lbUsername.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUsername.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUsername.Highlighted = false;
            this.lbUsername.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUsername.HotTracked = false;
            this.lbUsername.Location = new System.Drawing.Point(3, 3);
            this.lbUsername.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(74, 19);
            this.lbUsername.TabIndex = 6;
            this.lbUsername.Tag = "LB_USERNAME";
            this.lbUsername.Text = "Name:";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.BtnPlayback);
            this.panelButtons.Controls.Add(this.BtnSetup);
            this.panelButtons.Controls.Add(this.BtnLogin);
            this.panelButtons.Controls.Add(this.BtnLogoff);
            this.panelButtons.Location = new System.Drawing.Point(0, 131);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(202, 86);
            this.panelButtons.TabIndex = 26;
            // 
            // BtnPlayback
            // 
            this.BtnPlayback.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPlayback.CustomInt1 = 0;
            this.BtnPlayback.CustomInt2 = 0;
            this.BtnPlayback.CustomInt3 = 0;
            this.BtnPlayback.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPlayback.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPlayback.Location = new System.Drawing.Point(9, 45);
            this.BtnPlayback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPlayback.Name = "BtnPlayback";
            this.BtnPlayback.Size = new System.Drawing.Size(90, 38);
            this.BtnPlayback.TabIndex = 8;
            this.BtnPlayback.Tag = "BTN_PLAYBACK";
            this.BtnPlayback.Text = "Playback";
            this.BtnPlayback.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPlayback.Visible = false;
            this.BtnPlayback.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPlayback_ButtonClick);
            // 
            // BtnSetup
            // 
            this.BtnSetup.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnSetup.CustomInt1 = 0;
            this.BtnSetup.CustomInt2 = 0;
            this.BtnSetup.CustomInt3 = 0;
            this.BtnSetup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSetup.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnSetup.Location = new System.Drawing.Point(9, 0);
            this.BtnSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSetup.Name = "BtnSetup";
            this.BtnSetup.Size = new System.Drawing.Size(90, 38);
            this.BtnSetup.TabIndex = 5;
            this.BtnSetup.Tag = "BTN_SETUP";
            this.BtnSetup.Text = "Setup...";
            this.BtnSetup.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSetup.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSetup_ButtonClick);
            // 
            // BtnLogin
            // 
            this.BtnLogin.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnLogin.CustomInt1 = 0;
            this.BtnLogin.CustomInt2 = 0;
            this.BtnLogin.CustomInt3 = 0;
            this.BtnLogin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLogin.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnLogin.Location = new System.Drawing.Point(111, 0);
            this.BtnLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(91, 38);
            this.BtnLogin.TabIndex = 6;
            this.BtnLogin.Tag = "";
            this.BtnLogin.Text = "Login";
            this.BtnLogin.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnLogin.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnLogin_ButtonClick);
            // 
            // BtnLogoff
            // 
            this.BtnLogoff.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnLogoff.CustomInt1 = 0;
            this.BtnLogoff.CustomInt2 = 0;
            this.BtnLogoff.CustomInt3 = 0;
            this.BtnLogoff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLogoff.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnLogoff.Location = new System.Drawing.Point(111, 0);
            this.BtnLogoff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLogoff.Name = "BtnLogoff";
            this.BtnLogoff.Size = new System.Drawing.Size(91, 38);
            this.BtnLogoff.TabIndex = 7;
            this.BtnLogoff.Tag = "";
            this.BtnLogoff.Text = "Logoff";
            this.BtnLogoff.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnLogoff.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnLogoff_ButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ServerSmall.ico");
            this.imageList1.Images.SetKeyName(1, "GroupSmall.ico");
            // 
            // cbServer
            // 
            this.cbServer.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.cbServer.CheckBoxMode = false;
            this.cbServer.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbServer.ForeColor = System.Drawing.Color.White;
            this.cbServer.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.cbServer.Highlighted = false;
            this.cbServer.ImageList = null;
            this.cbServer.Location = new System.Drawing.Point(80, 3);
            this.cbServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbServer.Name = "cbServer";
            this.cbServer.NoneString = "None";
            this.cbServer.SelectedIndex = -1;
            this.cbServer.Size = new System.Drawing.Size(120, 24);
            this.cbServer.TabIndex = 0;
            this.cbServer.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbServer.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbServer_SelectedIndexChanged_1);
            // 
            // lbCmdLineServerName
            // 
            this.lbCmdLineServerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCmdLineServerName.ForeColor = System.Drawing.Color.White;
            this.lbCmdLineServerName.Location = new System.Drawing.Point(80, 6);
            this.lbCmdLineServerName.Name = "lbCmdLineServerName";
            this.lbCmdLineServerName.Size = new System.Drawing.Size(119, 16);
            this.lbCmdLineServerName.TabIndex = 27;
            this.lbCmdLineServerName.Tag = "";
            this.lbCmdLineServerName.Text = "Server1";
            this.lbCmdLineServerName.Visible = false;
            // 
            // MainPanelConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.lbCmdLineServerName);
            this.Controls.Add(this.cbServer);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.LbServer);
            this.Controls.Add(this.panelNamePass);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelConnect";
            this.Size = new System.Drawing.Size(202, 371);
            this.Load += new System.EventHandler(this.MainPanelConnect_Load);
            this.panelNamePass.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}

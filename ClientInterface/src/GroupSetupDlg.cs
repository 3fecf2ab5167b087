/*
 * Runs a three-step wizard that builds a camera group: a name with credentials, then a list of
 * servers with their own credentials, then cameras picked from those servers. The host fills the
 * server and camera catalogue through AddServer and AddCamera, can preload a group through
 * AddGroupServer and AddGroupCamera, and reads the result through the Get methods once
 * ButtonAccept fires. The current step lives in m_nStep; SwitchStep shows the matching panel and
 * EnableButtons decides whether Next and Finish can be pressed. Group servers are held twice, in
 * parallel fixed arrays and as rows of ListServers, and adds, edits and deletes touch both at the
 * same index. Cameras chosen in step 3 are stored as pairs of group position and camera index,
 * copied out of ListCameras by UnpopulateStep3 and back in by PopulateStep3.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using GalraRo;

namespace ClientInterface
{
	/// <summary>
	/// The control never closes itself; it raises ButtonAccept or ButtonCancel and leaves the
	/// outcome to the host.
	/// </summary>
	public class GroupSetupDlg : UserControl
	{
		/// <summary>
		/// The arrays below are sized with a literal 256 and must stay equal to this.
		/// </summary>
		private const int MAX_COUNT = 256;

		#region Events

		/// <summary>
		/// Raised by Finish only after the on-screen camera selection has been copied into memory.
		/// </summary>
		public event System.EventHandler ButtonAccept;
		protected virtual void  OnButtonAccept(EventArgs e)
		{
			// With no subscribers the event field is null, so the raise is skipped.
			if (ButtonAccept != null)
				ButtonAccept(this,e);
		}

		/// <summary>
		/// Raised straight from the Cancel button; nothing is saved or reset before it fires.
		/// </summary>
		public event System.EventHandler ButtonCancel;
		protected virtual void  OnButtonCancel(EventArgs e)
		{
			if (ButtonCancel != null)
				ButtonCancel(this,e);
		}

		#endregion
		#region Fields

		private System.ComponentModel.IContainer components;
		private GroupSetupCamList ListCameras;
		private System.Windows.Forms.Panel panel1;
		private GalraRo.VstTextBoxV01 tbPassword;
		private GalraRo.VstLabelV02 lbPassword;
		private GalraRo.VstTextBoxV01 tbUsername;
		private GalraRo.VstLabelV02 lbUserName;
		private GalraRo.VstTextBoxV01 tbGroupName;
		private GalraRo.VstLabelV02 lbGroupName;
		private GalraRo.VstTextBoxV01 tbPassword2;
		private GalraRo.VstLabelV02 lbPassword2;
		private GalraRo.VstLabelV02 lbTitleStepDefinition;
		private GalraRo.VstLabelV02 lbDescStepRecording;
		private System.Windows.Forms.Panel panel2;
		private GalraRo.VstLabelV02 vstLabelV011;
		private GalraRo.VstLabelV02 vstLabelV012;
		private System.Windows.Forms.Panel panel3;
		private GalraRo.VstLabelV02 vstLabelV013;
		private GalraRo.VstLabelV02 vstLabelV014;
		private GalraRo.VstButtonV02 BtnBack;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.PictureBox pbLineBottom;
		private GalraRo.VstButtonV02 BtnFinish;
		private GalraRo.VstButtonV02 BtnCancel;
		private GalraRo.VstButtonV02 BtnNext;
		private GalraRo.ConfigurableList configurableList1;
		private GalraRo.ConfigurableList ListServers;

		/// <summary>
		/// Current wizard step, 1 to 3 once the control has loaded; Load sets it to 0 just before
		/// the first switch.
		/// </summary>
		private int m_nStep;
		
		/// <summary>
		/// Catalogue of server names; the index a name gets here is the server number used
		/// everywhere else, and only the first m_nServerCount slots are current.
		/// </summary>
		private string[] m_oServer = new string[256];
		private int m_nServerCount;
		/// <summary>
		/// Number of valid camera names per catalogue server; m_oCamera[s, c] holds camera c of
		/// server s.
		/// </summary>
		private int[] m_nCameraCount = new int[256]; 
		private string[,] m_oCamera = new string[256, 256]; 
		/// <summary>
		/// Count of valid entries in the three group-server arrays below, which are filled and
		/// shifted together.
		/// </summary>
		private int m_nGroupServerCount;
		/// <summary>
		/// Catalogue server index for each group entry; username and password at the same index
		/// belong to that entry.
		/// </summary>
		private int[] m_nGroupServer = new int[256];
		private string[] m_oGroupUsername = new string[256];
		private string[] m_oGroupPassword = new string[256];
		private int m_nGroupCameraCount;
		/// <summary>
		/// Selected cameras of the group; only the first m_nGroupCameraCount entries are valid.
		/// </summary>
		private CameraItem[] m_nGroupCamera = new CameraItem[256]; 

		/// <summary>
		/// Kept so the server dialogs opened later load the same captions.
		/// </summary>
		private string m_oOemPath = "";
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		#endregion
		#region Constructor

		public GroupSetupDlg()
		{
			m_nServerCount = 0;
			m_nGroupServerCount = 0;
			m_nGroupCameraCount = 0;
			// Every slot starts as "" or 0, so unused entries are never null.
			for (int i = 0; i < MAX_COUNT; i++)
			{ 
				m_oServer[i] = "";
				m_nCameraCount[i] = 0;
				m_nGroupServer[i] = 0;
				m_oGroupUsername[i] = "";
				m_oGroupPassword[i] = "";
				m_nGroupCamera[i].nCamera = 0;
				m_nGroupCamera[i].nServer = 0;
				for (int j = 0; j < MAX_COUNT; j++)
				{
					m_oCamera[i,j] = "";
				}
			}

			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// Only the components container is disposed here; the labels created with it in
		/// InitializeComponent go with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Places the panels side by side for the designer; GroupSetupDlg_Load later stacks them at
		/// the origin.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbTitleStepDefinition = new GalraRo.VstLabelV02(this.components);
			this.lbDescStepRecording = new GalraRo.VstLabelV02(this.components);
			this.tbPassword2 = new GalraRo.VstTextBoxV01();
			this.lbPassword2 = new GalraRo.VstLabelV02(this.components);
			this.tbPassword = new GalraRo.VstTextBoxV01();
			this.lbPassword = new GalraRo.VstLabelV02(this.components);
			this.tbUsername = new GalraRo.VstTextBoxV01();
			this.lbUserName = new GalraRo.VstLabelV02(this.components);
			this.tbGroupName = new GalraRo.VstTextBoxV01();
			this.lbGroupName = new GalraRo.VstLabelV02(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.ListServers = new GalraRo.ConfigurableList();
			this.configurableList1 = new GalraRo.ConfigurableList();
			this.vstLabelV011 = new GalraRo.VstLabelV02(this.components);
			this.vstLabelV012 = new GalraRo.VstLabelV02(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.vstLabelV013 = new GalraRo.VstLabelV02(this.components);
			this.vstLabelV014 = new GalraRo.VstLabelV02(this.components);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.BtnFinish = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.BtnNext = new GalraRo.VstButtonV02();
			this.pbLineBottom = new System.Windows.Forms.PictureBox();
			this.BtnBack = new GalraRo.VstButtonV02();
			this.ListCameras = new GroupSetupCamList();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLineBottom)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panel1.Controls.Add(this.lbTitleStepDefinition);
			this.panel1.Controls.Add(this.lbDescStepRecording);
			this.panel1.Controls.Add(this.tbPassword2);
			this.panel1.Controls.Add(this.lbPassword2);
			this.panel1.Controls.Add(this.tbPassword);
			this.panel1.Controls.Add(this.lbPassword);
			this.panel1.Controls.Add(this.tbUsername);
			this.panel1.Controls.Add(this.lbUserName);
			this.panel1.Controls.Add(this.tbGroupName);
			this.panel1.Controls.Add(this.lbGroupName);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(545, 305);
			this.panel1.TabIndex = 2;
			this.panel1.Visible = false;
			// 
			// lbTitleStepDefinition
			// 
			this.lbTitleStepDefinition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbTitleStepDefinition.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbTitleStepDefinition.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitleStepDefinition.ForeColor = System.Drawing.Color.White;
			this.lbTitleStepDefinition.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbTitleStepDefinition.Highlighted = false;
			this.lbTitleStepDefinition.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbTitleStepDefinition.HotTracked = false;
			this.lbTitleStepDefinition.Location = new System.Drawing.Point(5, 8);
			this.lbTitleStepDefinition.Margin = new System.Windows.Forms.Padding(4);
			this.lbTitleStepDefinition.Name = "lbTitleStepDefinition";
			this.lbTitleStepDefinition.Size = new System.Drawing.Size(372, 19);
			this.lbTitleStepDefinition.TabIndex = 16;
			this.lbTitleStepDefinition.Tag = "LB_GROUP_DEF_TITLE";
			this.lbTitleStepDefinition.Text = "Group Definition";
			// 
			// lbDescStepRecording
			// 
			this.lbDescStepRecording.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbDescStepRecording.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbDescStepRecording.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDescStepRecording.ForeColor = System.Drawing.Color.White;
			this.lbDescStepRecording.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbDescStepRecording.Highlighted = false;
			this.lbDescStepRecording.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbDescStepRecording.HotTracked = false;
			this.lbDescStepRecording.Location = new System.Drawing.Point(33, 48);
			this.lbDescStepRecording.Margin = new System.Windows.Forms.Padding(4);
			this.lbDescStepRecording.Name = "lbDescStepRecording";
			this.lbDescStepRecording.Size = new System.Drawing.Size(468, 19);
			this.lbDescStepRecording.TabIndex = 15;
			this.lbDescStepRecording.Tag = "LB_GROUP_DEF_DESC";
			this.lbDescStepRecording.Text = "Specify group name and authentification.";
			// 
			// tbPassword2
			// 
			this.tbPassword2.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbPassword2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbPassword2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbPassword2.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbPassword2.Location = new System.Drawing.Point(171, 198);
			this.tbPassword2.Margin = new System.Windows.Forms.Padding(6);
			this.tbPassword2.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbPassword2.MaxLength = 254;
			this.tbPassword2.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbPassword2.Name = "tbPassword2";
			this.tbPassword2.Padding = new System.Windows.Forms.Padding(6);
			this.tbPassword2.PasswordChar = '*';
			this.tbPassword2.ReadOnly = false;
			this.tbPassword2.Size = new System.Drawing.Size(173, 23);
			this.tbPassword2.TabIndex = 13;
			this.tbPassword2.Text = "";
			this.tbPassword2.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbPassword2
			// 
			this.lbPassword2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbPassword2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbPassword2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPassword2.ForeColor = System.Drawing.Color.White;
			this.lbPassword2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbPassword2.Highlighted = false;
			this.lbPassword2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbPassword2.HotTracked = false;
			this.lbPassword2.Location = new System.Drawing.Point(33, 201);
			this.lbPassword2.Margin = new System.Windows.Forms.Padding(4);
			this.lbPassword2.Name = "lbPassword2";
			this.lbPassword2.Size = new System.Drawing.Size(133, 19);
			this.lbPassword2.TabIndex = 14;
			this.lbPassword2.Tag = "LB_CONFIRM_PASSWORD";
			this.lbPassword2.Text = "Confirm Password:";
			// 
			// tbPassword
			// 
			this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbPassword.Location = new System.Drawing.Point(171, 163);
			this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
			this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbPassword.MaxLength = 254;
			this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.ReadOnly = false;
			this.tbPassword.Size = new System.Drawing.Size(173, 23);
			this.tbPassword.TabIndex = 11;
			this.tbPassword.Text = "";
			this.tbPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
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
			this.lbPassword.Location = new System.Drawing.Point(33, 166);
			this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(133, 19);
			this.lbPassword.TabIndex = 12;
			this.lbPassword.Tag = "LB_PASSWORD";
			this.lbPassword.Text = "Password:";
			// 
			// tbUsername
			// 
			this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbUsername.Location = new System.Drawing.Point(171, 128);
			this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
			this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbUsername.MaxLength = 254;
			this.tbUsername.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
			this.tbUsername.PasswordChar = '\0';
			this.tbUsername.ReadOnly = false;
			this.tbUsername.Size = new System.Drawing.Size(173, 23);
			this.tbUsername.TabIndex = 9;
			this.tbUsername.Text = "";
			this.tbUsername.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbUserName
			// 
			this.lbUserName.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbUserName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUserName.ForeColor = System.Drawing.Color.White;
			this.lbUserName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbUserName.Highlighted = false;
			this.lbUserName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbUserName.HotTracked = false;
			this.lbUserName.Location = new System.Drawing.Point(33, 131);
			this.lbUserName.Margin = new System.Windows.Forms.Padding(4);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.Size = new System.Drawing.Size(133, 19);
			this.lbUserName.TabIndex = 10;
			this.lbUserName.Tag = "LB_USERNAME";
			this.lbUserName.Text = "Username:";
			// 
			// tbGroupName
			// 
			this.tbGroupName.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbGroupName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbGroupName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbGroupName.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbGroupName.Location = new System.Drawing.Point(171, 93);
			this.tbGroupName.Margin = new System.Windows.Forms.Padding(6);
			this.tbGroupName.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbGroupName.MaxLength = 254;
			this.tbGroupName.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbGroupName.Name = "tbGroupName";
			this.tbGroupName.Padding = new System.Windows.Forms.Padding(6);
			this.tbGroupName.PasswordChar = '\0';
			this.tbGroupName.ReadOnly = false;
			this.tbGroupName.Size = new System.Drawing.Size(173, 23);
			this.tbGroupName.TabIndex = 7;
			this.tbGroupName.Text = "";
			this.tbGroupName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbGroupName
			// 
			this.lbGroupName.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbGroupName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbGroupName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbGroupName.ForeColor = System.Drawing.Color.White;
			this.lbGroupName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbGroupName.Highlighted = false;
			this.lbGroupName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbGroupName.HotTracked = false;
			this.lbGroupName.Location = new System.Drawing.Point(33, 96);
			this.lbGroupName.Margin = new System.Windows.Forms.Padding(4);
			this.lbGroupName.Name = "lbGroupName";
			this.lbGroupName.Size = new System.Drawing.Size(133, 19);
			this.lbGroupName.TabIndex = 8;
			this.lbGroupName.Tag = "LB_GROUP_NAME";
			this.lbGroupName.Text = "Group Name:";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panel2.Controls.Add(this.ListServers);
			this.panel2.Controls.Add(this.configurableList1);
			this.panel2.Controls.Add(this.vstLabelV011);
			this.panel2.Controls.Add(this.vstLabelV012);
			this.panel2.Location = new System.Drawing.Point(561, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(545, 305);
			this.panel2.TabIndex = 3;
			this.panel2.Visible = false;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			// 
			// ListServers
			// 
			this.ListServers.AutoAdjustLastColWidth = false;
			this.ListServers.AutoHideScrollbar = false;
			this.ListServers.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListServers.BtnAddAsIcon = false;
			this.ListServers.BtnAddVisible = true;
			this.ListServers.BtnCustom1Visible = false;
			this.ListServers.BtnCustom2Visible = false;
			this.ListServers.BtnDeleteAsIcon = false;
			this.ListServers.BtnDeleteVisible = true;
			this.ListServers.BtnHorizontalPadding = 16;
			this.ListServers.BtnModifyVisible = true;
			this.ListServers.BtnUpDownVisible = false;
			this.ListServers.BtnVerticalPadding = 2;
			this.ListServers.ComboBoxMode = false;
			this.ListServers.DoubleClickEditable = false;
			this.ListServers.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListServers.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.ListServers.Header = "Header";
			this.ListServers.HeaderVisible = true;
			this.ListServers.ImageList = null;
			this.ListServers.IndiceColAsIcon = false;
			this.ListServers.IndiceColVisible = true;
			this.ListServers.IndiceColWidth = 50;
			this.ListServers.IndiceHeader = "#";
			this.ListServers.Location = new System.Drawing.Point(36, 93);
			this.ListServers.LockedRows = 0;
			this.ListServers.Name = "ListServers";
			this.ListServers.Size = new System.Drawing.Size(395, 195);
			this.ListServers.TabIndex = 19;
			this.ListServers.TagBtnAdd = "BTN_ADD";
			this.ListServers.TagBtnCustom1 = "";
			this.ListServers.TagBtnCustom2 = "";
			this.ListServers.TagBtnDelete = "BTN_DELETE";
			this.ListServers.TagBtnModify = "BTN_MODIFY";
			this.ListServers.TextBtnAdd = "Add...";
			this.ListServers.TextBtnCustom1 = "Custom 1";
			this.ListServers.TextBtnCustom2 = "Custom 2";
			this.ListServers.TextBtnDelete = "Delete";
			this.ListServers.TextBtnModify = "Modify...";
			this.ListServers.ButtonDown += new GarneNix.SimpleEventHandler(this.ListServers_ButtonModify);
			this.ListServers.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListServers_ButtonAdd);
			this.ListServers.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListServers_ButtonDelete);
			this.ListServers.ButtonModify += new GarneNix.SimpleEventHandler(this.ListServers_ButtonModify);
			// 
			// configurableList1
			// 
			this.configurableList1.AutoAdjustLastColWidth = false;
			this.configurableList1.AutoHideScrollbar = false;
			this.configurableList1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.configurableList1.BtnAddAsIcon = false;
			this.configurableList1.BtnAddVisible = true;
			this.configurableList1.BtnCustom1Visible = false;
			this.configurableList1.BtnCustom2Visible = false;
			this.configurableList1.BtnDeleteAsIcon = false;
			this.configurableList1.BtnDeleteVisible = true;
			this.configurableList1.BtnHorizontalPadding = 16;
			this.configurableList1.BtnModifyVisible = true;
			this.configurableList1.BtnUpDownVisible = true;
			this.configurableList1.BtnVerticalPadding = 2;
			this.configurableList1.ComboBoxMode = false;
			this.configurableList1.DoubleClickEditable = false;
			this.configurableList1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.configurableList1.GridFont = new System.Drawing.Font("Tahoma", 10F);
			this.configurableList1.Header = "Header";
			this.configurableList1.HeaderVisible = true;
			this.configurableList1.ImageList = null;
			this.configurableList1.IndiceColAsIcon = false;
			this.configurableList1.IndiceColVisible = true;
			this.configurableList1.IndiceColWidth = 50;
			this.configurableList1.IndiceHeader = "#";
			this.configurableList1.Location = new System.Drawing.Point(50, 149);
			this.configurableList1.LockedRows = 0;
			this.configurableList1.Name = "configurableList1";
			this.configurableList1.Size = new System.Drawing.Size(8, 17);
			this.configurableList1.TabIndex = 18;
			this.configurableList1.TagBtnAdd = "BTN_ADD";
			this.configurableList1.TagBtnCustom1 = "";
			this.configurableList1.TagBtnCustom2 = "";
			this.configurableList1.TagBtnDelete = "BTN_DELETE";
			this.configurableList1.TagBtnModify = "BTN_MODIFY";
			this.configurableList1.TextBtnAdd = "Add...";
			this.configurableList1.TextBtnCustom1 = "Custom 1";
			this.configurableList1.TextBtnCustom2 = "Custom 2";
			this.configurableList1.TextBtnDelete = "Delete";
			this.configurableList1.TextBtnModify = "Modify...";
			// 
			// vstLabelV011
			// 
			this.vstLabelV011.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.vstLabelV011.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.vstLabelV011.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vstLabelV011.ForeColor = System.Drawing.Color.White;
			this.vstLabelV011.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.vstLabelV011.Highlighted = false;
			this.vstLabelV011.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.vstLabelV011.HotTracked = false;
			this.vstLabelV011.Location = new System.Drawing.Point(5, 8);
			this.vstLabelV011.Margin = new System.Windows.Forms.Padding(4);
			this.vstLabelV011.Name = "vstLabelV011";
			this.vstLabelV011.Size = new System.Drawing.Size(372, 19);
			this.vstLabelV011.TabIndex = 16;
			this.vstLabelV011.Tag = "LB_SERVERS_TITLE";
			this.vstLabelV011.Text = "Servers";
			// 
			// vstLabelV012
			// 
			this.vstLabelV012.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.vstLabelV012.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.vstLabelV012.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vstLabelV012.ForeColor = System.Drawing.Color.White;
			this.vstLabelV012.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.vstLabelV012.Highlighted = false;
			this.vstLabelV012.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.vstLabelV012.HotTracked = false;
			this.vstLabelV012.Location = new System.Drawing.Point(33, 48);
			this.vstLabelV012.Margin = new System.Windows.Forms.Padding(4);
			this.vstLabelV012.Name = "vstLabelV012";
			this.vstLabelV012.Size = new System.Drawing.Size(461, 19);
			this.vstLabelV012.TabIndex = 15;
			this.vstLabelV012.Tag = "LB_SERVERS_DESC";
			this.vstLabelV012.Text = "Specify the different servers to access.";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panel3.Controls.Add(this.vstLabelV013);
			this.panel3.Controls.Add(this.vstLabelV014);
			this.panel3.Controls.Add(this.ListCameras);
			this.panel3.Location = new System.Drawing.Point(0, 311);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(613, 461);
			this.panel3.TabIndex = 4;
			this.panel3.Visible = false;
			// 
			// vstLabelV013
			// 
			this.vstLabelV013.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.vstLabelV013.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.vstLabelV013.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vstLabelV013.ForeColor = System.Drawing.Color.White;
			this.vstLabelV013.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.vstLabelV013.Highlighted = false;
			this.vstLabelV013.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.vstLabelV013.HotTracked = false;
			this.vstLabelV013.Location = new System.Drawing.Point(5, 8);
			this.vstLabelV013.Margin = new System.Windows.Forms.Padding(4);
			this.vstLabelV013.Name = "vstLabelV013";
			this.vstLabelV013.Size = new System.Drawing.Size(372, 19);
			this.vstLabelV013.TabIndex = 16;
			this.vstLabelV013.Tag = "LB_CAM_LIST_TITLE";
			this.vstLabelV013.Text = "Camera List";
			// 
			// vstLabelV014
			// 
			this.vstLabelV014.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.vstLabelV014.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.vstLabelV014.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vstLabelV014.ForeColor = System.Drawing.Color.White;
			this.vstLabelV014.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.vstLabelV014.Highlighted = false;
			this.vstLabelV014.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.vstLabelV014.HotTracked = false;
			this.vstLabelV014.Location = new System.Drawing.Point(33, 48);
			this.vstLabelV014.Margin = new System.Windows.Forms.Padding(4);
			this.vstLabelV014.Name = "vstLabelV014";
			this.vstLabelV014.Size = new System.Drawing.Size(468, 19);
			this.vstLabelV014.TabIndex = 15;
			this.vstLabelV014.Tag = "LB_CAM_LIST_DESC";
			this.vstLabelV014.Text = "Specify list of cameras for the group.";
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panelBottom.Controls.Add(this.BtnFinish);
			this.panelBottom.Controls.Add(this.BtnCancel);
			this.panelBottom.Controls.Add(this.BtnNext);
			this.panelBottom.Controls.Add(this.pbLineBottom);
			this.panelBottom.Controls.Add(this.BtnBack);
			this.panelBottom.Location = new System.Drawing.Point(0, 793);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(788, 98);
			this.panelBottom.TabIndex = 25;
			// 
			// BtnFinish
			// 
			this.BtnFinish.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnFinish.CustomInt1 = 0;
			this.BtnFinish.CustomInt2 = 0;
			this.BtnFinish.CustomInt3 = 0;
			this.BtnFinish.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnFinish.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnFinish.Location = new System.Drawing.Point(358, 56);
			this.BtnFinish.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnFinish.Name = "BtnFinish";
			this.BtnFinish.Size = new System.Drawing.Size(90, 38);
			this.BtnFinish.TabIndex = 27;
			this.BtnFinish.Tag = "BTN_FINISH";
			this.BtnFinish.Text = "Finish";
			this.BtnFinish.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnFinish.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnFinish_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.CustomInt1 = 0;
			this.BtnCancel.CustomInt2 = 0;
			this.BtnCancel.CustomInt3 = 0;
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(471, 14);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 26;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// BtnNext
			// 
			this.BtnNext.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnNext.CustomInt1 = 0;
			this.BtnNext.CustomInt2 = 0;
			this.BtnNext.CustomInt3 = 0;
			this.BtnNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnNext.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnNext.Location = new System.Drawing.Point(358, 14);
			this.BtnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(90, 38);
			this.BtnNext.TabIndex = 25;
			this.BtnNext.Tag = "BTN_NEXT";
			this.BtnNext.Text = "Next >";
			this.BtnNext.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnNext.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnNext_ButtonClick);
			// 
			// pbLineBottom
			// 
			this.pbLineBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbLineBottom.Location = new System.Drawing.Point(-30, -5);
			this.pbLineBottom.Name = "pbLineBottom";
			this.pbLineBottom.Size = new System.Drawing.Size(828, 10);
			this.pbLineBottom.TabIndex = 24;
			this.pbLineBottom.TabStop = false;
			// 
			// BtnBack
			// 
			this.BtnBack.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnBack.CustomInt1 = 0;
			this.BtnBack.CustomInt2 = 0;
			this.BtnBack.CustomInt3 = 0;
			this.BtnBack.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnBack.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnBack.Location = new System.Drawing.Point(262, 14);
			this.BtnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.Size = new System.Drawing.Size(90, 38);
			this.BtnBack.TabIndex = 23;
			this.BtnBack.Tag = "BTN_BACK";
			this.BtnBack.Text = "< Back";
			this.BtnBack.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnBack.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnBack_ButtonClick);
			// 
			// ListCameras
			// 
			this.ListCameras.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ListCameras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListCameras.Location = new System.Drawing.Point(36, 84);
			this.ListCameras.Name = "ListCameras";
			this.ListCameras.Size = new System.Drawing.Size(574, 374);
			this.ListCameras.TabIndex = 1;
			this.ListCameras.SelectionChanged += new System.EventHandler(this.ListCameras_SelectionChanged);
			// 
			// GroupSetupDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "GroupSetupDlg";
			this.Size = new System.Drawing.Size(1232, 941);
			this.Load += new System.EventHandler(this.GroupSetupDlg_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbLineBottom)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Turns the designer layout into the wizard shape and opens step 1.
		/// </summary>
		private void GroupSetupDlg_Load(object sender, EventArgs e)
		{
			this.BackColor = Color.FromArgb(99, 99, 99);
			panel1.Location = new Point(0,0);
			panel2.Location = panel1.Location;
			panel3.Location = panel1.Location;
            // All three panels share the origin, so the button bar goes below the tallest one,
            // panel3 at 461.
            panelBottom.Location = new Point(0, panel3.Height);

			// The button bar spans the whole control width.
			panelBottom.Width = this.Width ;
			// The line starts at x = -30, so the extra 40 makes it overhang both edges by 30 and
			// 10.
			pbLineBottom.Width = this.Width + 40  ;

			// Finish sits in Next's place; SwitchStep shows only one of them at a time.
			BtnFinish.Location = BtnNext.Location;

			// Forces a real change so SwitchStep sets every panel and button.
			m_nStep = 0;
			SwitchStep(1);
		}

		private void SwitchStep(int nNewStep)
		{
			// Clamps to the three steps, 1 to 3. Each step shows one panel, and Next and Finish
			// swap visibility.
			if (nNewStep < 1)
				nNewStep = 1;

			if (nNewStep > 3)
				nNewStep = 3;

			m_nStep = nNewStep;
			panel1.Visible = (m_nStep == 1);
			panel2.Visible = (m_nStep == 2);
			panel3.Visible = (m_nStep == 3);
			// Back is disabled on step 1, since there is no earlier step.
			BtnBack.Enabled = (m_nStep > 1);
			BtnNext.Visible = (m_nStep != 3);
			BtnFinish.Visible = (m_nStep == 3);

			// Called after the visibility changes so Next's enabled state matches the new step.
			EnableButtons();
		}

		/// <summary>
		/// For example, on step 2 with no group servers Next is disabled; adding one through the
		/// Add button enables it again.
		/// </summary>
		private void EnableButtons()
		{
			// Step 2 needs at least one group server before moving on. Finish needs at least one
			// selected camera.
			if (m_nStep == 2)
				BtnNext.Enabled = (m_nGroupServerCount > 0);
			else
				BtnNext.Enabled = true;

			// Worked out on every step, though Finish is shown only on step 3.
			BtnFinish.Enabled = (ListCameras.GetSelectedCount() > 0);
		}

		/// <summary>
		/// The long icon value is cast to int and the result of the modal box is returned
		/// unchanged.
		/// </summary>
		public bool ShowMessageBox(string Title, string Description, long Icon)
		{
			return MsgBox.ShowModal(Title, Description, (int)Icon, this);
		}

		/// <summary>
		/// No check is made here; the name is only tested when Next is pressed on step 1.
		/// </summary>
		public void SetGroupName(string oName)
		{
			tbGroupName.Text = oName;
		}

		public string GetGroupName()
		{
			return tbGroupName.Text;
		}

		public void SetGroupUsername(string oName)
		{
			tbUsername.Text = oName;
		}

		public string GetGroupUsername()
		{
			return tbUsername.Text;
		}

		public void SetGroupPassword(string oPassword)
		{
			// Fills the confirmation box as well, so ValidateStep1 sees matching passwords.
			tbPassword.Text = oPassword;
			tbPassword2.Text = oPassword;
		}

		public string GetGroupPassword()
		{
			return tbPassword.Text;
		}

		/// <summary>
		/// Only the counts are reset. Old names stay in their slots until they are overwritten.
		/// </summary>
		public void ClearServerList()
		{
			m_nServerCount = 0;
			// Counts are cleared for every slot, so a server name added later into a reused slot
			// does not inherit the old camera count.
			for (int i = 0; i < MAX_COUNT; i++)
				m_nCameraCount[i] = 0;
		}

		/// <summary>
		/// Indices are handed out in call order: the first call stores server 0, the second server
		/// 1, and AddCamera must use those numbers.
		/// </summary>
		public void AddServer(string name)
		{
			// Servers past MAX_COUNT are dropped without notice.
			if (m_nServerCount >= MAX_COUNT)
				return;
			m_oServer[m_nServerCount] = name;
			m_nServerCount++;
		}

		public void ClearCameraList(long nServer)
		{
			// Accepts server indices 0 to 255 only. Other values are ignored.
			if (nServer < 0 || nServer >= 256)
				return;
			m_nCameraCount[nServer] = 0;
		}

		/// <summary>
		/// For example, AddCamera(2, "A") then AddCamera(2, "B") store m_oCamera[2,0] = "A" and
		/// m_oCamera[2,1] = "B", leaving m_nCameraCount[2] = 2.
		/// </summary>
		public void AddCamera(long nServer, string name)
		{
			if (nServer < 0 || nServer >= 256)
				return;

			// Cameras past 256 for one server are dropped without notice.
			if (m_nCameraCount[nServer] >= MAX_COUNT)
				return;

			m_oCamera[nServer,m_nCameraCount[nServer]] = name;
			m_nCameraCount[nServer]++;
		}

		/// <summary>
		/// Appends at the end of the parallel arrays; when all 256 slots are used the entry is
		/// dropped without notice.
		/// </summary>
		private void AddMemGroupServer(int nServer, string oUsername, string oPassword)
		{
			if (m_nGroupServerCount >= MAX_COUNT)
				return;

			m_nGroupServer[m_nGroupServerCount] = nServer;
			m_oGroupUsername[m_nGroupServerCount] = oUsername;
			m_oGroupPassword[m_nGroupServerCount] = oPassword;
			m_nGroupServerCount++;
		}

		/// <summary>
		/// The row text is the catalogue name of nServer, so the row shows the server's name, not
		/// its credentials.
		/// </summary>
		private void AddUIGroupServer(int nServer)
		{
			int line = ListServers.GetLineCount();
			if (line >= MAX_COUNT)
				return;

			ListServers.AddLine(m_oServer[nServer]);
		}

		/// <summary>
		/// Memory and list rows are cleared together so their indices stay aligned.
		/// </summary>
		public void ClearGroupServerList()
		{
			m_nGroupServerCount = 0;
			for (int i = 0; i < MAX_COUNT; i++)
			{
				m_nGroupServer[i] = 0;
				m_oGroupUsername[i] = "";
				m_oGroupPassword[i] = "";
			}

			ListServers.Clear();
		}

		/// <summary>
		/// Adds to memory and to the list together, keeping row i equal to memory entry i.
		/// </summary>
		public void AddGroupServer(long nServer, string oUsername, string oPassword)
		{
			// The long arguments are narrowed to int before indexing.
			AddMemGroupServer((int)nServer, oUsername, oPassword);
			AddUIGroupServer((int)nServer);
		}

		public long GetGroupServerCount()
		{
			return m_nGroupServerCount;
		}

		/// <summary>
		/// nIndex is expected in 0 to GetGroupServerCount() - 1.
		/// </summary>
		public void GetGroupServer(long nIndex, ref long nServer, ref string oUsername, ref string oPassword)
		{
			// nServer returned here is a catalogue index, usable with the names given to
			// AddServer.
			nServer = m_nGroupServer[nIndex];
			oUsername = m_oGroupUsername[nIndex];
			oPassword = m_oGroupPassword[nIndex];
		}


		/// <summary>
		/// Used by UnpopulateStep3 before it rebuilds the selection from the list.
		/// </summary>
		public void ClearGroupCamera()
		{
			m_nGroupCameraCount = 0;
			for (int i = 0; i < MAX_COUNT; i++)
			{
				m_nGroupCamera[i].nServer = 0;
				m_nGroupCamera[i].nCamera = 0;
			}
		}

		/// <summary>
		/// nServer must be a group position, as for CameraItem, not a catalogue index.
		/// </summary>
		public void AddGroupCamera(long nServer, long nCamera)
		{
			if (m_nGroupCameraCount >= MAX_COUNT)
				return;

			m_nGroupCamera[m_nGroupCameraCount].nServer = (int)nServer;
			m_nGroupCamera[m_nGroupCameraCount].nCamera = (int)nCamera;
			m_nGroupCameraCount++;
		}

		public long GetGroupCameraCount()
		{
			return m_nGroupCameraCount;
		}

		/// <summary>
		/// nIndex is expected in 0 to GetGroupCameraCount() - 1.
		/// </summary>
		public void GetGroupCamera(long nIndex, ref long nServer, ref long nCamera)
		{
			// To reach the catalogue server, pass the returned nServer to GetGroupServer as its
			// index.
			nServer = m_nGroupCamera[nIndex].nServer;
			nCamera = m_nGroupCamera[nIndex].nCamera;
		}

		/// <summary>
		/// Step 3 has no branch because Next is hidden there.
		/// </summary>
		private void BtnNext_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			if (m_nStep == 1)
			{
				if (ValidateStep1() == false)
					return;
				SwitchStep(2);
			}
			else if (m_nStep == 2)
			{
				// Rebuilds the camera list from the group servers every time, so server changes in
				// step 2 show up here.
				PopulateStep3();
				SwitchStep(3);
			}
			EnableButtons();
		}

		/// <summary>
		/// Step 1 has no branch because Back is disabled there.
		/// </summary>
		private void BtnBack_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			if (m_nStep == 3)
			{
				// Saves the camera selection into memory before leaving step 3, since
				// PopulateStep3 rebuilds the list on the next visit.
				UnpopulateStep3();
				SwitchStep(2);
			}
			else if (m_nStep == 2)
			{
				SwitchStep(1);
			}
			EnableButtons();
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure, showing one message. The
		/// tests compare with "" exactly, so a name of a single space passes.
		/// </summary>
		private bool ValidateStep1()
		{
			
			string name = tbGroupName.Text;
			string username = tbUsername.Text;
			string password1 = tbPassword.Text;
			string password2 = tbPassword2.Text;

			if (name == "")
			{
				// The message texts are the fields filled by LoadOemSkin.
				ShowMessageBox(m_oOemMsgGroupNameEmpty1, m_oOemMsgGroupNameEmpty2, (int)GalraRo.MsgIcon.ICON_INFORMATION);
				return false;
			}
			if (username == "")
			{
                
                ShowMessageBox(m_oOemMsgUsernameEmpty1, m_oOemMsgUsernameEmpty2, (int)GalraRo.MsgIcon.ICON_INFORMATION);
				return false;
			}
			// Checked before emptiness. Two empty boxes match and then get the empty message; one
			// filled box gets the mismatch message.
			if (password1 != password2)
			{

                ShowMessageBox(m_oOemMsgPasswordMismatch1, m_oOemMsgPasswordMismatch2, (int)GalraRo.MsgIcon.ICON_INFORMATION);
				return false;
			}
			if (password1 == "")
			{
                
                ShowMessageBox(m_oOemMsgPasswordEmpty1, m_oOemMsgPasswordEmpty2, (int)GalraRo.MsgIcon.ICON_INFORMATION);
				return false;
			}
			return true;
		}

        /// <summary>
        /// Set only by LoadOemSkin when Group.ini is found.
        /// </summary>
        string m_oOemMsgGroupNameEmpty1 ;
        string m_oOemMsgGroupNameEmpty2 ;
        string m_oOemMsgUsernameEmpty1 ;
        string m_oOemMsgUsernameEmpty2 ;
        string m_oOemMsgPasswordEmpty1 ;
        string m_oOemMsgPasswordEmpty2 ;
        string m_oOemMsgPasswordMismatch1 ;
        string m_oOemMsgPasswordMismatch2 ;

		/// <summary>
		/// Looks for Group.ini under oPath in the Captions folder. When it is not found, the path
		/// is still stored for later dialogs but no caption or message changes.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			m_oOemPath = oPath;
			if(m_oIniFile.SetNewPathAndFileName(oPath,@"\Captions\","Group.ini")==true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				// The third argument is the text used when the key is absent.
				ListServers.Header = m_oIniFile.Read("LABELS", "LB_SERVER_NAME ", "Server Name");

				// The camera list gets the same path so it can load its own captions.
				ListCameras.LoadOemSkin(oPath); 

				m_oOemMsgGroupNameEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_GROUPNAME_EMPTY1", "Invalid Group Name");
				m_oOemMsgGroupNameEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_GROUPNAME_EMPTY2", "The group name cannot be empty.");
                

				m_oOemMsgUsernameEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_USERNAME_EMPTY1", "Invalid Username");
				m_oOemMsgUsernameEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_USERNAME_EMPTY2", "The username cannot be empty.");
                

				m_oOemMsgPasswordEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password");
				m_oOemMsgPasswordEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty.");
                

				m_oOemMsgPasswordMismatch1= m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
				m_oOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");
			}
		}

		/// <summary>
		/// Overwrites one entry in place; the count and the order of entries do not change.
		/// </summary>
		private void ModifyMemGroupServer(int Index, int nServer, string oUsername, string oPassword)
		{
			m_nGroupServer[Index] = nServer;
			m_oGroupUsername[Index] = oUsername;
			m_oGroupPassword[Index] = oPassword;
		}

		/// <summary>
		/// Only the row text changes, to the catalogue name of the new server.
		/// </summary>
		private void ModifyUIGroupServer(int Index, int nServer)
		{
			ListServers.ModifyLine(Index, m_oServer[nServer]);
		}

		private void RemoveUIGroupServer(int nIndex)
		{
			ListServers.DeleteLine(nIndex);
		}

		/// <summary>
		/// For example, with group servers A, B, C and nIndex 1, the arrays become A, C and the
		/// count 2; cameras on position 1 are removed and those on position 2 move to position 1.
		/// </summary>
		private void RemoveMemGroupServer(int nIndex)
		{
			if (m_nGroupServerCount <= 0)
				return;
			if (nIndex >= m_nGroupServerCount)
				return;

			// Shifts every later slot down one, up to the array end. The last slot is then reset,
			// so unused slots stay blank.
			for (int i = nIndex; i <= MAX_COUNT-2; i++)
			{
				m_nGroupServer[i] = m_nGroupServer[i+1];
				m_oGroupUsername[i] = m_oGroupUsername[i+1];
				m_oGroupPassword[i] = m_oGroupPassword[i+1];
			}
			m_nGroupServer[MAX_COUNT-1] = 0;
			m_oGroupUsername[MAX_COUNT-1] = "";
			m_oGroupPassword[MAX_COUNT-1] = "";
			m_nGroupServerCount--;

			// Any camera using the deleted server is deleted from the group
			RemoveAllGroupCameraForServer(nIndex);

			// Any camera using a server with an index higher than the deleted
			// server is renumbered
			for (int i = 0; i < MAX_COUNT; i++)
				if (m_nGroupCamera[i].nServer > nIndex)
					m_nGroupCamera[i].nServer = m_nGroupCamera[i].nServer - 1;
		}

		/// <summary>
		/// nServer is a group position. For example, cameras (1,0), (1,3), (0,2) with nServer 1:
		/// slot 0 is removed twice as (1,3) slides into it, then (0,2) is kept.
		/// </summary>
		private void RemoveAllGroupCameraForServer(int nServer)
		{
			int i = 0;
			while (i < m_nGroupCameraCount)
			{
				if (nServer != m_nGroupCamera[i].nServer)
				{
					i++;
					continue;
				}
				// No increment here: the removal shifts the next item into slot i, so it is
				// examined on the next pass.
				RemoveGroupCamera(i);
			}
		}

		/// <summary>
		/// Same shift-down scheme as RemoveMemGroupServer, applied to the camera pairs.
		/// </summary>
		private void RemoveGroupCamera(int nIndex)
		{
			if (m_nGroupCameraCount <= 0)
				return;
			for (int i = nIndex; i <= MAX_COUNT-2; i++)
			{
				m_nGroupCamera[i].nServer = m_nGroupCamera[i+1].nServer;
				m_nGroupCamera[i].nCamera = m_nGroupCamera[i+1].nCamera;
			}
			m_nGroupCamera[MAX_COUNT-1].nServer = 0;
			m_nGroupCamera[MAX_COUNT-1].nCamera = 0;
			m_nGroupCameraCount--;
		}

		/// <summary>
		/// nServer is a position in the group's server list (m_nGroupServer), not an index into
		/// m_oServer; nCamera is an index into that server's camera list. Being a struct, each
		/// array slot exists without allocation, which is why fields are assigned directly.
		/// </summary>
		private struct CameraItem
		{
			public int nServer;
			public int nCamera;
		}

		private void PopulateStep3()
		{
			// Clearing first lets each visit to step 3 rebuild the list without duplicates.
			ListCameras.ClearAll();

			for (int i = 0; i < m_nGroupServerCount; i++)
			{
				// The catalogue index is used to look up the name and the cameras; the group
				// position i is what the list is given.
				int nServer = m_nGroupServer[i];
				string oServer = m_oServer[nServer];
				ListCameras.AddAvailableServer(oServer);
				for (int j = 0; j < m_nCameraCount[nServer]; j++)
				{
					string oCamera = m_oCamera[nServer,j];
					// Cameras are keyed by group position i, matching CameraItem.nServer, so the
					// list and the stored selection agree.
					ListCameras.AddAvailableCamera(i, j, oCamera);
				}
			}
			// Restores the selection saved by UnpopulateStep3, so going back and forward again
			// keeps the chosen cameras.
			for (int i = 0; i < m_nGroupCameraCount; i++)
			{
				int nServer = m_nGroupCamera[i].nServer;
				int nCamera = m_nGroupCamera[i].nCamera;
				ListCameras.AddSelectedCamera(nServer, nCamera);
			}

			ListCameras.SelectServer(0);
			EnableButtons();
		}

		private void UnpopulateStep3()
		{
			// Filled by GetSelectedCamera on each pass; the values are group positions and camera
			// indices.
			int nServer = 0;
			int nCamera = 0;

			ClearGroupCamera();
			int count = ListCameras.GetSelectedCount();
			for (int i = 0; i < count; i++)
			{
				// Entries the list cannot return are skipped.
				if (ListCameras.GetSelectedCamera(i, ref nServer, ref nCamera) == true)
					AddGroupCamera(nServer, nCamera);
			}
		}

		/// <summary>
		/// Opens a dialog for a new group server. Its server list holds the catalogue in the same
		/// order, so the index it returns is a catalogue index.
		/// </summary>
		private void ListServers_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
		{
			// The limit is tested before the dialog opens, so a full list gives no dialog at all.
			if (m_nGroupServerCount >= MAX_COUNT)
				return;

			GroupSetupServerForm ServerForm = new GroupSetupServerForm();
			
			ServerForm.ClearServerList();
			for (int i = 0; i < m_nServerCount; i++)
				ServerForm.AddServer(m_oServer[i]);
			// A new entry starts on the first server with empty credentials.
			ServerForm.SetServer(0);
			ServerForm.SetUsername("");
			ServerForm.SetPassword("");

			ServerForm.LoadOemSkin(m_oOemPath);
			// ShowDialog blocks until the dialog closes; m_bAccepted then tells whether the entry
			// was confirmed.
			ServerForm.ShowDialog(this); 

			if (true == ServerForm.m_bAccepted)
			{
				int nServer = ServerForm.m_nServer;
				string oUsername = ServerForm.m_sUsername;
				string oPassword = ServerForm.m_sPassword;
				
				// Memory and row are added one after the other, as AddGroupServer does.
				AddMemGroupServer(nServer, oUsername, oPassword);
				AddUIGroupServer(nServer);
			}
		
			EnableButtons();
		}
	
		private void ListServers_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
		{
			// The selected row index is used directly as the index into the in-memory group server
			// arrays.
			int nIndex = ListServers.GetSelectedIndex();
			if (nIndex < 0)
				return;

			GroupSetupServerForm ServerForm = new GroupSetupServerForm();

			ServerForm.ClearServerList();
			for (int i = 0; i < m_nServerCount; i++)
				ServerForm.AddServer(m_oServer[i]);
			// The dialog opens on the entry's current server and credentials.
			ServerForm.SetServer(m_nGroupServer[nIndex]);
			ServerForm.SetUsername(m_oGroupUsername[nIndex]);
			ServerForm.SetPassword(m_oGroupPassword[nIndex]);

			ServerForm.LoadOemSkin(m_oOemPath);

			ServerForm.ShowDialog(this); 

			if (true == ServerForm.m_bAccepted)
			{
				
				int nServer = ServerForm.m_nServer;
				string oUsername = ServerForm.m_sUsername;
				string oPassword = ServerForm.m_sPassword;
				
				// A different server has its own camera list, so the cameras chosen for this entry
				// are dropped.
				if (m_nGroupServer[nIndex] != nServer)
					RemoveAllGroupCameraForServer(nIndex);
				ModifyMemGroupServer(nIndex, nServer, oUsername, oPassword);
				// Only the row text changes; the row keeps its group position.
				ModifyUIGroupServer(nIndex, nServer);			
			}
		
			EnableButtons();
		}

		/// <summary>
		/// The count test stops a delete when no group server is held.
		/// </summary>
		private void ListServers_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
		{
			if (m_nGroupServerCount <= 0)
				return;
			int nCount = ListServers.GetLineCount();
			if (nCount > 0)
			{
				int nIndex = (int)e.nParam1;
				// Memory and the list rows are kept parallel, so the same row index removes the
				// entry from both.
				RemoveMemGroupServer(nIndex);
				RemoveUIGroupServer(nIndex);
			}

			EnableButtons();
		}

		/// <summary>
		/// Finish does not validate again; EnableButtons has already required at least one selected
		/// camera.
		/// </summary>
		private void BtnFinish_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Copies the on-screen selection into memory first, so handlers of ButtonAccept read
			// the current cameras through GetGroupCamera.
			UnpopulateStep3();
			OnButtonAccept(e);
		}

		/// <summary>
		/// Nothing is saved or rolled back; memory keeps whatever the last step change stored.
		/// </summary>
		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(e);
		}

		/// <summary>
		/// Keeps Finish enabled only while at least one camera is selected.
		/// </summary>
		private void ListCameras_SelectionChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		/// <summary>
		/// Wired to panel2's Paint event; it draws nothing, so the panel shows only its background
		/// and child controls.
		/// </summary>
		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		
		}
	}
}

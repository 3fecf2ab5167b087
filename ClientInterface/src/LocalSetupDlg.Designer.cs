namespace ClientInterface
{
    partial class LocalSetupDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ListServers = new GalraRo.ConfigurableList();
            this.groupGroup = new GalraRo.VstGroupBoxV01();
            this.ListGroups = new GalraRo.ConfigurableList();
            this.BtnAbout = new GalraRo.VstButtonV02();
            this.BtnDisplay = new GalraRo.VstButtonV02();
            this.BtnGroups = new GalraRo.VstButtonV02();
            this.BtnServers = new GalraRo.VstButtonV02();
            this.groupAbout = new GalraRo.VstGroupBoxV01();
            this.lbCopyright = new GalraRo.VstLabelV02(this.components);
            this.lbVersionNumber = new GalraRo.VstLabelV02(this.components);
            this.lbVersion = new GalraRo.VstLabelV02(this.components);
            this.lbAppTitle = new GalraRo.VstLabelV02(this.components);
            this.groupDisplay = new GalraRo.VstGroupBoxV01();
            this.checkShowVideo = new GalraRo.VstCheckBoxV01();
            this.checkAlwaysOnTop = new GalraRo.VstCheckBoxV01();
            this.BtnCancel = new GalraRo.VstButtonV02();
            this.BtnAccept = new GalraRo.VstButtonV02();
            this.groupServer = new GalraRo.VstGroupBoxV01();
            this.groupGroup.SuspendLayout();
            this.groupAbout.SuspendLayout();
            this.groupDisplay.SuspendLayout();
            this.groupServer.SuspendLayout();
            this.SuspendLayout();
            //
            // ListServers
            //
            this.ListServers.AutoAdjustLastColWidth = true;
            this.ListServers.AutoHideScrollbar = true;
            this.ListServers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ListServers.BtnAddAsIcon = false;
            this.ListServers.BtnAddVisible = true;
            this.ListServers.BtnCustom1Visible = false;
            this.ListServers.BtnCustom2Visible = false;
            this.ListServers.BtnDeleteAsIcon = false;
            this.ListServers.BtnDeleteVisible = true;
            this.ListServers.BtnHorizontalPadding = 16;
            this.ListServers.BtnModifyVisible = true;
            this.ListServers.BtnUpDownVisible = true;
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
            this.ListServers.Location = new System.Drawing.Point(19, 31);
            this.ListServers.LockedRows = 0;
            this.ListServers.Margin = new System.Windows.Forms.Padding(4);
            this.ListServers.Name = "ListServers";
            this.ListServers.Size = new System.Drawing.Size(371, 216);
            this.ListServers.TabIndex = 0;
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
            this.ListServers.ButtonDown += new GarneNix.SimpleEventHandler(this.ListServers_ButtonDown);
            this.ListServers.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListServers_ButtonAdd);
            this.ListServers.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListServers_ButtonDelete);
            this.ListServers.ButtonModify += new GarneNix.SimpleEventHandler(this.ListServers_ButtonModify);
            this.ListServers.ButtonUp += new GarneNix.SimpleEventHandler(this.ListServers_ButtonUp);
            //
            // groupGroup
            //
            this.groupGroup.CheckBoxMode = false;
            this.groupGroup.Checked = false;
            this.groupGroup.Controls.Add(this.ListGroups);
            this.groupGroup.ForeColor = System.Drawing.Color.White;
            this.groupGroup.Location = new System.Drawing.Point(440, 62);
            this.groupGroup.Name = "groupGroup";
            this.groupGroup.RadioButtonMode = false;
            this.groupGroup.Size = new System.Drawing.Size(408, 268);
            this.groupGroup.TabIndex = 5;
            this.groupGroup.TabStop = false;
            this.groupGroup.Tag = "LB_GROUP_CONNECTIONS";
            this.groupGroup.Text = "Group Connections";
            this.groupGroup.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            // ListGroups
            //
            this.ListGroups.AutoAdjustLastColWidth = true;
            this.ListGroups.AutoHideScrollbar = true;
            this.ListGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ListGroups.BtnAddAsIcon = false;
            this.ListGroups.BtnAddVisible = true;
            this.ListGroups.BtnCustom1Visible = false;
            this.ListGroups.BtnCustom2Visible = false;
            this.ListGroups.BtnDeleteAsIcon = false;
            this.ListGroups.BtnDeleteVisible = true;
            this.ListGroups.BtnHorizontalPadding = 16;
            this.ListGroups.BtnModifyVisible = true;
            this.ListGroups.BtnUpDownVisible = true;
            this.ListGroups.BtnVerticalPadding = 2;
            this.ListGroups.ComboBoxMode = false;
            this.ListGroups.DoubleClickEditable = false;
            this.ListGroups.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListGroups.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.ListGroups.Header = "Header";
            this.ListGroups.HeaderVisible = true;
            this.ListGroups.ImageList = null;
            this.ListGroups.IndiceColAsIcon = false;
            this.ListGroups.IndiceColVisible = true;
            this.ListGroups.IndiceColWidth = 50;
            this.ListGroups.IndiceHeader = "#";
            this.ListGroups.Location = new System.Drawing.Point(19, 31);
            this.ListGroups.LockedRows = 0;
            this.ListGroups.Margin = new System.Windows.Forms.Padding(4);
            this.ListGroups.Name = "ListGroups";
            this.ListGroups.Size = new System.Drawing.Size(371, 216);
            this.ListGroups.TabIndex = 0;
            this.ListGroups.TagBtnAdd = "BTN_ADD";
            this.ListGroups.TagBtnCustom1 = "";
            this.ListGroups.TagBtnCustom2 = "";
            this.ListGroups.TagBtnDelete = "BTN_DELETE";
            this.ListGroups.TagBtnModify = "BTN_MODIFY";
            this.ListGroups.TextBtnAdd = "Add...";
            this.ListGroups.TextBtnCustom1 = "Custom 1";
            this.ListGroups.TextBtnCustom2 = "Custom 2";
            this.ListGroups.TextBtnDelete = "Delete";
            this.ListGroups.TextBtnModify = "Modify...";
            this.ListGroups.ButtonDown += new GarneNix.SimpleEventHandler(this.ListGroups_ButtonDown);
            this.ListGroups.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListGroups_ButtonAdd);
            this.ListGroups.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListGroups_ButtonDelete);
            this.ListGroups.ButtonModify += new GarneNix.SimpleEventHandler(this.ListGroups_ButtonModify);
            this.ListGroups.ButtonUp += new GarneNix.SimpleEventHandler(this.ListGroups_ButtonUp);
            //
            // BtnAbout
            //
            this.BtnAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAbout.CustomInt1 = 0;
            this.BtnAbout.CustomInt2 = 0;
            this.BtnAbout.CustomInt3 = 0;
            this.BtnAbout.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAbout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAbout.Location = new System.Drawing.Point(305, 11);
            this.BtnAbout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.PushMode = true;
            this.BtnAbout.Size = new System.Drawing.Size(90, 38);
            this.BtnAbout.TabIndex = 3;
            this.BtnAbout.Tag = "BTN_ABOUT";
            this.BtnAbout.Text = "About";
            this.BtnAbout.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAbout.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAbout_ButtonClick);
            //
            // BtnDisplay
            //
            this.BtnDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDisplay.CustomInt1 = 0;
            this.BtnDisplay.CustomInt2 = 0;
            this.BtnDisplay.CustomInt3 = 0;
            this.BtnDisplay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDisplay.Location = new System.Drawing.Point(209, 11);
            this.BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDisplay.Name = "BtnDisplay";
            this.BtnDisplay.PushMode = true;
            this.BtnDisplay.Size = new System.Drawing.Size(90, 38);
            this.BtnDisplay.TabIndex = 2;
            this.BtnDisplay.Tag = "BTN_DISPLAY";
            this.BtnDisplay.Text = "Display";
            this.BtnDisplay.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDisplay.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDisplay_ButtonClick);
            //
            // BtnGroups
            //
            this.BtnGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnGroups.CustomInt1 = 0;
            this.BtnGroups.CustomInt2 = 0;
            this.BtnGroups.CustomInt3 = 0;
            this.BtnGroups.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGroups.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnGroups.Location = new System.Drawing.Point(113, 11);
            this.BtnGroups.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnGroups.Name = "BtnGroups";
            this.BtnGroups.PushMode = true;
            this.BtnGroups.Size = new System.Drawing.Size(90, 38);
            this.BtnGroups.TabIndex = 1;
            this.BtnGroups.Tag = "BTN_GROUPS";
            this.BtnGroups.Text = "Groups";
            this.BtnGroups.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnGroups.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnGroups_ButtonClick);
            //
            // BtnServers
            //
            this.BtnServers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.BtnServers.CustomInt1 = 0;
            this.BtnServers.CustomInt2 = 0;
            this.BtnServers.CustomInt3 = 0;
            this.BtnServers.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnServers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnServers.Location = new System.Drawing.Point(17, 11);
            this.BtnServers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnServers.Name = "BtnServers";
            this.BtnServers.Pushed = true;
            this.BtnServers.PushMode = true;
            this.BtnServers.Size = new System.Drawing.Size(90, 38);
            this.BtnServers.TabIndex = 0;
            this.BtnServers.Tag = "BTN_SERVERS";
            this.BtnServers.Text = "Servers";
            this.BtnServers.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnServers.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnServers_ButtonClick);
            //
            // groupAbout
            //
            this.groupAbout.CheckBoxMode = false;
            this.groupAbout.Checked = false;
            this.groupAbout.Controls.Add(this.lbCopyright);
            this.groupAbout.Controls.Add(this.lbVersionNumber);
            this.groupAbout.Controls.Add(this.lbVersion);
            this.groupAbout.Controls.Add(this.lbAppTitle);
            this.groupAbout.ForeColor = System.Drawing.Color.White;
            this.groupAbout.Location = new System.Drawing.Point(17, 390);
            this.groupAbout.Name = "groupAbout";
            this.groupAbout.RadioButtonMode = false;
            this.groupAbout.Size = new System.Drawing.Size(408, 268);
            this.groupAbout.TabIndex = 6;
            this.groupAbout.TabStop = false;
            this.groupAbout.Tag = "LB_CLIENT_INFORMATION";
            this.groupAbout.Text = "Client Information";
            this.groupAbout.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            // lbCopyright
            //
            this.lbCopyright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCopyright.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCopyright.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCopyright.ForeColor = System.Drawing.Color.White;
            this.lbCopyright.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCopyright.Highlighted = false;
            this.lbCopyright.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCopyright.HotTracked = false;
            this.lbCopyright.Location = new System.Drawing.Point(26, 91);
            this.lbCopyright.Margin = new System.Windows.Forms.Padding(4);
            this.lbCopyright.Name = "lbCopyright";
            this.lbCopyright.Size = new System.Drawing.Size(361, 18);
            this.lbCopyright.TabIndex = 3;
            this.lbCopyright.Text = "(c) Brightfield Labs";
            //
            // lbVersionNumber
            //
            this.lbVersionNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbVersionNumber.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVersionNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersionNumber.ForeColor = System.Drawing.Color.White;
            this.lbVersionNumber.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVersionNumber.Highlighted = false;
            this.lbVersionNumber.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVersionNumber.HotTracked = false;
            this.lbVersionNumber.Location = new System.Drawing.Point(97, 65);
            this.lbVersionNumber.Margin = new System.Windows.Forms.Padding(4);
            this.lbVersionNumber.Name = "lbVersionNumber";
            this.lbVersionNumber.Size = new System.Drawing.Size(71, 18);
            this.lbVersionNumber.TabIndex = 2;
            this.lbVersionNumber.Tag = "";
            this.lbVersionNumber.Text = "2.7.2";
            //
            // lbVersion
            //
            this.lbVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbVersion.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.ForeColor = System.Drawing.Color.White;
            this.lbVersion.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVersion.Highlighted = false;
            this.lbVersion.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVersion.HotTracked = false;
            this.lbVersion.Location = new System.Drawing.Point(26, 65);
            this.lbVersion.Margin = new System.Windows.Forms.Padding(4);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(63, 18);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.Tag = "LB_VERSION";
            this.lbVersion.Text = "Version:";
            //
            // lbAppTitle
            //
            this.lbAppTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbAppTitle.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAppTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAppTitle.ForeColor = System.Drawing.Color.White;
            this.lbAppTitle.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAppTitle.Highlighted = false;
            this.lbAppTitle.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAppTitle.HotTracked = false;
            this.lbAppTitle.Location = new System.Drawing.Point(26, 39);
            this.lbAppTitle.Margin = new System.Windows.Forms.Padding(4);
            this.lbAppTitle.Name = "lbAppTitle";
            this.lbAppTitle.Size = new System.Drawing.Size(361, 18);
            this.lbAppTitle.TabIndex = 0;
            this.lbAppTitle.Text = "VST OneTrack Client";
            //
            // groupDisplay
            //
            this.groupDisplay.CheckBoxMode = false;
            this.groupDisplay.Checked = false;
            this.groupDisplay.Controls.Add(this.checkShowVideo);
            this.groupDisplay.Controls.Add(this.checkAlwaysOnTop);
            this.groupDisplay.ForeColor = System.Drawing.Color.White;
            this.groupDisplay.Location = new System.Drawing.Point(440, 390);
            this.groupDisplay.Name = "groupDisplay";
            this.groupDisplay.RadioButtonMode = false;
            this.groupDisplay.Size = new System.Drawing.Size(408, 268);
            this.groupDisplay.TabIndex = 7;
            this.groupDisplay.TabStop = false;
            this.groupDisplay.Tag = "LB_DISPLAY_SETTINGS";
            this.groupDisplay.Text = "Display Settings";
            this.groupDisplay.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            // checkShowVideo
            //
            this.checkShowVideo.Alignment = GalraRo.VstCheckBoxV01.LabelAlignment.Left;
            this.checkShowVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.checkShowVideo.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkShowVideo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkShowVideo.Highlighted = false;
            this.checkShowVideo.Location = new System.Drawing.Point(29, 69);
            this.checkShowVideo.Margin = new System.Windows.Forms.Padding(4);
            this.checkShowVideo.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkShowVideo.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkShowVideo.Name = "checkShowVideo";
            this.checkShowVideo.RadioButtonMode = false;
            this.checkShowVideo.Size = new System.Drawing.Size(325, 22);
            this.checkShowVideo.TabIndex = 1;
            this.checkShowVideo.Tag = "LB_SHOW_VIDEO";
            this.checkShowVideo.Text = "Show Video Window";
            //
            // checkAlwaysOnTop
            //
            this.checkAlwaysOnTop.Alignment = GalraRo.VstCheckBoxV01.LabelAlignment.Left;
            this.checkAlwaysOnTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.checkAlwaysOnTop.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.checkAlwaysOnTop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkAlwaysOnTop.Highlighted = false;
            this.checkAlwaysOnTop.Location = new System.Drawing.Point(29, 37);
            this.checkAlwaysOnTop.Margin = new System.Windows.Forms.Padding(4);
            this.checkAlwaysOnTop.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkAlwaysOnTop.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkAlwaysOnTop.Name = "checkAlwaysOnTop";
            this.checkAlwaysOnTop.RadioButtonMode = false;
            this.checkAlwaysOnTop.Size = new System.Drawing.Size(325, 22);
            this.checkAlwaysOnTop.TabIndex = 0;
            this.checkAlwaysOnTop.Tag = "LB_ALWAYS_ON_TOP";
            this.checkAlwaysOnTop.Text = "Always On Top";
            //
            // BtnCancel
            //
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(335, 342);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
            //
            // BtnAccept
            //
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(239, 342);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 8;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
            //
            // groupServer
            //
            this.groupServer.CheckBoxMode = false;
            this.groupServer.Checked = false;
            this.groupServer.Controls.Add(this.ListServers);
            this.groupServer.Location = new System.Drawing.Point(17, 62);
            this.groupServer.Margin = new System.Windows.Forms.Padding(4);
            this.groupServer.Name = "groupServer";
            this.groupServer.RadioButtonMode = false;
            this.groupServer.Size = new System.Drawing.Size(408, 268);
            this.groupServer.TabIndex = 10;
            this.groupServer.TabStop = false;
            this.groupServer.Tag = "LB_SERVER_CONNECTIONS";
            this.groupServer.Text = "Server Connections";
            this.groupServer.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            // LocalSetupDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.groupServer);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupDisplay);
            this.Controls.Add(this.groupAbout);
            this.Controls.Add(this.groupGroup);
            this.Controls.Add(this.BtnAbout);
            this.Controls.Add(this.BtnDisplay);
            this.Controls.Add(this.BtnGroups);
            this.Controls.Add(this.BtnServers);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LocalSetupDlg";
            this.Size = new System.Drawing.Size(1050, 714);
            this.Load += new System.EventHandler(this.LocalSetupDlg_Load);
            this.groupGroup.ResumeLayout(false);
            this.groupGroup.PerformLayout();
            this.groupAbout.ResumeLayout(false);
            this.groupAbout.PerformLayout();
            this.groupDisplay.ResumeLayout(false);
            this.groupDisplay.PerformLayout();
            this.groupServer.ResumeLayout(false);
            this.groupServer.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private GalraRo.VstButtonV02 BtnServers;
        private GalraRo.VstButtonV02 BtnGroups;
        private GalraRo.VstButtonV02 BtnDisplay;
        private GalraRo.VstButtonV02 BtnAbout;
        private GalraRo.ConfigurableList ListServers;
        private GalraRo.VstGroupBoxV01 groupGroup;
        private GalraRo.ConfigurableList ListGroups;
        private GalraRo.VstGroupBoxV01 groupAbout;
        private GalraRo.VstLabelV02 lbCopyright;
        private GalraRo.VstLabelV02 lbVersionNumber;
        private GalraRo.VstLabelV02 lbVersion;
        private GalraRo.VstLabelV02 lbAppTitle;
        private GalraRo.VstGroupBoxV01 groupDisplay;
        private GalraRo.VstCheckBoxV01 checkShowVideo;
        private GalraRo.VstCheckBoxV01 checkAlwaysOnTop;
        private GalraRo.VstButtonV02 BtnCancel;
        private GalraRo.VstButtonV02 BtnAccept;
        private GalraRo.VstGroupBoxV01 groupServer;
    }
}

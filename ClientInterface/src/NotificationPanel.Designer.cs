namespace ClientInterface
{
    partial class NotificationPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationPanel));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.BtnConfig2 = new GalraRo.VstButtonV02();
            this.BtnServers2 = new GalraRo.VstButtonV02();
            this.BtnNotif2 = new GalraRo.VstButtonV02();
            this.labelConnections = new System.Windows.Forms.Label();
            this.statusWndDecoration1 = new GalraRo.StatusWndDecoration();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelNotif = new System.Windows.Forms.Panel();
            this.BtnNext = new GalraRo.VstButtonV02();
            this.BtnPrev = new GalraRo.VstButtonV02();
            this.BtnAck = new GalraRo.VstButtonV02();
            this.notificationWnd1 = new ClientInterface.NotificationWnd();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.BtnOptions = new GalraRo.VstButtonV02();
            this.LbConfigDesc = new System.Windows.Forms.Label();
            this.panelServers = new System.Windows.Forms.Panel();
            this.BtnOpenServer = new GalraRo.VstButtonV02();
            this.notificationPanelServers1 = new ClientInterface.NotificationPanelServers();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelNotif.SuspendLayout();
            this.panelConfig.SuspendLayout();
            this.panelServers.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.BtnConfig2);
            this.panelTop.Controls.Add(this.BtnServers2);
            this.panelTop.Controls.Add(this.BtnNotif2);
            this.panelTop.Controls.Add(this.labelConnections);
            this.panelTop.Controls.Add(this.statusWndDecoration1);
            this.panelTop.Controls.Add(this.pictureBoxLogo);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(449, 91);
            this.panelTop.TabIndex = 36;
            this.panelTop.Resize += new System.EventHandler(this.panelTop_Resize);
            // 
            // BtnConfig2
            // 
            this.BtnConfig2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnConfig2.CustomInt1 = 0;
            this.BtnConfig2.CustomInt2 = 0;
            this.BtnConfig2.CustomInt3 = 0;
            this.BtnConfig2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConfig2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnConfig2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnConfig2.Icon")));
            this.BtnConfig2.Location = new System.Drawing.Point(92, 49);
            this.BtnConfig2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnConfig2.Name = "BtnConfig2";
            this.BtnConfig2.PushMode = true;
            this.BtnConfig2.Size = new System.Drawing.Size(44, 38);
            this.BtnConfig2.TabIndex = 46;
            this.BtnConfig2.Tag = "";
            this.BtnConfig2.Text = "Button";
            this.BtnConfig2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnConfig2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnConfig2_ButtonClick);
            // 
            // BtnServers2
            // 
            this.BtnServers2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnServers2.CustomInt1 = 0;
            this.BtnServers2.CustomInt2 = 0;
            this.BtnServers2.CustomInt3 = 0;
            this.BtnServers2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnServers2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnServers2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnServers2.Icon")));
            this.BtnServers2.Location = new System.Drawing.Point(47, 49);
            this.BtnServers2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnServers2.Name = "BtnServers2";
            this.BtnServers2.PushMode = true;
            this.BtnServers2.Size = new System.Drawing.Size(44, 38);
            this.BtnServers2.TabIndex = 45;
            this.BtnServers2.Tag = "";
            this.BtnServers2.Text = "Button";
            this.BtnServers2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnServers2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnServers2_ButtonClick);
            // 
            // BtnNotif2
            // 
            this.BtnNotif2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnNotif2.CustomInt1 = 0;
            this.BtnNotif2.CustomInt2 = 0;
            this.BtnNotif2.CustomInt3 = 0;
            this.BtnNotif2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNotif2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnNotif2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnNotif2.Icon")));
            this.BtnNotif2.Location = new System.Drawing.Point(2, 49);
            this.BtnNotif2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnNotif2.Name = "BtnNotif2";
            this.BtnNotif2.PushMode = true;
            this.BtnNotif2.Size = new System.Drawing.Size(44, 38);
            this.BtnNotif2.TabIndex = 44;
            this.BtnNotif2.Tag = "";
            this.BtnNotif2.Text = "Button";
            this.BtnNotif2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnNotif2.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnNotif2_ButtonClick);
            // 
            // labelConnections
            // 
            this.labelConnections.BackColor = System.Drawing.Color.Black;
            this.labelConnections.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnections.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelConnections.Location = new System.Drawing.Point(7, 13);
            this.labelConnections.Name = "labelConnections";
            this.labelConnections.Size = new System.Drawing.Size(148, 19);
            this.labelConnections.TabIndex = 37;
            this.labelConnections.Text = "Connections: 255/255";
            this.labelConnections.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // statusWndDecoration1
            // 
            this.statusWndDecoration1.BorderRatio = 0.5F;
            this.statusWndDecoration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.statusWndDecoration1.Name = "statusWndDecoration1";
            this.statusWndDecoration1.Size = new System.Drawing.Size(161, 43);
            this.statusWndDecoration1.TabIndex = 36;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::ClientInterface.Properties.Resources.CMSLogo3;
            this.pictureBoxLogo.Location = new System.Drawing.Point(161, -3);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(207, 94);
            this.pictureBoxLogo.TabIndex = 35;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelNotif
            // 
            this.panelNotif.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelNotif.Controls.Add(this.BtnNext);
            this.panelNotif.Controls.Add(this.BtnPrev);
            this.panelNotif.Controls.Add(this.BtnAck);
            this.panelNotif.Controls.Add(this.notificationWnd1);
            this.panelNotif.Location = new System.Drawing.Point(3, 97);
            this.panelNotif.Name = "panelNotif";
            this.panelNotif.Size = new System.Drawing.Size(351, 411);
            this.panelNotif.TabIndex = 37;
            this.panelNotif.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNotif_Paint);
            this.panelNotif.Resize += new System.EventHandler(this.panelNotif_Resize);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnNext.CustomInt1 = 0;
            this.BtnNext.CustomInt2 = 0;
            this.BtnNext.CustomInt3 = 0;
            this.BtnNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnNext.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnNext.Icon")));
            this.BtnNext.Location = new System.Drawing.Point(147, 365);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(2);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(44, 38);
            this.BtnNext.TabIndex = 44;
            this.BtnNext.Tag = "";
            this.BtnNext.Text = "Next";
            this.BtnNext.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnNext.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnNext_ButtonClick);
            // 
            // BtnPrev
            // 
            this.BtnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPrev.CustomInt1 = 0;
            this.BtnPrev.CustomInt2 = 0;
            this.BtnPrev.CustomInt3 = 0;
            this.BtnPrev.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPrev.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPrev.Icon")));
            this.BtnPrev.Location = new System.Drawing.Point(100, 365);
            this.BtnPrev.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(44, 38);
            this.BtnPrev.TabIndex = 43;
            this.BtnPrev.Tag = "";
            this.BtnPrev.Text = "Prev";
            this.BtnPrev.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPrev.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPrev_ButtonClick);
            // 
            // BtnAck
            // 
            this.BtnAck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAck.CustomInt1 = 0;
            this.BtnAck.CustomInt2 = 0;
            this.BtnAck.CustomInt3 = 0;
            this.BtnAck.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAck.Location = new System.Drawing.Point(4, 365);
            this.BtnAck.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAck.Name = "BtnAck";
            this.BtnAck.Size = new System.Drawing.Size(90, 38);
            this.BtnAck.TabIndex = 42;
            this.BtnAck.Tag = "BTN_ACK";
            this.BtnAck.Text = "Ack";
            this.BtnAck.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAck.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAck_ButtonClick);
            // 
            // notificationWnd1
            // 
            this.notificationWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notificationWnd1.Location = new System.Drawing.Point(0, 0);
            this.notificationWnd1.Name = "notificationWnd1";
            this.notificationWnd1.Size = new System.Drawing.Size(236, 213);
            this.notificationWnd1.TabIndex = 34;
            this.notificationWnd1.OpenWithClient += new GarneNix.NotificationEventHandler(this.notificationWnd1_OpenWithClient);
            this.notificationWnd1.NotificationSelected += new GarneNix.NotificationEventHandler(this.notificationWnd1_NotificationSelected);
            // 
            // panelConfig
            // 
            this.panelConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConfig.Controls.Add(this.BtnOptions);
            this.panelConfig.Controls.Add(this.LbConfigDesc);
            this.panelConfig.Location = new System.Drawing.Point(677, 97);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(269, 254);
            this.panelConfig.TabIndex = 40;
            this.panelConfig.Resize += new System.EventHandler(this.panelConfig_Resize);
            // 
            // BtnOptions
            // 
            this.BtnOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnOptions.CustomInt1 = 0;
            this.BtnOptions.CustomInt2 = 0;
            this.BtnOptions.CustomInt3 = 0;
            this.BtnOptions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnOptions.Location = new System.Drawing.Point(92, 64);
            this.BtnOptions.Margin = new System.Windows.Forms.Padding(2);
            this.BtnOptions.Name = "BtnOptions";
            this.BtnOptions.Size = new System.Drawing.Size(90, 38);
            this.BtnOptions.TabIndex = 42;
            this.BtnOptions.Tag = "BTN_OPTIONS";
            this.BtnOptions.Text = "Options...";
            this.BtnOptions.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnOptions.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnOptions_ButtonClick);
            // 
            // LbConfigDesc
            // 
            this.LbConfigDesc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbConfigDesc.ForeColor = System.Drawing.Color.White;
            this.LbConfigDesc.Location = new System.Drawing.Point(21, 24);
            this.LbConfigDesc.Name = "LbConfigDesc";
            this.LbConfigDesc.Size = new System.Drawing.Size(224, 40);
            this.LbConfigDesc.TabIndex = 39;
            this.LbConfigDesc.Tag = "MSG_CONFIG_DESC";
            this.LbConfigDesc.Text = "To access the configuration, click the button below:";
            this.LbConfigDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelServers
            // 
            this.panelServers.Controls.Add(this.BtnOpenServer);
            this.panelServers.Controls.Add(this.notificationPanelServers1);
            this.panelServers.Location = new System.Drawing.Point(360, 97);
            this.panelServers.Name = "panelServers";
            this.panelServers.Size = new System.Drawing.Size(294, 411);
            this.panelServers.TabIndex = 41;
            this.panelServers.Resize += new System.EventHandler(this.panelServers_Resize);
            // 
            // BtnOpenServer
            // 
            this.BtnOpenServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnOpenServer.CustomInt1 = 0;
            this.BtnOpenServer.CustomInt2 = 0;
            this.BtnOpenServer.CustomInt3 = 0;
            this.BtnOpenServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOpenServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnOpenServer.Location = new System.Drawing.Point(59, 365);
            this.BtnOpenServer.Margin = new System.Windows.Forms.Padding(2);
            this.BtnOpenServer.Name = "BtnOpenServer";
            this.BtnOpenServer.Size = new System.Drawing.Size(90, 38);
            this.BtnOpenServer.TabIndex = 41;
            this.BtnOpenServer.Tag = "BTN_OPEN_CLIENT";
            this.BtnOpenServer.Text = "Open...";
            this.BtnOpenServer.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnOpenServer.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnOpenServer_ButtonClick);
            // 
            // notificationPanelServers1
            // 
            this.notificationPanelServers1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.notificationPanelServers1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notificationPanelServers1.Location = new System.Drawing.Point(0, 0);
            this.notificationPanelServers1.Name = "notificationPanelServers1";
            this.notificationPanelServers1.Size = new System.Drawing.Size(259, 270);
            this.notificationPanelServers1.TabIndex = 39;
            this.notificationPanelServers1.ServerSelectionChanged += new SimpleEventHandler(this.notificationPanelServers1_ServerSelectionChanged);
            // 
            // NotificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelServers);
            this.Controls.Add(this.panelConfig);
            this.Controls.Add(this.panelNotif);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationPanel";
            this.Size = new System.Drawing.Size(980, 519);
            this.Load += new System.EventHandler(this.NotificationPanel_Load);
            this.Resize += new System.EventHandler(this.NotificationPanel_Resize);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelNotif.ResumeLayout(false);
            this.panelConfig.ResumeLayout(false);
            this.panelServers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelConnections;
        private GalraRo.StatusWndDecoration statusWndDecoration1;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panelNotif;
        private NotificationWnd notificationWnd1;
        private NotificationPanelServers notificationPanelServers1;
        private System.Windows.Forms.Panel panelConfig;
        private System.Windows.Forms.Label LbConfigDesc;
        private System.Windows.Forms.Panel panelServers;
        private GalraRo.VstButtonV02 BtnOpenServer;
        private GalraRo.VstButtonV02 BtnOptions;
        private GalraRo.VstButtonV02 BtnAck;
        private GalraRo.VstButtonV02 BtnPrev;
        private GalraRo.VstButtonV02 BtnNext;
        private GalraRo.VstButtonV02 BtnNotif2;
        private GalraRo.VstButtonV02 BtnConfig2;
        private GalraRo.VstButtonV02 BtnServers2;
    }
}

namespace ClientInterface
{
    public partial class PlaybackPanelLog
    {
        private System.ComponentModel.IContainer components = null;
        private ClientInterface.EventLogWnd eventLogWnd1;
        private System.Windows.Forms.Panel panelbottom;
        private System.Windows.Forms.Panel panelTop;
        private GalraRo.EventLogFilters eventLogFilters1;
        private GalraRo.VstButtonV02 BtnPrint;
        private GalraRo.VstButtonV02 BtnRefresh;
        private System.Windows.Forms.Panel panelDpiRef;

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
            this.panelbottom = new System.Windows.Forms.Panel();
            this.BtnRefresh = new GalraRo.VstButtonV02();
            this.BtnPrint = new GalraRo.VstButtonV02();
            this.panelTop = new System.Windows.Forms.Panel();
            this.eventLogFilters1 = new GalraRo.EventLogFilters();
            this.eventLogWnd1 = new ClientInterface.EventLogWnd();
            this.panelDpiRef = new System.Windows.Forms.Panel();
            this.panelbottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelbottom
            // 
            this.panelbottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelbottom.Controls.Add(this.BtnRefresh);
            this.panelbottom.Controls.Add(this.BtnPrint);
            this.panelbottom.Location = new System.Drawing.Point(3, 471);
            this.panelbottom.Name = "panelbottom";
            this.panelbottom.Size = new System.Drawing.Size(390, 49);
            this.panelbottom.TabIndex = 3;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnRefresh.CustomInt1 = 0;
            this.BtnRefresh.CustomInt2 = 0;
            this.BtnRefresh.CustomInt3 = 0;
            this.BtnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnRefresh.Location = new System.Drawing.Point(103, 1);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(90, 38);
            this.BtnRefresh.TabIndex = 17;
            this.BtnRefresh.Tag = "BTN_REFRESH";
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.TextFont = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.BtnRefresh.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnRefresh_ButtonClick);
            // 
            // BtnPrint
            // 
            this.BtnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPrint.CustomInt1 = 0;
            this.BtnPrint.CustomInt2 = 0;
            this.BtnPrint.CustomInt3 = 0;
            this.BtnPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPrint.Location = new System.Drawing.Point(4, 1);
            this.BtnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(90, 38);
            this.BtnPrint.TabIndex = 16;
            this.BtnPrint.Tag = "BTN_PRINT";
            this.BtnPrint.Text = "Print...";
            this.BtnPrint.TextFont = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.BtnPrint.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPrint_ButtonClick);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.eventLogFilters1);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(413, 117);
            this.panelTop.TabIndex = 4;
            // 
            // eventLogFilters1
            // 
            this.eventLogFilters1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.eventLogFilters1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventLogFilters1.Location = new System.Drawing.Point(0, 0);
            this.eventLogFilters1.Name = "eventLogFilters1";
            this.eventLogFilters1.Size = new System.Drawing.Size(273, 117);
            this.eventLogFilters1.TabIndex = 2;
            this.eventLogFilters1.FilterChanged += new System.EventHandler(this.eventLogFilters1_FilterChanged);
            // 
            // eventLogWnd1
            // 
            this.eventLogWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventLogWnd1.Location = new System.Drawing.Point(0, 211);
            this.eventLogWnd1.Name = "eventLogWnd1";
            this.eventLogWnd1.Size = new System.Drawing.Size(413, 239);
            this.eventLogWnd1.TabIndex = 1;
            this.eventLogWnd1.CameraSwitchFromLog += new GarneNix.SimpleEventHandler(this.eventLogWnd1_CameraSwitchFromLog);
            this.eventLogWnd1.EventSelected += new GarneNix.SimpleEventHandler(this.eventLogWnd1_EventSelected);
            this.eventLogWnd1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eventLogWnd1_KeyUp);
            this.eventLogWnd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.eventLogWnd1_KeyPress);
            this.eventLogWnd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eventLogWnd1_KeyDown);
            // 
            // panelDpiRef
            // 
            this.panelDpiRef.Location = new System.Drawing.Point(305, 130);
            this.panelDpiRef.Name = "panelDpiRef";
            this.panelDpiRef.Size = new System.Drawing.Size(100, 100);
            this.panelDpiRef.TabIndex = 5;
            // 
            // PlaybackPanelLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelDpiRef);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelbottom);
            this.Controls.Add(this.eventLogWnd1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlaybackPanelLog";
            this.Size = new System.Drawing.Size(420, 530);
            this.Load += new System.EventHandler(this.PlaybackPanelLog_Load);
            this.Resize += new System.EventHandler(this.PlaybackPanelLog_Resize);
            this.panelbottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public event System.EventHandler ButtonRefresh;
        protected virtual void OnButtonRefresh(System.EventArgs e) { if (ButtonRefresh != null) ButtonRefresh(this, e); }

        public event GarneNix.SimpleEventHandler EventSelected;
        protected virtual void OnEventSelected(GarneNix.SimpleEventArgs e) { if (EventSelected != null) EventSelected(this, e); }

        public event GarneNix.SimpleEventHandler CameraSwitchFromLog;
        protected virtual void OnCameraSwitchFromLog(GarneNix.SimpleEventArgs e) { if (CameraSwitchFromLog != null) CameraSwitchFromLog(this, e); }

        public event System.EventHandler FilterChanged;
        protected virtual void OnFilterChanged(System.EventArgs e) { if (FilterChanged != null) FilterChanged(this, e); }
    }
}

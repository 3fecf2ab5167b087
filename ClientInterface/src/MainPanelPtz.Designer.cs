namespace ClientInterface
{
    partial class MainPanelPtz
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.BtnManual = new GalraRo.VstButtonV02();
            this.BtnGo = new GalraRo.VstButtonV02();
            this.cbCamera = new GalraRo.VstComboBoxV02();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbPreset = new GalraRo.VstComboBoxV02();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnManual
            // 
            this.BtnManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnManual.CustomInt1 = 0;
            this.BtnManual.CustomInt2 = 0;
            this.BtnManual.CustomInt3 = 0;
            this.BtnManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnManual.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnManual.Location = new System.Drawing.Point(58, 228);
            this.BtnManual.Margin = new System.Windows.Forms.Padding(2);
            this.BtnManual.Name = "BtnManual";
            this.BtnManual.PushMode = true;
            this.BtnManual.Size = new System.Drawing.Size(90, 38);
            this.BtnManual.TabIndex = 3;
            this.BtnManual.Tag = "BTN_MANUAL";
            this.BtnManual.Text = "Manual";
            this.BtnManual.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnManual.Unpushable = true;
            this.BtnManual.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnManual_ButtonClick);
            // 
            // BtnGo
            // 
            this.BtnGo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnGo.CustomInt1 = 0;
            this.BtnGo.CustomInt2 = 0;
            this.BtnGo.CustomInt3 = 0;
            this.BtnGo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnGo.Location = new System.Drawing.Point(156, 183);
            this.BtnGo.Margin = new System.Windows.Forms.Padding(2);
            this.BtnGo.Name = "BtnGo";
            this.BtnGo.Size = new System.Drawing.Size(43, 35);
            this.BtnGo.TabIndex = 2;
            this.BtnGo.Tag = "BTN_GO";
            this.BtnGo.Text = "Go";
            this.BtnGo.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnGo.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnGo_ButtonClick);
            // 
            // cbCamera
            // 
            this.cbCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.cbCamera.CheckBoxMode = false;
            this.cbCamera.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbCamera.ForeColor = System.Drawing.Color.White;
            this.cbCamera.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.cbCamera.Highlighted = false;
            this.cbCamera.ImageList = null;
            this.cbCamera.Location = new System.Drawing.Point(8, 0);
            this.cbCamera.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCamera.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbCamera.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.NoneString = "None";
            this.cbCamera.SelectedIndex = -1;
            this.cbCamera.Size = new System.Drawing.Size(185, 24);
            this.cbCamera.TabIndex = 0;
            this.cbCamera.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbCamera.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbCamera_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbPreset);
            this.panel1.Controls.Add(this.ptzControl1);
            this.panel1.Controls.Add(this.BtnManual);
            this.panel1.Controls.Add(this.BtnGo);
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 275);
            this.panel1.TabIndex = 8;
            // 
            // cbPreset
            // 
            this.cbPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.cbPreset.CheckBoxMode = false;
            this.cbPreset.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbPreset.ForeColor = System.Drawing.Color.White;
            this.cbPreset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.cbPreset.Highlighted = false;
            this.cbPreset.ImageList = null;
            this.cbPreset.Location = new System.Drawing.Point(8, 186);
            this.cbPreset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbPreset.Name = "cbPreset";
            this.cbPreset.NoneString = "None";
            this.cbPreset.SelectedIndex = -1;
            this.cbPreset.Size = new System.Drawing.Size(142, 24);
            this.cbPreset.TabIndex = 1;
            this.cbPreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(40, 0);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(128, 180);
            this.ptzControl1.TabIndex = 7;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.Load += new System.EventHandler(this.ptzControl1_Load);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // MainPanelPtz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbCamera);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelPtz";
            this.Size = new System.Drawing.Size(714, 597);
            this.Load += new System.EventHandler(this.MainPanelPtz_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstButtonV02 BtnManual;
        private GalraRo.VstButtonV02 BtnGo;
        private GalraRo.VstComboBoxV02 cbCamera;
        private System.Windows.Forms.Panel panel1;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstComboBoxV02 cbPreset;
    }
}

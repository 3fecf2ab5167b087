namespace DialogInterface
{
    partial class ZonePanelMask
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelMask));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.BtnToggleArrow = new GalraRo.VstButtonV02();
            this.BtnClear = new GalraRo.VstButtonV02();
            this.BtnCloseZone = new GalraRo.VstButtonV02();
            this.BtnErase = new GalraRo.VstButtonV02();
            this.BtnDraw = new GalraRo.VstButtonV02();
            this.List1 = new GalraRo.ConfigurableList();
            this.BtnPattern = new GalraRo.VstButtonV02();
            this.comboPattern = new GalraRo.VstComboBoxV02();
            this.BtnEdit = new GalraRo.VstButtonV02();
            this.BtnPtz = new GalraRo.VstButtonV02();
            this.BtnBullseye = new GalraRo.VstButtonV02();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridColor1.ico");
            this.imageList1.Images.SetKeyName(1, "GridColor2.ico");
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.BtnToggleArrow);
            this.panelEdit.Controls.Add(this.BtnClear);
            this.panelEdit.Controls.Add(this.BtnCloseZone);
            this.panelEdit.Controls.Add(this.BtnErase);
            this.panelEdit.Controls.Add(this.BtnDraw);
            this.panelEdit.Controls.Add(this.List1);
            this.panelEdit.Location = new System.Drawing.Point(0, 268);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(225, 270);
            this.panelEdit.TabIndex = 6;
            // 
            // BtnToggleArrow
            // 
            this.BtnToggleArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnToggleArrow.CustomInt1 = 0;
            this.BtnToggleArrow.CustomInt2 = 0;
            this.BtnToggleArrow.CustomInt3 = 0;
            this.BtnToggleArrow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnToggleArrow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnToggleArrow.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnToggleArrow.Icon")));
            this.BtnToggleArrow.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnToggleArrow.IconDisabled")));
            this.BtnToggleArrow.Location = new System.Drawing.Point(21, 45);
            this.BtnToggleArrow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnToggleArrow.Name = "BtnToggleArrow";
            this.BtnToggleArrow.Size = new System.Drawing.Size(44, 38);
            this.BtnToggleArrow.TabIndex = 3;
            this.BtnToggleArrow.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnToggleArrow.Visible = false;
            // 
            // BtnClear
            // 
            this.BtnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnClear.CustomInt1 = 0;
            this.BtnClear.CustomInt2 = 0;
            this.BtnClear.CustomInt3 = 0;
            this.BtnClear.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnClear.Location = new System.Drawing.Point(113, 45);
            this.BtnClear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(93, 38);
            this.BtnClear.TabIndex = 4;
            this.BtnClear.Tag = "BTN_CLEAR";
            this.BtnClear.Text = "Clear All";
            this.BtnClear.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnClear.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnClear_ButtonClick);
            // 
            // BtnCloseZone
            // 
            this.BtnCloseZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCloseZone.CustomInt1 = 0;
            this.BtnCloseZone.CustomInt2 = 0;
            this.BtnCloseZone.CustomInt3 = 0;
            this.BtnCloseZone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCloseZone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCloseZone.Location = new System.Drawing.Point(113, 3);
            this.BtnCloseZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCloseZone.Name = "BtnCloseZone";
            this.BtnCloseZone.Size = new System.Drawing.Size(93, 38);
            this.BtnCloseZone.TabIndex = 2;
            this.BtnCloseZone.Tag = "BTN_CLOSE_ZONE";
            this.BtnCloseZone.Text = "Close";
            this.BtnCloseZone.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCloseZone.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCloseZone_ButtonClick);
            // 
            // BtnErase
            // 
            this.BtnErase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnErase.CustomInt1 = 0;
            this.BtnErase.CustomInt2 = 0;
            this.BtnErase.CustomInt3 = 0;
            this.BtnErase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnErase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnErase.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnErase.Icon")));
            this.BtnErase.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnErase.IconDisabled")));
            this.BtnErase.Location = new System.Drawing.Point(67, 3);
            this.BtnErase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnErase.Name = "BtnErase";
            this.BtnErase.PushMode = true;
            this.BtnErase.Size = new System.Drawing.Size(44, 38);
            this.BtnErase.TabIndex = 1;
            this.BtnErase.Text = "Log";
            this.BtnErase.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnErase.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnErase_ButtonClick);
            // 
            // BtnDraw
            // 
            this.BtnDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDraw.CustomInt1 = 0;
            this.BtnDraw.CustomInt2 = 0;
            this.BtnDraw.CustomInt3 = 0;
            this.BtnDraw.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDraw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDraw.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnDraw.Icon")));
            this.BtnDraw.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnDraw.IconDisabled")));
            this.BtnDraw.Location = new System.Drawing.Point(21, 3);
            this.BtnDraw.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDraw.Name = "BtnDraw";
            this.BtnDraw.PushMode = true;
            this.BtnDraw.Size = new System.Drawing.Size(44, 38);
            this.BtnDraw.TabIndex = 0;
            this.BtnDraw.Text = "Log";
            this.BtnDraw.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDraw.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDraw_ButtonClick);
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.List1.BtnAddAsIcon = true;
            this.List1.BtnAddVisible = true;
            this.List1.BtnCustom1Visible = false;
            this.List1.BtnCustom2Visible = false;
            this.List1.BtnDeleteAsIcon = true;
            this.List1.BtnDeleteVisible = true;
            this.List1.BtnHorizontalPadding = 6;
            this.List1.BtnModifyVisible = false;
            this.List1.BtnUpDownVisible = true;
            this.List1.BtnVerticalPadding = 2;
            this.List1.ComboBoxMode = false;
            this.List1.DoubleClickEditable = true;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.Header = "Zone Name";
            this.List1.HeaderVisible = true;
            this.List1.ImageList = null;
            this.List1.IndiceColAsIcon = true;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 25;
            this.List1.IndiceHeader = " ";
            this.List1.Location = new System.Drawing.Point(9, 87);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(213, 174);
            this.List1.TabIndex = 5;
            this.List1.TagBtnAdd = "";
            this.List1.TagBtnCustom1 = "";
            this.List1.TagBtnCustom2 = "";
            this.List1.TagBtnDelete = "";
            this.List1.TagBtnModify = "";
            this.List1.TextBtnAdd = "Add...";
            this.List1.TextBtnCustom1 = "Set";
            this.List1.TextBtnCustom2 = "Test";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Modify...";
            this.List1.ButtonDown += new GarneNix.SimpleEventHandler(this.List1_ButtonDown);
            this.List1.LineSelected += new GarneNix.SimpleEventHandler(this.List1_LineSelected);
            this.List1.ButtonAdd += new GarneNix.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new GarneNix.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonUp += new GarneNix.SimpleEventHandler(this.List1_ButtonUp);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPattern.CustomInt1 = 0;
            this.BtnPattern.CustomInt2 = 0;
            this.BtnPattern.CustomInt3 = 0;
            this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPattern.Location = new System.Drawing.Point(180, 0);
            this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(42, 38);
            this.BtnPattern.TabIndex = 1;
            this.BtnPattern.Tag = "";
            this.BtnPattern.Text = "...";
            this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // comboPattern
            // 
            this.comboPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboPattern.CheckBoxMode = false;
            this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.ForeColor = System.Drawing.Color.White;
            this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboPattern.Highlighted = false;
            this.comboPattern.ImageList = null;
            this.comboPattern.Location = new System.Drawing.Point(9, 6);
            this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.NoneString = "None";
            this.comboPattern.SelectedIndex = -1;
            this.comboPattern.Size = new System.Drawing.Size(166, 24);
            this.comboPattern.TabIndex = 0;
            this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnEdit.CustomInt1 = 0;
            this.BtnEdit.CustomInt2 = 0;
            this.BtnEdit.CustomInt3 = 0;
            this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.Icon")));
            this.BtnEdit.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.IconDisabled")));
            this.BtnEdit.Location = new System.Drawing.Point(130, 42);
            this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(44, 38);
            this.BtnEdit.TabIndex = 4;
            this.BtnEdit.Text = "Log";
            this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEdit.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnEdit_ButtonClick);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPtz.CustomInt1 = 0;
            this.BtnPtz.CustomInt2 = 0;
            this.BtnPtz.CustomInt3 = 0;
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
            this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
            this.BtnPtz.Location = new System.Drawing.Point(84, 42);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 3;
            this.BtnPtz.Text = "Log";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnBullseye.CustomInt1 = 0;
            this.BtnBullseye.CustomInt2 = 0;
            this.BtnBullseye.CustomInt3 = 0;
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
            this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
            this.BtnBullseye.Location = new System.Drawing.Point(38, 42);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 2;
            this.BtnBullseye.Text = "Log";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(43, 91);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 192);
            this.ptzControl1.TabIndex = 5;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // ZonePanelMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.ptzControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelMask";
            this.Size = new System.Drawing.Size(225, 554);
            this.Load += new System.EventHandler(this.ZonePanelMask_Load);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstButtonV02 BtnPtz;
        private GalraRo.VstButtonV02 BtnBullseye;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstButtonV02 BtnEdit;
        private GalraRo.VstButtonV02 BtnPattern;
        private GalraRo.VstComboBoxV02 comboPattern;
        private GalraRo.ConfigurableList List1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelEdit;
        private GalraRo.VstButtonV02 BtnCloseZone;
        private GalraRo.VstButtonV02 BtnErase;
        private GalraRo.VstButtonV02 BtnDraw;
        private GalraRo.VstButtonV02 BtnToggleArrow;
        private GalraRo.VstButtonV02 BtnClear;
    }
}

namespace DialogInterface
{
    partial class ZonePanelDimension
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelDimension));
            this.lb2PedestriansMinimum = new System.Windows.Forms.Label();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.CheckDetectObstructions = new GalraRo.VstCheckBoxV01();
            this.List1 = new GalraRo.ConfigurableList();
            this.radioAuto = new GalraRo.VstRadioButtonV01();
            this.radioManual = new GalraRo.VstRadioButtonV01();
            this.radioNoDefinition = new GalraRo.VstRadioButtonV01();
            this.BtnDown = new GalraRo.VstButtonV02();
            this.BtnUp = new GalraRo.VstButtonV02();
            this.BtnRight = new GalraRo.VstButtonV02();
            this.BtnLeft = new GalraRo.VstButtonV02();
            this.BtnUnzoom = new GalraRo.VstButtonV02();
            this.BtnZoom = new GalraRo.VstButtonV02();
            this.lbDimensionInstructions = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnEdit = new GalraRo.VstButtonV02();
            this.BtnPtz = new GalraRo.VstButtonV02();
            this.BtnBullseye = new GalraRo.VstButtonV02();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb2PedestriansMinimum
            // 
            this.lb2PedestriansMinimum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb2PedestriansMinimum.ForeColor = System.Drawing.Color.White;
            this.lb2PedestriansMinimum.Location = new System.Drawing.Point(6, 213);
            this.lb2PedestriansMinimum.Name = "lb2PedestriansMinimum";
            this.lb2PedestriansMinimum.Size = new System.Drawing.Size(213, 20);
            this.lb2PedestriansMinimum.TabIndex = 67;
            this.lb2PedestriansMinimum.Tag = "LB_2_MINIMUM";
            this.lb2PedestriansMinimum.Text = "Define at least 2 pedestrians.";
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.CheckDetectObstructions);
            this.panelEdit.Controls.Add(this.List1);
            this.panelEdit.Controls.Add(this.radioAuto);
            this.panelEdit.Controls.Add(this.radioManual);
            this.panelEdit.Controls.Add(this.radioNoDefinition);
            this.panelEdit.Controls.Add(this.BtnDown);
            this.panelEdit.Controls.Add(this.BtnUp);
            this.panelEdit.Controls.Add(this.BtnRight);
            this.panelEdit.Controls.Add(this.BtnLeft);
            this.panelEdit.Controls.Add(this.BtnUnzoom);
            this.panelEdit.Controls.Add(this.BtnZoom);
            this.panelEdit.Controls.Add(this.lb2PedestriansMinimum);
            this.panelEdit.Controls.Add(this.lbDimensionInstructions);
            this.panelEdit.Location = new System.Drawing.Point(0, 268);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(225, 462);
            this.panelEdit.TabIndex = 4;
            // 
            // CheckDetectObstructions
            // 
            this.CheckDetectObstructions.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.CheckDetectObstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.CheckDetectObstructions.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckDetectObstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckDetectObstructions.Highlighted = false;
            this.CheckDetectObstructions.Location = new System.Drawing.Point(9, 416);
            this.CheckDetectObstructions.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckDetectObstructions.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckDetectObstructions.Name = "CheckDetectObstructions";
            this.CheckDetectObstructions.RadioButtonMode = false;
            this.CheckDetectObstructions.Size = new System.Drawing.Size(210, 22);
            this.CheckDetectObstructions.TabIndex = 9;
            this.CheckDetectObstructions.Tag = "LB_DETECT_OBSTRUCTIONS";
            this.CheckDetectObstructions.Text = "Detect Obstructed Persons";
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
            this.List1.BtnUpDownVisible = false;
            this.List1.BtnVerticalPadding = 2;
            this.List1.ComboBoxMode = false;
            this.List1.DoubleClickEditable = false;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.Header = "Zone Name";
            this.List1.HeaderVisible = true;
            this.List1.ImageList = null;
            this.List1.IndiceColAsIcon = true;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 25;
            this.List1.IndiceHeader = " ";
            this.List1.Location = new System.Drawing.Point(9, 236);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(213, 174);
            this.List1.TabIndex = 10;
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
            this.List1.LineSelected += new GarneNix.SimpleEventHandler(this.List1_LineSelected);
            this.List1.ButtonAdd += new GarneNix.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new GarneNix.SimpleEventHandler(this.List1_ButtonDelete);
            // 
            // radioAuto
            // 
            this.radioAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.radioAuto.Checked = true;
            this.radioAuto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAuto.Location = new System.Drawing.Point(43, 43);
            this.radioAuto.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAuto.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAuto.Name = "radioAuto";
            this.radioAuto.Size = new System.Drawing.Size(179, 22);
            this.radioAuto.TabIndex = 1;
            this.radioAuto.Tag = "BTN_AUTO_MODE";
            this.radioAuto.Text = "Automatic Learning Mode";
            this.radioAuto.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAuto_CheckedChanged);
            // 
            // radioManual
            // 
            this.radioManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.radioManual.Checked = true;
            this.radioManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioManual.Location = new System.Drawing.Point(43, 26);
            this.radioManual.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioManual.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioManual.Name = "radioManual";
            this.radioManual.Size = new System.Drawing.Size(167, 22);
            this.radioManual.TabIndex = 2;
            this.radioManual.Tag = "BTN_MANUAL_MODE";
            this.radioManual.Text = "Manual Mode";
            this.radioManual.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioManual_CheckedChanged);
            // 
            // radioNoDefinition
            // 
            this.radioNoDefinition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.radioNoDefinition.Checked = true;
            this.radioNoDefinition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioNoDefinition.Location = new System.Drawing.Point(43, 3);
            this.radioNoDefinition.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioNoDefinition.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioNoDefinition.Name = "radioNoDefinition";
            this.radioNoDefinition.Size = new System.Drawing.Size(167, 22);
            this.radioNoDefinition.TabIndex = 0;
            this.radioNoDefinition.Tag = "BTN_NO_DEFINITION_MODE";
            this.radioNoDefinition.Text = "No Definition";
            this.radioNoDefinition.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioNoDefinition_CheckedChanged);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDown.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnDown.Icon")));
            this.BtnDown.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnDown.IconDisabled")));
            this.BtnDown.Location = new System.Drawing.Point(122, 166);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(37, 34);
            this.BtnDown.TabIndex = 8;
            this.BtnDown.Tag = "";
            this.BtnDown.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDown.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUp.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnUp.Icon")));
            this.BtnUp.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnUp.IconDisabled")));
            this.BtnUp.Location = new System.Drawing.Point(122, 104);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(37, 34);
            this.BtnUp.TabIndex = 6;
            this.BtnUp.Tag = "";
            this.BtnUp.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnRight.CustomInt1 = 0;
            this.BtnRight.CustomInt2 = 0;
            this.BtnRight.CustomInt3 = 0;
            this.BtnRight.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnRight.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnRight.Icon")));
            this.BtnRight.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnRight.IconDisabled")));
            this.BtnRight.Location = new System.Drawing.Point(154, 136);
            this.BtnRight.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Size = new System.Drawing.Size(37, 34);
            this.BtnRight.TabIndex = 7;
            this.BtnRight.Tag = "";
            this.BtnRight.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnRight.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnRight_ButtonClick);
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnLeft.CustomInt1 = 0;
            this.BtnLeft.CustomInt2 = 0;
            this.BtnLeft.CustomInt3 = 0;
            this.BtnLeft.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLeft.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnLeft.Icon")));
            this.BtnLeft.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnLeft.IconDisabled")));
            this.BtnLeft.Location = new System.Drawing.Point(90, 136);
            this.BtnLeft.Margin = new System.Windows.Forms.Padding(2);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Size = new System.Drawing.Size(37, 34);
            this.BtnLeft.TabIndex = 5;
            this.BtnLeft.Tag = "";
            this.BtnLeft.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnLeft.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnLeft_ButtonClick);
            // 
            // BtnUnzoom
            // 
            this.BtnUnzoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnUnzoom.CustomInt1 = 0;
            this.BtnUnzoom.CustomInt2 = 0;
            this.BtnUnzoom.CustomInt3 = 0;
            this.BtnUnzoom.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUnzoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUnzoom.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnUnzoom.Icon")));
            this.BtnUnzoom.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnUnzoom.IconDisabled")));
            this.BtnUnzoom.Location = new System.Drawing.Point(38, 156);
            this.BtnUnzoom.Margin = new System.Windows.Forms.Padding(2);
            this.BtnUnzoom.Name = "BtnUnzoom";
            this.BtnUnzoom.Size = new System.Drawing.Size(37, 34);
            this.BtnUnzoom.TabIndex = 4;
            this.BtnUnzoom.Tag = "";
            this.BtnUnzoom.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnUnzoom.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnUnzoom_ButtonClick);
            // 
            // BtnZoom
            // 
            this.BtnZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnZoom.CustomInt1 = 0;
            this.BtnZoom.CustomInt2 = 0;
            this.BtnZoom.CustomInt3 = 0;
            this.BtnZoom.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnZoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnZoom.Icon")));
            this.BtnZoom.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnZoom.IconDisabled")));
            this.BtnZoom.Location = new System.Drawing.Point(38, 112);
            this.BtnZoom.Margin = new System.Windows.Forms.Padding(2);
            this.BtnZoom.Name = "BtnZoom";
            this.BtnZoom.Size = new System.Drawing.Size(37, 34);
            this.BtnZoom.TabIndex = 3;
            this.BtnZoom.Tag = "";
            this.BtnZoom.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnZoom.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnZoom_ButtonClick);
            // 
            // lbDimensionInstructions
            // 
            this.lbDimensionInstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDimensionInstructions.ForeColor = System.Drawing.Color.White;
            this.lbDimensionInstructions.Location = new System.Drawing.Point(9, 58);
            this.lbDimensionInstructions.Name = "lbDimensionInstructions";
            this.lbDimensionInstructions.Size = new System.Drawing.Size(213, 40);
            this.lbDimensionInstructions.TabIndex = 66;
            this.lbDimensionInstructions.Tag = "MSG_DIMENSION_ZONES_DESC";
            this.lbDimensionInstructions.Text = "Define the average size of pedestrians.";
            this.lbDimensionInstructions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridColor5.ico");
            this.imageList1.Images.SetKeyName(1, "GridColor6.ico");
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
            this.BtnEdit.Margin = new System.Windows.Forms.Padding(2);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(44, 38);
            this.BtnEdit.TabIndex = 2;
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
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 1;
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
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 0;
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
            this.ptzControl1.TabIndex = 3;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // ZonePanelDimension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.ptzControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelDimension";
            this.Size = new System.Drawing.Size(265, 768);
            this.Load += new System.EventHandler(this.ZonePanelDimension_Load);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lb2PedestriansMinimum;
        private GalraRo.VstButtonV02 BtnEdit;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label lbDimensionInstructions;
        private GalraRo.VstButtonV02 BtnPtz;
        private GalraRo.VstButtonV02 BtnBullseye;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstButtonV02 BtnDown;
        private GalraRo.VstButtonV02 BtnUp;
        private GalraRo.VstButtonV02 BtnRight;
        private GalraRo.VstButtonV02 BtnLeft;
        private GalraRo.VstButtonV02 BtnUnzoom;
        private GalraRo.VstButtonV02 BtnZoom;
        private GalraRo.VstRadioButtonV01 radioManual;
        private GalraRo.VstRadioButtonV01 radioNoDefinition;
        private GalraRo.VstRadioButtonV01 radioAuto;
        private GalraRo.ConfigurableList List1;
        private System.Windows.Forms.ImageList imageList1;
        private GalraRo.VstCheckBoxV01 CheckDetectObstructions;
    }
}

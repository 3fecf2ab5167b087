namespace DialogInterface
{
	partial class ZonePanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ZonePanelMask panelMask1;
		private ZonePanelTransition panelTransition1;
		private ZonePanelDetection panelDetection1;
		private ZonePanelMotion panelMotion1;
		private ZonePanelDimension panelDimension1;
		private ZonePanelAll panelAll1;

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
            this.panelMotion1 = new DialogInterface.ZonePanelMotion();
            this.panelDetection1 = new DialogInterface.ZonePanelDetection();
            this.panelTransition1 = new DialogInterface.ZonePanelTransition();
            this.panelMask1 = new DialogInterface.ZonePanelMask();
            this.panelDimension1 = new DialogInterface.ZonePanelDimension();
            this.panelAll1 = new DialogInterface.ZonePanelAll();
            this.SuspendLayout();
            // 
            // panelMotion1
            // 
            this.panelMotion1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelMotion1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMotion1.Location = new System.Drawing.Point(936, 0);
            this.panelMotion1.Name = "panelMotion1";
            this.panelMotion1.Size = new System.Drawing.Size(227, 587);
            this.panelMotion1.TabIndex = 3;
            this.panelMotion1.ButtonEdit += new System.EventHandler(this.panelMotion1_ButtonEdit);
            this.panelMotion1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelMotion1_PtzAbsolutePositionning);
            this.panelMotion1.PtzStop += new System.EventHandler(this.panelMotion1_PtzStop);
            this.panelMotion1.MotionLevelsChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_MotionLevelsChanged);
            this.panelMotion1.ButtonPositionning += new System.EventHandler(this.panelMotion1_ButtonPositionning);
            this.panelMotion1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_PatternChanged);
            this.panelMotion1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_ZoomSliderChanged);
            this.panelMotion1.ButtonPattern += new System.EventHandler(this.panelMotion1_ButtonPattern);
            this.panelMotion1.PtzStart += new GarneNix.SimpleEventHandler(this.panelMotion1_PtzStart);
            // 
            // panelDetection1
            // 
            this.panelDetection1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelDetection1.DrawButton = 0;
            this.panelDetection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDetection1.Location = new System.Drawing.Point(231, 0);
            this.panelDetection1.Name = "panelDetection1";
            this.panelDetection1.Size = new System.Drawing.Size(225, 554);
            this.panelDetection1.TabIndex = 2;
            this.panelDetection1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneSwitchOrder);
            this.panelDetection1.ButtonEdit += new System.EventHandler(this.panelDetection1_ButtonEdit);
            this.panelDetection1.ButtonErase += new System.EventHandler(this.panelDetection1_ButtonErase);
            this.panelDetection1.ButtonClear += new System.EventHandler(this.panelDetection1_ButtonClear);
            this.panelDetection1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelDetection1_PtzAbsolutePositionning);
            this.panelDetection1.ButtonDraw += new System.EventHandler(this.panelDetection1_ButtonDraw);
            this.panelDetection1.PtzStop += new System.EventHandler(this.panelDetection1_PtzStop);
            this.panelDetection1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneDeleted);
            this.panelDetection1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneSelected);
            this.panelDetection1.ButtonPositionning += new System.EventHandler(this.panelDetection1_ButtonPositionning);
            this.panelDetection1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelDetection1_PatternChanged);
            this.panelDetection1.ButtonCloseZone += new System.EventHandler(this.panelDetection1_ButtonCloseZone);
            this.panelDetection1.ZoneAdded += new GarneNix.StringEventHandler(this.panelDetection1_ZoneAdded);
            this.panelDetection1.ButtonPattern += new System.EventHandler(this.panelDetection1_ButtonPattern);
            this.panelDetection1.PtzStart += new GarneNix.SimpleEventHandler(this.panelDetection1_PtzStart);
            this.panelDetection1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoomSliderChanged);
            // 
            // panelTransition1
            // 
            this.panelTransition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelTransition1.DrawButton = 0;
            this.panelTransition1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTransition1.Location = new System.Drawing.Point(462, 0);
            this.panelTransition1.Name = "panelTransition1";
            this.panelTransition1.Size = new System.Drawing.Size(225, 733);
            this.panelTransition1.TabIndex = 1;
            this.panelTransition1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneSwitchOrder);
            this.panelTransition1.ButtonEdit += new System.EventHandler(this.panelTransition1_ButtonEdit);
            this.panelTransition1.ButtonErase += new System.EventHandler(this.panelTransition1_ButtonErase);
            this.panelTransition1.ButtonClear += new System.EventHandler(this.panelTransition1_ButtonClear);
            this.panelTransition1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelTransition1_PtzAbsolutePositionning);
            this.panelTransition1.ButtonDraw += new System.EventHandler(this.panelTransition1_ButtonDraw);
            this.panelTransition1.ButtonToggleArrow += new System.EventHandler(this.panelTransition1_ButtonToggleArrow);
            this.panelTransition1.PtzStop += new System.EventHandler(this.panelTransition1_PtzStop);
            this.panelTransition1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneDeleted);
            this.panelTransition1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneSelected);
            this.panelTransition1.ButtonPositionning += new System.EventHandler(this.panelTransition1_ButtonPositionning);
            this.panelTransition1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelTransition1_PatternChanged);
            this.panelTransition1.ButtonCloseZone += new System.EventHandler(this.panelTransition1_ButtonCloseZone);
            this.panelTransition1.ZoneAdded += new GarneNix.StringEventHandler(this.panelTransition1_ZoneAdded);
            this.panelTransition1.ButtonPattern += new System.EventHandler(this.panelTransition1_ButtonPattern);
            this.panelTransition1.PtzStart += new GarneNix.SimpleEventHandler(this.panelTransition1_PtzStart);
            this.panelTransition1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoomSliderChanged);
            // 
            // panelMask1
            // 
            this.panelMask1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelMask1.DrawButton = 0;
            this.panelMask1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMask1.Location = new System.Drawing.Point(0, 0);
            this.panelMask1.Name = "panelMask1";
            this.panelMask1.Size = new System.Drawing.Size(225, 554);
            this.panelMask1.TabIndex = 0;
            this.panelMask1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneSwitchOrder);
            this.panelMask1.ButtonEdit += new System.EventHandler(this.panelMask1_ButtonEdit);
            this.panelMask1.ButtonErase += new System.EventHandler(this.panelMask1_ButtonErase);
            this.panelMask1.ButtonClear += new System.EventHandler(this.panelMask1_ButtonClear);
            this.panelMask1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelMask1_PtzAbsolutePositionning);
            this.panelMask1.ButtonDraw += new System.EventHandler(this.panelMask1_ButtonDraw);
            this.panelMask1.PtzStop += new System.EventHandler(this.panelMask1_PtzStop);
            this.panelMask1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneDeleted);
            this.panelMask1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneSelected);
            this.panelMask1.ButtonPositionning += new System.EventHandler(this.panelMask1_ButtonPositionning);
            this.panelMask1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelMask1_PatternChanged);
            this.panelMask1.ButtonCloseZone += new System.EventHandler(this.panelMask1_ButtonCloseZone);
            this.panelMask1.ZoneAdded += new GarneNix.StringEventHandler(this.panelMask1_ZoneAdded);
            this.panelMask1.ButtonPattern += new System.EventHandler(this.panelMask1_ButtonPattern);
            this.panelMask1.PtzStart += new GarneNix.SimpleEventHandler(this.panelMask1_PtzStart);
            this.panelMask1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelMask1_ZoomSliderChanged);
            // 
            // panelDimension1
            // 
            this.panelDimension1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelDimension1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDimension1.Location = new System.Drawing.Point(693, 0);
            this.panelDimension1.Name = "panelDimension1";
            this.panelDimension1.Size = new System.Drawing.Size(237, 768);
            this.panelDimension1.TabIndex = 4;
            this.panelDimension1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelDimension1_ZoneSelected);
            this.panelDimension1.ButtonEdit += new System.EventHandler(this.panelDimension1_ButtonEdit);
            this.panelDimension1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelDimension1_PtzAbsolutePositionning);
            this.panelDimension1.PtzStop += new System.EventHandler(this.panelDimension1_PtzStop);
            this.panelDimension1.ButtonObjectMove += new GarneNix.SimpleEventHandler(this.panelDimension1_ButtonObjectMove);
            this.panelDimension1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelDimension1_ZoneDeleted);
            this.panelDimension1.DimensionZoneModeChanged += new GarneNix.SimpleEventHandler(this.panelDimension1_DimensionZoneModeChanged);
            this.panelDimension1.ButtonPositionning += new System.EventHandler(this.panelDimension1_ButtonPositionning);
            this.panelDimension1.ZoneAdded += new GarneNix.StringEventHandler(this.panelDimension1_ZoneAdded);
            this.panelDimension1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelDimension1_ZoomSliderChanged);
            this.panelDimension1.PtzStart += new GarneNix.SimpleEventHandler(this.panelDimension1_PtzStart);
            // 
            // panelAll1
            // 
            this.panelAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelAll1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAll1.Location = new System.Drawing.Point(1169, 0);
            this.panelAll1.Name = "panelAll1";
            this.panelAll1.Size = new System.Drawing.Size(231, 628);
            this.panelAll1.TabIndex = 5;
            this.panelAll1.ButtonEdit += new System.EventHandler(this.panelAll1_ButtonEdit);
            this.panelAll1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelAll1_PtzAbsolutePositionning);
            this.panelAll1.PtzStop += new System.EventHandler(this.panelAll1_PtzStop);
            this.panelAll1.ButtonPositionning += new System.EventHandler(this.panelAll1_ButtonPositionning);
            this.panelAll1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelAll1_PatternChanged);
            this.panelAll1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelAll1_ZoomSliderChanged);
            this.panelAll1.PtzStart += new GarneNix.SimpleEventHandler(this.panelAll1_PtzStart);
            // 
            // ZonePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelAll1);
            this.Controls.Add(this.panelDimension1);
            this.Controls.Add(this.panelMotion1);
            this.Controls.Add(this.panelDetection1);
            this.Controls.Add(this.panelTransition1);
            this.Controls.Add(this.panelMask1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanel";
            this.Size = new System.Drawing.Size(1457, 619);
            this.Load += new System.EventHandler(this.ZonePanel_Load);
            this.ResumeLayout(false);

		}

		#endregion
	}
}

namespace GalraRo
{
	partial class EventLogFilters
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
			this.labelServer = new GalraRo.VstLabelV02(this.components);
			this.checkSystem = new GalraRo.VstCheckBoxV01();
			this.checkAlarms = new GalraRo.VstCheckBoxV01();
			this.checkAccess = new GalraRo.VstCheckBoxV01();
			this.checkGlobal = new GalraRo.VstCheckBoxV01();
			this.SuspendLayout();
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(0, 0);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(264, 20);
			this.labelServer.TabIndex = 0;
			this.labelServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkSystem
			// 
			this.checkSystem.Checked = true;
			this.checkSystem.Location = new System.Drawing.Point(0, 66);
			this.checkSystem.Name = "checkSystem";
			this.checkSystem.Size = new System.Drawing.Size(66, 20);
			this.checkSystem.TabIndex = 1;
			this.checkSystem.Tag = "LB_SYSTEM";
			this.checkSystem.Text = "System";
			this.checkSystem.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
			// 
			// checkAlarms
			// 
			this.checkAlarms.Checked = true;
			this.checkAlarms.Location = new System.Drawing.Point(66, 66);
			this.checkAlarms.Name = "checkAlarms";
			this.checkAlarms.Size = new System.Drawing.Size(66, 20);
			this.checkAlarms.TabIndex = 2;
			this.checkAlarms.Tag = "LB_CATEGORY_ALARM";
			this.checkAlarms.Text = "Alarm";
			this.checkAlarms.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
			// 
			// checkAccess
			// 
			this.checkAccess.Checked = true;
			this.checkAccess.Location = new System.Drawing.Point(132, 66);
			this.checkAccess.Name = "checkAccess";
			this.checkAccess.Size = new System.Drawing.Size(66, 20);
			this.checkAccess.TabIndex = 3;
			this.checkAccess.Tag = "LB_CATEGORY_ACCESS";
			this.checkAccess.Text = "Access";
			this.checkAccess.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
			// 
			// checkGlobal
			// 
			this.checkGlobal.Checked = true;
			this.checkGlobal.Location = new System.Drawing.Point(198, 66);
			this.checkGlobal.Name = "checkGlobal";
			this.checkGlobal.Size = new System.Drawing.Size(66, 20);
			this.checkGlobal.TabIndex = 4;
			this.checkGlobal.Tag = "LB_CATEGORY_GLOBAL";
			this.checkGlobal.Text = "Global";
			this.checkGlobal.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
			// 
			// EventLogFilters
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.checkSystem);
			this.Controls.Add(this.checkAlarms);
			this.Controls.Add(this.checkAccess);
			this.Controls.Add(this.checkGlobal);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "EventLogFilters";
			this.Size = new System.Drawing.Size(273, 117);
			this.ResumeLayout(false);

		}
		#endregion

		private VstLabelV02 labelServer;
		private VstCheckBoxV01 checkSystem;
		private VstCheckBoxV01 checkAlarms;
		private VstCheckBoxV01 checkAccess;
		private VstCheckBoxV01 checkGlobal;
	}
}

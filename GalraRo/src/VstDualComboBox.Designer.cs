namespace GalraRo
{
	partial class VstDualComboBox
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
			this.combo0 = new GalraRo.VstComboBoxV02();
			this.combo1 = new GalraRo.VstComboBoxV02();
			this.SuspendLayout();
			// 
			// combo0
			// 
			this.combo0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.combo0.Name = "combo0";
			this.combo0.TabIndex = 0;
			this.combo0.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.combo0_SelectedIndexChanged);
			// 
			// combo1
			// 
			this.combo1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.combo1.Name = "combo1";
			this.combo1.TabIndex = 1;
			this.combo1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.combo1_SelectedIndexChanged);
			// 
			// VstDualComboBox
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.combo0);
			this.Controls.Add(this.combo1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VstDualComboBox";
			this.Size = new System.Drawing.Size(245, 24);
			this.ResumeLayout(false);

		}
		#endregion

		private VstComboBoxV02 combo0;
		private VstComboBoxV02 combo1;
	}
}

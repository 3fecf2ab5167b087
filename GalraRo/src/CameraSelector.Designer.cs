namespace GalraRo
{
	partial class CameraSelector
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
			this.btnTemplate = new GalraRo.VstButtonV02();
			this.SuspendLayout();
			// 
			// btnTemplate
			// 
			this.btnTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.btnTemplate.CustomInt1 = 0;
			this.btnTemplate.CustomInt2 = 0;
			this.btnTemplate.CustomInt3 = 0;
			this.btnTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.btnTemplate.Location = new System.Drawing.Point(0, 0);
			this.btnTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(37, 34);
			this.btnTemplate.TabIndex = 0;
			this.btnTemplate.Text = "1";
			this.btnTemplate.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// CameraSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.btnTemplate);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "CameraSelector";
			this.Size = new System.Drawing.Size(999, 281);
			this.Load += new System.EventHandler(this.CameraSelector_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private VstButtonV02 btnTemplate;
	}
}

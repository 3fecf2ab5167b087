namespace GalraRo
{
	partial class MultiCameraSelector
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
			this.cameraSelector1 = new GalraRo.CameraSelector();
			this.SuspendLayout();
			// 
			// cameraSelector1
			// 
			this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.cameraSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cameraSelector1.Location = new System.Drawing.Point(0, 0);
			this.cameraSelector1.Margin = new System.Windows.Forms.Padding(0);
			this.cameraSelector1.Name = "cameraSelector1";
			this.cameraSelector1.TabIndex = 0;
			this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
			// 
			// MultiCameraSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.cameraSelector1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MultiCameraSelector";
			this.Size = new System.Drawing.Size(616, 36);
			this.ResumeLayout(false);

		}
		#endregion

		private CameraSelector cameraSelector1;
	}
}

namespace GalraRo
{
	partial class VstAlarmButtonV01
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VstAlarmButtonV01));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(13, 13);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "AlarmBtnRedOff.ico");
			this.imageList1.Images.SetKeyName(1, "AlarmBtnRedOffHover.ico");
			this.imageList1.Images.SetKeyName(2, "AlarmBtnRedOn.ico");
			this.imageList1.Images.SetKeyName(3, "AlarmBtnRedOnHover.ico");
			this.imageList1.Images.SetKeyName(4, "AlarmBtnGreenOff.ico");
			this.imageList1.Images.SetKeyName(5, "AlarmBtnGreenOffHover.ico");
			this.imageList1.Images.SetKeyName(6, "AlarmBtnGreenOn.ico");
			this.imageList1.Images.SetKeyName(7, "AlarmBtnGreenOnHover.ico");
			this.imageList1.Images.SetKeyName(8, "AlarmBtnYellowOff.ico");
			this.imageList1.Images.SetKeyName(9, "AlarmBtnYellowOffHover.ico");
			this.imageList1.Images.SetKeyName(10, "AlarmBtnYellowOn.ico");
			this.imageList1.Images.SetKeyName(11, "AlarmBtnYellowOnHover.ico");
			// 
			// VstAlarmButtonV01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VstAlarmButtonV01";
			this.Load += new System.EventHandler(this.DorrezoAlarmButtonV01_Load);
			this.Resize += new System.EventHandler(this.DorrezoAlarmButtonV01_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList1;
	}
}

namespace GalraRo
{
	partial class VstScrollbarV01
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
			this.SuspendLayout();
			// 
			// VstScrollbarV01
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Red;
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VstScrollbarV01";
			this.Size = new System.Drawing.Size(311, 250);
			this.Load += new System.EventHandler(this.DorrezoScrollbarV01_Load);
			this.Resize += new System.EventHandler(this.DorrezoScrollbarV01_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

namespace GalraRo
{
    partial class VstGridCellV01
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstGridCellV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Yellow;
            this.Name = "VstGridCellV01";
            this.Size = new System.Drawing.Size(286, 173);
            this.Load += new System.EventHandler(this.VstGridCellV01_Load);
            this.VisibleChanged += new System.EventHandler(this.VstGridCellV01_VisibleChanged);
            this.Resize += new System.EventHandler(this.VstGridCellV01_Resize);
            this.ForeColorChanged += new System.EventHandler(this.VstGridCellV01_ForeColorChanged);
            this.ResumeLayout(false);
        }
    }
}

namespace ClientInterface
{
    partial class PlaybackScreenshotWnd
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
            this.panelWnd = new System.Windows.Forms.Panel();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.panelWnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWnd
            // 
            this.panelWnd.Controls.Add(this.videoWnd1);
            this.panelWnd.ForeColor = System.Drawing.Color.White;
            this.panelWnd.Location = new System.Drawing.Point(288, 189);
            this.panelWnd.Name = "panelWnd";
            this.panelWnd.Size = new System.Drawing.Size(358, 202);
            this.panelWnd.TabIndex = 12;
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(30, 18);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(306, 149);
            this.videoWnd1.TabIndex = 0;
            this.videoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.SelectionRectDone += new GarneNix.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            // 
            // PlaybackScreenshotWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panelWnd);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlaybackScreenshotWnd";
            this.Size = new System.Drawing.Size(688, 420);
            this.Load += new System.EventHandler(this.PlaybackScreenshotWnd_Load);
            this.Resize += new System.EventHandler(this.PlaybackScreenshotWnd_Resize);
            this.panelWnd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelWnd;
        private GalraRo.VideoWnd videoWnd1;
    }
}

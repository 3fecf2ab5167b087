namespace GalraRo
{
    partial class VideoTitleWnd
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
            this.labelTime = new System.Windows.Forms.Label();
            this.labelCameraName = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelLive = new System.Windows.Forms.Label();
            this.cameraIcon1 = new GalraRo.CameraIcon();
            this.playbackIcon1 = new GalraRo.PlaybackIcon();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.SuspendLayout();
            // 
            // labelTime
            // 
            this.labelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTime.Location = new System.Drawing.Point(104, 2);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(93, 23);
            this.labelTime.TabIndex = 1;
            this.labelTime.Text = "13:18:44.200";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTime.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelTime_MouseDoubleClick);
            this.labelTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelTime_MouseClick);
            // 
            // labelCameraName
            // 
            this.labelCameraName.AutoSize = true;
            this.labelCameraName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameraName.Location = new System.Drawing.Point(20, 2);
            this.labelCameraName.Name = "labelCameraName";
            this.labelCameraName.Size = new System.Drawing.Size(53, 13);
            this.labelCameraName.TabIndex = 2;
            this.labelCameraName.Text = "Camera 1";
            this.labelCameraName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelCameraName_MouseDoubleClick);
            this.labelCameraName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelCameraName_MouseClick);
            // 
            // labelSpeed
            // 
            this.labelSpeed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpeed.Location = new System.Drawing.Point(203, 2);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(34, 13);
            this.labelSpeed.TabIndex = 3;
            this.labelSpeed.Text = "2X";
            this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelSpeed.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelSpeed_MouseDoubleClick);
            this.labelSpeed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelSpeed_MouseClick);
            // 
            // labelLive
            // 
            this.labelLive.BackColor = System.Drawing.Color.Transparent;
            this.labelLive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLive.Location = new System.Drawing.Point(256, 2);
            this.labelLive.Name = "labelLive";
            this.labelLive.Size = new System.Drawing.Size(49, 13);
            this.labelLive.TabIndex = 22;
            this.labelLive.Text = "LIVE";
            this.labelLive.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelLive.Visible = false;
            this.labelLive.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelLive_MouseDoubleClick);
            this.labelLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelLive_MouseClick);
            // 
            // cameraIcon1
            // 
            this.cameraIcon1.ActionIconVisible = false;
            this.cameraIcon1.BackColor = System.Drawing.Color.Transparent;
            this.cameraIcon1.CameraType = 0;
            this.cameraIcon1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraIcon1.Location = new System.Drawing.Point(2, 1);
            this.cameraIcon1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraIcon1.MaximumSize = new System.Drawing.Size(9999, 16);
            this.cameraIcon1.MinimumSize = new System.Drawing.Size(16, 16);
            this.cameraIcon1.Name = "cameraIcon1";
            this.cameraIcon1.Size = new System.Drawing.Size(16, 16);
            this.cameraIcon1.TabIndex = 21;
            this.cameraIcon1.ToolTip = "";
            this.cameraIcon1.WarningIconVisible = false;
            this.cameraIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cameraIcon1_MouseDoubleClick);
            this.cameraIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cameraIcon1_MouseClick);
            // 
            // playbackIcon1
            // 
            this.playbackIcon1.BackColor = System.Drawing.Color.Transparent;
            this.playbackIcon1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackIcon1.IconNo = 0;
            this.playbackIcon1.Location = new System.Drawing.Point(244, 3);
            this.playbackIcon1.MaximumSize = new System.Drawing.Size(21, 14);
            this.playbackIcon1.MinimumSize = new System.Drawing.Size(21, 14);
            this.playbackIcon1.Name = "playbackIcon1";
            this.playbackIcon1.Size = new System.Drawing.Size(21, 14);
            this.playbackIcon1.TabIndex = 20;
            this.playbackIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.playbackIcon1_MouseDoubleClick);
            this.playbackIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.playbackIcon1_MouseClick);
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(0, 18);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(272, 179);
            this.videoWnd1.TabIndex = 0;
            this.videoWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            this.videoWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.VideoWndMouseLeave += new System.EventHandler(this.videoWnd1_VideoWndMouseLeave);
            this.videoWnd1.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseUp);
            this.videoWnd1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.MousePtzBegin += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzDone += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.VideoWndClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndClick);
            this.videoWnd1.VideoWndMouseEnter += new System.EventHandler(this.videoWnd1_VideoWndMouseEnter);
            this.videoWnd1.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseMove);
            this.videoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndMouseDown);
            this.videoWnd1.SelectionRectDone += new GarneNix.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            // 
            // VideoTitleWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.labelLive);
            this.Controls.Add(this.cameraIcon1);
            this.Controls.Add(this.playbackIcon1);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.labelCameraName);
            this.Controls.Add(this.labelTime);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VideoTitleWnd";
            this.Size = new System.Drawing.Size(316, 222);
            this.Load += new System.EventHandler(this.VideoTitleWnd_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleWnd_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleWnd_MouseClick);
            this.Resize += new System.EventHandler(this.VideoTitleWnd_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private VideoWnd videoWnd1;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelCameraName;
        private System.Windows.Forms.Label labelSpeed;
        private PlaybackIcon playbackIcon1;
        private CameraIcon cameraIcon1;
        private System.Windows.Forms.Label labelLive;

        public event GarneNix.PositionEventHandler VideoWndRightClick;
        protected virtual void OnVideoWndRightClick(GarneNix.PositionEventArgs e)
        {
            if (VideoWndRightClick != null)
                VideoWndRightClick(this, e);
        }

        public event GarneNix.PositionEventHandler VideoWndClick;
        protected virtual void OnVideoWndClick(GarneNix.PositionEventArgs e)
        {
            if (VideoWndClick != null)
                VideoWndClick(this, e);
        }

        public event GarneNix.PositionEventHandler MousePtzBegin;
        protected virtual void OnMousePtzBegin(GarneNix.PositionEventArgs e)
        {
            if (MousePtzBegin != null)
                MousePtzBegin(this, e);
        }

        public event GarneNix.PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e)
        {
            if (MousePtzMove != null)
                MousePtzMove(this, e);
        }

        public event GarneNix.PositionEventHandler MousePtzDone;
        protected virtual void OnMousePtzDone(GarneNix.PositionEventArgs e)
        {
            if (MousePtzDone != null)
                MousePtzDone(this, e);
        }

        public event GarneNix.SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(GarneNix.SimpleEventArgs e)
        {
            if (MousePtzWheel != null)
                MousePtzWheel(this, e);
        }

        public event GarneNix.PositionEventHandler VideoWndMouseDown;
        protected virtual void OnVideoWndMouseDown(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseDown != null)
                VideoWndMouseDown(this, e);
        }

        public event GarneNix.PositionEventHandler VideoWndMouseMove;
        protected virtual void OnVideoWndMouseMove(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseMove != null)
                VideoWndMouseMove(this, e);
        }

        public event GarneNix.PositionEventHandler VideoWndMouseUp;
        protected virtual void OnVideoWndMouseUp(GarneNix.PositionEventArgs e)
        {
            if (VideoWndMouseUp != null)
                VideoWndMouseUp(this, e);
        }

        public event System.EventHandler VideoWndMouseEnter;
        protected virtual void OnVideoWndMouseEnter(System.EventArgs e)
        {
            if (VideoWndMouseEnter != null)
                VideoWndMouseEnter(this, e);
        }

        public event System.EventHandler VideoWndMouseLeave;
        protected virtual void OnVideoWndMouseLeave(System.EventArgs e)
        {
            if (VideoWndMouseLeave != null)
                VideoWndMouseLeave(this, e);
        }
    }
}

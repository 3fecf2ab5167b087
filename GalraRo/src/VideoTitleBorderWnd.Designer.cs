namespace GalraRo
{
    partial class VideoTitleBorderWnd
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.VideoWnd1 = new GalraRo.VideoTitleWnd();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // VideoWnd1
            // 
            this.VideoWnd1.ActionIconVisible = false;
            this.VideoWnd1.BackColor = System.Drawing.Color.Silver;
            this.VideoWnd1.CameraName = "Camera";
            this.VideoWnd1.CameraType = 1;
            this.VideoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoWnd1.IconToolTip = "";
            this.VideoWnd1.LabelLiveVisible = true;
            this.VideoWnd1.LabelTime = "";
            this.VideoWnd1.LabelTimeVisible = true;
            this.VideoWnd1.Location = new System.Drawing.Point(24, 23);
            this.VideoWnd1.MousePtzMode = 0;
            this.VideoWnd1.Name = "VideoWnd1";
            this.VideoWnd1.PlaybackIconNo = 0;
            this.VideoWnd1.PlaybackIconVisible = true;
            this.VideoWnd1.SelectionRectMode = 0;
            this.VideoWnd1.ServerName = "";
            this.VideoWnd1.Size = new System.Drawing.Size(262, 186);
            this.VideoWnd1.Speed = "25X";
            this.VideoWnd1.SpeedVisible = true;
            this.VideoWnd1.TabIndex = 0;
            this.VideoWnd1.WarningIconVisible = false;
            this.VideoWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.VideoWnd1_MousePtzWheel);
            this.VideoWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.VideoWnd1_MousePtzMove);
            this.VideoWnd1.MouseLeave += new System.EventHandler(this.VideoWnd1_MouseLeave);
            this.VideoWnd1.SelectionRectDoneEvent += new GalraRo.VideoTitleWnd.SelectionRectDoneHandler(this.VideoWnd1_SelectionRectDoneEvent);
            this.VideoWnd1.VideoWndMouseLeave += new System.EventHandler(this.VideoWnd1_VideoWndMouseLeave);
            this.VideoWnd1.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.VideoWnd1_VideoWndMouseUp);
            this.VideoWnd1.MouseEnter += new System.EventHandler(this.VideoWnd1_MouseEnter);
            this.VideoWnd1.TitleDoubleClickEvent += new GalraRo.VideoTitleWnd.TitleDoubleClickHandler(this.VideoWnd1_TitleDoubleClickEvent);
            this.VideoWnd1.MousePtzBegin += new GarneNix.PositionEventHandler(this.VideoWnd1_MousePtzBegin);
            this.VideoWnd1.MousePtzDone += new GarneNix.PositionEventHandler(this.VideoWnd1_MousePtzDone);
            this.VideoWnd1.VideoWndClick += new GarneNix.PositionEventHandler(this.VideoWnd1_VideoWndClickEvent);
            this.VideoWnd1.SelectionRectBeginEvent += new GalraRo.VideoTitleWnd.SelectionRectBeginHandler(this.VideoWnd1_SelectionRectBeginEvent);
            this.VideoWnd1.VideoWndMouseEnter += new System.EventHandler(this.VideoWnd1_VideoWndMouseEnter);
            this.VideoWnd1.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.VideoWnd1_VideoWndMouseMove);
            this.VideoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.VideoWnd1_VideoWndRightClickEvent);
            this.VideoWnd1.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.VideoWnd1_VideoWndMouseDown);
            this.VideoWnd1.TitleClickEvent += new GalraRo.VideoTitleWnd.TitleClickHandler(this.VideoWnd1_TitleClickEvent);
            // 
            // VideoTitleBorderWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.VideoWnd1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "VideoTitleBorderWnd";
            this.Size = new System.Drawing.Size(329, 258);
            this.Load += new System.EventHandler(this.VideoTitleBorderWnd_Load);
            this.MouseLeave += new System.EventHandler(this.VideoTitleBorderWnd_MouseLeave);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleBorderWnd_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleBorderWnd_MouseClick);
            this.Resize += new System.EventHandler(this.VideoTitleBorderWnd_Resize);
            this.MouseEnter += new System.EventHandler(this.VideoTitleBorderWnd_MouseEnter);
            this.ResumeLayout(false);

        }

        #endregion

        private VideoTitleWnd VideoWnd1;
        private System.Windows.Forms.Timer timer1;
    }
}

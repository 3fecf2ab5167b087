namespace DialogInterface
{
    partial class BridgeWnd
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
            SmallWndPtz = new GalraRo.VideoTitleBorderWnd();
            SmallWndFixed = new GalraRo.VideoTitleBorderWnd();
            BigWndPtz = new GalraRo.VideoTitleBorderWnd();
            videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            BigWndFixed = new GalraRo.VideoTitleBorderWnd();
            SuspendLayout();
            // 
            // SmallWndPtz
            // 
            SmallWndPtz.ActionIconVisible = false;
            SmallWndPtz.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            SmallWndPtz.CameraName = "Camera PTZ";
            SmallWndPtz.CameraType = 1;
            SmallWndPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SmallWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
            SmallWndPtz.IconToolTip = "";
            SmallWndPtz.LabelLiveVisible = false;
            SmallWndPtz.LabelTime = "";
            SmallWndPtz.LabelTimeVisible = true;
            SmallWndPtz.Location = new System.Drawing.Point(298, 401);
            SmallWndPtz.MousePtzMode = 0;
            SmallWndPtz.Name = "SmallWndPtz";
            SmallWndPtz.PlaybackIconNo = 0;
            SmallWndPtz.PlaybackIconVisible = false;
            SmallWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
            SmallWndPtz.ServerName = "";
            SmallWndPtz.Size = new System.Drawing.Size(243, 154);
            SmallWndPtz.Speed = "25X";
            SmallWndPtz.SpeedVisible = false;
            SmallWndPtz.TabIndex = 3;
            SmallWndPtz.WarningIconVisible = false;
            SmallWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(SmallWndPtz_VideoWndRightClickEvent);
            SmallWndPtz.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(SmallWndPtz_VideoWndClickEvent);
            SmallWndPtz.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(SmallWndPtz_BorderClickEvent);
            SmallWndPtz.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(SmallWndPtz_TitleClickEvent);
            // 
            // SmallWndFixed
            // 
            SmallWndFixed.ActionIconVisible = false;
            SmallWndFixed.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            SmallWndFixed.CameraName = "Camera Fixed";
            SmallWndFixed.CameraType = 2;
            SmallWndFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SmallWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
            SmallWndFixed.IconToolTip = "";
            SmallWndFixed.LabelLiveVisible = false;
            SmallWndFixed.LabelTime = "";
            SmallWndFixed.LabelTimeVisible = true;
            SmallWndFixed.Location = new System.Drawing.Point(55, 401);
            SmallWndFixed.MousePtzMode = 0;
            SmallWndFixed.Name = "SmallWndFixed";
            SmallWndFixed.PlaybackIconNo = 0;
            SmallWndFixed.PlaybackIconVisible = false;
            SmallWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
            SmallWndFixed.ServerName = "";
            SmallWndFixed.Size = new System.Drawing.Size(243, 154);
            SmallWndFixed.Speed = "25X";
            SmallWndFixed.SpeedVisible = false;
            SmallWndFixed.TabIndex = 2;
            SmallWndFixed.WarningIconVisible = false;
            SmallWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(SmallWndFixed_VideoWndRightClickEvent);
            SmallWndFixed.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(SmallWndFixed_VideoWndClickEvent);
            SmallWndFixed.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(SmallWndFixed_BorderClickEvent);
            SmallWndFixed.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(SmallWndFixed_TitleClickEvent);
            // 
            // BigWndPtz
            // 
            BigWndPtz.ActionIconVisible = false;
            BigWndPtz.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            BigWndPtz.CameraName = "Camera PTZ";
            BigWndPtz.CameraType = 1;
            BigWndPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BigWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
            BigWndPtz.IconToolTip = "";
            BigWndPtz.LabelLiveVisible = false;
            BigWndPtz.LabelTime = "";
            BigWndPtz.LabelTimeVisible = true;
            BigWndPtz.Location = new System.Drawing.Point(55, 20);
            BigWndPtz.MousePtzMode = 0;
            BigWndPtz.Name = "BigWndPtz";
            BigWndPtz.PlaybackIconNo = 0;
            BigWndPtz.PlaybackIconVisible = false;
            BigWndPtz.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.PTZCAMERATYPE;
            BigWndPtz.ServerName = "";
            BigWndPtz.Size = new System.Drawing.Size(486, 381);
            BigWndPtz.Speed = "25X";
            BigWndPtz.SpeedVisible = false;
            BigWndPtz.TabIndex = 0;
            BigWndPtz.WarningIconVisible = false;
            BigWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(BigWndPtz_VideoWndRightClickEvent);
            BigWndPtz.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(BigWndPtz_SelectionRectDoneEvent);
            BigWndPtz.MousePtzWheelEvent += new GalraRo.VideoTitleBorderWnd.MousePtzWheelHandler(BigWndPtz_MousePtzWheelEvent);
            BigWndPtz.MousePtzBeginEvent += new GalraRo.VideoTitleBorderWnd.MousePtzBeginHandler(BigWndPtz_MousePtzBeginEvent);
            BigWndPtz.MousePtzMoveEvent += new GalraRo.VideoTitleBorderWnd.MousePtzMoveHandler(BigWndPtz_MousePtzMoveEvent);
            BigWndPtz.MousePtzDoneEvent += new GalraRo.VideoTitleBorderWnd.MousePtzDoneHandler(BigWndPtz_MousePtzDoneEvent);
            // 
            // videoWndDecoration1
            // 
            videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
            videoWndDecoration1.Name = "videoWndDecoration1";
            videoWndDecoration1.Size = new System.Drawing.Size(564, 577);
            videoWndDecoration1.TabIndex = 4;
            videoWndDecoration1.ThicknessStyle = GalraRo.VideoWndDecoration.ThicknessStyleType.SMALLBORDER;
            // 
            // BigWndFixed
            // 
            BigWndFixed.ActionIconVisible = false;
            BigWndFixed.BackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            BigWndFixed.CameraName = "Camera Fixed";
            BigWndFixed.CameraType = 2;
            BigWndFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BigWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
            BigWndFixed.IconToolTip = "";
            BigWndFixed.LabelLiveVisible = false;
            BigWndFixed.LabelTime = "";
            BigWndFixed.LabelTimeVisible = true;
            BigWndFixed.Location = new System.Drawing.Point(55, 20);
            BigWndFixed.MousePtzMode = 0;
            BigWndFixed.Name = "BigWndFixed";
            BigWndFixed.PlaybackIconNo = 0;
            BigWndFixed.PlaybackIconVisible = false;
            BigWndFixed.SelectionRectMode = GalraRo.VideoTitleBorderWnd.SelectionRectType.INVISIBLE;
            BigWndFixed.ServerName = "";
            BigWndFixed.Size = new System.Drawing.Size(486, 381);
            BigWndFixed.Speed = "25X";
            BigWndFixed.SpeedVisible = false;
            BigWndFixed.TabIndex = 1;
            BigWndFixed.WarningIconVisible = false;
            BigWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(BigWndFixed_VideoWndRightClickEvent);
            BigWndFixed.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(BigWndFixed_SelectionRectDoneEvent);
            BigWndFixed.VideoWndMouseUp += new GarneNix.PositionEventHandler(BigWndFixed_VideoWndMouseUp);
            BigWndFixed.VideoWndMouseMove += new GarneNix.PositionEventHandler(BigWndFixed_VideoWndMouseMove);
            BigWndFixed.VideoWndMouseDown += new GarneNix.PositionEventHandler(BigWndFixed_VideoWndMouseDown);
            // 
            // BridgeWnd
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            Controls.Add(SmallWndPtz);
            Controls.Add(SmallWndFixed);
            Controls.Add(BigWndFixed);
            Controls.Add(BigWndPtz);
            Controls.Add(videoWndDecoration1);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "BridgeWnd";
            Size = new System.Drawing.Size(564, 577);
            Load += new System.EventHandler(BridgeWnd_Load);
            ResumeLayout(false);
        }

        #endregion

        private GalraRo.VideoTitleBorderWnd BigWndPtz;
        private GalraRo.VideoTitleBorderWnd BigWndFixed;
        private GalraRo.VideoTitleBorderWnd SmallWndFixed;
        private GalraRo.VideoTitleBorderWnd SmallWndPtz;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
    }
}

/*
 * Shows one of six playback images in a control fixed at 21 by 14 pixels, choosing the image from
 * the list by icon number and focus state; clicks on the inner picture are raised again as the
 * control's own mouse events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class PlaybackIcon : UserControl
    {
        private PictureBox pbImage;
        private ImageList imageList1;
        private IContainer components = null;

        /// <summary>
        /// Set on Load; before that the IconNo setter only stores the number, and the image is
        /// first drawn by the Load handler.
        /// </summary>
        private bool    m_bLoaded = false;
        private int     m_nIcon = 0;
        private bool    m_bOnFocus = false;

        public PlaybackIcon()
        {
            this.MaximumSize = new Size(21,14);
            this.MinimumSize = new Size(21,14);

            // Play back icons includes a transparent background
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;

            InitializeComponent();
        }

        private void PlaybackIcon_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Moves the picture from its designer position of (11, 3) to the corner so it fills
            // the fixed-size control.
            pbImage.Left = 0;
            pbImage.Top = 0;
            RefreshIcon();
        }

        public Int32 IconNo
        {
            get { return m_nIcon;  }
            set
            {
                // Values outside 0 to 5 are ignored and the previous icon is kept, but the image
                // is still refreshed once loaded.
                if (value >= 0 && value <= 5)
                    m_nIcon = value;
                if (m_bLoaded) RefreshIcon();
            }
        }

        public void SetFocus(Boolean bOnFocus)
        {
            m_bOnFocus = bOnFocus;
            RefreshIcon();
        }

        private void RefreshIcon()
        {
            Int32 nNo = m_nIcon;
            // Unfocused images sit six places later in the list, so icon 2 without focus shows
            // image 8.
            if (m_bOnFocus == false) nNo += 6;
            pbImage.Image= imageList1.Images[nNo];
        }

        private void pbImage_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
        }

        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDoubleClick(e);
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackIcon));
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(11, 3);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(21, 14);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 32;
            this.pbImage.TabStop = false;
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDoubleClick);
            this.pbImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IconPlaybackPlay2.ico");
            this.imageList1.Images.SetKeyName(1, "IconPlaybackPause2.ico");
            this.imageList1.Images.SetKeyName(2, "IconPlaybackFfwd2.ico");
            this.imageList1.Images.SetKeyName(3, "IconPlaybackRew2.ico");
            this.imageList1.Images.SetKeyName(4, "IconPlaybackSkip2.ico");
            this.imageList1.Images.SetKeyName(5, "IconPlaybackReplay2.ico");
            this.imageList1.Images.SetKeyName(6, "IconPlaybackPlay1.ico");
            this.imageList1.Images.SetKeyName(7, "IconPlaybackPause1.ico");
            this.imageList1.Images.SetKeyName(8, "IconPlaybackFfwd1.ico");
            this.imageList1.Images.SetKeyName(9, "IconPlaybackRew1.ico");
            this.imageList1.Images.SetKeyName(10, "IconPlaybackSkip1.ico");
            this.imageList1.Images.SetKeyName(11, "IconPlaybackReplay1.ico");
            // 
            // PlaybackIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbImage);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlaybackIcon";
            this.Size = new System.Drawing.Size(360, 110);
            this.Load += new System.EventHandler(this.PlaybackIcon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

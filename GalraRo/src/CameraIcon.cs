/*
 * Draws one 16-pixel status icon for a camera, picking from the camera, motion and warning image
 * lists built in InitializeComponent. The public properties and SetFocus store state, and
 * RefreshIcons turns that state into list indices and puts one image into pbImage. Until the Load
 * event sets m_bLoaded, the property setters only store their values; Load then applies them.
 * Clicks on the picture box are raised again as this control's own events, and hovering shows the
 * tool tip text beside the icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalraRo
{
    public partial class CameraIcon : UserControl
    {
        /// <summary>
        /// Set only in CameraIcon_Load; before that, the setters must not refresh the icons.
        /// </summary>
        private bool m_bLoaded = false;
        private int m_nCameraType = 0;
        private bool m_bOnFocus = false;
        private bool m_bActionIconVisible = false;
        private bool m_bWarningIconVisible = false;

        /// <summary>
        /// An index into the matching image list, or -1 when that icon is not shown.
        /// </summary>
        private int m_nCameraIconIdx = -1;
        private int m_nActionIconIdx = -1;
        private int m_nWarningIconIdx = -1;

        private String m_sToolTip = "";

        private ToolTip m_oToolTip = new ToolTip();

        public CameraIcon()
        {
            // Caps the height at one 16x16 icon while the width stays open.
            this.MaximumSize = new Size(9999, 16);
            this.MinimumSize = new Size(16, 16);
            // The style must be on before BackColor is set to Transparent, or WinForms rejects the
            // transparent color.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            InitializeComponent();
        }

        private void CameraIcon_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            pbImage.Left = 0;
            pbImage.Top = 0;

            RefreshIcons();
        }

        public String ToolTip
        {
            get { return m_sToolTip; }
            set
            {
                m_sToolTip = value;
                if (m_bLoaded)
                {
                    // The tip is shown again only if the ToolTip component already reports text
                    // for pbImage.
                    if (!String.IsNullOrEmpty(m_oToolTip.GetToolTip(this.pbImage)))
                    {
                        ShowToolTip();
                    }
                }
            }
        }

        public bool ActionIconVisible
        {
            get { return m_bActionIconVisible; }
            set
            {
                if (value != m_bActionIconVisible)
                {
                    m_bActionIconVisible = value;
                    if (m_bLoaded) RefreshIcons();
                }
            }
        }

        public bool WarningIconVisible
        {
            get { return m_bWarningIconVisible; }
            set
            {
                if (value != m_bWarningIconVisible)
                {
                    m_bWarningIconVisible = value;
                    if (m_bLoaded) RefreshIcons();
                }
            }
        }

        public int GetFittingWidth()
        {
            // With no icon selected, the control needs no width; otherwise this is 0 + 16 once
            // Load has run.
            if (m_nWarningIconIdx == -1 && m_nActionIconIdx == -1 && m_nCameraIconIdx == -1) return 0;
            return pbImage.Left + pbImage.Width;
        }

        public int CameraType
        {
            get { return m_nCameraType; }
            set
            {
                if (value != m_nCameraType)
                {
                    m_nCameraType = value;
                    if (m_bLoaded) RefreshIcons();
                }
            }
        }

        public void SetFocus(bool bOnFocus)
        {

            if (bOnFocus != m_bOnFocus)
            {
                m_bOnFocus = bOnFocus;
                RefreshIcons();
            }
        }

        /// <summary>
        /// Each list pairs an unfocused image with a focused one. For example, CameraType 2 with
        /// focus gives camera index 3, and any other type gives -1.
        /// </summary>
        private void RefreshIcons()
        {
            if (m_nCameraType == 1)
            {
                if (m_bOnFocus) m_nCameraIconIdx = 1;
                else m_nCameraIconIdx = 0;
            }
            else if (m_nCameraType == 2)
            {
                if (m_bOnFocus) m_nCameraIconIdx = 3;
                else m_nCameraIconIdx = 2;
            }
            else
                m_nCameraIconIdx = -1;

            if (m_bActionIconVisible)
            {
                if (m_bOnFocus) m_nActionIconIdx = 1;
                else m_nActionIconIdx = 0;
            }
            else
                m_nActionIconIdx = -1;

            if (m_bWarningIconVisible)
            {
                if (m_bOnFocus) m_nWarningIconIdx = 1;
                else m_nWarningIconIdx = 0;
            }
            else
                m_nWarningIconIdx = -1;

            // Only one image is shown, so warning wins over action and action wins over camera;
            // with none selected, the box is cleared to null.
            Image image = null;
            if (m_nWarningIconIdx != -1) image = imageListWarning.Images[m_nWarningIconIdx];
            else if (m_nActionIconIdx != -1) image = imageListAction.Images[m_nActionIconIdx];
            else if (m_nCameraIconIdx != -1) image = imageListCamera.Images[m_nCameraIconIdx];

            pbImage.Image = image;
        }

        /// <summary>
        /// pbImage covers the control, so its clicks are passed on as the control's own MouseClick
        /// and MouseDoubleClick.
        /// </summary>
        private void pbImage_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
        }

        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDoubleClick(e);
        }

        private void pbImage_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip();
        }

        private void pbImage_MouseLeave(object sender, EventArgs e)
        {
            m_oToolTip.Hide(this.pbImage);
        }

        private void ShowToolTip()
        {
            // The tip sits one control width to the right of pbImage and 2 pixels above it, for
            // 20000 ms.
            if (m_sToolTip != "")
                m_oToolTip.Show(m_sToolTip, this.pbImage, this.Width, -2, 20000);
        }
    }
}

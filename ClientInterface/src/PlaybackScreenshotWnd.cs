using System;
using System.Drawing;
using System.Windows.Forms;

using GarneNix;

namespace ClientInterface
{
    public partial class PlaybackScreenshotWnd : UserControl
    {
        // The ratio of the actual and displayed snapshot image
        float m_nRealScreenshotRatio;
        // The width of the snapshot to be displayed
        int m_nImgWidth;
        // The height of the snapshot to be displayed
        int m_nImgHeight;

        public event PositionEventHandler ScreenshotWndRectDrawn;
        protected virtual void OnScreenshotWndRectDrawn(PositionEventArgs e)
        {
            if (ScreenshotWndRectDrawn != null)
            {
                ScreenshotWndRectDrawn(this, e);
            }
        }
        public event PositionEventHandler ScreenshotWndRightClick;
        protected virtual void OnScreenshotWndRightClick(PositionEventArgs e)
        {
            if (ScreenshotWndRightClick != null)
            {
                ScreenshotWndRightClick(this, e);
            }
        }
        // Constructor
        public PlaybackScreenshotWnd()
        {
            InitializeComponent();
            // These defaults serve a Resize that arrives before Load.
            m_nImgWidth = 640; 
            m_nImgHeight = 480;
            m_nRealScreenshotRatio = 1;
        }
        // On loading of a playback screenshot window
        private void PlaybackScreenshotWnd_Load(object sender, EventArgs e)
        {
            // Load then forces 640x480, replacing any resolution set earlier.
            PositionControls();
            // Enable the selection rectangle drawing
            videoWnd1.EnableSelectionRect(true);
            // Set the default video resolution
            SetScreenshotImageResolution(640, 480);
        }
        // On resizing the user control
        private void PlaybackScreenshotWnd_Resize(object sender, EventArgs e)
        {
            // The stored resolution is refitted so the image stays centered at the new size.
            PositionControls();
        }
        // Position the controls of th e user control
        private void PositionControls()
        {
            // Position the snapshot image within the user control
            // to be set at its center
            SetScreenshotImageResolution(m_nImgWidth, m_nImgHeight);
        }
        // Get the handle of playback screenshot
        public int GetScreenshotWnd()
        {
            return (int)videoWnd1.GetHwnd();
        }
        
        /// <summary>
        /// Function to set the image resolution of a snapshot
        /// </summary>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        public void SetScreenshotImageResolution(int nWidth, int nHeight)
        {

            m_nImgWidth = nWidth;
            m_nImgHeight = nHeight;
            // Initial Width Height of the image 
            int nRealImgWidth = m_nImgWidth;
            int nRealImgHeight = m_nImgHeight;

            if (nRealImgWidth > this.Width)
            {
                nRealImgWidth = this.Width;
            }
            if (nRealImgHeight > this.Height)
            {
                nRealImgHeight = this.Height;
            }

            // The ratio is image pixels per displayed pixel. It never drops below 1, so images are
            // shrunk to fit but never enlarged.
            m_nRealScreenshotRatio = 1;
            if (nWidth > nRealImgWidth ||
                (nHeight > nRealImgHeight))
            {
                float nRatioWidth = (float)nWidth / (float)nRealImgWidth;
                float nRatioHeight = (float)nHeight / (float)nRealImgHeight;
                // The larger ratio is taken so both sides fit and the aspect ratio is kept. For
                // example, 1280x960 in 688x420 gives ratios 1.86 and 2.29, so 2.29 is used.
                if (nRatioWidth > nRatioHeight)
                {
                    m_nRealScreenshotRatio = nRatioWidth;
                }
                else
                {
                    m_nRealScreenshotRatio = nRatioHeight;
                }
            }
            // With the example above, the displayed size is about 560x420.
            nRealImgWidth = (int)(nWidth / m_nRealScreenshotRatio);
            nRealImgHeight = (int)(nHeight / m_nRealScreenshotRatio);

            // yPos holds the horizontal offset and xPos the vertical one. In the example the
            // offset is (688-560)/2 = 64 across and 0 down.
            int yPos = Width / 2 - nRealImgWidth / 2;
            int xPos = Height / 2 - nRealImgHeight / 2;

            panelWnd.Location = new Point(yPos, xPos);
            panelWnd.Size = new Size(nRealImgWidth, nRealImgHeight);
            videoWnd1.Location = new Point(0, 0);
            videoWnd1.Size = panelWnd.Size;
        }

        // On playback selection
        private void videoWnd1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            // Calculate the actual position of the selection
            // based on the ratio of the image
            int nX1 = (int)(e.nX1 * m_nRealScreenshotRatio);
            // Displayed points are scaled back to image pixels and truncated, e.g. x 100 at ratio
            // 2.286 becomes 228.
            int nY1 = (int)(e.nY1 * m_nRealScreenshotRatio);
            int nX2 = (int)(e.nX2 * m_nRealScreenshotRatio);
            int nY2 = (int)(e.nY2 * m_nRealScreenshotRatio);
            // Pass the information to the Internal processing
            // and external (playback) subscribers
            PositionEventArgs pos = new PositionEventArgs(0, 0, nX1, nY1, nX2, nY2, e.nWidth, e.nHeight);
            // e.nWidth and e.nHeight are passed on unscaled.
            OnScreenshotWndRectDrawn(pos);

        }
        private void videoWnd1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            int xCurrPos = (int)(e.nX1 * m_nRealScreenshotRatio);
            int yCurrPos = (int)(e.nY1 * m_nRealScreenshotRatio); ;                
            // Pass the information to the Internal processing
            // and external (playback) subscribers
            PositionEventArgs pos = new PositionEventArgs(0, 0, xCurrPos, yCurrPos, 0, 0, e.nWidth, e.nHeight);
            // Only the click point is scaled, and the second point is sent as 0,0.
            OnScreenshotWndRightClick(pos);
        }
    }
}

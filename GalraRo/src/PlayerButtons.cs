/*
 * Provides six playback buttons, each raising PlayerButton with a button code and a speed: 0 play,
 * 1 pause, 2 fast forward, 3 rewind, 4 skip, 5 replay. Play and pause reset the speed to 1.
 * Repeated fast-forward or rewind clicks double it through 2, 4 and 8, then wrap to 2, and
 * switching between those two modes restarts at 2. Skip and replay send the current speed
 * unchanged.
 */
using System;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class PlayerButtons : UserControl
    {
        private Int32 m_nCurrentSpeed;
        /// <summary>
        /// Code of the last chosen mode, using the button codes; 1 at start.
        /// </summary>
        private Int32 m_nCurrentPlaybackMode;

        public delegate void PlayerButtonHandler(object sender, GarneNix.SimpleEventArgs e);
        public event PlayerButtonHandler PlayerButton;

        public PlayerButtons()
        {
            InitializeComponent();
            m_nCurrentSpeed = 1;
            m_nCurrentPlaybackMode = 1;
        }

        private void PlayerButtons_Load(object sender, EventArgs e)
        {

        }
        private void PerformButtonClicked(Int32 nButton, Int32 nSpeed)
        {
            GarneNix.SimpleEventArgs ea = new GarneNix.SimpleEventArgs(nButton, nSpeed);
            OnPlayerButton(ea);
        }
        /// <summary>
        /// Resets the speed state as a pause click does, but without raising PlayerButton, so the
        /// next fast-forward or rewind starts at 2.
        /// </summary>
        public void Pause()
        {
            m_nCurrentSpeed = 1;
            m_nCurrentPlaybackMode = 1;
        }
        /// <summary>
        /// Hides or shows the skip and replay buttons rather than disabling them.
        /// </summary>
        public void EnableSkipButtons(Boolean bEnable)
        {
            BtnSkip2.Visible = bEnable;
            BtnReplay2.Visible = bEnable;

        }
        private void BtnReplay2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            PerformButtonClicked(5, m_nCurrentSpeed);
        }
        private void BtnRew2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Arriving from another mode gives 1 doubled to 2; from 8 in rewind, 16 exceeds 8 and
            // wraps back to 2.
            if (m_nCurrentPlaybackMode != 3) m_nCurrentSpeed = 1;
            m_nCurrentSpeed *= 2;
            if (m_nCurrentSpeed > 8) m_nCurrentSpeed = 2;
            m_nCurrentPlaybackMode = 3;
            PerformButtonClicked(3, m_nCurrentSpeed);
        }

        private void BtnPlay2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nCurrentSpeed = 1;
            m_nCurrentPlaybackMode = 0;
            PerformButtonClicked(0, m_nCurrentSpeed);

        }

        private void BtnPause2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_nCurrentSpeed = 1;
            m_nCurrentPlaybackMode = 1;
            PerformButtonClicked(1, m_nCurrentSpeed);

        }

        private void BtnFfwd2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            if (m_nCurrentPlaybackMode != 2) m_nCurrentSpeed = 1;
            m_nCurrentSpeed *= 2;
            if (m_nCurrentSpeed > 8) m_nCurrentSpeed = 2;
            m_nCurrentPlaybackMode = 2;
            PerformButtonClicked(2, m_nCurrentSpeed);
        }

        private void BtnSkip2_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            PerformButtonClicked(4, m_nCurrentSpeed);
        }
        protected virtual void OnPlayerButton(GarneNix.SimpleEventArgs e)
        {
            if (PlayerButton != null)
                PlayerButton(this, e);
        }

    }

}

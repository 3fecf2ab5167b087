/*
 * Turns a click on a 128 by 126 target image into a pan angle and a tilt value, and draws a small
 * marker at that point. Bullseye_MouseDown computes pan and tilt and passes them to SetPosition,
 * which stores them and moves the marker through SetHerePosition; it then raises
 * PtzAbsolutePositionning with both values. Other code can call SetPosition directly to show a
 * position without raising the event. While disabled, the control shows an overlay image, hides
 * the marker and ignores clicks, and on re-enable it redraws the stored position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class Bullseye : UserControl
    {
        /// <summary>
        /// Last position given to SetPosition, kept so the marker can be redrawn when the control
        /// is enabled again.
        /// </summary>
        private Int64 m_nPan = 0;
        private Int64 m_nTilt = 0;

        public Bullseye()
        {
            InitializeComponent();
        }

        private void Bullseye_Load(object sender, EventArgs e)
        {
            // Moves the disabled overlay to the corner so that, when shown, it covers the whole
            // control.
            pictureDisabled.Location = new System.Drawing.Point(-1, -1);
            EnableControls();
        }
        /// <summary>
        /// Matches the fixed minimum and maximum size set in the designer.
        /// </summary>
        public Size GetRealSize()
        {
            return new Size(128, 126);
        }

        private void EnableControls()
        {
            Boolean bEnable = this.Enabled;
            pictureDisabled.Visible = !bEnable;
            HerePos.Visible = bEnable;
        }

        private void Bullseye_MouseDown(object sender, MouseEventArgs e)
        {
            Int32 nMouseX = e.X;
            Int32 nMouseY = e.Y;
            if (Enabled == false) return;
            // Shifts by 6 pixels so the reference circle's centre lands at 56, 56; SetHerePosition
            // adds the same 6 back.
            nMouseX = nMouseX - 6;
            nMouseY = nMouseY - 6;

            // Scales pixel offsets so that 56 pixels equal 90 units, with y flipped so that up is
            // positive.
            double dbReferenceCircleRadius = 90 * (nMouseX - 56) / 56;
            double dbReferenceCircleYCoord = 90 * (nMouseY) / 56;
            dbReferenceCircleYCoord = 90 - dbReferenceCircleYCoord;

            double dbCoordx2 = dbReferenceCircleRadius * dbReferenceCircleRadius;
            double dbCoordy2 = dbReferenceCircleYCoord * dbReferenceCircleYCoord;
            double dbLength = dbCoordx2 + dbCoordy2;
            double dbLength2 = Math.Sqrt(dbLength);
            // Tilt is 90 at the centre and drops by one per unit of distance, clamped at 0 beyond
            // the circle; a click at nMouseX 112, nMouseY 56 is 90 units away, so its tilt is 0.
            double dbTiltValue = 90 - dbLength2;
            if (dbTiltValue < 0) dbTiltValue = 0;
            else if (dbTiltValue > 90) dbTiltValue = 90;
            double dbAngle;
            // With zero horizontal offset the tangent is undefined, so the angle is taken as 90.
            if (dbReferenceCircleRadius != 0)
            {
                double dbTan = (dbReferenceCircleYCoord) / (dbReferenceCircleRadius);
                double dbAngleRadians = Math.Atan(dbTan);
                dbAngle = dbAngleRadians * 57.29564553093965;
            }
            else
            {
                dbAngle = 90;
            }
            // Atan only yields -90 to 90, so the left half adds 90 and the right half adds 270,
            // giving 0 at top, 90 at left, 180 at bottom and 270 at right; the right-edge click
            // above gives atan 0 and pan 270, and the centre gives 90 plus 90, pan 180.
            if (nMouseX < 56 & nMouseY <= 56)
            {
                dbAngle = 90 + dbAngle;
            }
            else if (nMouseX <= 56 & nMouseY >= 56)
            {
                dbAngle = 90 + dbAngle;
            }
            else if (nMouseX > 56 & nMouseY >= 56)
            {
                dbAngle = 270 + dbAngle;
            }
            else
            {
                dbAngle = 270 + dbAngle;
            }
            // Wraps the top-centre case, 90 plus 270, to 0.
            if (dbAngle >= 360) dbAngle = 0;
            Int64 nPan = Convert.ToInt64(System.Math.Round(dbAngle));
            Int64 nTilt = Convert.ToInt64(System.Math.Round(dbTiltValue));



            SetPosition(nPan, nTilt);
            GarneNix.SimpleEventArgs ea = new GarneNix.SimpleEventArgs(nPan, nTilt);
            OnPtzAbsolutePositionning(ea);

        }
        public void SetPosition(Int64 nPan, Int64 nTilt)
        {
            m_nPan = nPan;
            m_nTilt = nTilt;
            SetHerePosition(nPan, nTilt);
        }
        private void SetHerePosition(Int64 nPan, Int64 nTilt)
        {
            try
            {
                // A disabled control leaves the marker where it is; the stored values are redrawn
                // from Bullseye_EnabledChanged.
                if (Enabled == false) return;
                // Inverts tilt into a radius, so tilt 90 sits at the centre and tilt 0 lies 56
                // pixels out.
                nTilt = 90 - nTilt;
                double dbNewR, dbR;
                double dbToTiltCenter = Convert.ToDouble(nTilt);
                dbNewR = dbToTiltCenter;

                dbR = Convert.ToDouble(56);
                dbNewR = Convert.ToDouble((dbToTiltCenter * Convert.ToDouble(56)) / Convert.ToDouble(90));
                double dbAngleRadians;
                double dbPan;
                double dbPi = Convert.ToDouble(0.017453333333333335);

                dbPan = Convert.ToDouble(nPan);
                dbAngleRadians = Convert.ToDouble(dbPan * dbPi);
                // Sine sets the horizontal and cosine the vertical offset, both subtracted from
                // the centre, mirroring the mouse mapping; pan 270, tilt 0 gives Left 56 + 56 - 3
                // + 6 = 115, so the 6-pixel marker is centred at 118, where that click was made.
                double dbNewYDisplacement = Convert.ToDouble(Math.Sin(dbAngleRadians) * dbNewR);
                double dbNewXDisplacement = Convert.ToDouble(Math.Cos(dbAngleRadians) * dbNewR);
                Int64 nNewYDisplacement = Convert.ToInt64(56) - Convert.ToInt64(Math.Round(dbNewYDisplacement));
                Int64 nNewXDisplacement = Convert.ToInt64(56) - Convert.ToInt64(Math.Round(dbNewXDisplacement));
                HerePos.Visible = false;
                // Minus 3 centres the 6 by 6 marker; plus 6 restores the offset removed in the
                // mouse handler.
                HerePos.Left = Convert.ToInt32(nNewYDisplacement - 3 + 6);
                HerePos.Top = Convert.ToInt32(nNewXDisplacement - 3 + 6);
                HerePos.Visible = true;
                HerePos.Refresh();
            }
            catch
            {
            }
        }

        private void Bullseye_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled already holds its new value here, so enabling moves the marker to the stored
            // position, while disabling returns early and EnableControls hides it.
            SetHerePosition(m_nPan, m_nTilt);
            EnableControls();
        }
        public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
                PtzAbsolutePositionning(this, e);
        }

    }

}

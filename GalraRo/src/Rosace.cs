/*
 * Draws a fixed 128 by 176 pad whose background image reflects its state, and turns presses into
 * start and stop events. A press hit-tests ten rectangles, shows the image for the hit zone and
 * raises PtzStart carrying the zone index. The release restores the idle image and raises PtzStop.
 * While disabled, the disabled image is shown and neither event is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	public partial class Rosace : UserControl
	{
		public Rosace()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the starting image once the control loads, using the enabled state at that time.
		/// </summary>
		private void Rosace_Load( object sender, EventArgs e )
		{
			UpdateVisibility();
		}

		//***********************************************
		// PTZ start
		//***********************************************

		public event GarneNix.SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart( GarneNix.SimpleEventArgs e )
		{
			if( PtzStart != null )
				PtzStart( this, e );
		}

		//***********************************************
		// PTZ stop
		//***********************************************

		public event EventHandler PtzStop;
		protected virtual void OnPtzStop( EventArgs e )
		{
			if( PtzStop != null )
				PtzStop( this, e );
		}


		//***********************************************
		// Mouse management
		//***********************************************

		private void Rosace_MouseDown(object sender, MouseEventArgs e)
		{
			if( ! m_bEnabled )
				return;

			// A press outside every zone shows the idle image and raises no PtzStart.
			int nZone = GetZoneIndex( e.X, e.Y );
			if( nZone == -1 )
			{
				BackgroundImage = imageList1.Images[ 0 ];
			}
			else
			{
				// Zone images sit two slots after the idle and disabled images, so zone 0 uses
				// image 2 and zone 9 uses image 11.
				BackgroundImage = imageList1.Images[ nZone + 2 ];

				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs( nZone, 0 );
				OnPtzStart( oEvent );
			}
		}

		/// <summary>
		/// The image is reset before the enabled check, so it is correct even while disabled. While
		/// enabled, PtzStop is raised on every release, including after a press that hit no zone.
		/// </summary>
		private void Rosace_MouseUp( object sender, MouseEventArgs e )
		{
			UpdateVisibility();

			if( ! m_bEnabled )
				return;

			System.EventArgs oEvent = new System.EventArgs();
			OnPtzStop( oEvent );
		}

		/// <summary>
		/// Rectangles are tested in order and the first match wins. Contains excludes the right
		/// edge, so (75, 20) lies in rectangle 0 (47 to 75) and in rectangle 1 (75 to 110), and the
		/// method returns 0.
		/// </summary>
		private int GetZoneIndex( int X, int Y )
		{
			if( new Rectangle( 47, 5, 29, 36 ).Contains( X, Y ) )
				return 0;

			if( new Rectangle( 75, 12, 36, 34 ).Contains( X, Y ) )
				return 1;

			if( new Rectangle( 85, 45, 33, 30 ).Contains( X, Y ) )
				return 2;

			if( new Rectangle( 75, 74, 36, 34 ).Contains( X, Y ) )
				return 3;

			if( new Rectangle( 48, 80, 29, 36 ).Contains( X, Y ) )
				return 4;

			if( new Rectangle( 13, 73, 36, 34 ).Contains( X, Y ) )
				return 5;

			if( new Rectangle( 6, 45, 33, 30 ).Contains( X, Y ) )
				return 6;

			if( new Rectangle( 11, 12, 36, 34 ).Contains( X, Y ) )
				return 7;

			if( new Rectangle( 65, 133, 28, 32 ).Contains( X, Y ) )
				return 8;

			if( new Rectangle( 28, 134, 33, 32 ).Contains( X, Y ) )
				return 9;
	
			return -1;
		}

		private void Rosace_EnabledChanged(object sender, EventArgs e)
		{
			// Keeps a copy of Enabled that both mouse handlers check.
			m_bEnabled = this.Enabled;
			UpdateVisibility();
		}

		private void UpdateVisibility()
		{
			if( m_bEnabled )
				BackgroundImage = imageList1.Images[ 0 ];
			else
				BackgroundImage = imageList1.Images[ 1 ];
	
		}

        private bool m_bEnabled = true;

	}
}

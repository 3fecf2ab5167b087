using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// PTZ pad: in bullseye mode the Bullseye (absolute pan/tilt) over a zoom slider, otherwise the
	/// Rosace (relative moves and zoom in/out). The events of both are raised again as the
	/// control's own; the zoom slider raises ZoomSliderChanged with the new level in nParam1.
	/// </summary>
	public partial class PtzControl : UserControl
	{
		#region EVENTS
		public event GarneNix.SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e)
		{
			if (PtzStart != null)
				PtzStart(this, e);
		}

		public event EventHandler PtzStop;
		protected virtual void OnPtzStop(EventArgs e)
		{
			if (PtzStop != null)
				PtzStop(this, e);
		}

		public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
		{
			if (PtzAbsolutePositionning != null)
				PtzAbsolutePositionning(this, e);
		}

		public event GarneNix.SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e)
		{
			if (ZoomSliderChanged != null)
				ZoomSliderChanged(this, e);
		}
		#endregion

		#region VARIABLES
		private bool m_bBullseyeMode = true;
		#endregion

		#region CONSTRUCTOR
		public PtzControl()
		{
			InitializeComponent();
			UpdateVisibility();
		}
		#endregion

		#region PUBLIC METHODS
		[DefaultValue(true)]
		public bool BullseyeMode
		{
			get { return m_bBullseyeMode; }
			set
			{
				m_bBullseyeMode = value;
				UpdateVisibility();
			}
		}

		/// <summary>
		/// Zoom level 0 to 100 shown by the slider; setting it raises no ZoomSliderChanged.
		/// </summary>
		[DefaultValue(50)]
		public int ZoomLevel
		{
			get { return sliderZoom.Value; }
			set { sliderZoom.Value = value; }
		}

		/// <summary>
		/// Relative controls are the Rosace; absolute ones the Bullseye and the zoom slider.
		/// </summary>
		public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
		{
			rosace1.Enabled = bEnableRelative;
			bullseye1.Enabled = bEnableAbsolute;
			sliderZoom.Enabled = bEnableAbsolute;
		}

		public void SetAbsolutePanTilt(int nPan, int nTilt)
		{
			bullseye1.SetPosition(nPan, nTilt);
		}

		public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
		{
			bullseye1.SetPosition(nPan, nTilt);
			ZoomLevel = nZoom;
		}
		#endregion

		#region PRIVATE METHODS
		private void UpdateVisibility()
		{
			bullseye1.Visible = m_bBullseyeMode;
			sliderZoom.Visible = m_bBullseyeMode;
			rosace1.Visible = !m_bBullseyeMode;
		}

		private void rosace1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void rosace1_PtzStop(object sender, EventArgs e)
		{
			OnPtzStop(e);
		}

		private void bullseye1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void sliderZoom_ValueChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnZoomSliderChanged(new GarneNix.SimpleEventArgs(e.nParam1, 0));
		}
		#endregion
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// CameraSelector for several video windows: each window (selector) keeps its own camera, and
	/// SelectSelector shows the camera of the chosen window as pushed. A click raises ButtonCamera
	/// with the window in nParam1 and the camera index (-1 when released) in nParam2. A click on a
	/// locked camera is refused: the window's camera stays and no event is raised.
	/// </summary>
	public partial class MultiCameraSelector : UserControl
	{
		#region EVENTS
		public delegate void ButtonCameraHandler(object sender, GarneNix.SimpleEventArgs e);
		public event ButtonCameraHandler ButtonCamera;

		protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
		{
			if (ButtonCamera != null) ButtonCamera(this, e);
		}
		#endregion

		#region VARIABLES
		private const Int32 MAX_WND_COUNT = 4;
		private const Int32 MAX_CAMERA_COUNT = 256;

		private Int32[] m_nCameraOfWnd = new Int32[MAX_WND_COUNT];
		private Boolean[] m_bLocked = new Boolean[MAX_CAMERA_COUNT];
		private Int32 m_nSelector = 0;
		#endregion

		#region CONSTRUCTOR
		public MultiCameraSelector()
		{
			InitializeComponent();

			for (Int32 i = 0; i < MAX_WND_COUNT; i++) m_nCameraOfWnd[i] = -1;
		}
		#endregion

		#region PUBLIC METHODS
		public void SelectCameraCount(Int32 nCount)
		{
			cameraSelector1.SelectCameraCount(nCount);
		}

		/// <summary>
		/// Gives window nWndPos the camera nIndex and makes it the current window. No event.
		/// </summary>
		public void SelectCamera(Int32 nWndPos, Int32 nIndex)
		{
			if ((nWndPos < 0) || (nWndPos >= MAX_WND_COUNT)) return;

			m_nCameraOfWnd[nWndPos] = nIndex;
			SelectSelector(nWndPos);
		}

		public void SelectSelector(Int32 nWndPos)
		{
			if ((nWndPos < 0) || (nWndPos >= MAX_WND_COUNT)) return;

			m_nSelector = nWndPos;
			cameraSelector1.SelectCamera(m_nCameraOfWnd[m_nSelector]);
		}

		public void LockCamera(Int32 nIndex, Boolean bLocked)
		{
			if ((nIndex < 0) || (nIndex >= MAX_CAMERA_COUNT)) return;

			m_bLocked[nIndex] = bLocked;
			cameraSelector1.LockCamera(nIndex, bLocked);
		}

		public void EnableUnselect(Boolean bUnselectable)
		{
			cameraSelector1.EnableUnselect(bUnselectable);
		}
		#endregion

		#region PRIVATE METHODS
		private void cameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			Int32 nIndex = (Int32)e.nParam1;

			if ((nIndex >= 0) && (nIndex < MAX_CAMERA_COUNT) && m_bLocked[nIndex])
			{
				// put back the camera of the current window
				cameraSelector1.SelectCamera(m_nCameraOfWnd[m_nSelector]);
				return;
			}

			m_nCameraOfWnd[m_nSelector] = nIndex;

			GarneNix.SimpleEventArgs oArgs = new GarneNix.SimpleEventArgs(m_nSelector, nIndex);
			OnButtonCamera(oArgs);
		}
		#endregion
	}
}

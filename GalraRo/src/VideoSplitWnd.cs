/*
 * Arranges a variable number of camera video windows inside one control, either one window filling
 * the control or a grid of windows, and turns their mouse events into events that carry a
 * zero-based camera index. WndArray creates, stores and parents the VideoTitleBorderWnd children
 * and re-raises their events with the index taken from each window's Tag; VideoSplitWnd subscribes
 * to those in its Load handler and re-raises them again with itself as sender. DuplicateVideoWnd
 * is a second window that copies the selected camera's display state and reports events under
 * m_nCurrentCamera. Layout is rebuilt by Organize whenever the count, visible count, view mode or
 * size changes, and Resize does nothing until Load has run.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Fields m_nCurrentCamera, m_nCameraCount, m_nCameraVisibleCount and m_nViewMode are shared by
	/// every layout and setter method, and MyControlArray holds the windows in camera-index order.
	/// </summary>
	public class VideoSplitWnd : UserControl
	{
		/// <summary>
		/// Owns the list of camera windows; index i in the list is camera i, and that only holds
		/// because windows are added and removed at the end.
		/// </summary>
		public class WndArray : CollectionBase
		{
			/// <summary>
			/// Each delegate/event pair here has a private raiser that fires the event with this
			/// WndArray as sender, so subscribers never see the child window as sender.
			/// </summary>
			public delegate void CameraClickHandler(object sender, GarneNix.SimpleEventArgs e);
			public event CameraClickHandler CameraClickEvent;
			private void CameraClick(object sender, GarneNix.SimpleEventArgs e)
			{
				if (CameraClickEvent != null) CameraClickEvent(this, e);
			}
			public delegate void CameraDoubleClickHandler(object sender, GarneNix.SimpleEventArgs e);
			public event CameraDoubleClickHandler CameraDoubleClickEvent;
			private void CameraDoubleClick(object sender, GarneNix.SimpleEventArgs e)
			{
				if (CameraDoubleClickEvent != null) CameraDoubleClickEvent(this, e);
			}
			public delegate void SelectionRectBeginHandler(object sender, GarneNix.SimpleEventArgs e);
			public event SelectionRectBeginHandler SelectionRectBeginEvent;
			private void SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
			{
				if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, e);
			}
			public delegate void SelectionRectDoneHandler(object sender, GarneNix.PositionEventArgs e);
			public event SelectionRectDoneHandler SelectionRectDoneEvent;
			private void SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
			{
				if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, e);
			}
			public delegate void MousePtzBeginHandler(object sender, GarneNix.PositionEventArgs e);
			public event MousePtzBeginHandler MousePtzBeginEvent;
			private void MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
			{
				if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, e);
			}
			public delegate void MousePtzMoveHandler(object sender, GarneNix.PositionEventArgs e);
			public event MousePtzMoveHandler MousePtzMoveEvent;
			private void MousePtzMove(object sender, GarneNix.PositionEventArgs e)
			{
				if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, e);
			}
			public delegate void MousePtzDoneHandler(object sender, GarneNix.PositionEventArgs e);
			public event MousePtzDoneHandler MousePtzDoneEvent;
			private void MousePtzDone(object sender, GarneNix.PositionEventArgs e)
			{
				if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, e);
			}
			public delegate void MousePtzWheelHandler(object sender, GarneNix.SimpleEventArgs e);
			public event MousePtzWheelHandler MousePtzWheelEvent;
			private void MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
			{
				if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, e);
			}
			/// <summary>
			/// The click events keep the position data of the child event and replace only the
			/// camera field.
			/// </summary>
			public delegate void VideoWndRightClickHandler(object sender, GarneNix.PositionEventArgs e);
			public event VideoWndRightClickHandler VideoWndRightClickEvent;
			private void VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
			{
				if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, e);
			}
			public delegate void VideoWndClickHandler(object sender, GarneNix.PositionEventArgs e);
			public event VideoWndClickHandler VideoWndClickEvent;
			private void VideoWndClick(object sender, GarneNix.PositionEventArgs e)
			{
				if (VideoWndClickEvent != null) VideoWndClickEvent(this, e);
			}


			/// <returns>The index of the last created video window.</returns>
			public int CreateNew()
			{
				// The window is created and stored but not parented; AddNew must be called with
				// the host before it can show.
				VideoTitleBorderWnd oNewControl = new VideoTitleBorderWnd();
				List.Add(oNewControl);
				// Temporary placement only; Organize later sets the real location and size.
				// Because Count is read after List.Add, the first window gets Top 25, the second
				// 50.
				oNewControl.Top = Count * 25;
				oNewControl.Left = 100;

				// Tag value is used in internal event handlers. Tag value is set to the index value of the video window + 1.
				oNewControl.Tag = Count;

				// Every handler subscribed below recovers the camera index as Tag minus 1, so Tag
				// must stay at index plus 1 for as long as the window is in the list.
				oNewControl.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(this.BorderClickHandler);
				oNewControl.BorderDoubleClickEvent += new GalraRo.VideoTitleBorderWnd.BorderDoubleClickHandler(this.BorderDoubleClickHandler);

				oNewControl.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.TitleClickHandler);
				oNewControl.TitleDoubleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleDoubleClickHandler(this.TitleDoubleClickHandler);
				oNewControl.SelectionRectBeginEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectBeginHandler(this.SelectionRectBeginHandler2);
				oNewControl.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(this.SelectionRectDoneHandler2);
				oNewControl.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.VideoWndRightClickHandler2);
				oNewControl.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.VideoWndClickHandler2);
				oNewControl.MousePtzBeginEvent += new GalraRo.VideoTitleBorderWnd.MousePtzBeginHandler(this.MousePtzBeginHandler2);
				oNewControl.MousePtzMoveEvent += new GalraRo.VideoTitleBorderWnd.MousePtzMoveHandler(this.MousePtzMoveHandler2);
				oNewControl.MousePtzDoneEvent += new GalraRo.VideoTitleBorderWnd.MousePtzDoneHandler(this.MousePtzDoneHandler2);
				oNewControl.MousePtzWheelEvent += new GalraRo.VideoTitleBorderWnd.MousePtzWheelHandler(this.MousePtzWheelHandler2);
				// Count minus 1 is the index of the window just added, for example 0 for the first
				// call on an empty list.
				return Count - 1;
			}
			/// <returns>true if a control is added. Otherwise, false.</returns>
			public bool AddNew(int nIndex, UserControl oHost)
			{
				// An out-of-range index adds nothing and returns false, so callers can pass any
				// number without an exception.
				if (nIndex < 0 || nIndex >= Count) return false;
				VideoTitleBorderWnd oControl = (VideoTitleBorderWnd)List[nIndex];
				oHost.Controls.Add(oControl);

				return true;
			}
			/// <summary>
			/// Does nothing on an empty list; otherwise detaches the last window from the host
			/// before dropping it from the list, since the indexer needs it still stored.
			/// </summary>
			public void RemoveLast(UserControl oHost)
			{
				if (Count <= 0) return;
				oHost.Controls.Remove(this[Count - 1]);
				List.RemoveAt(Count - 1);

			}
			/// <summary>
			/// Casts the stored object back; an index outside 0..Count-1 throws from the underlying
			/// list rather than returning null.
			/// </summary>
			public VideoTitleBorderWnd this[int Index] {
                get { return (VideoTitleBorderWnd)List[Index]; }
            }

			/// <summary>
			/// A border click and a title click both raise CameraClick, with the camera index in
			/// the first argument and 0 in the second; the mouse data is dropped. Example: Tag 3
			/// gives camera 2.
			/// </summary>
			public void BorderClickHandler(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs((long)(nCamNo-1), 0);
				CameraClick(sender, oEvent);
			}

			/// <summary>
			/// Double clicks on the border or title both become CameraDoubleClick with the same
			/// index rule.
			/// </summary>
			private void BorderDoubleClickHandler(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs((long)(nCamNo-1), 0);
				CameraDoubleClick(sender, oEvent);
			}
			
			private void TitleClickHandler(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs((long)(nCamNo-1), 0);
				CameraClick(sender, oEvent);
			}

			private void TitleDoubleClickHandler(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs((long)(nCamNo-1), 0);
				CameraDoubleClick(sender, oEvent);
			}

			/// <summary>
			/// The incoming args are discarded; only the camera index built from Tag is passed on.
			/// </summary>
			private void SelectionRectBeginHandler2(object sender, GarneNix.SimpleEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs((long)(nCamNo-1), 0);
				if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, oEvent);
			}
			/// <summary>
			/// Copies both corners and the width and height from the child event, so subscribers
			/// get the rectangle in the child window's terms along with the camera index.
			/// </summary>
			private void SelectionRectDoneHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, oEvent);
			}
			private void MousePtzBeginHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, oEvent);
			}
			private void MousePtzMoveHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, oEvent);
			}
			private void MousePtzDoneHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, oEvent);
			}
			/// <summary>
			/// Unlike the other forwarders, the wheel keeps the child's nParam1 as the second value
			/// instead of 0.
			/// </summary>
			private void MousePtzWheelHandler2(object sender, GarneNix.SimpleEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs(nCamNo-1, e.nParam1);
				if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, oEvent);
			}
			private void VideoWndRightClickHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, oEvent);
			}
			private void VideoWndClickHandler2(object sender, GarneNix.PositionEventArgs e)
			{
				int nCamNo = (int)((VideoTitleBorderWnd)sender).Tag;
				GarneNix.PositionEventArgs oEvent = new GarneNix.PositionEventArgs(nCamNo-1, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
				if (VideoWndClickEvent != null) VideoWndClickEvent(this, oEvent);
			}
		}

		/// <summary>
		/// The outer events mirror WndArray's but are raised with this control as sender; the ones
		/// below are subscribed to MyControlArray in VideoSplitWnd_Load.
		/// </summary>
		public delegate void CameraClickHandler(object sender, GarneNix.SimpleEventArgs e);
		public event CameraClickHandler CameraClickEvent;
		private void CameraClick(object sender, GarneNix.SimpleEventArgs e)
		{
			if (CameraClickEvent != null) CameraClickEvent(this, e);
		}
		public delegate void CameraDoubleClickHandler(object sender, GarneNix.SimpleEventArgs e);
		public event CameraDoubleClickHandler CameraDoubleClickEvent;
		private void CameraDoubleClick(object sender, GarneNix.SimpleEventArgs e)
		{
			if (CameraDoubleClickEvent != null) CameraDoubleClickEvent(this, e);
		}
		public delegate void SelectionRectBeginHandler(object sender, GarneNix.SimpleEventArgs e);
		public event SelectionRectBeginHandler SelectionRectBeginEvent;
		private void SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
		{
			if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, e);
		}
		public delegate void SelectionRectDoneHandler(object sender, GarneNix.PositionEventArgs e);
		public event SelectionRectDoneHandler SelectionRectDoneEvent;
		private void SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
		{
			if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, e);
		}
		public delegate void MousePtzBeginHandler(object sender, GarneNix.PositionEventArgs e);
		public event MousePtzBeginHandler MousePtzBeginEvent;
		private void MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
		{
			if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, e);
		}
		public delegate void MousePtzMoveHandler(object sender, GarneNix.PositionEventArgs e);
		public event MousePtzMoveHandler MousePtzMoveEvent;
		private void MousePtzMove(object sender, GarneNix.PositionEventArgs e)
		{
			if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, e);
		}
		public delegate void MousePtzDoneHandler(object sender, GarneNix.PositionEventArgs e);
		public event MousePtzDoneHandler MousePtzDoneEvent;
		private void MousePtzDone(object sender, GarneNix.PositionEventArgs e)
		{
			if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, e);
		}
		public delegate void MousePtzWheelHandler(object sender, GarneNix.SimpleEventArgs e);
		public event MousePtzWheelHandler MousePtzWheelEvent;
		private void MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
		{
			if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, e);
		}
		public delegate void VideoWndRightClickHandler(object sender, GarneNix.PositionEventArgs e);
		public event VideoWndRightClickHandler VideoWndRightClickEvent;
		/// <summary>
		/// The camera index arrives in nParam1 as set by WndArray, and the decision is shared with
		/// the duplicate window path.
		/// </summary>
		private void VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
		{
			int nCamNo = (int)e.nParam1;
			PerformVideoWndRightClick(sender, e, nCamNo);
		}
		/// <summary>
		/// Stamps the selected camera into the event, so PerformVideoWndRightClick always takes the
		/// branch that raises VideoWndRightClickEvent.
		/// </summary>
		private void DuplicateVideoWnd_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			PerformVideoWndRightClick(sender, oMyEvent, m_nCurrentCamera);
		}
		/// <summary>
		/// A right click on the selected camera is reported as a right click; on any other camera
		/// it is reported as a CameraClick for that index instead. This method never changes
		/// m_nCurrentCamera; selection is left to whoever handles CameraClickEvent.
		/// </summary>
		private void PerformVideoWndRightClick(object sender, GarneNix.PositionEventArgs e, int nCamNo)
		{
			if (nCamNo == m_nCurrentCamera)
			{
				if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, e);
			}
			else
			{
				GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(nCamNo, 0);
				CameraClick(sender, oMyEvent);
			}
		}
		public delegate void VideoWndClickHandler(object sender, GarneNix.PositionEventArgs e);
		public event VideoWndClickHandler VideoWndClickEvent;
		private void VideoWndClick(object sender, GarneNix.PositionEventArgs e)
		{
			int nCamNo = (int)e.nParam1;
			PerformVideoWndClick(sender, e, nCamNo);
		}

		
		/// <summary>
		/// Same as the right-click duplicate path: the current camera is stamped in, so the click
		/// is always passed through as a VideoWndClick.
		/// </summary>
		private void DuplicateVideoWnd_VideoWndClickEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			PerformVideoWndClick(sender, oMyEvent, m_nCurrentCamera);
		}
		/// <summary>
		/// Example: with camera 1 selected, a click on camera 3 raises CameraClick with 3, and only
		/// a later click on camera 3 after selection raises VideoWndClickEvent.
		/// </summary>
		private void PerformVideoWndClick(object sender, GarneNix.PositionEventArgs e, int nCamNo)
		{
			if (nCamNo == m_nCurrentCamera)
			{
				if (VideoWndClickEvent != null) VideoWndClickEvent(this, e);
			}
			else
			{
				GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(nCamNo, 0);
				CameraClick(sender, oMyEvent);
			}
		}

		/// <summary>
		/// No camera windows exist until Load calls SetCameraCount(4); the initial view mode is the
		/// plain grid (1).
		/// </summary>
		public VideoSplitWnd()
		{
			InitializeComponent();

			m_nCurrentCamera = 0;
			m_nCameraCount = 0;
			m_nCameraVisibleCount = 0;
			m_nViewMode = 1;
			MyControlArray = new WndArray();

		}
		/// <summary>
		/// Only toggles visibility; size and position of the corner boxes are set in Load and kept
		/// in Resize.
		/// </summary>
		public void ShowRoundCorners(bool bShow)
		{
			pictureBoxCorner1.Visible = bShow;
			pictureBoxCorner2.Visible = bShow;
			pictureBoxCorner3.Visible = bShow;
			pictureBoxCorner4.Visible = bShow;

		}
		/// <summary>
		/// Setting m_bLoaded first lets Resize run Organize from now on. The corner boxes are
		/// shrunk to 1 by 1 pixel and pinned to the four corners, pictureBox1 covers the whole
		/// control while the default four windows are built, and only then are the WndArray events
		/// forwarded to this control's events.
		/// </summary>
		private void VideoSplitWnd_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;
			pictureBoxCorner1.Width = 1;
			pictureBoxCorner1.Height = 1;
			pictureBoxCorner2.Width = 1;
			pictureBoxCorner2.Height = 1;
			pictureBoxCorner3.Width = 1;
			pictureBoxCorner3.Height = 1;
			pictureBoxCorner4.Width = 1;
			pictureBoxCorner4.Height = 1;

			pictureBoxCorner1.Left = 0;
			pictureBoxCorner1.Top = 0;

			pictureBoxCorner2.Left = this.Width - pictureBoxCorner2.Width;
			pictureBoxCorner2.Top = 0;

			pictureBoxCorner3.Left = 0;
			pictureBoxCorner3.Top = this.Height - pictureBoxCorner3.Height;

			pictureBoxCorner4.Left = this.Width - pictureBoxCorner4.Width;
			pictureBoxCorner4.Top = this.Height - pictureBoxCorner4.Height;



			pictureBox1.Left = 0;
			pictureBox1.Top = 0;
			pictureBox1.Width = this.Width;
			pictureBox1.Height = this.Height;
			pictureBox1.BringToFront();
			pictureBox1.Visible = true;
			pictureBox1.Refresh();

			SetCameraCount(4);
			
			MyControlArray.CameraClickEvent += new WndArray.CameraClickHandler(this.CameraClick);
			MyControlArray.CameraDoubleClickEvent += new WndArray.CameraDoubleClickHandler(this.CameraDoubleClick);
			MyControlArray.SelectionRectBeginEvent += new WndArray.SelectionRectBeginHandler(this.SelectionRectBegin);
			MyControlArray.SelectionRectDoneEvent += new WndArray.SelectionRectDoneHandler(this.SelectionRectDone);
			MyControlArray.VideoWndRightClickEvent += new WndArray.VideoWndRightClickHandler(this.VideoWndRightClick);
			MyControlArray.VideoWndClickEvent += new WndArray.VideoWndClickHandler(this.VideoWndClick);
			MyControlArray.MousePtzBeginEvent += new WndArray.MousePtzBeginHandler(this.MousePtzBegin);
			MyControlArray.MousePtzMoveEvent += new WndArray.MousePtzMoveHandler(this.MousePtzMove);
			MyControlArray.MousePtzDoneEvent += new WndArray.MousePtzDoneHandler(this.MousePtzDone);
			MyControlArray.MousePtzWheelEvent += new WndArray.MousePtzWheelHandler(this.MousePtzWheel);
		}
		private void addNewControl()
		{

		}
		/// <summary>
		/// Accepts 0 to 256 windows. Example: going from 4 to 6 creates two windows and parents
		/// indices 4 and 5; going from 6 to 2 detaches and removes the last four. The visible count
		/// is reset to the new count, only the current camera gets a focus rectangle (none if the
		/// current index is now beyond the count), and Organize lays everything out.
		/// </summary>
		public void SetCameraCount(int nCount)
		{
			// Make pictureBox1 big and show it first.
			pictureBox1.Left = 0;
			pictureBox1.Top = 0;
			pictureBox1.Width = this.Width;
			pictureBox1.Height = this.Height;
			pictureBox1.BringToFront();
			pictureBox1.Visible = true;
			pictureBox1.Refresh();

			if (nCount < 0) nCount = 0;
			if (nCount > 256) nCount = 256;

			int nNewCount = 0;
			int nDecCount = 0;
			int nOldCount = 0;
			nOldCount = MyControlArray.Count;
			if (nCount > nOldCount)
			{
				nNewCount = nCount - nOldCount;
				for (int i=0; i<nNewCount; i++) MyControlArray.CreateNew();
			}
			else if (nCount < nOldCount)
			{
				nDecCount = nOldCount - nCount;
				for (int i=0; i<nDecCount; i++) MyControlArray.RemoveLast(this);
			}

			// Layout is suspended only around parenting and arranging; creation and removal above
			// run before it.
			this.SuspendLayout();

			if (nNewCount > 0)
			{
				int nStart = nCount - nNewCount;
				for (int i=nStart; i<nCount; i++) MyControlArray.AddNew(i, this);
			}
			// m_nCameraCount must track MyControlArray.Count, because the setters below
			// bound-check against it before indexing the list.
			m_nCameraCount = nCount;
			m_nCameraVisibleCount = nCount;
			for (int i=0; i<m_nCameraCount; i++)
			{
				if (i == m_nCurrentCamera) MyControlArray[i].SetFocusRect(true);
				else MyControlArray[i].SetFocusRect(false);
			}

			Organize();

			this.ResumeLayout();

		}
		/// <summary>
		/// No range check: in grid modes a value above the window count shows all windows, and in
		/// single mode the current window is shown only if its index is below this value.
		/// </summary>
		public void SetCameraVisibleCount(int nCount)
		{
			m_nCameraVisibleCount = nCount;
			Organize();
		}
		/// <summary>
		/// Modes are clamped to 0..3; Organize treats 0 and 3 as a single full-size window, 1 as a
		/// grid and 2 as a grid plus DuplicateVideoWnd.
		/// </summary>
		public void SetViewMode(int nMode)
		{
			if (nMode < 0) nMode = 0;
			if (nMode > 3) nMode = 3;
			m_nViewMode = nMode;
			Organize();
		}
		/// <summary>
		/// The previously selected window loses its focus rectangle and, in single-window modes, is
		/// hidden so only the new one shows. After the range check the new window is focused and
		/// shown, and its display properties are copied into DuplicateVideoWnd so the duplicate
		/// mirrors it; Organize is not called here.
		/// </summary>
		public void SelectCamera(int nCamera)
		{
			if (m_nCurrentCamera < m_nCameraCount && m_nCurrentCamera != nCamera)
			{
				MyControlArray[m_nCurrentCamera].SetFocusRect(false);
				if (m_nViewMode == 0 || m_nViewMode == 3) MyControlArray[m_nCurrentCamera].Visible = false;
			}

			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			m_nCurrentCamera = nCamera;

			MyControlArray[m_nCurrentCamera].SetFocusRect(true);
			MyControlArray[m_nCurrentCamera].Visible = true;

			DuplicateVideoWnd.CameraType = MyControlArray[m_nCurrentCamera].CameraType;
			DuplicateVideoWnd.PlaybackIconVisible = MyControlArray[m_nCurrentCamera].PlaybackIconVisible;
			DuplicateVideoWnd.PlaybackIconNo = MyControlArray[m_nCurrentCamera].PlaybackIconNo;
			DuplicateVideoWnd.SpeedVisible = MyControlArray[m_nCurrentCamera].SpeedVisible;
			DuplicateVideoWnd.Speed = MyControlArray[m_nCurrentCamera].Speed;
			DuplicateVideoWnd.LabelTimeVisible = MyControlArray[m_nCurrentCamera].LabelTimeVisible;
			DuplicateVideoWnd.LabelLiveVisible = MyControlArray[m_nCurrentCamera].LabelLiveVisible;
			DuplicateVideoWnd.ActionIconVisible = MyControlArray[m_nCurrentCamera].ActionIconVisible;
			DuplicateVideoWnd.WarningIconVisible = MyControlArray[m_nCurrentCamera].WarningIconVisible;
			DuplicateVideoWnd.IconToolTip = MyControlArray[m_nCurrentCamera].IconToolTip;
			DuplicateVideoWnd.CameraName = MyControlArray[m_nCurrentCamera].CameraName;
			DuplicateVideoWnd.ServerName = MyControlArray[m_nCurrentCamera].ServerName;
			DuplicateVideoWnd.LabelTime = MyControlArray[m_nCurrentCamera].LabelTime;
			DuplicateVideoWnd.SelectionRectMode = MyControlArray[m_nCurrentCamera].SelectionRectMode;
			DuplicateVideoWnd.MousePtzMode = MyControlArray[m_nCurrentCamera].MousePtzMode;

		}
		/// <summary>
		/// Each setter below silently ignores an index outside 0..m_nCameraCount-1, and when the
		/// index is the selected camera it also writes to DuplicateVideoWnd so the copy made by
		/// SelectCamera stays current.
		/// </summary>
		public void SetCameraName(int nCamera, string sName)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].CameraName = sName;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.CameraName = sName;

		}
		public void SetServerName(int nCamera, string sName)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].ServerName = sName;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.ServerName = sName;

		}
		public void SetLabelTime(int nCamera, string sText)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].LabelTime = sText;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.LabelTime = sText;

		}
		public void ShowLabelTime(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].LabelTimeVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.LabelTimeVisible = bShow;

		}
		public void ShowLabelLive(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].LabelLiveVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.LabelLiveVisible = bShow;
		}
		public void SetCameraType(int nCamera, int nType)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].CameraType = nType;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.CameraType = nType;
		}
		public void ShowActionIcon(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].ActionIconVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.ActionIconVisible = bShow;
		}
		public void ShowWarningIcon(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].WarningIconVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.WarningIconVisible = bShow;
		}
		public void SetIconToolTip(int nCamera, string sToolTip)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].IconToolTip = sToolTip;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.IconToolTip = sToolTip;

		}
		public void EnableSelectionRect(int nCamera, int nEnableMode)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].SelectionRectMode = nEnableMode;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.SelectionRectMode = nEnableMode;
		}
		public void EnableMousePtz(int nCamera, int nEnableMode)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].MousePtzMode = nEnableMode;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.MousePtzMode = nEnableMode;
		}
		/// <summary>
		/// The cursor choice goes only to the camera's own window and is not mirrored into
		/// DuplicateVideoWnd.
		/// </summary>
		public void SelectMouseCursor(int nCamera, int nCursorNo)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].SelectMouseCursor(nCursorNo);
		}
		public void ShowSpeed(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].SpeedVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.SpeedVisible = bShow;

		}
		public void SetSpeed(int nCamera, string sText)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].Speed = sText;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.Speed = sText;

		}
		public void ShowPlaybackIcon(int nCamera, bool bShow)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].PlaybackIconVisible = bShow;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.PlaybackIconVisible = bShow;

		}
		public void SetPlaybackIcon(int nCamera, int nIcon)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return;
			MyControlArray[nCamera].PlaybackIconNo = nIcon;
			if (nCamera == m_nCurrentCamera) DuplicateVideoWnd.PlaybackIconNo = nIcon;

		}
		/// <summary>
		/// Returns a zero handle for an index outside the current camera count.
		/// </summary>
		public IntPtr GetVideoWnd(int nCamera)
		{
			if (nCamera < 0 || nCamera >= m_nCameraCount) return (IntPtr)0;
			return MyControlArray[nCamera].GetVideoWnd();

		}
		public IntPtr GetDuplicateVideoWnd()
		{
			return DuplicateVideoWnd.GetVideoWnd();
		}
		/// <summary>
		/// Overriding with an empty body skips the base class's background fill; the child windows
		/// and picture boxes cover the surface.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{

		}
		/// <summary>
		/// Any mode value other than 0, 1 or 2 falls to the single-window layout, which matches
		/// mode 3 after SetViewMode's clamp.
		/// </summary>
		private void Organize()
		{
			if (m_nViewMode == 0) OrganizeSingle();
			else if (m_nViewMode == 1) OrganizeMulti(1);
			else if (m_nViewMode == 2) OrganizeMulti(2);
			else  OrganizeSingle();
		}
		/// <summary>
		/// Every window is sized to the whole control and given mouse functions, but only the
		/// current camera is visible, and only when its index is below the visible count; the
		/// filler boxes and DuplicateVideoWnd are hidden.
		/// </summary>
		private void OrganizeSingle()
		{
			pictureBox1.Visible = false;
			pictureBox2.Visible = false;
			DuplicateVideoWnd.Visible = false;
			
			int nCount = MyControlArray.Count;
			for (int i=0; i<nCount; i++)
			{
				MyControlArray[i].Visible = (i == m_nCurrentCamera && i < m_nCameraVisibleCount);
			}

			Point oLoc = new Point(0,0);
			Size oSz = new Size(this.Width, this.Height);
			for (int i=0; i<nCount; i++)
			{
				MyControlArray[i].Location = oLoc;
				MyControlArray[i].Size = oSz;
				MyControlArray[i].ActivateMouseFunctions(true);
			}

		}
		/// <summary>
		/// The grid covers only the first m_nCameraVisibleCount windows; later windows are hidden.
		/// Example: 6 windows with visible count 4 lays out indices 0..3 and hides 4 and 5.
		/// </summary>
		private void OrganizeMulti(int nViewMode)
		{

			pictureBox1.Visible = false;
			pictureBox2.Visible = false;
			if (nViewMode == 1) DuplicateVideoWnd.Visible = false;
			
			int nCount = MyControlArray.Count;
			int nDecCount = 0;
			if (nCount > m_nCameraVisibleCount)
			{
				nDecCount = nCount - m_nCameraVisibleCount;
				nCount = m_nCameraVisibleCount;
			}

			// VideoSplitGrid supplies a rectangle for each visible window and for the other
			// objects, based on the count, the mode and the control size.
			VideoSplitGrid oGrid = new VideoSplitGrid(nCount, nViewMode, this.Width, this.Height);

			for (int i=0; i<nCount; i++)
			{
				Rectangle oRect = oGrid.GetWndRect(i);
				MyControlArray[i].Location = oRect.Location;
				MyControlArray[i].Size = oRect.Size;
				// Reads the field rather than the parameter; Organize passes the field's value, so
				// grid windows lose mouse functions exactly in mode 2.
				MyControlArray[i].ActivateMouseFunctions(m_nViewMode != 2);
				MyControlArray[i].Visible = true;
			}

			for (int i=0; i<nDecCount; i++)
			{
				MyControlArray[i+nCount].Visible = false;
			}

			// Other objects
			Rectangle oDuplicateVideoWndRect = new Rectangle(0, 0, 0, 0);
			Rectangle oPictureBox1Rect = new Rectangle(0, 0, 0, 0);
			Rectangle oPictureBox2Rect = new Rectangle(0, 0, 0, 0);
			// The grid fills the rectangles for the duplicate window and the two filler boxes
			// through ref arguments, starting from all-zero rectangles.
			oGrid.GetOtherRectangles(ref oDuplicateVideoWndRect, 
				ref oPictureBox1Rect,
				ref oPictureBox2Rect);
			// In mode 2 the duplicate is sent to the back of the z-order before it is placed and
			// shown.
			if (nViewMode == 2)
			{
				DuplicateVideoWnd.SendToBack();
				DuplicateVideoWnd.Location = oDuplicateVideoWndRect.Location;
				DuplicateVideoWnd.Size = oDuplicateVideoWndRect.Size;
				DuplicateVideoWnd.Visible = true;
			}

			pictureBox1.Location = oPictureBox1Rect.Location;
			pictureBox1.Size = oPictureBox1Rect.Size;
			// Rectangle.IsEmpty is true only when x, y, width and height are all zero, so a filler
			// box is shown for any rectangle the grid actually set.
			pictureBox1.Visible = !oPictureBox1Rect.IsEmpty;

			pictureBox2.Location = oPictureBox2Rect.Location;
			pictureBox2.Size = oPictureBox2Rect.Size;
			pictureBox2.Visible = !oPictureBox2Rect.IsEmpty;

		}
		/// <summary>
		/// Lays out like OrganizeMulti in mode 2 but always shows DuplicateVideoWnd, leaves mouse
		/// functions as they are and does not hide the filler boxes first.
		/// </summary>
		private void Organize2()
		{
			int nCount = MyControlArray.Count;
			int nDecCount = 0;
			if (nCount > m_nCameraVisibleCount)
			{
				nDecCount = nCount - m_nCameraVisibleCount;
				nCount = m_nCameraVisibleCount;
			}

			VideoSplitGrid oGrid = new VideoSplitGrid(nCount, 2, this.Width, this.Height);

			for (int i=0; i<nCount; i++)
			{
				Rectangle oRect = oGrid.GetWndRect(i);
				MyControlArray[i].Location = oRect.Location;
				MyControlArray[i].Size = oRect.Size;
				MyControlArray[i].Visible = true;
			}

			for (int i=0; i<nDecCount; i++)
			{
				MyControlArray[i+nCount].Visible = false;
			}

			// Other objects
			Rectangle oDuplicateVideoWndRect = new Rectangle(0, 0, 0, 0);
			Rectangle oPictureBox1Rect = new Rectangle(0, 0, 0, 0);
			Rectangle oPictureBox2Rect = new Rectangle(0, 0, 0, 0);
			oGrid.GetOtherRectangles(ref oDuplicateVideoWndRect, 
				ref oPictureBox1Rect,
				ref oPictureBox2Rect);

			DuplicateVideoWnd.SendToBack();
			DuplicateVideoWnd.Location = oDuplicateVideoWndRect.Location;
			DuplicateVideoWnd.Size = oDuplicateVideoWndRect.Size;
			DuplicateVideoWnd.Visible = true;

			pictureBox1.Location = oPictureBox1Rect.Location;
			pictureBox1.Size = oPictureBox1Rect.Size;
			pictureBox1.Visible = !oPictureBox1Rect.IsEmpty;

			pictureBox2.Location = oPictureBox2Rect.Location;
			pictureBox2.Size = oPictureBox2Rect.Size;
			pictureBox2.Visible = !oPictureBox2Rect.IsEmpty;

		}
		/// <summary>
		/// Tries every columns-by-rows pair whose cell count can hold nCameraCount and keeps the
		/// one with the largest fitted cell area. Example for a 429 by 347 control and 4 cameras: 2
		/// by 2 cells of 214 by 173 give area 30856, 3 columns by 2 rows gives 14111, and 4 by 1
		/// gives 7676, so rows and cols both become 2.
		/// </summary>
		private void GetSplitGrid(int nCameraCount, ref int nRows, ref int nCols)
		{
			int nCellCount = 0;
			int nCellWidth = 0;
			int nCellHeight = 0;
			int nTotalWidth = this.Width;
			int nTotalHeight = this.Height;
			int nResult = 0;
			int nMaxResult = 0;
			for (int i=1; i<=nCameraCount; i++)
			{
				nCellWidth = nTotalWidth / i;
				for (int j=1; j<=nCameraCount; j++)
				{
					nCellCount = i * j;
					// Pairs with too few cells are skipped; the ref outputs keep their input
					// values if no pair yields a positive area.
					if (nCellCount < nCameraCount) continue;
					nCellHeight = nTotalHeight / j;
					nResult = GetCellArea(nCellWidth, nCellHeight);
					if (nResult > nMaxResult)
					{
						nMaxResult = nResult;
						nRows = j;
						nCols = i;
					}
				}
			}
		}
		/// <summary>
		/// Removes a fixed 21 pixels of height and 6 of width, fits a 4:3 picture into what is
		/// left, and returns its area, or 0 when nothing is left. Example: 214 by 173 leaves 208 by
		/// 152; 208 times 0.75 gives 156, capped to 152; 152 times 1.3333 rounds to 203; area 203
		/// times 152 is 30856.
		/// </summary>
		private int GetCellArea(int nCellWidth, int nCellHeight)
		{
			nCellHeight -= 21;
			nCellWidth -= 6;
			if (nCellWidth <= 0 || nCellHeight <= 0) return 0;
			float fCellHeight = nCellWidth * 0.75f;
			int nCellHeightF = (int)System.Math.Round(fCellHeight);
			if (nCellHeightF > nCellHeight) nCellHeightF = nCellHeight;
			float fCellWidth = nCellHeightF * 1.3333f;
			int nCellWidthF = (int)System.Math.Round(fCellWidth);
			return nCellWidthF * nCellHeightF;
		}
		/// <summary>
		/// The big cell takes whatever width and height the small cells leave in the directions
		/// where they do not fill every row or column. Example: 429 wide with 3 total columns and 2
		/// small columns of 100 gives a big cell 229 wide; if small rows equal total rows the big
		/// cell keeps the full height.
		/// </summary>
		private int GetBigCellArea(
			int nTotalWidth, 
			int nTotalHeight,
			int nTotalRows, 
			int nTotalCols, 
			int nSmallCellCols, 
			int nSmallCellRows,
			int nSmallCellWidth, 
			int nSmallCellHeight)
		{
			int nBigCellWidth = nTotalWidth;
			if (nSmallCellCols < nTotalCols)
				nBigCellWidth = nTotalWidth - (nSmallCellWidth * nSmallCellCols);
			int nBigCellHeight = nTotalHeight;
			if (nSmallCellRows < nTotalRows)
				nBigCellHeight = nTotalHeight - (nSmallCellHeight * nSmallCellRows);
			return GetCellArea(nBigCellWidth, 
				nBigCellHeight);
		}

		

		/// <summary>
		/// Runs the same 4:3 fit as GetCellArea and returns the fitted width with the 6 pixels
		/// added back. Example: 214 by 173 gives 203 plus 6, which is 209.
		/// </summary>
		private int FitCellWidth(int nCellWidth, int nCellHeight)
		{
			nCellHeight -= 21;
			nCellWidth -= 6;
			if (nCellWidth <= 0 || nCellHeight <= 0) return nCellWidth;
			float fCellHeight = nCellWidth * 0.75f;
			int nCellHeightF = (int)System.Math.Round(fCellHeight);
			if (nCellHeightF > nCellHeight) nCellHeightF = nCellHeight;
			float fCellWidth = nCellHeightF * 1.3333f;
			int nCellWidthF = (int)System.Math.Round(fCellWidth);
			return nCellWidthF + 6;
		}
		/// <summary>
		/// Same fit, returning the fitted height with the 21 pixels added back; for 214 by 173 that
		/// is 152 plus 21, which is 173.
		/// </summary>
		private int FitCellHeight(int nCellWidth, int nCellHeight)
		{
			nCellHeight -= 21;
			nCellWidth -= 6;
			if (nCellWidth <= 0 || nCellHeight <= 0) return nCellWidth;
			float fCellHeight = nCellWidth * 0.75f;
			int nCellHeightF = (int)System.Math.Round(fCellHeight);
			if (nCellHeightF > nCellHeight) nCellHeightF = nCellHeight;
			float fCellWidth = nCellHeightF * 1.3333f;
			int nCellWidthF = (int)System.Math.Round(fCellWidth);
			return nCellHeightF + 21;
		}
		/// <summary>
		/// Passes the start of a resize to every camera window and to the duplicate; ResizeEnd is
		/// its counterpart.
		/// </summary>
		public void ResizeBegin()
		{
			int nCount = MyControlArray.Count;
			for (int i=0; i<nCount; i++)
			{
				MyControlArray[i].ResizeBegin();
			}
			DuplicateVideoWnd.ResizeBegin();
		}
		/// <summary>
		/// Ignored until Load has set m_bLoaded, then relays out and moves the three corner boxes
		/// that depend on the width or height, while the top-left one stays at 0,0.
		/// </summary>
		private void VideoSplitWnd_Resize(object sender, System.EventArgs e)
		{

			if (!m_bLoaded) return;
			Organize();
			pictureBoxCorner2.Left = this.Width - pictureBoxCorner2.Width;
			pictureBoxCorner3.Top = this.Height - pictureBoxCorner3.Height;
			pictureBoxCorner4.Left = this.Width - pictureBoxCorner4.Width;
			pictureBoxCorner4.Top = this.Height - pictureBoxCorner4.Height;


		}
		/// <summary>
		/// Relays out before the windows are told the resize ended, so they see their final sizes.
		/// </summary>
		public void ResizeEnd()
		{
			Organize();
			int nCount = MyControlArray.Count;
			for (int i=0; i<nCount; i++)
			{
				MyControlArray[i].ResizeEnd();
			}
			DuplicateVideoWnd.ResizeEnd();
		}

		private void VideoSplitWnd_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Set once in Load and never cleared; gates the Resize handler.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// Extra window that shows the selected camera's state copied by SelectCamera; it is
		/// visible only in mode 2 layouts.
		/// </summary>
		private VideoTitleBorderWnd DuplicateVideoWnd;
		/// <summary>
		/// Black box used to cover the control during SetCameraCount and as grid filler when
		/// VideoSplitGrid gives it a rectangle.
		/// </summary>
		private PictureBox pictureBox1;
		/// <summary>
		/// The four corner boxes are 1-pixel dark gray squares pinned to the control's corners.
		/// </summary>
		private PictureBox pictureBoxCorner1;
		private PictureBox pictureBoxCorner2;
		private PictureBox pictureBoxCorner3;
		private PictureBox pictureBoxCorner4;
		private PictureBox pictureBox2;


		/// <summary>
		/// All duplicate window handlers below report the selected camera index, since the
		/// duplicate always shows that camera.
		/// </summary>
		private void DuplicateVideoWnd_TitleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(m_nCurrentCamera, 0);
			CameraClick(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_TitleDoubleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(m_nCurrentCamera, 0);
			CameraDoubleClick(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_SelectionRectBeginEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(m_nCurrentCamera, 0);
			SelectionRectBegin(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			SelectionRectDone(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			MousePtzBegin(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_MousePtzMoveEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			MousePtzMove(sender, oMyEvent);
		}

		private void DuplicateVideoWnd_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
		{
			GarneNix.PositionEventArgs oMyEvent = new GarneNix.PositionEventArgs(m_nCurrentCamera, 0, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
			MousePtzDone(sender, oMyEvent);
		}

		/// <summary>
		/// Keeps the wheel value from nParam1, as the WndArray wheel path does.
		/// </summary>
		private void DuplicateVideoWnd_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
		{
			GarneNix.SimpleEventArgs oMyEvent = new GarneNix.SimpleEventArgs(m_nCurrentCamera, e.nParam1);
			MousePtzWheel(sender, oMyEvent);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; child controls go through
			// base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Stays null in the code shown, so the disposal branch above does nothing unless it is
		/// assigned.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region Designer generated code
		/// <summary>
		/// Stays within 0..3 once set through SetViewMode; starts at 1 from the constructor.
		/// </summary>
		private int m_nViewMode = 0;
		/// <summary>
		/// Zero-based index of the selected camera; it is not reduced when the camera count
		/// shrinks.
		/// </summary>
		private int m_nCurrentCamera = 0;
		private int m_nCameraCount = 0;
		/// <summary>
		/// Can differ from m_nCameraCount only after SetCameraVisibleCount; SetCameraCount resets
		/// it.
		/// </summary>
		private int m_nCameraVisibleCount = 0;

		/// <summary>
		/// Created in the constructor after InitializeComponent and filled only by SetCameraCount.
		/// </summary>
		WndArray MyControlArray;

		/// <summary>
		/// Creates the picture boxes and the duplicate window, sets their starting colors and
		/// sizes, wires each duplicate window event to its DuplicateVideoWnd_ handler, and hooks
		/// Load, Resize and Enter; the positions set here are replaced by Load and Organize.
		/// </summary>
		private void InitializeComponent()
		{
			pictureBox1 = new PictureBox();
			pictureBoxCorner1 = new PictureBox();
			pictureBoxCorner2 = new PictureBox();
			pictureBoxCorner3 = new PictureBox();
			pictureBoxCorner4 = new PictureBox();
			pictureBox2 = new PictureBox();
			DuplicateVideoWnd = new VideoTitleBorderWnd();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			pictureBox1.BackColor = System.Drawing.Color.Black;
			pictureBox1.Location = new System.Drawing.Point(247, 217);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(154, 102);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			// 
			// pictureBoxCorner1
			// 
			pictureBoxCorner1.BackColor = System.Drawing.Color.DarkGray;
			pictureBoxCorner1.Location = new System.Drawing.Point(17, 19);
			pictureBoxCorner1.Name = "pictureBoxCorner1";
			pictureBoxCorner1.Size = new System.Drawing.Size(8, 8);
			pictureBoxCorner1.TabIndex = 1;
			pictureBoxCorner1.TabStop = false;
			// 
			// pictureBoxCorner2
			// 
			pictureBoxCorner2.BackColor = System.Drawing.Color.DarkGray;
			pictureBoxCorner2.Location = new System.Drawing.Point(408, 19);
			pictureBoxCorner2.Name = "pictureBoxCorner2";
			pictureBoxCorner2.Size = new System.Drawing.Size(8, 8);
			pictureBoxCorner2.TabIndex = 2;
			pictureBoxCorner2.TabStop = false;
			// 
			// pictureBoxCorner3
			// 
			pictureBoxCorner3.BackColor = System.Drawing.Color.DarkGray;
			pictureBoxCorner3.Location = new System.Drawing.Point(17, 326);
			pictureBoxCorner3.Name = "pictureBoxCorner3";
			pictureBoxCorner3.Size = new System.Drawing.Size(8, 8);
			pictureBoxCorner3.TabIndex = 3;
			pictureBoxCorner3.TabStop = false;
			// 
			// pictureBoxCorner4
			// 
			pictureBoxCorner4.BackColor = System.Drawing.Color.DarkGray;
			pictureBoxCorner4.Location = new System.Drawing.Point(408, 326);
			pictureBoxCorner4.Name = "pictureBoxCorner4";
			pictureBoxCorner4.Size = new System.Drawing.Size(8, 8);
			pictureBoxCorner4.TabIndex = 4;
			pictureBoxCorner4.TabStop = false;
			// 
			// pictureBox2
			// 
			pictureBox2.BackColor = System.Drawing.Color.Black;
			pictureBox2.Location = new System.Drawing.Point(54, 217);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(154, 102);
			pictureBox2.TabIndex = 7;
			pictureBox2.TabStop = false;
			// 
			// DuplicateVideoWnd
			// 
			DuplicateVideoWnd.ActionIconVisible = false;
			DuplicateVideoWnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			DuplicateVideoWnd.CameraName = "Camera";
			DuplicateVideoWnd.CameraType = 1;
			DuplicateVideoWnd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			DuplicateVideoWnd.ForeColor = System.Drawing.SystemColors.ControlText;
			DuplicateVideoWnd.IconToolTip = "";
			DuplicateVideoWnd.LabelLiveVisible = true;
			DuplicateVideoWnd.LabelTime = "";
			DuplicateVideoWnd.LabelTimeVisible = true;
			DuplicateVideoWnd.Location = new System.Drawing.Point(162, 58);
			DuplicateVideoWnd.MousePtzMode = 0;
			DuplicateVideoWnd.Name = "DuplicateVideoWnd";
			DuplicateVideoWnd.PlaybackIconNo = 0;
			DuplicateVideoWnd.PlaybackIconVisible = true;
			DuplicateVideoWnd.SelectionRectMode = 0;
			DuplicateVideoWnd.ServerName = "";
			DuplicateVideoWnd.Size = new System.Drawing.Size(225, 133);
			DuplicateVideoWnd.Speed = "25X";
			DuplicateVideoWnd.SpeedVisible = true;
			DuplicateVideoWnd.TabIndex = 6;
			DuplicateVideoWnd.Visible = false;
			DuplicateVideoWnd.WarningIconVisible = false;
			DuplicateVideoWnd.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.DuplicateVideoWnd_VideoWndRightClickEvent);
			DuplicateVideoWnd.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(this.DuplicateVideoWnd_SelectionRectDoneEvent);
			DuplicateVideoWnd.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.DuplicateVideoWnd_VideoWndClickEvent);
			DuplicateVideoWnd.MousePtzWheelEvent += new GalraRo.VideoTitleBorderWnd.MousePtzWheelHandler(this.DuplicateVideoWnd_MousePtzWheelEvent);
			DuplicateVideoWnd.TitleDoubleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleDoubleClickHandler(this.DuplicateVideoWnd_TitleDoubleClickEvent);
			DuplicateVideoWnd.MousePtzBeginEvent += new GalraRo.VideoTitleBorderWnd.MousePtzBeginHandler(this.DuplicateVideoWnd_MousePtzBeginEvent);
			DuplicateVideoWnd.SelectionRectBeginEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectBeginHandler(this.DuplicateVideoWnd_SelectionRectBeginEvent);
			DuplicateVideoWnd.MousePtzMoveEvent += new GalraRo.VideoTitleBorderWnd.MousePtzMoveHandler(this.DuplicateVideoWnd_MousePtzMoveEvent);
			DuplicateVideoWnd.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.DuplicateVideoWnd_TitleClickEvent);
			DuplicateVideoWnd.MousePtzDoneEvent += new GalraRo.VideoTitleBorderWnd.MousePtzDoneHandler(this.DuplicateVideoWnd_MousePtzDoneEvent);
			// 
			// VideoSplitWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(pictureBox2);
			this.Controls.Add(DuplicateVideoWnd);
			this.Controls.Add(pictureBoxCorner4);
			this.Controls.Add(pictureBoxCorner3);
			this.Controls.Add(pictureBoxCorner2);
			this.Controls.Add(pictureBoxCorner1);
			this.Controls.Add(pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "VideoSplitWnd";
			this.Size = new System.Drawing.Size(429, 347);
			this.Load += new System.EventHandler(this.VideoSplitWnd_Load);
			this.Resize += new System.EventHandler(this.VideoSplitWnd_Resize);
			this.Enter += new System.EventHandler(this.VideoSplitWnd_Enter);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxCorner4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

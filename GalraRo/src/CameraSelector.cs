/*
 * Shows a row of numbered push buttons, one per camera, and reports which camera the user picks.
 * BtnArray owns the buttons, stores a 1-based number in each Tag and turns their clicks into
 * 0-based indexes. CameraButtonClick maps a release to -1, and PerformButtonClicked releases the
 * previous button, stores the index in m_nCurrentButton and raises ButtonCamera. SelectCameraCount
 * grows or shrinks the array and lays new buttons out from btnTemplate, which stays hidden.
 * Per-camera lock, type and disabled flags live in each button's CustomInt1, CustomInt2 and
 * CustomInt3, and UpdateFooterIcon turns them into an icon and an Enabled state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace GalraRo
{
	public partial class CameraSelector : UserControl
	{
		#region EVENTS
		public delegate void ButtonCameraHandler(object sender, GarneNix.SimpleEventArgs e);
		public event ButtonCameraHandler ButtonCamera;

		protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
		{
			if (ButtonCamera != null) ButtonCamera(this, e);
		}
		#endregion

		/// <summary>
		/// Handles clicks relayed by BtnArray, where nParam1 already holds the 0-based camera
		/// index.
		/// </summary>
		private void CameraButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// retrieve index
			Int32 nIndex = (Int32)e.nParam1;

			if (!e.bPushed) nIndex = -1; // generates a "No camera selected" event

			// perform click event
			PerformButtonClicked(nIndex);

		}


		#region VARIABLES
		/// <summary>
		/// Ordered list of camera buttons where position i is camera i; BtnArray's own methods add
		/// and remove only at the end, which keeps each Tag equal to its position plus one.
		/// </summary>
		public class BtnArray : CollectionBase
		{
			#region EVENTS
			public delegate void ButtonClickHandler(object sender, GarneNix.ButtonEventArgs e);
			public event ButtonClickHandler ButtonClick;

			private void OnButtonClick(GarneNix.ButtonEventArgs e)
			{
				if (ButtonClick != null) ButtonClick(this, e);
			}
			#endregion


			public BtnArray()
			{ }

			public Int32 CreateNew()
			{
				VstButtonV02 btn = new VstButtonV02();
				List.Add(btn);
				// Tag is read after Add, so the first button gets 1; SingleButtonClickHandler
				// subtracts 1 to get back to the 0-based position.
				btn.Tag = this.Count;
				btn.ButtonClick += new VstButtonV02.ButtonClickHandler(SingleButtonClickHandler);

				return Count - 1;
			}

			private void SingleButtonClickHandler(object sender, GarneNix.ButtonEventArgs e)
			{
				// retrieve camera index (in control array)
				Int32 nIndex = (Int32)((VstButtonV02)sender).Tag;
				// Example: the third button has Tag 3 and is reported as index 2, with its push
				// state passed through unchanged.
				GarneNix.ButtonEventArgs ev_args = new GarneNix.ButtonEventArgs(nIndex - 1, 0, e.bPushed);

				OnButtonClick(ev_args);
			}

			/// <summary>
			/// Only puts an already created button on the host; returns false for an index outside
			/// 0..Count-1.
			/// </summary>
			public bool AddNew(Int32 nIndex, UserControl oHost)
			{
				if ((nIndex < 0) || (nIndex >= Count)) return false;

				VstButtonV02 btn = (VstButtonV02)(List[nIndex]);
				oHost.Controls.Add(btn);

				return true;
			}

			public void RemoveLast(UserControl oHost)
			{
				if (Count > 0)
				{
					// The button is taken off the host before it leaves the list, since this[]
					// reads it from the list.
					oHost.Controls.Remove(this[Count - 1]);
					List.RemoveAt(Count - 1);
				}
			}


			// Type-specific code
			public VstButtonV02 this[Int32 Index]
			{
				get
				{
					return (VstButtonV02)(List[Index]);
				}
			}



		}



		private BtnArray MyControlArray = new BtnArray();
		/// <summary>
		/// Holds the 0-based selected camera, or -1 for none; m_nCameraCount mirrors the last
		/// clamped count given to SelectCameraCount.
		/// </summary>
		private Int32 m_nCurrentButton = -1;
		private Int32 m_nCameraCount = 0;
		/// <summary>
		/// Applied to every existing button by EnableUnselect and to new buttons in
		/// SelectCameraCount.
		/// </summary>
		private Boolean m_bUnselectable = false;
		#endregion

		#region CONSTRUCTOR
		public CameraSelector()
		{
			InitializeComponent();
		}
		#endregion

		#region EVENTS
		void CameraSelector_Load(object sender, EventArgs e)
		{
			// hide model
			this.btnTemplate.Visible = false;

			// Register to handle click events for all items in the control array.
			MyControlArray.ButtonClick += new BtnArray.ButtonClickHandler(CameraButtonClick);

			// In design mode 16 buttons are made so the layout shows in the designer.
			if (this.DesignMode) SelectCameraCount(16);
		}
		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// Sets the selection from code: releases the old button and pushes the new one without
		/// raising ButtonCamera; an index outside the array is stored but pushes nothing.
		/// </summary>
		public void SelectCamera(Int32 nIndex)
		{
			VstButtonV02 oCurrBtn = null;

			// release the previous selected button
			if (m_nCurrentButton != -1)
			{
				oCurrBtn = GetButtonFromIndex(m_nCurrentButton);

				if (oCurrBtn != null) oCurrBtn.Pushed = false;
			}

			m_nCurrentButton = nIndex;
			oCurrBtn = GetButtonFromIndex(m_nCurrentButton);

			if (oCurrBtn != null) oCurrBtn.Pushed = true;
		}

		public Int32 GetSelectedCamera()
		{
			return m_nCurrentButton;
		}

		public void EnableUnselect(Boolean bUnselectable)
		{
			m_bUnselectable = bUnselectable;

			for (Int32 i = 0; i < m_nCameraCount; i++)
			{
				GetButtonFromIndex(i).Unpushable = m_bUnselectable;
			}
		}

		private void UpdateFooterIcon(VstButtonV02 oBtn)
		{
			// The lock icon takes precedence over the type icon, and a locked or disabled button
			// cannot be clicked.
			Boolean bLocked = (oBtn.CustomInt1 == 1);
			Boolean bDisabled = oBtn.CustomInt3 == 1;

			if (bLocked)
			{
				oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnLockDisabled; // a locked camera will display the lock icon first
			}
			else if (oBtn.CustomInt2 == 1) // PTZ
			{
				oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnPtz;
			}
			else if (oBtn.CustomInt2 == 2) // FIXED
			{
				oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnFixed;
			}
			else // NO TYPE
			{
				oBtn.FooterIcon = null;
			}

			oBtn.Enabled = !bLocked && !bDisabled;
		}

		public void LockCamera(Int32 nIndex, Boolean bLocked)
		{
			VstButtonV02 oBtn = GetButtonFromIndex(nIndex);

			if (oBtn != null)
			{
				if (bLocked) oBtn.CustomInt1 = 1; else oBtn.CustomInt1 = 0;

				UpdateFooterIcon(oBtn);
			}
		}

		public void EnableCamera(Int32 nIndex, Boolean bEnable)
		{
			VstButtonV02 oBtn = GetButtonFromIndex(nIndex);

			if (oBtn != null)
			{
				if (bEnable) oBtn.CustomInt3 = 0; else oBtn.CustomInt3 = 1;

				UpdateFooterIcon(oBtn);
			}
		}

		public void SetCameraType(Int32 nIndex, Int32 nType)
		{
			VstButtonV02 oBtn = GetButtonFromIndex(nIndex);

			if (oBtn != null)
			{
				oBtn.CustomInt2 = nType;

				UpdateFooterIcon(oBtn);
			}
		}

		/// <summary>
		/// Returns 0 for an index outside the array.
		/// </summary>
		public Int32 GetCameraType(Int32 nIndex)
		{
			VstButtonV02 oBtn = GetButtonFromIndex(nIndex);

			if (oBtn != null) return oBtn.CustomInt2;

			return 0;
		}

		public void SelectCameraCount(Int32 nCount)
		{
			if (nCount > 256) nCount = 256;
			// Count is clamped to 1..256.
			if (nCount < 1) nCount = 1;

			Int32 nCountCreate = 0;
			Int32 nCountRemove = 0;
			Int32 nCtrlArrayCnt = MyControlArray.Count;

			// create new buttons
			if (nCount > nCtrlArrayCnt)
			{
				nCountCreate = nCount - nCtrlArrayCnt;

				for (Int32 i = 0; i < nCountCreate; i++) MyControlArray.CreateNew();
			}
			else if (nCount < nCtrlArrayCnt)
			{
				nCountRemove = nCtrlArrayCnt - nCount;

				for (Int32 i = 0; i < nCountRemove; i++) MyControlArray.RemoveLast(this);
			}

			// put created controls to the container
			if (nCountCreate > 0)
			{
				// n is the first new position: growing from 4 to 6 places buttons 4 and 5 with
				// labels 5 and 6.
				Int32 n = nCount - nCountCreate;
				for (Int32 i = n; i < nCount; i++)
				{
					MyControlArray.AddNew(i, this);
					MyControlArray[i].Text = (i + 1).ToString();
					MyControlArray[i].Size = btnTemplate.Size;
					// Buttons sit side by side one pixel apart; with the 37-pixel template, button
					// 2 starts at x = 76.
					MyControlArray[i].Location = new Point(i * (btnTemplate.Width + 1), 0);

					MyControlArray[i].PushMode = true;
					MyControlArray[i].Unpushable = m_bUnselectable;

					MyControlArray[i].Update();
				}
			}

			// store als
			m_nCameraCount = nCount;
		}
		#endregion


		#region PRIVATE METHODS
		/// <summary>
		/// The clicked button is not touched here; only the previously selected one is released
		/// before the new index, or -1, is stored and reported.
		/// </summary>
		private void PerformButtonClicked(Int32 nIndex)
		{
			// set button as unpushed
			if (m_nCurrentButton != -1)
			{
				VstButtonV02 oCurrBtn = GetButtonFromIndex(m_nCurrentButton);
				if (oCurrBtn != null) oCurrBtn.Pushed = false;
			}

			// store
			m_nCurrentButton = nIndex;

			GarneNix.SimpleEventArgs oArgs = new GarneNix.SimpleEventArgs(nIndex, 0);
			OnButtonCamera(oArgs);
		}

		/// <summary>
		/// Returns null for any index outside the array, so callers can skip bad indexes with a
		/// null check.
		/// </summary>
		private VstButtonV02 GetButtonFromIndex(Int32 nIndex)
		{
			VstButtonV02 oBtn = null;

			if ((nIndex >= 0) && (nIndex < MyControlArray.Count)) oBtn = MyControlArray[nIndex];

			return oBtn;
		}
		#endregion
	}
}

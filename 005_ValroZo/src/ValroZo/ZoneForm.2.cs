using System;
using System.Windows.Forms;

namespace ValroZo
{
	unsafe public partial class ZoneForm
	{
		// Pattern list of the zones (stCfgZonePattern entries) edited through PatternForm.
		private CLinkedList*				m_pPatternList;

		/// <summary>
		/// Runs once the configuration is downloaded: the camera buttons get their types and
		/// locks, the live view of the camera starts and the dialog, hidden by Load, is shown.
		/// </summary>
		protected override int OnFormOpened(int nConnectionResult)
		{
			SetCameraTypes();
			LockUnavailableCameras();

			m_pZones = Module1.CreateZones();
			m_pPatternList = (CLinkedList*)Module1.@new((uint)sizeof(CLinkedList));
			for (int i = 0; i < sizeof(CLinkedList); i++)
				*((byte*)m_pPatternList + i) = 0;
			m_pPatternList->ElementSize = sizeof(stCfgZonePattern);

			EnterCamera();
			zoneDlg1.Visible = true;

			StartUpdating();
			return nConnectionResult;
		}

		protected override void Cleanup()
		{
			if (m_pZones != null)
			{
				Module1.DeleteZones(m_pZones);
				m_pZones = null;
			}
			if (m_pPatternList != null)
			{
				ConfigCore.DeallocLinkedList(m_pPatternList);
				Module1.delete(m_pPatternList);
				m_pPatternList = null;
			}
			if (m_pZonesMutex != null)
			{
				Module1.CloseHandle(*(int*)m_pZonesMutex);
				Module1.delete(m_pZonesMutex);
				m_pZonesMutex = null;
			}
			if (m_hSemaphore != null)
			{
				Module1.CloseHandle((int)m_hSemaphore);
				m_hSemaphore = null;
			}
			base.Cleanup();
		}

		/// <summary>
		/// Shows the patterns and the zones of the current zone type.
		/// </summary>
		private void FillGUI()
		{
			zoneDlg1.ClearPatternList();
			stCfgZonePattern* pPattern = stackalloc stCfgZonePattern[1];
			for (int i = 0; i < m_pPatternList->Count; i++)
			{
				if (ConfigCore.bGetEntryAt(m_pPatternList, i, pPattern))
					zoneDlg1.AddPattern(new string(pPattern->acName));
			}
			zoneDlg1.SetPattern(m_nPatternNo);

			zoneDlg1.ClearZoneList();
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
				byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
				for (int i = 0; i < pZoneList->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(pZoneList, i, pZone) && *(int*)(pZone + 256) == m_nZoneType)
						zoneDlg1.AddZone(new string((sbyte*)pZone));
				}
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		/// <summary>
		/// Takes the zone names shown in the dialog back into the zones of the current type.
		/// </summary>
		private void RefreshFromGUI()
		{
			if (m_pZones == null)
				return;
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
				byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
				int nShown = 0;
				for (int i = 0; i < pZoneList->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(pZoneList, i, pZone) && *(int*)(pZone + 256) == m_nZoneType)
					{
						string sName = "";
						if (zoneDlg1.GetZoneName(nShown++, ref sName))
						{
							CopyName(sName, (sbyte*)pZone);
							ConfigCore.UpdateEntryAt(pZoneList, i, pZone);
						}
					}
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private static void CopyName(string sName, sbyte* pDest)
		{
			IntPtr hName = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sName);
			*pDest = 0;
			Module1.strcpy_s(pDest, 256, (sbyte*)hName.ToPointer());
			System.Runtime.InteropServices.Marshal.FreeHGlobal(hName);
		}

		/// <summary>
		/// Leaves the current camera: its edits are taken from the dialog when bKeepChanges is set,
		/// then the live view is closed.
		/// </summary>
		private void LeaveCamera(bool bKeepChanges)
		{
			if (bKeepChanges && m_bOpened)
				RefreshFromGUI();
			m_bOpened = false;
			CVstLiveViewer* LiveViewer = base.m_pLiveViewer;
			if (LiveViewer != null && LiveViewer->m_bConnectionOpened != 0)
				Module1.VLVClose(LiveViewer->m_nLiveViewer);
			DisplayWindowPaintAllBlack();
		}

		private int SaveConfigToServer()
		{
			return SendConfigToServer();
		}

		/// <summary>
		/// Dimension zones use the selected pattern for every zone at once.
		/// </summary>
		private void AllZonesLoadSelectedPatterns()
		{
			m_nPatternNo = zoneDlg1.GetPattern();
			FillGUI();
		}

		private void ZoneForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_bClosing = true;
			m_pTimer.Stop();
			StopUpdating();
		}

		private void zoneDlg1_ButtonCloseZone(object sender, EventArgs e)
		{
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				if (m_pZones != null)
				{
					// The zone being drawn is closed and the editor falls back to select mode.
					m_pZones->m_bDrawing = 0;
					m_nEditingMode = 3;
					SwitchEditingMode();
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private void zoneDlg1_ButtonDraw(object sender, EventArgs e)
		{
			m_nEditingMode = 1;
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private void zoneDlg1_ButtonErase(object sender, EventArgs e)
		{
			m_nEditingMode = 2;
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		/// <summary>
		/// Opens PatternForm on the pattern list; an accepted list replaces it.
		/// </summary>
		private void zoneDlg1_ButtonPattern(object sender, EventArgs e)
		{
			int nPatternType;
			switch (m_nZoneType)
			{
				case 0: nPatternType = 3; break;
				case 1: nPatternType = 4; break;
				case 2: nPatternType = 5; break;
				case 4: nPatternType = 7; break;
				default: return;
			}
			RefreshFromGUI();

			PatternForm pPatternForm = new PatternForm();
			m_pSubForm = pPatternForm;
			pPatternForm.SetInstalledPath(base.m_pInstalledPath);
			pPatternForm.SetOriginalConfig(m_pPatternList, nPatternType);
			pPatternForm.ShowDialog(this);
			if (pPatternForm.bSelectedAccept())
			{
				CLinkedList* pModified;
				pPatternForm.GetModifiedConfig(&pModified);
				ConfigCore.DeallocLinkedList(m_pPatternList);
				stCfgZonePattern* pPattern = stackalloc stCfgZonePattern[1];
				for (int i = 0; i < pModified->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(pModified, i, pPattern))
						ConfigCore.CreateListEntry(m_pPatternList, pPattern);
				}
				if (m_nPatternNo >= m_pPatternList->Count)
					m_nPatternNo = 0;
			}
			m_pSubForm = null;
			pPatternForm.Dispose();
			FillGUI();
		}

		private void zoneDlg1_ButtonToggleArrow(object sender, EventArgs e)
		{
		}

		private void zoneDlg1_ButtonObjectMove(object sender, GarneNix.SimpleEventArgs e)
		{
		}

		private void zoneDlg1_MotionLevelsChanged(object sender, GarneNix.SimpleEventArgs e)
		{
		}

		private void zoneDlg1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
		{
			m_nEditingMode = 3;
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		private void zoneDlg1_SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
		{
		}

		/// <summary>
		/// A right click on the video closes the zone being drawn.
		/// </summary>
		private void zoneDlg1_VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
		{
			zoneDlg1_ButtonCloseZone(sender, EventArgs.Empty);
		}

		/// <summary>
		/// A zone added in the dialog gets its entry, of the current type, under the given name.
		/// </summary>
		private void zoneDlg1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
		{
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				if (m_pZones != null)
				{
					Module1.bkn(m_pZones, m_nZoneType, 0);
					CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
					byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
					if (ConfigCore.bGetEntryAt(pZoneList, pZoneList->Count - 1, pZone))
					{
						CopyName(e.oString, (sbyte*)pZone);
						ConfigCore.UpdateEntryAt(pZoneList, pZoneList->Count - 1, pZone);
					}
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}
	}
}

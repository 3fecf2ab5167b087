using System;
using System.Windows.Forms;

namespace ValroZo
{
	unsafe public partial class ZoneForm
	{
		// Zones of every camera, type and pattern as the configuration holds them; m_pZones holds
		// those of the camera, type and pattern shown.
		private CLinkedList*				m_pZoneConfig;
		// Pattern lists of the zone types, edited through PatternForm: pattern types 3, 4, 5
		// (stCfgZonePattern) and 7 (stCfgFileMotionZonePattern), one CLinkedList each.
		private CLinkedList*				m_pPatternLists;

		/// <summary>
		/// Runs once the configuration is downloaded: the camera buttons get their types and
		/// locks, the live view of the camera starts and the dialog, hidden by Load, is shown.
		/// </summary>
		protected override int OnFormOpened(int nConnectionResult)
		{
			SetCameraTypes();
			LockUnavailableCameras();

			m_pZones = Module1.CreateZones();
			m_pZoneConfig = (CLinkedList*)Module1.@new((uint)sizeof(CLinkedList));
			m_pPatternLists = (CLinkedList*)Module1.@new((uint)(4 * sizeof(CLinkedList)));
			for (int i = 0; i < sizeof(CLinkedList); i++)
				*((byte*)m_pZoneConfig + i) = 0;
			for (int i = 0; i < 4 * sizeof(CLinkedList); i++)
				*((byte*)m_pPatternLists + i) = 0;
			m_pZoneConfig->ElementSize = sizeof(stCfgFileZone);
			m_pPatternLists[0].ElementSize = sizeof(stCfgZonePattern);
			m_pPatternLists[1].ElementSize = sizeof(stCfgZonePattern);
			m_pPatternLists[2].ElementSize = sizeof(stCfgZonePattern);
			m_pPatternLists[3].ElementSize = sizeof(stCfgFileMotionZonePattern);
			ReadConfigFile();

			DisplayWindowAdd((NativeWindowHandle*)zoneDlg1.GetVideoWnd());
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
			if (m_pZoneConfig != null)
			{
				ConfigCore.DeallocLinkedList(m_pZoneConfig);
				Module1.delete(m_pZoneConfig);
				m_pZoneConfig = null;
			}
			if (m_pPatternLists != null)
			{
				for (int i = 0; i < 4; i++)
					ConfigCore.DeallocLinkedList(&m_pPatternLists[i]);
				Module1.delete(m_pPatternLists);
				m_pPatternLists = null;
			}
			if (m_pZonesMutex != null)
			{
				Module1.CloseHandle(*(int*)m_pZonesMutex);
				Module1.delete(m_pZonesMutex);
				m_pZonesMutex = null;
			}
			// The live viewer is closed by the base first, so no frame is being copied below.
			base.Cleanup();
			if (m_hSemaphore != null)
			{
				Module1.CloseHandle((int)m_hSemaphore);
				m_hSemaphore = null;
			}
			if (m_pCurrentFrame != null)
			{
				Module1.delete(m_pCurrentFrame);
				m_pCurrentFrame = null;
				m_nCurrentFrameBufSize = 0;
			}
		}

		/// <summary>
		/// Keeps a copy of the last frame, with its object outlines, for the zone drawing.
		/// </summary>
		protected override void OnReceiveFrame(byte* pBuffer, int nWidth, int nHeight, CVstObjectList* pVstObjectList)
		{
			if (Module1.WaitForSingleObject((int)m_hSemaphore, 0xffffffffu) == 0)
			{
				int nSize = nWidth * nHeight * 3;
				if (nSize > m_nCurrentFrameBufSize)
				{
					if (m_pCurrentFrame != null)
						Module1.delete(m_pCurrentFrame);
					m_pCurrentFrame = (byte*)Module1.@new((uint)nSize);
					m_nCurrentFrameBufSize = nSize;
				}
				Buffer.MemoryCopy(pBuffer, m_pCurrentFrame, nSize, nSize);
				m_nCurrentWidth = nWidth;
				m_nCurrentHeight = nHeight;
				Module1.ReleaseSemaphore((int)m_hSemaphore, 1, 0);
			}
		}

		/// <summary>
		/// The pattern list of a zone type; dimension zones (3) have none.
		/// </summary>
		private CLinkedList* PatternListOf(int nZoneType)
		{
			switch (nZoneType)
			{
				case 0: return &m_pPatternLists[0];
				case 1: return &m_pPatternLists[1];
				case 2: return &m_pPatternLists[2];
				case 4: return &m_pPatternLists[3];
				default: return null;
			}
		}

		/// <summary>
		/// The configuration file holds blocks of entries, each an int element size, an int count
		/// and the entries: the zones, then the pattern lists of types 3, 4, 5 and 7. An empty file
		/// is an empty configuration.
		/// </summary>
		private void ReadConfigFile()
		{
			byte[] aFile = System.IO.File.ReadAllBytes(new string(m_pConfigFileName));
			fixed (byte* pFile = aFile)
			{
				int nPos = 0;
				for (int nList = 0; nList < 5 && nPos + 8 <= aFile.Length; nList++)
				{
					CLinkedList* pList = (nList == 0) ? m_pZoneConfig : &m_pPatternLists[nList - 1];
					int nSize = *(int*)(pFile + nPos), nCount = *(int*)(pFile + nPos + 4);
					nPos += 8;
					for (int i = 0; i < nCount && nSize == pList->ElementSize && nPos + nSize <= aFile.Length; i++, nPos += nSize)
						ConfigCore.CreateListEntry(pList, pFile + nPos);
				}
			}
		}

		private void WriteConfigFile()
		{
			using (System.IO.FileStream oFile = new System.IO.FileStream(new string(m_pConfigFileName), System.IO.FileMode.Create))
			{
				for (int nList = 0; nList < 5; nList++)
				{
					CLinkedList* pList = (nList == 0) ? m_pZoneConfig : &m_pPatternLists[nList - 1];
					byte[] aEntry = new byte[pList->ElementSize];
					oFile.Write(BitConverter.GetBytes(pList->ElementSize), 0, 4);
					oFile.Write(BitConverter.GetBytes(pList->Count), 0, 4);
					fixed (byte* pEntry = aEntry)
					{
						for (int i = 0; i < pList->Count; i++)
						{
							ConfigCore.bGetEntryAt(pList, i, pEntry);
							oFile.Write(aEntry, 0, aEntry.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows the patterns and the zones of the current zone type.
		/// </summary>
		private void FillGUI()
		{
			zoneDlg1.ClearPatternList();
			CLinkedList* pPatternList = PatternListOf(m_nZoneType);
			stCfgFileMotionZonePattern* pPattern = stackalloc stCfgFileMotionZonePattern[1];
			for (int i = 0; pPatternList != null && i < pPatternList->Count; i++)
			{
				if (ConfigCore.bGetEntryAt(pPatternList, i, pPattern))
					zoneDlg1.AddPattern(new string(pPattern->acName));
			}
			zoneDlg1.SetPattern(m_nPatternNo);

			zoneDlg1.ClearZoneList();
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				// The zones of this camera, type and pattern are taken from the configuration.
				Module1.VZRemoveAll(m_pZones);
				CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
				byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
				for (int i = 0; i < m_pZoneConfig->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(m_pZoneConfig, i, pZone) && *(int*)(pZone + 256) == m_nZoneType
						&& *(int*)(pZone + 264) == m_nPatternNo && *(int*)(pZone + 268) == m_nCamNo)
					{
						ConfigCore.CreateListEntry(pZoneList, pZone);
						zoneDlg1.AddZone(new string((sbyte*)pZone));
					}
				}
				SwitchEditingMode();
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}

		/// <summary>
		/// Takes the zones shown, with their names from the dialog, back into the configuration in
		/// place of those of the camera, type and pattern shown.
		/// </summary>
		private void RefreshFromGUI()
		{
			if (m_pZones == null)
				return;
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
				byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
				for (int i = m_pZoneConfig->Count - 1; i >= 0; i--)
				{
					if (ConfigCore.bGetEntryAt(m_pZoneConfig, i, pZone) && *(int*)(pZone + 256) == m_nZoneType
						&& *(int*)(pZone + 264) == m_nPatternNo && *(int*)(pZone + 268) == m_nCamNo)
						ConfigCore.DeleteEntryAt(m_pZoneConfig, i);
				}
				for (int i = 0; i < pZoneList->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(pZoneList, i, pZone))
					{
						string sName = "";
						if (zoneDlg1.GetZoneName(i, ref sName))
							CopyName(sName, (sbyte*)pZone);
						*(int*)(pZone + 256) = m_nZoneType;
						*(int*)(pZone + 264) = m_nPatternNo;
						*(int*)(pZone + 268) = m_nCamNo;
						ConfigCore.CreateListEntry(m_pZoneConfig, pZone);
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
			WriteConfigFile();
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
			CLinkedList* pPatternList = PatternListOf(m_nZoneType);
			pPatternForm.SetOriginalConfig(pPatternList, nPatternType);
			pPatternForm.ShowDialog(this);
			if (pPatternForm.bSelectedAccept())
			{
				CLinkedList* pModified;
				pPatternForm.GetModifiedConfig(&pModified);
				ConfigCore.DeallocLinkedList(pPatternList);
				stCfgFileMotionZonePattern* pPattern = stackalloc stCfgFileMotionZonePattern[1];
				for (int i = 0; i < pModified->Count; i++)
				{
					if (ConfigCore.bGetEntryAt(pModified, i, pPattern))
						ConfigCore.CreateListEntry(pPatternList, pPattern);
				}
				if (m_nPatternNo >= pPatternList->Count)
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
		/// A zone added in the dialog gets its entry, of the current type, under the given name, and
		/// is drawn next.
		/// </summary>
		private void zoneDlg1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
		{
			if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 0xffffffffu) == 0)
			{
				if (m_pZones != null)
				{
					Module1.AddNewZone(m_pZones, m_nZoneType, 0);
					CLinkedList* pZoneList = Module1.GetZoneList(m_pZones);
					byte* pZone = stackalloc byte[sizeof(stCfgFileZone)];
					if (ConfigCore.bGetEntryAt(pZoneList, pZoneList->Count - 1, pZone))
					{
						CopyName(e.oString, (sbyte*)pZone);
						ConfigCore.UpdateEntryAt(pZoneList, pZoneList->Count - 1, pZone);
					}
					// The clicks on the video place the points of the new zone.
					m_nEditingMode = 1;
					SwitchEditingMode();
				}
				Module1.ReleaseMutex(*(int*)m_pZonesMutex);
			}
		}
	}
}

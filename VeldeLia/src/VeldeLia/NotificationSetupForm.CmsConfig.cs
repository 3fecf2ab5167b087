/*
 * Keeps a native working copy of the CMS configuration (m_pConfigTemp) for the setup dialog, fills
 * the dialog's server list from it and rebuilds that list from the dialog's entries. Server
 * records are written field by field at fixed byte offsets, and ReleaseResources frees both native
 * objects.
 */
using System;

namespace VeldeLia
{
	public partial class NotificationSetupForm
	{
		public unsafe NotificationSetupForm()
		{
			InitializeComponent();

			m_pInstalledPath = DorrezoDllMgdVars.NewVar_TextMax();
			*m_pInstalledPath = 0;
			m_pConfigTemp = Module1.NewConfigCmsSystem();
		}

		/// <summary>
		/// Lists the servers of the working copy in the dialog.
		/// </summary>
		protected unsafe void FillUserInterface()
		{
			int i;
			int nCount;
			int hVCMS;
			stCmsCfgFileServer oCmsCfgSvr;
			VstDefines.stNotifServerElement oElement = new VstDefines.stNotifServerElement();

			hVCMS = Module1.ConfigCmsGetHandle(m_pConfigTemp);
			UINotificationSetupDlg.ClearServerList();
			nCount = Module1.VCMSGetServerCount(hVCMS);
			for (i=0;i<nCount;i++)
			{
				// Zeroed before every read so that fields VCMSGetServer leaves unset never carry
				// over from the previous server.
				DorrezoMgdLib.memset((void*)&oCmsCfgSvr, 0, (uint)sizeof(stCmsCfgFileServer));
				// A server whose read fails is skipped, so the dialog can list fewer entries than
				// nCount.
				if (Module1.VCMSGetServer(hVCMS, i, &oCmsCfgSvr))
				{
					CLocalUtils.ConvertStruct(ref oElement, &oCmsCfgSvr);
					UINotificationSetupDlg.AddServer(ref oElement);
				}
			}
		}

		/// <summary>
		/// Replaces the working copy's server list with the dialog's (name, address, port, user,
		/// password at the stCmsCfgFileServer offsets CLocalUtils reads).
		/// </summary>
		protected unsafe void RefreshFromUserInterface()
		{
			int i;
			int hVCMS;
			stCmsCfgFileServer oCmsCfgSvr;
			byte* pCmsCfgSvr = (byte*)&oCmsCfgSvr;
			VstDefines.stNotifServerElement oElement = new VstDefines.stNotifServerElement();

			hVCMS = Module1.ConfigCmsGetHandle(m_pConfigTemp);
			// Cleared first so the dialog's list replaces the old one entirely; entries GetServer
			// refuses are dropped.
			Module1.VCMSClearServers(hVCMS);
			for (i=0;i<UINotificationSetupDlg.GetServerCount();i++)
			{
				if (!UINotificationSetupDlg.GetServer(i, ref oElement))
					continue;

				DorrezoMgdLib.memset((void*)pCmsCfgSvr, 0, (uint)sizeof(stCmsCfgFileServer));
				CopyText(pCmsCfgSvr, oElement.sName);
				CopyText(pCmsCfgSvr + 256, oElement.sAddress);
				*(int*)(pCmsCfgSvr + 512) = oElement.nPort;
				CopyText(pCmsCfgSvr + 516, oElement.sUsername);
				CopyText(pCmsCfgSvr + 772, oElement.sPassword);
				Module1.VCMSAddServer(hVCMS, &oCmsCfgSvr);
			}
		}

		/// <summary>
		/// Copies at most 255 characters and a terminating zero into a 256-byte field.
		/// </summary>
		protected static unsafe void CopyText(byte* pDst, string oText)
		{
			int i;

			if (oText == null)
				oText = "";
			// Each char keeps only its low 8 bits; a 300-character text stops at i = 255, putting
			// the zero at pDst[255], and null or empty writes only pDst[0].
			for (i=0;i<oText.Length && i<255;i++)
				pDst[i] = (byte)oText[i];
			pDst[i] = 0;
		}

		protected unsafe void ReleaseResources()
		{
			// Pointers are nulled after freeing, so a second call does nothing.
			if (m_pConfigTemp != null)
			{
				Module1.DeleteConfigCmsSystem(m_pConfigTemp);
				m_pConfigTemp = null;
			}
			if (m_pInstalledPath != null)
			{
				WrapperDll.FreeVar((void*)m_pInstalledPath);
				m_pInstalledPath = null;
			}
		}
	}
}

/*
 * Moves one group of a client configuration between native records and the UIGroupSetupDlg
 * controls. FillUserInterface lists every server with a fixed set of numbered cameras, then, if
 * the group exists, shows its name, credentials, servers and cameras. RefreshFromUserInterface
 * writes these back, adding the group when m_nGroup is past the end and rebuilding its server and
 * camera lists from the dialog. Fields are read and written at the byte offsets in the layout
 * comment, with strings held as null-terminated ANSI text.
 */
using System;
using System.Windows.Forms;

namespace ElsaLix
{
	// Group record of the client configuration (stCCfgFileGroup: +0 name, +256 user, +512 password;
	// stCCfgFileGroupServer: +0 server, +4 user, +260 password; stCCfgFileGroupCamera: +0 server, +4 camera).
	public partial class GroupSetupForm
	{
		/// <summary>
		/// Each listed server gets this many camera entries named m_sOemCamera plus a 1-based
		/// number, 1 through 16.
		/// </summary>
		private const int CAMERAS_PER_SERVER = 16;

		public unsafe GroupSetupForm(CConfigClientSystem* pConfigClientSystem, int nGroup)
		{
			InitializeComponent();
			m_pConfigTemp = pConfigClientSystem;
			m_nGroup = nGroup;
		}

		protected unsafe void FillUserInterface()
		{
			stCCfgFileServer server;
			stCCfgFileGroup group;
			stCCfgFileGroupServer groupServer;
			stCCfgFileGroupCamera groupCamera;

			UIGroupSetupDlg.ClearServerList();
			for (int i = 0; i < Module1.ConfigClientGetServerCount(m_pConfigTemp); i++)
			{
				Module1.ConfigClientGetServer(m_pConfigTemp, i, &server);
				// The server name is the null-terminated text at the start of the record.
				UIGroupSetupDlg.AddServer(new string((sbyte*)&server));
				UIGroupSetupDlg.ClearCameraList(i);
				for (int c = 0; c < CAMERAS_PER_SERVER; c++)
					UIGroupSetupDlg.AddCamera(i, m_sOemCamera + " " + (c + 1));
			}

			UIGroupSetupDlg.ClearGroupServerList();
			UIGroupSetupDlg.ClearGroupCamera();
			// A group index with no record leaves the group fields and the lists cleared above
			// empty, as for a new group.
			if (!Module1.ConfigClientGetGroup(m_pConfigTemp, m_nGroup, &group))
				return;
			UIGroupSetupDlg.SetGroupName(new string((sbyte*)&group));
			UIGroupSetupDlg.SetGroupUsername(new string((sbyte*)&group + 256));
			UIGroupSetupDlg.SetGroupPassword(new string((sbyte*)&group + 512));
			for (int i = 0; i < Module1.ConfigClientGetGroupServerCount(m_pConfigTemp, m_nGroup); i++)
			{
				Module1.ConfigClientGetGroupServerAt(m_pConfigTemp, m_nGroup, i, &groupServer);
				// The leading int is the server index, followed by the user name at +4 and the
				// password at +260.
				UIGroupSetupDlg.AddGroupServer(*(int*)&groupServer, new string((sbyte*)&groupServer + 4), new string((sbyte*)&groupServer + 260));
			}
			for (int i = 0; i < Module1.ConfigClientGetGroupCameraCount(m_pConfigTemp, m_nGroup); i++)
			{
				Module1.ConfigClientGetGroupCameraAt(m_pConfigTemp, m_nGroup, i, &groupCamera);
				// The record holds two ints: the server index, then the camera number.
				UIGroupSetupDlg.AddGroupCamera(*(int*)&groupCamera, *((int*)&groupCamera + 1));
			}
		}

		protected unsafe void RefreshFromUserInterface()
		{
			stCCfgFileGroup group;
			stCCfgFileGroupServer groupServer;
			stCCfgFileGroupCamera groupCamera;
			long nServer = 0, nCamera = 0;
			string sUsername = null, sPassword = null;

			// The whole record is zeroed first, so bytes after each string's terminator are zero.
			Module1.memset(&group, 0, (uint)sizeof(stCCfgFileGroup));
			CopyString((sbyte*)&group, 256, UIGroupSetupDlg.GetGroupName());
			CopyString((sbyte*)&group + 256, 256, UIGroupSetupDlg.GetGroupUsername());
			CopyString((sbyte*)&group + 512, 256, UIGroupSetupDlg.GetGroupPassword());
			// An index at or past the count means a new group; after a successful add it becomes
			// the last index, e.g. a count of 4 after adding gives m_nGroup 3.
			if (m_nGroup >= Module1.ConfigClientGetGroupCount(m_pConfigTemp))
				m_nGroup = Module1.ConfigClientAddGroup(m_pConfigTemp, &group) ? Module1.ConfigClientGetGroupCount(m_pConfigTemp) - 1 : m_nGroup;
			else
				Module1.ConfigClientSetGroup(m_pConfigTemp, m_nGroup, &group);

			// The list is cleared and refilled, so entries removed in the dialog are dropped from
			// the configuration.
			Module1.ConfigClientClearGroupServerList(m_pConfigTemp, m_nGroup);
			for (long i = 0; i < UIGroupSetupDlg.GetGroupServerCount(); i++)
			{
				UIGroupSetupDlg.GetGroupServer(i, ref nServer, ref sUsername, ref sPassword);
				Module1.memset(&groupServer, 0, (uint)sizeof(stCCfgFileGroupServer));
				*(int*)&groupServer = (int)nServer;
				CopyString((sbyte*)&groupServer + 4, 256, sUsername);
				CopyString((sbyte*)&groupServer + 260, 256, sPassword);
				Module1.ConfigClientAddGroupServer(m_pConfigTemp, m_nGroup, &groupServer);
			}
			Module1.ConfigClientClearGroupCameraList(m_pConfigTemp, m_nGroup);
			for (long i = 0; i < UIGroupSetupDlg.GetGroupCameraCount(); i++)
			{
				UIGroupSetupDlg.GetGroupCamera(i, ref nServer, ref nCamera);
				*(int*)&groupCamera = (int)nServer;
				*((int*)&groupCamera + 1) = (int)nCamera;
				Module1.ConfigClientAddGroupCamera(m_pConfigTemp, m_nGroup, &groupCamera);
			}
		}

		private static unsafe void CopyString(sbyte* pDest, int nDim, string sValue)
		{
			// A null value is written as an empty string, and text is cut to nDim - 1 bytes so the
			// terminator always fits; a 300-byte name into 256 keeps 255 bytes and puts 0 at index
			// 255.
			byte[] bytes = System.Text.Encoding.Default.GetBytes(sValue ?? "");
			int n = Math.Min(bytes.Length, nDim - 1);
			for (int i = 0; i < n; i++)
				pDest[i] = (sbyte)bytes[i];
			pDest[n] = 0;
		}

		private void ReleaseResources()
		{
			if (components != null)
				components.Dispose();
		}
	}
}

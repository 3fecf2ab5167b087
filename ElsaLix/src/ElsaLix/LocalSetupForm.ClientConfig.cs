/*
 * Keeps a working client configuration for the setup dialog and keeps the dialog's server and
 * group lists in step with it. The constructor creates that configuration. FillUserInterface
 * rebuilds both lists and both check boxes from it, and the server and group dialogs edit its
 * records and then call FillUserInterface again on accept. The lists are rebuilt in configuration
 * order, so a list position is also a configuration index; the modify and reorder handlers pass
 * these indexes straight through, and the reorder handlers swap the records and the rows at the
 * same two positions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElsaLix
{
	// Client configuration records (stCCfgFileServer: +0 name, +256 local, +257 address, +516 port;
	// stCCfgFileGroup: +0 name, +256 user, +512 password) shown in and taken from the setup dialog.
	public partial class LocalSetupForm
	{
		public unsafe LocalSetupForm()
		{
			InitializeComponent();
			// This 260-byte buffer has its first byte zeroed, so it reads as an empty string until
			// a path is written into it; it is handed on to the server and group dialogs.
			m_pInstalledPath = (sbyte*)Module1.@new(260u);
			*m_pInstalledPath = 0;
			m_pConfigTemp = Module1.CreateConfigClientSystem();
		}

		/// <summary>
		/// Each list is cleared and refilled in index order, taking each name from the start of its
		/// record up to the first zero byte.
		/// </summary>
		protected unsafe void FillUserInterface()
		{
			stCCfgFileServer server;
			stCCfgFileGroup group;

			UILocalSetupDlg.ClearServerList();
			for (int i = 0; i < Module1.ConfigClientGetServerCount(m_pConfigTemp); i++)
			{
				Module1.ConfigClientGetServer(m_pConfigTemp, i, &server);
				UILocalSetupDlg.AddServer(new string((sbyte*)&server));
			}
			UILocalSetupDlg.ClearGroupList();
			for (int i = 0; i < Module1.ConfigClientGetGroupCount(m_pConfigTemp); i++)
			{
				Module1.ConfigClientGetGroup(m_pConfigTemp, i, &group);
				UILocalSetupDlg.AddGroup(new string((sbyte*)&group));
			}
			UILocalSetupDlg.SetAlwaysOnTopCheck(Module1.ConfigClientGetAlwaysOnTop(m_pConfigTemp));
			UILocalSetupDlg.SetShowVideoCheck(Module1.ConfigClientGetInterfaceMode(m_pConfigTemp) == 0);
		}

		protected unsafe void OpenGroupDialog(int nGroupIndex)
		{
			// The group dialog gets the working configuration pointer and the group index, and the
			// lists are rebuilt only when it closes with accept.
			GroupSetupForm oForm = new GroupSetupForm(m_pConfigTemp, nGroupIndex);
			oForm.SetInstalledPath(m_pInstalledPath);
			oForm.ShowDialog(this);
			if (oForm.bSelectedAccept())
				FillUserInterface();
			oForm.Dispose();
		}

		/// <summary>
		/// Opens the server dialog on nServerIndex (the server count adds one); an accepted server
		/// with a name is written to the configuration.
		/// </summary>
		protected unsafe void OpenServerDialog(int nServerIndex)
		{
			stCCfgFileServer server;
			// Zeroing the record first makes a new server start with an empty name and address,
			// local off and port 0.
			Module1.memset(&server, 0, (uint)sizeof(stCCfgFileServer));
			// With 3 servers, index 3 makes a new server that is added, while indexes 0 to 2 edit
			// that record in place.
			bool bNew = nServerIndex >= Module1.ConfigClientGetServerCount(m_pConfigTemp);
			if (!bNew)
				Module1.ConfigClientGetServer(m_pConfigTemp, nServerIndex, &server);

			ServerSetupForm oForm = new ServerSetupForm();
			oForm.SetInstalledPath(m_pInstalledPath);
			oForm.SetOriginalConfig((sbyte*)&server, (sbyte*)&server + 257, *((byte*)&server + 256) != 0, *(int*)((byte*)&server + 516));
			oForm.ShowDialog(this);
			if (oForm.bSelectedAccept())
			{
				bool bLocal;
				// Each string is capped at 256 bytes, so the name at +0 stops short of the local
				// flag at +256.
				oForm.GetModifiedConfig((sbyte*)&server, 256, (sbyte*)&server + 257, 256, &bLocal, (int*)((byte*)&server + 516));
				*((byte*)&server + 256) = (byte)(bLocal ? 1 : 0);
				// An accepted server with an empty name is dropped: nothing is stored and the
				// lists stay as they were.
				if (*(sbyte*)&server != 0)
				{
					if (bNew)
						Module1.ConfigClientAddServer(m_pConfigTemp, &server);
					else
						Module1.ConfigClientSetServer(m_pConfigTemp, nServerIndex, &server);
					FillUserInterface();
				}
			}
			oForm.Dispose();
		}

		void UILocalSetupDlg_ButtonAddServer(object sender, System.EventArgs e)
		{
			unsafe
			{
				OpenServerDialog(Module1.ConfigClientGetServerCount(m_pConfigTemp));
			}
		}

		void UILocalSetupDlg_ButtonModifyServer(object sender, GarneNix.SimpleEventArgs e)
		{
			OpenServerDialog((int)e.nParam1);
		}

		void UILocalSetupDlg_SwitchOrderServer(object sender, GarneNix.SimpleEventArgs e)
		{
			unsafe
			{
				stCCfgFileServer server1, server2;
				int n1 = (int)e.nParam1, n2 = (int)e.nParam2;
				// Both reads must succeed, so if either index is out of range nothing is written
				// and the rows stay where they are.
				if (Module1.ConfigClientGetServer(m_pConfigTemp, n1, &server1) && Module1.ConfigClientGetServer(m_pConfigTemp, n2, &server2))
				{
					Module1.ConfigClientSetServer(m_pConfigTemp, n1, &server2);
					Module1.ConfigClientSetServer(m_pConfigTemp, n2, &server1);
					UILocalSetupDlg.SwapServers(n1, n2);
				}
			}
		}

		/// <summary>
		/// A group's servers and cameras move with its record.
		/// </summary>
		protected unsafe void SwapGroupMembers(int nGroup1, int nGroup2)
		{
			int[] groups = { nGroup1, nGroup2 };
			List<stCCfgFileGroupServer>[] servers = { new List<stCCfgFileGroupServer>(), new List<stCCfgFileGroupServer>() };
			List<stCCfgFileGroupCamera>[] cameras = { new List<stCCfgFileGroupCamera>(), new List<stCCfgFileGroupCamera>() };
			stCCfgFileGroupServer server;
			stCCfgFileGroupCamera camera;

			// Both groups are read in full before either is cleared, because clearing the first
			// group before reading it would lose its members.
			for (int g = 0; g < 2; g++)
			{
				for (int i = 0; i < Module1.ConfigClientGetGroupServerCount(m_pConfigTemp, groups[g]); i++)
					if (Module1.ConfigClientGetGroupServerAt(m_pConfigTemp, groups[g], i, &server))
						servers[g].Add(server);
				for (int i = 0; i < Module1.ConfigClientGetGroupCameraCount(m_pConfigTemp, groups[g]); i++)
					if (Module1.ConfigClientGetGroupCameraAt(m_pConfigTemp, groups[g], i, &camera))
						cameras[g].Add(camera);
			}
			for (int g = 0; g < 2; g++)
			{
				Module1.ConfigClientClearGroupServerList(m_pConfigTemp, groups[g]);
				// Group g takes the members read from the other group. If nGroup1 had servers A
				// and B and nGroup2 had C, nGroup1 ends with C and nGroup2 with A and B; the same
				// index given twice leaves the group as it was.
				foreach (stCCfgFileGroupServer s in servers[1 - g])
				{
					server = s;
					Module1.ConfigClientAddGroupServer(m_pConfigTemp, groups[g], &server);
				}
				Module1.ConfigClientClearGroupCameraList(m_pConfigTemp, groups[g]);
				foreach (stCCfgFileGroupCamera c in cameras[1 - g])
				{
					camera = c;
					Module1.ConfigClientAddGroupCamera(m_pConfigTemp, groups[g], &camera);
				}
			}
		}

		void UILocalSetupDlg_SwitchOrderGroup(object sender, GarneNix.SimpleEventArgs e)
		{
			unsafe
			{
				stCCfgFileGroup group1, group2;
				int n1 = (int)e.nParam1, n2 = (int)e.nParam2;
				if (Module1.ConfigClientGetGroup(m_pConfigTemp, n1, &group1) && Module1.ConfigClientGetGroup(m_pConfigTemp, n2, &group2))
				{
					Module1.ConfigClientSetGroup(m_pConfigTemp, n1, &group2);
					Module1.ConfigClientSetGroup(m_pConfigTemp, n2, &group1);
					// The members are swapped after the records, so each group keeps its own
					// servers and cameras at its new position.
					SwapGroupMembers(n1, n2);
					UILocalSetupDlg.SwapGroups(n1, n2);
				}
			}
		}
	}
}

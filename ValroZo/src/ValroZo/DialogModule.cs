using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ValroZo
{
	/// <summary>
	/// Entry points of the dialog module (exported by the native build as VDLGGetDialogCount,
	/// VDLGGetDialogInfo, VDLGGetDllVersion and VDLGShowDialog). Callers take them as function
	/// pointers (cdecl) through the delegate type of the same name with "Proc" appended.
	/// </summary>
	public static unsafe class DialogModule
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int VDLGGetDialogCountProc();
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.U1)]
		public delegate bool VDLGGetDialogInfoProc(int nIndex, int* pnDialogId, int* pnSection, char* pKeyName, char* pName, int nNameLen);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void VDLGGetDllVersionProc(int* pnHigh, int* pnMed, int* pnLow);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int VDLGShowDialogProc(int nDialogId, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bLocalServer, char* pAddress, int nPort, char* pUsername, char* pPassword, [MarshalAs(UnmanagedType.U1)] bool bForceAccess, NativeWindowHandle* hOwner);

		// The dialogs of the module: id, settings section, caption key and default name.
		public const int DLG_ID_ZONES = 1;
		private static readonly int[]		s_nDialogIds		= { DLG_ID_ZONES };
		private static readonly int[]		s_nDialogSections	= { 1 };
		private static readonly string[]	s_sDialogKeys		= { "BTN_ZONES" };
		private static readonly string[]	s_sDialogNames		= { "Zones" };

		public static int VDLGGetDialogCount()
		{
			return s_nDialogIds.Length;
		}

		/// <summary>
		/// Copies the id, section, caption key and name of dialog nIndex (names truncated to
		/// nNameLen characters with the terminator); false for an index outside the table.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool VDLGGetDialogInfo(int nIndex, int* pnDialogId, int* pnSection, char* pKeyName, char* pName, int nNameLen)
		{
			if (nIndex < 0 || nIndex >= s_nDialogIds.Length)
				return false;
			*pnDialogId = s_nDialogIds[nIndex];
			*pnSection = s_nDialogSections[nIndex];
			CopyString(s_sDialogKeys[nIndex], pKeyName, nNameLen);
			CopyString(s_sDialogNames[nIndex], pName, nNameLen);
			return true;
		}

		/// <summary>
		/// The server version the module configures.
		/// </summary>
		public static void VDLGGetDllVersion(int* pnHigh, int* pnMed, int* pnLow)
		{
			*pnHigh = 2;
			*pnMed = 7;
			*pnLow = 6;
		}

		/// <summary>
		/// Shows dialog nDialogId for the server and camera and returns its result (10102 saved, 0
		/// cancelled, 107 for an id the module does not have, else the connection error).
		/// </summary>
		public static int VDLGShowDialog(int nDialogId, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bLocalServer, char* pAddress, int nPort, char* pUsername, char* pPassword, [MarshalAs(UnmanagedType.U1)] bool bForceAccess, NativeWindowHandle* hOwner)
		{
			if (nDialogId != DLG_ID_ZONES)
				return 107;

			IntPtr hPath = Marshal.StringToHGlobalAnsi(Path.GetDirectoryName(typeof(DialogModule).Assembly.Location));
			IntPtr hAddress = Marshal.StringToHGlobalAnsi(new string(pAddress));
			IntPtr hUsername = Marshal.StringToHGlobalAnsi(new string(pUsername));
			IntPtr hPassword = Marshal.StringToHGlobalAnsi(new string(pPassword));
			int nResult;
			try
			{
				using (ZoneForm oForm = new ZoneForm())
				{
					oForm.SetInstalledPath((sbyte*)hPath);
					oForm.SetConnectionInfo(bLocalServer, (sbyte*)hAddress, nPort, (sbyte*)hUsername, (sbyte*)hPassword, bForceAccess, false);
					oForm.SetInitialCamera(nCamNo);
					if (hOwner != null)
						nResult = oForm.ShowDialog(new WindowWrapper(hOwner));
					else
						nResult = oForm.ShowDialog();
				}
			}
			finally
			{
				Marshal.FreeHGlobal(hPath);
				Marshal.FreeHGlobal(hAddress);
				Marshal.FreeHGlobal(hUsername);
				Marshal.FreeHGlobal(hPassword);
			}
			return nResult;
		}

		private static void CopyString(string sValue, char* pDest, int nDestLen)
		{
			int n = Math.Min(sValue.Length, nDestLen - 1);
			for (int i = 0; i < n; i++)
				pDest[i] = sValue[i];
			pDest[n] = '\0';
		}
	}
}

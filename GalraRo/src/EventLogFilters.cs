using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Filters of the event log: one check box per camera (1 to 16, hidden in group mode, where
	/// the log names no camera numbers), one for the system and one per event category (alarms,
	/// access, global), under the server name. Every check made by the user raises FilterChanged;
	/// the Set*FilterCheck calls raise nothing.
	/// </summary>
	public partial class EventLogFilters : UserControl
	{
		#region EVENTS
		public event EventHandler FilterChanged;
		protected virtual void OnFilterChanged(EventArgs e)
		{
			if (FilterChanged != null)
				FilterChanged(this, e);
		}
		#endregion

		#region VARIABLES
		private const int CAMERA_COUNT = 16;
		private const int CHECK_WIDTH = 33;
		private const int CHECK_HEIGHT = 20;

		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
			ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
			StringBuilder lpReturnString, int nSize, string lpFilename);

		private VstCheckBoxV01[] m_oCheckCamera = new VstCheckBoxV01[CAMERA_COUNT];
		private bool m_bUpdating = false;
		private bool m_bGroupMode = false;
		#endregion

		#region CONSTRUCTOR
		public EventLogFilters()
		{
			InitializeComponent();

			// camera checks in two rows of eight under the server name
			for (int i = 0; i < CAMERA_COUNT; i++)
			{
				VstCheckBoxV01 oCheck = new VstCheckBoxV01();
				oCheck.Name = "checkCamera" + (i + 1).ToString();
				oCheck.Text = (i + 1).ToString();
				oCheck.Checked = true;
				oCheck.Location = new Point((i % 8) * CHECK_WIDTH, 22 + (i / 8) * (CHECK_HEIGHT + 2));
				oCheck.Size = new Size(CHECK_WIDTH, CHECK_HEIGHT);
				oCheck.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(check_CheckedChanged);
				this.Controls.Add(oCheck);
				m_oCheckCamera[i] = oCheck;
			}
			PositionControls();
		}
		#endregion

		#region PUBLIC METHODS
		/// <summary>
		/// nIndex 0 is camera 1; an index out of 0..15 reads as checked.
		/// </summary>
		public bool GetFilterCamera(int nIndex)
		{
			if ((nIndex < 0) || (nIndex >= CAMERA_COUNT)) return true;
			return m_oCheckCamera[nIndex].Checked;
		}

		public bool GetFilterSystem()
		{
			return checkSystem.Checked;
		}

		public bool GetFilterEventAlarms()
		{
			return checkAlarms.Checked;
		}

		public bool GetFilterEventAccess()
		{
			return checkAccess.Checked;
		}

		public bool GetFilterEventGlobal()
		{
			return checkGlobal.Checked;
		}

		public void SetServerName(ref string oName)
		{
			labelServer.Text = oName;
		}

		public void SetGroupMode(bool bGroupMode)
		{
			m_bGroupMode = bGroupMode;
			PositionControls();
		}

		public void SetCameraFilterCheck(int nIndex, bool bChecked)
		{
			if ((nIndex < 0) || (nIndex >= CAMERA_COUNT)) return;

			m_bUpdating = true;
			m_oCheckCamera[nIndex].Checked = bChecked;
			m_bUpdating = false;
		}

		public void SetSystemFilterCheck(bool bChecked)
		{
			m_bUpdating = true;
			checkSystem.Checked = bChecked;
			m_bUpdating = false;
		}

		/// <summary>
		/// Captions come from the LABELS section of Captions\Playback.ini under oPath, by Tag; a
		/// missing file or key keeps the caption.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			string sFileName = oPath + "\\Captions\\Playback.ini";
			foreach (Control oCtrl in Controls)
			{
				if ((oCtrl.Tag == null) || (oCtrl.Tag.ToString() == "")) continue;

				StringBuilder sValue = new StringBuilder(2048);
				GetPrivateProfileString("LABELS", oCtrl.Tag.ToString(), oCtrl.Text, sValue, sValue.Capacity, sFileName);
				oCtrl.Text = sValue.ToString();
			}
		}
		#endregion

		#region PRIVATE METHODS
		/// <summary>
		/// Group mode hides the camera rows and moves the system and event checks up under the
		/// server name.
		/// </summary>
		private void PositionControls()
		{
			int nTop = 22;
			for (int i = 0; i < CAMERA_COUNT; i++)
				m_oCheckCamera[i].Visible = !m_bGroupMode;
			if (!m_bGroupMode)
				nTop += 2 * (CHECK_HEIGHT + 2);

			checkSystem.Top = nTop;
			checkAlarms.Top = nTop;
			checkAccess.Top = nTop;
			checkGlobal.Top = nTop;
		}

		private void check_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bUpdating) return;
			OnFilterChanged(new EventArgs());
		}
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// Combo of the PTZ control modes the selected protocol offers. Entries are filled from the
	/// protocol abilities, so a list position is not a mode: SetMode and GetMode work with the mode
	/// numbers below and the control finds the matching entry.
	/// </summary>
	public class ComboPtzMode : System.Windows.Forms.UserControl
	{
		public const int PTZ_MODE_ABSOLUTE = 0;
		public const int PTZ_MODE_RELATIVE = 1;
		public const int PTZ_MODE_UNIDIR_ABSOLUTE = 2;
		public const int PTZ_MODE_UNIDIR_RELATIVE = 3;
		public const int PTZ_MODE_MASTER_SLAVE = 4;

		private GalraRo.VstComboBoxV02 comboMode;
		private System.ComponentModel.Container components = null;

		// Mode number of each combo entry, in list order.
		private List<int> m_oModes = new List<int>();
		private int m_nMode = PTZ_MODE_ABSOLUTE;
		private int m_nCameraType = 1;

		private string[] m_sOemModes = { "Absolute", "Relative", "Unidirectional Absolute", "Unidirectional Relative", "Master/Slave" };
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public event GarneNix.SimpleEventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(GarneNix.SimpleEventArgs e)
		{
			if(SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}

		public ComboPtzMode()
		{
			InitializeComponent();
			Fill(true, true, false, false, false);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.comboMode = new GalraRo.VstComboBoxV02();
			this.SuspendLayout();
			// 
			// comboMode
			// 
			this.comboMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboMode.Location = new System.Drawing.Point(0, 0);
			this.comboMode.Name = "comboMode";
			this.comboMode.SelectedIndex = -1;
			this.comboMode.Size = new System.Drawing.Size(245, 24);
			this.comboMode.TabIndex = 0;
			this.comboMode.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboMode_SelectedIndexChanged);
			// 
			// ComboPtzMode
			// 
			this.Controls.Add(this.comboMode);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ComboPtzMode";
			this.Size = new System.Drawing.Size(245, 24);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Rebuilds the list from the protocol abilities. The current mode stays selected when the
		/// new list still offers it; otherwise the first entry is taken.
		/// </summary>
		public void Fill(bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bAsynchronous, bool bIsMasterSlave)
		{
			m_oModes.Clear();
			if (bAllowAbsolute)
				m_oModes.Add(PTZ_MODE_ABSOLUTE);
			if (bAllowRelative)
				m_oModes.Add(PTZ_MODE_RELATIVE);
			if (bAllowUnidirAbsolute)
				m_oModes.Add(PTZ_MODE_UNIDIR_ABSOLUTE);
			// An asynchronous protocol gives no position back, so it is driven one way only.
			if (bAsynchronous)
				m_oModes.Add(PTZ_MODE_UNIDIR_RELATIVE);
			if (bIsMasterSlave)
				m_oModes.Add(PTZ_MODE_MASTER_SLAVE);

			FillCombo();

			if (m_oModes.IndexOf(m_nMode) < 0 && m_oModes.Count > 0)
				m_nMode = m_oModes[0];

			comboMode.SelectedIndex = m_oModes.IndexOf(m_nMode);
		}

		private void FillCombo()
		{
			comboMode.Clear();
			for (int i = 0; i < m_oModes.Count; i++)
				comboMode.AddString(m_sOemModes[m_oModes[i]]);
		}

		/// <summary>
		/// A mode the list does not offer is kept and selected once a Fill offers it.
		/// </summary>
		public void SetMode(int nMode)
		{
			m_nMode = nMode;
			comboMode.SelectedIndex = m_oModes.IndexOf(m_nMode);
		}

		/// <summary>
		/// Returns -1 when the selected entry offers no mode, i.e. the list is empty.
		/// </summary>
		public int GetMode()
		{
			int nIndex = comboMode.SelectedIndex;
			if (nIndex < 0 || nIndex >= m_oModes.Count)
				return -1;

			return m_oModes[nIndex];
		}

		/// <summary>
		/// 0 = none, 1 = PTZ, 2 = fixed. Only a PTZ camera has a mode to choose.
		/// </summary>
		public void SetCameraType(int nCameraType)
		{
			m_nCameraType = nCameraType;
			comboMode.Enabled = (m_nCameraType == 1);
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
			{
				m_sOemModes[PTZ_MODE_ABSOLUTE] = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_ABSOLUTE", "Absolute");
				m_sOemModes[PTZ_MODE_RELATIVE] = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_RELATIVE", "Relative");
				m_sOemModes[PTZ_MODE_UNIDIR_ABSOLUTE] = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_UNIDIR_ABSOLUTE", "Unidirectional Absolute");
				m_sOemModes[PTZ_MODE_UNIDIR_RELATIVE] = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_UNIDIR_RELATIVE", "Unidirectional Relative");
				m_sOemModes[PTZ_MODE_MASTER_SLAVE] = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_MASTER_SLAVE", "Master/Slave");

				int nIndex = comboMode.SelectedIndex;
				FillCombo();
				comboMode.SelectedIndex = nIndex;
			}
		}

		/// <summary>
		/// nParam1 is the new mode, nParam2 its list position.
		/// </summary>
		private void comboMode_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			m_nMode = GetMode();
			OnSelectedIndexChanged(new GarneNix.SimpleEventArgs(m_nMode, comboMode.SelectedIndex));
		}
	}
}

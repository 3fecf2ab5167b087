/*
 * A Windows Forms control that builds a two-column grid of buttons at runtime in three vertically
 * stacked panels, using three hidden template buttons only as layout measurements. AddButton
 * creates each button, optionally relabels it from an INI file, and stores its overall index, its
 * index within its section and its section number in CustomInt1, CustomInt2 and CustomInt3. It
 * then lays out every button again. A click raises ButtonConfig with the overall index, and
 * FindButton maps that index back to a button for enabling or hiding. RemoveAllButtons clears the
 * panels and the counters together, because layout depends on both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using SolreNor;

namespace ClientInterface
{
	public class MainPanelSettingsBtns : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raised by Button_Click, carrying the clicked button's overall zero-based index.
		/// </summary>
		public event SimpleEventHandler ButtonConfig;

		protected virtual void OnButtonConfig(GarneNix.SimpleEventArgs e)
		{
			if (ButtonConfig != null)
			{
				ButtonConfig(this, e);
			}
		}

		private GalraRo.VstButtonV02 BtnTemplate3;
		private GalraRo.VstButtonV02 BtnTemplate2;
		private GalraRo.VstButtonV02 BtnTemplate1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Shared INI reader: LoadOemSkin sets its file, and AddButton reads captions through it
		/// for buttons in nonzero sections.
		/// </summary>
		SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		public MainPanelSettingsBtns()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void MainPanelSettingsBtns_Load(object sender, System.EventArgs e)
		{
			// The templates stay hidden; PositionControls and ComputeBtnPosition use only their
			// sizes and locations.
			BtnTemplate1.Visible = false;
			BtnTemplate2.Visible = false;
			BtnTemplate3.Visible = false;

			// Sample buttons for the designer, all in section 1 with an empty key.
			if (DesignMode)
			{
				AddButton("", "General", 1);
				AddButton("", "Zones", 1);
				AddButton("", "Presets", 1);
			}
			PositionControls();
		}

		public void RemoveAllButtons()
		{
			panel1.Controls.Clear();
			panel2.Controls.Clear();
			panel3.Controls.Clear();

			// Resetting the counters makes the next button get overall index 0 and collapses every
			// panel to zero height at the next layout.
			m_nTotalCount = 0;
			m_nSection1Count = 0;
			m_nSection2Count = 0;
			m_nSection3Count = 0;
		}
		/// <summary>
		/// Counts every added button, including ones whose section is not 1 to 3 and so are placed
		/// in no panel.
		/// </summary>
		int m_nTotalCount = 0;
		int m_nSection1Count = 0;
		int m_nSection2Count = 0;
		int m_nSection3Count = 0;

		public void AddButton(string sKeyName, string sDefaultName, int nSection)
		{
			GalraRo.VstButtonV02 btn = new GalraRo.VstButtonV02();
			btn.Text = sDefaultName;
			btn.Tag = sKeyName;
			// Section 0 skips the caption lookup and keeps sDefaultName.
			if (nSection != 0)
			{
				LoadOemButton(btn);
			}
			btn.Click += new EventHandler(Button_Click);
			btn.Size = BtnTemplate1.Size;
			int nSectionIdx = 0;

			if (nSection == 1)
			{
				nSectionIdx = m_nSection1Count;
				m_nSection1Count += 1;
				panel1.Controls.Add(btn);
			}
			else if (nSection == 2)
			{
				nSectionIdx = m_nSection2Count;
				m_nSection2Count += 1;
				panel2.Controls.Add(btn);
			}
			if (nSection == 3)
			{
				nSectionIdx = m_nSection3Count;
				m_nSection3Count += 1;
				panel3.Controls.Add(btn);
			}
			m_nTotalCount += 1;
			// Zero-based overall index: the third button added, in any section, gets 2.
			btn.CustomInt1 = m_nTotalCount - 1;
			btn.CustomInt2 = nSectionIdx;
			btn.CustomInt3 = nSection;
			btn.TabIndex = nSectionIdx;
			// Everything is repositioned because a new button can change where the previous last
			// button of its section sits.
			PositionControls();
		}


		private void Button_Click(object sender, System.EventArgs e)
		{
			GalraRo.VstButtonV02 btn = (GalraRo.VstButtonV02)sender;
			int nBtnIdx = btn.CustomInt1;
			GarneNix.SimpleEventArgs oSimpleEvent = new GarneNix.SimpleEventArgs(
						nBtnIdx, 0);
			OnButtonConfig(oSimpleEvent);
		}

		private void PositionControls()
		{
			int nSection = 1 ;
			int nSectionCount = m_nSection1Count ;
			foreach (Control oCtrl in panel1.Controls)
			{
				if (oCtrl is GalraRo.VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection, oBtn.CustomInt2, nSectionCount) ;
				}
			}


			nSection = 2 ;
			nSectionCount = m_nSection2Count ;
			foreach (Control oCtrl in panel2.Controls)
			{
				if (oCtrl is VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection, oBtn.CustomInt2, nSectionCount) ;
				}
			}

			nSection = 3;
			nSectionCount = m_nSection3Count ;
			foreach (Control oCtrl in panel3.Controls)
			{
				if (oCtrl is GalraRo.VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					oBtn.Location = ComputeBtnPosition(nSection, oBtn.CustomInt2, nSectionCount) ;
				}
			}

			panel1.Location = new System.Drawing.Point(0, 0);
			// Rows are count / 2 rounded up: 3 buttons give 2 rows and a height of 2 × 44 = 88.
			// The guard is needed because for 0, (-1 / 2) + 1 truncates to 1.
			int nSectionDepth = (( m_nSection1Count-1) / 2) + 1;
			if (m_nSection1Count <= 0) nSectionDepth = 0;
			panel1.Height = BtnTemplate3.Top * nSectionDepth ;

			// Each panel starts where the previous one ends, so a hidden panel still takes up its
			// computed height.
			int nTop = panel1.Top + panel1.Height ;
			panel2.Location = new System.Drawing.Point(0, nTop);
			nSectionDepth = (( m_nSection2Count-1) / 2) + 1;
			if (m_nSection2Count <= 0) nSectionDepth = 0;
			panel2.Height =  BtnTemplate3.Top * nSectionDepth ;  


			nTop = panel2.Top + panel2.Height ;
			panel3.Location = new System.Drawing.Point(0, nTop);
			nSectionDepth = (( m_nSection3Count-1) / 2) + 1;
			if (m_nSection3Count <= 0) nSectionDepth = 0;
			panel3.Height = BtnTemplate3.Top * nSectionDepth ;  
		}

		/// <summary>
		/// Even section indexes go to x = 0 and odd ones to BtnTemplate2's x (104). Each pair of
		/// indexes moves down by BtnTemplate3's y (44). A lone last button on an even index is
		/// centred at BtnTemplate3's x (48). With 3 buttons this gives (0,0), (104,0) and (48,44).
		/// </summary>
		private Point ComputeBtnPosition(int nSection, int nSectionIdx, int nSectionCount)
		{
			int nLocX = 0; 
			int nLocY = 0; 
			int nRowIdx  = nSectionIdx % 2;
			if (nRowIdx == 1) nLocX = BtnTemplate2.Location.X;
			int nColIdx = nSectionIdx / 2;
			nLocY = BtnTemplate3.Location.Y * nColIdx ;
			if ((nRowIdx == 0) && nSectionIdx == nSectionCount - 1)
			{
				nLocX = BtnTemplate3.Location.X;
			}
			System.Drawing.Point oPoint = new Point(nLocX, nLocY );
			return oPoint ;
		}



		/// <summary>
		/// Nothing is relabelled when the path cannot be set. Otherwise tagged controls are
		/// relabelled first, then every dynamic button.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				foreach (Control oCtrl in panel1.Controls)
				{
					if (oCtrl is GalraRo.VstButtonV02)
					{
						LoadOemButton((GalraRo.VstButtonV02)oCtrl);
					}
				}

				foreach (Control oCtrl in panel2.Controls)
				{
					if (oCtrl is GalraRo.VstButtonV02)
					{
						LoadOemButton((GalraRo.VstButtonV02)oCtrl);
					}
				}

				foreach (Control oCtrl in panel3.Controls)
				{
					if (oCtrl is GalraRo.VstButtonV02)
					{
						LoadOemButton((GalraRo.VstButtonV02)oCtrl);
					}
				}
			}
		}

		private void LoadOemButton(GalraRo.VstButtonV02 oBtn)
		{
			// Looks up the button's Tag under BUTTONS, falling back to its current text.
			oBtn.Text = m_oIniFile.Read("BUTTONS",
									  oBtn.Tag.ToString(),
									  oBtn.Text);
		}

		/// <summary>
		/// Searches the panels in order for a matching overall index. It returns null for an index
		/// that is in no panel, such as after RemoveAllButtons or for section 0.
		/// </summary>
		private GalraRo.VstButtonV02 FindButton(int nBtnIndex)
		{
			foreach (Control oCtrl in panel1.Controls)
			{
				if (oCtrl is GalraRo.VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex) return oBtn ;
				}
			}

			foreach (Control oCtrl in panel2.Controls)
			{
				if (oCtrl is GalraRo.VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex) return oBtn ;
				}
			}

			foreach (Control oCtrl in panel3.Controls)
			{
				if (oCtrl is GalraRo.VstButtonV02)
				{
					GalraRo.VstButtonV02 oBtn = (GalraRo.VstButtonV02)oCtrl;
					if (oBtn.CustomInt1 == nBtnIndex) return oBtn ;
				}
			}

			return null ;
		}

		/// <summary>
		/// An unknown index is ignored.
		/// </summary>
		public void EnableConfigButton(int nBtnIndex, bool bEnable)
		{
			GalraRo.VstButtonV02 oBtn = FindButton(nBtnIndex);
			if (oBtn != null) oBtn.Enabled = bEnable ;
		}

		public void ShowConfigButton(int nBtnIndex, bool bVisible)
		{
			GalraRo.VstButtonV02 oBtn = FindButton(nBtnIndex);
			if (oBtn != null) oBtn.Visible = bVisible ;
		}

		public void ShowSecretSection(bool bShow)
		{
			// Only the panel's visibility changes. Layout is not recomputed, so its height stays
			// reserved.
			panel3.Visible = bShow;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnTemplate3 = new GalraRo.VstButtonV02();
			this.BtnTemplate2 = new GalraRo.VstButtonV02();
			this.BtnTemplate1 = new GalraRo.VstButtonV02();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// BtnTemplate3
			// 
			this.BtnTemplate3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnTemplate3.CustomInt1 = 0;
			this.BtnTemplate3.CustomInt2 = 0;
			this.BtnTemplate3.CustomInt3 = 0;
			this.BtnTemplate3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate3.Location = new System.Drawing.Point(48, 44);
			this.BtnTemplate3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate3.Name = "BtnTemplate3";
			this.BtnTemplate3.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate3.TabIndex = 18;
			this.BtnTemplate3.Tag = "BTN_CAMERA";
			this.BtnTemplate3.Text = "Cameras";
			this.BtnTemplate3.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// BtnTemplate2
			// 
			this.BtnTemplate2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnTemplate2.CustomInt1 = 0;
			this.BtnTemplate2.CustomInt2 = 0;
			this.BtnTemplate2.CustomInt3 = 0;
			this.BtnTemplate2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate2.Location = new System.Drawing.Point(104, 0);
			this.BtnTemplate2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate2.Name = "BtnTemplate2";
			this.BtnTemplate2.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate2.TabIndex = 17;
			this.BtnTemplate2.Tag = "BTN_RECORDING";
			this.BtnTemplate2.Text = "Recording";
			this.BtnTemplate2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// BtnTemplate1
			// 
			this.BtnTemplate1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnTemplate1.CustomInt1 = 0;
			this.BtnTemplate1.CustomInt2 = 0;
			this.BtnTemplate1.CustomInt3 = 0;
			this.BtnTemplate1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnTemplate1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnTemplate1.Location = new System.Drawing.Point(0, 0);
			this.BtnTemplate1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnTemplate1.Name = "BtnTemplate1";
			this.BtnTemplate1.Size = new System.Drawing.Size(90, 38);
			this.BtnTemplate1.TabIndex = 16;
			this.BtnTemplate1.Tag = "BTN_SYSTEM";
			this.BtnTemplate1.Text = "System";
			this.BtnTemplate1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 87);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(218, 122);
			this.panel1.TabIndex = 19;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(142, 320);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 100);
			this.panel2.TabIndex = 20;
			this.panel2.Visible = false;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(0, 215);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(218, 99);
			this.panel3.TabIndex = 21;
			// 
			// MainPanelSettingsBtns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.BtnTemplate1);
			this.Controls.Add(this.BtnTemplate3);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.BtnTemplate2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MainPanelSettingsBtns";
			this.Size = new System.Drawing.Size(369, 423);
			this.Load += new System.EventHandler(this.MainPanelSettingsBtns_Load);
			this.ResumeLayout(false);

		}


		#endregion

	}
}

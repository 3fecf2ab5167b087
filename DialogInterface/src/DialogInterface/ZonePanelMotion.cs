/*
 * A camera zone control that lets the user either steer a camera through ptzControl1 or set
 * motion-detection levels with two sliders in panelEdit, and passes the child controls' events on
 * to its host. Three flags drive the layout. m_bEditingMode and m_bPtzCam go through
 * EnableControls, which picks which mode button is pushed and which of the two areas is shown,
 * while m_bLoaded holds that refresh back until Load. Slider positions 1 to 50 are inverted into
 * levels 49 to 0 whenever levels are raised, read or written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
	/// <summary>
	/// Places the positioning and motion-level areas at the same spot and shows only one of them at
	/// a time.
	/// </summary>
	public class ZonePanelMotion : System.Windows.Forms.UserControl
	{
		public event System.EventHandler ButtonPositionning;
		/// <summary>
		/// Each On* method checks for subscribers first, so raising an event with no handlers
		/// attached does nothing.
		/// </summary>
		protected virtual void OnButtonPositionning(System.EventArgs e) 
		{
			if(ButtonPositionning != null)
				ButtonPositionning(this, e);
		}

		public event System.EventHandler ButtonEdit;
		protected virtual void OnButtonEdit(System.EventArgs e) 
		{
			if(ButtonEdit != null)
				ButtonEdit(this, e);
		}
		public event System.EventHandler ButtonPattern;
		protected virtual void OnButtonPattern(System.EventArgs e) 
		{
			if(ButtonPattern != null)
				ButtonPattern(this, e);
		}
		public event GarneNix.SimpleEventHandler PatternChanged;
		protected virtual void OnPatternChanged(GarneNix.SimpleEventArgs e) 
		{
			if(PatternChanged != null)
				PatternChanged(this, e);
		}

		public event GarneNix.SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e) 
		{
			if(PtzStart != null)
				PtzStart(this, e);
		}

		public event System.EventHandler PtzStop;
		protected virtual void OnPtzStop(System.EventArgs e) 
		{
			if(PtzStop != null)
				PtzStop(this, e);
		}
		public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e) 
		{
			if(PtzAbsolutePositionning != null)
				PtzAbsolutePositionning(this, e);
		}		
		public event GarneNix.SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e) 
		{
			if(ZoomSliderChanged != null)
				ZoomSliderChanged(this, e);
		}

		public event GarneNix.SimpleEventHandler MotionLevelsChanged;
		protected virtual void OnMotionLevelsChanged(GarneNix.SimpleEventArgs e) 
		{
			if(MotionLevelsChanged != null)
				MotionLevelsChanged(this, e);
		}

		/// <summary>
		/// True shows the motion sliders instead of the camera control; it is forced to true
		/// whenever m_bPtzCam is false.
		/// </summary>
		bool m_bEditingMode = false;
		/// <summary>
		/// False hides the three mode buttons and the camera control, which leaves only the slider
		/// panel.
		/// </summary>
		bool m_bPtzCam = true;
		/// <summary>
		/// Set in Load; before that, the mode setters only record flags, and Load applies them
		/// through EnableControls.
		/// </summary>
		bool m_bLoaded = false;
		SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		public ZonePanelMotion()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void ZonePanelMotion_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;
			// Moves the edit panel onto the camera control's spot (the designer puts them at y 268
			// and y 91), since EnableControls never shows both.
			panelEdit.Top = ptzControl1.Top;

			EnableControls();
		}

		/// <summary>
		/// Exactly one mode button ends up pushed, and panelEdit's visibility is always the
		/// negation of ptzControl1's, so exactly one area shows.
		/// </summary>
		private void EnableControls()
		{
			BtnBullseye.Pushed = (!m_bEditingMode && ptzControl1.BullseyeMode);
			BtnPtz.Pushed = (!m_bEditingMode && !ptzControl1.BullseyeMode);
			BtnEdit.Pushed = m_bEditingMode;

			BtnBullseye.Visible = m_bPtzCam;
			BtnPtz.Visible = m_bPtzCam;
			BtnEdit.Visible = m_bPtzCam;

			ptzControl1.Visible = (!m_bEditingMode && m_bPtzCam);
			panelEdit.Visible = (m_bEditingMode || !m_bPtzCam);

		}
		
		private void BtnBullseye_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Both positioning buttons raise the same ButtonPositionning event; a host tells them
			// apart through GetBullseyeMode.
			ptzControl1.BullseyeMode = true;
			m_bEditingMode = false;
			EnableControls();

			System.EventArgs oEvent = new System.EventArgs();
			OnButtonPositionning(oEvent);
		}

		private void BtnPtz_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			ptzControl1.BullseyeMode = false;
			m_bEditingMode = false;
			EnableControls();

			System.EventArgs oEvent = new System.EventArgs();
			OnButtonPositionning(oEvent);
		}

		private void BtnEdit_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// Leaves BullseyeMode as it was, so EnableControls restores the earlier positioning
			// button when editing ends.
			m_bEditingMode = true;
			EnableControls();

			System.EventArgs oEvent = new System.EventArgs();
			OnButtonEdit(oEvent);
		}

		public void LoadOemSkin(string oPath)
		{
			// Captions are only reloaded when the path call returns true; otherwise the current
			// texts stay.
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		private void BtnPattern_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			System.EventArgs oEvent = new System.EventArgs();
			OnButtonPattern(oEvent);
		}

		private void comboPattern_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		/// <summary>
		/// The camera control's event arguments are passed on unchanged, but the sender seen by
		/// hosts becomes this panel.
		/// </summary>
		private void ptzControl1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void ptzControl1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void ptzControl1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void ptzControl1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		public void SetZoomLevel(int nPos)
		{
			ptzControl1.ZoomLevel = nPos;
		}

		public void SetAbsolutePanTilt(int nPan, int nTilt)
		{
			ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
		}

		public void ClearPatternList()
		{
			comboPattern.Clear();
		}

		public void AddPattern(string sName)
		{
			comboPattern.AddString(sName);
		}

		public void SetPattern(int nIndex)
		{
			comboPattern.SelectedIndex = nIndex;
		}

		public int GetPattern()
		{
			return comboPattern.SelectedIndex;
		}

		/// <summary>
		/// A camera without PTZ forces editing mode, but turning PTZ back on does not clear it;
		/// SetEditingMode(false) is needed for that.
		/// </summary>
		public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
		{
			m_bPtzCam = bPtzCam;
			if(!m_bPtzCam)
				m_bEditingMode = true;

			ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
			if(m_bLoaded == true)
				EnableControls();
		}

		public bool GetBullseyeMode()
		{
			return ptzControl1.BullseyeMode;
		}

		/// <summary>
		/// The mode buttons are not refreshed here; their pushed state updates on the next
		/// EnableControls call.
		/// </summary>
		public void SetBullseyeMode(bool bBullseye)
		{
			ptzControl1.BullseyeMode = bBullseye;
		}

		public bool GetEditingMode()
		{
			return m_bEditingMode;
		}

		public void SetEditingMode(bool bEditMode)
		{
			m_bEditingMode = bEditMode;
			// Same rule as EnablePtzControls: without PTZ, editing mode cannot be turned off.
			if(!m_bPtzCam)
				m_bEditingMode = true;

			if(m_bLoaded == true)
				EnableControls();
		}

		private void SliderSensitivity_ValueChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			RaiseMotionLevelsChanged();
		}

		private void SliderMotionLevel_ValueChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			RaiseMotionLevelsChanged();

		}

		private void BtnDefault_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The defaults give levels 49-(25-1)=25 for sensitivity and 49-(40-1)=10 for motion
			// level.
			SliderSensitivity.Value = 25;
			SliderMotionLevel.Value = 40;
			RaiseMotionLevelsChanged();
		}

		/// <summary>
		/// Maps slider 1..50 to level 49..0, so moving a slider up lowers the level; for example
		/// slider 25 gives 49-24=25.
		/// </summary>
		private void RaiseMotionLevelsChanged()
		{
			long nSensibility = SliderSensitivity.Value-1;
			long nMotionLevel = SliderMotionLevel.Value-1;
			
			nSensibility = 49-nSensibility;
			nMotionLevel = 49-nMotionLevel;

			GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs(nSensibility, nMotionLevel);
			OnMotionLevelsChanged(oEvent);
		}

		/// <summary>
		/// Uses the same mapping as RaiseMotionLevelsChanged; keep both in step with
		/// SetMotionDetectionLevels.
		/// </summary>
		public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
		{
			nSensibility = SliderSensitivity.Value-1;
			nMotionLevel = SliderMotionLevel.Value-1;
			
			nSensibility = 49-nSensibility;
			nMotionLevel = 49-nMotionLevel;
		}

		/// <summary>
		/// Inverse mapping: level 10 gives 49-10=39, then slider 40. Levels outside 0..49 give
		/// positions outside the designer's 1..50 range.
		/// </summary>
		public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
		{
			nSensibility = 49-nSensibility;
			nMotionLevel = 49-nMotionLevel;
			
			SliderSensitivity.Value = nSensibility+1;
			SliderMotionLevel.Value = nMotionLevel+1;
		}

		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are only released on an explicit dispose; base.Dispose also
			// disposes the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private GalraRo.VstButtonV02 BtnEdit;
		private GalraRo.VstButtonV02 BtnPtz;
		private GalraRo.VstButtonV02 BtnBullseye;
		private GalraRo.VstButtonV02 BtnDefault;
		private GalraRo.VstComboBoxV02 comboPattern;
		/// <summary>
		/// Holds the two motion sliders, their labels, the texts and the Default button.
		/// </summary>
		private System.Windows.Forms.Panel panelEdit;
		private GalraRo.VstButtonV02 BtnPattern;
		/// <summary>
		/// Shown only in the two positioning modes; EnableControls swaps it with panelEdit.
		/// </summary>
		private GalraRo.PtzControl ptzControl1;
		private GalraRo.VstSliderV01 SliderSensitivity;
		private GalraRo.VstLabelV02 lbSensitivity;
		private GalraRo.VstSliderV01 SliderMotionLevel;
		private GalraRo.VstLabelV02 lbMotionLevel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbMotionInstructions;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelMotion));
			this.BtnEdit = new GalraRo.VstButtonV02();
			this.BtnPtz = new GalraRo.VstButtonV02();
			this.BtnBullseye = new GalraRo.VstButtonV02();
			this.BtnDefault = new GalraRo.VstButtonV02();
			this.comboPattern = new GalraRo.VstComboBoxV02();
			this.panelEdit = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbMotionInstructions = new System.Windows.Forms.Label();
			this.SliderMotionLevel = new GalraRo.VstSliderV01();
			this.lbMotionLevel = new GalraRo.VstLabelV02(this.components);
			this.SliderSensitivity = new GalraRo.VstSliderV01();
			this.lbSensitivity = new GalraRo.VstLabelV02(this.components);
			this.BtnPattern = new GalraRo.VstButtonV02();
			this.ptzControl1 = new GalraRo.PtzControl();
			this.panelEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnEdit
			// 
			this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnEdit.CustomInt1 = 0;
			this.BtnEdit.CustomInt2 = 0;
			this.BtnEdit.CustomInt3 = 0;
			this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.Icon")));
			this.BtnEdit.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.IconDisabled")));
			this.BtnEdit.Location = new System.Drawing.Point(130, 42);
			this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnEdit.Name = "BtnEdit";
			this.BtnEdit.PushMode = true;
			this.BtnEdit.Size = new System.Drawing.Size(44, 38);
			this.BtnEdit.TabIndex = 4;
			this.BtnEdit.Text = "Log";
			this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnEdit.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnEdit_ButtonClick);
			// 
			// BtnPtz
			// 
			this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnPtz.CustomInt1 = 0;
			this.BtnPtz.CustomInt2 = 0;
			this.BtnPtz.CustomInt3 = 0;
			this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
			this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
			this.BtnPtz.Location = new System.Drawing.Point(84, 42);
			this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPtz.Name = "BtnPtz";
			this.BtnPtz.PushMode = true;
			this.BtnPtz.Size = new System.Drawing.Size(44, 38);
			this.BtnPtz.TabIndex = 3;
			this.BtnPtz.Text = "Log";
			this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPtz.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPtz_ButtonClick);
			// 
			// BtnBullseye
			// 
			this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnBullseye.CustomInt1 = 0;
			this.BtnBullseye.CustomInt2 = 0;
			this.BtnBullseye.CustomInt3 = 0;
			this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
			this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
			this.BtnBullseye.Location = new System.Drawing.Point(38, 42);
			this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnBullseye.Name = "BtnBullseye";
			this.BtnBullseye.PushMode = true;
			this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
			this.BtnBullseye.TabIndex = 2;
			this.BtnBullseye.Text = "Log";
			this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnBullseye_ButtonClick);
			// 
			// BtnDefault
			// 
			this.BtnDefault.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnDefault.CustomInt1 = 0;
			this.BtnDefault.CustomInt2 = 0;
			this.BtnDefault.CustomInt3 = 0;
			this.BtnDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnDefault.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnDefault.Location = new System.Drawing.Point(58, 188);
			this.BtnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnDefault.Name = "BtnDefault";
			this.BtnDefault.Size = new System.Drawing.Size(93, 38);
			this.BtnDefault.TabIndex = 2;
			this.BtnDefault.Tag = "BTN_DEFAULT";
			this.BtnDefault.Text = "Default";
			this.BtnDefault.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnDefault.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDefault_ButtonClick);
			// 
			// comboPattern
			// 
			this.comboPattern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.comboPattern.CheckBoxMode = false;
			this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.ForeColor = System.Drawing.Color.White;
			this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.comboPattern.Highlighted = false;
			this.comboPattern.ImageList = null;
			this.comboPattern.Location = new System.Drawing.Point(9, 6);
			this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboPattern.Name = "comboPattern";
			this.comboPattern.NoneString = "None";
			this.comboPattern.SelectedIndex = -1;
			this.comboPattern.Size = new System.Drawing.Size(166, 24);
			this.comboPattern.TabIndex = 0;
			this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
			// 
			// panelEdit
			// 
			this.panelEdit.Controls.Add(this.label1);
			this.panelEdit.Controls.Add(this.lbMotionInstructions);
			this.panelEdit.Controls.Add(this.SliderMotionLevel);
			this.panelEdit.Controls.Add(this.lbMotionLevel);
			this.panelEdit.Controls.Add(this.SliderSensitivity);
			this.panelEdit.Controls.Add(this.lbSensitivity);
			this.panelEdit.Controls.Add(this.BtnDefault);
			this.panelEdit.Location = new System.Drawing.Point(0, 268);
			this.panelEdit.Name = "panelEdit";
			this.panelEdit.Size = new System.Drawing.Size(225, 298);
			this.panelEdit.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(9, 243);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(213, 53);
			this.label1.TabIndex = 67;
			this.label1.Tag = "MSG_MOTION_ZONES_DESC2";
			this.label1.Text = "Motion events are triggered when cyan boxes appears.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbMotionInstructions
			// 
			this.lbMotionInstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbMotionInstructions.ForeColor = System.Drawing.Color.White;
			this.lbMotionInstructions.Location = new System.Drawing.Point(9, 18);
			this.lbMotionInstructions.Name = "lbMotionInstructions";
			this.lbMotionInstructions.Size = new System.Drawing.Size(213, 53);
			this.lbMotionInstructions.TabIndex = 66;
			this.lbMotionInstructions.Tag = "MSG_MOTION_ZONES_DESC";
			this.lbMotionInstructions.Text = "Define the detection levels for the motion detection.";
			this.lbMotionInstructions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SliderMotionLevel
			// 
			this.SliderMotionLevel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.SliderMotionLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SliderMotionLevel.Location = new System.Drawing.Point(100, 131);
			this.SliderMotionLevel.Maximum = 50;
			this.SliderMotionLevel.MaximumSize = new System.Drawing.Size(9999, 9999);
			this.SliderMotionLevel.Minimum = 1;
			this.SliderMotionLevel.MinimumSize = new System.Drawing.Size(18, 28);
			this.SliderMotionLevel.Name = "SliderMotionLevel";
			this.SliderMotionLevel.ShowCaption = true;
			this.SliderMotionLevel.ShowCaptionPercentSign = false;
			this.SliderMotionLevel.Size = new System.Drawing.Size(110, 51);
			this.SliderMotionLevel.TabIndex = 1;
			this.SliderMotionLevel.TickMode = true;
			this.SliderMotionLevel.Value = 40;
			this.SliderMotionLevel.ValueChanged += new GarneNix.SimpleEventHandler(this.SliderMotionLevel_ValueChanged);
			// 
			// lbMotionLevel
			// 
			this.lbMotionLevel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbMotionLevel.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbMotionLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbMotionLevel.ForeColor = System.Drawing.Color.White;
			this.lbMotionLevel.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbMotionLevel.Highlighted = false;
			this.lbMotionLevel.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbMotionLevel.HotTracked = false;
			this.lbMotionLevel.Location = new System.Drawing.Point(6, 136);
			this.lbMotionLevel.Margin = new System.Windows.Forms.Padding(4);
			this.lbMotionLevel.Name = "lbMotionLevel";
			this.lbMotionLevel.Size = new System.Drawing.Size(92, 22);
			this.lbMotionLevel.TabIndex = 64;
			this.lbMotionLevel.Tag = "LB_MOTION_LEVEL";
			this.lbMotionLevel.Text = "Motion Level";
			// 
			// SliderSensitivity
			// 
			this.SliderSensitivity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.SliderSensitivity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SliderSensitivity.Location = new System.Drawing.Point(100, 74);
			this.SliderSensitivity.Maximum = 50;
			this.SliderSensitivity.MaximumSize = new System.Drawing.Size(9999, 9999);
			this.SliderSensitivity.Minimum = 1;
			this.SliderSensitivity.MinimumSize = new System.Drawing.Size(18, 28);
			this.SliderSensitivity.Name = "SliderSensitivity";
			this.SliderSensitivity.ShowCaption = true;
			this.SliderSensitivity.ShowCaptionPercentSign = false;
			this.SliderSensitivity.Size = new System.Drawing.Size(110, 51);
			this.SliderSensitivity.TabIndex = 0;
			this.SliderSensitivity.TickMode = true;
			this.SliderSensitivity.Value = 25;
			this.SliderSensitivity.ValueChanged += new GarneNix.SimpleEventHandler(this.SliderSensitivity_ValueChanged);
			// 
			// lbSensitivity
			// 
			this.lbSensitivity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbSensitivity.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbSensitivity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbSensitivity.ForeColor = System.Drawing.Color.White;
			this.lbSensitivity.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbSensitivity.Highlighted = false;
			this.lbSensitivity.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbSensitivity.HotTracked = false;
			this.lbSensitivity.Location = new System.Drawing.Point(6, 79);
			this.lbSensitivity.Margin = new System.Windows.Forms.Padding(4);
			this.lbSensitivity.Name = "lbSensitivity";
			this.lbSensitivity.Size = new System.Drawing.Size(92, 22);
			this.lbSensitivity.TabIndex = 62;
			this.lbSensitivity.Tag = "LB_MOTION_SENSITIVITY";
			this.lbSensitivity.Text = "Sensitivity";
			// 
			// BtnPattern
			// 
			this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnPattern.CustomInt1 = 0;
			this.BtnPattern.CustomInt2 = 0;
			this.BtnPattern.CustomInt3 = 0;
			this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnPattern.Location = new System.Drawing.Point(180, 0);
			this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPattern.Name = "BtnPattern";
			this.BtnPattern.Size = new System.Drawing.Size(42, 38);
			this.BtnPattern.TabIndex = 1;
			this.BtnPattern.Tag = "";
			this.BtnPattern.Text = "...";
			this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPattern.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPattern_ButtonClick);
			// 
			// ptzControl1
			// 
			this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ptzControl1.BullseyeMode = true;
			this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ptzControl1.Location = new System.Drawing.Point(43, 91);
			this.ptzControl1.Name = "ptzControl1";
			this.ptzControl1.Size = new System.Drawing.Size(137, 192);
			this.ptzControl1.TabIndex = 5;
			this.ptzControl1.ZoomLevel = 50;
			this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
			this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
			this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
			this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
			// 
			// ZonePanelMotion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.BtnEdit);
			this.Controls.Add(this.BtnPtz);
			this.Controls.Add(this.BtnBullseye);
			this.Controls.Add(this.comboPattern);
			this.Controls.Add(this.panelEdit);
			this.Controls.Add(this.BtnPattern);
			this.Controls.Add(this.ptzControl1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ZonePanelMotion";
			this.Size = new System.Drawing.Size(322, 587);
			this.Load += new System.EventHandler(this.ZonePanelMotion_Load);
			this.panelEdit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

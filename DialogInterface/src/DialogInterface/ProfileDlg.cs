/*
 * Provides a WinForms user control for editing a camera profile: a pattern picker, per-feature
 * pattern combos, a home preset, a zoom-behaviour slider and a set of delay combos. The host fills
 * each combo through Clear/Add pairs, selects entries by index and reads the selected index back,
 * so item order is the contract between host and control. Button clicks and selection changes are
 * re-raised as this control's own events. LoadOemSkin swaps in captions from an ini file and is
 * the only place the delay combos get their items, so it must succeed before the delay properties
 * mean anything. Object-sensitivity values live in fields and are edited through a modal
 * SensitivityForm that copies them back only when accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GalraRo;
using GarneNix;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// Enable* methods also recolour group captions, using the two colour fields, so a group reads
	/// as disabled when none of its members are enabled.
	/// </summary>
	public class ProfileDlg : System.Windows.Forms.UserControl
	{
		public event EventHandler ButtonAccept;
		/// <summary>
		/// Raised from BtnAccept's click handler; the button's ButtonEventArgs is passed through
		/// unchanged as the EventArgs.
		/// </summary>
		protected virtual void OnButtonAccept(EventArgs e)
		{
			if (ButtonAccept != null)
				ButtonAccept(this, e);
		}

		public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if (ButtonCancel != null)
				ButtonCancel(this, e);
		}

		public event SimpleEventHandler ButtonCamera;
		/// <summary>
		/// Forwards the camera selector's ButtonCamera event with its original SimpleEventArgs, so
		/// subscribers see which camera the selector reported.
		/// </summary>
		protected virtual void OnButtonCamera(SimpleEventArgs e)
		{
			if (ButtonCamera != null)
				ButtonCamera(this, e);
		}
        

		public event EventHandler ButtonPattern;
		/// <summary>
		/// Raised with a fresh EventArgs, not the button's own arguments.
		/// </summary>
		protected virtual void OnButtonPattern(EventArgs e)
		{
			if (ButtonPattern != null)
				ButtonPattern(this, e);
		}
        
		public event EventHandler ButtonResetPattern;
		protected virtual void OnButtonResetPattern(EventArgs e)
		{
			if (ButtonResetPattern != null)
				ButtonResetPattern(this, e);
		}
		
		public event SimpleEventHandler PatternChanged;
		/// <summary>
		/// Fired whenever comboPattern's selection changes, including selections made through
		/// SetPattern if the combo raises on programmatic changes.
		/// </summary>
		protected virtual void OnPatternChanged(SimpleEventArgs e)
		{
			if (PatternChanged != null)
				PatternChanged(this, e);
		}

		public event SimpleEventHandler HomePresetChanged;
		/// <summary>
		/// Fired from comboHomePreset's selection change with the combo's own event arguments.
		/// </summary>
		protected virtual void OnHomePresetChanged(SimpleEventArgs e)
		{
			if (HomePresetChanged != null)
				HomePresetChanged(this, e);
		}

		/// <summary>
		/// These four flags are not shown on this control; they are handed to SensitivityForm each
		/// time it opens, so changes take effect on the next opening.
		/// </summary>
		private bool m_bObjectSensitivityEnabled = true;
		private bool m_bVideoFilterEnabled = true;
		private bool m_bHighMotionMaskEnabled = true;
		private bool m_bLuminosityFilterEnabled = true;
		/// <summary>
		/// Sensitivity and filter levels start at 3, except the luminosity level, which starts at
		/// the int default of 0; they are only stored here and copied into and out of the dialog.
		/// </summary>
		private int m_nSensitivityPerson = 3;
		private int m_nSensitivityVehicule = 3;
		private int m_nSensitivityOther = 3;
		private int m_nLowPassFilterLevel = 3;
		private int m_nHighMotionMaskLevel = 3;
		private int m_nLuminosityFilterLevel;
		/// <summary>
		/// Non-null only while the sensitivity dialog is open, so CloseSubForms can close it from
		/// outside.
		/// </summary>
		private Form m_oSubForm = null;
		/// <summary>
		/// Remembered so Load can re-apply the mode after moving the motion row onto the tracking
		/// row.
		/// </summary>
		private bool m_bMotionDetectionMode = false;

		private Color m_oEnabledColor = Color.White;
		/// <summary>
		/// Caption colour for groups with nothing enabled; it matches the labels' DisabledForeColor
		/// set in the designer.
		/// </summary>
		private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

		/// <summary>
		/// Fallback captions; LoadOemSkin overwrites them from the LABELS section and uses them to
		/// rebuild the tracking-mode and delay combos.
		/// </summary>
		private string m_sOemTrackingMode1 = "Disabled Tracking/Detection";
		private string m_sOemTrackingMode2 = "Enabled Tracking/Detection";
		private string m_sOemSecond = "sec";
		private string m_sOemTrackingTimeNone = "None";

		private CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Stored even when the caption file is not found, and passed on to
		/// SensitivityForm.LoadOemSkin.
		/// </summary>
		private string m_sOemPath = "";

		private System.ComponentModel.IContainer components;
		private GalraRo.VstButtonV02 BtnPatternReset;
		private GalraRo.VstButtonV02 BtnPattern;
		private GalraRo.VstComboBoxV02 comboPattern;
		private ConfigCameraSelector configCameraSelector1;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		private GalraRo.VstGroupBoxV01 groupOperationMode;
		private GalraRo.VstButtonV02 BtnAdvancedAnalysis;
		private GalraRo.VstLabelV02 lbTourPattern;
		private GalraRo.VstComboBoxV02 comboTrackingMode;
		private GalraRo.VstLabelV02 lbTrackingMode;
		private GalraRo.VstComboBoxV02 comboTransition;
		private GalraRo.VstComboBoxV02 comboDetection;
		private GalraRo.VstComboBoxV02 comboMask;
		private GalraRo.VstComboBoxV02 comboAlarm;
		private GalraRo.VstComboBoxV02 comboTour;
		private GalraRo.VstLabelV02 lbMotionPattern;
		private GalraRo.VstLabelV02 lbVideoAdjustPattern;
		private GalraRo.VstLabelV02 lbTransitionPattern;
		private GalraRo.VstLabelV02 lbDetectionPattern;
		private GalraRo.VstLabelV02 lbMaskPattern;
		private GalraRo.VstLabelV02 lbAlarmPattern;
		private GalraRo.VstComboBoxV02 comboMotion;
		private GalraRo.VstComboBoxV02 comboVideoAdjust;
		private GalraRo.VstGroupBoxV01 groupHomePosition;
		private GalraRo.VstComboBoxV02 comboHomePreset;
		private GalraRo.VstGroupBoxV01 groupZoomBehavior;
		private GalraRo.VstLabelV02 lbZoomSafe;
		private GalraRo.VstGroupBoxV01 groupDelaySettings;
		private GalraRo.VstComboBoxV02 comboReturnHome;
		private GalraRo.VstLabelV02 lbReturnHome;
		private GalraRo.VideoWndDecoration videoWndDecoration1;
		private GalraRo.VideoWnd videoWnd1;
		private GalraRo.VstSliderV01 SliderZoomBehavior;
		private GalraRo.VstLabelV02 lbZoomAggressive;
		private GalraRo.VstComboBoxV02 comboTrackingLimit;
		private GalraRo.VstComboBoxV02 comboUnzoom;
		private GalraRo.VstComboBoxV02 comboRestartTour;
		private GalraRo.VstComboBoxV02 comboExternalPtz;
		private GalraRo.VstComboBoxV02 comboManualPtz;
		private GalraRo.VstLabelV02 lbRestartTracking1;
		private GalraRo.VstLabelV02 lbTrackingTime;
		private GalraRo.VstLabelV02 lbUnzoomAfter;
		private GalraRo.VstLabelV02 lbRestartTouring;
		private GalraRo.VstLabelV02 lbRestartTracking2;
		private GalraRo.VstLabelV02 lbLastTracking;
		private GalraRo.VstLabelV02 lbLastExternal;
		private GalraRo.VstLabelV02 lbLastManual;

		/// <summary>
		/// The constructor seeds every list combo with a "None" entry so that index 0 exists before
		/// the host adds anything. The delay combos stay empty here.
		/// </summary>
		public ProfileDlg()
		{
			InitializeComponent();

			comboPattern.Clear();
			comboPattern.AddString("None");
			comboHomePreset.Clear();
			comboHomePreset.AddString("None");
			comboTrackingMode.Clear();
			comboTrackingMode.AddString("Disabled");
			comboTrackingMode.AddString("Enabled");
			// Index 1 is "Enabled", matching the check in UpdateButtonAdvancedAnalysis.
			comboTrackingMode.SelectedIndex = 1;

			ClearTourList();
			AddTour("None");
			ClearAlarmList();
			AddAlarm("None");
			ClearMaskList();
			AddMask("None");
			ClearDetectionList();
			AddDetection("None");
			ClearTransitionList();
			AddTransition("None");
			ClearMotionList();
			AddMotion("None");
			ClearVideoAdjustList();
			AddVideoAdjust("None");

			// Home position, tour pattern and zoom behaviour start disabled and grey until the
			// host enables them.
			EnableHomePosition(false);
			EnableTourPattern(false);
			EnableZoomBehavior(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout. Tag strings such as BTN_ACCEPT are the keys this control exposes
		/// through this.Controls to LoadOemStringsFromTag. The zoom slider gets Maximum 4 and a
		/// starting Value of 2. The event wiring here is what connects the private handlers below
		/// to the public events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BtnPatternReset = new GalraRo.VstButtonV02();
			this.BtnPattern = new GalraRo.VstButtonV02();
			this.comboPattern = new GalraRo.VstComboBoxV02();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.groupOperationMode = new GalraRo.VstGroupBoxV01();
			this.lbMotionPattern = new GalraRo.VstLabelV02(this.components);
			this.lbVideoAdjustPattern = new GalraRo.VstLabelV02(this.components);
			this.lbTransitionPattern = new GalraRo.VstLabelV02(this.components);
			this.lbDetectionPattern = new GalraRo.VstLabelV02(this.components);
			this.lbMaskPattern = new GalraRo.VstLabelV02(this.components);
			this.lbAlarmPattern = new GalraRo.VstLabelV02(this.components);
			this.comboMotion = new GalraRo.VstComboBoxV02();
			this.comboVideoAdjust = new GalraRo.VstComboBoxV02();
			this.comboTransition = new GalraRo.VstComboBoxV02();
			this.comboDetection = new GalraRo.VstComboBoxV02();
			this.comboMask = new GalraRo.VstComboBoxV02();
			this.comboAlarm = new GalraRo.VstComboBoxV02();
			this.comboTour = new GalraRo.VstComboBoxV02();
			this.BtnAdvancedAnalysis = new GalraRo.VstButtonV02();
			this.lbTourPattern = new GalraRo.VstLabelV02(this.components);
			this.comboTrackingMode = new GalraRo.VstComboBoxV02();
			this.lbTrackingMode = new GalraRo.VstLabelV02(this.components);
			this.groupHomePosition = new GalraRo.VstGroupBoxV01();
			this.videoWnd1 = new GalraRo.VideoWnd();
			this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
			this.comboHomePreset = new GalraRo.VstComboBoxV02();
			this.groupZoomBehavior = new GalraRo.VstGroupBoxV01();
			this.lbZoomAggressive = new GalraRo.VstLabelV02(this.components);
			this.SliderZoomBehavior = new GalraRo.VstSliderV01();
			this.lbZoomSafe = new GalraRo.VstLabelV02(this.components);
			this.groupDelaySettings = new GalraRo.VstGroupBoxV01();
			this.lbLastTracking = new GalraRo.VstLabelV02(this.components);
			this.lbLastExternal = new GalraRo.VstLabelV02(this.components);
			this.lbLastManual = new GalraRo.VstLabelV02(this.components);
			this.lbRestartTouring = new GalraRo.VstLabelV02(this.components);
			this.lbRestartTracking2 = new GalraRo.VstLabelV02(this.components);
			this.comboRestartTour = new GalraRo.VstComboBoxV02();
			this.comboExternalPtz = new GalraRo.VstComboBoxV02();
			this.comboManualPtz = new GalraRo.VstComboBoxV02();
			this.lbRestartTracking1 = new GalraRo.VstLabelV02(this.components);
			this.lbTrackingTime = new GalraRo.VstLabelV02(this.components);
			this.lbUnzoomAfter = new GalraRo.VstLabelV02(this.components);
			this.comboTrackingLimit = new GalraRo.VstComboBoxV02();
			this.comboUnzoom = new GalraRo.VstComboBoxV02();
			this.comboReturnHome = new GalraRo.VstComboBoxV02();
			this.lbReturnHome = new GalraRo.VstLabelV02(this.components);
			this.configCameraSelector1 = new ConfigCameraSelector();
			this.groupOperationMode.SuspendLayout();
			this.groupHomePosition.SuspendLayout();
			this.groupZoomBehavior.SuspendLayout();
			this.groupDelaySettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnPatternReset
			// 
			this.BtnPatternReset.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnPatternReset.CustomInt1 = 0;
			this.BtnPatternReset.CustomInt2 = 0;
			this.BtnPatternReset.CustomInt3 = 0;
			this.BtnPatternReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPatternReset.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnPatternReset.Location = new System.Drawing.Point(372, 111);
			this.BtnPatternReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPatternReset.Name = "BtnPatternReset";
			this.BtnPatternReset.Size = new System.Drawing.Size(90, 38);
			this.BtnPatternReset.TabIndex = 2;
			this.BtnPatternReset.Tag = "BTN_RESET_PATTERN";
			this.BtnPatternReset.Text = "Reset";
			this.BtnPatternReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPatternReset.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPatternReset_ButtonClick);
			// 
			// BtnPattern
			// 
			this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnPattern.CustomInt1 = 0;
			this.BtnPattern.CustomInt2 = 0;
			this.BtnPattern.CustomInt3 = 0;
			this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnPattern.Location = new System.Drawing.Point(276, 111);
			this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPattern.Name = "BtnPattern";
			this.BtnPattern.Size = new System.Drawing.Size(90, 38);
			this.BtnPattern.TabIndex = 1;
			this.BtnPattern.Tag = "BTN_EDIT_PATTERN";
			this.BtnPattern.Text = "Edit...";
			this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPattern.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPattern_ButtonClick);
			// 
			// comboPattern
			// 
			this.comboPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboPattern.CheckBoxMode = false;
			this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboPattern.ForeColor = System.Drawing.Color.White;
			this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboPattern.Highlighted = false;
			this.comboPattern.ImageList = null;
			this.comboPattern.Location = new System.Drawing.Point(15, 117);
			this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboPattern.Name = "comboPattern";
			this.comboPattern.NoneString = "None";
			this.comboPattern.SelectedIndex = -1;
			this.comboPattern.Size = new System.Drawing.Size(252, 24);
			this.comboPattern.TabIndex = 0;
			this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAccept.CustomInt1 = 0;
			this.BtnAccept.CustomInt2 = 0;
			this.BtnAccept.CustomInt3 = 0;
			this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAccept.Location = new System.Drawing.Point(787, 510);
			this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 7;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.CustomInt1 = 0;
			this.BtnCancel.CustomInt2 = 0;
			this.BtnCancel.CustomInt3 = 0;
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(787, 554);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 8;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// groupOperationMode
			// 
			this.groupOperationMode.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupOperationMode.CheckBoxMode = false;
			this.groupOperationMode.Checked = false;
			this.groupOperationMode.Controls.Add(this.lbMotionPattern);
			this.groupOperationMode.Controls.Add(this.lbVideoAdjustPattern);
			this.groupOperationMode.Controls.Add(this.lbTransitionPattern);
			this.groupOperationMode.Controls.Add(this.lbDetectionPattern);
			this.groupOperationMode.Controls.Add(this.lbMaskPattern);
			this.groupOperationMode.Controls.Add(this.lbAlarmPattern);
			this.groupOperationMode.Controls.Add(this.comboMotion);
			this.groupOperationMode.Controls.Add(this.comboVideoAdjust);
			this.groupOperationMode.Controls.Add(this.comboTransition);
			this.groupOperationMode.Controls.Add(this.comboDetection);
			this.groupOperationMode.Controls.Add(this.comboMask);
			this.groupOperationMode.Controls.Add(this.comboAlarm);
			this.groupOperationMode.Controls.Add(this.comboTour);
			this.groupOperationMode.Controls.Add(this.BtnAdvancedAnalysis);
			this.groupOperationMode.Controls.Add(this.lbTourPattern);
			this.groupOperationMode.Controls.Add(this.comboTrackingMode);
			this.groupOperationMode.Controls.Add(this.lbTrackingMode);
			this.groupOperationMode.ForeColor = System.Drawing.Color.White;
			this.groupOperationMode.Location = new System.Drawing.Point(15, 155);
			this.groupOperationMode.Name = "groupOperationMode";
			this.groupOperationMode.RadioButtonMode = false;
			this.groupOperationMode.Size = new System.Drawing.Size(447, 287);
			this.groupOperationMode.TabIndex = 3;
			this.groupOperationMode.TabStop = false;
			this.groupOperationMode.Tag = "LB_OPERATION_MODE";
			this.groupOperationMode.Text = "Operation Mode";
			this.groupOperationMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lbMotionPattern
			// 
			this.lbMotionPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbMotionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbMotionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMotionPattern.ForeColor = System.Drawing.Color.White;
			this.lbMotionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbMotionPattern.Highlighted = false;
			this.lbMotionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbMotionPattern.HotTracked = false;
			this.lbMotionPattern.Location = new System.Drawing.Point(19, 54);
			this.lbMotionPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbMotionPattern.Name = "lbMotionPattern";
			this.lbMotionPattern.Size = new System.Drawing.Size(150, 22);
			this.lbMotionPattern.TabIndex = 75;
			this.lbMotionPattern.Tag = "LB_MOTION_PATTERN";
			this.lbMotionPattern.Text = "Motion Detection:";
			// 
			// lbVideoAdjustPattern
			// 
			this.lbVideoAdjustPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbVideoAdjustPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbVideoAdjustPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbVideoAdjustPattern.ForeColor = System.Drawing.Color.White;
			this.lbVideoAdjustPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbVideoAdjustPattern.Highlighted = false;
			this.lbVideoAdjustPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbVideoAdjustPattern.HotTracked = false;
			this.lbVideoAdjustPattern.Location = new System.Drawing.Point(19, 220);
			this.lbVideoAdjustPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbVideoAdjustPattern.Name = "lbVideoAdjustPattern";
			this.lbVideoAdjustPattern.Size = new System.Drawing.Size(150, 22);
			this.lbVideoAdjustPattern.TabIndex = 74;
			this.lbVideoAdjustPattern.Tag = "LB_VIDEO_ADJUST_PATTERN";
			this.lbVideoAdjustPattern.Text = "Video Adjustment:";
			// 
			// lbTransitionPattern
			// 
			this.lbTransitionPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbTransitionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbTransitionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTransitionPattern.ForeColor = System.Drawing.Color.White;
			this.lbTransitionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbTransitionPattern.Highlighted = false;
			this.lbTransitionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbTransitionPattern.HotTracked = false;
			this.lbTransitionPattern.Location = new System.Drawing.Point(19, 190);
			this.lbTransitionPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbTransitionPattern.Name = "lbTransitionPattern";
			this.lbTransitionPattern.Size = new System.Drawing.Size(150, 22);
			this.lbTransitionPattern.TabIndex = 73;
			this.lbTransitionPattern.Tag = "LB_TRANSITION_PATTERN";
			this.lbTransitionPattern.Text = "Transition Zones:";
			// 
			// lbDetectionPattern
			// 
			this.lbDetectionPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbDetectionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbDetectionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDetectionPattern.ForeColor = System.Drawing.Color.White;
			this.lbDetectionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbDetectionPattern.Highlighted = false;
			this.lbDetectionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbDetectionPattern.HotTracked = false;
			this.lbDetectionPattern.Location = new System.Drawing.Point(19, 160);
			this.lbDetectionPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbDetectionPattern.Name = "lbDetectionPattern";
			this.lbDetectionPattern.Size = new System.Drawing.Size(150, 22);
			this.lbDetectionPattern.TabIndex = 72;
			this.lbDetectionPattern.Tag = "LB_DETECTION_PATTERN";
			this.lbDetectionPattern.Text = "Detection Zones:";
			// 
			// lbMaskPattern
			// 
			this.lbMaskPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbMaskPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbMaskPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMaskPattern.ForeColor = System.Drawing.Color.White;
			this.lbMaskPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbMaskPattern.Highlighted = false;
			this.lbMaskPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbMaskPattern.HotTracked = false;
			this.lbMaskPattern.Location = new System.Drawing.Point(19, 130);
			this.lbMaskPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbMaskPattern.Name = "lbMaskPattern";
			this.lbMaskPattern.Size = new System.Drawing.Size(150, 22);
			this.lbMaskPattern.TabIndex = 71;
			this.lbMaskPattern.Tag = "LB_MASK_PATTERN";
			this.lbMaskPattern.Text = "Masking Zones:";
			// 
			// lbAlarmPattern
			// 
			this.lbAlarmPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbAlarmPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbAlarmPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAlarmPattern.ForeColor = System.Drawing.Color.White;
			this.lbAlarmPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbAlarmPattern.Highlighted = false;
			this.lbAlarmPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbAlarmPattern.HotTracked = false;
			this.lbAlarmPattern.Location = new System.Drawing.Point(19, 100);
			this.lbAlarmPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbAlarmPattern.Name = "lbAlarmPattern";
			this.lbAlarmPattern.Size = new System.Drawing.Size(150, 22);
			this.lbAlarmPattern.TabIndex = 70;
			this.lbAlarmPattern.Tag = "LB_ALARM_PATTERN";
			this.lbAlarmPattern.Text = "Alarm Pattern:";
			// 
			// comboMotion
			// 
			this.comboMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboMotion.CheckBoxMode = false;
			this.comboMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboMotion.ForeColor = System.Drawing.Color.White;
			this.comboMotion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboMotion.Highlighted = false;
			this.comboMotion.ImageList = null;
			this.comboMotion.Location = new System.Drawing.Point(170, 51);
			this.comboMotion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboMotion.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboMotion.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboMotion.Name = "comboMotion";
			this.comboMotion.NoneString = "None";
			this.comboMotion.SelectedIndex = -1;
			this.comboMotion.Size = new System.Drawing.Size(221, 24);
			this.comboMotion.TabIndex = 1;
			this.comboMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboVideoAdjust
			// 
			this.comboVideoAdjust.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboVideoAdjust.CheckBoxMode = false;
			this.comboVideoAdjust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboVideoAdjust.ForeColor = System.Drawing.Color.White;
			this.comboVideoAdjust.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboVideoAdjust.Highlighted = false;
			this.comboVideoAdjust.ImageList = null;
			this.comboVideoAdjust.Location = new System.Drawing.Point(170, 217);
			this.comboVideoAdjust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboVideoAdjust.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboVideoAdjust.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboVideoAdjust.Name = "comboVideoAdjust";
			this.comboVideoAdjust.NoneString = "None";
			this.comboVideoAdjust.SelectedIndex = -1;
			this.comboVideoAdjust.Size = new System.Drawing.Size(221, 24);
			this.comboVideoAdjust.TabIndex = 8;
			this.comboVideoAdjust.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboTransition
			// 
			this.comboTransition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboTransition.CheckBoxMode = false;
			this.comboTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboTransition.ForeColor = System.Drawing.Color.White;
			this.comboTransition.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboTransition.Highlighted = false;
			this.comboTransition.ImageList = null;
			this.comboTransition.Location = new System.Drawing.Point(170, 187);
			this.comboTransition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboTransition.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboTransition.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboTransition.Name = "comboTransition";
			this.comboTransition.NoneString = "None";
			this.comboTransition.SelectedIndex = -1;
			this.comboTransition.Size = new System.Drawing.Size(221, 24);
			this.comboTransition.TabIndex = 7;
			this.comboTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboDetection
			// 
			this.comboDetection.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboDetection.CheckBoxMode = false;
			this.comboDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboDetection.ForeColor = System.Drawing.Color.White;
			this.comboDetection.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboDetection.Highlighted = false;
			this.comboDetection.ImageList = null;
			this.comboDetection.Location = new System.Drawing.Point(170, 157);
			this.comboDetection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboDetection.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboDetection.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboDetection.Name = "comboDetection";
			this.comboDetection.NoneString = "None";
			this.comboDetection.SelectedIndex = -1;
			this.comboDetection.Size = new System.Drawing.Size(221, 24);
			this.comboDetection.TabIndex = 6;
			this.comboDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboMask
			// 
			this.comboMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboMask.CheckBoxMode = false;
			this.comboMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboMask.ForeColor = System.Drawing.Color.White;
			this.comboMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboMask.Highlighted = false;
			this.comboMask.ImageList = null;
			this.comboMask.Location = new System.Drawing.Point(170, 127);
			this.comboMask.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboMask.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboMask.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboMask.Name = "comboMask";
			this.comboMask.NoneString = "None";
			this.comboMask.SelectedIndex = -1;
			this.comboMask.Size = new System.Drawing.Size(221, 24);
			this.comboMask.TabIndex = 5;
			this.comboMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboAlarm
			// 
			this.comboAlarm.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboAlarm.CheckBoxMode = false;
			this.comboAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboAlarm.ForeColor = System.Drawing.Color.White;
			this.comboAlarm.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboAlarm.Highlighted = false;
			this.comboAlarm.ImageList = null;
			this.comboAlarm.Location = new System.Drawing.Point(170, 97);
			this.comboAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboAlarm.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboAlarm.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboAlarm.Name = "comboAlarm";
			this.comboAlarm.NoneString = "None";
			this.comboAlarm.SelectedIndex = -1;
			this.comboAlarm.Size = new System.Drawing.Size(221, 24);
			this.comboAlarm.TabIndex = 4;
			this.comboAlarm.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboTour
			// 
			this.comboTour.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboTour.CheckBoxMode = false;
			this.comboTour.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboTour.ForeColor = System.Drawing.Color.White;
			this.comboTour.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboTour.Highlighted = false;
			this.comboTour.ImageList = null;
			this.comboTour.Location = new System.Drawing.Point(170, 65);
			this.comboTour.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboTour.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboTour.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboTour.Name = "comboTour";
			this.comboTour.NoneString = "None";
			this.comboTour.SelectedIndex = -1;
			this.comboTour.Size = new System.Drawing.Size(221, 24);
			this.comboTour.TabIndex = 3;
			this.comboTour.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// BtnAdvancedAnalysis
			// 
			this.BtnAdvancedAnalysis.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAdvancedAnalysis.CustomInt1 = 0;
			this.BtnAdvancedAnalysis.CustomInt2 = 0;
			this.BtnAdvancedAnalysis.CustomInt3 = 0;
			this.BtnAdvancedAnalysis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAdvancedAnalysis.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAdvancedAnalysis.Location = new System.Drawing.Point(399, 29);
			this.BtnAdvancedAnalysis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAdvancedAnalysis.Name = "BtnAdvancedAnalysis";
			this.BtnAdvancedAnalysis.Size = new System.Drawing.Size(42, 38);
			this.BtnAdvancedAnalysis.TabIndex = 2;
			this.BtnAdvancedAnalysis.Tag = "";
			this.BtnAdvancedAnalysis.Text = "...";
			this.BtnAdvancedAnalysis.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAdvancedAnalysis.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAdvancedAnalysis_ButtonClick);
			// 
			// lbTourPattern
			// 
			this.lbTourPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbTourPattern.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbTourPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTourPattern.ForeColor = System.Drawing.Color.White;
			this.lbTourPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbTourPattern.Highlighted = false;
			this.lbTourPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbTourPattern.HotTracked = false;
			this.lbTourPattern.Location = new System.Drawing.Point(19, 68);
			this.lbTourPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbTourPattern.Name = "lbTourPattern";
			this.lbTourPattern.Size = new System.Drawing.Size(150, 22);
			this.lbTourPattern.TabIndex = 4;
			this.lbTourPattern.Tag = "LB_TOUR_PATTERN";
			this.lbTourPattern.Text = "Tour Pattern:";
			// 
			// comboTrackingMode
			// 
			this.comboTrackingMode.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboTrackingMode.CheckBoxMode = false;
			this.comboTrackingMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboTrackingMode.ForeColor = System.Drawing.Color.White;
			this.comboTrackingMode.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboTrackingMode.Highlighted = false;
			this.comboTrackingMode.ImageList = null;
			this.comboTrackingMode.Location = new System.Drawing.Point(170, 35);
			this.comboTrackingMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboTrackingMode.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboTrackingMode.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboTrackingMode.Name = "comboTrackingMode";
			this.comboTrackingMode.NoneString = "None";
			this.comboTrackingMode.SelectedIndex = -1;
			this.comboTrackingMode.Size = new System.Drawing.Size(221, 24);
			this.comboTrackingMode.TabIndex = 0;
			this.comboTrackingMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboTrackingMode.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboTrackingMode_SelectedIndexChanged);
			// 
			// lbTrackingMode
			// 
			this.lbTrackingMode.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbTrackingMode.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbTrackingMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTrackingMode.ForeColor = System.Drawing.Color.White;
			this.lbTrackingMode.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbTrackingMode.Highlighted = false;
			this.lbTrackingMode.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbTrackingMode.HotTracked = false;
			this.lbTrackingMode.Location = new System.Drawing.Point(19, 38);
			this.lbTrackingMode.Margin = new System.Windows.Forms.Padding(4);
			this.lbTrackingMode.Name = "lbTrackingMode";
			this.lbTrackingMode.Size = new System.Drawing.Size(150, 22);
			this.lbTrackingMode.TabIndex = 2;
			this.lbTrackingMode.Tag = "LB_TRACKING_MODE";
			this.lbTrackingMode.Text = "Analysis:";
			// 
			// groupHomePosition
			// 
			this.groupHomePosition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupHomePosition.CheckBoxMode = false;
			this.groupHomePosition.Checked = false;
			this.groupHomePosition.Controls.Add(this.videoWnd1);
			this.groupHomePosition.Controls.Add(this.videoWndDecoration1);
			this.groupHomePosition.Controls.Add(this.comboHomePreset);
			this.groupHomePosition.ForeColor = System.Drawing.Color.White;
			this.groupHomePosition.Location = new System.Drawing.Point(480, 103);
			this.groupHomePosition.Name = "groupHomePosition";
			this.groupHomePosition.RadioButtonMode = false;
			this.groupHomePosition.Size = new System.Drawing.Size(301, 241);
			this.groupHomePosition.TabIndex = 4;
			this.groupHomePosition.TabStop = false;
			this.groupHomePosition.Tag = "LB_HOME_POSITION";
			this.groupHomePosition.Text = "Home Position";
			this.groupHomePosition.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// videoWnd1
			// 
			this.videoWnd1.BackColor = System.Drawing.Color.Black;
			this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
			this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.videoWnd1.Location = new System.Drawing.Point(54, 67);
			this.videoWnd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.videoWnd1.Name = "videoWnd1";
			this.videoWnd1.Size = new System.Drawing.Size(137, 104);
			this.videoWnd1.TabIndex = 6;
			this.videoWnd1.TabStop = false;
			// 
			// videoWndDecoration1
			// 
			this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.videoWndDecoration1.Location = new System.Drawing.Point(38, 23);
			this.videoWndDecoration1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.videoWndDecoration1.Name = "videoWndDecoration1";
			this.videoWndDecoration1.Size = new System.Drawing.Size(225, 167);
			this.videoWndDecoration1.TabIndex = 5;
			this.videoWndDecoration1.TabStop = false;
			this.videoWndDecoration1.ThicknessStyle = 1;
			// 
			// comboHomePreset
			// 
			this.comboHomePreset.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboHomePreset.CheckBoxMode = false;
			this.comboHomePreset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboHomePreset.ForeColor = System.Drawing.Color.White;
			this.comboHomePreset.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboHomePreset.Highlighted = false;
			this.comboHomePreset.ImageList = null;
			this.comboHomePreset.Location = new System.Drawing.Point(45, 198);
			this.comboHomePreset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboHomePreset.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboHomePreset.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboHomePreset.Name = "comboHomePreset";
			this.comboHomePreset.NoneString = "None";
			this.comboHomePreset.SelectedIndex = -1;
			this.comboHomePreset.Size = new System.Drawing.Size(210, 24);
			this.comboHomePreset.TabIndex = 3;
			this.comboHomePreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboHomePreset.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboHomePreset_SelectedIndexChanged);
			// 
			// groupZoomBehavior
			// 
			this.groupZoomBehavior.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupZoomBehavior.CheckBoxMode = false;
			this.groupZoomBehavior.Checked = false;
			this.groupZoomBehavior.Controls.Add(this.lbZoomAggressive);
			this.groupZoomBehavior.Controls.Add(this.SliderZoomBehavior);
			this.groupZoomBehavior.Controls.Add(this.lbZoomSafe);
			this.groupZoomBehavior.ForeColor = System.Drawing.Color.White;
			this.groupZoomBehavior.Location = new System.Drawing.Point(480, 361);
			this.groupZoomBehavior.Name = "groupZoomBehavior";
			this.groupZoomBehavior.RadioButtonMode = false;
			this.groupZoomBehavior.Size = new System.Drawing.Size(301, 81);
			this.groupZoomBehavior.TabIndex = 5;
			this.groupZoomBehavior.TabStop = false;
			this.groupZoomBehavior.Tag = "LB_ZOOM_BEHAVIOR";
			this.groupZoomBehavior.Text = "Zoom Behavior";
			this.groupZoomBehavior.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lbZoomAggressive
			// 
			this.lbZoomAggressive.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbZoomAggressive.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbZoomAggressive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbZoomAggressive.ForeColor = System.Drawing.Color.White;
			this.lbZoomAggressive.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbZoomAggressive.Highlighted = false;
			this.lbZoomAggressive.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbZoomAggressive.HotTracked = false;
			this.lbZoomAggressive.Location = new System.Drawing.Point(206, 38);
			this.lbZoomAggressive.Margin = new System.Windows.Forms.Padding(4);
			this.lbZoomAggressive.Name = "lbZoomAggressive";
			this.lbZoomAggressive.Size = new System.Drawing.Size(81, 22);
			this.lbZoomAggressive.TabIndex = 9;
			this.lbZoomAggressive.Tag = "LB_ZOOM_AGGRESSIVE";
			this.lbZoomAggressive.Text = "Aggressive";
			// 
			// SliderZoomBehavior
			// 
			this.SliderZoomBehavior.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.SliderZoomBehavior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SliderZoomBehavior.Location = new System.Drawing.Point(85, 33);
			this.SliderZoomBehavior.Maximum = 4;
			this.SliderZoomBehavior.MaximumSize = new System.Drawing.Size(9999, 9999);
			this.SliderZoomBehavior.MinimumSize = new System.Drawing.Size(18, 28);
			this.SliderZoomBehavior.Name = "SliderZoomBehavior";
			this.SliderZoomBehavior.ShowCaption = false;
			this.SliderZoomBehavior.ShowCaptionPercentSign = true;
			this.SliderZoomBehavior.Size = new System.Drawing.Size(110, 33);
			this.SliderZoomBehavior.TabIndex = 8;
			this.SliderZoomBehavior.TickMode = true;
			this.SliderZoomBehavior.Value = 2;
			// 
			// lbZoomSafe
			// 
			this.lbZoomSafe.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbZoomSafe.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbZoomSafe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbZoomSafe.ForeColor = System.Drawing.Color.White;
			this.lbZoomSafe.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbZoomSafe.Highlighted = false;
			this.lbZoomSafe.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbZoomSafe.HotTracked = false;
			this.lbZoomSafe.Location = new System.Drawing.Point(19, 38);
			this.lbZoomSafe.Margin = new System.Windows.Forms.Padding(4);
			this.lbZoomSafe.Name = "lbZoomSafe";
			this.lbZoomSafe.Size = new System.Drawing.Size(61, 22);
			this.lbZoomSafe.TabIndex = 2;
			this.lbZoomSafe.Tag = "LB_ZOOM_SAFE";
			this.lbZoomSafe.Text = "Safe";
			// 
			// groupDelaySettings
			// 
			this.groupDelaySettings.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupDelaySettings.CheckBoxMode = false;
			this.groupDelaySettings.Checked = false;
			this.groupDelaySettings.Controls.Add(this.lbLastTracking);
			this.groupDelaySettings.Controls.Add(this.lbLastExternal);
			this.groupDelaySettings.Controls.Add(this.lbLastManual);
			this.groupDelaySettings.Controls.Add(this.lbRestartTouring);
			this.groupDelaySettings.Controls.Add(this.lbRestartTracking2);
			this.groupDelaySettings.Controls.Add(this.comboRestartTour);
			this.groupDelaySettings.Controls.Add(this.comboExternalPtz);
			this.groupDelaySettings.Controls.Add(this.comboManualPtz);
			this.groupDelaySettings.Controls.Add(this.lbRestartTracking1);
			this.groupDelaySettings.Controls.Add(this.lbTrackingTime);
			this.groupDelaySettings.Controls.Add(this.lbUnzoomAfter);
			this.groupDelaySettings.Controls.Add(this.comboTrackingLimit);
			this.groupDelaySettings.Controls.Add(this.comboUnzoom);
			this.groupDelaySettings.Controls.Add(this.comboReturnHome);
			this.groupDelaySettings.Controls.Add(this.lbReturnHome);
			this.groupDelaySettings.ForeColor = System.Drawing.Color.White;
			this.groupDelaySettings.Location = new System.Drawing.Point(15, 451);
			this.groupDelaySettings.Name = "groupDelaySettings";
			this.groupDelaySettings.RadioButtonMode = false;
			this.groupDelaySettings.Size = new System.Drawing.Size(766, 139);
			this.groupDelaySettings.TabIndex = 6;
			this.groupDelaySettings.TabStop = false;
			this.groupDelaySettings.Tag = "LB_DELAY_SETTINGS";
			this.groupDelaySettings.Text = "Delay Settings";
			this.groupDelaySettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lbLastTracking
			// 
			this.lbLastTracking.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbLastTracking.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbLastTracking.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLastTracking.ForeColor = System.Drawing.Color.White;
			this.lbLastTracking.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbLastTracking.Highlighted = false;
			this.lbLastTracking.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbLastTracking.HotTracked = false;
			this.lbLastTracking.Location = new System.Drawing.Point(517, 98);
			this.lbLastTracking.Margin = new System.Windows.Forms.Padding(4);
			this.lbLastTracking.Name = "lbLastTracking";
			this.lbLastTracking.Size = new System.Drawing.Size(235, 22);
			this.lbLastTracking.TabIndex = 16;
			this.lbLastTracking.Tag = "LB_LAST_TRACKING";
			this.lbLastTracking.Text = "after last tracking operation.";
			// 
			// lbLastExternal
			// 
			this.lbLastExternal.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbLastExternal.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbLastExternal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLastExternal.ForeColor = System.Drawing.Color.White;
			this.lbLastExternal.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbLastExternal.Highlighted = false;
			this.lbLastExternal.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbLastExternal.HotTracked = false;
			this.lbLastExternal.Location = new System.Drawing.Point(517, 68);
			this.lbLastExternal.Margin = new System.Windows.Forms.Padding(4);
			this.lbLastExternal.Name = "lbLastExternal";
			this.lbLastExternal.Size = new System.Drawing.Size(235, 22);
			this.lbLastExternal.TabIndex = 15;
			this.lbLastExternal.Tag = "LB_LAST_EXTERNAL";
			this.lbLastExternal.Text = "after last external PTZ operation.";
			// 
			// lbLastManual
			// 
			this.lbLastManual.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbLastManual.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbLastManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLastManual.ForeColor = System.Drawing.Color.White;
			this.lbLastManual.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbLastManual.Highlighted = false;
			this.lbLastManual.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbLastManual.HotTracked = false;
			this.lbLastManual.Location = new System.Drawing.Point(517, 38);
			this.lbLastManual.Margin = new System.Windows.Forms.Padding(4);
			this.lbLastManual.Name = "lbLastManual";
			this.lbLastManual.Size = new System.Drawing.Size(235, 22);
			this.lbLastManual.TabIndex = 14;
			this.lbLastManual.Tag = "LB_LAST_MANUAL";
			this.lbLastManual.Text = "after last manual PTZ operation.";
			// 
			// lbRestartTouring
			// 
			this.lbRestartTouring.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbRestartTouring.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbRestartTouring.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbRestartTouring.ForeColor = System.Drawing.Color.White;
			this.lbRestartTouring.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbRestartTouring.Highlighted = false;
			this.lbRestartTouring.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbRestartTouring.HotTracked = false;
			this.lbRestartTouring.Location = new System.Drawing.Point(308, 98);
			this.lbRestartTouring.Margin = new System.Windows.Forms.Padding(4);
			this.lbRestartTouring.Name = "lbRestartTouring";
			this.lbRestartTouring.Size = new System.Drawing.Size(119, 22);
			this.lbRestartTouring.TabIndex = 13;
			this.lbRestartTouring.Tag = "LB_RESTART_TOURING";
			this.lbRestartTouring.Text = "Restart touring";
			// 
			// lbRestartTracking2
			// 
			this.lbRestartTracking2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbRestartTracking2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbRestartTracking2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbRestartTracking2.ForeColor = System.Drawing.Color.White;
			this.lbRestartTracking2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbRestartTracking2.Highlighted = false;
			this.lbRestartTracking2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbRestartTracking2.HotTracked = false;
			this.lbRestartTracking2.Location = new System.Drawing.Point(308, 68);
			this.lbRestartTracking2.Margin = new System.Windows.Forms.Padding(4);
			this.lbRestartTracking2.Name = "lbRestartTracking2";
			this.lbRestartTracking2.Size = new System.Drawing.Size(119, 22);
			this.lbRestartTracking2.TabIndex = 12;
			this.lbRestartTracking2.Tag = "LB_RESTART_TRACKING2";
			this.lbRestartTracking2.Text = "Restart tracking";
			// 
			// comboRestartTour
			// 
			this.comboRestartTour.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboRestartTour.CheckBoxMode = false;
			this.comboRestartTour.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboRestartTour.ForeColor = System.Drawing.Color.White;
			this.comboRestartTour.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboRestartTour.Highlighted = false;
			this.comboRestartTour.ImageList = null;
			this.comboRestartTour.Location = new System.Drawing.Point(428, 95);
			this.comboRestartTour.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboRestartTour.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboRestartTour.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboRestartTour.Name = "comboRestartTour";
			this.comboRestartTour.NoneString = "None";
			this.comboRestartTour.SelectedIndex = -1;
			this.comboRestartTour.Size = new System.Drawing.Size(82, 24);
			this.comboRestartTour.TabIndex = 11;
			this.comboRestartTour.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboExternalPtz
			// 
			this.comboExternalPtz.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboExternalPtz.CheckBoxMode = false;
			this.comboExternalPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboExternalPtz.ForeColor = System.Drawing.Color.White;
			this.comboExternalPtz.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboExternalPtz.Highlighted = false;
			this.comboExternalPtz.ImageList = null;
			this.comboExternalPtz.Location = new System.Drawing.Point(428, 65);
			this.comboExternalPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboExternalPtz.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboExternalPtz.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboExternalPtz.Name = "comboExternalPtz";
			this.comboExternalPtz.NoneString = "None";
			this.comboExternalPtz.SelectedIndex = -1;
			this.comboExternalPtz.Size = new System.Drawing.Size(82, 24);
			this.comboExternalPtz.TabIndex = 10;
			this.comboExternalPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboManualPtz
			// 
			this.comboManualPtz.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboManualPtz.CheckBoxMode = false;
			this.comboManualPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboManualPtz.ForeColor = System.Drawing.Color.White;
			this.comboManualPtz.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboManualPtz.Highlighted = false;
			this.comboManualPtz.ImageList = null;
			this.comboManualPtz.Location = new System.Drawing.Point(428, 35);
			this.comboManualPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboManualPtz.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboManualPtz.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboManualPtz.Name = "comboManualPtz";
			this.comboManualPtz.NoneString = "None";
			this.comboManualPtz.SelectedIndex = -1;
			this.comboManualPtz.Size = new System.Drawing.Size(82, 24);
			this.comboManualPtz.TabIndex = 9;
			this.comboManualPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// lbRestartTracking1
			// 
			this.lbRestartTracking1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbRestartTracking1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbRestartTracking1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbRestartTracking1.ForeColor = System.Drawing.Color.White;
			this.lbRestartTracking1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbRestartTracking1.Highlighted = false;
			this.lbRestartTracking1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbRestartTracking1.HotTracked = false;
			this.lbRestartTracking1.Location = new System.Drawing.Point(308, 38);
			this.lbRestartTracking1.Margin = new System.Windows.Forms.Padding(4);
			this.lbRestartTracking1.Name = "lbRestartTracking1";
			this.lbRestartTracking1.Size = new System.Drawing.Size(119, 22);
			this.lbRestartTracking1.TabIndex = 8;
			this.lbRestartTracking1.Tag = "LB_RESTART_TRACKING1";
			this.lbRestartTracking1.Text = "Restart tracking";
			// 
			// lbTrackingTime
			// 
			this.lbTrackingTime.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbTrackingTime.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbTrackingTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTrackingTime.ForeColor = System.Drawing.Color.White;
			this.lbTrackingTime.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbTrackingTime.Highlighted = false;
			this.lbTrackingTime.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbTrackingTime.HotTracked = false;
			this.lbTrackingTime.Location = new System.Drawing.Point(19, 98);
			this.lbTrackingTime.Margin = new System.Windows.Forms.Padding(4);
			this.lbTrackingTime.Name = "lbTrackingTime";
			this.lbTrackingTime.Size = new System.Drawing.Size(150, 22);
			this.lbTrackingTime.TabIndex = 7;
			this.lbTrackingTime.Tag = "LB_TRACKING_TIME";
			this.lbTrackingTime.Text = "Tracking time limit:";
			// 
			// lbUnzoomAfter
			// 
			this.lbUnzoomAfter.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbUnzoomAfter.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbUnzoomAfter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUnzoomAfter.ForeColor = System.Drawing.Color.White;
			this.lbUnzoomAfter.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbUnzoomAfter.Highlighted = false;
			this.lbUnzoomAfter.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbUnzoomAfter.HotTracked = false;
			this.lbUnzoomAfter.Location = new System.Drawing.Point(19, 68);
			this.lbUnzoomAfter.Margin = new System.Windows.Forms.Padding(4);
			this.lbUnzoomAfter.Name = "lbUnzoomAfter";
			this.lbUnzoomAfter.Size = new System.Drawing.Size(150, 22);
			this.lbUnzoomAfter.TabIndex = 6;
			this.lbUnzoomAfter.Tag = "LB_UNZOOM_AFTER";
			this.lbUnzoomAfter.Text = "Unzoom after";
			// 
			// comboTrackingLimit
			// 
			this.comboTrackingLimit.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboTrackingLimit.CheckBoxMode = false;
			this.comboTrackingLimit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboTrackingLimit.ForeColor = System.Drawing.Color.White;
			this.comboTrackingLimit.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboTrackingLimit.Highlighted = false;
			this.comboTrackingLimit.ImageList = null;
			this.comboTrackingLimit.Location = new System.Drawing.Point(170, 95);
			this.comboTrackingLimit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboTrackingLimit.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboTrackingLimit.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboTrackingLimit.Name = "comboTrackingLimit";
			this.comboTrackingLimit.NoneString = "None";
			this.comboTrackingLimit.SelectedIndex = -1;
			this.comboTrackingLimit.Size = new System.Drawing.Size(82, 24);
			this.comboTrackingLimit.TabIndex = 5;
			this.comboTrackingLimit.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboUnzoom
			// 
			this.comboUnzoom.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboUnzoom.CheckBoxMode = false;
			this.comboUnzoom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboUnzoom.ForeColor = System.Drawing.Color.White;
			this.comboUnzoom.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboUnzoom.Highlighted = false;
			this.comboUnzoom.ImageList = null;
			this.comboUnzoom.Location = new System.Drawing.Point(170, 65);
			this.comboUnzoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboUnzoom.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboUnzoom.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboUnzoom.Name = "comboUnzoom";
			this.comboUnzoom.NoneString = "None";
			this.comboUnzoom.SelectedIndex = -1;
			this.comboUnzoom.Size = new System.Drawing.Size(82, 24);
			this.comboUnzoom.TabIndex = 4;
			this.comboUnzoom.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// comboReturnHome
			// 
			this.comboReturnHome.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboReturnHome.CheckBoxMode = false;
			this.comboReturnHome.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboReturnHome.ForeColor = System.Drawing.Color.White;
			this.comboReturnHome.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboReturnHome.Highlighted = false;
			this.comboReturnHome.ImageList = null;
			this.comboReturnHome.Location = new System.Drawing.Point(170, 35);
			this.comboReturnHome.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboReturnHome.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboReturnHome.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboReturnHome.Name = "comboReturnHome";
			this.comboReturnHome.NoneString = "None";
			this.comboReturnHome.SelectedIndex = -1;
			this.comboReturnHome.Size = new System.Drawing.Size(82, 24);
			this.comboReturnHome.TabIndex = 3;
			this.comboReturnHome.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// lbReturnHome
			// 
			this.lbReturnHome.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbReturnHome.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbReturnHome.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbReturnHome.ForeColor = System.Drawing.Color.White;
			this.lbReturnHome.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbReturnHome.Highlighted = false;
			this.lbReturnHome.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbReturnHome.HotTracked = false;
			this.lbReturnHome.Location = new System.Drawing.Point(19, 38);
			this.lbReturnHome.Margin = new System.Windows.Forms.Padding(4);
			this.lbReturnHome.Name = "lbReturnHome";
			this.lbReturnHome.Size = new System.Drawing.Size(150, 22);
			this.lbReturnHome.TabIndex = 2;
			this.lbReturnHome.Tag = "LB_RETURN_HOME";
			this.lbReturnHome.Text = "Return home/tour after";
			// 
			// configCameraSelector1
			// 
			this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.configCameraSelector1.CameraCount = 16;
			this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
			this.configCameraSelector1.Name = "configCameraSelector1";
			this.configCameraSelector1.Size = new System.Drawing.Size(877, 106);
			this.configCameraSelector1.SystemButtonVisible = false;
			this.configCameraSelector1.SystemLabel = "System";
			this.configCameraSelector1.TabIndex = 9;
			this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
			this.configCameraSelector1.Text = "Profile";
			this.configCameraSelector1.TitleVisible = true;
			this.configCameraSelector1.VideoVisible = true;
			this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
			// 
			// ProfileDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.groupDelaySettings);
			this.Controls.Add(this.groupZoomBehavior);
			this.Controls.Add(this.groupHomePosition);
			this.Controls.Add(this.groupOperationMode);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnPatternReset);
			this.Controls.Add(this.BtnPattern);
			this.Controls.Add(this.comboPattern);
			this.Controls.Add(this.configCameraSelector1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ProfileDlg";
			this.Size = new System.Drawing.Size(882, 597);
			this.Load += new System.EventHandler(this.ProfileDlg_Load);
			this.groupOperationMode.ResumeLayout(false);
			this.groupOperationMode.PerformLayout();
			this.groupHomePosition.ResumeLayout(false);
			this.groupHomePosition.PerformLayout();
			this.groupZoomBehavior.ResumeLayout(false);
			this.groupZoomBehavior.PerformLayout();
			this.groupDelaySettings.ResumeLayout(false);
			this.groupDelaySettings.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		
		private void ProfileDlg_Load(object sender, System.EventArgs e)
		{
			// Fits the video window inside the frame drawn by the decoration. For example, an
			// inner rectangle at 5,4 within a decoration at 38,23 puts the window at 43,27 with
			// the rectangle's size.
			Rectangle oRect = videoWndDecoration1.GetVideoWndRectangle();
			videoWnd1.Left = videoWndDecoration1.Left + oRect.Left;
			videoWnd1.Top = videoWndDecoration1.Top + oRect.Top;
			videoWnd1.Width = oRect.Width;
			videoWnd1.Height = oRect.Height;

			// The motion row takes the tracking row's position because SetMotionDetectionMode
			// shows exactly one of the two.
			lbMotionPattern.Location = lbTrackingMode.Location;
			comboMotion.Location = comboTrackingMode.Location;

			// Re-applies any mode set before Load, now that the rows overlap, and then sets the
			// advanced button's state from the current tracking selection.
			SetMotionDetectionMode(m_bMotionDetectionMode);
			UpdateButtonAdvancedAnalysis();
		}

		

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonAccept(e);
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OnButtonCancel(e);
		}

		private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
		{
			OnButtonCamera(e);
		}

		/// <summary>
		/// Returns the native handle of the embedded video window as a 32-bit int through
		/// IntPtr.ToInt32, for the host to render into.
		/// </summary>
		public int GetVideoWnd()
		{
			return videoWnd1.GetHwnd().ToInt32();
		}

		public int GetHeaderVideoWnd()
		{
			return configCameraSelector1.GetVideoWnd().ToInt32();
		}

		public bool ShowMessageBox(string Title, string Description, long Icon)
		{
			// The long icon code is narrowed to int by the cast before reaching the message box.
			return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this);
		}

		public void LoadOemSkin(string oPath)
		{
			m_sOemPath = oPath;
			// If the caption file cannot be located, nothing below runs. The combos keep their
			// constructor state, and the delay combos stay empty.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Profile.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
				m_sOemTrackingTimeNone = m_oIniFile.Read("LABELS", "LB_TRACKING_TIME_NONE", "None");
				m_sOemTrackingMode1 = m_oIniFile.Read("LABELS", "LB_TRACKING_MODE1", "Disabled Tracking/Detection");
				m_sOemTrackingMode2 = m_oIniFile.Read("LABELS", "LB_TRACKING_MODE2", "Enabled Tracking/Detection");
				// Rebuilding the list drops the previous selection, so it is forced back to index
				// 1 ("enabled") and the advanced button is re-evaluated.
				comboTrackingMode.Clear();
				comboTrackingMode.AddString(m_sOemTrackingMode1);
				comboTrackingMode.AddString(m_sOemTrackingMode2);
                comboTrackingMode.SelectedIndex = 1;
				UpdateButtonAdvancedAnalysis();

				// Ten entries from 5 to 120 seconds. Default index 2 is "15 sec"; ReturnHomeTime
				// exposes this index, not the seconds.
				comboReturnHome.Clear();
				comboReturnHome.AddString("5 " + m_sOemSecond);
				comboReturnHome.AddString("10 " + m_sOemSecond);
				comboReturnHome.AddString("15 " + m_sOemSecond);
				comboReturnHome.AddString("20 " + m_sOemSecond);
				comboReturnHome.AddString("25 " + m_sOemSecond);
				comboReturnHome.AddString("30 " + m_sOemSecond);
				comboReturnHome.AddString("45 " + m_sOemSecond);
				comboReturnHome.AddString("60 " + m_sOemSecond);
				comboReturnHome.AddString("90 " + m_sOemSecond);
				comboReturnHome.AddString("120 " + m_sOemSecond);
				comboReturnHome.SelectedIndex = 2;

				// Fifteen entries, 1 to 120 seconds. Default index 4 is "5 sec". The same list and
				// default are used for manual PTZ, external PTZ and restart tour.
				comboUnzoom.Clear();
				comboUnzoom.AddString("1 " + m_sOemSecond);
				comboUnzoom.AddString("2 " + m_sOemSecond);
				comboUnzoom.AddString("3 " + m_sOemSecond);
				comboUnzoom.AddString("4 " + m_sOemSecond);
				comboUnzoom.AddString("5 " + m_sOemSecond);
				comboUnzoom.AddString("8 " + m_sOemSecond);
				comboUnzoom.AddString("10 " + m_sOemSecond);
				comboUnzoom.AddString("12 " + m_sOemSecond);
				comboUnzoom.AddString("15 " + m_sOemSecond);
				comboUnzoom.AddString("20 " + m_sOemSecond);
				comboUnzoom.AddString("30 " + m_sOemSecond);
				comboUnzoom.AddString("45 " + m_sOemSecond);
				comboUnzoom.AddString("60 " + m_sOemSecond);
				comboUnzoom.AddString("90 " + m_sOemSecond);
				comboUnzoom.AddString("120 " + m_sOemSecond);
				comboUnzoom.SelectedIndex = 4;

				// Index 0 is the "none" label, so index 1 means 10 seconds here, unlike the other
				// delay lists, where index 1 is 2 seconds.
				comboTrackingLimit.Clear();
				comboTrackingLimit.AddString(m_sOemTrackingTimeNone);
				comboTrackingLimit.AddString("10 " + m_sOemSecond);
				comboTrackingLimit.AddString("15 " + m_sOemSecond);
				comboTrackingLimit.AddString("20 " + m_sOemSecond);
				comboTrackingLimit.AddString("25 " + m_sOemSecond);
				comboTrackingLimit.AddString("30 " + m_sOemSecond);
				comboTrackingLimit.AddString("45 " + m_sOemSecond);
				comboTrackingLimit.AddString("60 " + m_sOemSecond);
				comboTrackingLimit.AddString("90 " + m_sOemSecond);
				comboTrackingLimit.AddString("120 " + m_sOemSecond);
				comboTrackingLimit.SelectedIndex = 0;

				comboManualPtz.Clear();
				comboManualPtz.AddString("1 " + m_sOemSecond);
				comboManualPtz.AddString("2 " + m_sOemSecond);
				comboManualPtz.AddString("3 " + m_sOemSecond);
				comboManualPtz.AddString("4 " + m_sOemSecond);
				comboManualPtz.AddString("5 " + m_sOemSecond);
				comboManualPtz.AddString("8 " + m_sOemSecond);
				comboManualPtz.AddString("10 " + m_sOemSecond);
				comboManualPtz.AddString("12 " + m_sOemSecond);
				comboManualPtz.AddString("15 " + m_sOemSecond);
				comboManualPtz.AddString("20 " + m_sOemSecond);
				comboManualPtz.AddString("30 " + m_sOemSecond);
				comboManualPtz.AddString("45 " + m_sOemSecond);
				comboManualPtz.AddString("60 " + m_sOemSecond);
				comboManualPtz.AddString("90 " + m_sOemSecond);
				comboManualPtz.AddString("120 " + m_sOemSecond);
				comboManualPtz.SelectedIndex = 4;

				comboExternalPtz.Clear();
				comboExternalPtz.AddString("1 " + m_sOemSecond);
				comboExternalPtz.AddString("2 " + m_sOemSecond);
				comboExternalPtz.AddString("3 " + m_sOemSecond);
				comboExternalPtz.AddString("4 " + m_sOemSecond);
				comboExternalPtz.AddString("5 " + m_sOemSecond);
				comboExternalPtz.AddString("8 " + m_sOemSecond);
				comboExternalPtz.AddString("10 " + m_sOemSecond);
				comboExternalPtz.AddString("12 " + m_sOemSecond);
				comboExternalPtz.AddString("15 " + m_sOemSecond);
				comboExternalPtz.AddString("20 " + m_sOemSecond);
				comboExternalPtz.AddString("30 " + m_sOemSecond);
				comboExternalPtz.AddString("45 " + m_sOemSecond);
				comboExternalPtz.AddString("60 " + m_sOemSecond);
				comboExternalPtz.AddString("90 " + m_sOemSecond);
				comboExternalPtz.AddString("120 " + m_sOemSecond);
				comboExternalPtz.SelectedIndex = 4;

				comboRestartTour.Clear();
				comboRestartTour.AddString("1 " + m_sOemSecond);
				comboRestartTour.AddString("2 " + m_sOemSecond);
				comboRestartTour.AddString("3 " + m_sOemSecond);
				comboRestartTour.AddString("4 " + m_sOemSecond);
				comboRestartTour.AddString("5 " + m_sOemSecond);
				comboRestartTour.AddString("8 " + m_sOemSecond);
				comboRestartTour.AddString("10 " + m_sOemSecond);
				comboRestartTour.AddString("12 " + m_sOemSecond);
				comboRestartTour.AddString("15 " + m_sOemSecond);
				comboRestartTour.AddString("20 " + m_sOemSecond);
				comboRestartTour.AddString("30 " + m_sOemSecond);
				comboRestartTour.AddString("45 " + m_sOemSecond);
				comboRestartTour.AddString("60 " + m_sOemSecond);
				comboRestartTour.AddString("90 " + m_sOemSecond);
				comboRestartTour.AddString("120 " + m_sOemSecond);
				comboRestartTour.SelectedIndex = 4;
			}
		}

		public void SelectCamera(int nIndex)
		{
			this.configCameraSelector1.SelectCamera(nIndex);
		}

		/// <summary>
		/// Reads and writes through to the header selector, whose designer value is 16.
		/// </summary>
		public int CameraCount
		{
			get{return configCameraSelector1.CameraCount;}
			set{configCameraSelector1.CameraCount = value;}
		}
		public void LockCamera(int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex, bLocked);
		}
		public void SetCameraType(int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}
		
		private void BtnPattern_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// A fresh EventArgs is raised rather than the button's arguments.
			EventArgs p = new EventArgs();
			OnButtonPattern(p);
		}

		private void BtnPatternReset_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			EventArgs p = new EventArgs();
			OnButtonResetPattern(p);
		}

		private void comboPattern_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		public void ClearPatternList()
		{
			// This also removes the "None" entry seeded by the constructor, so the caller re-adds
			// it if index 0 should still mean none.
			this.comboPattern.Clear();
		}

		public void AddPattern(string sName)
		{
			this.comboPattern.AddString(sName);
		}

		/// <summary>
		/// The index is counted in AddPattern order; -1 is the designer's unselected value.
		/// </summary>
		public void SetPattern(int nIndex)
		{
			this.comboPattern.SelectedIndex = nIndex;
		}

		public int GetPattern()
		{
			return this.comboPattern.SelectedIndex;
		}
		
		private void ComboTrackingMode_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// Keeps BtnAdvancedAnalysis in step whenever the user or the code changes the analysis
			// selection.
			UpdateButtonAdvancedAnalysis();
		}

		private void comboHomePreset_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnHomePresetChanged(e);
		}

		public void ClearHomePresetList()
		{
			this.comboHomePreset.Clear();
		}

		public void AddHomePreset(string sName)
		{
			this.comboHomePreset.AddString(sName);
		}

		public void SetHomePreset(int nIndex)
		{
			this.comboHomePreset.SelectedIndex = nIndex;
		}

		public int GetHomePreset()
		{
			return this.comboHomePreset.SelectedIndex;
        }
        /// <summary>
        /// Index into the list built in LoadOemSkin; for example, 2 maps to "15 sec". Before
        /// LoadOemSkin succeeds, the list is empty.
        /// </summary>
        public int ReturnHomeTime
        {
            get{return this.comboReturnHome.SelectedIndex;}
            set{ this.comboReturnHome.SelectedIndex = value; }
        }
        /// <summary>
        /// 0 selects the "none" entry, and 9 selects "120 sec".
        /// </summary>
        public int TrackingLimit
        {
            get { return this.comboTrackingLimit.SelectedIndex; }
            set { this.comboTrackingLimit.SelectedIndex = value; }
        }
        public int UnzoomTime
        {
            get { return this.comboUnzoom.SelectedIndex; }
            set { this.comboUnzoom.SelectedIndex = value; }
        }
        public int ManualPtzTime
        {
            get { return this.comboManualPtz.SelectedIndex; }
            set { this.comboManualPtz.SelectedIndex = value; }
        }
        public int ExternalPtzTime
        {
            get { return this.comboExternalPtz.SelectedIndex; }
            set { this.comboExternalPtz.SelectedIndex = value; }
        }
        public int RestartTourTime
        {
            get { return this.comboRestartTour.SelectedIndex; }
            set { this.comboRestartTour.SelectedIndex = value; }
        }
        /// <summary>
        /// 0 is disabled and 1 is enabled, the same order used by the constructor and by
        /// LoadOemSkin.
        /// </summary>
        public int TrackingMode
        {
            get { return this.comboTrackingMode.SelectedIndex; }
            set { this.comboTrackingMode.SelectedIndex = value; }
        }

		/// <summary>
		/// Tour, mask, detection, transition, motion, video-adjust and alarm all follow this
		/// Clear/Add/Set/Get shape. The index the host reads back is the position in its own Add
		/// order, with the constructor's "None" at 0 unless cleared.
		/// </summary>
		public void ClearTourList()
		{
			this.comboTour.Clear();
		}

		public void AddTour(string sName)
		{
			this.comboTour.AddString(sName);
		}

		public void SetTour(int nIndex)
		{
			this.comboTour.SelectedIndex = nIndex;
		}

		public int GetTour()
		{
			return this.comboTour.SelectedIndex;
		}

		public void ClearMaskList()
		{
			this.comboMask.Clear();
		}

		public void AddMask(string sName)
		{
			this.comboMask.AddString(sName);
		}

		public void SetMask(int nIndex)
		{
			this.comboMask.SelectedIndex = nIndex;
		}

		public int GetMask()
		{
			return this.comboMask.SelectedIndex;
		}

		public void ClearDetectionList()
		{
			this.comboDetection.Clear();
		}

		public void AddDetection(string sName)
		{
			this.comboDetection.AddString(sName);
		}

		public void SetDetection(int nIndex)
		{
			this.comboDetection.SelectedIndex = nIndex;
		}

		public int GetDetection()
		{
			return this.comboDetection.SelectedIndex;
		}

		public void ClearTransitionList()
		{
			this.comboTransition.Clear();
		}

		public void AddTransition(string sName)
		{
			this.comboTransition.AddString(sName);
		}

		public void SetTransition(int nIndex)
		{
			this.comboTransition.SelectedIndex = nIndex;
		}

		public int GetTransition()
		{
			return this.comboTransition.SelectedIndex;
		}

		/// <summary>
		/// The motion combo is visible only in motion detection mode, but its list and selection
		/// are kept in either mode.
		/// </summary>
		public void ClearMotionList()
		{
			this.comboMotion.Clear();
		}

		public void AddMotion(string sName)
		{
			this.comboMotion.AddString(sName);
		}

		public void SetMotion(int nIndex)
		{
			this.comboMotion.SelectedIndex = nIndex;
		}

		public int GetMotion()
		{
			return this.comboMotion.SelectedIndex;
		}

		public void ClearVideoAdjustList()
		{
			this.comboVideoAdjust.Clear();
		}

		public void AddVideoAdjust(string sName)
		{
			this.comboVideoAdjust.AddString(sName);
		}

		public void SetVideoAdjust(int nIndex)
		{
			this.comboVideoAdjust.SelectedIndex = nIndex;
		}

		public int GetVideoAdjust()
		{
			return this.comboVideoAdjust.SelectedIndex;
        }
		
		public void ClearAlarmList()
		{
			this.comboAlarm.Clear();
		}

		public void AddAlarm(string sName)
		{
			this.comboAlarm.AddString(sName);
		}

		public void SetAlarm(int nIndex)
		{
			this.comboAlarm.SelectedIndex = nIndex;
		}

		public int GetAlarm()
		{
			return this.comboAlarm.SelectedIndex;
		}

		/// <summary>
		/// Flags 1–6 each enable one delay combo with its leading label. Flags 4–6 also enable the
		/// trailing "after last …" label. Flags 7 and 8 only count toward the caption colour: for
		/// example, only bDelay7 true leaves every combo disabled with a white caption.
		/// </summary>
		public void EnableDelaySettings(bool bDelay1, bool bDelay2, bool bDelay3, bool bDelay4, bool bDelay5, bool bDelay6, bool bDelay7, bool bDelay8)
		{
			comboReturnHome.Enabled = bDelay1;
			comboUnzoom.Enabled = bDelay2;
			comboTrackingLimit.Enabled = bDelay3;
			comboManualPtz.Enabled = bDelay4;
			comboExternalPtz.Enabled = bDelay5;
			comboRestartTour.Enabled = bDelay6;

			lbReturnHome.Enabled = bDelay1;
			lbUnzoomAfter.Enabled = bDelay2;
			lbTrackingTime.Enabled = bDelay3;
			lbRestartTracking1.Enabled = bDelay4;
			lbLastManual.Enabled = bDelay4;
			lbRestartTracking2.Enabled = bDelay5;
			lbLastExternal.Enabled = bDelay5;
			lbRestartTouring.Enabled = bDelay6;
			lbLastTracking.Enabled = bDelay6;

			if( bDelay1 || bDelay2 || bDelay3 || bDelay4 || bDelay5 || bDelay6 || bDelay7 || bDelay8)
			{
				groupDelaySettings.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupDelaySettings.ForeColor = m_oDisabledColor;
			}
		}

		public void EnableHomePosition(bool bEnable)
		{
			// Only the preset combo is toggled; the preview video window is left as it is.
			comboHomePreset.Enabled = bEnable;
			if(bEnable)
			{
				groupHomePosition.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupHomePosition.ForeColor = m_oDisabledColor;
			}
		}

		/// <summary>
		/// Swaps the motion row with the tracking row and its advanced button; after Load both rows
		/// sit at the same position.
		/// </summary>
		public void SetMotionDetectionMode(bool bMotionDetectionMode)
		{
			m_bMotionDetectionMode = bMotionDetectionMode;

			lbMotionPattern.Visible = bMotionDetectionMode;
			comboMotion.Visible =  bMotionDetectionMode;

			lbTrackingMode.Visible = !bMotionDetectionMode;
			comboTrackingMode.Visible = !bMotionDetectionMode;
			BtnAdvancedAnalysis.Visible = !bMotionDetectionMode;
		}

		/// <summary>
		/// Each Enable*Pattern toggles the combo and its label together and then recolours the
		/// group from the labels' state.
		/// </summary>
		public void EnableTourPattern(bool bEnable)
		{
			comboTour.Enabled = bEnable;
			lbTourPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableAlarmPattern(bool bEnable)
		{
			comboAlarm.Enabled = bEnable;
			lbAlarmPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableMaskPattern(bool bEnable)
		{
			comboMask.Enabled = bEnable;
			lbMaskPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableDetectionPattern(bool bEnable)
		{
			comboDetection.Enabled = bEnable;
			lbDetectionPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableTransitionPattern(bool bEnable)
		{
			comboTransition.Enabled = bEnable;
			lbTransitionPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableMotionPattern(bool bEnable)
		{
			comboMotion.Enabled = bEnable;
			lbMotionPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}
		public void EnableVideoAdjustPattern(bool bEnable)
		{
			comboVideoAdjust.Enabled = bEnable;
			lbVideoAdjustPattern.Enabled = bEnable;
			EnableGroupOperationMode();
		}

		public void EnableTrackingMode(bool bEnable)
		{
			comboTrackingMode.Enabled = bEnable;
			lbTrackingMode.Enabled = bEnable;
			// The advanced button depends on the tracking combo being enabled, so it is refreshed
			// before the group is recoloured.
			UpdateButtonAdvancedAnalysis();
			EnableGroupOperationMode();
		}

		private void UpdateButtonAdvancedAnalysis()
		{
			// Enabled only when analysis is both enabled and set to index 1. A disabled combo
			// still showing "enabled" leaves the button off.
			if(comboTrackingMode.Enabled  &&  comboTrackingMode.SelectedIndex == 1)
			{
				BtnAdvancedAnalysis.Enabled = true;
			}
			else
			{
				BtnAdvancedAnalysis.Enabled = false;
			}
		}

		private void EnableGroupOperationMode()
		{
			// The label Enabled flags serve as the record of which rows are on; a single enabled
			// label is enough to make the caption white.
			if( lbTourPattern.Enabled  ||  
				lbAlarmPattern.Enabled  ||  
				lbMaskPattern.Enabled  ||  
				lbDetectionPattern.Enabled  ||  
				lbTransitionPattern.Enabled  ||  
				lbMotionPattern.Enabled  ||  
				lbVideoAdjustPattern.Enabled  ||  
				lbTrackingMode.Enabled)
			{
				groupOperationMode.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupOperationMode.ForeColor = m_oDisabledColor;
			}
		}

		/// <summary>
		/// Unlike the pattern rows, this group's colour follows bEnable directly.
		/// </summary>
		public void EnableZoomBehavior(bool bEnable)
		{
			SliderZoomBehavior.Enabled = bEnable;
			lbZoomSafe.Enabled = bEnable;
			lbZoomAggressive.Enabled = bEnable;

			if(bEnable)
			{
				groupZoomBehavior.ForeColor = m_oEnabledColor;
			}
			else
			{
				groupZoomBehavior.ForeColor = m_oDisabledColor;
			}
		}
		/// <summary>
		/// Returns the raw slider position; the designer sets Maximum 4 and a starting value of 2.
		/// </summary>
		public int GetZoomBehavior()
		{
			return SliderZoomBehavior.Value;
		}
		public void SetZoomBehavior(int nValue)
		{
			SliderZoomBehavior.Value = nValue;
		}

		
		/// <summary>
		/// Opens the sensitivity dialog modally; this button is enabled only when
		/// UpdateButtonAdvancedAnalysis allows it.
		/// </summary>
		private void BtnAdvancedAnalysis_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			ShowObjectSensitivityDialog();
		}
		/// <summary>
		/// These setters store values without range checks; they reach the dialog on its next
		/// opening and are read back after an accepted edit.
		/// </summary>
		public int SensitivityPerson
		{
			get{return this.m_nSensitivityPerson;}
			set{this.m_nSensitivityPerson = value;}
		}
		public int SensitivityVehicule
		{
			get{return this.m_nSensitivityVehicule;}
			set{this.m_nSensitivityVehicule = value;}
		}
		public int SensitivityOther
		{
			get{return this.m_nSensitivityOther;}
			set{this.m_nSensitivityOther = value;}
		}
		public int LowPassFilterLevel
		{
			get{return this.m_nLowPassFilterLevel;}
			set{this.m_nLowPassFilterLevel = value;}
		}
		public int HighMotionMaskLevel
		{
			get{return this.m_nHighMotionMaskLevel;}
			set{this.m_nHighMotionMaskLevel = value;}
		}
		public int LuminosityFilterLevel
		{
			get{return this.m_nLuminosityFilterLevel;}
			set{this.m_nLuminosityFilterLevel = value;}
		}

		private bool ShowObjectSensitivityDialog()
		{
			// A new form is built on every opening, loaded with the current fields, flags and
			// caption path, and then shown modally.
			SensitivityForm form = new SensitivityForm();
			m_oSubForm = form;

			form.SensitivityPerson = this.m_nSensitivityPerson;
			form.SensitivityVehicule = this.m_nSensitivityVehicule;
			form.SensitivityOther = this.m_nSensitivityOther;
			form.LowPassFilterLevel = this.m_nLowPassFilterLevel;
			form.HighMotionMaskLevel = this.m_nHighMotionMaskLevel;
			form.LuminosityFilterLevel = this.m_nLuminosityFilterLevel;
			form.EnableObjectSensitivity(m_bObjectSensitivityEnabled);
			form.EnableVideoFilter(m_bVideoFilterEnabled);
			form.EnableHighMotionMask(m_bHighMotionMaskEnabled);
			form.EnableLuminosityFilter(m_bLuminosityFilterEnabled);
			form.LoadOemSkin(m_sOemPath);

			form.ShowDialog(this);

			// Cleared right after ShowDialog returns, so CloseSubForms does nothing once the
			// dialog has ended.
			m_oSubForm = null;
			// Values are copied back only when the form reports acceptance; otherwise the fields
			// keep their previous values. The method returns true in both cases.
			if(form.m_bAccepted)
			{
				m_nSensitivityPerson = form.SensitivityPerson;
				m_nSensitivityVehicule = form.SensitivityVehicule;
				m_nSensitivityOther = form.SensitivityOther;
				m_nLowPassFilterLevel = form.LowPassFilterLevel;
				m_nHighMotionMaskLevel = form.HighMotionMaskLevel;
				m_nLuminosityFilterLevel = form.LuminosityFilterLevel;
			}
			return true;
		}

		/// <summary>
		/// Closing the form ends the modal ShowDialog call above, after which the acceptance check
		/// runs as usual.
		/// </summary>
		public void CloseSubForms()
		{
			if(m_oSubForm != null)
			{
				m_oSubForm.Close();
			}

		}

		/// <summary>
		/// The flag is stored only; the dialog receives it the next time it is opened.
		/// </summary>
		public void EnableObjectSensitivity(bool bEnable)
		{
			m_bObjectSensitivityEnabled = bEnable;
		}
		public void EnableVideoFilter(bool bEnable)
		{
			m_bVideoFilterEnabled = bEnable;
		}
		public void EnableHighMotionMask(bool bEnable)
		{
			m_bHighMotionMaskEnabled = bEnable;
		}
		public void EnableLuminosityFilter(bool bEnable)
		{
			m_bLuminosityFilterEnabled = bEnable;
		}
	}
}

/*
 * Builds a fixed dialog of six level sliders in two groups, each slider paired with a caption that
 * two helper methods place by row index, plus Accept and Cancel buttons that record the choice and
 * close the form. Level setters clamp incoming values to the slider range before writing them, and
 * getters read the sliders directly. The Enable methods grey out either the whole object group or
 * a single filter row. LoadOemSkin replaces captions and the title only once a captions file path
 * has been accepted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// Modal advanced-analysis dialog of ProfileDlg: object sensitivity per object type and the
	/// three video filter levels. The owner copies the levels in, shows the form and copies them
	/// back only when m_bAccepted is set, which only the Accept button does.
	/// </summary>
	public class SensitivityForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both the slider range and ClampLevel use these bounds, so changing them moves every
		/// slider and setter together; with 0..5, setting 7 stores 5 and setting -2 stores 0.
		/// </summary>
		private const int LEVEL_MIN = 0;
		private const int LEVEL_MAX = 5;

		/// <summary>
		/// Starts false and is set only by the two buttons, so closing the window any other way
		/// leaves it unchanged.
		/// </summary>
		public bool m_bAccepted = false;

		private GalraRo.VstGroupBoxV01 groupObjectSensitivity;
		private GalraRo.VstGroupBoxV01 groupVideoFilter;
		private GalraRo.VstSliderV01 SliderPerson;
		private GalraRo.VstSliderV01 SliderVehicule;
		private GalraRo.VstSliderV01 SliderOther;
		private GalraRo.VstSliderV01 SliderLowPassFilter;
		private GalraRo.VstSliderV01 SliderHighMotionMask;
		private GalraRo.VstSliderV01 SliderLuminosityFilter;
		private GalraRo.VstLabelV02 lbPerson;
		private GalraRo.VstLabelV02 lbVehicule;
		private GalraRo.VstLabelV02 lbOther;
		private GalraRo.VstLabelV02 lbLowPassFilter;
		private GalraRo.VstLabelV02 lbHighMotionMask;
		private GalraRo.VstLabelV02 lbLuminosityFilter;
		private GalraRo.VstButtonV02 BtnAccept;
		private GalraRo.VstButtonV02 BtnCancel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Used only by LoadOemSkin to locate and read the captions file.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public SensitivityForm()
		{
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// The groups must exist before the row helpers run, because each helper adds its control
		/// to the group passed in; rows 0 to 2 of each group are then made in caption-then-slider
		/// order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupObjectSensitivity = new GalraRo.VstGroupBoxV01();
			this.groupVideoFilter = new GalraRo.VstGroupBoxV01();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.groupObjectSensitivity.SuspendLayout();
			this.groupVideoFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupObjectSensitivity
			// 
			this.groupObjectSensitivity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupObjectSensitivity.CheckBoxMode = false;
			this.groupObjectSensitivity.Checked = false;
			this.groupObjectSensitivity.ForeColor = System.Drawing.Color.White;
			this.groupObjectSensitivity.Location = new System.Drawing.Point(12, 12);
			this.groupObjectSensitivity.Name = "groupObjectSensitivity";
			this.groupObjectSensitivity.RadioButtonMode = false;
			this.groupObjectSensitivity.Size = new System.Drawing.Size(380, 145);
			this.groupObjectSensitivity.TabIndex = 0;
			this.groupObjectSensitivity.TabStop = false;
			this.groupObjectSensitivity.Tag = "LB_OBJECT_SENSITIVITY";
			this.groupObjectSensitivity.Text = "Object Sensitivity";
			this.groupObjectSensitivity.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPerson = CreateLevelLabel(this.groupObjectSensitivity, 0, "lbPerson", "LB_PERSON", "Person:");
			this.SliderPerson = CreateLevelSlider(this.groupObjectSensitivity, 0, "SliderPerson");
			this.lbVehicule = CreateLevelLabel(this.groupObjectSensitivity, 1, "lbVehicule", "LB_VEHICLE", "Vehicle:");
			this.SliderVehicule = CreateLevelSlider(this.groupObjectSensitivity, 1, "SliderVehicule");
			this.lbOther = CreateLevelLabel(this.groupObjectSensitivity, 2, "lbOther", "LB_OTHER", "Other:");
			this.SliderOther = CreateLevelSlider(this.groupObjectSensitivity, 2, "SliderOther");
			// 
			// groupVideoFilter
			// 
			this.groupVideoFilter.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.groupVideoFilter.CheckBoxMode = false;
			this.groupVideoFilter.Checked = false;
			this.groupVideoFilter.ForeColor = System.Drawing.Color.White;
			this.groupVideoFilter.Location = new System.Drawing.Point(12, 163);
			this.groupVideoFilter.Name = "groupVideoFilter";
			this.groupVideoFilter.RadioButtonMode = false;
			this.groupVideoFilter.Size = new System.Drawing.Size(380, 145);
			this.groupVideoFilter.TabIndex = 1;
			this.groupVideoFilter.TabStop = false;
			this.groupVideoFilter.Tag = "LB_VIDEO_FILTER";
			this.groupVideoFilter.Text = "Video Filters";
			this.groupVideoFilter.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLowPassFilter = CreateLevelLabel(this.groupVideoFilter, 0, "lbLowPassFilter", "LB_LOW_PASS_FILTER", "Low Pass Filter:");
			this.SliderLowPassFilter = CreateLevelSlider(this.groupVideoFilter, 0, "SliderLowPassFilter");
			this.lbHighMotionMask = CreateLevelLabel(this.groupVideoFilter, 1, "lbHighMotionMask", "LB_HIGH_MOTION_MASK", "High Motion Mask:");
			this.SliderHighMotionMask = CreateLevelSlider(this.groupVideoFilter, 1, "SliderHighMotionMask");
			this.lbLuminosityFilter = CreateLevelLabel(this.groupVideoFilter, 2, "lbLuminosityFilter", "LB_LUMINOSITY_FILTER", "Luminosity Filter:");
			this.SliderLuminosityFilter = CreateLevelSlider(this.groupVideoFilter, 2, "SliderLuminosityFilter");
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAccept.Location = new System.Drawing.Point(206, 318);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 2;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCancel.Location = new System.Drawing.Point(302, 318);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 3;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// SensitivityForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ClientSize = new System.Drawing.Size(404, 366);
			this.Controls.Add(this.groupObjectSensitivity);
			this.Controls.Add(this.groupVideoFilter);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SensitivityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced Analysis";
			this.groupObjectSensitivity.ResumeLayout(false);
			this.groupVideoFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// One caption of a level row; rows are 40 px apart inside their group.
		/// </summary>
		private GalraRo.VstLabelV02 CreateLevelLabel(Control oGroup, int nRow, string sName, string sTag, string sText)
		{
			GalraRo.VstLabelV02 oLabel = new GalraRo.VstLabelV02(this.components);
			oLabel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			oLabel.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			oLabel.ForeColor = System.Drawing.Color.White;
			// Rows are 40 px apart starting at 32, so row 2's caption sits at y 112, which fits
			// the 145 px group.
			oLabel.Location = new System.Drawing.Point(15, 32 + nRow * 40);
			oLabel.Name = sName;
			oLabel.Size = new System.Drawing.Size(150, 22);
			oLabel.Tag = sTag;
			oLabel.Text = sText;
			oGroup.Controls.Add(oLabel);
			return oLabel;
		}

		private GalraRo.VstSliderV01 CreateLevelSlider(Control oGroup, int nRow, string sName)
		{
			GalraRo.VstSliderV01 oSlider = new GalraRo.VstSliderV01();
			oSlider.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			// Each slider sits 7 px above its caption's row line and starts at x 170, just right
			// of the 150 px caption that starts at 15.
			oSlider.Location = new System.Drawing.Point(170, 25 + nRow * 40);
			oSlider.Minimum = LEVEL_MIN;
			oSlider.Maximum = LEVEL_MAX;
			oSlider.MinimumSize = new System.Drawing.Size(18, 28);
			oSlider.Name = sName;
			oSlider.ShowCaption = true;
			oSlider.ShowCaptionPercentSign = false;
			oSlider.Size = new System.Drawing.Size(195, 33);
			oSlider.TickMode = true;
			oGroup.Controls.Add(oSlider);
			return oSlider;
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The flag is set before Close so that it is already true when the owner regains
			// control.
			m_bAccepted = true;
			Close();
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			m_bAccepted = false;
			Close();
		}

		/// <summary>
		/// Levels outside the slider range are pinned to it.
		/// </summary>
		private static int ClampLevel(int nValue)
		{
			// Clamp keeps both ends, so 0 and 5 pass through unchanged.
			return GlobalTools.Clamp(nValue, LEVEL_MIN, LEVEL_MAX);
		}

		public int SensitivityPerson
		{
			get{return SliderPerson.Value;}
			// Every setter routes through ClampLevel, so a slider only ever receives a value in
			// LEVEL_MIN..LEVEL_MAX.
			set{SliderPerson.Value = ClampLevel(value);}
		}
		public int SensitivityVehicule
		{
			get{return SliderVehicule.Value;}
			set{SliderVehicule.Value = ClampLevel(value);}
		}
		public int SensitivityOther
		{
			get{return SliderOther.Value;}
			set{SliderOther.Value = ClampLevel(value);}
		}
		public int LowPassFilterLevel
		{
			get{return SliderLowPassFilter.Value;}
			set{SliderLowPassFilter.Value = ClampLevel(value);}
		}
		public int HighMotionMaskLevel
		{
			get{return SliderHighMotionMask.Value;}
			set{SliderHighMotionMask.Value = ClampLevel(value);}
		}
		public int LuminosityFilterLevel
		{
			get{return SliderLuminosityFilter.Value;}
			set{SliderLuminosityFilter.Value = ClampLevel(value);}
		}

		public void EnableObjectSensitivity(bool bEnable)
		{
			// Disabling the group box greys out all three object rows together.
			groupObjectSensitivity.Enabled = bEnable;
		}
		public void EnableVideoFilter(bool bEnable)
		{
			// Toggles only the low-pass caption and slider; the other two filter rows have their
			// own methods.
			lbLowPassFilter.Enabled = bEnable;
			SliderLowPassFilter.Enabled = bEnable;
		}
		public void EnableHighMotionMask(bool bEnable)
		{
			lbHighMotionMask.Enabled = bEnable;
			SliderHighMotionMask.Enabled = bEnable;
		}
		public void EnableLuminosityFilter(bool bEnable)
		{
			lbLuminosityFilter.Enabled = bEnable;
			SliderLuminosityFilter.Enabled = bEnable;
		}

		public void LoadOemSkin(string oPath)
		{
			// When the path is not accepted, nothing is loaded and the built-in captions and title
			// stay.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Profile.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				// The third argument is the same text as the built-in title.
				Text = m_oIniFile.Read("LABELS", "LB_ADVANCED_ANALYSIS", "Advanced Analysis");
			}
		}
	}
}

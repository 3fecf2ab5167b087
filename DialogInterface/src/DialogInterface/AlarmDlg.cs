/*
 * A Windows Forms user control for editing alarm settings. It combines a camera header selector, a
 * pattern combo, an alarm input grid, a fixed alarm output grid and a variable zone-based output
 * grid. The host fills the grids through the public methods, reads the values back, and listens to
 * the forwarded Accept, Cancel, camera, pattern-button and pattern-change events. The Input and
 * Output push buttons switch which group box is shown. EnableControls recomputes that visibility
 * and the enabled state of the variable grid from m_bGridVariableEnabled, the grid's selected line
 * and the two buttons' Pushed states.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;
using GalraRo;
using SolreNor;

namespace DialogInterface
{
	/// <summary>
	/// Description résumée de AlarmDlg.
	/// </summary>
	public class AlarmDlg : UserControl
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Fixed output grid, filled and read by index through SetAlarmOutputFixed and
		/// GetAlarmOutputFixed.
		/// </summary>
		private AlarmOutputGridFixed gridOut;
		private VstGroupBoxV01 groupAlarmOutput;
		private VstLabelV02 lbOutEventType;
		private VstLabelV02 lbOutRelay;
		private VstLabelV02 lbOutObjectType;
		private VstLabelV02 lbOutRec;
		private VstLabelV02 lbOutNotify;
		private VstLabelV02 lbOutFtp;
		private VstLabelV02 lbOutEmail;
		private VstLabelV02 lbOutMinPresence;
		private ConfigCameraSelector configCameraSelector1;
		private VstButtonV02 BtnPattern;
		private VstComboBoxV02 comboPattern;
		private VstButtonV02 BtnInput;
		private VstButtonV02 BtnOutput;
		private VstButtonV02 BtnAccept;
		private VstButtonV02 BtnCancel;
		/// <summary>
		/// Variable output grid whose lines the user adds and deletes; its selection drives the
		/// Delete button through EnableControls.
		/// </summary>
		private AlarmOutputGridVariable gridOut2;
		private VstGroupBoxV01 groupOutputVariable;
		private VstLabelV02 lbOutNotify2;
		private VstLabelV02 lbOutMinPresence2;
		private VstLabelV02 lbOutFtp2;
		private VstLabelV02 lbOutEmail2;
		private VstLabelV02 lbOutRec2;
		private VstLabelV02 lbOutRelay2;
		private VstLabelV02 lbOutObjectType2;
		private VstLabelV02 lbZoneType;
		private VstLabelV02 lbZone;
		private VstLabelV02 lbPattern;
		private VstButtonV02 BtnDelete;
		private VstButtonV02 BtnAdd;
		private VstGroupBoxV01 groupAlarmInput;
		/// <summary>
		/// Input grid; its visibility also depends on whether any input device is reported by
		/// SetAvailableAlarmInputCount.
		/// </summary>
		private AlarmInputGridFixed gridIn;
		private VstLabelV02 lbInParameter;
		private VstLabelV02 lbInAction;
		private VstLabelV02 lbInEmail;
		private VstLabelV02 lbInRec;
		/// <summary>
		/// Shown instead of the input grid and its headers when the reported input count is zero or
		/// less.
		/// </summary>
		private System.Windows.Forms.Label lbNoInputDevice;

		/// <summary>
		/// Raised with fresh empty EventArgs when BtnAccept is clicked; the host decides what
		/// accepting means.
		/// </summary>
		public event EventHandler ButtonAccept = null;
		protected virtual void OnButtonAccept(EventArgs e)
		{
			if(ButtonAccept != null)
			{
				ButtonAccept(this, e);
			}
		}

		public event EventHandler ButtonCancel = null;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			if(ButtonCancel != null)
			{
				ButtonCancel(this, e);
			}
		}

		/// <summary>
		/// Carries the selector's own SimpleEventArgs through unchanged from configCameraSelector1.
		/// </summary>
		public event SimpleEventHandler ButtonCamera = null;
		protected virtual void OnButtonCamera(SimpleEventArgs e)
		{
			if(ButtonCamera != null)
			{
				ButtonCamera(this, e);
			}
		}

		public event EventHandler ButtonPattern = null;
		protected virtual void OnButtonPattern(EventArgs e)
		{
			if(ButtonPattern != null)
			{
				ButtonPattern(this, e);
			}
		}

		/// <summary>
		/// Forwards the combo's SelectedIndexChanged arguments as they are.
		/// </summary>
		public event SimpleEventHandler PatternChanged = null;
		protected virtual void OnPatternChanged(SimpleEventArgs e)
		{
			if(PatternChanged != null)
			{
				PatternChanged(this, e);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupAlarmOutput = new GalraRo.VstGroupBoxV01();
			this.BtnDelete = new GalraRo.VstButtonV02();
			this.BtnAdd = new GalraRo.VstButtonV02();
			this.lbZone = new GalraRo.VstLabelV02(this.components);
			this.lbZoneType = new GalraRo.VstLabelV02(this.components);
			this.lbPattern = new GalraRo.VstLabelV02(this.components);
			this.lbOutNotify2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutMinPresence2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutFtp2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutEmail2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutRec2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutRelay2 = new GalraRo.VstLabelV02(this.components);
			this.lbOutObjectType2 = new GalraRo.VstLabelV02(this.components);
			this.groupOutputVariable = new GalraRo.VstGroupBoxV01();
			this.gridOut2 = new DialogInterface.AlarmOutputGridVariable();
			this.lbOutNotify = new GalraRo.VstLabelV02(this.components);
			this.lbOutMinPresence = new GalraRo.VstLabelV02(this.components);
			this.lbOutFtp = new GalraRo.VstLabelV02(this.components);
			this.lbOutEmail = new GalraRo.VstLabelV02(this.components);
			this.lbOutRec = new GalraRo.VstLabelV02(this.components);
			this.lbOutRelay = new GalraRo.VstLabelV02(this.components);
			this.lbOutObjectType = new GalraRo.VstLabelV02(this.components);
			this.lbOutEventType = new GalraRo.VstLabelV02(this.components);
			this.gridOut = new DialogInterface.AlarmOutputGridFixed();
			this.groupAlarmInput = new GalraRo.VstGroupBoxV01();
			this.lbNoInputDevice = new System.Windows.Forms.Label();
			this.lbInParameter = new GalraRo.VstLabelV02(this.components);
			this.lbInAction = new GalraRo.VstLabelV02(this.components);
			this.lbInEmail = new GalraRo.VstLabelV02(this.components);
			this.lbInRec = new GalraRo.VstLabelV02(this.components);
			this.gridIn = new DialogInterface.AlarmInputGridFixed();
			this.BtnAccept = new GalraRo.VstButtonV02();
			this.BtnCancel = new GalraRo.VstButtonV02();
			this.BtnInput = new GalraRo.VstButtonV02();
			this.BtnOutput = new GalraRo.VstButtonV02();
			this.BtnPattern = new GalraRo.VstButtonV02();
			this.comboPattern = new GalraRo.VstComboBoxV02();
			this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
			this.groupAlarmOutput.SuspendLayout();
			this.groupOutputVariable.SuspendLayout();
			this.groupAlarmInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupAlarmOutput
			// 
			this.groupAlarmOutput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.groupAlarmOutput.CheckBoxMode = false;
			this.groupAlarmOutput.Checked = false;
			this.groupAlarmOutput.Controls.Add(this.BtnDelete);
			this.groupAlarmOutput.Controls.Add(this.BtnAdd);
			this.groupAlarmOutput.Controls.Add(this.lbZone);
			this.groupAlarmOutput.Controls.Add(this.lbZoneType);
			this.groupAlarmOutput.Controls.Add(this.lbPattern);
			this.groupAlarmOutput.Controls.Add(this.lbOutNotify2);
			this.groupAlarmOutput.Controls.Add(this.lbOutMinPresence2);
			this.groupAlarmOutput.Controls.Add(this.lbOutFtp2);
			this.groupAlarmOutput.Controls.Add(this.lbOutEmail2);
			this.groupAlarmOutput.Controls.Add(this.lbOutRec2);
			this.groupAlarmOutput.Controls.Add(this.lbOutRelay2);
			this.groupAlarmOutput.Controls.Add(this.lbOutObjectType2);
			this.groupAlarmOutput.Controls.Add(this.groupOutputVariable);
			this.groupAlarmOutput.Controls.Add(this.lbOutNotify);
			this.groupAlarmOutput.Controls.Add(this.lbOutMinPresence);
			this.groupAlarmOutput.Controls.Add(this.lbOutFtp);
			this.groupAlarmOutput.Controls.Add(this.lbOutEmail);
			this.groupAlarmOutput.Controls.Add(this.lbOutRec);
			this.groupAlarmOutput.Controls.Add(this.lbOutRelay);
			this.groupAlarmOutput.Controls.Add(this.lbOutObjectType);
			this.groupAlarmOutput.Controls.Add(this.lbOutEventType);
			this.groupAlarmOutput.Controls.Add(this.gridOut);
			this.groupAlarmOutput.ForeColor = System.Drawing.Color.White;
			this.groupAlarmOutput.Location = new System.Drawing.Point(15, 185);
			this.groupAlarmOutput.Name = "groupAlarmOutput";
			this.groupAlarmOutput.RadioButtonMode = false;
			this.groupAlarmOutput.Size = new System.Drawing.Size(845, 387);
			this.groupAlarmOutput.TabIndex = 4;
			this.groupAlarmOutput.TabStop = false;
			this.groupAlarmOutput.Tag = "LB_ALARM_OUTPUTS";
			this.groupAlarmOutput.Text = "Alarm Outputs";
			this.groupAlarmOutput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupAlarmOutput.Visible = false;
			// 
			// BtnDelete
			// 
			this.BtnDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnDelete.CustomInt1 = 0;
			this.BtnDelete.CustomInt2 = 0;
			this.BtnDelete.CustomInt3 = 0;
			this.BtnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnDelete.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnDelete.Location = new System.Drawing.Point(747, 310);
			this.BtnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnDelete.Name = "BtnDelete";
			this.BtnDelete.Size = new System.Drawing.Size(90, 38);
			this.BtnDelete.TabIndex = 3;
			this.BtnDelete.Tag = "BTN_DELETE";
			this.BtnDelete.Text = "Delete";
			this.BtnDelete.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnDelete.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnDelete_ButtonClick);
			// 
			// BtnAdd
			// 
			this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnAdd.CustomInt1 = 0;
			this.BtnAdd.CustomInt2 = 0;
			this.BtnAdd.CustomInt3 = 0;
			this.BtnAdd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnAdd.Location = new System.Drawing.Point(747, 270);
			this.BtnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAdd.Name = "BtnAdd";
			this.BtnAdd.Size = new System.Drawing.Size(90, 38);
			this.BtnAdd.TabIndex = 2;
			this.BtnAdd.Tag = "BTN_ADD";
			this.BtnAdd.Text = "Add";
			this.BtnAdd.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAdd.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAdd_ButtonClick);
			// 
			// lbZone
			// 
			this.lbZone.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbZone.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbZone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbZone.ForeColor = System.Drawing.Color.White;
			this.lbZone.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbZone.Highlighted = false;
			this.lbZone.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbZone.HotTracked = false;
			this.lbZone.Location = new System.Drawing.Point(150, 250);
			this.lbZone.Margin = new System.Windows.Forms.Padding(4);
			this.lbZone.Name = "lbZone";
			this.lbZone.Size = new System.Drawing.Size(42, 18);
			this.lbZone.TabIndex = 21;
			this.lbZone.Tag = "LB_ZONE";
			this.lbZone.Text = "Zone";
			this.lbZone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbZoneType
			// 
			this.lbZoneType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbZoneType.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbZoneType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbZoneType.ForeColor = System.Drawing.Color.White;
			this.lbZoneType.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbZoneType.Highlighted = false;
			this.lbZoneType.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbZoneType.HotTracked = false;
			this.lbZoneType.Location = new System.Drawing.Point(11, 250);
			this.lbZoneType.Margin = new System.Windows.Forms.Padding(4);
			this.lbZoneType.Name = "lbZoneType";
			this.lbZoneType.Size = new System.Drawing.Size(67, 18);
			this.lbZoneType.TabIndex = 13;
			this.lbZoneType.Tag = "LB_ZONE_TYPE";
			this.lbZoneType.Text = "Zone Type";
			this.lbZoneType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbPattern
			// 
			this.lbPattern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbPattern.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbPattern.ForeColor = System.Drawing.Color.White;
			this.lbPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbPattern.Highlighted = false;
			this.lbPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbPattern.HotTracked = false;
			this.lbPattern.Location = new System.Drawing.Point(79, 250);
			this.lbPattern.Margin = new System.Windows.Forms.Padding(4);
			this.lbPattern.Name = "lbPattern";
			this.lbPattern.Size = new System.Drawing.Size(68, 18);
			this.lbPattern.TabIndex = 14;
			this.lbPattern.Tag = "LB_ZONE_PATTERN";
			this.lbPattern.Text = "Pattern";
			this.lbPattern.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutNotify2
			// 
			this.lbOutNotify2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutNotify2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutNotify2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutNotify2.ForeColor = System.Drawing.Color.White;
			this.lbOutNotify2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutNotify2.Highlighted = false;
			this.lbOutNotify2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutNotify2.HotTracked = false;
			this.lbOutNotify2.Location = new System.Drawing.Point(554, 250);
			this.lbOutNotify2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutNotify2.Name = "lbOutNotify2";
			this.lbOutNotify2.Size = new System.Drawing.Size(49, 18);
			this.lbOutNotify2.TabIndex = 19;
			this.lbOutNotify2.Tag = "LB_NOTIFY";
			this.lbOutNotify2.Text = "Notify";
			this.lbOutNotify2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutMinPresence2
			// 
			this.lbOutMinPresence2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutMinPresence2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutMinPresence2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutMinPresence2.ForeColor = System.Drawing.Color.White;
			this.lbOutMinPresence2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutMinPresence2.Highlighted = false;
			this.lbOutMinPresence2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutMinPresence2.HotTracked = false;
			this.lbOutMinPresence2.Location = new System.Drawing.Point(602, 250);
			this.lbOutMinPresence2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutMinPresence2.Name = "lbOutMinPresence2";
			this.lbOutMinPresence2.Size = new System.Drawing.Size(100, 18);
			this.lbOutMinPresence2.TabIndex = 20;
			this.lbOutMinPresence2.Tag = "LB_MIN_PRESENCE";
			this.lbOutMinPresence2.Text = "Min Presence";
			this.lbOutMinPresence2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutFtp2
			// 
			this.lbOutFtp2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutFtp2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutFtp2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutFtp2.ForeColor = System.Drawing.Color.White;
			this.lbOutFtp2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutFtp2.Highlighted = false;
			this.lbOutFtp2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutFtp2.HotTracked = false;
			this.lbOutFtp2.Location = new System.Drawing.Point(505, 250);
			this.lbOutFtp2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutFtp2.Name = "lbOutFtp2";
			this.lbOutFtp2.Size = new System.Drawing.Size(49, 18);
			this.lbOutFtp2.TabIndex = 18;
			this.lbOutFtp2.Tag = "LB_FTP";
			this.lbOutFtp2.Text = "FTP";
			this.lbOutFtp2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutEmail2
			// 
			this.lbOutEmail2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutEmail2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutEmail2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutEmail2.ForeColor = System.Drawing.Color.White;
			this.lbOutEmail2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutEmail2.Highlighted = false;
			this.lbOutEmail2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutEmail2.HotTracked = false;
			this.lbOutEmail2.Location = new System.Drawing.Point(456, 250);
			this.lbOutEmail2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutEmail2.Name = "lbOutEmail2";
			this.lbOutEmail2.Size = new System.Drawing.Size(49, 18);
			this.lbOutEmail2.TabIndex = 17;
			this.lbOutEmail2.Tag = "LB_EMAIL";
			this.lbOutEmail2.Text = "Email";
			this.lbOutEmail2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutRec2
			// 
			this.lbOutRec2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutRec2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutRec2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutRec2.ForeColor = System.Drawing.Color.White;
			this.lbOutRec2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutRec2.Highlighted = false;
			this.lbOutRec2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutRec2.HotTracked = false;
			this.lbOutRec2.Location = new System.Drawing.Point(400, 250);
			this.lbOutRec2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutRec2.Name = "lbOutRec2";
			this.lbOutRec2.Size = new System.Drawing.Size(60, 18);
			this.lbOutRec2.TabIndex = 16;
			this.lbOutRec2.Tag = "LB_RECORD";
			this.lbOutRec2.Text = "Record";
			this.lbOutRec2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutRelay2
			// 
			this.lbOutRelay2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutRelay2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutRelay2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutRelay2.ForeColor = System.Drawing.Color.White;
			this.lbOutRelay2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutRelay2.Highlighted = false;
			this.lbOutRelay2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutRelay2.HotTracked = false;
			this.lbOutRelay2.Location = new System.Drawing.Point(302, 250);
			this.lbOutRelay2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutRelay2.Name = "lbOutRelay2";
			this.lbOutRelay2.Size = new System.Drawing.Size(100, 18);
			this.lbOutRelay2.TabIndex = 15;
			this.lbOutRelay2.Tag = "LB_RELAY";
			this.lbOutRelay2.Text = "Relay";
			this.lbOutRelay2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutObjectType2
			// 
			this.lbOutObjectType2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutObjectType2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutObjectType2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutObjectType2.ForeColor = System.Drawing.Color.White;
			this.lbOutObjectType2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutObjectType2.Highlighted = false;
			this.lbOutObjectType2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutObjectType2.HotTracked = false;
			this.lbOutObjectType2.Location = new System.Drawing.Point(198, 250);
			this.lbOutObjectType2.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutObjectType2.Name = "lbOutObjectType2";
			this.lbOutObjectType2.Size = new System.Drawing.Size(100, 18);
			this.lbOutObjectType2.TabIndex = 14;
			this.lbOutObjectType2.Tag = "LB_OBJECT_TYPE";
			this.lbOutObjectType2.Text = "Object Type";
			this.lbOutObjectType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupOutputVariable
			// 
			this.groupOutputVariable.CheckBoxMode = false;
			this.groupOutputVariable.Checked = false;
			this.groupOutputVariable.Controls.Add(this.gridOut2);
			this.groupOutputVariable.ForeColor = System.Drawing.Color.White;
			this.groupOutputVariable.Location = new System.Drawing.Point(17, 262);
			this.groupOutputVariable.Name = "groupOutputVariable";
			this.groupOutputVariable.RadioButtonMode = false;
			this.groupOutputVariable.Size = new System.Drawing.Size(722, 112);
			this.groupOutputVariable.TabIndex = 12;
			this.groupOutputVariable.TabStop = false;
			this.groupOutputVariable.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			// 
			// gridOut2
			// 
			this.gridOut2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridOut2.Location = new System.Drawing.Point(5, 13);
			this.gridOut2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridOut2.Name = "gridOut2";
			this.gridOut2.Size = new System.Drawing.Size(712, 94);
			this.gridOut2.TabIndex = 1;
			this.gridOut2.LineSelected += new GarneNix.SimpleEventHandler(this.gridOut2_LineSelected);
			// 
			// lbOutNotify
			// 
			this.lbOutNotify.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutNotify.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutNotify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutNotify.ForeColor = System.Drawing.Color.White;
			this.lbOutNotify.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutNotify.Highlighted = false;
			this.lbOutNotify.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutNotify.HotTracked = false;
			this.lbOutNotify.Location = new System.Drawing.Point(554, 38);
			this.lbOutNotify.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutNotify.Name = "lbOutNotify";
			this.lbOutNotify.Size = new System.Drawing.Size(49, 18);
			this.lbOutNotify.TabIndex = 9;
			this.lbOutNotify.Tag = "LB_NOTIFY";
			this.lbOutNotify.Text = "Notify";
			this.lbOutNotify.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutMinPresence
			// 
			this.lbOutMinPresence.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutMinPresence.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutMinPresence.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutMinPresence.ForeColor = System.Drawing.Color.White;
			this.lbOutMinPresence.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutMinPresence.Highlighted = false;
			this.lbOutMinPresence.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutMinPresence.HotTracked = false;
			this.lbOutMinPresence.Location = new System.Drawing.Point(602, 38);
			this.lbOutMinPresence.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutMinPresence.Name = "lbOutMinPresence";
			this.lbOutMinPresence.Size = new System.Drawing.Size(100, 18);
			this.lbOutMinPresence.TabIndex = 10;
			this.lbOutMinPresence.Tag = "LB_MIN_PRESENCE";
			this.lbOutMinPresence.Text = "Min Presence";
			this.lbOutMinPresence.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutFtp
			// 
			this.lbOutFtp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutFtp.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutFtp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutFtp.ForeColor = System.Drawing.Color.White;
			this.lbOutFtp.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutFtp.Highlighted = false;
			this.lbOutFtp.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutFtp.HotTracked = false;
			this.lbOutFtp.Location = new System.Drawing.Point(505, 38);
			this.lbOutFtp.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutFtp.Name = "lbOutFtp";
			this.lbOutFtp.Size = new System.Drawing.Size(49, 18);
			this.lbOutFtp.TabIndex = 8;
			this.lbOutFtp.Tag = "LB_FTP";
			this.lbOutFtp.Text = "FTP";
			this.lbOutFtp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutEmail
			// 
			this.lbOutEmail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutEmail.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutEmail.ForeColor = System.Drawing.Color.White;
			this.lbOutEmail.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutEmail.Highlighted = false;
			this.lbOutEmail.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutEmail.HotTracked = false;
			this.lbOutEmail.Location = new System.Drawing.Point(456, 38);
			this.lbOutEmail.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutEmail.Name = "lbOutEmail";
			this.lbOutEmail.Size = new System.Drawing.Size(49, 18);
			this.lbOutEmail.TabIndex = 7;
			this.lbOutEmail.Tag = "LB_EMAIL";
			this.lbOutEmail.Text = "Email";
			this.lbOutEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutRec
			// 
			this.lbOutRec.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutRec.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutRec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutRec.ForeColor = System.Drawing.Color.White;
			this.lbOutRec.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutRec.Highlighted = false;
			this.lbOutRec.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutRec.HotTracked = false;
			this.lbOutRec.Location = new System.Drawing.Point(400, 38);
			this.lbOutRec.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutRec.Name = "lbOutRec";
			this.lbOutRec.Size = new System.Drawing.Size(60, 18);
			this.lbOutRec.TabIndex = 6;
			this.lbOutRec.Tag = "LB_RECORD";
			this.lbOutRec.Text = "Record";
			this.lbOutRec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutRelay
			// 
			this.lbOutRelay.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutRelay.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutRelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutRelay.ForeColor = System.Drawing.Color.White;
			this.lbOutRelay.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutRelay.Highlighted = false;
			this.lbOutRelay.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutRelay.HotTracked = false;
			this.lbOutRelay.Location = new System.Drawing.Point(302, 38);
			this.lbOutRelay.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutRelay.Name = "lbOutRelay";
			this.lbOutRelay.Size = new System.Drawing.Size(100, 18);
			this.lbOutRelay.TabIndex = 5;
			this.lbOutRelay.Tag = "LB_RELAY";
			this.lbOutRelay.Text = "Relay";
			this.lbOutRelay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutObjectType
			// 
			this.lbOutObjectType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutObjectType.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutObjectType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutObjectType.ForeColor = System.Drawing.Color.White;
			this.lbOutObjectType.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutObjectType.Highlighted = false;
			this.lbOutObjectType.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutObjectType.HotTracked = false;
			this.lbOutObjectType.Location = new System.Drawing.Point(198, 38);
			this.lbOutObjectType.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutObjectType.Name = "lbOutObjectType";
			this.lbOutObjectType.Size = new System.Drawing.Size(100, 18);
			this.lbOutObjectType.TabIndex = 4;
			this.lbOutObjectType.Tag = "LB_OBJECT_TYPE";
			this.lbOutObjectType.Text = "Object Type";
			this.lbOutObjectType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbOutEventType
			// 
			this.lbOutEventType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbOutEventType.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbOutEventType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOutEventType.ForeColor = System.Drawing.Color.White;
			this.lbOutEventType.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbOutEventType.Highlighted = false;
			this.lbOutEventType.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbOutEventType.HotTracked = false;
			this.lbOutEventType.Location = new System.Drawing.Point(19, 38);
			this.lbOutEventType.Margin = new System.Windows.Forms.Padding(4);
			this.lbOutEventType.Name = "lbOutEventType";
			this.lbOutEventType.Size = new System.Drawing.Size(175, 18);
			this.lbOutEventType.TabIndex = 3;
			this.lbOutEventType.Tag = "LB_EVENT_TYPE";
			this.lbOutEventType.Text = "Event Type";
			this.lbOutEventType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gridOut
			// 
			this.gridOut.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.gridOut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridOut.Location = new System.Drawing.Point(22, 59);
			this.gridOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridOut.Name = "gridOut";
			this.gridOut.Size = new System.Drawing.Size(698, 185);
			this.gridOut.TabIndex = 0;
			// 
			// groupAlarmInput
			// 
			this.groupAlarmInput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.groupAlarmInput.CheckBoxMode = false;
			this.groupAlarmInput.Checked = false;
			this.groupAlarmInput.Controls.Add(this.lbNoInputDevice);
			this.groupAlarmInput.Controls.Add(this.lbInParameter);
			this.groupAlarmInput.Controls.Add(this.lbInAction);
			this.groupAlarmInput.Controls.Add(this.lbInEmail);
			this.groupAlarmInput.Controls.Add(this.lbInRec);
			this.groupAlarmInput.Controls.Add(this.gridIn);
			this.groupAlarmInput.ForeColor = System.Drawing.Color.White;
			this.groupAlarmInput.Location = new System.Drawing.Point(813, 185);
			this.groupAlarmInput.Name = "groupAlarmInput";
			this.groupAlarmInput.RadioButtonMode = false;
			this.groupAlarmInput.Size = new System.Drawing.Size(505, 387);
			this.groupAlarmInput.TabIndex = 5;
			this.groupAlarmInput.TabStop = false;
			this.groupAlarmInput.Tag = "LB_ALARM_INPUTS";
			this.groupAlarmInput.Text = "Alarm Inputs";
			this.groupAlarmInput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupAlarmInput.Visible = false;
			// 
			// lbNoInputDevice
			// 
			this.lbNoInputDevice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbNoInputDevice.ForeColor = System.Drawing.Color.White;
			this.lbNoInputDevice.Location = new System.Drawing.Point(22, 186);
			this.lbNoInputDevice.Name = "lbNoInputDevice";
			this.lbNoInputDevice.Size = new System.Drawing.Size(452, 59);
			this.lbNoInputDevice.TabIndex = 12;
			this.lbNoInputDevice.Tag = "MSG_NO_INPUT_DEVICE";
			this.lbNoInputDevice.Text = "There is no alarm input device configured in the system.";
			this.lbNoInputDevice.Visible = false;
			// 
			// lbInParameter
			// 
			this.lbInParameter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbInParameter.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbInParameter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbInParameter.ForeColor = System.Drawing.Color.White;
			this.lbInParameter.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbInParameter.Highlighted = false;
			this.lbInParameter.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbInParameter.HotTracked = false;
			this.lbInParameter.Location = new System.Drawing.Point(334, 38);
			this.lbInParameter.Margin = new System.Windows.Forms.Padding(4);
			this.lbInParameter.Name = "lbInParameter";
			this.lbInParameter.Size = new System.Drawing.Size(113, 18);
			this.lbInParameter.TabIndex = 11;
			this.lbInParameter.Tag = "LB_PARAMETER";
			this.lbInParameter.Text = "Parameter";
			this.lbInParameter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbInAction
			// 
			this.lbInAction.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbInAction.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbInAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbInAction.ForeColor = System.Drawing.Color.White;
			this.lbInAction.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbInAction.Highlighted = false;
			this.lbInAction.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbInAction.HotTracked = false;
			this.lbInAction.Location = new System.Drawing.Point(198, 38);
			this.lbInAction.Margin = new System.Windows.Forms.Padding(4);
			this.lbInAction.Name = "lbInAction";
			this.lbInAction.Size = new System.Drawing.Size(113, 18);
			this.lbInAction.TabIndex = 10;
			this.lbInAction.Tag = "LB_ACTION";
			this.lbInAction.Text = "Action";
			this.lbInAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbInEmail
			// 
			this.lbInEmail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbInEmail.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbInEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbInEmail.ForeColor = System.Drawing.Color.White;
			this.lbInEmail.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbInEmail.Highlighted = false;
			this.lbInEmail.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbInEmail.HotTracked = false;
			this.lbInEmail.Location = new System.Drawing.Point(142, 38);
			this.lbInEmail.Margin = new System.Windows.Forms.Padding(4);
			this.lbInEmail.Name = "lbInEmail";
			this.lbInEmail.Size = new System.Drawing.Size(49, 18);
			this.lbInEmail.TabIndex = 9;
			this.lbInEmail.Tag = "LB_EMAIL";
			this.lbInEmail.Text = "Email";
			this.lbInEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbInRec
			// 
			this.lbInRec.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbInRec.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbInRec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbInRec.ForeColor = System.Drawing.Color.White;
			this.lbInRec.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbInRec.Highlighted = false;
			this.lbInRec.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbInRec.HotTracked = false;
			this.lbInRec.Location = new System.Drawing.Point(87, 38);
			this.lbInRec.Margin = new System.Windows.Forms.Padding(4);
			this.lbInRec.Name = "lbInRec";
			this.lbInRec.Size = new System.Drawing.Size(60, 18);
			this.lbInRec.TabIndex = 8;
			this.lbInRec.Tag = "LB_RECORD";
			this.lbInRec.Text = "Record";
			this.lbInRec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gridIn
			// 
			this.gridIn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridIn.Location = new System.Drawing.Point(22, 59);
			this.gridIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridIn.Name = "gridIn";
			this.gridIn.Size = new System.Drawing.Size(463, 310);
			this.gridIn.TabIndex = 0;
			this.gridIn.Visible = false;
			// 
			// BtnAccept
			// 
			this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnAccept.CustomInt1 = 0;
			this.BtnAccept.CustomInt2 = 0;
			this.BtnAccept.CustomInt3 = 0;
			this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnAccept.Location = new System.Drawing.Point(675, 578);
			this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAccept.Name = "BtnAccept";
			this.BtnAccept.Size = new System.Drawing.Size(90, 38);
			this.BtnAccept.TabIndex = 6;
			this.BtnAccept.Tag = "BTN_ACCEPT";
			this.BtnAccept.Text = "Accept";
			this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnAccept.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnAccept_ButtonClick);
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnCancel.CustomInt1 = 0;
			this.BtnCancel.CustomInt2 = 0;
			this.BtnCancel.CustomInt3 = 0;
			this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnCancel.Location = new System.Drawing.Point(770, 578);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 7;
			this.BtnCancel.Tag = "BTN_CANCEL";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// BtnInput
			// 
			this.BtnInput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.BtnInput.CustomInt1 = 0;
			this.BtnInput.CustomInt2 = 0;
			this.BtnInput.CustomInt3 = 0;
			this.BtnInput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnInput.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnInput.Location = new System.Drawing.Point(15, 142);
			this.BtnInput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnInput.Name = "BtnInput";
			this.BtnInput.Pushed = true;
			this.BtnInput.PushMode = true;
			this.BtnInput.Size = new System.Drawing.Size(90, 38);
			this.BtnInput.TabIndex = 2;
			this.BtnInput.Tag = "BTN_INPUT";
			this.BtnInput.Text = "Input";
			this.BtnInput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnInput.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnInput_ButtonClick);
			// 
			// BtnOutput
			// 
			this.BtnOutput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnOutput.CustomInt1 = 0;
			this.BtnOutput.CustomInt2 = 0;
			this.BtnOutput.CustomInt3 = 0;
			this.BtnOutput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnOutput.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnOutput.Location = new System.Drawing.Point(110, 142);
			this.BtnOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnOutput.Name = "BtnOutput";
			this.BtnOutput.PushMode = true;
			this.BtnOutput.Size = new System.Drawing.Size(90, 38);
			this.BtnOutput.TabIndex = 3;
			this.BtnOutput.Tag = "BTN_OUTPUT";
			this.BtnOutput.Text = "Output";
			this.BtnOutput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnOutput.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnOutput_ButtonClick);
			// 
			// BtnPattern
			// 
			this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnPattern.CustomInt1 = 0;
			this.BtnPattern.CustomInt2 = 0;
			this.BtnPattern.CustomInt3 = 0;
			this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnPattern.Location = new System.Drawing.Point(276, 99);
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
			this.comboPattern.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.comboPattern.CheckBoxMode = false;
			this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.ForeColor = System.Drawing.Color.White;
			this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.comboPattern.Highlighted = false;
			this.comboPattern.ImageList = null;
			this.comboPattern.Location = new System.Drawing.Point(15, 105);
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
			// configCameraSelector1
			// 
			this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.configCameraSelector1.CameraCount = 16;
			this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
			this.configCameraSelector1.Name = "configCameraSelector1";
			this.configCameraSelector1.Size = new System.Drawing.Size(860, 106);
			this.configCameraSelector1.SystemButtonVisible = false;
			this.configCameraSelector1.SystemLabel = "System";
			this.configCameraSelector1.TabIndex = 8;
			this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
			this.configCameraSelector1.Text = "Alarm";
			this.configCameraSelector1.TitleVisible = true;
			this.configCameraSelector1.VideoVisible = true;
			this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
			// 
			// AlarmDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.groupAlarmInput);
			this.Controls.Add(this.BtnAccept);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnInput);
			this.Controls.Add(this.BtnOutput);
			this.Controls.Add(this.BtnPattern);
			this.Controls.Add(this.comboPattern);
			this.Controls.Add(this.configCameraSelector1);
			this.Controls.Add(this.groupAlarmOutput);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "AlarmDlg";
			this.Size = new System.Drawing.Size(1333, 622);
			this.Load += new System.EventHandler(this.AlarmDlg_Load);
			this.groupAlarmOutput.ResumeLayout(false);
			this.groupAlarmOutput.PerformLayout();
			this.groupOutputVariable.ResumeLayout(false);
			this.groupOutputVariable.PerformLayout();
			this.groupAlarmInput.ResumeLayout(false);
			this.groupAlarmInput.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		// Private vars
		private bool	m_bGridVariableEnabled	= true;
		/// <summary>
		/// Caption loader used by LoadOemSkin; it keeps the path set by SetNewPathAndFileName
		/// between calls.
		/// </summary>
		CIniFileTools	m_oIniFile				= new CIniFileTools();

		public AlarmDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The labels were created with the components container, so disposing it also disposes
		/// them.
		/// </summary>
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

		#region Handlers
		#region AlarmDlg_Load
		/// <summary>
		/// The input group is given the output group's position and size so the two overlap exactly
		/// and only visibility switches between them. The no-device message is lifted to the header
		/// row. EnableControls then shows the input group first, because BtnInput starts Pushed.
		/// </summary>
		private void AlarmDlg_Load(object sender, System.EventArgs e)
		{
			groupAlarmInput.Location = groupAlarmOutput.Location;
			groupAlarmInput.Size = groupAlarmOutput.Size;
			lbNoInputDevice.Top = lbInRec.Top;
			EnableControls();
		}
		#endregion

		#region BtnAccept_ButtonClick
		private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
		{
			System.EventArgs args = new System.EventArgs();
			OnButtonAccept(args);
		}
		#endregion

		#region BtnCancel_ButtonClick
		private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
		{
			System.EventArgs args = new System.EventArgs();
			OnButtonCancel(args);
		}
		#endregion

		public int GetHeaderVideoWnd()
		{
			return configCameraSelector1.GetVideoWnd().ToInt32();
		}

		#region configCameraSelector1_ButtonCamera
		private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
		{
			OnButtonCamera(e);
		}
		#endregion

		private void EnableControls()
		{
			int line = gridOut2.GetSelectedLine();
			if(line < 0)
			{
				int c = gridOut2.GetLineCount();
				if(c > 0)
				{
					gridOut2.SelectLine(0);
				}
			}
			line = gridOut2.GetSelectedLine();
			gridOut2.Enabled			= m_bGridVariableEnabled;
			BtnAdd.Enabled				= m_bGridVariableEnabled;
			BtnDelete.Enabled			= (line >= 0) && m_bGridVariableEnabled;
			lbZoneType.Enabled			= m_bGridVariableEnabled;
			lbPattern.Enabled			= m_bGridVariableEnabled;
			lbZone.Enabled				= m_bGridVariableEnabled;
			lbOutObjectType2.Enabled	= m_bGridVariableEnabled;
			lbOutRelay2.Enabled			= m_bGridVariableEnabled;
			lbOutRec2.Enabled			= m_bGridVariableEnabled;
			lbOutEmail2.Enabled			= m_bGridVariableEnabled;
			lbOutFtp2.Enabled			= m_bGridVariableEnabled;
			lbOutNotify2.Enabled		= m_bGridVariableEnabled;
			lbOutMinPresence2.Enabled	= m_bGridVariableEnabled;
	
			// Each group follows its button, so a group is hidden whenever its button is not
			// pushed.
			groupAlarmInput.Visible		= BtnInput.Pushed;
			groupAlarmOutput.Visible	= BtnOutput.Pushed;
		}

		#endregion

		/// <summary>
		/// Must be paired with EndFillGUI. It hides all three grids during bulk loading and puts
		/// only gridIn into batch mode.
		/// </summary>
		public void BeginFillGUI()
		{
			gridIn.Visible = false;
			gridOut.Visible = false;
			gridOut2.Visible = false;
			gridIn.BatchModeBegin();
		}

		/// <summary>
		/// Makes all three grids visible again, including gridIn. SetAvailableAlarmInputCount
		/// should therefore come after this call if the input grid must stay hidden when there are
		/// no devices.
		/// </summary>
		public void EndFillGUI()
		{
			gridIn.BatchModeEnd();
			gridIn.Visible = true;
			gridOut.Visible = true;
			gridOut2.Visible = true;
		}

		/// <summary>
		/// Passes straight through to the header selector; the designer starts it at 16.
		/// </summary>
		public int CameraCount
		{
			set
			{
				configCameraSelector1.CameraCount = value;
			}
			get
			{
				return configCameraSelector1.CameraCount;
			}
		}

		/*****************************************************************/
		/*							Header								 */
		/*****************************************************************/
		#region SelectCamera
		public void SelectCamera(int nIndex)
		{
			configCameraSelector1.SelectCamera(nIndex);
		}
		#endregion

		#region GetSelectedCamera
		public int GetSelectedCamera()
		{
			return configCameraSelector1.GetSelectedCamera();
		}
		#endregion

		#region LockCamera
		public void LockCamera(int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex, bLocked);
		}
		#endregion

		#region SetCameraType
		public void SetCameraType(int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}
		#endregion

		#region LoadOemSkin
		/// <summary>
		/// Grid skins and captions are loaded only when the ini path could be set. The captions are
		/// looked up by each control's Tag string, such as BTN_ACCEPT or LB_ALARM_OUTPUTS.
		/// </summary>
		public void LoadOemSkin(String oPath)
		{
			/* load the ini file according to the language directory */
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);

				gridIn.LoadOemSkin(oPath);

				gridOut.LoadOemSkin(oPath);
				gridOut2.LoadOemSkin(oPath);
			}
		}
		#endregion

		/// <summary>
		/// The long icon value is narrowed to int before it is handed to MsgBox.
		/// </summary>
		public bool ShowMessageBox(String Title, String Description, long Icon)
		{
			return MsgBox.ShowModal(Title, Description, (int)Icon, this);
		}

		/*****************************************************************/
		/*							Pattern								 */
		/*****************************************************************/
		#region BtnPattern_ButtonClick
		private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
		{
			System.EventArgs args = new System.EventArgs();
			OnButtonPattern(args);
		}
		#endregion

		#region comboPattern_SelectedIndexChanged
		private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}
		#endregion

		/*****************************************************************/
		/*							Alarm Input							 */
		/*****************************************************************/
		public void SetAvailableAlarmInputCount(int nInputCount)
		{
			// A count of zero or a negative count hides the headers and the grid and shows the
			// message; a positive count does the reverse.
			gridIn.SetAvailableAlarmInputCount(nInputCount);
			bool bAvailable = (nInputCount > 0);

			lbNoInputDevice.Visible	= !bAvailable;
			lbInRec.Visible			= bAvailable;
			lbInEmail.Visible		= bAvailable;
			lbInAction.Visible		= bAvailable;
			lbInParameter.Visible	= bAvailable;
			gridIn.Visible			= bAvailable;
		}

		/// <summary>
		/// Both output grids get the same count, so the fixed and variable views offer the same
		/// outputs.
		/// </summary>
		public void SetAvailableAlarmOutputCount(int nOutputCount)
		{
			gridOut.SetAvailableAlarmOutputCount(nOutputCount);
			gridOut2.SetAvailableAlarmOutputCount(nOutputCount);
		}

		public void ClearPatternList()
		{
			comboPattern.Clear();
		}
		public void AddPattern(String sName)
		{
			comboPattern.AddString(sName);
		}
		public void SetPattern(int nIndex)
		{
			comboPattern.SelectedIndex = nIndex;
		}
		/// <summary>
		/// The designer starts the combo at -1, the value read back when nothing has been chosen.
		/// </summary>
		public int GetPattern()
		{
			return (int)comboPattern.SelectedIndex;
		}

		/*****************************************************************/
		/*							Alarm Output						 */
		/*****************************************************************/
		#region SetAlarmOuput
		public void SetAlarmOutputFixed(int nIndex, ulong nRelays, uint nActions, int nMinPresence)
		{
			gridOut.SetAlarmOutput(nIndex, nRelays, nActions, nMinPresence);
		}
		#endregion

		#region GetAlarmOutput
		/// <summary>
		/// Values come back through the ref parameters; the index refers to a row of the fixed
		/// grid.
		/// </summary>
		public void GetAlarmOutputFixed(int nIndex, ref ulong nRelays, ref uint nActions, ref int nMinPresence)
		{
			gridOut.GetAlarmOutput(nIndex, ref nRelays, ref nActions, ref nMinPresence);
		}
		#endregion

		#region ClearAllAlarmOutputVariable
		public void ClearAllAlarmOutputVariable()
		{
			gridOut2.ClearAll();
		}
		#endregion

		#region GetAlarmOutputVariableCount
		/// <summary>
		/// Lines are addressed from 0 to this count minus one in GetAlarmOutputVariable.
		/// </summary>
		public int GetAlarmOutputVariableCount()
		{
			return gridOut2.GetLineCount();
		}
		#endregion

		#region AddZonePattern
		public void AddZonePattern(int nZoneType, String sName)
		{
			gridOut2.AddZonePattern(nZoneType, sName);
		}
		#endregion

		#region AddZone
		public void AddZone(int nZoneType, int nPatternNo, String sName)
		{
			gridOut2.AddZone(nZoneType, nPatternNo, sName);
		}
		#endregion

		#region GetAlarmOutputVariable
		public void GetAlarmOutputVariable(int nIndex, ref int nZoneType, ref int nZonePatternNo, ref int nZoneNo, ref int nObjectType, ref ulong nRelays, ref uint nActions, ref int nMinPresence)
		{
			gridOut2.GetLine(nIndex, ref nZoneType, ref nZonePatternNo, ref nZoneNo, ref nObjectType, ref nRelays, ref nActions, ref nMinPresence);
		}
		#endregion

		/// <summary>
		/// Applied to both output grids so that a pin's availability matches in both views.
		/// </summary>
		public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
		{
			gridOut.EnableAlarmOutputPin(nOutputNo, bEnable);
			gridOut2.EnableAlarmOutputPin(nOutputNo, bEnable);
		}

		public void EnableRowOutputFixed(int nRow, bool bEnable)
		{
			gridOut.EnableRow(nRow, bEnable);
		}

		public void EnableColOutputFixed(int nCol, bool bEnable)
		{
			gridOut.EnableCol(nCol, bEnable);
		}

		public void EnableColOutputVariable(int nCol, bool bEnable)
		{
			gridOut2.EnableCol(nCol, bEnable);
		}

		public void EnableRowInput(int nRow, bool bEnable)
		{
			gridIn.EnableRow(nRow, bEnable);
		}
		
		public void EnableColInput(int nCol, bool bEnable)
		{
			gridIn.EnableCol(nCol, bEnable);
		}

		#region EnableAlarmOutputVariable
		/// <summary>
		/// Stores the flag first, because EnableControls reads it to enable or disable the grid,
		/// Add, Delete and the header labels.
		/// </summary>
		public void EnableAlarmOutputVariable(bool bEnable)
		{
			m_bGridVariableEnabled = bEnable;
			EnableControls();
		}
		#endregion

		/*****************************************************************/
		/*							Alarm Input							 */
		/*****************************************************************/
		#region SetAlarmInput
		public void SetAlarmInput(int nInputNo, bool bRecord, bool bEmail, int nAction, int nParameter)
		{
			gridIn.SetAlarmInput(nInputNo, bRecord, bEmail, nAction, nParameter);
		}
		#endregion

		#region GetAlarmInput
		public bool GetAlarmInput(int nInputNo, ref bool bRecord, ref bool bEmail, ref int nAction, ref int nParameter)
		{
			return gridIn.GetAlarmInput(nInputNo, ref bRecord, ref bEmail, ref nAction, ref nParameter);
		}
		#endregion


		#region BtnAdd_ButtonClick
		/// <summary>
		/// The line count taken before the insert equals the new line's index. With three lines, a
		/// line with all-zero values is added at index 3 and selected.
		/// </summary>
		private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
		{
			int line = gridOut2.GetLineCount();
			gridOut2.AddLine(0, 0, 0, 0, 0, 0, 0);
			gridOut2.SelectLine(line);
			EnableControls();
		}
		#endregion

		#region BtnDelete_ButtonClick
		private void BtnDelete_ButtonClick(object sender, ButtonEventArgs e)
		{
			int sel = gridOut2.GetSelectedLine();
			if(sel >= 0)
			{
				gridOut2.DeleteLine(sel);
			}
			EnableControls();
		}
		#endregion

		#region gridOut2_LineSelected
		private void gridOut2_LineSelected(object sender, SimpleEventArgs e)
		{
			EnableControls();
		}
		#endregion

		#region BtnInput_ButtonClick
		/// <summary>
		/// Clearing the other button makes the pair act as one choice, and EnableControls then
		/// shows the group that matches each Pushed state.
		/// </summary>
		private void BtnInput_ButtonClick(object sender, ButtonEventArgs e)
		{
			BtnOutput.Pushed = false;
			EnableControls();
		}
		#endregion

		#region BtnOutput_ButtonClick
		private void BtnOutput_ButtonClick(object sender, ButtonEventArgs e)
		{
			BtnInput.Pushed = false;
			EnableControls();
		}
		#endregion

		#region ClearPresetList
		public void ClearPresetList()
		{
			gridIn.ClearPresetList();
		}
		#endregion
		
		#region AddPreset
		public void AddPreset(String sName)
		{
			gridIn.AddPreset(sName);
		}
		#endregion

		/// <summary>
		/// Unlike BtnAdd, this neither selects the new line nor calls EnableControls, so Delete is
		/// not updated until the next selection change or button action.
		/// </summary>
		public void AddAlarmOutputVariable(int nZoneType, int nZonePatternNo, int nZoneNo, int nObjectType, ulong nRelays, uint nActions, int nMinPresence)
		{
			gridOut2.AddLine(nZoneType, nZonePatternNo, nZoneNo, nObjectType, nRelays, nActions, nMinPresence);
		}
		
		/// <summary>
		/// Only the input grid has a batch mode here; the output grids are not affected.
		/// </summary>
		public void BatchModeBegin()
		{
			gridIn.BatchModeBegin();
		}

		public void BatchModeEnd()
		{
			gridIn.BatchModeEnd();
		}
	}
}

/*
 * A user control that switches between steering a camera through an embedded PtzControl and an
 * editing panel of four combo boxes that pick a zone pattern for each zone type. The three mode
 * buttons change m_bEditingMode or ptzControl1.BullseyeMode, and EnableControls then rebuilds
 * every button, visibility and enabled state from the stored flags. Events from ptzControl1 and
 * from the combo boxes are raised again as this control's own events, so a host subscribes here
 * rather than to the child controls. Each combo keeps a fixed "#00" entry at index 0, so
 * SetPattern and GetPattern shift pattern indices by one; the Load handler clears all four lists,
 * so patterns should be added after the control has loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using GarneNix;
using SolreNor;

namespace DialogInterface
{
    public class ZonePanelAll : UserControl
    {
        /// <summary>
        /// Selectors accepted as nZoneType by ClearPatternList, AddPattern, SetPattern and
        /// GetPattern; the values are 0, 1, 2 and 4, and any other value matches no branch and
        /// changes nothing.
        /// </summary>
        private const int ZONE_TYPE_MASK = 0;
        private const int ZONE_TYPE_DETECTION = 1;
        private const int ZONE_TYPE_TRANSITION = 2;
        private const int ZONE_TYPE_MOTION = 4;

        /// <summary>
        /// Owns the VstLabelV02 instances built with it; Dispose releases them through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GalraRo.VstButtonV02 BtnEdit;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label lbAllZonesInstructions;
        private GalraRo.VstLabelV02 lbPatternMask;
        private GalraRo.VstButtonV02 BtnPtz;
        private GalraRo.VstButtonV02 BtnBullseye;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstComboBoxV02 comboMask;
        private GalraRo.VstComboBoxV02 comboDetection;
        private GalraRo.VstLabelV02 lbPatternDetection;
        private GalraRo.VstComboBoxV02 comboMotion;
        private GalraRo.VstLabelV02 lbPatternMotion;
        private GalraRo.VstComboBoxV02 comboTransition;
        private GalraRo.VstLabelV02 lbPatternTransition;

        /// <summary>
        /// When true the pattern panel is shown in place of ptzControl1 and only BtnEdit is pushed.
        /// </summary>
        private bool m_bEditingMode;
        /// <summary>
        /// Set once by the Load handler; EnablePtzControls and SetEditingMode skip EnableControls
        /// until then, because Load applies the stored flags itself.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// When false the three mode buttons and ptzControl1 are hidden and the pattern panel is
        /// always shown.
        /// </summary>
        private bool m_bPtzCam = true;
        /// <summary>
        /// One flag per zone type, each enabling both its combo box and its label.
        /// </summary>
        private bool m_bMaskEnabled = true;
        private bool m_bDetectionEnabled = true;
        private bool m_bTransitionEnabled = true;
        private bool m_bMotionEnabled = true;

        /// <summary>
        /// Text placed after "#00 - " in the first entry of each list; LoadOemSkin may replace it,
        /// but only lists cleared afterwards show the new text.
        /// </summary>
        private string m_sOemPatternNone = "None";
        /// <summary>
        /// Reads caption text for LoadOemSkin once a path has been set on it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Builds the child controls; their states stay at designer values until Load runs
        /// EnableControls.
        /// </summary>
        public ZonePanelAll()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the child controls, and hooks the Load handler last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelAll));
            this.BtnEdit = new GalraRo.VstButtonV02();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.comboMotion = new GalraRo.VstComboBoxV02();
            this.lbPatternMotion = new GalraRo.VstLabelV02(this.components);
            this.comboTransition = new GalraRo.VstComboBoxV02();
            this.lbPatternTransition = new GalraRo.VstLabelV02(this.components);
            this.comboDetection = new GalraRo.VstComboBoxV02();
            this.lbPatternDetection = new GalraRo.VstLabelV02(this.components);
            this.comboMask = new GalraRo.VstComboBoxV02();
            this.lbAllZonesInstructions = new System.Windows.Forms.Label();
            this.lbPatternMask = new GalraRo.VstLabelV02(this.components);
            this.BtnPtz = new GalraRo.VstButtonV02();
            this.BtnBullseye = new GalraRo.VstButtonV02();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnEdit.CustomInt1 = 0;
            this.BtnEdit.CustomInt2 = 0;
            this.BtnEdit.CustomInt3 = 0;
            this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.Icon")));
            this.BtnEdit.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.IconDisabled")));
            this.BtnEdit.Location = new System.Drawing.Point(130, 42);
            this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(44, 38);
            this.BtnEdit.TabIndex = 2;
            this.BtnEdit.Text = "Log";
            this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEdit.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnEdit_ButtonClick);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.comboMotion);
            this.panelEdit.Controls.Add(this.lbPatternMotion);
            this.panelEdit.Controls.Add(this.comboTransition);
            this.panelEdit.Controls.Add(this.lbPatternTransition);
            this.panelEdit.Controls.Add(this.comboDetection);
            this.panelEdit.Controls.Add(this.lbPatternDetection);
            this.panelEdit.Controls.Add(this.comboMask);
            this.panelEdit.Controls.Add(this.lbAllZonesInstructions);
            this.panelEdit.Controls.Add(this.lbPatternMask);
            this.panelEdit.Location = new System.Drawing.Point(0, 268);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(225, 343);
            this.panelEdit.TabIndex = 4;
            // 
            // comboMotion
            // 
            this.comboMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboMotion.CheckBoxMode = false;
            this.comboMotion.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMotion.ForeColor = System.Drawing.Color.White;
            this.comboMotion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboMotion.Highlighted = false;
            this.comboMotion.ImageList = null;
            this.comboMotion.Location = new System.Drawing.Point(12, 292);
            this.comboMotion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMotion.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMotion.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMotion.Name = "comboMotion";
            this.comboMotion.NoneString = "None";
            this.comboMotion.SelectedIndex = -1;
            this.comboMotion.Size = new System.Drawing.Size(179, 24);
            this.comboMotion.TabIndex = 3;
            this.comboMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMotion.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPatternMotion_SelectedIndexChanged);
            // 
            // lbPatternMotion
            // 
            this.lbPatternMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPatternMotion.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPatternMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPatternMotion.ForeColor = System.Drawing.Color.White;
            this.lbPatternMotion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPatternMotion.Highlighted = false;
            this.lbPatternMotion.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPatternMotion.HotTracked = false;
            this.lbPatternMotion.Location = new System.Drawing.Point(9, 271);
            this.lbPatternMotion.Margin = new System.Windows.Forms.Padding(4);
            this.lbPatternMotion.Name = "lbPatternMotion";
            this.lbPatternMotion.Size = new System.Drawing.Size(182, 22);
            this.lbPatternMotion.TabIndex = 76;
            this.lbPatternMotion.Tag = "LB_MOTION_PATTERN";
            this.lbPatternMotion.Text = "Motion Zone Pattern:";
            // 
            // comboTransition
            // 
            this.comboTransition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboTransition.CheckBoxMode = false;
            this.comboTransition.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTransition.ForeColor = System.Drawing.Color.White;
            this.comboTransition.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboTransition.Highlighted = false;
            this.comboTransition.ImageList = null;
            this.comboTransition.Location = new System.Drawing.Point(12, 228);
            this.comboTransition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTransition.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTransition.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTransition.Name = "comboTransition";
            this.comboTransition.NoneString = "None";
            this.comboTransition.SelectedIndex = -1;
            this.comboTransition.Size = new System.Drawing.Size(179, 24);
            this.comboTransition.TabIndex = 2;
            this.comboTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTransition.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPatternTransition_SelectedIndexChanged);
            // 
            // lbPatternTransition
            // 
            this.lbPatternTransition.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPatternTransition.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPatternTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPatternTransition.ForeColor = System.Drawing.Color.White;
            this.lbPatternTransition.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPatternTransition.Highlighted = false;
            this.lbPatternTransition.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPatternTransition.HotTracked = false;
            this.lbPatternTransition.Location = new System.Drawing.Point(9, 207);
            this.lbPatternTransition.Margin = new System.Windows.Forms.Padding(4);
            this.lbPatternTransition.Name = "lbPatternTransition";
            this.lbPatternTransition.Size = new System.Drawing.Size(182, 22);
            this.lbPatternTransition.TabIndex = 72;
            this.lbPatternTransition.Tag = "LB_TRANSITION_PATTERN";
            this.lbPatternTransition.Text = "Transition Zone Pattern:";
            // 
            // comboDetection
            // 
            this.comboDetection.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDetection.CheckBoxMode = false;
            this.comboDetection.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDetection.ForeColor = System.Drawing.Color.White;
            this.comboDetection.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDetection.Highlighted = false;
            this.comboDetection.ImageList = null;
            this.comboDetection.Location = new System.Drawing.Point(12, 164);
            this.comboDetection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDetection.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDetection.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDetection.Name = "comboDetection";
            this.comboDetection.NoneString = "None";
            this.comboDetection.SelectedIndex = -1;
            this.comboDetection.Size = new System.Drawing.Size(179, 24);
            this.comboDetection.TabIndex = 1;
            this.comboDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDetection.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPatternDetection_SelectedIndexChanged);
            // 
            // lbPatternDetection
            // 
            this.lbPatternDetection.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPatternDetection.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPatternDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPatternDetection.ForeColor = System.Drawing.Color.White;
            this.lbPatternDetection.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPatternDetection.Highlighted = false;
            this.lbPatternDetection.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPatternDetection.HotTracked = false;
            this.lbPatternDetection.Location = new System.Drawing.Point(9, 143);
            this.lbPatternDetection.Margin = new System.Windows.Forms.Padding(4);
            this.lbPatternDetection.Name = "lbPatternDetection";
            this.lbPatternDetection.Size = new System.Drawing.Size(182, 22);
            this.lbPatternDetection.TabIndex = 68;
            this.lbPatternDetection.Tag = "LB_DETECTION_PATTERN";
            this.lbPatternDetection.Text = "Detection Zone Pattern:";
            // 
            // comboMask
            // 
            this.comboMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboMask.CheckBoxMode = false;
            this.comboMask.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMask.ForeColor = System.Drawing.Color.White;
            this.comboMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboMask.Highlighted = false;
            this.comboMask.ImageList = null;
            this.comboMask.Location = new System.Drawing.Point(12, 100);
            this.comboMask.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMask.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMask.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMask.Name = "comboMask";
            this.comboMask.NoneString = "None";
            this.comboMask.SelectedIndex = -1;
            this.comboMask.Size = new System.Drawing.Size(179, 24);
            this.comboMask.TabIndex = 0;
            this.comboMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboMask.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPatternMask_SelectedIndexChanged);
            // 
            // lbAllZonesInstructions
            // 
            this.lbAllZonesInstructions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAllZonesInstructions.ForeColor = System.Drawing.Color.White;
            this.lbAllZonesInstructions.Location = new System.Drawing.Point(9, 18);
            this.lbAllZonesInstructions.Name = "lbAllZonesInstructions";
            this.lbAllZonesInstructions.Size = new System.Drawing.Size(202, 53);
            this.lbAllZonesInstructions.TabIndex = 66;
            this.lbAllZonesInstructions.Tag = "MSG_ALL_ZONES_DESC";
            this.lbAllZonesInstructions.Text = "Select below the zone patterns you wish to visualize.";
            // 
            // lbPatternMask
            // 
            this.lbPatternMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPatternMask.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPatternMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPatternMask.ForeColor = System.Drawing.Color.White;
            this.lbPatternMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPatternMask.Highlighted = false;
            this.lbPatternMask.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPatternMask.HotTracked = false;
            this.lbPatternMask.Location = new System.Drawing.Point(9, 79);
            this.lbPatternMask.Margin = new System.Windows.Forms.Padding(4);
            this.lbPatternMask.Name = "lbPatternMask";
            this.lbPatternMask.Size = new System.Drawing.Size(182, 22);
            this.lbPatternMask.TabIndex = 62;
            this.lbPatternMask.Tag = "LB_MASKING_PATTERN";
            this.lbPatternMask.Text = "Masking Zone Pattern:";
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPtz.CustomInt1 = 0;
            this.BtnPtz.CustomInt2 = 0;
            this.BtnPtz.CustomInt3 = 0;
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
            this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
            this.BtnPtz.Location = new System.Drawing.Point(84, 42);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 1;
            this.BtnPtz.Text = "Log";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnBullseye.CustomInt1 = 0;
            this.BtnBullseye.CustomInt2 = 0;
            this.BtnBullseye.CustomInt3 = 0;
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
            this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
            this.BtnBullseye.Location = new System.Drawing.Point(38, 42);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 0;
            this.BtnBullseye.Text = "Log";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(43, 91);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 192);
            this.ptzControl1.TabIndex = 3;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // ZonePanelAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.ptzControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelAll";
            this.Size = new System.Drawing.Size(343, 628);
            this.Load += new System.EventHandler(this.ZonePanelAll_Load);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        //---------------------
        // ZonePanelAll_Load
        //---------------------
        private void ZonePanelAll_Load(object sender, EventArgs e)
        {
            // Marks the control as loaded before EnableControls, so setters called from now on
            // refresh the view at once.
            m_bLoaded = true;
            // Moves the panel onto ptzControl1's spot (y 268 at design time becomes 91), since
            // only one of the two is ever visible.
            panelEdit.Top = ptzControl1.Top;

            //init pattern lists
            ClearPatternList(ZONE_TYPE_MASK);
            // Each call leaves one entry, "#00 - " plus m_sOemPatternNone, and drops any pattern
            // added before loading.
            ClearPatternList(ZONE_TYPE_DETECTION);
            ClearPatternList(ZONE_TYPE_TRANSITION);
            ClearPatternList(ZONE_TYPE_MOTION);

            // Applies flags a host may have set before the control loaded.
            EnableControls();
        }

        //-----------------
        // EnableControls
        //-----------------
        private void EnableControls()
        {
            // The three Pushed values behave like radio buttons: in editing mode only BtnEdit is
            // pushed, otherwise BtnBullseye or BtnPtz by BullseyeMode; for example editing false
            // and BullseyeMode true pushes BtnBullseye alone.
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode;
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode;
            BtnEdit.Pushed = m_bEditingMode;

            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;

            // With m_bPtzCam false, ptzControl1 is hidden and panelEdit shown whatever
            // m_bEditingMode holds, so exactly one of the two is visible.
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;
        
            // Disabling a zone type greys its combo and label but keeps its entries and selection.
            comboMask.Enabled = m_bMaskEnabled; 
            comboDetection.Enabled = m_bDetectionEnabled;
            comboTransition.Enabled = m_bTransitionEnabled;
            comboMotion.Enabled = m_bMotionEnabled;

            lbPatternMask.Enabled = m_bMaskEnabled;
            lbPatternDetection.Enabled = m_bDetectionEnabled;
            lbPatternTransition.Enabled = m_bTransitionEnabled;
            lbPatternMotion.Enabled = m_bMotionEnabled;

        }

        //------------------
        // EnableZoneTypes
        //------------------
        public void EnableZoneTypes(bool bMask, bool bDetection, bool bTransition, bool bMotion)
        {
            // Unlike the other setters this calls EnableControls even before the control has
            // loaded.
            m_bMaskEnabled = bMask;
            m_bDetectionEnabled = bDetection;
            m_bTransitionEnabled = bTransition;
            m_bMotionEnabled = bMotion;
            EnableControls();
        }

        //-----------------------
        // BtnBullseye_ButtonClick
        //-----------------------
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The mode is set before EnableControls so the pushed states match it, and
            // ButtonPositionning is raised only after the view has switched.
            ptzControl1.BullseyeMode = true;
            m_bEditingMode = false;
            EnableControls();
            System.EventArgs args = new System.EventArgs();
            OnButtonPositionning(args);
        }

        //-----------------------
        // BtnPtz_ButtonClick
        //-----------------------
        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Same order as the bullseye click, with BullseyeMode cleared so BtnPtz becomes the
            // pushed button.
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;
            EnableControls();
            System.EventArgs args = new System.EventArgs();
            OnButtonPositionning(args);
        }

        //-----------------------
        // BtnEdit_ButtonClick
        //-----------------------
        private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BullseyeMode is left as it was, so a later positioning click or SetBullseyeMode
            // decides which positioning button is pushed next.
            m_bEditingMode = true;
            EnableControls();
            System.EventArgs args = new System.EventArgs();
            OnButtonEdit(args);
        }

        //------------------------------------------------------
        // ButtonPositionning
        //-------------------------------
        public event System.EventHandler ButtonPositionning;

        //--------------------
        // OnButtonPositionning
        //--------------------
        protected virtual void OnButtonPositionning(System.EventArgs e)
        {
            // Raising an event with no subscribers is skipped; each On... method below uses the
            // same check.
            if (ButtonPositionning != null)
                ButtonPositionning(this, e);
        }

        //------------------------------------------------------
        // ButtonEdit
        //-------------------------------
        public event System.EventHandler ButtonEdit;

        //--------------------
        // OnButtonEdit
        //--------------------
        protected virtual void OnButtonEdit(System.EventArgs e)
        {
            if (ButtonEdit != null)
                ButtonEdit(this, e);
        }

        //------------------------------------------------------
        // PtzStart
        //-------------------------------
        public event SimpleEventHandler PtzStart;

        //--------------------
        // OnPtzStart
        //--------------------
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
                PtzStart(this, e);
        }

        //------------------------------------------------------
        // PtzStop
        //-------------------------------
        public event System.EventHandler PtzStop;

        //--------------------
        // OnPtzStop
        //--------------------
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (PtzStop != null)
                PtzStop(this, e);
        }

        //------------------------------------------------------
        // PtzAbsolutePositionning
        //-------------------------------
        public event SimpleEventHandler PtzAbsolutePositionning;

        //--------------------
        // OnPtzAbsolutePositionning
        //--------------------
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
                PtzAbsolutePositionning(this, e);
        }

        //------------------------------------------------------
        // ZoomSliderChanged
        //-------------------------------
        public event SimpleEventHandler ZoomSliderChanged;

        //--------------------
        // OnZoomSliderChanged
        //--------------------
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, e);
        }

        //------------------------------------------------------
        // LoadOemSkin
        //-------------------------------
        public void LoadOemSkin(string oPath)
        {
            // Captions are loaded only when the ini file is found at the new path; the Tag strings
            // on the child controls are the keys used to look up replacement text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Falls back to "None" when the key is absent; combo lists already built keep
                // their old first entry until ClearPatternList runs again.
                m_sOemPatternNone = m_oIniFile.Read("LABELS", "LB_PATTERN_NONE", "None");
            }

        }

        // PTZ control events

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The event args from ptzControl1 are passed on unchanged, with this control as
            // sender; the three handlers below do the same.
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        //-----------------------
        // SetZoomLevel
        //-----------------------
        public void SetZoomLevel(int nPos)
        {
            // Moves the zoom slider of ptzControl1; whether that raises ZoomSliderChanged depends
            // on PtzControl.
            ptzControl1.ZoomLevel = nPos;
        }

        //-----------------------
        // SetAbsolutePanTilt
        //-----------------------
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            // Passes the pan and tilt values straight to ptzControl1.
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }


        //-------------------------------------------------------------------
        // EnablePtzControls
        //-------------------------------------------------------------------
        public void EnablePtzControls(bool bPtzCam,
                                      bool bEnableRelative,
                                      bool bEnableAbsolute)
        {
            // A camera without PTZ forces editing mode; setting bPtzCam back to true later does
            // not clear m_bEditingMode, so the pattern panel stays shown until another mode is
            // chosen.
            m_bPtzCam = bPtzCam;
            if (!m_bPtzCam)
                m_bEditingMode = true;
            // Relative and absolute control are passed to ptzControl1 whether or not the control
            // has loaded; only the refresh below waits for Load.
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded)
                EnableControls();
        }

        //-----------------------
        // GetBullseyeMode
        //-----------------------
        public bool GetBullseyeMode()
        {
            // Reads the mode held by ptzControl1; this control keeps no copy of it.
            return ptzControl1.BullseyeMode;
        }

        //-------------------------------------------------------------------
        // SetBullseyeMode
        //-------------------------------------------------------------------
        public void SetBullseyeMode(bool bBullseye)
        {
            // Sets only ptzControl1's mode; the Pushed states of BtnBullseye and BtnPtz are
            // updated at the next EnableControls call.
            ptzControl1.BullseyeMode = bBullseye;
        }

        //-----------------------
        // GetEditingMode
        //-----------------------
        public bool GetEditingMode()
        {
            // Returns the stored flag, which is always true once a non-PTZ camera has been set.
            return m_bEditingMode;
        }

        //-------------------------------------------------------------------
        // SetEditingMode
        //-------------------------------------------------------------------
        public void SetEditingMode(bool bEditMode)
        {
            // The requested mode is overridden to true for a non-PTZ camera, so
            // SetEditingMode(false) has no effect there.
            m_bEditingMode = bEditMode;
            if (!m_bPtzCam)
                m_bEditingMode = true;
            if (m_bLoaded)
                EnableControls();
        }

        //-------------------------------------------------------------------
        private void comboPatternMask_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The second argument names the zone slot, 0 to 3 across the four handlers, and
            // nParam1 from the combo is passed on as given.
            SimpleEventArgs args = new SimpleEventArgs(e.nParam1, 0L);
            OnPatternChanged(args);
        }

        private void comboPatternDetection_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            SimpleEventArgs args = new SimpleEventArgs(e.nParam1, 1L);
            OnPatternChanged(args);
        }

        private void comboPatternTransition_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            SimpleEventArgs args = new SimpleEventArgs(e.nParam1, 2L);
            OnPatternChanged(args);
        }

        private void comboPatternMotion_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Motion changes are reported with slot 3, while the matching nZoneType selector is
            // ZONE_TYPE_MOTION, 4.
            SimpleEventArgs args = new SimpleEventArgs(e.nParam1, 3L);
            OnPatternChanged(args);
        }

        //-----------------------
        // ClearPatternList
        //-----------------------
        public void ClearPatternList(int nZoneType)
        {
            // Clears one list and puts back its fixed index-0 entry; an unknown zone type leaves
            // all lists unchanged.
            if (nZoneType == ZONE_TYPE_MASK)
            {
                comboMask.Clear();
                comboMask.AddString("#00 - " + m_sOemPatternNone);
            }
            else if (nZoneType == ZONE_TYPE_DETECTION)
            {
                comboDetection.Clear();
                comboDetection.AddString("#00 - " + m_sOemPatternNone);
            }
            else if (nZoneType == ZONE_TYPE_TRANSITION)
            {
                comboTransition.Clear();
                comboTransition.AddString("#00 - " + m_sOemPatternNone);
            }
            else if (nZoneType == ZONE_TYPE_MOTION)
            {
                comboMotion.Clear();
                comboMotion.AddString("#00 - " + m_sOemPatternNone);
            }
        }

        //-----------------------
        // AddPattern
        //-----------------------
        public void AddPattern(string sName, int nZoneType)
        {
            // Names are appended after the "#00" entry, so the first pattern added sits at combo
            // index 1, which is pattern index 0 for SetPattern and GetPattern.
            if (nZoneType == ZONE_TYPE_MASK)
            {
                comboMask.AddString(sName);
            }
            else if (nZoneType == ZONE_TYPE_DETECTION)
            {
                comboDetection.AddString(sName);
            }
            else if (nZoneType == ZONE_TYPE_TRANSITION)
            {
                comboTransition.AddString(sName);
            }
            else if (nZoneType == ZONE_TYPE_MOTION)
            {
                comboMotion.AddString(sName);
            }
        }

        //-----------------------
        // SetPattern
        //-----------------------
        public void SetPattern(int nIndex, int nZoneType)
        {
            // Converts a pattern index to a combo index: pattern 0 becomes combo 1, and -1 becomes
            // 0, selecting the "#00" entry.
            nIndex++;
            if (nZoneType == ZONE_TYPE_MASK)
            {
                comboMask.SelectedIndex = nIndex;
            }
            else if (nZoneType == ZONE_TYPE_DETECTION)
            {
                comboDetection.SelectedIndex = nIndex;
            }
            else if (nZoneType == ZONE_TYPE_TRANSITION)
            {
                comboTransition.SelectedIndex = nIndex;
            }
            else if (nZoneType == ZONE_TYPE_MOTION)
            {
                comboMotion.SelectedIndex = nIndex;
            }
        }

        //-----------------------
        // GetPattern
        //-----------------------
        public int GetPattern(int nZoneType)
        {
            // If nZoneType matches no branch this 0 becomes -1 after the shift below.
            int nResult = 0;
            if (nZoneType == ZONE_TYPE_MASK)
            {
                nResult = comboMask.SelectedIndex;
            }
            else if (nZoneType == ZONE_TYPE_DETECTION)
            {
                nResult = comboDetection.SelectedIndex;
            }
            else if (nZoneType == ZONE_TYPE_TRANSITION)
            {
                nResult = comboTransition.SelectedIndex;
            }
            else if (nZoneType == ZONE_TYPE_MOTION)
            {
                nResult = comboMotion.SelectedIndex;
            }
            // Turns a combo index into a pattern index: combo 3 gives pattern 2, and the "#00"
            // entry at combo 0 gives -1.
            nResult--;

            // A combo with no selection reports -1, which the shift makes -2; clamping keeps -1 as
            // the single "no pattern" result.
            if (nResult < -1)
                nResult = -1;

            return nResult;
        }

        //--------------
        // PatternChanged
        //--------------
        public event SimpleEventHandler PatternChanged;

        //--------------------
        // OnPatternChanged
        //--------------------
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            // Subscribers get the combo's nParam1 and the zone slot (0 mask, 1 detection, 2
            // transition, 3 motion) in the args.
            if (PatternChanged != null)
                PatternChanged(this, e);
        }

    }
}

/*
 * Drives a three-level brand, model and protocol picker built from three stacked drop-downs, where
 * each lower list shows only the entries that belong to the current selection above it. Callers
 * load each level with a Begin/Add/Done sequence, which fills a full backing list, and then select
 * entries by id. FillSublistModel and FillSublistProtocol rebuild the filtered lists so that
 * drop-down item i is always entry i of the matching filtered list. Selection changes cascade
 * downward, try to keep the previous lower ids, and then raise SelectionChanged. GetSelectionEx
 * reads the ids and protocol flags back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
    public class ProtocolSelector : UserControl
    {
        /// <summary>
        /// Raised after any of the three drop-downs changes selection, and only once the lower
        /// lists have been rebuilt and reselected, so handlers see a consistent brand, model and
        /// protocol.
        /// </summary>
        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>
        /// One brand entry. Its position in m_oBrandList is also its item index in comboBrand.
        /// </summary>
        class CBrand
        {
            public int m_nBrandId;
            public string m_sName = "";
            public bool m_bNetworkCam;
            public CBrand(int nBrandId, string sName, bool bNetworkCam)
            {
                m_nBrandId = nBrandId;
                m_sName = sName;
                m_bNetworkCam = bNetworkCam;
            }
        };

        /// <summary>
        /// Model entry linked to its brand only through m_nBrandId, which FillSublistModel matches
        /// against the selected brand.
        /// </summary>
        class CModel
        {
            public int m_nBrandId;
            public int m_nModelId;
            public string m_sName = "";
            public CModel(int nBrandId, int nModelId, string sName)
            {
                m_nBrandId = nBrandId;
                m_nModelId = nModelId;
                m_sName = sName;
            }
        };

        /// <summary>
        /// Protocol entry linked to a model only by m_nModelId, with no brand check, so a model id
        /// used under two brands would share the same protocols.
        /// </summary>
        class CProtocol
        {
            public int m_nModelId;
            public int m_nProtocolId;
            public string m_sName = "";
            public bool m_bAllowAbsolute;
            public bool m_bAllowRelative;
            public bool m_bAllowUnidirAbsolute;
            public bool m_bSupportCameraReset;
            public bool m_bAsynchronous;
            public CProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
            {
                m_nModelId = nModelId;
                m_nProtocolId = nProtocolId;
                m_sName = sName;
                m_bAllowAbsolute = bAllowAbsolute;
                m_bAllowRelative = bAllowRelative;
                m_bAllowUnidirAbsolute = bAllowUnidirAbsolute;
                m_bSupportCameraReset = bSupportCameraReset;
                m_bAsynchronous = bAsynchronous;
            }
        };


        private List<CBrand> m_oBrandList = new List<CBrand>();
        private List<CModel> m_oModelList = new List<CModel>(); // contains full model list
        /// <summary>
        /// Sorted by name and kept index-aligned with comboModel, so comboModel.SelectedIndex
        /// indexes straight into this list.
        /// </summary>
        private List<CModel> m_oComboModelList = new List<CModel>(); // this list gets whatever model Ids belong to selected brand
        private List<CProtocol> m_oProtocolList = new List<CProtocol>(); // contains full list of protocols
        /// <summary>
        /// Sorted by name and index-aligned with comboProtocol, the same way the model sublist is
        /// aligned with comboModel.
        /// </summary>
        private List<CProtocol> m_oComboProtocolList = new List<CProtocol>(); // this list gets whatever protocols belong to selected model



        public ProtocolSelector()
        {
            InitializeComponent();
        }

        private void ProtocolSelector_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps all three drop-downs as wide as the control, up to their 9999 maximum width.
        /// </summary>
        private void ProtocolSelector_Resize(object sender, EventArgs e)
        {
            comboBrand.Width = this.Width;
            comboModel.Width = this.Width;
            comboProtocol.Width = this.Width;
        }

        public void EnableComboBrand(bool bEnable)
        {
            comboBrand.Enabled = bEnable;
            // The control is a tab stop only while at least one of the three drop-downs is
            // enabled, so each Enable method recomputes it from all three.
            TabStop = comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled;
        }

        public void EnableComboModel(bool bEnable)
        {
            comboModel.Enabled = bEnable;
            TabStop = comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled;
        }

        public void EnableComboProtocol(bool bEnable)
        {
            comboProtocol.Enabled = bEnable;
            TabStop = comboBrand.Enabled || comboModel.Enabled || comboProtocol.Enabled;
        }

        /// <summary>
        /// Starts a brand reload by emptying both the backing list and the drop-down. AddBrand then
        /// only appends to the list until DoneAddBrand shows the items.
        /// </summary>
        public void BeginAddBrand()
        {
            m_oBrandList.Clear();
            comboBrand.Clear();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam)
        {
            CBrand oBrand = new CBrand(nBrandId, sName, bNetworkCam);
            m_oBrandList.Add(oBrand);
        }

        /// <summary>
        /// Optionally sorts brands by name before filling comboBrand in list order, which keeps
        /// item indexes aligned with m_oBrandList. It then rebuilds the model and protocol sublists
        /// for whatever brand index the drop-down now reports.
        /// </summary>
        public void DoneAddBrand(bool bSort)
        {
            if (bSort)
                m_oBrandList.Sort((CBrand p1, CBrand p2) => p1.m_sName.CompareTo(p2.m_sName));

            int nCount = 0;

            comboBrand.Clear();
            nCount = m_oBrandList.Count;
            if (nCount < 0)
            {
                return;
            }
            else
            {
                for (int i = 0; i < nCount; i++)
                    comboBrand.AddString(m_oBrandList[i].m_sName);
            }

            FillSublistModel();
            FillSublistProtocol();
        }

        /// <summary>
        /// Clears only the models. Protocols already loaded stay in m_oProtocolList and are
        /// filtered again against the new model selection.
        /// </summary>
        public void BeginAddModel()
        {
            m_oModelList.Clear();
            comboModel.Clear();
        }

        public void AddModel(int nBrandId, int nModelId, string sName)
        {
            CModel oModel = new CModel(nBrandId, nModelId, sName);
            m_oModelList.Add(oModel);
        }

        public void DoneAddModel()
        {
            // This rebuilds the model and protocol drop-downs. Models are matched to a brand in
            // FillSublistModel, which also runs from DoneAddBrand, SelectBrandById and a brand change.
            FillSublistModel();
            FillSublistProtocol();
        }

        public void BeginAddProtocol()
        {
            m_oProtocolList.Clear();
            comboProtocol.Clear();
        }

        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous)
        {
            CProtocol oProtocol = new CProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous);
            m_oProtocolList.Add(oProtocol);
        }

        /// <summary>
        /// Sorts the full list by protocol id. The visible sublist is sorted again by name in
        /// FillSublistProtocol, so the drop-down still shows protocols in name order.
        /// </summary>
        public void DoneAddProtocol()
        {
            int nCount = m_oProtocolList.Count;
            if (nCount < 0)
            {
                return;
            }

            m_oProtocolList.Sort((CProtocol p1, CProtocol p2) => p1.m_nProtocolId.CompareTo(p2.m_nProtocolId));
            FillSublistProtocol();
        }

        /// <summary>
        /// Remembers the current model and protocol ids before the sublists are rebuilt. Example:
        /// model 7 is selected and the new brand has no model 7, so SelectModelByIdInternal falls
        /// back to the first model by name and the protocols are refilled for that model.
        /// </summary>
        private void comboBrand_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nSelectedModelId = GetSelectedModelId();
            int nSelectedProtocolId = GetSelectedProtocolId();

            FillSublistModel();
            SelectModelByIdInternal(nSelectedModelId); // re-select this template
            FillSublistProtocol();
            SelectProtocolByIdInternal(nSelectedProtocolId);

            EventArgs args = new EventArgs();
            OnSelectionChanged(args);
        }

        /// <summary>
        /// Rebuilds only the protocol list for the newly selected model and tries to keep the
        /// previous protocol id selected.
        /// </summary>
        private void comboModel_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nSelectedProtocolId = GetSelectedProtocolId();

            FillSublistProtocol();
            SelectProtocolByIdInternal(nSelectedProtocolId);

            EventArgs args = new EventArgs();
            OnSelectionChanged(args);
        }

        private void comboProtocol_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {

            EventArgs args = new EventArgs();
            OnSelectionChanged(args);
        }

        /// <summary>
        /// Searches the whole list, so if two brands share an id the later one is selected. With no
        /// match, index 0 is selected and false is returned. With no brands at all, nothing changes
        /// and false is returned. Brands must be selected before models, because the model sublist
        /// depends on the brand.
        /// </summary>
        public bool SelectBrandById(int nBrandId)
        {
            bool bRetVal = false;
            int nSel = 0;
            int nTemplateCount = m_oBrandList.Count;
            if (nTemplateCount <= 0)
                return bRetVal;

            for (int i = 0; i < nTemplateCount; i++)
            {
                if (m_oBrandList[i].m_nBrandId == nBrandId)
                {
                    nSel = i;
                    bRetVal = true;
                }
            }

            comboBrand.SelectedIndex = nSel;

            FillSublistModel();
            FillSublistProtocol(); // always fill ddl protocol, in case user changes brand

            return bRetVal;
        }

        /// <summary>
        /// The id is looked up only among models of the currently selected brand, so call
        /// SelectBrandById first. The protocol sublist is then refilled for the chosen model.
        /// </summary>
        public bool SelectModelById(int nModelId)
        {
            bool bRetVal = SelectModelByIdInternal(nModelId);
            FillSublistProtocol();

            return bRetVal;
        }

        /// <summary>
        /// Same selection rule as for brands, applied to the filtered model list: the last match
        /// wins, a missing id selects index 0, and an empty list sets the selection to -1. It does
        /// not refill protocols, which lets the brand handler keep control of the order.
        /// </summary>
        private bool SelectModelByIdInternal(int nModelId)
        {
            bool bRetVal = false;
            int nSel = 0;
            int nTemplateCount = m_oComboModelList.Count;
            if (nTemplateCount <= 0)
            {
                comboModel.SelectedIndex = -1;
                return bRetVal;
            }

            for (int i = 0; i < nTemplateCount; i++)
            {
                if (m_oComboModelList[i].m_nModelId == nModelId)
                {
                    nSel = i;
                    bRetVal = true;
                }
            }

            comboModel.SelectedIndex = nSel;

            return bRetVal;
        }

        public bool SelectProtocolById(int nProtocolId)
        {
            return SelectProtocolByIdInternal(nProtocolId);
        }

        /// <summary>
        /// Searches only the protocols of the selected model. A missing id selects index 0 and
        /// returns false, and an empty sublist clears the selection to -1.
        /// </summary>
        public bool SelectProtocolByIdInternal(int nProtocolId)
        {
            bool bRetVal = false;
            int nSel = 0;
            int nCount = m_oComboProtocolList.Count;
            if (nCount <= 0)
            {
                comboProtocol.SelectedIndex = -1;
                return bRetVal;
            }

            for (int i = 0; i < nCount; i++)
            {
                if (m_oComboProtocolList[i].m_nProtocolId == nProtocolId)
                {
                    nSel = i;
                    bRetVal = true;
                }
            }

            comboProtocol.SelectedIndex = nSel;

            return bRetVal;
        }

        private int GetSelectedBrandId()
        {
            bool bNetworkCam = false;
            return GetSelectedBrandIdEx(ref bNetworkCam);
        }
        /// <summary>
        /// Returns -1 and reports not a network camera when no brand is selected or the index is
        /// outside m_oBrandList.
        /// </summary>
        private int GetSelectedBrandIdEx(ref bool bNetworkCam)
        {
            int nBrandId = -1;
            int nSel = comboBrand.SelectedIndex;
            int nCount = m_oBrandList.Count;
            if (nSel < 0 || nSel >= nCount)
            {
                nBrandId = -1;
                bNetworkCam = false;
            }
            else
            {
                nBrandId = m_oBrandList[nSel].m_nBrandId;
                bNetworkCam = m_oBrandList[nSel].m_bNetworkCam;
            }
            return nBrandId;
        }

        /// <summary>
        /// Returns -1 when nothing is selected. Every caller that filters on the model treats a
        /// negative id as no model.
        /// </summary>
        private int GetSelectedModelId()
        {
            int nModelId = -1;
            int nSel = comboModel.SelectedIndex;
            int nCount = m_oComboModelList.Count;
            if (nSel < 0 || nSel >= nCount)
                nModelId = -1;
            else
                nModelId = m_oComboModelList[nSel].m_nModelId;
            return nModelId;
        }

        private int GetSelectedProtocolId()
        {
            int nProtocolId = -1;
            int nSel = comboProtocol.SelectedIndex;
            int nCount = m_oComboProtocolList.Count;
            if (nSel < 0 || nSel >= nCount)
                nProtocolId = -1;
            else
                nProtocolId = m_oComboProtocolList[nSel].m_nProtocolId;
            return nProtocolId;
        }

        private int GetSelectedProtocolIdEx(ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset)
        {
            bool bAsynchronous = false;
            return GetSelectedProtocolIdEx2(ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }
        /// <summary>
        /// When no protocol is selected, the id is -1, every capability flag is false and
        /// bAsynchronous is set to true.
        /// </summary>
        private int GetSelectedProtocolIdEx2(ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            int nProtocolId = -1;
            int nSel = comboProtocol.SelectedIndex;
            int nCount = m_oComboProtocolList.Count;
            if (nSel < 0 || nSel >= nCount)
            {
                nProtocolId = -1;
                bAllowAbsolute = false;
                bAllowRelative = false;
                bAllowUnidirAbsolute = false;
                bSupportCameraReset = false;
                bAsynchronous = true;
            }
            else
            {
                nProtocolId = m_oComboProtocolList[nSel].m_nProtocolId;
                bAllowAbsolute = m_oComboProtocolList[nSel].m_bAllowAbsolute;
                bAllowRelative = m_oComboProtocolList[nSel].m_bAllowRelative;
                bAllowUnidirAbsolute = m_oComboProtocolList[nSel].m_bAllowUnidirAbsolute;
                bSupportCameraReset = m_oComboProtocolList[nSel].m_bSupportCameraReset;
                bAsynchronous = m_oComboProtocolList[nSel].m_bAsynchronous;
            }
            return nProtocolId;
        }
        /// <summary>
        /// Collects the whole selection in one call. Any level with no selection comes back as id
        /// -1, with the defaults of the helper functions above.
        /// </summary>
        public void GetSelectionEx(ref int nBrandId, ref int nModelId, ref int nProtocolId, ref bool bNetworkCam, ref bool bAllowAbsolute, ref bool bAllowRelative, ref bool bAllowUnidirAbsolute, ref bool bSupportCameraReset, ref bool bAsynchronous)
        {
            nBrandId = GetSelectedBrandIdEx(ref bNetworkCam);
            nModelId = GetSelectedModelId();
            nProtocolId = GetSelectedProtocolIdEx2(ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute, ref bSupportCameraReset, ref bAsynchronous);
        }

        /// <summary>
        /// Empties the model drop-down and sublist first, so a missing brand or a brand with no
        /// models leaves an empty model list. FillSublistProtocol, called after this, then finds no
        /// model and empties the protocols too.
        /// </summary>
        private void FillSublistModel()
        {
            comboModel.Clear();
            m_oComboModelList.Clear();
            int nBrandId = GetSelectedBrandId();
            if (nBrandId < 0)
                return;

            int nCount = m_oModelList.Count;
            if (nCount <= 0)
                return;

            // Add models that belong to selected brand to subsetlist
            for (int t = 0; t < nCount; t++)
            {
                if (m_oModelList[t].m_nBrandId == nBrandId)
                    m_oComboModelList.Add(m_oModelList[t]);
            }

            // Fill ddl
            nCount = m_oComboModelList.Count;
            if (nCount <= 0)
                return;

            // The sort has to happen before items are added, so that drop-down indexes match the
            // sorted sublist.
            m_oComboModelList.Sort((CModel p1, CModel p2) => p1.m_sName.CompareTo(p2.m_sName));

            for (int t = 0; t < nCount; t++)
                comboModel.AddString(m_oComboModelList[t].m_sName);
        }

        /// <summary>
        /// Filters protocols by model id only, then sorts them by name and adds them to the
        /// drop-down in that same order.
        /// </summary>
        private void FillSublistProtocol()
        {
            comboProtocol.Clear();
            m_oComboProtocolList.Clear();
            // Get parent model selection
            int nBrandId = GetSelectedBrandId();
            int nModelId = GetSelectedModelId();
            if (nModelId < 0)
                return;

            int nCount = m_oProtocolList.Count;
            if (nCount <= 0)
                return;

            // Add protocols that belong to selected model to subsetlist
            for (int p = 0; p < nCount; p++)
            {
                if (m_oProtocolList[p].m_nModelId == nModelId)
                    m_oComboProtocolList.Add(m_oProtocolList[p]);
            }

            // Fill ddl
            nCount = m_oComboProtocolList.Count;
            if (nCount <= 0)
                return;

            m_oComboProtocolList.Sort((CProtocol p1, CProtocol p2) => p1.m_sName.CompareTo(p2.m_sName));

            for (int p = 0; p < nCount; p++)
                comboProtocol.AddString(m_oComboProtocolList[p].m_sName);
        }

        /// <summary>
        /// Only changes visibility. The model list is still filtered and still drives protocol
        /// selection while hidden.
        /// </summary>
        public void ShowModel(bool bShow)
        {
            comboModel.Visible = bShow;
        }

        public void ShowProtocol(bool bShow)
        {
            comboProtocol.Visible = bShow;
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three drop-downs, each 24 pixels high, stacked at y 0, 30 and 60. It sets
        /// tab order 12 to 14, hooks each SelectedIndexChanged to its cascade handler, and hooks
        /// the control's Load and Resize events.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBrand = new GalraRo.VstComboBoxV02();
            this.comboModel = new GalraRo.VstComboBoxV02();
            this.comboProtocol = new GalraRo.VstComboBoxV02();
            this.SuspendLayout();
            // 
            // comboBrand
            // 
            this.comboBrand.BackColor = Color.FromArgb(99, 99, 99);
            this.comboBrand.CheckBoxMode = false;
            this.comboBrand.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBrand.ForeColor = Color.White;
            this.comboBrand.HighlightBackColor = Color.FromArgb(49, 106, 197);
            this.comboBrand.Highlighted = false;
            this.comboBrand.ImageList = null;
            this.comboBrand.Location = new Point(0, 0);
            this.comboBrand.Margin = new Padding(3, 2, 3, 2);
            this.comboBrand.MaximumSize = new Size(9999, 24);
            this.comboBrand.MinimumSize = new Size(40, 24);
            this.comboBrand.Name = "comboBrand";
            this.comboBrand.NoneString = "None";
            this.comboBrand.SelectedIndex = -1;
            this.comboBrand.Size = new Size(230, 24);
            this.comboBrand.TabIndex = 12;
            this.comboBrand.TextFont = new Font("Tahoma", 9.75F);
            this.comboBrand.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboBrand_SelectedIndexChanged);
            // 
            // comboModel
            // 
            this.comboModel.BackColor = Color.FromArgb(99, 99, 99);
            this.comboModel.CheckBoxMode = false;
            this.comboModel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboModel.ForeColor = Color.White;
            this.comboModel.HighlightBackColor = Color.FromArgb(49, 106, 197);
            this.comboModel.Highlighted = false;
            this.comboModel.ImageList = null;
            this.comboModel.Location = new Point(0, 30);
            this.comboModel.Margin = new Padding(3, 2, 3, 2);
            this.comboModel.MaximumSize = new Size(9999, 24);
            this.comboModel.MinimumSize = new Size(40, 24);
            this.comboModel.Name = "comboModel";
            this.comboModel.NoneString = "None";
            this.comboModel.SelectedIndex = -1;
            this.comboModel.Size = new Size(230, 24);
            this.comboModel.TabIndex = 13;
            this.comboModel.TextFont = new Font("Tahoma", 9.75F);
            this.comboModel.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModel_SelectedIndexChanged);
            // 
            // comboProtocol
            // 
            this.comboProtocol.BackColor = Color.FromArgb(99, 99, 99);
            this.comboProtocol.CheckBoxMode = false;
            this.comboProtocol.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboProtocol.ForeColor = Color.White;
            this.comboProtocol.HighlightBackColor = Color.FromArgb(49, 106, 197);
            this.comboProtocol.Highlighted = false;
            this.comboProtocol.ImageList = null;
            this.comboProtocol.Location = new Point(0, 60);
            this.comboProtocol.Margin = new Padding(3, 2, 3, 2);
            this.comboProtocol.MaximumSize = new Size(9999, 24);
            this.comboProtocol.MinimumSize = new Size(40, 24);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.NoneString = "None";
            this.comboProtocol.SelectedIndex = -1;
            this.comboProtocol.Size = new Size(230, 24);
            this.comboProtocol.TabIndex = 14;
            this.comboProtocol.TextFont = new Font("Tahoma", 9.75F);
            this.comboProtocol.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboProtocol_SelectedIndexChanged);
            // 
            // ProtocolSelector
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.comboProtocol);
            this.Controls.Add(this.comboModel);
            this.Controls.Add(this.comboBrand);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "ProtocolSelector";
            this.Size = new Size(241, 102);
            this.Load += new EventHandler(this.ProtocolSelector_Load);
            this.Resize += new EventHandler(this.ProtocolSelector_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Brand drop-down. Its item indexes must stay aligned with m_oBrandList.
        /// </summary>
        private GalraRo.VstComboBoxV02 comboBrand;
        private GalraRo.VstComboBoxV02 comboModel;
        private GalraRo.VstComboBoxV02 comboProtocol;
    }
}

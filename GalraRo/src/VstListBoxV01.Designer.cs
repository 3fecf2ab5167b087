using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo {
    public partial class VstListBoxV01 : UserControl  {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Composants tirés du Concepteur Windows Form

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private VstScrollbarV01 VScroll1;
        private VstScrollbarV01 HScroll1;

        private System.Drawing.Pen m_oPenBorder1 = new Pen(Color.FromArgb(0xac, 0xa8, 0x99));
        private System.Drawing.Pen m_oPenBorder2 = new Pen(Color.FromArgb(0xff, 0xff, 0xff));
        private Color m_oDisabledForeColor = Color.FromArgb(0x80, 0x80, 0x80);
        private ScrollingListBox m_oListBox = new ScrollingListBox();
        private bool m_bVScrollVisible = false;
        private bool m_bHScrollVisible = false;
        private bool m_bCanShowHScrollbar = true;
        private bool m_bHotTrack = false;
        private bool m_bHotTrackKeepFocus = true;
        private int m_nHotItem = -1;
        private bool m_bCheckBoxMode = false;
        private bool m_bPopupMode = false;
        private bool m_bInternalModif = false;
        private bool m_bRightClickSelectable = false;
        private int m_nMaxHorizontalExtent = 0;
        private bool m_bLoaded = false;
        private bool m_bBatchMode = false;

        private const int m_nLeftRightPadding = 2;

        private Color m_oListBackColor = Color.FromArgb(0x40, 0x40, 0x40);
        private ImageList  m_oImageList = null;
        private System.Drawing.StringFormat  m_oStringFormat = new StringFormat(StringFormat.GenericDefault);

        #endregion


        #region Evenements

        public event GarneNix.SimpleEventHandler  SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged(GarneNix.SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        public event GarneNix.SimpleEventHandler  SelectedValueChanged;
        protected virtual void OnSelectedValueChanged(GarneNix.SimpleEventArgs e)
        {
            if (SelectedValueChanged != null)
                SelectedValueChanged(this, e);
        }

        public event DrawItemEventHandler  DrawItem;
        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null)
                DrawItem(this, e);
        }

        public event EventHandler  DoubleClick;
        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        public event GarneNix.SimpleEventHandler  RightClick;
        protected virtual void OnRightClick(GarneNix.SimpleEventArgs e)
        {
            if (RightClick != null)
                RightClick(this, e);
        }

        #endregion


        #region Private classes

        class ListBoxItem
        {
            private object  m_oObject = null;
            private int  m_nImageIndex = -1;
            private bool  m_bChecked = false;
            private bool  m_bEnabled = true;
            
            public ListBoxItem(object oObject, int nImgIndex, bool bChecked, bool bEnabled)
            {
                m_oObject = oObject;
                m_nImageIndex = nImgIndex;
                m_bChecked = bChecked;
                m_bEnabled = bEnabled;
            }

            public object  Object
            {
                get { return m_oObject;  }
                set { m_oObject = value;  }
            }

            public int  ImageIndex
            {
                get { return m_nImageIndex;  }
                set { m_nImageIndex = value;  }
            }

            public bool  Checked
            {
                get { return m_bChecked;  }
                set { m_bChecked = value;  }
            }

            public bool  Enabled
            {
                get { return m_bEnabled;  }
                set { m_bEnabled = value;  }
            }

            public override string ToString()
            {
                return m_oObject.ToString();
            }
        }

        #endregion
		
	
        
        private void InitializeComponent() {
            this.VScroll1 = new VstScrollbarV01();
            this.HScroll1 = new VstScrollbarV01();
            this.SuspendLayout();
            // 
            // VScroll1
            // 
            this.VScroll1.BackColor = System.Drawing.Color.Red;
            this.VScroll1.Location = new System.Drawing.Point(190, 30);
            this.VScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VScroll1.Maximum = 4;
            this.VScroll1.MaximumSize = new System.Drawing.Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new System.Drawing.Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new System.Drawing.Size(19, 133);
            this.VScroll1.TabIndex = 1;
            this.VScroll1.Value = 0;
            this.VScroll1.Scroll += new GarneNix.SimpleEventHandler(this.VScroll1_Scroll);
            // 
            // HScroll1
            // 
            this.HScroll1.BackColor = System.Drawing.Color.Red;
            this.HScroll1.Location = new System.Drawing.Point(15, 16);
            this.HScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HScroll1.Maximum = 4;
            this.HScroll1.MaximumSize = new System.Drawing.Size(9999, 19);
            this.HScroll1.Minimum = 0;
            this.HScroll1.MinimumSize = new System.Drawing.Size(40, 19);
            this.HScroll1.Name = "HScroll1";
            this.HScroll1.Orientation = ScrollBarOrientation.Horizontal;
            this.HScroll1.Size = new System.Drawing.Size(147, 19);
            this.HScroll1.TabIndex = 2;
            this.HScroll1.Value = 0;
            this.HScroll1.Scroll += new GarneNix.SimpleEventHandler(this.HScroll1_Scroll);
            // 
            // VstListBoxV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.HScroll1);
            this.Controls.Add(this.VScroll1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VstListBoxV01";
            this.Size = new System.Drawing.Size(335, 185);
            this.Load += new System.EventHandler(this.DorrezoListBoxV01_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoListBoxV01_Paint);
            this.FontChanged += new System.EventHandler(this.DorrezoListBoxV01_FontChanged);
            this.Resize += new System.EventHandler(this.DorrezoListBoxV01_Resize);
            this.Enter += new System.EventHandler(this.DorrezoListBoxV01_Enter);
            this.ResumeLayout(false);

        }


        private void DorrezoListBoxV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            m_oStringFormat.Trimming = StringTrimming.None;
            m_oStringFormat.FormatFlags = StringFormatFlags.NoWrap;

            m_oListBox.BorderStyle = BorderStyle.None;
            m_oListBox.Font = this.Font;
            this.Controls.Add(m_oListBox);
            m_oListBox.Location = new Point(1, 1);
            m_oListBox.BackColor = m_oListBackColor;
            m_oListBox.ForeColor = Color.FromArgb(255, 255, 255);
            m_oListBox.HorizontalScrollbar = true;
            m_oListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            System.Drawing.Graphics oGraph = this.CreateGraphics();
            int nFontHeight = (int)oGraph.MeasureString("test", m_oListBox.Font).Height;
            m_oListBox.ItemHeight = nFontHeight;
            m_oListBox.SelectedIndexChanged += new System.EventHandler(m_oListBox_SelectedIndexChanged);
            m_oListBox.SelectedValueChanged += new System.EventHandler(m_oListBox_SelectedValueChanged);
            m_oListBox.Scrolled += new ScrollEventHandler(m_oListBox_Scrolled);
            m_oListBox.DrawItem += new DrawItemEventHandler(m_oListBox_DrawItem);
            m_oListBox.DoubleClick += new EventHandler(m_oListBox_DoubleClick);
            m_oListBox.KeyDown += new KeyEventHandler(m_oListBox_KeyDown);
            m_oListBox.KeyPress += new KeyPressEventHandler(m_oListBox_KeyPress);
            m_oListBox.KeyUp += new KeyEventHandler(m_oListBox_KeyUp);
            m_oListBox.MouseMove += new MouseEventHandler(m_oListBox_MouseMove);
            m_oListBox.MouseClick += new MouseEventHandler(m_oListBox_MouseClick);
            m_oListBox.MouseDown += new MouseEventHandler(m_oListBox_MouseDown);
            m_oListBox.MouseLeave += new EventHandler(m_oListBox_MouseLeave);

            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;
            VScroll1.BringToFront();
            HScroll1.AutoViewPort = false;
            HScroll1.AutoLargeChange = false;

            ResizeInternal();

            if (this.DesignMode) {
                Add("Item 1");
                Add("Item 2");
            }
        }

        [
        ReadOnly(true),
        Description("")
        ]
        public StringFormat  StringFormat
        {
            get { return m_oStringFormat; }
        }


        public void Clear()
        {
            m_bInternalModif = true;
            m_oListBox.Items.Clear();
            m_bInternalModif = false;
            m_nMaxHorizontalExtent = 0;
            m_oListBox.HorizontalExtent = 0;
            ResizeInternal();
        }


        public void  SetImageList(ref ImageList  oImgList)
        {
            m_oImageList = oImgList;
        }

        public void BatchModeBegin()
        {
            m_bBatchMode = true;
        }

        public void BatchModeEnd()
        {
            m_bBatchMode = false;
            ResizeInternal();
        }


        public void Add(object item)
        {
            Add(item, -1);
        }


        public void Add(object item, int nImgIndex)
        {
            Add(item, nImgIndex, false);
        }


        public void Add(object item, int nImgIndex, bool bChecked)
        {
            Add(item, nImgIndex, bChecked, true);
        }


        public void Add(object item, int nImgIndex, bool bChecked, bool bEnabled)
        {
            ListBoxItem  oBoxItem = new ListBoxItem(item, nImgIndex, bChecked, bEnabled);

            m_bInternalModif = true;
            m_oListBox.Items.Add(oBoxItem);
            m_bInternalModif = false;

            ComputeExtent(m_oListBox.Items.Count - 1);

            ResizeInternal();
        }


        private void  ComputeExtent(int nIndex)
        {
            if (nIndex < 0) {
                // complete computation
                m_nMaxHorizontalExtent=0;
                int  nCount=m_oListBox.Items.Count;
                for (int nId = 0; nId < nCount; nId++) {
                    ComputeExtent(nId);
                }
            } else {
                Graphics gr = m_oListBox.CreateGraphics();
                int  ncurlen = (int)gr.MeasureString(m_oListBox.Items[nIndex].ToString(), m_oListBox.Font).Width;
                if(m_bCheckBoxMode) ncurlen += GalraRo.Properties.Resources.CheckBox1.Size.Width + 4;
                if (m_oImageList != null)
                {
                    ListBoxItem oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
                    int nImgIndex = oBoxItem.ImageIndex;
                    if(nImgIndex >= 0 && nImgIndex < m_oImageList.Images.Count)
                        ncurlen+=m_oImageList.ImageSize.Width + 4;
                }
                if (ncurlen > m_nMaxHorizontalExtent) m_nMaxHorizontalExtent=ncurlen;
            }
        }


        public object Get(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count) return  null;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            return oBoxItem.Object;
        }


        public void  Insert(int nIndex, object item)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;

            ListBoxItem  oBoxItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items.Insert(nIndex, oBoxItem);
            m_bInternalModif = false;

            ComputeExtent(nIndex);

            ResizeInternal();
        }


        public void  ReplaceAt(int nIndex, object item)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;

            ListBoxItem  oBoxItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oBoxItem;
            m_bInternalModif = false;

            ComputeExtent(-1);

            ResizeInternal();
        }


        public Rectangle  GetItemRectangle(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return  new Rectangle(0, 0, 1, 1);
            return  m_oListBox.GetItemRectangle(nIndex);
        }


        public bool GetEnabled(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return  false;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            return oBoxItem.Enabled;
        }


        public void  SetEnabled(int nIndex, bool bEnable)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oBoxItem.Enabled = bEnable;

            // Prevent raising the SelectedIndexChanged event.
            m_bInternalModif = true;
            // store modification
            m_oListBox.Items[nIndex] = oBoxItem;
            m_bInternalModif = false;
        }


        // bit 0 =                 Items[0]
        // bit nMaxItems-1 =    Items[nMaxItems-1]   nMaxItems=GetCount()
        public void  SetEnableds(ulong nEnabledBitMask)
        {
            int  nSize = m_oListBox.Items.Count;
            if (nSize > 64)  nSize = 64;
            ulong  nAndBit = 1;
            for (int nIndex = 0; nIndex < nSize; nIndex++)
            {
                bool bEnabled = ((nEnabledBitMask & nAndBit) != 0);
                ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
                oBoxItem.Enabled = bEnabled;
                // store modification
                m_bInternalModif = true;
                m_oListBox.Items[nIndex] = oBoxItem;
                m_bInternalModif = false;
                nAndBit = nAndBit << 1;
            }
        }


        public bool GetCheck(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return  false;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            return oBoxItem.Checked;
        }


        public void  SetCheck(int nIndex, bool bChecked)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oBoxItem.Checked = bChecked;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oBoxItem;
            m_bInternalModif = false;
        }


        // bit 0 =                 Items[0]
        // bit nMaxItems-1 =    Items[nMaxItems-1]   nMaxItems=GetCount()
        public void  SetChecks(ulong nCheckBitMask)
        {
            int  nSize = m_oListBox.Items.Count;
            if (nSize > 64)  nSize = 64;
            ulong  nAndBit = 1;
            for (int nIndex = 0; nIndex < nSize; nIndex++)
            {
                bool bChecked = ((nCheckBitMask & nAndBit) != 0);
                ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
                oBoxItem.Checked = bChecked;
                // store modification
                m_bInternalModif = true;
                m_oListBox.Items[nIndex] = oBoxItem;
                m_bInternalModif = false;
                nAndBit = nAndBit << 1;
            }
        }


        // bit 0 =                 Items[0]
        // bit nMaxItems-1 =    Items[nMaxItems-1]   nMaxItems=GetCount()
        public ulong  GetChecks()
        {
            int  nSize = m_oListBox.Items.Count;
            if (nSize > 64)  nSize = 64;
            ulong  nBitMask = 0UL;
            ulong  nAndBit = 1;
            for (int nIndex = 0; nIndex < nSize; nIndex++)
            {
                ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
                if (oBoxItem.Checked) nBitMask |= nAndBit;
                nAndBit = nAndBit << 1;
            }
            return nBitMask;
        }


        public void  Modify(int nIndex, object item)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oBoxItem.Object = item;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oBoxItem;
            m_bInternalModif = false;
        }


        public void  Modify(int nIndex, object item, int nImgIndex)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;
            ListBoxItem  oBoxItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oBoxItem.Object = item;
            oBoxItem.ImageIndex = nImgIndex;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oBoxItem;
            m_bInternalModif = false;
        }


        public void  RemoveAt(int nIndex, bool bAutoChangeSelection)
        {
            if (nIndex < 0 || nIndex >= m_oListBox.Items.Count)  return;

            int  nPrevSelection = -1;
            int  nCurSelection = m_oListBox.SelectedIndex;
            if (nCurSelection != -1)
            {
                if (nIndex == nCurSelection)
                {
                    if (bAutoChangeSelection)
                    {
                        nPrevSelection = nCurSelection - 1;
                        if (nPrevSelection < 0)  nPrevSelection = 0;
                    }
                    else
                    {
                        // selection is cleared
                        nPrevSelection = -1;
                    }
                }
                else
                {
                    if (nIndex < nCurSelection) nPrevSelection = nCurSelection - 1;
                    else nPrevSelection = nCurSelection;
                }
            }

            m_bInternalModif = true;
            m_oListBox.Items.RemoveAt(nIndex);
            // change selection only if not out of bounds
            if (nPrevSelection >= -1 && nPrevSelection < m_oListBox.Items.Count)  m_oListBox.SelectedIndex = nPrevSelection;
            m_bInternalModif = false;

            ComputeExtent(-1);

            ResizeInternal();
        }


        public void  SwapLines(int nIndex1, int nIndex2)
        {
            int  nSize = m_oListBox.Items.Count;
            if (nIndex1 >= 0 && nIndex1 < nSize && nIndex2 >= 0 && nIndex2 < nSize)
            {
                // deal with current selection
                bool bSelChange = false;
                int nPrevIndex = m_oListBox.SelectedIndex;
                int nNewIndex = -1;

                if (nPrevIndex == nIndex1)
                {
                    bSelChange = true;
                    nNewIndex = nIndex2;
                }
                else if (nPrevIndex == nIndex2)
                {
                    bSelChange = true;
                    nNewIndex = nIndex1;
                }

                // do swap
                object oValue = m_oListBox.Items[nIndex1];
                m_bInternalModif = true;
                m_oListBox.Items[nIndex1] = m_oListBox.Items[nIndex2];
                m_oListBox.Items[nIndex2] = oValue;

                // recup selection
                if (bSelChange) m_oListBox.SelectedIndex = nNewIndex;
                m_bInternalModif = false;
            }
        }


        public int  GetCount()
        {
            return m_oListBox.Items.Count;
        }


        public int SelectedIndex
        {
            get { return m_oListBox.SelectedIndex;  }
            set {
                int  nAssValue = value;
                if (nAssValue >= -1 && nAssValue < m_oListBox.Items.Count) {
                    // The m_oListBox_SelectedIndexChanged function will be called.
                    m_bInternalModif = true;
                    m_oListBox.SelectedIndex = value;
                    m_bInternalModif = false;
                    AdjustScrollbar();
                }
            }
        }


        public System.Drawing.Color ListBackColor
        {
            get { return m_oListBackColor; }
            set
            {
                m_oListBackColor = value;
                if (m_bLoaded)  m_oListBox.BackColor = m_oListBackColor;
            }
        }


        [
        DefaultValue(true),
          Description("The drop-down list can show a horizontal scrollbar.")
        ]
        public bool CanShowHScrollbar
        {
            get { return m_bCanShowHScrollbar; }
            set
            {
                m_bCanShowHScrollbar = value;
                if (m_bLoaded)  ResizeInternal();
            }
        }


        public bool CheckBoxMode
        {
            get { return m_bCheckBoxMode; }
            set
            {
                m_bCheckBoxMode = value;
                if (m_bLoaded)  this.Refresh();
            }
        }


        public bool PopupMode
        {
            get { return m_bPopupMode; }
            set
            {
                m_bPopupMode = value;
                if (m_bLoaded)  this.Refresh();
            }
        }


        public bool RightClickSelectable
        {
            get { return m_bRightClickSelectable; }
            set { m_bRightClickSelectable = value; }
        }


        private bool  MustShowHScrollbar(int nListBoxWidth)
        {
            if (!m_bCanShowHScrollbar) return false;
            if (!(m_oListBox.Items.Count > 0)) return false;
            if (m_nMaxHorizontalExtent > nListBoxWidth) return true;
            return false;
        }


        private void  AdjustScrollbar()
        {
            // Extent
            if (!(m_oListBox.Items.Count > 0)) {
                m_oListBox.HorizontalExtent = 0;
                m_oListBox.HScrollThumbPosition(0);
                HScroll1.Value = 0;
            } else {
                m_oListBox.HorizontalExtent = m_nMaxHorizontalExtent;
            }

            // Vertical
            if (m_bVScrollVisible) {
                int  nVisibleCount = m_oListBox.Height / m_oListBox.ItemHeight;
                int  nAmplitude = m_oListBox.Items.Count - nVisibleCount;
                if (nAmplitude < 0) nAmplitude = 0;

                VScroll1.Minimum = 0;
                VScroll1.Maximum = nAmplitude;
                if (nAmplitude > 0) {
                    VScroll1.ViewPortMax = nVisibleCount;
                    VScroll1.LargeChange = nVisibleCount - 1;
                }
            }

            // Horizontal
            if (m_bHScrollVisible) {
                int  nVisibleExtent = m_oListBox.Width;
                int  nAmplitude = m_nMaxHorizontalExtent - nVisibleExtent;
                if (nAmplitude < 0) nAmplitude = 0;

                HScroll1.Minimum = 0;
                HScroll1.Maximum = nAmplitude;
                if (nAmplitude > 0) {
                    HScroll1.ViewPortMax = nVisibleExtent;
                    HScroll1.LargeChange = nVisibleExtent - 1;
                }
            }
        }



        #region Private event handlers

        private void  m_oListBox_SelectedIndexChanged(object  sender, EventArgs  e)
        {
            int  nListTop = m_oListBox.TopIndex;
            VScroll1.Value = nListTop;

            if (!m_bInternalModif) {
                GarneNix.SimpleEventArgs  arg = new GarneNix.SimpleEventArgs((long)m_oListBox.SelectedIndex, 0);
                OnSelectedIndexChanged(arg);
            }
        }


        private void  m_oListBox_SelectedValueChanged(object  sender, EventArgs  e)
        {
            int  nListTop = m_oListBox.TopIndex;
            VScroll1.Value = nListTop;

            GarneNix.SimpleEventArgs  arg = new GarneNix.SimpleEventArgs(0, 0);
            OnSelectedValueChanged(arg);
        }


        private void  m_oListBox_Scrolled(object  sender, ScrollEventArgs  e)
        {
            int  nListTop = m_oListBox.TopIndex;
            VScroll1.Value = nListTop;
        }


        private void m_oListBox_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }


        public bool HotTrack
        {
            get { return m_bHotTrack; }
            set
            {
                m_bHotTrack = value;
            }
        }


        public bool HotTrackKeepFocus
        {
            get { return m_bHotTrackKeepFocus; }
            set
            {
                m_bHotTrackKeepFocus = value;
            }
        }


        /// <summary>
        /// 0-based index
        /// </summary>
        public int HotItem
        {
            get { return m_nHotItem;  }
            set
            {
                if (!(m_nHotItem == value))
                {
                    if (!(m_nHotItem == value))
                    {
                        m_nHotItem = value;
                    }
                }
            }
        }


        private void m_oListBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }


        private void m_oListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }


        private void m_oListBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }


        private void m_oListBox_MouseMove(object sender, MouseEventArgs e)
        {
            int nPrevHotItem = HotItem;
            Point curLoc = m_oListBox.PointToClient(System.Windows.Forms.Cursor.Position);
            HotItem = m_oListBox.IndexFromPoint(curLoc);
            if (m_bHotTrack)
            {
                if (!(nPrevHotItem == HotItem))
                {
                    InvalidateLine(nPrevHotItem);
                    InvalidateLine(HotItem);
                }
            }
        }


        private void m_oListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int nIndex = m_oListBox.IndexFromPoint(new Point(e.X,e.Y));
                if (nIndex < 0) return;

                if (m_bRightClickSelectable) m_oListBox.SelectedIndex = nIndex;

                GarneNix.SimpleEventArgs arg = new GarneNix.SimpleEventArgs((long)nIndex, 0);
                OnRightClick(arg);
            }
        }


        private void m_oListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (!m_bCheckBoxMode) return;
            int  nIndex = m_oListBox.IndexFromPoint(new Point(e.X,e.Y));
            if (nIndex < 0) return;
            if(!GetEnabled(nIndex))  return;

            // change current value
            bool  bCurChecked = GetCheck(nIndex);
            SetCheck(nIndex, !bCurChecked);
            InvalidateLine(nIndex);
        }


        private void m_oListBox_MouseLeave(object sender, EventArgs e)
        {
            if (m_bHotTrackKeepFocus) return;
            int  nPrevHotItem = m_nHotItem;
            m_nHotItem = -1;
            InvalidateLine(nPrevHotItem);
        }

        #endregion



        private void  InvalidateLine(int nLine)
        {
            int  nLineHeight = m_oListBox.ItemHeight;
            Rectangle  rect = new Rectangle(0, 0, this.Width, nLineHeight);
            int  nDiff = nLine - m_oListBox.TopIndex;
            rect.Y = nDiff * nLineHeight;
            m_oListBox.Invalidate(rect);
        }


        private void  m_oListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // externally drawn when a handler is attached
            if (DrawItem != null) {
                OnDrawItem(e);
            }
            // else draw itself
            else { 
                // Draw the background of the item.
                if (m_bHotTrack) {
                    if (this.Enabled && m_nHotItem == e.Index && e.Index > -1) {
                        e.Graphics.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Highlight), e.Bounds);
                    } else {
                        e.Graphics.FillRectangle(new SolidBrush(m_oListBackColor), e.Bounds);
                    }
                } else {
                    e.DrawBackground();
                }

                // Draw the item content.
                if (e.Index > -1)
                {
                    ListBoxItem oBoxItem = (ListBoxItem)m_oListBox.Items[e.Index];
                    int nImgIndex=oBoxItem.ImageIndex;
                    Size oImgSize = new Size(0,0);
                    if(m_bCheckBoxMode){
                        oImgSize = GalraRo.Properties.Resources.CheckBox1.Size;
                    } else if (m_oImageList != null) {
                        oImgSize = m_oImageList.ImageSize;
                        if (nImgIndex < 0 || nImgIndex >= m_oImageList.Images.Count)  nImgIndex = -1;
                    } else {
                        nImgIndex=-1;
                    }
                    if(m_bCheckBoxMode){
                        int  nVertPos = (e.Bounds.Height-oImgSize.Height)/2;
                        if(nVertPos < 0) nVertPos=0;
                        // draw checked and disabled state
                        bool bItemEnabled = oBoxItem.Enabled;
                        if(!this.Enabled)  bItemEnabled=false;
                        bool bItemChecked = oBoxItem.Checked;
                        if(bItemEnabled){
                            if(bItemChecked) e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1, e.Bounds.Left+2,e.Bounds.Top+nVertPos);
                            else             e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2, e.Bounds.Left+2,e.Bounds.Top+nVertPos);
                        }else{
                            if(bItemChecked) e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1Disabled, e.Bounds.Left+2,e.Bounds.Top+nVertPos);
                            else             e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2Disabled, e.Bounds.Left+2,e.Bounds.Top+nVertPos);
                        }
                        // draw text
                        if(bItemEnabled)   e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString() ,e.Font,new SolidBrush(e.ForeColor),  e.Bounds.Left+oImgSize.Width+4,e.Bounds.Top,StringFormat);
                        else               e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString() ,e.Font,new SolidBrush(m_oDisabledForeColor),  e.Bounds.Left+oImgSize.Width+4,e.Bounds.Top,StringFormat);

                    }else if (nImgIndex > -1) {
                      int  nVertPos = (e.Bounds.Height-oImgSize.Height)/2;
                      if(nVertPos < 0) nVertPos=0;
                      // draw image
                      m_oImageList.Draw(e.Graphics,  e.Bounds.Left+2,e.Bounds.Top+nVertPos, nImgIndex);
                      // draw text
                      e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString() ,e.Font,new SolidBrush(e.ForeColor),  e.Bounds.Left+oImgSize.Width+4,e.Bounds.Top,StringFormat);
                    } else {
                      // draw text
                      e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString() ,e.Font,new SolidBrush(e.ForeColor),  e.Bounds,StringFormat);
                    }
                }

                // Draw the focus rectangle if the ListBox has focus.
                if (!m_bHotTrack) e.DrawFocusRectangle();
            }
        }


        private void  DorrezoListBoxV01_Enter(object  sender, EventArgs  e)
        {
            m_oListBox.Focus();
        }


        private void VScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            int nPos = (int)e.nParam1;
            m_oListBox.TopIndex = nPos;
        }


        private void HScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            int nPos = (int)e.nParam1;
            m_oListBox.HScrollThumbPosition(nPos);
        }


        private void  DorrezoListBoxV01_Paint(object  sender, PaintEventArgs  e)
        {
            if (e.ClipRectangle.Width == 0) return;
            Rectangle  rect = this.ClientRectangle;
            int  l = rect.Left;
            int  t = rect.Top;
            int  r = l + rect.Width - 1;
            int  b;
            b =  m_oListBox.Height+1;
            if (m_bHScrollVisible) b = HScroll1.Top+HScroll1.Height;

            // border
            if (m_bPopupMode) {
                e.Graphics.DrawLine(m_oPenBorder2, new Point(l,t),new Point(r,t));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(l,t),new Point(l,b));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(r,t),new Point(r,b));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(l,b),new Point(r,b));
            } else{
                e.Graphics.DrawLine(m_oPenBorder1, new Point(l,t),new Point(r,t));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(l,t),new Point(l,b));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(r,t),new Point(r,b));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(l,b),new Point(r,b));
            }
        }


        #region Resizing part

        private void  DorrezoListBoxV01_Resize(object  sender, EventArgs  e)
        {
            ResizeInternal();
        }



        private void ResizeInternal()
        {
            if (!m_bLoaded || m_bBatchMode) return;

            int nOrigHeight = this.Height - 2;
            int nOrigWidth = this.Width - 2;
            int nRefHeight=nOrigHeight;

            bool bVertChecked = false;
            bool bHorzChecked = false;
            bool bVscrollTestToggle = true;
            bool bHscrollTestToggle = true;

            while (bVscrollTestToggle || bHscrollTestToggle)
            {
                //-- Compute V Scrollbar visibility
                // this should be only managed here (called when size change, when fonts change, or when inserting datas)
                // adjust height and determine adequate scrollbar visibility once for all
                int nVisibleLines = nOrigHeight / m_oListBox.ItemHeight;
                nRefHeight = nVisibleLines * m_oListBox.ItemHeight;
                m_bVScrollVisible = nVisibleLines < m_oListBox.Items.Count;

                bVscrollTestToggle = (m_bVScrollVisible != bVertChecked);
                if (bVscrollTestToggle)
                {
                    nOrigWidth -= VScroll1.Width;
                    bVertChecked = true;
                }

                //-- Compute H Scrollbar visibility
                m_bHScrollVisible = MustShowHScrollbar(nOrigWidth);

                bHscrollTestToggle = (m_bHScrollVisible != bHorzChecked);
                if (bHscrollTestToggle)
                {
                    nOrigHeight -= HScroll1.Height;
                    bHorzChecked = true;
                }
            }

            // V Scrollbar
            if (m_bVScrollVisible)
            {
                VScroll1.Left = nOrigWidth;
                VScroll1.Top = 1;
                VScroll1.Height = nRefHeight;
            }
            VScroll1.Visible = m_bVScrollVisible;

            // H Scrollbar
            if (m_bHScrollVisible)
            {
                HScroll1.Left = 1;
                HScroll1.Top = nRefHeight;
                HScroll1.Width = nOrigWidth;
            }
            HScroll1.Visible = m_bHScrollVisible;

            // Extent
            m_oListBox.Size = new Size(nOrigWidth, nRefHeight);

            AdjustScrollbar();
        }


        public int  GetMaxFittingWidth()
        {
            if (m_bVScrollVisible)  return m_nMaxHorizontalExtent+VScroll1.Width;
            else                    return m_nMaxHorizontalExtent;
        }


        public int  GetMaxFittingHeight()
        {
            int  nHeight = m_oListBox.Items.Count * m_oListBox.ItemHeight;
            if (MustShowHScrollbar(m_oListBox.Width))  nHeight += HScroll1.Height;
            return nHeight;
        }



        public int  GetFittingHeight()
        {
            int  nOrigHeight = this.Height - 2;

            // apriori
            int  nExtraHeight = 0;
            if (MustShowHScrollbar(m_oListBox.Width))  nExtraHeight = HScroll1.Height;
            nOrigHeight -= nExtraHeight;

            int  nMaxHeight = nOrigHeight / m_oListBox.ItemHeight;

            int  nRefHeight = nMaxHeight * m_oListBox.ItemHeight;

            return nRefHeight + nExtraHeight;
        }


        #endregion


        #region Font management

        private void DorrezoListBoxV01_FontChanged(object sender, EventArgs e)
        {
            m_oListBox.Font = this.Font;
            System.Drawing.Graphics oGraph = this.CreateGraphics();
            int nFontHeight = (int)oGraph.MeasureString("test", m_oListBox.Font).Height;
            m_oListBox.ItemHeight = nFontHeight;
            ComputeExtent(-1);
            ResizeInternal();
        }

        #endregion


        private class ScrollingListBox : ListBox {

            #region Private consts

            private const int  WM_HSCROLL = 0x114;
            private const int  WM_VSCROLL = 0x115;
            private const int  WM_MOUSEWHEEL        = 0x020A;
            private const int  SB_LINELEFT            = 0;
            private const int  SB_LINERIGHT            = 1;
            private const int  SB_LINEUP            = 0;
            private const int  SB_LINEDOWN            = 1;
            private const int  SB_PAGELEFT            = 2;
            private const int  SB_PAGERIGHT            = 3;
            private const int  SB_THUMBPOSITION        = 4;
            private const int  SB_THUMBTRACK        = 5;
            private const int  SB_LEFT                = 6;
            private const int  SB_RIGHT                = 7;
            private const int  SB_ENDSCROLL            = 8;

            private const int  SIF_TRACKPOS = 0x10;
            private const int  SIF_RANGE = 0x1;
            private const int  SIF_POS = 0x4;
            private const int  SIF_PAGE = 0x2;
            private const int  SIF_ALL = (SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS);

            #endregion

            #region Private fields

            bool  mShowScroll;

            private System.ComponentModel.Container components = null;

            #endregion

            #region Win32 Functions

            [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
            static extern int GetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo);
            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern bool PostMessage(int hhwnd, uint msg, IntPtr wparam, IntPtr lparam);

            #endregion


            private struct ScrollInfoStruct {
                public int  cbSize;
                public int  fMask;
                public int  nMin;
                public int  nMax;
                public int  nPage;
                public int  nPos;
                public int  nTrackPos;
            }


            #region Public interface

            [
            Category("Action")
            ]
            public event ScrollEventHandler Scrolled;

            public void HScrollThumbPosition(int nPos)
            {
                int  nWPara = (nPos << 16);
                nWPara |= SIF_POS;
                PostMessage(this.Handle.ToInt32(), WM_HSCROLL, (IntPtr)nWPara, (IntPtr)nPos);
            }

            protected override void WndProc(ref System.Windows.Forms.Message  msg)
            {
                if (msg.Msg == WM_HSCROLL || msg.Msg == WM_VSCROLL)
                {
                    // not only the SB_THUMBPOS, also the SB_ENDSCROLL msg
                    if (Scrolled != null)
                    {
                        ScrollInfoStruct  oSi = new ScrollInfoStruct();
                        oSi.fMask = (int)SIF_ALL;
                        oSi.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(oSi);
                        GetScrollInfo(msg.HWnd, SB_LINELEFT, ref oSi);
                        ScrollEventArgs oScrEventArg = new ScrollEventArgs(ScrollEventType.EndScroll, oSi.nPos);
                        Scrolled(this, oScrEventArg);
                    }
                }
                else if (msg.Msg == WM_MOUSEWHEEL)
                {
                    int  nDelta = HiWord(msg.WParam);

                    /* Instead of passing on the mouse event, send a line scroll message followed by
                     * an end-scroll message, so the scrollbar follows. */
                    if (nDelta < 0) {
                        PostMessage(this.Handle.ToInt32(), WM_VSCROLL, (IntPtr)SB_LINEDOWN, (IntPtr)0);
                        PostMessage(this.Handle.ToInt32(), WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);

                    } else if (nDelta > 0) {
                        PostMessage(this.Handle.ToInt32(), WM_VSCROLL, (IntPtr)SB_LINEUP, (IntPtr)0);
                        PostMessage(this.Handle.ToInt32(), WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);
                    }

                    return;  // do not send message
                }
                base.WndProc(ref msg);
            }

            public static int  HiWord(IntPtr  ptr)
            {
                if ((ptr.ToInt32() & 0x80000000) == 0x80000000)
                    return (ptr.ToInt32() >> 16);
                else
                    return (ptr.ToInt32() >> 16) & 0xffff;
            }


            public ScrollingListBox()
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            protected override CreateParams CreateParams
            {
                get 
                {
                    CreateParams  Params = base.CreateParams;
                    if (!mShowScroll)  Params.Style &= ~0x200000;   // Turn off WS_VSCROLL
                    if (!mShowScroll)  Params.Style &= ~0x100000;   // Turn off WS_HSCROLL
                    return Params;
                }
            }

            [
            DefaultValue(false),
            ]
            public bool ShowScrollbar
            {
                get { return mShowScroll; }
                set
                {
                    if (value == mShowScroll) return;
                    mShowScroll = value;
                    if (this.Handle != System.IntPtr.Zero) this.RecreateHandle();
                }
            }

            #endregion // Public interface


            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
            }
        }
    }
}

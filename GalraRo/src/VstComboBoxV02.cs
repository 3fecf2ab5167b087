/*
 * Implements an owner-drawn drop-down selector that keeps its items (text, image index, check
 * flag) in a list of its own. OnPaintBackground draws the box and the drop button, and the Paint
 * handler draws the selected text, optional image, or joined checked texts. A press and a release
 * inside the control open a popup list box that is created lazily and refilled from the item list
 * on every opening. The popup then reports back either the new selection, which closes it and
 * raises SelectedIndexChanged, or check changes, which are copied into the item list. Arrow keys
 * also step the selection without opening the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
namespace GalraRo
{
	[DefaultEvent("SelectedIndexChanged")]
	[Designer(typeof(UserControlDesigner))]
	public partial class VstComboBoxV02 : UserControl
	{
		#region Events Management

		public event EventHandler EnterKey;
		protected virtual void OnEnterKey( EventArgs e )
		{
			if( EnterKey != null )
				EnterKey( this, e );
		}

		public event EventHandler EscKey;
		protected virtual void OnEscKey( EventArgs e )
		{
			if( EscKey != null )
				EscKey( this, e );
		}

		public event GarneNix.SimpleEventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged( GarneNix.SimpleEventArgs e )
		{
			if( SelectedIndexChanged != null )
				SelectedIndexChanged( this, e );
		}

		#endregion

		#region Variables membres privees

		/// <summary>
		/// Pen 1 draws the top and left border, and pen 2 draws a line one pixel above the bottom
		/// row.
		/// </summary>
		Pen m_oPenBorder1 = new Pen( Color.FromArgb( 172, 168, 153 ) );
		Pen m_oPenBorder2 = new Pen( Color.FromArgb( 255, 255, 255 ) );

		/// <summary>
		/// These defaults are replaced in the constructor by the size of the drop button image.
		/// </summary>
		int m_nDropWidth = 21;
		int m_nDropHeight = 24;

		bool m_bFocused = false;
		bool m_bDropped = false;
		bool m_bMouseDown = false;
		/// <summary>
		/// Selects the drop button bitmap: 0 after the mouse leaves, 1 on hover or after a release
		/// inside, 2 while pressed, and any other value the fourth bitmap.
		/// </summary>
		int m_nImageIdx = 0;

		Color m_oBoxColor = Color.FromArgb( 60, 60, 60 );
		VstListBoxV01 m_oListBox = null;
		PoperContainer m_poperContainer = null;
		List<DorrezoComboBoxItem> m_oList = null;
		ImageList m_oImageList = null;

		/// <summary>
		/// A value of -1 means no selection; painting ignores any index outside the item list.
		/// </summary>
		int m_nSelectedIndex = -1;
		bool m_bCanShowHScrollbar = false;
		int m_nMaxDropHeight = 250;
		bool m_bCheckBoxMode = false;
		bool m_bLabelMode = false;
		string m_sNoneString = "None";
		bool m_bHighlighted = false;
		Color m_oHighlightBackColor = Color.FromArgb( 49, 106, 197 );
		/// <summary>
		/// All bits are set, so every item is enabled until SetEnableds is called.
		/// </summary>
		ulong m_nEnableds = 0xFFFFFFFFFFFFFFFF;

		/// <summary>
		/// Setters and Resize repaint only after Load has set this flag.
		/// </summary>
		bool m_bLoaded = false;

		#endregion

        #region Constructeur

        public VstComboBoxV02()
        {
            InitializeComponent();

            m_nDropWidth = Properties.Resources.ComboBoxDropA.Width;
            m_nDropHeight = Properties.Resources.ComboBoxDropA.Height;
        }

		#endregion

		#region Gestion du loading

		private void TestControl_Load( object sender, EventArgs e )
		{
			m_bLoaded = true;
		}

		private void TestControl_Resize( object sender, EventArgs e )
		{
			if( m_bLoaded )
				Refresh();
		}

		#endregion

		#region Ajout d'elements
            /// <summary>
            /// The selected index is kept as it is; painting shows no text while that index lies
            /// outside the emptied list.
            /// </summary>
            public void Clear()
            {
                if (m_oList != null)
                    m_oList.Clear();
            }
	
            public void AddString( string sText )
            {
                AddString( sText, -1 );
            }

			/// <summary>
			/// An image index of -1 means the item has no image. The list is created by the first
			/// added item.
			/// </summary>
			public void AddString( string sText, int nImageIndex )
			{
				if( m_oList == null )
					m_oList = new List<DorrezoComboBoxItem>();
	
				DorrezoComboBoxItem oItem = new DorrezoComboBoxItem( sText, nImageIndex );
				m_oList.Add( oItem );
			}

		#endregion

		#region Dessin du controle

		/// <summary>
		/// In label mode only the back color is filled and no button is drawn. Otherwise the width
		/// is split into a text area and a button strip, so a width of 274 with a drop width of 21
		/// gives a text area 253 wide and a button starting at x 253.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs e )
		{
			if( m_bLabelMode )
			{
				e.Graphics.FillRectangle( new SolidBrush( BackColor ), e.ClipRectangle );
			}
			else
			{
				Rectangle oRectIn = new Rectangle( 0, 0, Width - m_nDropWidth, Height );
				Rectangle oRectBouton = new Rectangle( oRectIn.Width, 0, m_nDropWidth, Height );

				Color oBackColor = Color.Gray;

				// Remplissage du fond
				if( m_bFocused && ! m_bDropped )
				{
					// With focus and no open popup, a highlight is drawn inset from the text area;
					// for a 253 by 24 area it covers (3, 3, 248, 17).
					e.Graphics.FillRectangle( new SolidBrush( m_oBoxColor ), oRectIn );

					Rectangle oRectSelItem = oRectIn;
					oRectSelItem.X += 3;
					oRectSelItem.Y += 3;
					oRectSelItem.Width -= 5;
					oRectSelItem.Height -= 7;
					e.Graphics.FillRectangle( new SolidBrush( SystemColors.Highlight ), oRectSelItem );
				}
				else
					e.Graphics.FillRectangle( new SolidBrush( m_bHighlighted ? m_oHighlightBackColor : m_oBoxColor ), oRectIn );


				// Dessin de la bordure
				int nMinX = oRectIn.Left;
				int nMinY = oRectIn.Top;
				int nMaxX = nMinX + oRectIn.Width - 1;
				int nMaxY = nMinY + oRectIn.Height - 1;

				e.Graphics.DrawLine( m_oPenBorder1, new Point( nMinX, nMinY ), new Point( nMaxX, nMinY ) );
				e.Graphics.DrawLine( m_oPenBorder1, new Point( nMinX, nMinY ), new Point( nMinX, nMaxY ) );

				e.Graphics.DrawLine( m_oPenBorder2, new Point( nMinX, nMaxY - 1 ), new Point( nMaxX, nMaxY - 1 ) );
				// The bottom row is painted in the back color, which leaves the light line one row
				// above it.
				e.Graphics.DrawLine( new Pen( BackColor ), new Point( nMinX, nMaxY ), new Point( nMaxX, nMaxY ) );


				PaintDropButton( e );
			}
		}
	
		/// <summary>
		/// Stretches the button bitmap to the control height in three slices: the top three rows, a
		/// three-row middle band stretched from y 3 to the bottom, and the last three rows drawn
		/// over the end of that band. nFullWidth holds Height. A 15 by 12 glyph is then centred, so
		/// a height of 24 puts it at y 6.
		/// </summary>
		private void PaintDropButton( PaintEventArgs e )
		{
			int nMinX = Width - m_nDropWidth;
			int nDimX = m_nDropWidth;
			int nDimY = m_nDropHeight;
			int nFullWidth = Height;

			Image oImg;

			if( m_nImageIdx == 0 )
				oImg = Properties.Resources.ComboBoxDropA.ToBitmap();
			else if( m_nImageIdx == 1 )
				oImg = Properties.Resources.ComboBoxDropB.ToBitmap();
			else if( m_nImageIdx == 2 )
				oImg = Properties.Resources.ComboBoxDropC.ToBitmap();
			else
				oImg = Properties.Resources.ComboBoxDropD.ToBitmap();

			Rectangle oRectSrc = new Rectangle( 0, 0, nDimX, 3 );
			Rectangle oRectDst = new Rectangle( nMinX, 0, nDimX, 3 );
			e.Graphics.DrawImage( oImg, oRectDst, oRectSrc, GraphicsUnit.Pixel );

			oRectSrc = new Rectangle( 0, 3, nDimX, 3 );
			oRectDst = new Rectangle( nMinX, 3, nDimX, nFullWidth - 3 );
			e.Graphics.DrawImage( oImg, oRectDst, oRectSrc, GraphicsUnit.Pixel );

			oRectSrc = new Rectangle( 0, nDimY - 3, nDimX, 3 );
			oRectDst = new Rectangle( nMinX, nFullWidth - 3, nDimX, 3 );
			e.Graphics.DrawImage( oImg, oRectDst, oRectSrc, GraphicsUnit.Pixel );

			oRectSrc = new Rectangle( 3, 6, 15, 12 );
			int nDecalY = (nFullWidth / 2) - 6;
			oRectDst = new Rectangle( nMinX + 3, nDecalY, 15, 12 );
			e.Graphics.DrawImage( oImg, oRectDst, oRectSrc, GraphicsUnit.Pixel );
		}

		private void TestControl_Paint( object sender, PaintEventArgs e )
		{
			// Insets the text rectangle by three pixels on each side and stops it before the drop
			// button strip.
			Rectangle oRectText = new Rectangle( 3, 3, Width - m_nDropWidth - 6, Height - 6 );

			string sText = "";
			int nImageIdx = -1;
			if( m_oList != null )
			{
				if( m_nSelectedIndex >= 0 && m_nSelectedIndex < m_oList.Count )
				{
					sText = m_oList[ m_nSelectedIndex ].Text;
					nImageIdx = m_oList[ m_nSelectedIndex ].ImageIndex;
				}

				// An image index is kept only when an image list exists and the index is within
				// its range; otherwise the text is drawn alone.
				if( nImageIdx != -1 )
				{
					if( m_oImageList == null )
						nImageIdx = -1;
					else
					{
						if( nImageIdx < 0 || nImageIdx >= m_oImageList.Images.Count )
							nImageIdx = -1;
					}
				}
			}

			StringFormat oStr = new StringFormat( StringFormat.GenericDefault );
			oStr.Trimming = StringTrimming.None;
			oStr.FormatFlags = StringFormatFlags.NoWrap;
			oStr.LineAlignment = StringAlignment.Center;


			// In checkbox mode the checked texts are appended after any valid selected text. With
			// items A, B and C, A and C checked and no selection, this gives "A; C", and with none
			// checked it gives NoneString. With no item list the text stays empty.
			if( m_bCheckBoxMode )
			{
				if( m_oList != null )
				{
					int nCount = m_oList.Count;
					for( int i=0; i<nCount; i++ )
					{
						if( m_oList[ i ].Checked )
						{
							if( sText != "" )
								sText += "; ";
							sText += m_oList[ i ].Text;
						}
					}

					if( sText == "" )
						sText = m_sNoneString;
				}

				e.Graphics.DrawString( sText, Font, new SolidBrush( ForeColor ), oRectText, oStr );
			}
			else if( nImageIdx != -1 )
			{
				// Centres the image vertically, never above the text rectangle, 2 pixels in from
				// the left. A 16 by 16 image in an 18 pixel high rectangle gives an offset of 1,
				// and the text starts 20 pixels further right, with its width never below 1.
				Size oSize = m_oImageList.ImageSize;
				int nDecalY = ( oRectText.Height - oSize.Height ) / 2;
				if( nDecalY < 0 )
					nDecalY = 0;

				int nDecalX = 2;

				m_oImageList.Draw( e.Graphics,
									oRectText.Left + nDecalX,
									oRectText.Top + nDecalY,
									nImageIdx );

				Rectangle oRectText2 = oRectText;

				int nOffsetX = oSize.Width + nDecalX * 2;
				oRectText2.X += nOffsetX;
				int nW1 = oRectText2.Width - nOffsetX;
				if( nW1 < 1 )
					nW1 = 1;
				oRectText2.Width = nW1;

				e.Graphics.DrawString( sText, Font, new SolidBrush( ForeColor ), oRectText2, oStr );
			}
			else
				e.Graphics.DrawString( sText, Font, new SolidBrush( ForeColor ), oRectText, oStr );
		}

		#endregion

		#region Mouse management

		private void TestControl_MouseEnter( object sender, EventArgs e )
		{
			m_nImageIdx = 1;
			Refresh();
		}

		private void TestControl_MouseLeave( object sender, EventArgs e )
		{
			m_nImageIdx = 0;
			Refresh();
		}

		private void TestControl_MouseDown( object sender, MouseEventArgs e )
		{
			PerformMouseDown();
		}

		private void TestControl_MouseUp( object sender, MouseEventArgs e )
		{
			PerformMouseUp();
		}

		/// <summary>
		/// A press is recorded only when a drop-down is allowed, so a press just after the popup
		/// closed cannot reopen it on release.
		/// </summary>
		private void PerformMouseDown()
		{
			if( CanDropDownNow() )
			{
				m_bMouseDown = true;
				m_nImageIdx = 2;
				Refresh();
			}
		}

		private void PerformMouseUp()
		{
			// Tests the current screen mouse position against the control's screen rectangle. The
			// popup opens only if the release is inside and a press was recorded. A release
			// outside shows the normal button image, and the press flag is always cleared.
			if( RectangleToScreen( ClientRectangle ).Contains( Control.MousePosition ) )
			{
				if( m_bMouseDown )
				{
					m_nImageIdx = 1;
					Refresh();
					OpenDropDown();
				}
			}
			else
			{
				m_nImageIdx = 0;
				Refresh();
			}

			m_bMouseDown = false;
		}

		#endregion

		#region General properties

		[ Description( "The drop-down list can show a horizontal scrollbar." )]
		[ DefaultValue( false ) ]
		public bool CanShowHScrollbar
		{
			get
			{
				return m_bCanShowHScrollbar;
			}

			set
			{
				m_bCanShowHScrollbar = value;
			}
		}

		[ Description( "Gets or sets the maximum height of the drop-down list." )]
		[ DefaultValue( 250 ) ]
		public int MaxDropHeight
		{
			get
			{
				return m_nMaxDropHeight;
			}

			set
			{
				m_nMaxDropHeight = value;
			}
		}

		#endregion

		#region Drop Down

			private bool CanDropDownNow()
			{
				// A label never drops down.
				if( m_bLabelMode )
					return false;

				// A press within 100 ms of the popup closing is ignored, so the click that
				// dismissed the popup over this control does not reopen it at once. The elapsed
				// time is taken modulo 2^32, so it stays right once the tick count has wrapped.
				long lTickCount = Environment.TickCount;
				long lLastCloseTime = 0;
				
				if( m_poperContainer != null )
					lLastCloseTime = m_poperContainer.GetLastCloseTime();

				long lEllapsed = (uint)( lTickCount - lLastCloseTime );
				return ( lEllapsed >= 100 );
			}

			/// <summary>
			/// The list box is built once; its image list and check mode are passed here and later
			/// updated through the property setters. On every opening it is refilled and given the
			/// current selection as both its selected and hot item.
			/// </summary>
			private void OpenDropDown()
			{
				if( ! CanDropDownNow() )
					return;
	
				if( m_oListBox == null )
				{
					m_oListBox = new VstListBoxV01();
					m_oListBox.PopupMode = true;
					m_oListBox.Size = new Size( 180, 300 );
					m_oListBox.Font = Font;
					m_oListBox.HotTrack = true;
					m_oListBox.SelectedIndexChanged += new GarneNix.SimpleEventHandler( m_oListBox_SelectedIndexChanged );

					m_oListBox.SetImageList( ref m_oImageList );

					m_oListBox.CheckBoxMode = m_bCheckBoxMode;
				}
	
				FillListBox();

				m_oListBox.SelectedIndex = m_nSelectedIndex;
				m_oListBox.HotItem = m_nSelectedIndex;

				// calcul de la hauteur optimale
				int nHeight = 0;
				m_oListBox.CanShowHScrollbar = m_bCanShowHScrollbar;
				// The height is the list box's maximum fitting height plus 2, limited to
				// MaxDropHeight and to at least 19. The final height is then taken from
				// GetFittingHeight at that limited height, plus 2. With a maximum fitting height
				// of 400 and the default limit, the first value is 250.
				nHeight = m_oListBox.GetMaxFittingHeight() + 2;

				if( nHeight > m_nMaxDropHeight )
					nHeight = m_nMaxDropHeight;

				if( nHeight < 19 )
					nHeight = 19;

				m_oListBox.Height = nHeight;
				m_oListBox.Height = m_oListBox.GetFittingHeight() + 2;

				m_oListBox.Width = Width;

				// The popup container is created once and keeps its PopupClosed handler for later
				// openings.
				if( m_poperContainer == null )
				{
					m_poperContainer = new PoperContainer( m_oListBox );
					m_poperContainer.PopupClosed += new EventHandler( m_poperContainer_PopupClosed );
				}

				// While this is set, OnPaintBackground skips the focus highlight; PopupClosed
				// clears it.
				m_bDropped = true;
				m_poperContainer.Show( this );
				m_oListBox.Focus();
	
				Refresh();
			}

			private void m_poperContainer_PopupClosed( object sender, EventArgs e )
			{
				m_bDropped = false;

				Refresh();
			}

			private void m_oListBox_SelectedIndexChanged( object sender, GarneNix.SimpleEventArgs e )
			{
				// In checkbox mode the checks are copied back for as many items as both lists
				// hold, and the popup stays open.
				if( m_bCheckBoxMode )
				{
					if( m_oList == null )
						return;

					int nCount = m_oListBox.GetCount();
					if( nCount > m_oList.Count )
						nCount = m_oList.Count;

					for( int i=0; i<nCount; i++ )
					{
						bool bBase = m_oListBox.GetCheck( i );
						m_oList[ i ].Checked = bBase;
					}

					Refresh();
				}
				else
				{
					bool bRefresh = false;

					// The new index comes from e.nParam1. The popup closes on any choice, and the
					// event is raised only when the index changed, after the repaint.
					int nNewIndex = (int)e.nParam1;
					if( nNewIndex != m_nSelectedIndex )
					{
						bRefresh = true;
						m_nSelectedIndex = nNewIndex;
					}

					if( m_poperContainer != null )
						m_poperContainer.Close();

					if( bRefresh )
					{
						Refresh();
						GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs( m_nSelectedIndex, 0 );
						OnSelectedIndexChanged( oEvent );
					}
				}
			}

		#endregion

		#region ListBox management

			private void FillListBox()
			{
				// Does nothing until both the list box and the item list exist.
				if( m_oListBox == null || m_oList == null )
					return;

				int nCount = m_oList.Count;
				// The list box is fully rebuilt each time, and the enabled mask is applied after
				// the items are added.
				m_oListBox.Clear();

				for( int i=0; i<nCount; i++ )
				{
					m_oListBox.Add( m_oList[ i ].Text, m_oList[ i ].ImageIndex, m_oList[ i ].Checked );
				}
				m_oListBox.SetEnableds( m_nEnableds );
			}

		#endregion

		#region Focus management

			private void TestControl_Enter( object sender, EventArgs e )
			{
				m_bFocused = true;
				Refresh();
			}

			private void TestControl_Leave( object sender, EventArgs e )
			{
				m_bFocused = false;
				Refresh();
			}


			/// <summary>
			/// Marks the arrow keys as input keys so they reach KeyDown instead of moving the
			/// focus.
			/// </summary>
			protected override bool IsInputKey( Keys keyData )
			{
				switch( keyData )
				{
					case Keys.Left:
					case Keys.Up:
					case Keys.Right:
					case Keys.Down:
						return true;
				}

				return base.IsInputKey( keyData );
			}

			/// <summary>
			/// Return and Escape only raise their events. The arrow keys step the selection by one
			/// without wrapping, so from -1 Down selects 0, while Up at 0 or -1 changes nothing.
			/// The event is raised only on a change, and the popup is not updated.
			/// </summary>
			private void TestControl_KeyDown( object sender, KeyEventArgs e )
			{
				if( m_bLabelMode )
					return;

				System.EventArgs oEvt;
				if( e.KeyCode == Keys.Return )
				{
					oEvt = new System.EventArgs();
					OnEnterKey( oEvt );
				}
				else if( e.KeyCode == Keys.Escape )
				{
					oEvt = new System.EventArgs();
					OnEscKey( oEvt );
				}
				else if( e.KeyCode == Keys.Down || e.KeyCode == Keys.Right )
				{
					if( m_oList == null )
						return;

					int nCount = m_oList.Count;
					int nSel = m_nSelectedIndex + 1;
					if( nSel < nCount )
					{
						m_nSelectedIndex = nSel;
						Refresh();
						GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs( m_nSelectedIndex, 0 );
						OnSelectedIndexChanged( oEvent );
					}
				}
				else if( e.KeyCode == Keys.Up || e.KeyCode == Keys.Left )
				{
					if( m_oList == null )
						return;

					int nSel = m_nSelectedIndex - 1;
					if( nSel >= 0 )
					{
						m_nSelectedIndex = nSel;
						Refresh();
						GarneNix.SimpleEventArgs oEvent = new GarneNix.SimpleEventArgs( m_nSelectedIndex, 0 );
						OnSelectedIndexChanged( oEvent );
					}
				}
			}

		#endregion

		#region SelectedIndex management

			public int SelectedIndex
			{
				get { return m_nSelectedIndex; }
				set
				{
					// Any value is stored without a range check and no event is raised; painting
					// shows nothing for an index outside the list.
					m_nSelectedIndex = value;
					if( m_bLoaded )
						Refresh();
				}
			}
			
			public int GetCount()
			{
				if( m_oList == null )
					return 0;

				return m_oList.Count;
			}

            public ImageList ImageList
            {
                get { return m_oImageList; }
                set {
                    // An existing list box receives the new list at once; one created later
                    // receives it in OpenDropDown.
                    m_oImageList = value;
                    if( m_oListBox != null )
                        m_oListBox.SetImageList(ref m_oImageList);
                }
            }

			public string GetString( int nIndex )
			{
				if( m_oList == null )
					return "";

				if( nIndex < 0 || nIndex >= m_oList.Count )
					return "";

				return m_oList[ nIndex ].Text;
			}

		#endregion

		#region Behavior and appearance

			public bool Highlighted
			{
				get { return m_bHighlighted; }
				set
				{
					// The highlight color fills the text area only when it does not have focus
					// with the popup closed.
					m_bHighlighted = value;
					if( m_bLoaded )
						Refresh();
				}
			}

			public Color HighlightBackColor
			{
				get { return m_oHighlightBackColor; }
				// Does not repaint; the new color is used at the next paint.
				set { m_oHighlightBackColor = value; }
			}

			/// <summary>
			/// Text shown in checkbox mode when no item is checked.
			/// </summary>
			public string NoneString
			{
				get { return m_sNoneString; }
				set
				{
					m_sNoneString = value;
					if( m_bLoaded )
						Refresh();
				}
			}

			/// <summary>
			/// The text is drawn with Font.
			/// </summary>
			public Font TextFont
			{
				get { return Font; }
				set { Font = value; }
			}

			[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
			[Description( "Display the textbox as a locked label" )]
			[Category( "Behavior" )]
			[ DefaultValue( false ) ]
			[Browsable( true )]
			public bool LabelMode
			{
				get
				{
					return m_bLabelMode;
				}

				set
				{
					m_bLabelMode = value;
					if( m_bLoaded )
						Refresh();
				}
			}

		#endregion

		#region CheckBox Mode

			public bool CheckBoxMode
			{
				get
				{
					return m_bCheckBoxMode;
				}

				set
				{
					// An existing list box is switched too; one created later takes the mode in
					// OpenDropDown.
					m_bCheckBoxMode = value;

					if( m_oListBox != null )
						m_oListBox.CheckBoxMode = value;

                    if (m_bLoaded)
                    	Refresh();
				}
			}

			/// <summary>
			/// Checks are kept in m_oList, which refills the list box on each drop-down, and in the
			/// list box once it exists.
			/// </summary>
			public void SetCheck( int nIndex, bool bChecked )
			{
				// Outside checkbox mode the call is ignored. The item list is updated only for an
				// index in range, but the list box receives the index as it was given.
				if( ! m_bCheckBoxMode )
					return;

				if( m_oList != null && nIndex >= 0 && nIndex < m_oList.Count )
					m_oList[ nIndex ].Checked = bChecked;

				if( m_oListBox != null )
					m_oListBox.SetCheck( nIndex, bChecked );

				if( m_bLoaded )
					Refresh();
			}

			public bool GetCheck( int nIndex )
			{
				if( ! m_bCheckBoxMode )
					return false;

				// Once the list box exists, its state is read in place of the item list.
				if( m_oListBox != null )
					return m_oListBox.GetCheck( nIndex );

				// Before the first drop-down the checks are only in m_oList.
				if( m_oList != null && nIndex >= 0 && nIndex < m_oList.Count )
					return m_oList[ nIndex ].Checked;

				return false;
			}

			public void SetChecks( ulong nCheckBitMask )
			{
				if( ! m_bCheckBoxMode )
					return;

				if( m_oList != null )
				{
					// Bit i sets item i for at most 64 items, so the mask 5 checks items 0 and 2
					// and unchecks the others.
					for( int i=0; i<m_oList.Count && i<64; i++ )
						m_oList[ i ].Checked = ( ( nCheckBitMask >> i ) & 1 ) != 0;
				}

				if( m_oListBox != null )
					m_oListBox.SetChecks( nCheckBitMask );

				if( m_bLoaded )
					Refresh();
			}

			/// <summary>
			/// Returns 0 when not in checkbox mode.
			/// </summary>
			public ulong GetChecks()
			{
				if( ! m_bCheckBoxMode )
					return 0;

				if( m_oListBox != null )
					return m_oListBox.GetChecks();

				// Before the first drop-down the checks are only in m_oList.
				if( m_oList == null )
					return 0;

				// Builds the mask from the item list, so items 0 and 3 checked give 9.
				ulong nChecks = 0;
				for( int i=0; i<m_oList.Count && i<64; i++ )
				{
					if( m_oList[ i ].Checked )
						nChecks |= ( 1UL << i );
				}

				return nChecks;
			}

			/// <summary>
			/// Bit i enables item i; the mask is applied to the list on every drop-down.
			/// </summary>
			public void SetEnableds( ulong nEnabledBitMask )
			{
				// The mask is stored so that FillListBox applies it to a list box created later.
				m_nEnableds = nEnabledBitMask;

				if( m_oListBox != null )
					m_oListBox.SetEnableds( nEnabledBitMask );
			}


		#endregion


        /// <summary>
        /// Gives the control a baseline snap line at 17 pixels in the designer, in addition to the
        /// default snap lines.
        /// </summary>
        internal class UserControlDesigner : ControlDesigner
        {
            public override bool ParticipatesWithSnapLines
            {
                get { return true; }
            }

            public override System.Collections.IList SnapLines
            {
                get
                {

                    List<SnapLine> list = new List<SnapLine>();

                    int cnt = base.SnapLines.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        SnapLine line = (SnapLine)base.SnapLines[i];
                        list.Add(line);
                    }

                    list.Add(new SnapLine(SnapLineType.Baseline, 17));

                    return list;
                }
            }
        }
	}
}

/*
 * Draws a custom button as a UserControl. The paint handler draws an eight-piece bitmap border
 * chosen by state (normal, hover, held, pushed), then either a centred picture or icon or the
 * text, plus an optional footer image near the bottom. Mouse, keyboard and focus handlers change a
 * few shared flags, and each change goes through UpdateVisibility, which recomputes the label and
 * image rectangles and then repaints at once. A left-button release inside the control, or a Space
 * release, toggles the pushed state in push mode and queues ButtonClick to run after that repaint.
 * A 300 ms timer runs only while hovered and rechecks the cursor, clearing the hover state once it
 * is outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// ButtonClick is the designer's default event, so double-clicking the control in the designer
	/// wires that handler.
	/// </summary>
	[DefaultEvent("ButtonClick")]
	public class VstButtonV02 : UserControl
	{
		//holds the button's picture or icon and paints it transparently
		//on the UserControl
		private class TransPictureBox : Control
		{
			/// <summary>
			/// Plain storage; setting an image here neither resizes nor repaints, so callers such
			/// as SetImageInternal set the Size and invalidate themselves.
			/// </summary>
			public Image Picture
			{
				set
				{
					m_oPicture = value;
				}

				get
				{
					return m_oPicture;
				}
			}

			public Image PictureDisabled
			{
				set
				{
					m_oPictureDisabled = value;
				}

				get
				{
					return m_oPictureDisabled;
				}
			}

			public Icon Icon
			{
				set
				{
					m_oIcon = value;
				}

				get
				{
					return m_oIcon;
				}
			}

			public Icon IconDisabled
			{
				set
				{
					m_oIconDisabled = value;
				}

				get
				{
					return m_oIconDisabled;
				}
			}

			//----------------------------------------
			public bool bImageAvailable()
			{
				if ((m_oPicture == null) && (m_oIcon == null))
					return false;

				return true;
			}

			/// <summary>
			/// The picture wins over the icon when both are set, and (0, 0) comes back when neither
			/// is set; the disabled images are never measured.
			/// </summary>
			public Size GetImageSize()
			{
				Size oSize = new Size(0, 0);
				if (m_oPicture != null)
					oSize = m_oPicture.Size;
				else if (m_oIcon != null)
					oSize = m_oIcon.Size;
				return oSize;
			}
			//private data members
			private Image m_oPicture = null;
			private Image m_oPictureDisabled = null;
			private Icon m_oIcon = null;
			private Icon m_oIconDisabled = null;

			public TransPictureBox()
			{
			}

			/// <summary>
			/// Left empty so nothing behind the box is erased, which keeps the transparent style
			/// set in CreateParams effective.
			/// </summary>
			protected override void OnPaintBackground(PaintEventArgs pevent)
			{
				//do nothing
			}

			protected override void OnPaint(PaintEventArgs pe)
			{
				PaintOnControl(pe, 0, 0);
			}

			/// <summary>
			/// The picture and the icon are drawn at the same point, so when both are set the icon
			/// lands over the picture. A disabled image is used only while Enabled is false and
			/// that image exists; otherwise the normal one is drawn even when disabled. Enabled is
			/// copied from the button by UpdateVisibility.
			/// </summary>
			public void PaintOnControl(PaintEventArgs pe, int x, int y)
			{
				if (m_oPicture != null)
				{
					if (Enabled || (m_oPictureDisabled == null))
						pe.Graphics.DrawImage(m_oPicture, x, y, m_oPicture.Width, m_oPicture.Height);
					else
						pe.Graphics.DrawImage(m_oPictureDisabled, x, y, m_oPictureDisabled.Width, m_oPictureDisabled.Height);
				}

				if (m_oIcon != null)
				{
					if (Enabled || (m_oIconDisabled == null))
						pe.Graphics.DrawIcon(m_oIcon, x, y);
					else
						pe.Graphics.DrawIcon(m_oIconDisabled, x, y);
				}
			}

			protected override CreateParams CreateParams
			{
				get
				{
					CreateParams cp = base.CreateParams;
					cp.ExStyle |= 0x20; //WS_EX_TRANSPARENT
					return cp;
				}
			}
		}

		//private data members
		bool m_bPushMode;
		bool m_bPushed;
		/// <summary>
		/// When true, a pushed button may be clicked again to unpush it; when false,
		/// PerformMouseDown ignores presses while pushed.
		/// </summary>
		bool m_bUnpushable;

		//custom event handler
		public delegate void ButtonClickHandler(object sender, GarneNix.ButtonEventArgs e);
		private ButtonClickHandler m_oButtonClickHandler;
		public event ButtonClickHandler ButtonClick
		{
			// The Synchronized attribute makes add and remove lock on this instance, so two
			// threads cannot lose a handler while combining or removing delegates at once.
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_oButtonClickHandler = (ButtonClickHandler)System.Delegate.Combine(m_oButtonClickHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_oButtonClickHandler = (ButtonClickHandler)System.Delegate.Remove(m_oButtonClickHandler, value);
			}
		}
		/// <summary>
		/// The handler list is copied to a local first, so a remove that runs between the null
		/// check and the call cannot leave a null delegate to invoke.
		/// </summary>
		protected virtual void OnButtonClick(GarneNix.ButtonEventArgs e)
		{
			var tmp = m_oButtonClickHandler;
			if (tmp != null)
				tmp(this, e);
		}


		/// <summary>
		/// The state flags and text get their starting values before InitializeComponent sets the
		/// size, colours and event wiring.
		/// </summary>
		public VstButtonV02()
		{
			//user create this control
			//initialize private data members
			m_bPushMode = false;
			m_bPushed = false;
			m_bUnpushable = false;

			m_oText = "";

			InitializeComponent();
		}

		/// <summary>
		/// Computes the layout once the control is loaded, when Width, Height and the font are
		/// final.
		/// </summary>
		private void VstButtonV02_Load(object sender, EventArgs e)
		{
			UpdateVisibility();
		}

		/// <summary>
		/// The paint handler fills the clip rectangle itself, and together with DoubleBuffered this
		/// avoids a visible clear between frames.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			//avoid flicker, so we never clear background
		}

		/// <summary>
		/// Every layout rectangle depends on Width and Height, so each resize recomputes them and
		/// repaints.
		/// </summary>
		private void VstButtonV02_Resize(object sender, EventArgs e)
		{
			UpdateVisibility();
		}

		/// <summary>
		/// False while the left button or Space is held after a press that PerformMouseDown
		/// accepted.
		/// </summary>
		private bool m_bButtonUp = true;
		/// <summary>
		/// True only between an accepted press and its release or abort; MouseLeave and Leave use
		/// it to cancel a pending press.
		/// </summary>
		private bool m_bMouseDown = false;
		/// <summary>
		/// Set by PerformMouseEnter and cleared by PerformMouseLeave; it selects the hover border
		/// and gates the timer.
		/// </summary>
		private bool m_bMouseHover = false;
		/// <summary>
		/// Records whether the last focus arrived while hovered; the focus rectangle is drawn only
		/// when this is false, that is, for keyboard focus.
		/// </summary>
		private bool m_bFocusedByMouse = true;

		/// <summary>
		/// Holds the main picture or icon; it is null when no image was set or when every image was
		/// last set to null.
		/// </summary>
		private TransPictureBox m_oTransPictureBox = null;
		/// <summary>
		/// Same role as m_oTransPictureBox, for the image drawn near the bottom edge.
		/// </summary>
		private TransPictureBox m_oFooterTransPictureBox = null;

		/// <summary>
		/// These rectangles are recomputed by ResizeLabel, ResizePicture and ResizeFooterPicture,
		/// and only the Paint handler reads them.
		/// </summary>
		private Rectangle m_oLabelRect = new Rectangle(0, 0, 100, 17);
		private Rectangle m_oPictureRect = new Rectangle(0, 0, 100, 17);
		private Rectangle m_oFooterPictureRect = new Rectangle(49, 8, 50, 8);

		/// <summary>
		/// Spans the space between the left and right edge bitmaps and centres a row one text line
		/// high. Line height comes from measuring a sample word in the text font, so a TextFont
		/// change takes effect at the next UpdateVisibility. Example: Height 40 and a measured
		/// height of 16 give nTy = 20 - 8 - 4 = 8, or 10 while drawn pressed.
		/// </summary>
		private void ResizeLabel()
		{
			int nLx = Properties.Resources.ButtonUpEdge2.Width - 1;
			int nWidth = Width -
				Properties.Resources.ButtonUpEdge6.Width -
				nLx + 2;
			SizeF sizeF = this.CreateGraphics().MeasureString("good", m_oTextFont);
			int nHeight = (int)sizeF.Height;
			int nTy = Height / 2 - nHeight / 2 - 4;
			// Push mode draws the pressed look both while pushed and while held; outside push mode
			// only a hold does.
			bool bPaintAsPushed = (m_bPushMode && m_bPushed) ||
				(m_bPushMode && !m_bButtonUp);
			if (m_bButtonUp && !bPaintAsPushed)
			{
			}
			else
			{
				// A 2-pixel right and down shift makes the text look sunken while pressed.
				nLx += 2; nTy += 2;
			}

			m_oLabelRect = new Rectangle(nLx, nTy, nWidth, nHeight);
		}

		/// <summary>
		/// Centres the image horizontally between the edge bitmaps and vertically, 2.5 pixels above
		/// centre. Example: Width 100, 4-pixel edges and a 32x32 image give lfx = (100 - 4 + 2 - 4)
		/// / 2 - 16 + 0.55 = 31.55, rounded to 32, and Height 40 gives lfy = 20 - 16 - 2.5 = 1.5,
		/// which Math.Round takes to 2.
		/// </summary>
		private void ResizePicture()
		{
			if (m_oTransPictureBox == null)
				return;
			if (!m_oTransPictureBox.bImageAvailable())
				return;
			Size oTBSize = m_oTransPictureBox.GetImageSize();
			m_oPictureRect.Size = oTBSize;

			float lfx = Width -
				Properties.Resources.ButtonUpEdge2.Width + 2 -
				Properties.Resources.ButtonUpEdge6.Width;
			lfx /= 2;
			float lfw = oTBSize.Width / 2f;
			lfx = lfx - lfw + 0.55f;
			int pnx = (int)(Math.Round(lfx));

			float lfy = Height;
			lfy /= 2;
			float lfh = oTBSize.Height;
			lfh /= 2;
			lfy = lfy - lfh - 2.5f;
			int pny = (int)(Math.Round(lfy));

			bool bPaintAsPushed = (m_bPushMode && m_bPushed) ||
				(m_bPushMode && !m_bButtonUp);
			if (m_bButtonUp && !bPaintAsPushed)
			{
				m_oPictureRect.Location = new Point(pnx, pny);
			}
			else
			{
				// Pressed offsets are 2 right and 1 down in push mode, and 2 right and 2 down
				// otherwise.
				if (m_bPushMode)
					m_oPictureRect.Location = new Point(pnx + 2, pny + 1);
				else
					m_oPictureRect.Location = new Point(pnx + 2, pny + 2);
			}

			// The final size is the box's Size, which SetImageInternal sets from the last non-null
			// picture or icon it was given.
			m_oPictureRect.Size = m_oTransPictureBox.Size;
		}

		/// <summary>
		/// Uses the same horizontal centring as ResizePicture, but pins the image to the bottom:
		/// its top is Height minus image height minus 7. Example: Height 40 and a 16-pixel-high
		/// image give a top of 17, or 19 while pressed.
		/// </summary>
		private void ResizeFooterPicture()
		{
			if (m_oFooterTransPictureBox == null)
				return;
			if (!m_oFooterTransPictureBox.bImageAvailable())
				return;
			Size oTBSize = m_oFooterTransPictureBox.GetImageSize();
			m_oFooterPictureRect.Size = oTBSize;

			float lfx = Width -
				Properties.Resources.ButtonUpEdge2.Width + 2 -
				Properties.Resources.ButtonUpEdge6.Width;
			lfx /= 2;
			float lfw = oTBSize.Width / 2f;
			lfx = lfx - lfw + 0.55f;
			int pnx = (int)(Math.Round(lfx));

			float lfy = Height;
			lfy -= m_oFooterPictureRect.Height + 7;
			int pny = (int)(Math.Round(lfy));

			bool bPaintAsPushed = (m_bPushMode && m_bPushed) ||
				(m_bPushMode && !m_bButtonUp);
			if (m_bButtonUp && !bPaintAsPushed)
			{
				m_oFooterPictureRect.Location = new Point(pnx, pny);
			}
			else
			{
				if (m_bPushMode)
					m_oFooterPictureRect.Location = new Point(pnx + 2, pny + 2);
				else
					m_oFooterPictureRect.Location = new Point(pnx + 2, pny + 2);
			}

			m_oFooterPictureRect.Size = m_oFooterTransPictureBox.Size;
		}

		//----------------------------------------
		Color m_oDisabledForeColor = Color.FromArgb(64, 64, 64);

		string m_oText = "";
		[Browsable(true)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return m_oText;
			}
			// Any text change, even to the same value, recreates the window handle.
			set
			{
				m_oText = value;
				RecreateHandle();
			}
		}

		[Browsable(true)]
		[Description("The button picture")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Image Picture
		{
			// Each image getter returns null while the matching picture box has not been created.
			get
			{
				if (m_oTransPictureBox == null)
					return null;
				return m_oTransPictureBox.Picture;
			}
			set
			{
				// Each image setter changes only its own slot by passing one true flag. A null
				// value with no other arguments discards the whole box, so the other images in
				// that box are cleared too.
				SetImageInternal(true, value, false, null, false, null, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button picture when disabled")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Image PictureDisabled
		{
			get
			{
				if (m_oTransPictureBox == null)
					return null;
				return m_oTransPictureBox.PictureDisabled;
			}
			set
			{
				SetImageInternal(false, null, false, null, true, value, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button picture at bottom")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Image FooterPicture
		{
			get
			{
				if (m_oFooterTransPictureBox == null)
					return null;
				return m_oFooterTransPictureBox.Picture;
			}
			set
			{
				SetFooterImageInternal(true, value, false, null, false, null, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button picture at bottom when disabled")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Image FooterPictureDisabled
		{
			get
			{
				if (m_oFooterTransPictureBox == null)
					return null;
				return m_oFooterTransPictureBox.PictureDisabled;
			}
			set
			{
				SetFooterImageInternal(false, null, false, null, true, value, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button icon")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Icon Icon
		{
			get
			{
				if (m_oTransPictureBox == null)
					return null;
				return m_oTransPictureBox.Icon;
			}
			set
			{
				SetImageInternal(false, null, true, value, false, null, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button icon when disabled")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Icon IconDisabled
		{
			get
			{
				if (m_oTransPictureBox == null)
					return null;
				return m_oTransPictureBox.IconDisabled;
			}
			set
			{
				SetImageInternal(false, null, false, null, false, null, true, value);
			}
		}

		[Browsable(true)]
		[Description("The button icon at bottom")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Icon FooterIcon
		{
			get
			{
				if (m_oFooterTransPictureBox == null)
					return null;
				return m_oFooterTransPictureBox.Icon;
			}
			set
			{
				SetFooterImageInternal(false, null, true, value, false, null, false, null);
			}
		}

		[Browsable(true)]
		[Description("The button icon at bottom when disabled")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public Icon FooterIconDisabled
		{
			get
			{
				if (m_oFooterTransPictureBox == null)
					return null;
				return m_oFooterTransPictureBox.IconDisabled;
			}
			set
			{
				SetFooterImageInternal(false, null, false, null, false, null, true, value);
			}
		}

		[Browsable(true)]
		[Description("Is button a pushbutton")]
		[Category("Appearance")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public bool PushMode
		{
			get
			{
				return m_bPushMode;
			}

			// Changes to PushMode, Pushed and Unpushable go through UpdateVisibility, so layout
			// and appearance update at once.
			set
			{
				m_bPushMode = value;
				UpdateVisibility();
			}
		}

		[Browsable(true)]
		[Description("push button state")]
		[Category("Appearance")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public bool Pushed
		{
			get
			{
				return m_bPushed;
			}

			set
			{
				m_bPushed = value;
				UpdateVisibility();
			}
		}

		[Browsable(true)]
		[Description("if we can unpush button with mouse click")]
		[Category("Appearance")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(
			DesignerSerializationVisibility.Visible)]
		public bool Unpushable
		{
			get
			{
				return m_bUnpushable;
			}

			set
			{
				m_bUnpushable = value;
				UpdateVisibility();
			}
		}

		/// <summary>
		/// Each change flag says whether its argument is applied, so a setter can change one slot
		/// and leave the rest. When all four arguments are null, the box is dropped whatever the
		/// flags say and the old rectangle stays. Otherwise the box is created on demand, its Size
		/// follows the newest non-null picture or icon, and the picture rectangle is recomputed
		/// before repainting.
		/// </summary>
		private void SetImageInternal(bool bChangePicture, Image rImage,
			bool bChangeIcon, Icon rIcon,
			bool bChangePictureDisabled, Image rImageDisabled,
			bool bChangeIconDisabled, Icon rIconDisabled)
		{
			if (rImage == null && rIcon == null &&
				rImageDisabled == null && rIconDisabled == null)
			{
				if (m_oTransPictureBox != null)
					m_oTransPictureBox = null;
			}
			else
			{
				if (m_oTransPictureBox == null)
					m_oTransPictureBox = new TransPictureBox();
				// A starting location only; ResizePicture recomputes it a few lines later when an
				// image is available.
				m_oPictureRect.Location = new Point(4, 4);
				if (bChangePicture)
				{
					if (rImage != null)
					{
						m_oTransPictureBox.Size =
							new Size(rImage.Width, rImage.Height);
						m_oPictureRect.Size = m_oTransPictureBox.Size;
					}
					m_oTransPictureBox.Picture = rImage;
				}
				if (bChangeIcon)
				{
					if (rIcon != null)
					{
						m_oTransPictureBox.Size =
							new Size(rIcon.Width, rIcon.Height);
						m_oPictureRect.Size = m_oTransPictureBox.Size;
					}
					m_oTransPictureBox.Icon = rIcon;
				}
				if (bChangePictureDisabled)
				{
					m_oTransPictureBox.PictureDisabled = rImageDisabled;
				}
				if (bChangeIconDisabled)
				{
					m_oTransPictureBox.IconDisabled = rIconDisabled;
				}
				ResizePicture();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Mirrors SetImageInternal for the footer box, but also invalidates when the box is
		/// dropped so the footer image disappears.
		/// </summary>
		private void SetFooterImageInternal(bool bChangePicture, Image rImage,
			bool bChangeIcon, Icon rIcon,
			bool bChangePictureDisabled, Image rImageDisabled,
			bool bChangeIconDisabled, Icon rIconDisabled)
		{
			if (rImage == null && rIcon == null &&
				rImageDisabled == null && rIconDisabled == null)
			{
				if (m_oFooterTransPictureBox != null)
				{
					m_oFooterTransPictureBox = null;
					this.Invalidate();
				}
			}
			else
			{
				if (m_oFooterTransPictureBox == null)
					m_oFooterTransPictureBox = new TransPictureBox();
				m_oFooterPictureRect.Location = new Point(4, 4);
				if (bChangePicture)
				{
					if (rImage != null)
					{
						m_oFooterTransPictureBox.Size =
							new Size(rImage.Width, rImage.Height);
						m_oFooterPictureRect.Size = m_oFooterTransPictureBox.Size;
					}
					m_oFooterTransPictureBox.Picture = rImage;
				}
				if (bChangeIcon)
				{
					if (rIcon != null)
					{
						m_oFooterTransPictureBox.Size =
							new Size(rIcon.Width, rIcon.Height);
						m_oFooterPictureRect.Size = m_oFooterTransPictureBox.Size;
					}
					m_oFooterTransPictureBox.Icon = rIcon;
				}
				if (bChangePictureDisabled)
				{
					m_oFooterTransPictureBox.PictureDisabled = rImageDisabled;
				}
				if (bChangeIconDisabled)
				{
					m_oFooterTransPictureBox.IconDisabled = rIconDisabled;
				}
				ResizeFooterPicture();
				this.Invalidate();
			}
		}

		/// <summary>
		/// The order matters: the picture boxes take the button's Enabled state first so
		/// PaintOnControl picks the right image, then the three rectangles are recomputed, and then
		/// Refresh paints synchronously with the new values.
		/// </summary>
		private void UpdateVisibility()
		{	//show or hide the labels
			if (m_oTransPictureBox != null)
				m_oTransPictureBox.Enabled = this.Enabled;
			if (m_oFooterTransPictureBox != null)
				m_oFooterTransPictureBox.Enabled = this.Enabled;
			ResizeLabel();
			ResizePicture();
			ResizeFooterPicture();
			this.Refresh();
		}

		private void VstButtonV02_MouseDown(object sender, MouseEventArgs e)
		{
			PerformMouseDown(e);
		}

		private void VstButtonV02_MouseUp(object sender, MouseEventArgs e)
		{
			PerformMouseUp(e, true, false);
		}

		/// <summary>
		/// Leaving with the button held cancels the press without a click or toggle, then clears
		/// the hover once the cursor is outside.
		/// </summary>
		private void VstButtonV02_MouseLeave(object sender, EventArgs e)
		{
			if (m_bMouseDown)
				PerformAbortMouseDown();

			PerformMouseLeave(true);
		}

		/// <summary>
		/// Only the left button starts a press. Example: in push mode with Pushed true and
		/// Unpushable false, the press is ignored, so a pushed button stays pushed until code
		/// clears it.
		/// </summary>
		private void PerformMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (m_bPushMode && m_bPushed && !m_bUnpushable)
					return;
				m_bMouseDown = true;
				m_bButtonUp = false;
				UpdateVisibility();
			}
		}

		/// <summary>
		/// Only e.Button is read from the arguments; synthetic calls choose whether the cursor
		/// position is tested and whether the click is cancelled. Nothing happens unless a press
		/// was accepted first.
		/// </summary>
		private void PerformMouseUp(MouseEventArgs e,
			bool bCheckCursorPos, bool bForceCancel)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (m_bMouseDown)
				{
					m_bMouseDown = false;
					m_bButtonUp = true;

					// The bounds are taken in screen coordinates so they can be compared with
					// Cursor.Position; the right and bottom edges count as outside.
					Point pScreenL = PointToScreen(new Point(0, 0));
					Point pScreenR = PointToScreen(new Point(Width, Height));
					bool bCursorInsideControl = true;
					if (bCheckCursorPos)
					{
						if (Cursor.Position.X < pScreenL.X)
							bCursorInsideControl = false;
						if (Cursor.Position.Y < pScreenL.Y)
							bCursorInsideControl = false;
						if (Cursor.Position.X >= pScreenR.X)
							bCursorInsideControl = false;
						if (Cursor.Position.Y >= pScreenR.Y)
							bCursorInsideControl = false;
					}
					if (bForceCancel)
						bCursorInsideControl = false;

					// A toggle happens only for a release that counts as a click, so dragging off
					// the control before releasing leaves Pushed unchanged.
					if (m_bPushMode && bCursorInsideControl)
						m_bPushed = (m_bPushed == true) ? false : true;
					UpdateVisibility();
					//do not forget to fire the ButtonClick event
					if (bCursorInsideControl)
					{

						MethodInvoker m_RaiseButtonClickEvent = null;
						//将渲染画面的工作移到队列，先渲染完画面后，再执行ButtonClick事件
						if (m_RaiseButtonClickEvent == null)
						{
							m_RaiseButtonClickEvent = delegate
							{
								RaiseButtonClickEvent();
							};
						}
						// UpdateVisibility has already repainted synchronously, and BeginInvoke
						// runs the handler only after the current message finishes, so handlers
						// see the new look on screen.
						BeginInvoke(m_RaiseButtonClickEvent);
					}
				}
			}
		}

		/// <summary>
		/// The down flag is read after the toggle, so it reports the new pushed state and is always
		/// false outside push mode.
		/// </summary>
		private void RaiseButtonClickEvent()
		{
			bool m_bDown = (m_bPushMode && m_bPushed) ? true : false;
			var e =
				new GarneNix.ButtonEventArgs
				(
					0, 0, m_bDown
				);
			OnButtonClick(e);
		}

		/// <summary>
		/// Ends a press without any click or toggle and redraws the released look.
		/// </summary>
		private void PerformAbortMouseDown()
		{
			m_bMouseDown = false;
			m_bButtonUp = true;
			UpdateVisibility();
		}

		private void pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			PerformMouseDown(e);
		}

		private void pictureBox_MouseEnter(object sender, EventArgs e)
		{
			PerformMouseEnter();
		}

		private void pictureBox_MouseLeave(object sender, EventArgs e)
		{
			PerformMouseLeave(true);
		}

		/// <summary>
		/// Re-syncs the picture boxes' Enabled state so the disabled images and colours are chosen.
		/// </summary>
		private void VstButtonV02_EnabledChanged(object sender, EventArgs e)
		{
			UpdateVisibility();
			this.Invalidate();
		}

		private void VstButtonV02_MouseEnter(object sender, EventArgs e)
		{
			PerformMouseEnter();
		}

		/// <summary>
		/// The hover state is set only when the cursor really lies inside the control's screen
		/// bounds. The timer starts and the control repaints only on the change from not hovered to
		/// hovered.
		/// </summary>
		private void PerformMouseEnter()
		{
			Rectangle rcScreen = GetScreenRect();
			if (rcScreen.Contains(Control.MousePosition))
			{
				bool bDiff = !m_bMouseHover;
				m_bMouseHover = true;
				if (bDiff)
				{
					UpdateVisibility();
					timer1.Enabled = true;
				}
			}
		}

		/// <summary>
		/// With bCheckMousePos true, hover is cleared only when the cursor is outside the bounds;
		/// with false it is cleared unconditionally. Either way the timer stops with the hover, and
		/// a repaint happens only when the hover state changed.
		/// </summary>
		private void PerformMouseLeave(bool bCheckMousePos)
		{
			bool bOldMouseHover = m_bMouseHover;
			Rectangle rcScreen = GetScreenRect();
			if (bCheckMousePos)
			{
				if (!rcScreen.Contains(Control.MousePosition))
				{
					m_bMouseHover = false;
					timer1.Enabled = false;
				}
			}
			else
			{
				m_bMouseHover = false;
				timer1.Enabled = false;
			}

			if (bOldMouseHover != m_bMouseHover)
			{
				UpdateVisibility();
			}
		}

		/// <summary>
		/// Converts the client area (0, 0, Width, Height) to screen coordinates so it can be tested
		/// against Control.MousePosition.
		/// </summary>
		private Rectangle GetScreenRect()
		{
			Rectangle rcScreen =
				RectangleToScreen
				(
					new Rectangle
					(
						0,
						0,
						Width,
						Height
					)
				);
			return rcScreen;
		}

		/// <summary>
		/// Runs every 300 ms while hovered and clears the hover once the cursor has left, even if
		/// no MouseLeave arrived.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			PerformMouseLeave(true);
		}

		/// <summary>
		/// Picks exactly one border: down (push mode and either pushed or held), hover (up and
		/// hovered while enabled), sink (held outside push mode) or normal. Example: with PushMode
		/// false and the button held, bToPaintAsDown is false and m_bButtonUp is false, so the sink
		/// border is drawn. A slightly different gray is used for the background in the down and
		/// hover states.
		/// </summary>
		private void VstButtonV02_Paint(object sender, PaintEventArgs e)
		{
			bool bMouseIn = (m_bMouseHover && this.Enabled);
			bool bToPaintAsDown =
				(m_bPushMode && m_bPushed) || (m_bPushMode && !m_bButtonUp);
			bool bToPaintAsUpper = m_bButtonUp && !bToPaintAsDown && bMouseIn;
			bool bToPaintAsNormal = m_bButtonUp && !bToPaintAsDown && !bMouseIn;
			bool bToPaintAsSink = !m_bButtonUp && !bToPaintAsDown;

			if (bToPaintAsDown)
				this.BackColor = Color.FromArgb(128, 128, 128);
			else if (bToPaintAsUpper)
				this.BackColor = Color.FromArgb(125, 125, 125);
			else
				this.BackColor = Color.FromArgb(115, 115, 115);

			e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);

			// Each border uses eight bitmaps: corners 1, 3, 5 and 7 at fixed size, the left and
			// right edges 2 and 6 tiled vertically, and the bottom and top edges 4 and 8 tiled
			// horizontally to fill the space between the corners.
			int nW = this.Width, nH = this.Height;
			if (bToPaintAsNormal)
			{
				Rectangle r1 = new Rectangle(
					0, 0, Properties.Resources.ButtonUpEdge1.Width,
					Properties.Resources.ButtonUpEdge1.Height);
				Rectangle r3 = new Rectangle(0,
					nH - Properties.Resources.ButtonUpEdge3.Height,
					Properties.Resources.ButtonUpEdge3.Width,
					Properties.Resources.ButtonUpEdge3.Height);
				Rectangle r2 = new Rectangle(0,
					r1.Height,
					Properties.Resources.ButtonUpEdge2.Width,
					nH - r1.Height - r3.Height);
				Rectangle r5 = new Rectangle(nW - Properties.Resources.ButtonUpEdge5.Width,
					nH - Properties.Resources.ButtonUpEdge5.Height,
					Properties.Resources.ButtonUpEdge5.Width,
					Properties.Resources.ButtonUpEdge5.Height);
				Rectangle r4 = new Rectangle(r3.Width,
					nH - Properties.Resources.ButtonUpEdge4.Height,
					nW - r3.Width - r5.Width,
					Properties.Resources.ButtonUpEdge4.Height);
				Rectangle r7 = new Rectangle(nW - Properties.Resources.ButtonUpEdge7.Width,
					0,
					Properties.Resources.ButtonUpEdge7.Width,
					Properties.Resources.ButtonUpEdge7.Height);
				Rectangle r6 = new Rectangle(nW - Properties.Resources.ButtonUpEdge6.Width,
					r7.Height,
					Properties.Resources.ButtonUpEdge6.Width,
					nH - r5.Height - r7.Height);
				Rectangle r8 = new Rectangle(r1.Width,
					0,
					nW - r1.Width - r7.Width,
					Properties.Resources.ButtonUpEdge8.Height);

				PaintPicture(e, Properties.Resources.ButtonUpEdge2, r2, 2);
				PaintPicture(e, Properties.Resources.ButtonUpEdge4, r4, 1);
				PaintPicture(e, Properties.Resources.ButtonUpEdge6, r6, 2);
				PaintPicture(e, Properties.Resources.ButtonUpEdge8, r8, 1);

				// The corners are painted after the edges so they cover any edge tiles that
				// overlap them.
				PaintPicture(e, Properties.Resources.ButtonUpEdge1, r1, 0);
				PaintPicture(e, Properties.Resources.ButtonUpEdge3, r3, 0);
				PaintPicture(e, Properties.Resources.ButtonUpEdge5, r5, 0);
				PaintPicture(e, Properties.Resources.ButtonUpEdge7, r7, 0);
			}
			else if (bToPaintAsUpper)
			{
				//draw windows XP hoverButton border
				Rectangle r1 = new Rectangle(
					0, 0, Properties.Resources.ButtonHoverEdge1.Width,
					Properties.Resources.ButtonHoverEdge1.Height);
				Rectangle r3 = new Rectangle(
					0, nH - Properties.Resources.ButtonHoverEdge3.Height,
					Properties.Resources.ButtonHoverEdge3.Width,
					Properties.Resources.ButtonHoverEdge3.Height);
				Rectangle r2 = new Rectangle
				(0, r1.Height,
					Properties.Resources.ButtonHoverEdge2.Width,
					nH - r1.Height - r3.Height);
				Rectangle r5 = new Rectangle
				(nW - Properties.Resources.ButtonHoverEdge5.Width,
					nH - Properties.Resources.ButtonHoverEdge5.Height,
					Properties.Resources.ButtonHoverEdge5.Width,
					Properties.Resources.ButtonHoverEdge5.Height);
				Rectangle r4 = new Rectangle
				(r3.Width,
					nH - Properties.Resources.ButtonHoverEdge4.Height,
					nW - r3.Width - r5.Width,
					Properties.Resources.ButtonHoverEdge4.Height);
				Rectangle r7 = new Rectangle
				(nW - Properties.Resources.ButtonHoverEdge7.Width,
					0,
					Properties.Resources.ButtonHoverEdge7.Width,
					Properties.Resources.ButtonHoverEdge7.Height);
				Rectangle r6 = new Rectangle
				(nW - Properties.Resources.ButtonHoverEdge6.Width,
					r7.Height,
					Properties.Resources.ButtonHoverEdge6.Width,
					nH - r5.Height - r7.Height);
				Rectangle r8 = new Rectangle
				(r1.Width,
					0,
					nW - r1.Width - r7.Width,
					Properties.Resources.ButtonHoverEdge8.Height);

				PaintPicture(e, Properties.Resources.ButtonHoverEdge2, r2, 2);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge4, r4, 1);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge6, r6, 2);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge8, r8, 1);

				PaintPicture(e, Properties.Resources.ButtonHoverEdge1, r1, 0);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge3, r3, 0);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge5, r5, 0);
				PaintPicture(e, Properties.Resources.ButtonHoverEdge7, r7, 0);
			}
			else if (bToPaintAsSink)
			{
				//windows XP down button
				Rectangle r1 = new Rectangle(
					0, 0, Properties.Resources.ButtonDownEdge1.Width,
					Properties.Resources.ButtonDownEdge1.Height);
				Rectangle r3 = new Rectangle
				(0, nH - Properties.Resources.ButtonDownEdge3.Height,
					Properties.Resources.ButtonDownEdge3.Width,
					Properties.Resources.ButtonDownEdge3.Height);
				Rectangle r2 = new Rectangle
				(0, r1.Height,
					Properties.Resources.ButtonDownEdge2.Width,
					nH - r1.Height - r3.Height);
				Rectangle r5 = new Rectangle
				(nW - Properties.Resources.ButtonDownEdge5.Width,
					nH - Properties.Resources.ButtonDownEdge5.Height,
					Properties.Resources.ButtonDownEdge5.Width,
					Properties.Resources.ButtonDownEdge5.Height);
				Rectangle r4 = new Rectangle
				(r3.Width,
					nH - Properties.Resources.ButtonDownEdge4.Height,
					nW - r3.Width - r5.Width,
					Properties.Resources.ButtonDownEdge4.Height);
				Rectangle r7 = new Rectangle
				(nW - Properties.Resources.ButtonDownEdge7.Width,
					0,
					Properties.Resources.ButtonDownEdge7.Width,
					Properties.Resources.ButtonDownEdge7.Height);
				Rectangle r6 = new Rectangle
				(nW - Properties.Resources.ButtonDownEdge6.Width,
					r7.Height,
					Properties.Resources.ButtonDownEdge6.Width,
					nH - r5.Height - r7.Height);
				Rectangle r8 = new Rectangle
				(r1.Width,
					0,
					nW - r1.Width - r7.Width,
					Properties.Resources.ButtonDownEdge8.Height);

				PaintPicture(e, Properties.Resources.ButtonDownEdge2, r2, 2);
				PaintPicture(e, Properties.Resources.ButtonDownEdge4, r4, 1);
				PaintPicture(e, Properties.Resources.ButtonDownEdge6, r6, 2);
				PaintPicture(e, Properties.Resources.ButtonDownEdge8, r8, 1);

				PaintPicture(e, Properties.Resources.ButtonDownEdge1, r1, 0);
				PaintPicture(e, Properties.Resources.ButtonDownEdge3, r3, 0);
				PaintPicture(e, Properties.Resources.ButtonDownEdge5, r5, 0);
				PaintPicture(e, Properties.Resources.ButtonDownEdge7, r7, 0);
			}
			else if (bToPaintAsDown)
			{
				//windows XP down button
				Rectangle r1 = new Rectangle(
					0, 0, Properties.Resources.ButtonPushedEdge1.Width,
					Properties.Resources.ButtonPushedEdge1.Height);
				Rectangle r3 = new Rectangle(
					0, nH - Properties.Resources.ButtonPushedEdge3.Height,
					Properties.Resources.ButtonPushedEdge3.Width,
					Properties.Resources.ButtonPushedEdge3.Height);
				Rectangle r2 = new Rectangle
				(0, r1.Height,
					Properties.Resources.ButtonPushedEdge2.Width,
					nH - r1.Height - r3.Height);
				Rectangle r5 = new Rectangle
				(nW - Properties.Resources.ButtonPushedEdge5.Width,
					nH - Properties.Resources.ButtonPushedEdge5.Height,
					Properties.Resources.ButtonPushedEdge5.Width,
					Properties.Resources.ButtonPushedEdge5.Height);
				Rectangle r4 = new Rectangle
				(r3.Width,
					nH - Properties.Resources.ButtonPushedEdge4.Height,
					nW - r3.Width - r5.Width,
					Properties.Resources.ButtonPushedEdge4.Height);
				Rectangle r7 = new Rectangle
				(nW - Properties.Resources.ButtonPushedEdge7.Width,
					0,
					Properties.Resources.ButtonPushedEdge7.Width,
					Properties.Resources.ButtonPushedEdge7.Height);
				Rectangle r6 = new Rectangle
				(nW - Properties.Resources.ButtonPushedEdge6.Width,
					r7.Height,
					Properties.Resources.ButtonPushedEdge6.Width,
					nH - r5.Height - r7.Height);
				Rectangle r8 = new Rectangle
				(r1.Width,
					0,
					nW - r1.Width - r7.Width,
					Properties.Resources.ButtonPushedEdge8.Height);

				PaintPicture(e, Properties.Resources.ButtonPushedEdge2, r2, 2);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge4, r4, 1);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge6, r6, 2);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge8, r8, 1);

				PaintPicture(e, Properties.Resources.ButtonPushedEdge1, r1, 0);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge3, r3, 0);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge5, r5, 0);
				PaintPicture(e, Properties.Resources.ButtonPushedEdge7, r7, 0);
			}

			// The image replaces the text: the label is drawn only when no enabled picture or icon
			// is set.
			if (m_oTransPictureBox != null
				&& m_oTransPictureBox.bImageAvailable())
			{
				m_oTransPictureBox.PaintOnControl(e, m_oPictureRect.Left, m_oPictureRect.Top);
			}
			else
			{
				DrawText(e, m_oText, m_oLabelRect);
			}

			if (m_oFooterTransPictureBox != null
				&& m_oFooterTransPictureBox.bImageAvailable())
			{
				m_oFooterTransPictureBox.PaintOnControl
				(e,
					m_oFooterPictureRect.Left,
					m_oFooterPictureRect.Top
				);
			}

			//draw the focused rectangle
			if (this.Focused && !m_bFocusedByMouse)
			{
				Rectangle r9 =
					new Rectangle
					(
						6, 5, this.Width - 16, this.Height - 15
					);
				if (bToPaintAsSink)
				{
					r9.X += 2; r9.Y += 2;
				}
				else if (bToPaintAsDown)
				{
					r9.X += 1; r9.Y += 1;
				}
				ControlPaint.DrawFocusRectangle
				(
					e.Graphics,
					r9
				);
			}
		}

		//bitmap picture
		private void PaintPicture(PaintEventArgs e, Bitmap bm, Rectangle oRect,
			int nTileWay)
		{
			int nW = bm.Width;
			int nH = bm.Height;
			if (nTileWay == 1) //tile horizontally
			{
				for (int nX3 = oRect.Left + oRect.Width, nX2 = oRect.Left; nX2 < nX3; nX2 += nW)
					e.Graphics.DrawImage(bm,
						new Rectangle
						(
							nX2,
							oRect.Y,
							oRect.Width,
							oRect.Height
						),
						new Rectangle
						(
							0,
							0,
							oRect.Width,
							oRect.Height
						),
						GraphicsUnit.Pixel
					);
			}
			else if (nTileWay == 2) //tile vertically
			{
				for (int nY3 = oRect.Top + oRect.Height, nY2 = oRect.Top; nY2 < nY3; nY2 += nH)
					e.Graphics.DrawImage(bm,
						new Rectangle
						(
							oRect.X,
							nY2,
							oRect.Width,
							oRect.Height
						),
						new Rectangle
						(
							0,
							0,
							oRect.Width,
							oRect.Height
						),
						GraphicsUnit.Pixel
					);
			}
			else
			{
				//no tile as default
				e.Graphics.DrawImage(bm,
					oRect,
					new Rectangle
					(
						0,
						0,
						oRect.Width,
						oRect.Height
					),
					GraphicsUnit.Pixel
				);
			}
		}

		/// <summary>
		/// Centres the text in oRect, using the character-range width when the text is non-empty.
		/// Example: rect Left 3, Width 96 and a 120-pixel text give lfLx = 3 + (96 - 120) / 2 = -9,
		/// clamped to 3, so the overflow is trimmed at the right by the Character trimming. The
		/// width is kept at least 1 so the layout rectangle never collapses.
		/// </summary>
		private void DrawText(PaintEventArgs e, string oText, Rectangle oRect)
		{
			SolidBrush oBrush;
			if (Enabled)
				oBrush = new SolidBrush(this.ForeColor);
			else
				oBrush = new SolidBrush(m_oDisabledForeColor);
			SizeF oTextSz = e.Graphics.MeasureString(oText, m_oTextFont);
			if (oText != null && oText.Length > 0)
				oTextSz.Width = MeasureDisplayStringWidth(e.Graphics, oText, m_oTextFont);

			float lfTy = oRect.Top + (oRect.Height - oTextSz.Height) / 2;
			float lfLx = oRect.Left + (oRect.Width - oTextSz.Width) / 2;
			if (lfLx < oRect.Left)
				lfLx = oRect.Left;

			float lfRight = oRect.X + oRect.Width;
			float lfWidth = lfRight - lfLx;
			if (lfWidth <= 0)
				lfWidth = 1;

			RectangleF oTextRect =
				new RectangleF
				(
					lfLx,
					lfTy,
					lfWidth,
					oRect.Height
				);
			StringFormat oFormat = StringFormat.GenericDefault;
			oFormat.Trimming = StringTrimming.Character;
			e.Graphics.DrawString
			(
				oText,
				m_oTextFont,
				oBrush,
				oTextRect,
				oFormat
			);
		}

		//another actual width calculation algorithm, because the builtin algorithm is not very accurate
		private static int MeasureDisplayStringWidth(Graphics graphics,
			string text, Font font)
		{
			StringFormat format = new StringFormat();
			RectangleF rect = new RectangleF(0, 0, 1000, 1000);
			CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
			Region[] regions = new Region[1];

			format.SetMeasurableCharacterRanges(ranges);
			regions = graphics.MeasureCharacterRanges(text, font, rect, format);
			rect = regions[0].GetBounds(graphics);

			return (int)(rect.Right + 1.0f);
		}

		/// <summary>
		/// Font used for both the label measurement and drawing; the control's Font property is not
		/// used for the text.
		/// </summary>
		Font m_oTextFont = new Font("Tahoma", 9.75f, FontStyle.Bold);
		public Font TextFont
		{
			get
			{
				return m_oTextFont;
			}
			// The setter repaints at once, but the label rectangle keeps its old height until the
			// next UpdateVisibility.
			set
			{
				m_oTextFont = value;
				this.Invalidate();
				this.Refresh();
			}
		}

		//a custom integer property named "CustomInt1", default 0
		private int m_nCustomInt1 = 0;
		public int CustomInt1
		{
			get
			{
				return m_nCustomInt1;
			}
			set
			{
				m_nCustomInt1 = value;
			}
		}

		private int m_nCustomInt2 = 0;
		public int CustomInt2
		{
			get
			{
				return m_nCustomInt2;
			}
			set
			{
				m_nCustomInt2 = value;
			}
		}

		private int m_nCustomInt3 = 0;
		public int CustomInt3
		{
			get
			{
				return m_nCustomInt3;
			}
			set
			{
				m_nCustomInt3 = value;
			}
		}

		private void VstButtonV02_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Focus gained while the cursor hovers counts as mouse focus and hides the focus
		/// rectangle; otherwise it counts as keyboard focus.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			m_bFocusedByMouse = m_bMouseHover;
			this.Refresh();
		}

		/// <summary>
		/// Clearing the flag means the next focus is treated as keyboard focus unless the cursor is
		/// hovering at that moment.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			m_bFocusedByMouse = false;
			this.Refresh();
		}

		/// <summary>
		/// Space acts as a left-button press; the coordinates in the arguments are never read.
		/// </summary>
		private void VstButtonV02_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				MouseEventArgs ee = new MouseEventArgs
				(MouseButtons.Left, 1, 4, 4, 0);
				PerformMouseDown(ee);
			}
		}

		/// <summary>
		/// Released with the cursor check off, so a Space press always completes as a click
		/// wherever the mouse is.
		/// </summary>
		private void VstButtonV02_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				MouseEventArgs ee = new MouseEventArgs
				(MouseButtons.Left, 1, 4, 4, 0);
				PerformMouseUp(ee, false, false);
			}
		}

		/// <summary>
		/// Losing focus during a press forces a cancel, so the button springs up with no click and
		/// no toggle; the coordinates are ignored.
		/// </summary>
		private void VstButtonV02_Leave(object sender, EventArgs e)
		{
			if (m_bMouseDown)
			{
				MouseEventArgs ee = new MouseEventArgs
				(MouseButtons.Left, 1, 1000, 1000, 0);
				PerformMouseUp(ee, false, true);
			}
		}

		System.ComponentModel.IContainer components = null;
		/// <summary>
		/// components owns the hover timer, so disposing it also disposes timer1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private Timer timer1;

		/// <summary>
		/// Sets the 300 ms hover timer, the colours, the font, double buffering and the default
		/// size, and wires every event handler the class uses. The Text, TextFont and image
		/// properties are not set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			this.timer1.Interval = 300;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(115, 115, 115);
			this.DoubleBuffered = true;
			this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.FromArgb(224, 224, 224);
			this.Margin = new Padding(2, 2, 2, 2);
			this.Name = "VstButtonV02";
			this.Size = new Size(288, 394);
			this.Load += new System.EventHandler(this.VstButtonV02_Load);
			this.MouseLeave += new System.EventHandler(this.VstButtonV02_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.VstButtonV02_Paint);
			this.Leave += new System.EventHandler(this.VstButtonV02_Leave);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VstButtonV02_KeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VstButtonV02_MouseDown);
			this.Resize += new System.EventHandler(this.VstButtonV02_Resize);
			this.Enter += new System.EventHandler(this.VstButtonV02_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VstButtonV02_MouseUp);
			this.EnabledChanged += new System.EventHandler(this.VstButtonV02_EnabledChanged);
			this.MouseEnter += new System.EventHandler(this.VstButtonV02_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VstButtonV02_KeyDown);
			this.ResumeLayout(false);
		}
	}
}

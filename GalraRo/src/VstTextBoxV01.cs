/*
This control is a text Box with the contoured border look of an XP textbox.

Other text box properties are enabled too.  There are no other changes to this
control except that it implements the baseline so that it lines up nice with
labels
*/

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GalraRo
{
    /// <summary>
    ///
    /// This control has a draw process to make it look like a nice bevelled text box.
    /// 
    /// To avoid alot of translation grief, this is only a single line textBox
    /// 
    /// </summary>
    [System.ComponentModel.Designer(typeof(VstTextBoxV01.UserControlDesigner))]
    public partial class VstTextBoxV01 : UserControl
    {
        // Events:
        // This event is raised when the user hits Enter

        /// <summary>
        /// Occurs when enter key is pressed.
        /// </summary>
        public event EventHandler EnterKey;
        /// <summary>
        /// Raises EnterKey only when at least one handler is attached. It is called from
        /// textBox1_KeyDown when the inner text box sees Keys.Enter, so subscribers receive this
        /// control as sender rather than the inner box.
        /// </summary>
        protected virtual void OnEnterKey(EventArgs e)
        {
            if (EnterKey != null) EnterKey(this, e);
        }
        // This event is raised when the user hits Escape

        /// <summary>
        /// Occurs when escape key is pressed.
        /// </summary>
        public event EventHandler EscKey;
        /// <summary>
        /// Same pattern as OnEnterKey, driven by Keys.Escape in textBox1_KeyDown.
        /// </summary>
        protected virtual void OnEscKey(EventArgs e)
        {
            if (EscKey != null) EscKey(this, e);
        }


        // Member Vars  
        bool m_bLoaded=false;
        /// <summary>
        /// The inner text box that does the editing. RecreateTextBox replaces it whenever Enabled
        /// changes, so no code should keep its own reference to it.
        /// </summary>
        TextBoxEx textBox1=null;
        bool m_bPreventDing= false;
        /// <summary>
        /// Kept apart from LabelMode; the inner box is read-only when either flag is set.
        /// </summary>
        bool m_bReadOnly = false;
        // colours used to draw the contour
        Pen m_oPenBorder1 = new Pen(ColorTranslator.FromHtml("#ACA899"));
        /// <summary>
        /// The first pen draws the top and left edges and this one draws the right and bottom edges
        /// in DorrezoTextBoxV01_Paint.
        /// </summary>
        Pen m_oPenBorder2 = new Pen(ColorTranslator.FromHtml("#FFFFFF"));

        // c# can't programatically construct a Font easily for this situation, so need an
        // uncompiled instance also
        Font m_oTextBoxFont = new Font("Tahoma", 10.0f, FontStyle.Regular);
        
        // approaximate dimensions of the control, actual one calculated from the Font
        int m_nControlHeight=23, m_nTextBoxHeight=16;
        /// <summary>
        /// Stored here so the casing can be reapplied at Load and given to every text box that
        /// RecreateTextBox builds.
        /// </summary>
        CharacterCasing m_nCharacterCasing = CharacterCasing.Normal;
     
        public VstTextBoxV01()
        {
            m_sText = "";
            m_bNumericOnly = false;
            m_bLabelMode = false;
            m_bReadOnly = false;
            // InitializeComponent below assigns BackColor through the overriding property, so
            // m_oBackColor ends up holding the value set there. That setter does not touch any
            // text box while m_bLoaded is false, which matters because textBox1 is still null at
            // that point.
            m_oBackColor=ColorTranslator.FromHtml("#636363");
            m_oBoxBackColor = ColorTranslator.FromHtml("#3C3C3C");   // paint the textBox this colour
            m_oDisabledBoxBackColor = ColorTranslator.FromHtml("#636363");
            m_oLabelModeBackColor = ColorTranslator.FromHtml("#636363");
            InitializeComponent();

            // Must come before TextBoxFont and any other member that dereferences textBox1.
            RecreateTextBox();
            // Only sets the inner font here. Heights are recalculated only once m_bLoaded or
            // DesignMode is true, so the 23 and 16 pixel defaults apply until Load.
            TextBoxFont = m_oTextBoxFont;
            // A height of 23 sits inside the 10 to 1000 by 23 limits set in InitializeComponent.
            Size= new Size(100, m_nControlHeight);

            Padding = new Padding(6);
            // Replaces the margin of 8 set in InitializeComponent.
            Margin = new Padding(6);
        }



        // Note: make the subwindow so that it appears exactly the same size always, regardless of actual control size
        //       this allows text boxes to appear exactly the same size always

        void RecreateTextBox()
        {
            // Passing !Enabled turns on UserPaint only for a disabled control, so a disabled box
            // draws its text through TextBoxEx.OnPaint. The style is set only in the TextBoxEx
            // constructor, which is why a new box is built each time Enabled changes.
            TextBoxEx newTextBox = new TextBoxEx(!Enabled);
            newTextBox = new TextBoxEx(!Enabled); // maybe wont throw exception first time then
            newTextBox.BackColor = ColorTranslator.FromHtml("#3C3C3C");
            newTextBox.BorderStyle = BorderStyle.None;
            newTextBox.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            newTextBox.ForeColor = Color.White;
            // These location and size values hold only until ResizeInternal runs after Load and
            // moves the box to (3, 3) with width Width-5.
            newTextBox.Location = new Point(63, 3);
            newTextBox.Name = "textBox1";
            newTextBox.Size = new Size(100, 16);
            newTextBox.TabIndex = 0;
            // Text is assigned before the handlers are attached below, so this placeholder never
            // reaches m_sText through textBox1_TextChanged.
            newTextBox.Text = "Text";
            newTextBox.CharacterCasing = m_nCharacterCasing;

            // steal current properties from old text box
            if (textBox1 != null)
            {
                // Copying text, password character, length limit, read-only state, size, location
                // and font keeps what the user typed and the exposed properties intact across an
                // Enabled toggle. The back colour copied here still reflects the old state until
                // SetColors runs from EnabledChanged.
                newTextBox.Text = textBox1.Text;

                newTextBox.BackColor = textBox1.BackColor;
                newTextBox.PasswordChar = textBox1.PasswordChar;
                newTextBox.MaxLength = textBox1.MaxLength;
                newTextBox.ReadOnly = textBox1.ReadOnly;
                newTextBox.Size = textBox1.Size;
                newTextBox.Location = textBox1.Location;
                newTextBox.Font = textBox1.Font;
            }

     
            // setup events
            newTextBox.TextChanged+=new EventHandler(textBox1_TextChanged);
            newTextBox.KeyDown+=new KeyEventHandler(textBox1_KeyDown);
            // KeyDown raises the EnterKey and EscKey events while KeyPress filters characters, and
            // both are wired on every replacement box.
            newTextBox.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);

            // remove old and add new text box            
            TextBoxEx oldTextBox= null;
            if (textBox1 != null) oldTextBox = textBox1;
            textBox1 = newTextBox;
            // The new box is added before the old one is removed and disposed, so the old box
            // stays in place until its replacement is a child.
            Controls.Add(textBox1);
            if (oldTextBox != null)
            {
                Controls.Remove(oldTextBox);
                oldTextBox.Dispose();
            }
        }

        // This really is not to be fiddled with, 
        void DorrezoTextBoxV01_Load(object sender, EventArgs e)
        {
            // The flag is set first because TextBoxFont, SetColors and ResizeInternal only do
            // their sizing and colouring work once it is true.
            m_bLoaded = true;
            TextBoxFont = m_oTextBoxFont;
            SetColors();
            Invalidate();
            ResizeInternal();
            // Pushes the text stored by the Text setter before load, and the casing stored by
            // CharacterCasing, into the inner box.
            textBox1.Text = m_sText;
            textBox1.CharacterCasing = m_nCharacterCasing;
        }
        

        // Allow text to be set and retrieved, and allow Designer to work
        // (Designer doesn't really work hence implementation is forced to create sub window)
        [Browsable(true),
        Description("The text associated with the control"),
        Category("Values"),
        DefaultValue("Text"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Returns the cached copy, which textBox1_TextChanged keeps in step with what the user
            // types.
            get { return m_sText; }

            set 
            { 
                m_sText = value; 
                // Writing to the inner box raises its TextChanged event, which stores the same
                // value in m_sText again.
                textBox1.Text = value;  
            }
        }
        string m_sText;



        [Category("Behavior"),
        DefaultValue(""),
        Browsable(true), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Indicate the character to display for password input")]
        public char PasswordChar
        {
            // Passed straight through to the inner box. RecreateTextBox copies it to each
            // replacement, and TextBoxEx repeats it when drawing a disabled box.
            get { return textBox1.PasswordChar; }
            set { textBox1.PasswordChar= value; }
        }

        // max length is exposed directly
        /// <summary>
        /// Gets or sets the MaxLength.  
        /// </summary>
        /// <value>
        /// Indicates the maximum length of the text box.
        /// </value>
        public int MaxLength
        {
            // Same pass-through as PasswordChar, and RecreateTextBox copies it in the same way.
            get { return textBox1.MaxLength; }
            set { textBox1.MaxLength = value; }
        }

        [DefaultValue(false),
        Category("Behavior"),
        Description("Indicate the character to display for password input"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool NumericOnly
        {
            // Only textBox1_KeyPress reads this flag, so it filters typed characters; text
            // assigned through Text is not checked.
            get { return m_bNumericOnly; }
            set { m_bNumericOnly = value; }
        }
        bool m_bNumericOnly;

        /// <summary>
        /// Enter and Escape are marked handled in textBox1_KeyPress. EnterKey and EscKey still fire
        /// because KeyDown raises them.
        /// </summary>
        [Description("Prevent the audible bell sound on Enter or ESC"), DefaultValue(false)]
        public bool PreventDing
        {
            get { return m_bPreventDing; }
            set { m_bPreventDing = value; }
        }



        [Category("Behavior"),
        DefaultValue(false),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("Display the textbox as a locked label")]
        public bool LabelMode
        {
            get { return m_bLabelMode; }
            set
            {
                m_bLabelMode = value;
                // The inner box is read-only while either LabelMode or ReadOnly is set, so
                // clearing one leaves it locked if the other is still true.
                textBox1.ReadOnly = m_bReadOnly || m_bLabelMode;
                // Before Load only the flag is stored; the Load handler applies the colours
                // through SetColors.
                if (m_bLoaded) { SetColors(); Invalidate(); }
            }
        }
        bool m_bLabelMode;

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set
            {
                m_bReadOnly = value;
                // Uses the same combination as LabelMode, so both setters always agree on the
                // inner box's state.
                textBox1.ReadOnly = m_bReadOnly || m_bLabelMode;
                if (m_bLoaded) { SetColors(); Invalidate(); }
            }
        }

        public override Color BackColor
        {
            get { return m_oBackColor; }
            set
            {
                m_oBackColor = value;
                // The guard matters because InitializeComponent assigns BackColor while textBox1
                // is still null.
                if (m_bLoaded) { SetColors(); Invalidate(); }
            }
        }
        Color m_oBackColor;

        public Color BoxBackColor
        {
            get { return m_oBoxBackColor; }
            set
            {
                m_oBoxBackColor = value;
                if (m_bLoaded) { SetColors(); Invalidate(); }
            }
        }
        Color m_oBoxBackColor;

        /// <summary>
        /// Set only in the constructor. It colours the inner box and the background whenever the
        /// control is disabled and not in label mode.
        /// </summary>
        Color m_oDisabledBoxBackColor;

        [Description("back color when in label mode"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("Appearence"),
        Browsable(true)]
        public Color LabelModeBackColor
        {
            get { return m_oLabelModeBackColor; }
            set
            {
                m_oLabelModeBackColor = value;
                if (m_bLoaded) { SetColors(); Invalidate(); }
            }
        }
        Color m_oLabelModeBackColor;

        public CharacterCasing CharacterCasing
        {
            get { return m_nCharacterCasing; }
            set
            {
                m_nCharacterCasing = value;
                // Before Load the value is only stored; the Load handler or RecreateTextBox, which
                // reads the field, applies it.
                if (m_bLoaded)
                {
                    textBox1.CharacterCasing= m_nCharacterCasing;
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Uses the same priority as SetColors (label mode, then enabled, then disabled), so
            // the area around the inner box matches its back colour.
            if (m_bLabelMode)
                e.Graphics.FillRectangle(new SolidBrush(m_oLabelModeBackColor), this.ClientRectangle);
            else if (Enabled)
                e.Graphics.FillRectangle(new SolidBrush(m_oBoxBackColor), this.ClientRectangle);
            else
                e.Graphics.FillRectangle(new SolidBrush(m_oDisabledBoxBackColor), this.ClientRectangle);
        }
  
        void DorrezoTextBoxV01_Paint(object sender, PaintEventArgs e)
        {
            // Label mode draws no contour, so the control reads as a plain label.
            if (e.ClipRectangle.Width == 0 || m_bLabelMode) return;


            Rectangle rcClient = this.ClientRectangle;
            // The border is drawn at the fixed control height. For example, a 100 by 23 area gives
            // nRight 99 and nBottom 22.
            rcClient.Height= m_nControlHeight;
            int nLeft = rcClient.Left, nTop = rcClient.Top,
                nRight = (nLeft + rcClient.Width) - 1, nBottom = (nTop + rcClient.Height) - 1;
            // Draw the contour border
            e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nRight, nTop));
            // The top and left edges use the first pen and the right and bottom edges use the
            // second, which produces the contoured border.
            e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nLeft, nBottom));
            e.Graphics.DrawLine(m_oPenBorder2, new Point(nRight, nTop), new Point(nRight, nBottom));
            e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nBottom), new Point(nRight, nBottom));
        }



        void DorrezoTextBoxV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        void ResizeInternal()
        {
            if (m_bLoaded)
            {
                // The inner box sits 3 pixels in from the top-left corner with width Width-5. For
                // a 100 pixel control it spans x 3 to 97, inside the border lines at x 0 and 99.
                textBox1.Size = new System.Drawing.Size(Width-5, m_nTextBoxHeight);
                textBox1.Location = new Point(3, 3);
            }

            // adjust max and min too due to EnabledChanged method server
            MinimumSize = new Size(10, m_nControlHeight);
            // Minimum and maximum heights both equal m_nControlHeight, so only the width can
            // change, between 10 and 1000 pixels. These limits are set even before Load.
            MaximumSize = new Size(1000, m_nControlHeight);
        }

        void DorrezoTextBoxV01_Enter(object sender, EventArgs e)
        {
            // Focus entering the user control is passed to the inner box so that typing goes
            // straight into it.
            textBox1.Focus();
        }

        void textBox1_TextChanged(object sender, EventArgs e)
        {
           // Keeps the Text getter current with user edits.
           m_sText=textBox1.Text;
        }

        // trap this as the property gets is otherwise dulicated
        void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace ('\b') is allowed along with digits so a numeric-only box can still be
            // edited; every other character is swallowed.
            if (m_bNumericOnly)
            {
                if (char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
                e.Handled = false;


            if (m_bPreventDing)
            {
                // Marking Enter ('\r') and Escape (27) as handled stops the inner box from
                // processing them. KeyDown has already raised EnterKey or EscKey by this point.
                if (e.KeyChar == '\r' || e.KeyChar == 27)
                {
                    e.Handled = true;
                }
            }
            
        }

        void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Raise events when appropriate
            if (e.KeyCode == Keys.Enter)
            {
                EventArgs eVal = new EventArgs();
                // Raised on every Enter press, whatever NumericOnly or PreventDing say.
                OnEnterKey(eVal);
               
            }
            else if (e.KeyCode == Keys.Escape)
            {
                EventArgs eVal = new EventArgs();
                OnEscKey(eVal);
            }
            
        }

        void DorrezoTextBoxV01_EnabledChanged(object sender, EventArgs e)
        {
            // Runs after OnEnabledChanged has built the new inner box, so the colour lands on the
            // replacement.
            SetColors();
        }
        
        void SetColors()
        {
            // Label mode wins over the enabled state; m_oDisabledBoxBackColor applies only when
            // the control is disabled and not in label mode.
            if (m_bLabelMode)
            {
                textBox1.BackColor = m_oLabelModeBackColor;
            }
            else
            {
                if (Enabled)
                {
                    textBox1.BackColor = m_oBoxBackColor;
                }
                else
                    textBox1.BackColor = m_oDisabledBoxBackColor;
            }
        }

        public Font TextBoxFont
        {
            get { return m_oTextBoxFont; }
            set
            {
                m_oTextBoxFont = value;
                textBox1.Font = m_oTextBoxFont;
                if (m_bLoaded || DesignMode)
                {
                    // The inner box's height follows its font, so reading it back gives the text
                    // height. The control is 6 pixels taller, leaving 3 pixels above and below the
                    // box at y 3; for example, a 16 pixel box gives a 22 pixel control.
                    m_nTextBoxHeight = textBox1.Height;
                    m_nControlHeight = m_nTextBoxHeight + 6;

                    // Both limits are set to the new height before Height is assigned, so the
                    // assignment is not clamped to the previous limits.
                    MinimumSize = new Size(10, m_nControlHeight);
                    MaximumSize = new Size(1000, m_nControlHeight);
                    Height = m_nControlHeight;
                    ResizeInternal();
                    Refresh();
                }

            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The box is recreated first so that base.OnEnabledChanged, which raises
            // EnabledChanged and therefore SetColors, acts on the new box.
            RecreateTextBox();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Sets DPI scaling, double buffering and the initial 23 pixel height limits, and wires
        /// Load, Paint, Resize, Enter and EnabledChanged to the handlers above. textBox1 is still
        /// null while this runs.
        /// </summary>
        private void 
        InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstTextBoxV01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = ColorTranslator.FromHtml("#3C3C3C");
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MaximumSize = new System.Drawing.Size(1000, 23);
            this.MinimumSize = new System.Drawing.Size(10, 23);
            this.Name = "VstTextBoxV01";
            this.Size = new System.Drawing.Size(294, 23);
            this.Load += new System.EventHandler(DorrezoTextBoxV01_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoTextBoxV01_Paint);
            this.Resize += new System.EventHandler(this.DorrezoTextBoxV01_Resize);
            this.Enter += new System.EventHandler(this.DorrezoTextBoxV01_Enter);
            this.EnabledChanged += new System.EventHandler(this.DorrezoTextBoxV01_EnabledChanged);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;



		// A textBox subclass whose Paint method draws the text, or the password characters,
		// itself when user paint mode is switched on.
		public class TextBoxEx : TextBox
		{
            /// <summary>
            /// With UserPaint set, Windows Forms calls OnPaint for this box instead of leaving
            /// drawing to the native control. RecreateTextBox turns it on only when the parent is
            /// disabled.
            /// </summary>
            public TextBoxEx(bool bUserPaintMode)
            {
                if (bUserPaintMode)
                    SetStyle(ControlStyles.UserPaint, true);
            }

			protected override void OnPaint(PaintEventArgs e)
			{
                // Text is drawn in the same colour string as the outer border pen, regardless of
                // ForeColor.
                SolidBrush sb=new SolidBrush(ColorTranslator.FromHtml("#ACA899"));
                // GenericTypographic drops the extra padding that DrawString adds, so the text
                // starts at the left edge.
                StringFormat sf=new StringFormat(StringFormat.GenericTypographic);

                // A layout rectangle 100 times the box width keeps DrawString from wrapping the
                // single line; the control clips anything past its right edge.
                Rectangle rc=new Rectangle(0,0,Width*100, Height);
              
				if (PasswordChar!='\0')
				{
					// One mask character is drawn per text character, so "abc" with '*' appears as
					// "***" and the real text is never painted.
					string sPasswordText="";
					for(int i=0; i<Text.Length; i++)
						sPasswordText+=PasswordChar;
					e.Graphics.DrawString(sPasswordText, Font, sb, rc, sf);
				}
				else 
					e.Graphics.DrawString(Text, Font, sb, rc, sf);

				
			}
		}
	}
}

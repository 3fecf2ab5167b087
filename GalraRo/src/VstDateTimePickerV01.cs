/*
 * A WinForms user control that shows a date or time in a DateTimePickerEx and replaces the
 * picker's own border and button with custom painting and a picture-box button. The control is
 * laid out on Load: the inner picker is built, clipped inside pictureBox1, and wired to
 * ValueChanged. In date mode, the button's mouse handlers open a VstCalendar in a PoperContainer.
 * In time mode, they send Up or Down keys to the picker. Every change of the picker's value is
 * copied into m_oDateTime, and the public ValueChanged event is raised unless m_bInternalModif is
 * set. Value and TimeMode can be set before Load; they are stored and applied when Load runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using GarneNix;

namespace GalraRo
{
    public class VstDateTimePickerV01 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Grey level used for R, G and B of the popup calendar's background and the inner picker's
        /// calendar title.
        /// </summary>
        private const int BOX_BACK_COLOR = 60;
        /// <summary>
        /// Grey level of the bottom line drawn in Paint; it matches the BackColor of 99 set in
        /// InitializeComponent.
        /// </summary>
        private const int BACK_COLOR = 99;

        // delegation
        private GarneNix.DateTimeEventHandler d;
        /// <summary>
        /// Backed by d, with add and remove synchronized on the instance; raised for user changes
        /// only, not for assignments through Value or Load.
        /// </summary>
        public event GarneNix.DateTimeEventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                d += (GarneNix.DateTimeEventHandler) value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                d -= (GarneNix.DateTimeEventHandler) value;
            }
        } 
        /// <summary>
        /// The sender passed to handlers is this control, not the inner picker.
        /// </summary>
        protected virtual void OnValueChanged(GarneNix.DateTimeEventArgs e)
        {
            if (d != null)
                d(this, e);
        }

        // internal vars.
        private Pen m_oPenBorder1 = new Pen(Color.FromArgb(172, 168, 153));
        /// <summary>
        /// Paint draws the top and left border edges with m_oPenBorder1 and the bottom edge with
        /// this white pen.
        /// </summary>
        private Pen m_oPenBorder2 = new Pen(Color.FromArgb(255, 255, 255));
        /// <summary>
        /// Null until Load runs; ResizeInternal returns early while it is null.
        /// </summary>
        private DateTimePickerEx m_oDateTimePicker = null;
        private PoperContainer m_poperContainer;
        private VstCalendar m_popedControl;
        /// <summary>
        /// Set by Load; the Value and TimeMode setters touch the inner picker only after it.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Set by a calendar selection and consumed by the next timer1 tick, which closes the
        /// popup.
        /// </summary>
        private bool m_bMustClosePopup = false;
        /// <summary>
        /// Holds the value the control reports; before Load it is the only copy of Value.
        /// </summary>
        private DateTime m_oDateTime = DateTime.Today;
        /// <summary>
        /// While true, dateTimePicker_ValueChanged still copies the value but does not raise the
        /// public event.
        /// </summary>
        private bool m_bInternalModif = false;
        private bool m_bTimeMode = false;
        /// <summary>
        /// True only when a press began over the button and CanDropDownNow allowed it;
        /// PerformMouseUp acts only then.
        /// </summary>
        private bool m_bMouseDown = false;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureButton;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Used only for its size, which the popup calendar copies in the constructor, Load and
        /// ResizeInternal.
        /// </summary>
        private Panel panelCalendarSize;
        private System.ComponentModel.IContainer components = null;

        // ctor.
        public VstDateTimePickerV01()
        {
            InitializeComponent();

            // The calendar is created in the constructor, not in Load, so SetShortDayName and
            // SetMonthName already work before Load.
            m_popedControl = new VstCalendar();
            m_popedControl.BackColor = Color.FromArgb(BOX_BACK_COLOR, BOX_BACK_COLOR, BOX_BACK_COLOR); 
            m_popedControl.BackCalDates = Color.FromArgb(BOX_BACK_COLOR, BOX_BACK_COLOR, BOX_BACK_COLOR); 
            m_popedControl.BackSelDates = Color.White; 
            m_popedControl.ForeColor = Color.White;
            m_popedControl.Holid = Color.Red; 
            m_popedControl.Size = panelCalendarSize.Size;
            m_popedControl.CanPopMonth = false;

            // The container wraps the calendar for popup display; its PopupClosed handler does
            // nothing.
            m_poperContainer = new PoperContainer(m_popedControl);
            m_poperContainer.PopupClosed += new System.EventHandler(this.poperContainer_PopupClosed);
            m_popedControl.SELCHANGE += new VstCalendar.SELECTION_CHANGE(this.vstCalendar_SELCHANGE);
        }

        // events.
        private void VstDateTimePickerV01_Load(object sender, System.EventArgs e)
        {
            m_bLoaded = true;
            m_popedControl.Size = this.panelCalendarSize.Size; 

            m_oDateTimePicker = new DateTimePickerEx();
            m_oDateTimePicker.Value = m_oDateTime;
            m_oDateTimePicker.Font = this.Font;
            m_oDateTimePicker.CalendarFont = this.Font;
            pictureBox1.Controls.Add(m_oDateTimePicker);
            // The picker sits at (-2, -2) inside pictureBox1, which lies 2 px inside this control,
            // so the picker's top and left edges are clipped by the picture box.
            m_oDateTimePicker.Location = new Point(-2, -2);
            if (m_bTimeMode) m_oDateTimePicker.Format = DateTimePickerFormat.Time;
            else m_oDateTimePicker.Format = DateTimePickerFormat.Short;
            m_oDateTimePicker.Size = new Size(this.Width, this.Height);
            m_oDateTimePicker.CalendarForeColor = this.ForeColor;
            m_oDateTimePicker.CalendarTitleBackColor = Color.FromArgb(BOX_BACK_COLOR, BOX_BACK_COLOR, BOX_BACK_COLOR);
            m_oDateTimePicker.Enter += new System.EventHandler(this.DateTimePicker_Enter);
            m_oDateTimePicker.Leave += new System.EventHandler(this.DateTimePicker_Leave);

            // The handler is attached after the first assignment; the flag around the second
            // assignment keeps it from raising the public event.
            m_oDateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged); 
            m_oDateTimePicker.SetFocus(false);
            m_bInternalModif = true;
            m_oDateTimePicker.Value = m_oDateTime;
            m_bInternalModif = false;
            m_oDateTimePicker.Invalidate();

            // Image indexes: 0 to 3 are drop-button states (normal, hover, pressed, disabled), and
            // 4 to 8 are up/down states (normal, top hover, bottom hover, top pressed, bottom
            // pressed).
            if (m_bTimeMode) pictureButton.Image = imageList2.Images[4];
            else pictureButton.Image = imageList2.Images[0];
            pictureButton.Top = 0;
            pictureButton.Left = this.Width - pictureButton.Width;
            pictureButton.BringToFront();

            // Runs now because ResizeInternal does nothing until m_bLoaded and the picker both
            // exist.
            this.ResizeInternal();
        }
        /// <summary>
        /// Setting the picker value goes through dateTimePicker_ValueChanged, so the public event
        /// fires. End is ignored. For example, with the current date 10 March, choosing 31 March
        /// arms the close timer, while choosing 1 April leaves the popup open.
        /// </summary>
        private void vstCalendar_SELCHANGE(DateTime Start, DateTime End)
        {
            DateTime oCurrentDate = m_oDateTimePicker.Value;
            m_oDateTimePicker.Value = Start;
            if ((Start.Month != oCurrentDate.Month) || (Start.Year != oCurrentDate.Year))
                // do not popup now
                return; 

            m_bMustClosePopup = true;
            // The popup closes on the next tick, after the 150 ms interval, not inside this
            // handler.
            timer1.Enabled = true;
        }
        private void poperContainer_PopupClosed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the picker's SetFocus state and repaints it; DateTimePicker_Leave and the
        /// control's own Leave reverse it.
        /// </summary>
        private void DateTimePicker_Enter(object sender, System.EventArgs e)
        {
            this.m_oDateTimePicker.SetFocus(true);
            this.m_oDateTimePicker.Invalidate();
        }
        private void DateTimePicker_Leave(object sender, System.EventArgs e)
        {
            this.m_oDateTimePicker.SetFocus(false);
            m_oDateTimePicker.Invalidate();
        }

        private void VstDateTimePickerV01_Resize(object sender, System.EventArgs e)
        {
            this.ResizeInternal(); 
        }
        /// <summary>
        /// The height is locked: minimum and maximum height are both the bottom of the picture
        /// rectangle plus 3. With a picker height of H, the rectangle is H-4 high from top 2, so
        /// the control becomes H+1 high.
        /// </summary>
        private void ResizeInternal()
        {
            if (! m_bLoaded)
                return;
            if (m_oDateTimePicker == null)
                return;
            Rectangle oPictRect = GetPictureBoxRect(); 
            this.MinimumSize = new Size(40, oPictRect.Top + oPictRect.Height + 3);
            this.MaximumSize = new Size(9999, oPictRect.Top + oPictRect.Height + 3);
            m_oDateTimePicker.Location = new Point(-2, -2); 
            // The picker is wider than pictureBox1 by its drop-down button width plus 22, so its
            // native button and extra space are clipped. For example, with a control width of 120
            // and a button width of 17, the rectangle is 100 wide and the picker is 139 wide.
            int nWidth = oPictRect.Width + m_oDateTimePicker.m_nDropDownButtonWidth + 2 + 20; 
            m_oDateTimePicker.Size = new Size(nWidth, oPictRect.Height + 2); // +20 to hide text 

            pictureBox1.Location = oPictRect.Location;
            pictureBox1.Size = oPictRect.Size;
            pictureButton.Location = new Point(this.Width - pictureButton.Width, 0);
            m_popedControl.Size = this.panelCalendarSize.Size; 
        }
        private void pictureButton_MouseEnter(object sender, System.EventArgs e)
        {
            this.PerformMouseEnter(); 
        }
        /// <summary>
        /// Converted to screen coordinates because Control.MousePosition, which it is compared
        /// with, is in screen coordinates.
        /// </summary>
        private System.Drawing.Rectangle GetScreenRect()
        {
            Rectangle oRect = this.RectangleToScreen(new Rectangle(pictureButton.Left, pictureButton.Top, pictureButton.Width, pictureButton.Height));
            return oRect;
        }
        /// <summary>
        /// Called on enter and on every move, so in time mode the hover image follows which half of
        /// the button the pointer is over.
        /// </summary>
        private void PerformMouseEnter()
        {
            Rectangle oRect = GetScreenRect(); 
            if (oRect.Contains(Control.MousePosition))
            {
                if (m_bTimeMode)
                {
                    // The upper half of the button stands for Up and the lower half for Down, here
                    // and in PerformMouseDown and PerformMouseUp.
                    oRect.Height = oRect.Height / 2; 
                    if (oRect.Contains(Control.MousePosition))
                        pictureButton.Image = imageList2.Images[5];
                    else pictureButton.Image = imageList2.Images[6]; 
                }
                else pictureButton.Image = imageList2.Images[1];
            } 
        }
        /// <summary>
        /// With bCheckMousePos true, the image is reset only if the pointer is really outside the
        /// button; with false, it is reset unconditionally.
        /// </summary>
        private void PerformMouseLeave(bool bCheckMousePos)
        {
            Rectangle oRect = GetScreenRect(); 
            if (bCheckMousePos)
            {
                if (!oRect.Contains(Control.MousePosition))
                {
                    if (m_bTimeMode) pictureButton.Image = imageList2.Images[4];
                    else pictureButton.Image = imageList2.Images[0];
                }
            }
            else
            {
                if (m_bTimeMode) pictureButton.Image = imageList2.Images[4];
                else pictureButton.Image = imageList2.Images[0];
            }
        }
        /// <summary>
        /// A press counts only inside the button and when CanDropDownNow allows it; otherwise
        /// m_bMouseDown is cleared.
        /// </summary>
        private void PerformMouseDown()
        {
            Rectangle oRect = GetScreenRect();
            if (oRect.Contains(Control.MousePosition))
            {
                if (this.CanDropDownNow()) 
                {
                    m_bMouseDown = true; 
                    if (m_bTimeMode)
                    {
                        oRect.Height = oRect.Height / 2;
                        if (oRect.Contains(Control.MousePosition))
                            pictureButton.Image = imageList2.Images[7];
                        else pictureButton.Image = imageList2.Images[8];
                    }
                    else pictureButton.Image = imageList2.Images[2]; 
                }
                else m_bMouseDown = false; 
            }
            else m_bMouseDown = false; 
        }
        /// <summary>
        /// A release acts only inside the button after a counted press. In time mode it sends {UP}
        /// or {DOWN} by half; in date mode it opens the popup.
        /// </summary>
        private void PerformMouseUp()
        {
            Rectangle oRect = GetScreenRect(); 
            if (oRect.Contains(Control.MousePosition))
            {
                if (m_bMouseDown)
                {
                    if (m_bTimeMode) pictureButton.Image = imageList2.Images[4];
                    else pictureButton.Image = imageList2.Images[0];

                    if (m_bTimeMode)
                    {
                        oRect.Height = oRect.Height / 2;
                        string sUpDown;
                        if (oRect.Contains(Control.MousePosition)) sUpDown = "{UP}";
                        else sUpDown = "{DOWN}";
                        // SendKeys goes to the focused control, so the picker must take focus
                        // before the key is sent.
                        m_oDateTimePicker.Focus();
                        System.Windows.Forms.SendKeys.Send(sUpDown);
                    }
                    else
                    {
                        // Selects the current value in the calendar before showing it, so the
                        // popup opens on that date.
                        m_popedControl.SelectDate(m_oDateTime); 
                        this.m_poperContainer.Show(this);
                    }
                }
            }
            else pictureButton.Image = imageList2.Images[0];
            // Cleared on every release, so the next release does nothing unless a new press is
            // counted.
            m_bMouseDown = false; 
        }
        /// <summary>
        /// In date mode the popup cannot reopen within 100 ms of its reported last close (elapsed
        /// time taken modulo 2^32, so it stays right once the tick count has wrapped). A click
        /// on the button that closes the popup therefore does not reopen it at once. Time mode has
        /// no popup, so it always allows the press.
        /// </summary>
        private bool CanDropDownNow()
        {
            if (this.m_bTimeMode) return true;
            else {
                long lNow = Environment.TickCount;
                long lTimeClose = m_poperContainer.GetLastCloseTime();
                // Example after the tick count has wrapped: -2147483600 minus 2147483600 is
                // -4294967200, which becomes 96 as a uint, so a reopen is refused.
                long lDiff = (uint)(lNow - lTimeClose);
                return (lDiff >= 100);
            }
        }
        private void pictureButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PerformMouseDown(); 
        }
        private void pictureButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PerformMouseUp(); 
        }
        private void pictureButton_MouseLeave(object sender, System.EventArgs e)
        { 
            this.PerformMouseLeave(true); 
        }
        private void pictureButton_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Drop images are used in both modes: 0 when enabled and 3 when disabled.
        /// </summary>
        private void VstDateTimePickerV01_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.Enabled) pictureButton.Image = imageList2.Images[0];
            else pictureButton.Image = imageList2.Images[3];
        }
        /// <summary>
        /// The rectangle is inset 2 px at left and top, narrower than the control by the picker's
        /// drop-down button width plus 3, and 4 px shorter than the picker; the picker must already
        /// exist.
        /// </summary>
        private Rectangle GetPictureBoxRect()
        {
            return new Rectangle(2, 2, this.Width - m_oDateTimePicker.m_nDropDownButtonWidth - 3, 
                m_oDateTimePicker.Height - 4);
        }
        private void VstDateTimePickerV01_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        { 
            // Nothing is drawn when the clip region has zero width.
            if (e.ClipRectangle.Width == 0) 
                    return;

            Rectangle oBorderRect = this.ClientRectangle;
            oBorderRect.Width += 1;

            Rectangle oPictRect = GetPictureBoxRect();
            // The border height comes from the picture rectangle, not the control height, so it
            // matches the height locked by ResizeInternal.
            oBorderRect.Height = oPictRect.Top + oPictRect.Height + 3;
            Rectangle oBackRect = new Rectangle(oPictRect.Width + 1, 0,
                            this.Width - oPictRect.Width, this.Height);

            
            int nLeft = oBorderRect.Left, nTop = oBorderRect.Top;
            int nRight = nLeft + oBorderRect.Width - 1;
            int nBottom = nTop + oBorderRect.Height - 2; 

            // Only the top, left and bottom edges are drawn; the right side is covered by the
            // button.
            e.Graphics.DrawLine(
                this.m_oPenBorder1,
                new Point(nLeft, nTop),
                new Point(nRight, nTop));

            e.Graphics.DrawLine(
                this.m_oPenBorder1,
                new Point(nLeft, nTop),
                new Point(nLeft, nBottom));

            e.Graphics.DrawLine(
                this.m_oPenBorder2,
                new Point(nLeft, nBottom),
                new Point(nRight, nBottom));

            // The bottom pixel row is drawn in the background grey.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(BACK_COLOR, BACK_COLOR, BACK_COLOR)),  
                new Point(0, this.Height - 1),
                new Point(this.Width - 1, this.Height - 1)); 
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (m_bMustClosePopup)
            {
                // The timer is disabled first so that a later tick cannot close the popup again;
                // each selection arms it for one close.
                timer1.Enabled = false; // avoid reentrance 
                m_bMustClosePopup = false; 
                m_poperContainer.Close();
            }
        }

        /// <summary>
        /// m_oDateTime is always updated, even for internal assignments, so Value stays in step
        /// with the picker.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            DateTime oValue = m_oDateTimePicker.Value;
            GarneNix.DateTimeEventArgs oValueArgs = new GarneNix.DateTimeEventArgs(0, 0, oValue);
            m_oDateTime = oValue;
            if (!m_bInternalModif)
                OnValueChanged(oValueArgs);
        }

        // property
        public DateTime Value
        {
            get
            {
                return m_oDateTime;
            }
            // The flag wraps the assignment, so setting Value never raises ValueChanged. Before
            // Load, the value is only stored and Load applies it.
            set
            {
                m_bInternalModif = true;
                m_oDateTime = value;
                if (m_bLoaded) m_oDateTimePicker.Value = value;
                m_bInternalModif = false; 
            }
        }
        public bool TimeMode
        {
            get
            {
                return m_bTimeMode;
            }
            // Before Load, only the flag is stored; Load picks the format and button image from
            // it.
            set
            {
                m_bTimeMode = value; 
                if (m_bLoaded)
                {
                    if (m_bTimeMode) m_oDateTimePicker.Format = DateTimePickerFormat.Time;
                    else m_oDateTimePicker.Format = DateTimePickerFormat.Short;
                    this.Invalidate(); 
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Rechecks the pointer on every move so the up/down hover image can switch halves without
        /// leaving the button.
        /// </summary>
        private void pictureButton_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PerformMouseEnter();
        }

        private void VstDateTimePickerV01_Leave(object sender, System.EventArgs e)
        {
            this.m_oDateTimePicker.SetFocus(false);
            this.m_oDateTimePicker.Invalidate(); 
        }
        /// <summary>
        /// Forwards to the popup calendar, so the name appears there, not in the inner picker's own
        /// calendar.
        /// </summary>
        public void SetShortDayName(int nDay, string sName)
        {
            m_popedControl.SetShortDayName(nDay, sName); 
        }
        public void SetMonthName(int nMonth, string sName)
        {
            m_popedControl.SetMonthName(nMonth, sName);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which holds imageList2 and timer1.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VstDateTimePickerV01));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureButton = new System.Windows.Forms.PictureBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelCalendarSize = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Maroon;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(144, 37);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureButton
            // 
            this.pictureButton.Location = new System.Drawing.Point(250, 154);
            this.pictureButton.Name = "pictureButton";
            this.pictureButton.Size = new System.Drawing.Size(20, 24);
            this.pictureButton.TabIndex = 4;
            this.pictureButton.TabStop = false;
            this.pictureButton.MouseLeave += new System.EventHandler(this.pictureButton_MouseLeave);
            this.pictureButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseMove);
            this.pictureButton.Click += new System.EventHandler(this.pictureButton_Click);
            this.pictureButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseDown);
            this.pictureButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseUp);
            this.pictureButton.MouseEnter += new System.EventHandler(this.pictureButton_MouseEnter);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "ComboBoxDropA.ico");
            this.imageList2.Images.SetKeyName(1, "ComboBoxDropB.ico");
            this.imageList2.Images.SetKeyName(2, "ComboBoxDropC.ico");
            this.imageList2.Images.SetKeyName(3, "ComboBoxDropD.ico");
            this.imageList2.Images.SetKeyName(4, "ComboBoxUpDown1.ico");
            this.imageList2.Images.SetKeyName(5, "ComboBoxUpDown2.ico");
            this.imageList2.Images.SetKeyName(6, "ComboBoxUpDown3.ico");
            this.imageList2.Images.SetKeyName(7, "ComboBoxUpDown4.ico");
            this.imageList2.Images.SetKeyName(8, "ComboBoxUpDown5.ico");
            // 
            // timer1
            // 
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelCalendarSize
            // 
            this.panelCalendarSize.Location = new System.Drawing.Point(117, 88);
            this.panelCalendarSize.Name = "panelCalendarSize";
            this.panelCalendarSize.Size = new System.Drawing.Size(180, 100);
            this.panelCalendarSize.TabIndex = 5;
            // 
            // VstDateTimePickerV01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99))))); 
            this.Controls.Add(this.panelCalendarSize);
            this.Controls.Add(this.pictureButton);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VstDateTimePickerV01";
            this.Size = new System.Drawing.Size(345, 230);
            this.Load += new System.EventHandler(this.VstDateTimePickerV01_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VstDateTimePickerV01_Paint);
            this.Leave += new System.EventHandler(this.VstDateTimePickerV01_Leave);
            this.Resize += new System.EventHandler(this.VstDateTimePickerV01_Resize);
            this.EnabledChanged += new System.EventHandler(this.VstDateTimePickerV01_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

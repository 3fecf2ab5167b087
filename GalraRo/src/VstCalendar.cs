/*
 * A month-calendar user control that paints as many stacked month grids as fit its height,
 * starting at the month in Start, and lets the user pick dates with the mouse. CREATESELECTION is
 * the single place where a chosen date is widened into a range according to SelectionMode. It also
 * raises SELCHANGE and scrolls Start when the range leaves the visible months. OnPaint records
 * each painted month block in LISTR, and OnMouseDown uses those blocks to turn a click back into a
 * date (XYtoDATE) or into a header action (XYinMonthYear). DATERECT and XYtoDATE share one layout:
 * Width/7 columns, Font.Height rows, two header rows, and a column offset from the culture's first
 * day of week.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;


namespace GalraRo
{
	public class VstCalendar : System.Windows.Forms.UserControl
	{
		public enum SMode
		{
			Day = 0, Week, Month, Free
		}
		
		public delegate void SELECTION_CHANGE(DateTime Start, DateTime End);
		/// <summary>
		/// Subscriber list for SELCHANGE; the event accessors lock on the instance while changing
		/// it, and CREATESELECTION invokes it with the inclusive start and end dates.
		/// </summary>
		private SELECTION_CHANGE aq;
		public event SELECTION_CHANGE SELCHANGE
		{
			add { lock (this) { aq += value; } }
			remove { lock (this) { aq -= value; } }
		}

		private System.Windows.Forms.Button bt_prev;
		private System.Windows.Forms.Button bt_home;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.Button bt_up;
		private System.Windows.Forms.Button bt_down;
		private System.Windows.Forms.Button bt_next;

		/// <summary>
		/// Abbreviated day names indexed by DayOfWeek order (0 is Sunday), filled from the current
		/// culture in the constructor and replaceable through SetShortDayName.
		/// </summary>
		private string[] m_oShortDays = new string[7];

		/// <summary>
		/// Month names indexed 0 to 11, so January is 0; GetOemMonthName and the popup menu read
		/// from here.
		/// </summary>
		private string[] m_oMonthName = new string[12];

		/// <summary>
		/// Set while the month popup is open; the next mouse down, a menu click or leaving the
		/// control clears it and re-enables the prev and next buttons.
		/// </summary>
		private bool m_bChangingMonth;
		/// <summary>
		/// Set while the year arrows are shown; cleared by the next mouse down or by leaving the
		/// control.
		/// </summary>
		private bool m_bChangingYear;

		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Outline drawn around the year text during year editing, kept so OnPaint can redraw it
		/// after a full repaint.
		/// </summary>
		private Rectangle m_oChangingYearRect;
		private Color mHolid = Color.Red;
		/// <summary>
		/// Only its year and month are used for layout; it marks the first month block drawn at the
		/// top.
		/// </summary>
		private DateTime mStart;

		/// <summary>
		/// SelectionStart and SelectionEnd form an inclusive range; the constructor replaces these
		/// time-bearing initial values with date-only ones.
		/// </summary>
		private DateTime SelectionStart = DateTime.Now;
		private DateTime SelectionEnd = DateTime.Now;
		/// <summary>
		/// Rectangles of the month blocks from the last paint, in order, so entry i is the month
		/// Start plus i months; mouse hit tests and the scroll check in CREATESELECTION depend on
		/// it.
		/// </summary>
		private ArrayList LISTR = new ArrayList();

		/// <summary>
		/// Text colour for holiday day numbers; the setter repaints at once.
		/// </summary>
		public Color Holid
		{
			get	{ return mHolid;}
			set	
			{ 
				mHolid = value;
				Refresh();
			}
		}
		/// <summary>
		/// Fill colour of the rounded stripe painted behind each week row.
		/// </summary>
		private Color mBackCalDates = Color.White;
		
		public Color BackCalDates
		{
			get	{ return mBackCalDates;}
			set	
			{ 
				mBackCalDates = value;
				Refresh();
			}
		}
		/// <summary>
		/// Fill colour used to shape the selected range.
		/// </summary>
		private Color mBackSelDates = Color.Gray;
		public Color BackSelDates
		{
			get	{ return mBackSelDates;}
			set	
			{ 
				mBackSelDates = value;
				Refresh();
			}
		}



		DateTime Start
		{
			get	{ return mStart;}
			set	
			{ 
				mStart = value;
			}
		}
		/// <summary>
		/// Drops the time part, makes the date the top month and a one-day selection, then lets
		/// CREATESELECTION widen it for Week or Month mode without raising SELCHANGE.
		/// </summary>
		public void SelectDate(DateTime oDate) 
		{	DateTime Date = oDate.Date;
			Start = Date;
			SelectionStart = Start;
			SelectionEnd = Start;
			CREATESELECTION(Start, false);
		}

		/// <summary>
		/// Returns Start; the mouse wheel and CREATESELECTION scrolling also move it, so it can
		/// differ from the selected range.
		/// </summary>
		public DateTime GetDate()
		{
			DateTime d = Start;
			return d;
		}

		private SMode mSelectionMode = SMode.Day;
		/// <summary>
		/// Changing the mode reshapes the current selection at once and raises SELCHANGE.
		/// </summary>
		public SMode SelectionMode
		{
			get	{ return mSelectionMode;}
			set	
			{ 
				mSelectionMode = value;
				CREATESELECTION(SelectionStart, true);
			}
		}

		/// <summary>
		/// When false, clicking the month name in the header does nothing.
		/// </summary>
		private bool mCanPopMonth = true;
		public bool CanPopMonth
		{
			get	{ return mCanPopMonth;}
			set	
			{ 
				mCanPopMonth = value;
			}
		}

		/// <summary>
		/// Write-only day count for Free mode; -1 means no fixed length. The next Free-mode
		/// CREATESELECTION selects that many days and resets it, e.g. 5 with a click on the 10th
		/// gives the 10th to the 14th.
		/// </summary>
		int mndays = -1;
		public int ndays
		{
			set	
			{ 
				mndays = value;
			}
		}

		/// <summary>
		/// Matched against each painted day by date part only; the setter does not repaint.
		/// </summary>
		private DateTime[] mHolidays = new DateTime[0];
		public DateTime[] Holidays
		{
			get {	return mHolidays;}
			set {	mHolidays = value;}
		}

		/// <summary>
		/// Out-of-range indexes are ignored; index 0 is Sunday, as in DayOfWeek.
		/// </summary>
		public void SetShortDayName(int nDay, string sName)
		{	if ((nDay < 0) || (nDay >= 7)) return;
			m_oShortDays[nDay] = sName;}
		
		/// <summary>
		/// Also renames the matching popup item, which the constructor created in month order.
		/// </summary>
		public void SetMonthName(int nMonth, string sName)
		{	if ((nMonth < 0) || (nMonth >= 12)) return;
			m_oMonthName[nMonth] = sName; 
			contextMenuStrip1.Items[nMonth].Text = sName;}

		/// <summary>
		/// Order matters here: the names are loaded before the menu is built from them, and the
		/// designer's placeholder item is cleared before twelve items are added. Each item gets its
		/// month number 1 to 12 as Tag, which contextMenuStrip1_ItemClicked casts back to int.
		/// </summary>
		public VstCalendar()
		{	
			CultureInfo inf = CultureInfo.CurrentCulture;
			for (int i = 0; i < 7; i++) 
				m_oShortDays[i] = inf.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)i);
			for (int i = 0; i < 12; i++) 
				m_oMonthName[i] = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i + 1);
			
			// The control paints itself with double buffering, and ResizeRedraw repaints the whole
			// surface on each size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			InitializeComponent();
			contextMenuStrip1.Items.Clear();
		
			for (int a = 1; a <= 12; a++)
			{	string Meses = GetOemMonthName(a-1);
				contextMenuStrip1.Items.Add(Meses);
				contextMenuStrip1.Items[a-1].Tag = a;
				contextMenuStrip1.Items[a-1].BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
				contextMenuStrip1.Items[a-1].ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
				contextMenuStrip1.Items[a-1].Font = this.Font;
			}

			bt_home.Visible = false;
			
			
			bt_prev.Top=0;
			bt_next.Top=0;

			// The up and down arrows are small 15x7 buttons stacked in the corner; XYinMonthYear
			// moves them next to the year text and shows them.
			bt_up.BringToFront();
			bt_up.Top = 0;
			bt_up.Left = 0;
			bt_up.Width = 15;
			bt_up.Height = 7;
			
			bt_down.BringToFront();
			bt_down.Top = bt_up.Height;
			bt_down.Left = 0;
			bt_down.Width = 15;
			bt_down.Height = bt_up.Height -1 ;

			bt_up.Visible = false;
			bt_down.Visible = false;

			m_bChangingMonth = false;
			m_bChangingYear = false;

			// The text box only serves as a focus target for the enter and mouse handlers, so it
			// is pushed far down at Top 500.
			textBox1.Top = 500;
			
			contextMenuStrip1.Renderer = new MyRenderer();
			Start = System.DateTime.Now.Date;
			SelectionStart = Start;
			SelectionEnd = Start;

			// Establishes the initial one-day selection without raising SELCHANGE.
			CREATESELECTION(Start, false);
		}

		

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bt_prev = new System.Windows.Forms.Button();
			this.bt_home = new System.Windows.Forms.Button();
			this.bt_next = new System.Windows.Forms.Button();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.bt_up = new System.Windows.Forms.Button();
			this.bt_down = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bt_prev
			// 
			this.bt_prev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_prev.FlatAppearance.BorderSize = 0;
			this.bt_prev.Location = new System.Drawing.Point(3, 97);
			this.bt_prev.Name = "bt_prev";
			this.bt_prev.Size = new System.Drawing.Size(75, 15);
			this.bt_prev.TabIndex = 0;
			this.bt_prev.TabStop = false;
			this.bt_prev.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_prev_Paint);
			this.bt_prev.Click += new System.EventHandler(this.bt_prev_Click);
			this.bt_prev.Enter += new System.EventHandler(this.bt_prev_Enter);
			// 
			// bt_home
			// 
			this.bt_home.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_home.FlatAppearance.BorderSize = 0;
			this.bt_home.Location = new System.Drawing.Point(56, 76);
			this.bt_home.Name = "bt_home";
			this.bt_home.Size = new System.Drawing.Size(75, 15);
			this.bt_home.TabIndex = 1;
			this.bt_home.TabStop = false;
			this.bt_home.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_home_Paint);
			this.bt_home.Click += new System.EventHandler(this.bt_home_Click);
			// 
			// bt_next
			// 
			this.bt_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_next.FlatAppearance.BorderSize = 0;
			this.bt_next.Location = new System.Drawing.Point(0, 0);
			this.bt_next.Name = "bt_next";
			this.bt_next.Size = new System.Drawing.Size(75, 15);
			this.bt_next.TabIndex = 2;
			this.bt_next.TabStop = false;
			this.bt_next.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_next_Paint);
			this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
			this.bt_next.Enter += new System.EventHandler(this.bt_next_Enter);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(141, 26);
			this.contextMenuStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuStrip1_Paint);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
			this.toolStripMenuItem1.Tag = "1";
			this.toolStripMenuItem1.Text = "toolStripMenuItem1";
			this.toolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// bt_up
			// 
			this.bt_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_up.FlatAppearance.BorderSize = 0;
			this.bt_up.Location = new System.Drawing.Point(0, 0);
			this.bt_up.Name = "bt_up";
			this.bt_up.Size = new System.Drawing.Size(75, 15);
			this.bt_up.TabIndex = 0;
			this.bt_up.TabStop = false;
			this.bt_up.Text = "UP";
			this.bt_up.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_up_Paint);
			this.bt_up.Click += new System.EventHandler(this.bt_up_Click);
			// 
			// bt_down
			// 
			this.bt_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_down.FlatAppearance.BorderSize = 0;
			this.bt_down.Location = new System.Drawing.Point(0, 0);
			this.bt_down.Name = "bt_down";
			this.bt_down.Size = new System.Drawing.Size(75, 15);
			this.bt_down.TabIndex = 0;
			this.bt_down.TabStop = false;
			this.bt_down.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_down_Paint);
			this.bt_down.Click += new System.EventHandler(this.bt_down_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 23);
			this.textBox1.TabIndex = 0;
			// 
			// VstCalendar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.bt_prev);
			this.Controls.Add(this.bt_next);
			this.Controls.Add(this.bt_home);
			this.Controls.Add(this.bt_up);
			this.Controls.Add(this.bt_down);
			this.Controls.Add(this.textBox1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VstCalendar";
			this.Load += new System.EventHandler(this.DorrezoCalendar_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ww_monthcal_Paint);
			this.Validating += new System.ComponentModel.CancelEventHandler(this.ww_monthcal_Validating);
			this.Leave += new System.EventHandler(this.ww_monthcal_Leave);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Draws a right-pointing arrow: a 9-pixel pen with a triangle end cap over a 2-pixel
		/// stroke at the clip centre, so the clip rectangle is taken to be the whole button.
		/// </summary>
		private void bt_next_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int height = Font.Height;
			Pen p = new Pen(ForeColor, 9);
			p.EndCap = LineCap.Triangle; 
			e.Graphics.DrawLine(p, e.ClipRectangle.Width/2-1, e.ClipRectangle.Height/2, e.ClipRectangle.Width/2+1, e.ClipRectangle.Height/2);
		}

		/// <summary>
		/// Draws a small diamond marker at the centre of the button.
		/// </summary>
		private void bt_home_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Pen p = new Pen(ForeColor, 5);
			p.StartCap = LineCap.DiamondAnchor;
			e.Graphics.DrawLine(p, e.ClipRectangle.Width/2, e.ClipRectangle.Height/2, e.ClipRectangle.Width/2+1, e.ClipRectangle.Height/2);
		}

		/// <summary>
		/// Same as bt_next_Paint with the triangle on the start cap, so the arrow points left.
		/// </summary>
		private void bt_prev_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int height = Font.Height;
			Pen p = new Pen(ForeColor, 9);
			p.StartCap = LineCap.Triangle;
			e.Graphics.DrawLine(p, e.ClipRectangle.Width/2-1, e.ClipRectangle.Height/2, e.ClipRectangle.Width/2+1, e.ClipRectangle.Height/2);
		}

		/// <summary>
		/// Moves the selection one month ahead of SelectionStart, stopping once the year reaches
		/// 2100. AddMonths clamps the day, so 31 January becomes 28 or 29 February; CREATESELECTION
		/// then reshapes the range and raises SELCHANGE.
		/// </summary>
		private void bt_next_Click(System.Object sender, System.EventArgs e)
		{	DateTime d = SelectionStart;
			if (d.Year >= 2100) return;
			d = d.AddMonths(1);
			SelectionStart = d;
			SelectionEnd = d;
			CREATESELECTION(d, true);
		}

		/// <summary>
		/// Moves the selection one month back, refusing when the year is 1999 or earlier.
		/// </summary>
		private void bt_prev_Click(System.Object sender, System.EventArgs e)
		{	DateTime d = SelectionStart;
			if (d.Year <= 1999) return;
			d = d.AddMonths(-1);
			SelectionStart = d;
			SelectionEnd = d;
			CREATESELECTION(d, true);
		}

		/// <summary>
		/// Selects today and raises SELCHANGE.
		/// </summary>
		private void bt_home_Click(System.Object sender, System.EventArgs e)
		{
			Start = DateTime.Now.Date;
			SelectionStart = Start;
			SelectionEnd = Start;
			CREATESELECTION(Start, true);
		}



		/// <summary>
		/// Scrolls the view one month per wheel event in the direction of Delta's sign; the
		/// selection is unchanged and no event is raised.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			
			Start = Start.AddMonths(System.Math.Sign(e.Delta));
			Invalidate();

			base.OnMouseWheel (e);
		}
		
		protected override void OnSizeChanged(EventArgs e)
		{
			this.ResizeInternal();
			base.OnSizeChanged (e);
		}

		/// <summary>
		/// Splits the width into fifths: prev in the first, home in the second, next in the last,
		/// ending 1 pixel short of the edge. With Width 210 each is 42 wide and next starts at 167.
		/// </summary>
		private void ResizeInternal()
		{
			bt_prev.Left = 0;
			bt_prev.Width = Width/5;
			
			bt_home.Left = Width/5;
			bt_home.Width = Width/5;
			
			bt_next.Left = Width-Width/5-1;
			bt_next.Width = Width/5;
		}

		/// <summary>
		/// Paints month blocks downward from Start until the next block would not fit, rebuilding
		/// LISTR along the way. The selection, today, holidays and the year-edit outline are then
		/// painted over the row stripes.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{		
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			Brush bBlack = new SolidBrush(ForeColor);
			Brush bOrange = new SolidBrush(mHolid);
			Brush bWhite = new SolidBrush(Color.Black);
			int height = Font.Height;
			StringFormat sfCenter = new StringFormat();
			sfCenter.Alignment = StringAlignment.Center;

			Font m_oRFont = new Font(Font, FontStyle.Regular);
			
			// Both gradient colours are BackColor, so this is a flat fill of the clip area.
			LinearGradientBrush gBrush = new LinearGradientBrush(e.ClipRectangle, BackColor, BackColor, 90.0f);
			e.Graphics.FillRectangle(gBrush, e.ClipRectangle);

			int tyear = mStart.Year ;
			int tmonth = mStart.Month;
			int tpos = 2;
			float wd = 0;

			// The total width of the seven day names sets the minimum width below.
			for (int i = 0; i < 7; i++) 
			{
				string strTmp = localdaynameFROMindex(i);
				wd += e.Graphics.MeasureString(strTmp, m_oRFont).Width;
			}

			// The bottom of the month's last day cell is the block height. For example, with
			// Font.Height 16 and five week rows it is 32 + 4*16 + 16 = 112. MinimumSize keeps one
			// block plus the top margin visible.
			int he = DATERECT(new DateTime(tyear, tmonth,DateTime.DaysInMonth(tyear, tmonth))).Bottom;
			MinimumSize = new Size((int)wd,he+tpos+10);
			
			LISTR.Clear();
			int list = 0;
			Rectangle r;
			// A block is added only if its bottom lies inside the control, so partly visible
			// months are never drawn or listed.
			while(tpos + 
				DATERECT(new DateTime(tyear, tmonth,DateTime.DaysInMonth(tyear, tmonth))).Bottom < Height)
			{
				// The stored rectangle spans the block from its header to its last row, matching
				// the Y offset that OnMouseDown subtracts before calling XYtoDATE.
				LISTR.Add(new Rectangle(0, tpos, 
					Width, DATERECT(new DateTime(tyear, tmonth, DateTime.DaysInMonth(tyear, tmonth))).Bottom));
				r = new Rectangle(0, tpos, Width, height); 
				string strTmp = GetOemMonthName(tmonth - 1);
				strTmp += " ";
				strTmp += tyear.ToString();
				e.Graphics.DrawString(strTmp, m_oRFont, bBlack, r, sfCenter);

				for (int k = 0; k < 7; k++) 
				{
					Rectangle r2 = new Rectangle((Width/7)*k, tpos + height, Width/7, height);
					strTmp = localdaynameFROMindex(k);
					e.Graphics.DrawString(strTmp, m_oRFont, bBlack, r2, sfCenter);
				}

				int lasty = 0;
				Rectangle or  = Rectangle.Empty;
				Rectangle cr = Rectangle.Empty;
				
				for(int d=1; d<=DateTime.DaysInMonth(tyear, tmonth); d++)
				{
					DateTime dt = new DateTime(tyear, tmonth, d);
					Rectangle rt = DATERECT(dt);
					rt.Y += tpos ;
					// A new Y means a new week row, so the stripe is drawn once per row with
					// rounded ends. These are made from a rectangle inset by half a row and a
					// circle at each edge; or and cr keep those circles for the selection caps.
					if ( rt.Y != lasty )
					{   //Hay un cambio de linea hay que pintar el fondo de la fila.
						lasty = rt.Y;
						Rectangle br = new Rectangle(height/2, lasty+1, Width - height, height-2);
						e.Graphics.FillRectangle(new SolidBrush(mBackCalDates),br);
						or = new Rectangle(0, lasty+1, height-2, height-2);
						e.Graphics.FillEllipse(new SolidBrush(mBackCalDates),or);
						cr = new Rectangle(Width - height, lasty+1, height-2, height-2);
						e.Graphics.FillEllipse(new SolidBrush(mBackCalDates),cr);
					}
						

					bool bSelected = false;
					if ((dt >= SelectionStart) && (dt <= SelectionEnd ))
					{	
						bSelected = true;
						// A one-day selection becomes a pill inside the cell: two circles at its
						// edges joined by a rectangle.
						if ( SelectionEnd == SelectionStart )
						{ //Solo selecciona un dia.
							Rectangle nr = or;
							nr.X = rt.X;
							Rectangle nr2 = cr;
							nr2.X = rt.Right - nr2.Width -2;
							Rectangle nr3 = new Rectangle(nr.X+nr.Width/2, nr.Y, rt.Width - height +1, height-2);

							e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),nr);
							e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),nr2);
							e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),nr3);
						}
						else
						{
							// The range start gets a rounded left cap and a fill to the right, the
							// end mirrors this, and inner days fill the cell widened by a pixel on
							// each side.
							if ( dt == SelectionStart )
							{
								Rectangle nr = or;
								nr.X = rt.X;
								e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),nr);
								nr.X += nr.Width/2;
								nr.Width = rt.Width-height/2+2;
								e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),nr);
							}
							if ( dt == SelectionEnd )
							{
								Rectangle nr2 = cr;
								nr2.X = rt.Right - nr2.Width -2;
								e.Graphics.FillEllipse(new SolidBrush(mBackSelDates),nr2);
								nr2.X = rt.X;
								nr2.Width = rt.Width - height/2;
								e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),nr2);
							}
							if ( (dt != SelectionStart) && (dt != SelectionEnd))
							{
								Rectangle nr = rt;
								nr.Y += 1;
								nr.Height -= 2;
								nr.X -= 1;
								nr.Width += 2;
								e.Graphics.FillRectangle(new SolidBrush(mBackSelDates),nr);
							}					
						}
					}


					// Today gets a red outline whether or not it is selected.
					if (dt == DateTime.Now.Date)
					{	
						Rectangle todayRect = rt;
						todayRect.X += 1;
						todayRect.Y += 1;
						todayRect.Width -= 2;
						todayRect.Height -= 2;
						Color c = Color.FromArgb(255,255,0,0);
						e.Graphics.DrawRectangle(new Pen(c), todayRect);
					}

					bool bisHoly = false;
					foreach(DateTime d1 in Holidays)
					{
						if (d1.Date == dt.Date) 
						{
							bisHoly = true;
							break;
						}
					}

					// Holiday colour takes precedence over selected text, which takes precedence
					// over normal text.
					if (bisHoly) e.Graphics.DrawString(d.ToString(), Font, bOrange, rt, sfCenter);
					else if (bSelected) e.Graphics.DrawString(d.ToString(), Font, bWhite, rt, sfCenter);
					else e.Graphics.DrawString(d.ToString(), Font, bBlack, rt, sfCenter);
				}
				
				// Moves down by this month's own block height, since months with more week rows
				// are taller.
				tpos += DATERECT(new DateTime(tyear, tmonth, DateTime.DaysInMonth(tyear, tmonth))).Bottom;
				tmonth ++;
				if (tmonth == 13)
				{
					tmonth = 1;
					tyear ++;
				}
				list++;
			}
			

			// The child buttons are repainted after each control paint so their arrows follow the
			// current ForeColor.
			bt_next.Refresh();
			bt_prev.Refresh();
			bt_home.Refresh();
			bt_up.Refresh();
			bt_down.Refresh();
			
			if (m_bChangingYear == true) e.Graphics.DrawRectangle(new Pen(Color.White), m_oChangingYearRect);

			base.OnPaint (e);
		}

		protected override void OnEnter(EventArgs e)
		{
			textBox1.Focus();
			base.OnEnter (e);
		}
		
		/// <summary>
		/// A click during month or year editing only cancels that editing. Otherwise the block
		/// under the pointer maps the click to a date. Clicks outside the month's days go to the
		/// header handler. In Free mode SelectionStart is left alone, so a second click can extend
		/// the range.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			textBox1.Focus();
		
			
			if (m_bChangingMonth == true) 
			{
				m_bChangingMonth = false;
				contextMenuStrip1.Hide();
				bt_next.Enabled = true;
				bt_prev.Enabled = true;
			}
			else if (m_bChangingYear == true)		
			{
				m_bChangingYear = false;
				bt_up.Visible = false;
				bt_down.Visible = false; 
				bt_next.Enabled = true;
				bt_prev.Enabled = true;
				Refresh();
			}
			else
			{
			
				Point p = new Point(e.X, e.Y);
			
				for (int i = 0; i < LISTR.Count; i++)
				{	if (((Rectangle)LISTR[i]).Contains(p))
					{	bool bOut = false;
						DateTime d = XYtoDATE(e.X, e.Y - ((Rectangle)LISTR[i]).Y, i, out bOut);
						int j;
						if (bOut) j = XYinMonthYear(e.X, e.Y);
							else
							{
								if (mSelectionMode != SMode.Free) SelectionStart = d;
								CREATESELECTION(d, true);
							}
						
					}
				}
				

			}
		
				base.OnMouseDown (e);
			
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
		}

		/// <summary>
		/// Maps a display column to a day name by rotating from the culture's first day. With
		/// Monday first, column 6 gives 1 + 6 = 7, wrapped to 0, which is Sunday.
		/// </summary>
		private string localdaynameFROMindex(int index)
		{	//0<=index<7
			int s = (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			int l = s + index;;
			if (l >= 7) l -= 7;
			return GetOemShortDayName(l);
		}

		private string GetOemShortDayName(int nDay)
		{	return m_oShortDays[nDay];}

		private string GetOemMonthName(int nMonth)
		{	return m_oMonthName[nMonth];}

		/// <summary>
		/// Gives a day's cell relative to its block top; callers add the block's Y themselves. Rows
		/// start after the two header rows. Example: with Monday first and a month starting
		/// Wednesday, Offset is 2; day 10 gives 9 + 2 = 11, so column 4, row 1, y = 3*height.
		/// </summary>
		private Rectangle DATERECT(DateTime dt)
		{	DateTime ddt = new DateTime(dt.Year, dt.Month, 1);
			int x=0;
			int y=0;
			int height = Font.Height;
			int wd = Width / 7;
			// Now, we need to get the offset for this day
			int Offset = 0;
			int PeriodDOW = (int)ddt.DayOfWeek;
			int FirstDOW = (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

			if(FirstDOW <= PeriodDOW)
				Offset = PeriodDOW - FirstDOW;
			else
				Offset = 7 - FirstDOW + PeriodDOW;

			x = (int)(((dt - ddt).TotalDays + Offset) % 7) * wd + 1;
			y = (int)(((dt - ddt).TotalDays + Offset) / 7) * height + 2 * height;
			return new Rectangle(x, y, wd, height);
		}
		
		/// <summary>
		/// Returns 0 when nothing is hit, 1 after opening the month popup and 2 after starting year
		/// editing. Only the top block's header, at tpos 2, is tested. The month and year text is
		/// taken as centred, with the month part on the left. The year outline is drawn straight
		/// onto a new Graphics, and OnPaint redraws it from m_oChangingYearRect.
		/// </summary>
		private int XYinMonthYear(int X, int Y)
		{
			int tpos = 2;
			int height = Font.Height;
			Rectangle m = new Rectangle(0, tpos, 
				Width, height); 
			if (!m.Contains(X, Y)) return 0;

			int tmonth =  mStart.Month;
			int tyear =  mStart.Year;
			string Month = GetOemMonthName(tmonth - 1);
			string Year = tyear.ToString();


			Graphics g = this.CreateGraphics();
			Font mFont = new Font(Font, FontStyle.Regular);
			float wd = m.Width ;
			float wm = g.MeasureString(Month, mFont).Width;
			float wy = g.MeasureString(Year, mFont).Width;
			float w = wd - wy - wm;
			float s = wm+wy;

			Rectangle Righe = new Rectangle((int)(w/2), tpos, (int)(s), height);
			Rectangle rm = Righe;
			rm.Width -= (int)wy;
			Rectangle ry = Righe;
			ry.Width -= ((int)wm-1);
			ry.X += (rm.Width +1);

			if (rm.Contains(X, Y)) 
			{	
				if (!mCanPopMonth) return 0;
			
				m_bChangingMonth = true;
				bt_next.Enabled = false;
				bt_prev.Enabled = false;
				contextMenuStrip1.Show(this, X, Y);
				return 1;
			}
			else if (ry.Contains(X, Y))
			{
				m_bChangingYear = true;
				bt_next.Enabled = false;
				bt_prev.Enabled = false;
				bt_up.Left = ry.Left + ry.Width;
				bt_up.Top = ry.Top;
				bt_down.Left = ry.Left + ry.Width;
				bt_down.Top = bt_up.Top + bt_up.Height;
				bt_up.Visible = true;
				bt_down.Visible = true;

				ry.Height -= 1;
				m_oChangingYearRect = ry;
				g.DrawRectangle(new Pen(Color.White), m_oChangingYearRect);
				return 2;
			}
			else return 0;
		}

		/// <summary>
		/// Inverts the DATERECT layout for the month list months after Start, with Y relative to
		/// the block top. Positions before the first day or after the last are clamped to that day
		/// and flagged. For example, with Offset 2, a click at column 0, row 0 gives day -2, which
		/// clamps to the 1st with bPosOutside true.
		/// </summary>
		private DateTime XYtoDATE(int X, int Y, int list, out bool bPosOutside)
		{	bPosOutside = false;
			DateTime dt = new DateTime(mStart.Year, mStart.Month, 1).AddMonths(list);

			// Now, we need to get the offset for this day
			int Offset = 0;
			int PeriodDOW = (int)dt.DayOfWeek;
			int FirstDOW = (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

			if(FirstDOW <= PeriodDOW)
				Offset = PeriodDOW - FirstDOW;
			else
				Offset = 7 - FirstDOW + PeriodDOW;

			int height = Font.Height;
			int wd = Width / 7;
			int i = X/wd;
			int j = (Y - 2 * height)/height;
			int day = 7 * j + i - Offset;

			if (day < 0) 
			{	bPosOutside = true;
				day = 0;
			}

			if (day >= DateTime.DaysInMonth(dt.Year, dt.Month))
			{	bPosOutside = true;
				day = DateTime.DaysInMonth(dt.Year, dt.Month)-1;
			}
			
			dt = dt.AddDays(day);
			return dt;
		}

		

		/// <summary>
		/// Week selects seven days from the culture's first day of the week holding seldate. Month
		/// selects the whole month. Free either uses a pending ndays length or extends from
		/// SelectionStart, keeping at most a 30-day span. For example, starting 1 January, a click
		/// on 5 February gives 35 days, so the start becomes 6 January. An earlier click restarts
		/// the range.
		/// </summary>
		public void CREATESELECTION(DateTime seldate, bool bRaiseEvent)
		{	
			switch (mSelectionMode)
			{
				case SMode.Day: 
					SelectionEnd = seldate;
					SelectionStart = seldate;
				break;
				case SMode.Week:
					int Offset = 0;
					int PeriodDOW = (int)seldate.DayOfWeek;
					int FirstDOW = (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;

					if(FirstDOW <= PeriodDOW)
						Offset = PeriodDOW - FirstDOW;
					else
						Offset = 7 - FirstDOW + PeriodDOW;

					SelectionStart = seldate.AddDays(-Offset);
					SelectionEnd = SelectionStart.AddDays(6);
				break;
				case SMode.Month: 
					SelectionStart = new DateTime(seldate.Year, seldate.Month, 1);
					SelectionEnd = new DateTime(seldate.Year, seldate.Month, DateTime.DaysInMonth(seldate.Year, seldate.Month)); 
				break;
				default:
					if (this.mndays == -1)
					{
						if (seldate >= SelectionStart)
						{
							SelectionEnd = seldate;
							if (SelectionEnd.Subtract(SelectionStart).Days > 30)
								SelectionStart = SelectionEnd.AddDays(-30);
						}	
						else
						{
							SelectionStart = seldate;
							SelectionEnd = seldate;				
						}
						
					}
					else
					{
						SelectionStart = seldate;
						SelectionEnd = seldate.AddDays(mndays-1);						
						mndays = -1;
					}
					

				break;
			}
					
			//Disparar el evento del cambio
			if (aq != null)
				if (bRaiseEvent) 
					aq(SelectionStart, SelectionEnd);
			
			
			// If the range lies wholly outside the months last painted, Start jumps to its first
			// day. Before the first paint LISTR is empty, so any selection from Start's month
			// onward moves Start.
			DateTime start = new DateTime(Start.Year, Start.Month, 1);
			if (SelectionEnd < start
				|| SelectionStart >= start.AddMonths(LISTR.Count))
				Start = SelectionStart;
			
			Invalidate();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Moves the selection to the clicked month in the same year, using the month number stored
		/// in Tag. For example, 31 March with February chosen gives ds = -1 and AddMonths lands on
		/// 28 or 29 February.
		/// </summary>
		private void contextMenuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{	m_bChangingMonth = false;
			bt_next.Enabled = true;
			bt_prev.Enabled = true;
			
			DateTime dt = SelectionStart;
			int m = (int)e.ClickedItem.Tag;
			int ds = m - dt.Month;

			dt = dt.AddMonths(ds);
			SelectionStart = dt;
			SelectionEnd = dt;
			CREATESELECTION(dt, true);		
		}

		private void ww_monthcal_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{		
			
			
		}

		private void contextMenuStrip1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// Moves the selection one year ahead, stopping once the year reaches 2100; AddYears turns
		/// 29 February into 28 February in non-leap years.
		/// </summary>
		private void bt_up_Click(object sender, System.EventArgs e)
		{	DateTime dt = SelectionStart;
			if (dt.Year >= 2100) return;
			dt = dt.AddYears(1);
			SelectionStart = dt;
			SelectionEnd = dt;
			CREATESELECTION(dt, true);
		}

		/// <summary>
		/// Moves the selection one year back, refusing when the year is 2000 or earlier.
		/// </summary>
		private void bt_down_Click(object sender, System.EventArgs e)
		{	DateTime dt = SelectionStart;
			if (dt.Year <= 2000) return;
			dt = dt.AddYears(-1);
			SelectionStart = dt;
			SelectionEnd = dt;
			CREATESELECTION(dt, true);
		}

		/// <summary>
		/// Draws an up arrow: a short vertical stroke with a triangle start cap, inside a white
		/// border.
		/// </summary>
		private void bt_up_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int height = Font.Height;
			Pen p = new Pen(ForeColor, 5);
			p.StartCap = LineCap.Triangle;
			e.Graphics.DrawLine(p, e.ClipRectangle.Width/2, e.ClipRectangle.Height/2 + 1, e.ClipRectangle.Width/2, e.ClipRectangle.Height/2 + 2);
			Rectangle r = e.ClipRectangle;
			r.Width -= 1;
			r.Height -= 1;
			Color c = Color.FromArgb(255,255,255,255);
			e.Graphics.DrawRectangle(new Pen(c), r);
		}

		/// <summary>
		/// Mirror of bt_up_Paint with an end cap, so the arrow points down; the border is shifted
		/// up a pixel to join the button above.
		/// </summary>
		private void bt_down_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			int height = Font.Height;
			Pen p = new Pen(ForeColor, 5);
			p.EndCap = LineCap.Triangle;
			e.Graphics.DrawLine(p, e.ClipRectangle.Width/2, e.ClipRectangle.Height/2 -3, e.ClipRectangle.Width/2, e.ClipRectangle.Height/2 - 2);
			Rectangle r = e.ClipRectangle;
			r.Width -= 1;
			r.Y -= 1;
			Color c = Color.FromArgb(255,255,255,255);
			e.Graphics.DrawRectangle(new Pen(c), r);
		}

		/// <summary>
		/// Leaving the control cancels any month or year editing, as a mouse down would.
		/// </summary>
		private void ww_monthcal_Leave(object sender, System.EventArgs e)
		{
			if (m_bChangingMonth == true) 
			{
				m_bChangingMonth = false;
				contextMenuStrip1.Hide();
				bt_next.Enabled = true;
				bt_prev.Enabled = true;
			}
			if (m_bChangingYear == true)		
			{
				m_bChangingYear = false;
				bt_up.Visible = false;
				bt_down.Visible = false; 
				bt_next.Enabled = true;
				bt_prev.Enabled = true;
				Refresh();
			}

		}

		private void ww_monthcal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Lays out the navigation buttons on load using the width the control has then.
		/// </summary>
		private void DorrezoCalendar_Load(object sender, System.EventArgs e)
		{
			ResizeInternal();
		}


		/// <summary>
		/// Draws selected popup items on white with black text and the others on the default
		/// background with white text. ForeColor is set after the base call draws the text, so the
		/// new colour shows on the item's next render.
		/// </summary>
		private class MyRenderer : ToolStripProfessionalRenderer
		{
			protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
			{
				if(!e.Item.Selected)
					base.OnRenderMenuItemBackground(e);
				else
				{
					Rectangle menuRectangle = new Rectangle(Point.Empty, e.Item.Size);
					e.Graphics.FillRectangle(System.Drawing.Brushes.White, menuRectangle);
				}				
			}
	
			protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
			{
				base.OnRenderItemText(e);
				if(!e.Item.Selected)
					e.Item.ForeColor = System.Drawing.Color.White;
				else
					e.Item.ForeColor = System.Drawing.Color.Black;
			}
		}

		/// <summary>
		/// Moves focus straight to the hidden text box so the arrow buttons never keep it, then
		/// repaints.
		/// </summary>
		private void bt_prev_Enter(object sender, System.EventArgs e)
		{
			textBox1.Focus();
			Refresh();
		}

		private void bt_next_Enter(object sender, System.EventArgs e)
		{
			textBox1.Focus();
			Refresh();
		}
		
	}

}

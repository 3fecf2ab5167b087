/*
 * Shows a weekly schedule as a 7-row by 24-column DataGridView whose column headers are the hours
 * 0 to 23 and whose row headers come from GetShortWeekday. Load creates the cells and calls
 * ResizeInternal, which splits the control's size over the rows and columns and sets every
 * header's text, tooltip and style; Resize and LoadOemSkin call it again. Callers write cells
 * through SetCell or ModifySelection, read them through GetCell, and are told of selection changes
 * through SelectionChanged. m_bLoaded stays false until Load runs, and until then layout, header
 * painting and cell access do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolreNor;
using GalraRo;

namespace DialogInterface
{
	/**************************************************************************/

	public partial class ScheduleGrid:UserControl
	{
		/**************************************************************************/

		public event EventHandler SelectionChanged;

		/**************************************************************************/

		private string m_sShortWH="W\\H";
		/// <summary>
		/// Text and tooltip of the top-left header cell; LoadOemSkin can replace them with values
		/// from Schedule.ini, using these same strings as fallbacks.
		/// </summary>
		private string m_sLongWH="Week \\ Hour";

		/// <summary>
		/// m_oIniFile serves Schedule.ini captions, while m_oIniFileGlobal serves Global.ini and
		/// the weekday names used for the row headers.
		/// </summary>
		private CIniFileTools m_oIniFile=new CIniFileTools();
		private CIniFileTools m_oIniFileGlobal=new CIniFileTools();

		private bool m_bLoaded=false;

		/**************************************************************************/

		public ScheduleGrid()
		{
			InitializeComponent();
		}

		/**************************************************************************/

		private void ScheduleGrid_Load(object sender,EventArgs e)
		{
			// Must be set before ResizeInternal below, which returns at once while this is false.
			m_bLoaded=true;

			// The counts 24 and 7 are also written into ResizeInternal, SetCell, GetCell and the
			// mouse handlers.
			this.Grid1.ColumnCount=24;
			this.Grid1.RowCount=7;

			this.Grid1.Location=new System.Drawing.Point(0,0);

			for(int i=0;i<7;i++)
			{
				for(int j=0;j<24;j++)
				{
					// Cells are read-only, so their content changes only through SetCell or
					// ModifySelection.
					this.Grid1[j,i].ReadOnly=true;

					this.Grid1[j,i].Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
					this.Grid1[j,i].Style.Font=new Font("Tahoma",6.75f,FontStyle.Regular);
				}
			}

			ResizeInternal();

			this.Grid1.ClearSelection();
		}

		/**************************************************************************/

		private void ScheduleGrid_Resize(object sender,EventArgs e)
		{
			ResizeInternal();
		}

		/**************************************************************************/

		private void ResizeInternal()
		{
			if(!m_bLoaded) return;
			this.Grid1.Size=this.Size;

			this.Grid1.EnableHeadersVisualStyles=true;

			int leftHeaderWidth=45;
			// Worked example at 656x361: (656-45)/24 = 25 with 11 pixels left over, so the first
			// 11 columns get 26; 361/8 = 45 with 1 left over, so the column header row gets 46.
			int colHeaderWidth=(this.Grid1.Width-leftHeaderWidth)/24;
			int leftOver=this.Grid1.Width-leftHeaderWidth-colHeaderWidth*24;
			int rowHeight=this.Grid1.Height/(7+1);
			int leftOverVert=this.Grid1.Height-rowHeight*(7+1);

			this.Grid1.RowHeadersWidth=leftHeaderWidth;
			// Resizing is enabled while the column header height is assigned below and disabled
			// again once sizing is done.
			this.Grid1.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

			for(int i=0;i<7+1;i++)
			{
				int height=rowHeight;

				if(leftOverVert>0)
				{
					++height;
					--leftOverVert;
				}

				// Pass 0 sizes the column header row; passes 1 to 7 size data rows 0 to 6.
				if(i==0) this.Grid1.ColumnHeadersHeight=height;
				else this.Grid1.Rows[i-1].Height=height;
			}

			if(leftOverVert>0) this.Grid1.Rows[7-1].Height+=leftOverVert;

			this.Grid1.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			for(int i=0;i<24;i++)
			{
				this.Grid1.Columns[i].HeaderText=i.ToString();
				this.Grid1.Columns[i].HeaderCell.Value=i;
				// The fixed date only supplies a time of day, so hour 9 gives the tooltip "09:00".
				this.Grid1.Columns[i].HeaderCell.ToolTipText=(new DateTime(2011,1,1,i,0,0)).ToString("HH:mm");

				this.Grid1.Columns[i].HeaderCell.Style.BackColor=Color.FromArgb(192,192,192);
				this.Grid1.Columns[i].HeaderCell.Style.ForeColor=Color.Black;
				this.Grid1.Columns[i].HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
				this.Grid1.Columns[i].HeaderCell.Style.Font=new Font("Tahoma",8.25f,FontStyle.Regular);

				// NotSortable keeps a header click from sorting, so Grid1_ColumnHeaderMouseClick
				// can select the column instead.
				this.Grid1.Columns[i].SortMode=DataGridViewColumnSortMode.NotSortable;

				int width=colHeaderWidth;

				if(leftOver>0)
				{
					++width;
					--leftOver;
				}

				this.Grid1.Columns[i].Width=width;
			}

			if(leftOver>0) this.Grid1.Columns[23].Width+=leftOver;

			this.Grid1.RowHeadersWidthSizeMode=DataGridViewRowHeadersWidthSizeMode.DisableResizing;

			for(int i=0;i<7;i++)
			{
				// Re-read on each layout pass, so weekday names loaded by LoadOemSkin show up.
				this.Grid1.Rows[i].HeaderCell.Value=m_oIniFileGlobal.GetShortWeekday(i);
				this.Grid1.Rows[i].HeaderCell.ToolTipText=m_oIniFileGlobal.GetLongWeekday(i);

				this.Grid1.Rows[i].HeaderCell.Style.BackColor=Color.FromArgb(192,192,192);
				this.Grid1.Rows[i].HeaderCell.Style.ForeColor=Color.Black;
				this.Grid1.Rows[i].HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
				this.Grid1.Rows[i].HeaderCell.Style.Font=new Font("Tahoma",8.25f,FontStyle.Regular);
			}

			this.Grid1.TopLeftHeaderCell.Style.BackColor=Color.FromArgb(192,192,192);
			this.Grid1.TopLeftHeaderCell.Style.ForeColor=Color.Black;

			this.Grid1.TopLeftHeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			this.Grid1.TopLeftHeaderCell.Style.Font=new Font("Tahoma",8.25f,FontStyle.Regular);
			this.Grid1.TopLeftHeaderCell.Value=m_sShortWH;
			this.Grid1.TopLeftHeaderCell.ToolTipText=m_sLongWH;

			// Turning header visual styles off lets the BackColor and ForeColor set above take
			// effect.
			this.Grid1.EnableHeadersVisualStyles=false;
		}

		/**************************************************************************/

		private void Grid1_CellPainting(object sender,DataGridViewCellPaintingEventArgs e)
		{
			if(!m_bLoaded) return;

			// Only row and column header cells are drawn here, as a plain background with the
			// value centred in black; the top-left cell, where both indexes are -1, keeps default
			// painting.
			if((e.ColumnIndex==-1&&e.RowIndex>-1)||(e.RowIndex==-1&&e.ColumnIndex>-1))
			{
				e.PaintBackground(e.CellBounds,false);

				using(Brush boxBrush=new SolidBrush(Color.Black))
				{
					StringFormat stringFormat=new StringFormat();
					stringFormat.Alignment=StringAlignment.Center;
					stringFormat.LineAlignment=StringAlignment.Center;

					if(e.Value!=null) e.Graphics.DrawString(e.Value.ToString(),e.CellStyle.Font,boxBrush,e.CellBounds,stringFormat);
				}

				// Handled stops the grid from painting these header cells itself.
				e.Handled=true;
			}
		}

		/**************************************************************************/

		private void Grid1_ColumnHeaderMouseClick(object sender,DataGridViewCellMouseEventArgs e)
		{
			// A column header click replaces the selection with all 7 cells of that column.
			Grid1.ClearSelection();

			for(int i=0;i<7;i++)
			{
				Grid1[e.ColumnIndex,i].Selected=true;
			}
		}

		/**************************************************************************/

		private void Grid1_MouseDown(object sender, MouseEventArgs e)
		{
			// Cell (0,0) marks where the data area starts; a press right of and below its corner
			// is on a cell and leaves the mode alone.
			Rectangle selRect=Grid1.GetCellDisplayRectangle(0,0,false);

			if(e.X>=selRect.X&&e.Y>=selRect.Y) return;

			// A press left of the data area, on the row headers or top-left cell, switches to row
			// selection; any other press outside the data area switches to column selection.
			Grid1.SelectionMode=(e.X<selRect.X?DataGridViewSelectionMode.RowHeaderSelect:DataGridViewSelectionMode.ColumnHeaderSelect);
		}

		/**************************************************************************/

		public bool IsSelectionEmpty()
		{
                    return (Grid1.SelectedCells.Count <= 0);
		}

		/**************************************************************************/

		public void ClearSelection()
		{
			Grid1.ClearSelection();
		}

		/**************************************************************************/

		public void ModifySelection(string sText,string sToolTip,Color oForeColor,Color oBackColor)
		{
			// Every selected cell gets the same text, colours and tooltip.
			foreach(DataGridViewCell cell in Grid1.SelectedCells)
			{
				cell.Value=sText;
                                cell.Style.BackColor=oBackColor;
                                cell.Style.ForeColor=oForeColor;
				cell.ToolTipText=sToolTip;
			}
		}

		/**************************************************************************/

		public void SetCell(int nCol,int nRow,string sText,string sToolTip,Color oForeColor,Color oBackColor)
		{
			// nCol is the hour column and nRow the row index; out-of-range calls and calls before
			// Load are ignored.
			if(nCol<0||nCol>=24||nRow<0||nRow>=7||!m_bLoaded) return;

			Grid1[nCol,nRow].Value=sText;
			Grid1[nCol,nRow].Style.BackColor=oBackColor;
			Grid1[nCol,nRow].Style.ForeColor=oForeColor;
			Grid1[nCol,nRow].ToolTipText=sToolTip;
		}

		/**************************************************************************/

		public string GetCell(int nCol,int nRow)
		{
			// Returns null when out of range, before Load, or when the cell has no value.
			if(nCol<0||nCol>=24||nRow<0||nRow>=7||!m_bLoaded) return null;
			return Grid1[nCol,nRow].Value==null?null:Grid1[nCol,nRow].Value.ToString();
		}

		/**************************************************************************/

		public void LoadOemSkin(string oPath)
		{
			string sPath=oPath;

			bool bResizeNeeded=false;

			// Each file is applied only when SetNewPathAndFileName returns true, and a single
			// layout pass at the end shows whatever changed.
			if(m_oIniFileGlobal.SetNewPathAndFileName(sPath,"\\Captions\\","Global.ini"))
			{
				m_oIniFileGlobal.ReadCalendarStrings();

				bResizeNeeded=true;
			}

			if(m_oIniFile.SetNewPathAndFileName(sPath,"\\Captions\\","Schedule.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				m_sShortWH=m_oIniFile.Read("LABELS","LB_GRID_WEEK_HOUR","W\\H");
				m_sLongWH=m_oIniFile.Read("LABELS","LB_GRID_LONG_WEEK_HOUR","Week \\ Hour");

				bResizeNeeded=true;
			}
			
			if(bResizeNeeded)
			{
				ResizeInternal();
			}
		}

	    private void Grid1_SelectionChanged(object sender, System.EventArgs e)
	    {
		// Re-raises the grid's selection change as this control's own SelectionChanged event, with
		// the control as sender.
		OnSelectionChanged(e);
	    }

	    protected virtual void OnSelectionChanged(EventArgs e)
	    {
		// Nothing is raised when no handler is attached.
		if (SelectionChanged != null)
		    SelectionChanged(this, e);
	    }
	}
}

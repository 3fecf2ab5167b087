/*
 * Collects text into lines, each drawn in a single font, and lays them out into pages through one
 * routine, DrawPage, which both the on-load preview and the printer call. That routine reads and
 * advances m_nPrintLine, which the two callers share, so each resets it before its first page.
 * Text is always appended to the last line until DocumentAddLine opens a new one. The preview is
 * built once, when the form loads, so the document has to be complete before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
	/// <summary>
	/// Print preview of the event log. The caller builds a plain text document line by line, each
	/// piece of text in the font set last, and shows the form. The pages are drawn on screen by the
	/// same routine that prints them; Print sends them to the printer.
	/// </summary>
	public class EventLogPrintForm : Form
	{
		/// <summary>
		/// One output line; its text is drawn in one DrawString call with m_oFont, so a font change
		/// in the middle of a line only affects the lines that follow.
		/// </summary>
		private class CDocumentLine
		{
			public string m_sText = "";
			public Font m_oFont;
		}

		/// <summary>
		/// DocumentClear leaves one line in the list, and the Document* methods index the last
		/// element, so they rely on the list never being empty.
		/// </summary>
		private List<CDocumentLine> m_oLines = new List<CDocumentLine>();
		/// <summary>
		/// Font given to the first line by DocumentClear and to each new line by DocumentAddLine.
		/// </summary>
		private Font m_oCurrentFont = new Font("Lucida Console", 8, FontStyle.Regular);
		/// <summary>
		/// Line where the next printed page starts.
		/// </summary>
		private int m_nPrintLine;

		private System.ComponentModel.IContainer components;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Panel panelPreview;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.Panel panelBottom;
		private GalraRo.VstButtonV02 BtnPrint;
		private GalraRo.VstButtonV02 BtnClose;
		private SolreNor.CIniFileTools m_oIniFile = new SolreNor.CIniFileTools();

		public EventLogPrintForm()
		{
			InitializeComponent();
			DocumentClear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.panelPreview = new System.Windows.Forms.Panel();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.BtnPrint = new GalraRo.VstButtonV02();
			this.BtnClose = new GalraRo.VstButtonV02();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// panelPreview
			// 
			this.panelPreview.AutoScroll = true;
			this.panelPreview.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.panelPreview.Controls.Add(this.pictureBoxPreview);
			this.panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPreview.Name = "panelPreview";
			this.panelPreview.TabIndex = 0;
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.panelBottom.Controls.Add(this.BtnPrint);
			this.panelBottom.Controls.Add(this.BtnClose);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(600, 49);
			this.panelBottom.TabIndex = 1;
			// 
			// BtnPrint
			// 
			this.BtnPrint.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnPrint.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnPrint.Location = new System.Drawing.Point(6, 6);
			this.BtnPrint.Name = "BtnPrint";
			this.BtnPrint.Size = new System.Drawing.Size(90, 38);
			this.BtnPrint.TabIndex = 2;
			this.BtnPrint.Tag = "BTN_PRINT";
			this.BtnPrint.Text = "Print...";
			this.BtnPrint.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnPrint_ButtonClick);
			// 
			// BtnClose
			// 
			this.BtnClose.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnClose.Location = new System.Drawing.Point(102, 6);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new System.Drawing.Size(90, 38);
			this.BtnClose.TabIndex = 3;
			this.BtnClose.Tag = "BTN_CLOSE";
			this.BtnClose.Text = "Close";
			this.BtnClose.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnClose_ButtonClick);
			// 
			// EventLogPrintForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ClientSize = new System.Drawing.Size(600, 700);
			this.Controls.Add(this.panelPreview);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "EventLogPrintForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "LB_PRINT_PREVIEW";
			this.Text = "Print Preview";
			this.Load += new System.EventHandler(this.EventLogPrintForm_Load);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Leaves one empty line rather than an empty list, so text can be appended at once;
		/// m_oCurrentFont is not reset and keeps the font set last.
		/// </summary>
		public void DocumentClear()
		{
			m_oLines.Clear();
			m_oLines.Add(new CDocumentLine());
			m_oLines[0].m_oFont = m_oCurrentFont;
		}

		/// <summary>
		/// The font applies to the text added from now on; a line keeps the font it was started in.
		/// </summary>
		public void DocumentSetFont(Font oFont)
		{
			// A line that has no text yet takes the new font at once; a line that already has text
			// keeps its font.
			m_oCurrentFont = oFont;
			CDocumentLine oLast = m_oLines[m_oLines.Count - 1];
			if (oLast.m_sText == "")
				oLast.m_oFont = oFont;
		}

		public void DocumentAddText(string sText)
		{
			m_oLines[m_oLines.Count - 1].m_sText += sText;
		}

		public void DocumentAddLine()
		{
			CDocumentLine oLine = new CDocumentLine();
			oLine.m_oFont = m_oCurrentFont;
			m_oLines.Add(oLine);
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		/// <summary>
		/// Draws the document as A4 pages at screen resolution (827 x 1169, 1-inch margins), one
		/// under the other.
		/// </summary>
		private void EventLogPrintForm_Load(object sender, EventArgs e)
		{
			const int PAGE_WIDTH = 827, PAGE_HEIGHT = 1169, MARGIN = 96, GAP = 10;
			List<Bitmap> oPages = new List<Bitmap>();
			// Rewinds the shared cursor; DrawPage is then called once per bitmap until it reports
			// no more lines.
			m_nPrintLine = 0;
			bool bMorePages = true;
			while (bMorePages)
			{
				Bitmap oPage = new Bitmap(PAGE_WIDTH, PAGE_HEIGHT);
				using (Graphics g = Graphics.FromImage(oPage))
				{
					g.Clear(Color.White);
					// With a 96 px margin on each side the text area is 635 x 977 px.
					bMorePages = DrawPage(g, new Rectangle(MARGIN, MARGIN, PAGE_WIDTH - 2 * MARGIN, PAGE_HEIGHT - 2 * MARGIN));
				}
				oPages.Add(oPage);
			}
			// Pages are stacked with a 10 px gap around and between them; for example, three pages
			// give a 847 x 3547 px image.
			Bitmap oPreview = new Bitmap(PAGE_WIDTH + 2 * GAP, oPages.Count * (PAGE_HEIGHT + GAP) + GAP);
			using (Graphics g = Graphics.FromImage(oPreview))
			{
				g.Clear(panelPreview.BackColor);
				for (int i = 0; i < oPages.Count; i++)
				{
					g.DrawImage(oPages[i], GAP, GAP + i * (PAGE_HEIGHT + GAP));
					// Each page bitmap is disposed once it has been copied, so only the combined
					// image stays alive, held by the picture box.
					oPages[i].Dispose();
				}
			}
			pictureBoxPreview.Image = oPreview;
		}

		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			// The preview left the cursor at the end of the document, so it has to be rewound or
			// the job would print nothing.
			m_nPrintLine = 0;
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Returning true makes the print framework raise PrintPage again, and that page
			// continues from the cursor.
			e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds);
		}

		/// <summary>
		/// Fills the page top to bottom inside its margins from m_nPrintLine on; returns true while
		/// lines remain for another page.
		/// </summary>
		private bool DrawPage(Graphics g, Rectangle oMarginBounds)
		{
			float fY = oMarginBounds.Top;
			while (m_nPrintLine < m_oLines.Count)
			{
				CDocumentLine oLine = m_oLines[m_nPrintLine];
				float fHeight = oLine.m_oFont.GetHeight(g);
				// The fY > Top test lets a line taller than the text area still be drawn alone at
				// the top of a page, so every page advances the cursor and paging always ends.
				if (fY + fHeight > oMarginBounds.Bottom && fY > oMarginBounds.Top)
					return true;
				g.DrawString(oLine.m_sText, oLine.m_oFont, Brushes.Black, oMarginBounds.Left, fY);
				fY += fHeight;
				m_nPrintLine++;
			}
			return false;
		}

		private void BtnPrint_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			PrintDialog oDialog = new PrintDialog();
			oDialog.Document = printDocument1;
			if (oDialog.ShowDialog(this) == DialogResult.OK)
				printDocument1.Print();
		}

		private void BtnClose_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			Close();
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Group box of the dark skin: a thin frame with the title in TextFont at its top left. With
	/// CheckBoxMode (or RadioButtonMode) the title is a check box (or radio button) whose state is
	/// Checked; a change of it raises CheckedChanged, and the host enables the children from it.
	/// </summary>
	[DefaultEvent("CheckedChanged")]
	public class VstGroupBoxV01 : GroupBox
	{
		#region EVENTS
		public event EventHandler CheckedChanged;
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null)
				CheckedChanged(this, e);
		}
		#endregion

		#region VARIABLES
		private VstCheckBoxV01 m_oTitleCheck = new VstCheckBoxV01();
		private Font m_oTextFont = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		private bool m_bCheckBoxMode = false;
		private bool m_bRadioButtonMode = false;
		private Color m_oFrameColor = Color.FromArgb(140, 140, 140);
		#endregion

		#region CONSTRUCTOR
		public VstGroupBoxV01()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			this.BackColor = Color.FromArgb(99, 99, 99);
			this.ForeColor = Color.White;
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

			m_oTitleCheck.Visible = false;
			m_oTitleCheck.Location = new Point(6, 0);
			m_oTitleCheck.CheckBoxFont = m_oTextFont;
			m_oTitleCheck.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(m_oTitleCheck_CheckedChanged);
			this.Controls.Add(m_oTitleCheck);
		}
		#endregion

		#region PROPERTIES
		[DefaultValue(false)]
		public bool Checked
		{
			get { return m_oTitleCheck.Checked; }
			set { m_oTitleCheck.Checked = value; }
		}

		[DefaultValue(false)]
		public bool CheckBoxMode
		{
			get { return m_bCheckBoxMode; }
			set { m_bCheckBoxMode = value; UpdateTitle(); }
		}

		[DefaultValue(false)]
		public bool RadioButtonMode
		{
			get { return m_bRadioButtonMode; }
			set { m_bRadioButtonMode = value; UpdateTitle(); }
		}

		public Font TextFont
		{
			get { return m_oTextFont; }
			set { m_oTextFont = value; UpdateTitle(); }
		}
		#endregion

		#region PRIVATE METHODS
		private void m_oTitleCheck_CheckedChanged(object sender, EventArgs e)
		{
			OnCheckedChanged(e);
		}

		/// <summary>
		/// The title check box is sized to its text plus the glyph.
		/// </summary>
		private void UpdateTitle()
		{
			m_oTitleCheck.RadioButtonMode = m_bRadioButtonMode;
			m_oTitleCheck.Visible = m_bCheckBoxMode || m_bRadioButtonMode;
			m_oTitleCheck.Text = Text;
			m_oTitleCheck.CheckBoxFont = m_oTextFont;
			m_oTitleCheck.BackColor = BackColor;
			m_oTitleCheck.ForeColor = ForeColor;
			Size oText = TextRenderer.MeasureText(Text, m_oTextFont);
			m_oTitleCheck.Size = new Size(oText.Width + 24, Math.Max(oText.Height, 18));
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			UpdateTitle();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			UpdateTitle();
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			UpdateTitle();
		}
		#endregion

		#region PAINT
		/// <summary>
		/// The frame starts at half the title height and is broken under the title.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush oBrush = new SolidBrush(BackColor))
				g.FillRectangle(oBrush, ClientRectangle);

			Size oText = TextRenderer.MeasureText(Text, m_oTextFont);
			int nTop = oText.Height / 2;
			int nTitleLeft = 6;
			int nTitleRight = nTitleLeft;
			if (m_oTitleCheck.Visible)
				nTitleRight = m_oTitleCheck.Right;
			else if (Text.Length > 0)
			{
				Color oForeColor = Enabled ? ForeColor : Color.FromArgb(172, 168, 153);
				TextRenderer.DrawText(g, Text, m_oTextFont, new Point(nTitleLeft + 2, 0), oForeColor);
				nTitleRight = nTitleLeft + oText.Width + 4;
			}

			using (Pen oPen = new Pen(m_oFrameColor))
			{
				g.DrawLine(oPen, 0, nTop, nTitleLeft, nTop);
				g.DrawLine(oPen, nTitleRight, nTop, Width - 1, nTop);
				g.DrawLine(oPen, Width - 1, nTop, Width - 1, Height - 1);
				g.DrawLine(oPen, 0, Height - 1, Width - 1, Height - 1);
				g.DrawLine(oPen, 0, nTop, 0, Height - 1);
			}
		}
		#endregion
	}
}

/*
 * Builds a fixed-size window in code with a description label, a 0–100 progress bar and a button.
 * The caller sets the texts and the progress and polls bWasCancelled, because a Cancel click only
 * sets a flag and neither closes the form nor raises an event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElsaLix
{
	/// <summary>
	/// Small modeless window showing the progress of a download, with a Cancel button.
	/// </summary>
	public class ProgressForm : Form
	{
		private Label m_oLbDesc;
		private ProgressBar m_oProgressBar;
		private Button m_oBtnCancel;
		/// <summary>
		/// Set only by the button and never cleared, so once the user cancels, bWasCancelled stays
		/// true.
		/// </summary>
		private bool m_bCancelled;

		public ProgressForm()
		{
			m_oLbDesc = new Label();
			m_oProgressBar = new ProgressBar();
			m_oBtnCancel = new Button();
			this.SuspendLayout();
			m_oLbDesc.Location = new System.Drawing.Point(12, 12);
			m_oLbDesc.Size = new System.Drawing.Size(316, 20);
			m_oProgressBar.Location = new System.Drawing.Point(12, 40);
			m_oProgressBar.Size = new System.Drawing.Size(316, 20);
			m_oProgressBar.Minimum = 0;
			m_oProgressBar.Maximum = 100;
			m_oBtnCancel.Location = new System.Drawing.Point(253, 70);
			m_oBtnCancel.Size = new System.Drawing.Size(75, 24);
			m_oBtnCancel.Click += new EventHandler(this.BtnCancel_Click);
			this.ClientSize = new System.Drawing.Size(340, 104);
			this.Controls.Add(m_oLbDesc);
			this.Controls.Add(m_oProgressBar);
			this.Controls.Add(m_oBtnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			// Without a control box, the window cannot be closed from its title bar.
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.Name = "ProgressForm";
			this.ResumeLayout(false);
		}

		public void SetTitle(string sTitle)
		{
			Text = sTitle;
		}

		public void SetDesc(string sDesc)
		{
			m_oLbDesc.Text = sDesc;
		}

		public void SetButtonLabel(string sLabel)
		{
			m_oBtnCancel.Text = sLabel;
		}

		public void SetProgress(int nPercent)
		{
			// The value is clamped to 0–100 because ProgressBar.Value throws when given a value
			// outside Minimum..Maximum; 150 becomes 100 and -5 becomes 0.
			m_oProgressBar.Value = Math.Max(0, Math.Min(100, nPercent));
		}

		/// <summary>
		/// When reached through interop, the result crosses as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool bWasCancelled()
		{
			return m_bCancelled;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			m_bCancelled = true;
		}
	}
}

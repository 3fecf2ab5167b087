/*
 * Declares an empty WinForms window with DPI scaling and a Tahoma font, and disposes it if
 * building its controls fails.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldeLia
{
	public class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			// Stays true until InitializeComponent returns, so the finally block disposes a
			// half-built form only when an exception escapes.
			bool bDisposeAtRaisedException = true;
			try
			{
				InitializeComponent();
				bDisposeAtRaisedException = false;
			}
			finally
			{
				if (bDisposeAtRaisedException)
					Dispose();
			}
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		// Member variables
		private System.ComponentModel.Container components;
	}
}

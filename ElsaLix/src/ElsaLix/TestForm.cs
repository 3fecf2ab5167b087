/*
 * Defines a plain test form with one button whose click handler is empty. The constructor disposes
 * the form if InitializeComponent throws. Dispose disposes the components container when it is
 * set, then calls the base Form disposal.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElsaLix
{
	public class TestForm : Form
	{
		public TestForm()
		{
			bool bConstructed = false;
			try
			{
				this.InitializeComponent();
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
					base.Dispose(true);
			}
		}

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(77, 104);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.button1);
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.ResumeLayout(false);
        }

		private void button1_Click(object sender, EventArgs e)
		{
		}

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                // The finally block runs base.Dispose(true) even if disposing the components
                // container throws.
                try
                {
                    this.Try_Dispose();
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

        private void Try_Dispose()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private System.Windows.Forms.Button button1;
        private System.ComponentModel.Container components;
	}
}

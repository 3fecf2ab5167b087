namespace GalraRo
{
	partial class VstComboBoxV02
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// VstComboBoxV02
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "VstComboBoxV02";
			this.Size = new System.Drawing.Size(274, 24);
			this.Load += new System.EventHandler(this.TestControl_Load);
			this.MouseLeave += new System.EventHandler(this.TestControl_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TestControl_Paint);
			this.Leave += new System.EventHandler(this.TestControl_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TestControl_MouseDown);
			this.Resize += new System.EventHandler(this.TestControl_Resize);
			this.Enter += new System.EventHandler(this.TestControl_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestControl_MouseUp);
			this.MouseEnter += new System.EventHandler(this.TestControl_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestControl_KeyDown);
			this.ResumeLayout(false);

		}

		#endregion
	}
}

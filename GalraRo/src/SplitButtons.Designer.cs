namespace GalraRo
{
	partial class SplitButtons
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.BtnSplit1 = new GalraRo.VstButtonV02();
			this.BtnSplit4 = new GalraRo.VstButtonV02();
			this.BtnSplitMulti = new GalraRo.VstButtonV02();
			this.SuspendLayout();
			// 
			// BtnSplit1
			// 
			this.BtnSplit1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnSplit1.Location = new System.Drawing.Point(0, 0);
			this.BtnSplit1.Name = "BtnSplit1";
			this.BtnSplit1.PushMode = true;
			this.BtnSplit1.Size = new System.Drawing.Size(45, 40);
			this.BtnSplit1.TabIndex = 0;
			this.BtnSplit1.Text = "1";
			this.BtnSplit1.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSplit_ButtonClick);
			// 
			// BtnSplit4
			// 
			this.BtnSplit4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnSplit4.Location = new System.Drawing.Point(47, 0);
			this.BtnSplit4.Name = "BtnSplit4";
			this.BtnSplit4.PushMode = true;
			this.BtnSplit4.Size = new System.Drawing.Size(45, 40);
			this.BtnSplit4.TabIndex = 1;
			this.BtnSplit4.Text = "2x2";
			this.BtnSplit4.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSplit_ButtonClick);
			// 
			// BtnSplitMulti
			// 
			this.BtnSplitMulti.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnSplitMulti.Location = new System.Drawing.Point(94, 0);
			this.BtnSplitMulti.Name = "BtnSplitMulti";
			this.BtnSplitMulti.PushMode = true;
			this.BtnSplitMulti.Size = new System.Drawing.Size(45, 40);
			this.BtnSplitMulti.TabIndex = 2;
			this.BtnSplitMulti.Text = "1+";
			this.BtnSplitMulti.ButtonClick += new GalraRo.VstButtonV02.ButtonClickHandler(this.BtnSplit_ButtonClick);
			// 
			// SplitButtons
			// 
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.BtnSplit1);
			this.Controls.Add(this.BtnSplit4);
			this.Controls.Add(this.BtnSplitMulti);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "SplitButtons";
			this.Size = new System.Drawing.Size(145, 50);
			this.ResumeLayout(false);

		}
		#endregion

		private VstButtonV02 BtnSplit1;
		private VstButtonV02 BtnSplit4;
		private VstButtonV02 BtnSplitMulti;
	}
}

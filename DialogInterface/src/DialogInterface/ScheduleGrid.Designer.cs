namespace DialogInterface
{
	partial class ScheduleGrid
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing&&(components!=null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Grid1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// Grid1
			// 
			this.Grid1.AllowUserToAddRows = false;
			this.Grid1.AllowUserToDeleteRows = false;
			this.Grid1.AllowUserToResizeColumns = false;
			this.Grid1.AllowUserToResizeRows = false;
			this.Grid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Grid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.Grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid1.Location = new System.Drawing.Point(3, 3);
			this.Grid1.Name = "Grid1";
			this.Grid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.Grid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.Grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid1.Size = new System.Drawing.Size(621, 268);
			this.Grid1.TabIndex = 0;
			this.Grid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid1_MouseDown);
			this.Grid1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid1_ColumnHeaderMouseClick);
			this.Grid1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid1_CellPainting);
			this.Grid1.SelectionChanged += new System.EventHandler(this.Grid1_SelectionChanged);
			// 
			// ScheduleGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Grid1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ScheduleGrid";
			this.Size = new System.Drawing.Size(656, 361);
			this.Load += new System.EventHandler(this.ScheduleGrid_Load);
			this.Resize += new System.EventHandler(this.ScheduleGrid_Resize);
			((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView Grid1;
	}
}

namespace GalraRo
{
	partial class PtzControl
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
			this.rosace1 = new GalraRo.Rosace();
			this.bullseye1 = new GalraRo.Bullseye();
			this.sliderZoom = new GalraRo.VstSliderV01();
			this.SuspendLayout();
			// 
			// rosace1
			// 
			this.rosace1.Location = new System.Drawing.Point(0, 0);
			this.rosace1.Name = "rosace1";
			this.rosace1.TabIndex = 0;
			this.rosace1.PtzStart += new GarneNix.SimpleEventHandler(this.rosace1_PtzStart);
			this.rosace1.PtzStop += new System.EventHandler(this.rosace1_PtzStop);
			// 
			// bullseye1
			// 
			this.bullseye1.Location = new System.Drawing.Point(0, 0);
			this.bullseye1.Name = "bullseye1";
			this.bullseye1.TabIndex = 1;
			this.bullseye1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.bullseye1_PtzAbsolutePositionning);
			// 
			// sliderZoom
			// 
			this.sliderZoom.Location = new System.Drawing.Point(0, 128);
			this.sliderZoom.Maximum = 100;
			this.sliderZoom.Minimum = 0;
			this.sliderZoom.Name = "sliderZoom";
			this.sliderZoom.ShowCaption = true;
			this.sliderZoom.ShowCaptionPercentSign = true;
			this.sliderZoom.Size = new System.Drawing.Size(128, 48);
			this.sliderZoom.TabIndex = 2;
			this.sliderZoom.Value = 50;
			this.sliderZoom.ValueChanged += new GarneNix.SimpleEventHandler(this.sliderZoom_ValueChanged);
			// 
			// PtzControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.rosace1);
			this.Controls.Add(this.bullseye1);
			this.Controls.Add(this.sliderZoom);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PtzControl";
			this.Size = new System.Drawing.Size(128, 180);
			this.ResumeLayout(false);

		}
		#endregion

		private Rosace rosace1;
		private Bullseye bullseye1;
		private VstSliderV01 sliderZoom;
	}
}

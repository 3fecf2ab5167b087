using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
	/// <summary>
	/// Header strip of a configuration page: the page title at the top left and, at the right, a
	/// small video area the host draws the current camera into. The part left of the video area is
	/// the underbeam, where the page puts its camera row.
	/// </summary>
	public class HeaderBeam : System.Windows.Forms.UserControl
	{
		private const int VIDEO_MARGIN = 4;
		// Kept apart from Visible, which reads false while the page itself is not shown yet.
		private bool m_bTitleVisible = true;
		private bool m_bVideoVisible = true;

		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Panel panelVideo;
		private System.ComponentModel.Container components = null;

		public HeaderBeam()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lbTitle = new System.Windows.Forms.Label();
			this.panelVideo = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// lbTitle
			// 
			this.lbTitle.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle.ForeColor = System.Drawing.Color.White;
			this.lbTitle.Location = new System.Drawing.Point(12, 10);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(470, 30);
			this.lbTitle.TabIndex = 0;
			this.lbTitle.Text = "Title";
			// 
			// panelVideo
			// 
			this.panelVideo.BackColor = System.Drawing.Color.Black;
			this.panelVideo.Location = new System.Drawing.Point(489, 4);
			this.panelVideo.Name = "panelVideo";
			this.panelVideo.Size = new System.Drawing.Size(128, 96);
			this.panelVideo.TabIndex = 1;
			// 
			// HeaderBeam
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.Controls.Add(this.panelVideo);
			this.Controls.Add(this.lbTitle);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "HeaderBeam";
			this.Size = new System.Drawing.Size(621, 104);
			this.Resize += new System.EventHandler(this.HeaderBeam_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The video area keeps its size and stays against the right edge; the title takes what is
		/// left of it.
		/// </summary>
		private void HeaderBeam_Resize(object sender, System.EventArgs e)
		{
			panelVideo.Left = Width - panelVideo.Width - VIDEO_MARGIN;
			lbTitle.Width = Math.Max(1, GetUnderbeamWidth() - lbTitle.Left);
		}

		public bool TitleVisible
		{
			get {	return (m_bTitleVisible);}
			set
			{
				m_bTitleVisible = value;
				lbTitle.Visible = value;
			}
		}

		public bool VideoVisible
		{
			get {	return (m_bVideoVisible);}
			set
			{
				m_bVideoVisible = value;
				panelVideo.Visible = value;
				HeaderBeam_Resize(this, EventArgs.Empty);
			}
		}

		[Browsable(true),
		DesignerSerializationVisibility (DesignerSerializationVisibility.Visible),
		Category("Values"),
		Description("The title shown in the header")]
		public override string Text
		{
			get {	return (lbTitle.Text);}
			set {	lbTitle.Text = value;}
		}

		/// <summary>
		/// Width free for the page's own controls: all of it when the video area is hidden,
		/// otherwise up to the video area less its margin. For example 621 wide with the video
		/// shown gives 621 - 4 - 128 - 4 = 485.
		/// </summary>
		public int GetUnderbeamWidth()
		{
			if (m_bVideoVisible)
				return Width - panelVideo.Width - 2 * VIDEO_MARGIN;

			return Width;
		}

		/// <summary>
		/// Window the host renders the live video into.
		/// </summary>
		public System.IntPtr GetVideoWnd()
		{
			return panelVideo.Handle;
		}
	}
}

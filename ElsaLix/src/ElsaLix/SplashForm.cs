/*
 * Shows a borderless, topmost splash window that hosts a SplashDlg control, passing it a version
 * string and an install path used for skin loading. Callers set the version and path, then call
 * StartDisplay, which shows the form and starts a background thread; StopDisplay only raises a
 * stop flag. The hide and fade methods are wrapped in delegates, and bStillVisible reports whether
 * the form has been shown and not yet hidden.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElsaLix
{
	public partial class SplashForm : Form
	{
		public SplashForm()
		{
			// If InitializeComponent or any later step throws, the finally block disposes the
			// partly built form instead of leaking its handle and controls.
			bool bConstructed = false;
			try
			{
				this.InitializeComponent();
                m_bVisible = false;
                // These defaults stay in effect unless SetVersionString or SetInstalledPath
                // replaces them.
                m_oVersionString = "0.0.0";
                m_oInstalledPath = "C:\\Program Files\\CalbeNia\\ValneRel";
                // StartDisplay sets the form to full opacity, so the Opacity of 0 set in
                // InitializeComponent only lasts until then.
                m_nOpacityInitial = 1.0;
                m_nOpacityForwardStep = 0.01;
                m_nOpacityBackwardStep = 0.03;
                m_bOpacityForward = true;
                this.HideSplashScreenDelegate = new OnHideSplashScreen(this.HideSplashScreen);
                this.IncreaseSplashOpacityDelegate = new OnIncreaseSplashOpacity(this.IncreaseSplashOpacity);
                this.DecreaseSplashOpacityDelegate = new OnDecreaseSplashOpacity(this.DecreaseSplashOpacity);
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
			this.splashDlg1 = new CommonInterface.SplashDlg();
			this.SuspendLayout();
			this.splashDlg1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.splashDlg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.splashDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte) 0);
			this.splashDlg1.Location = new System.Drawing.Point(0, 0);
			this.splashDlg1.Name = "splashDlg1";
			this.splashDlg1.Size = new System.Drawing.Size(283, 139);
			this.splashDlg1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ClientSize = new System.Drawing.Size(283, 139);
			this.Controls.Add(this.splashDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte) 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.ResumeLayout(false);
		}

		private void SplashForm_Load(object sender, EventArgs e)
		{
            // The version reaches the control only here, on Load, so SetVersionString must be
            // called before the form is first shown.
            this.splashDlg1.SetVersion(this.m_oVersionString);
        }

		public void SetInstalledPath(string sInstalledPath)
		{
            m_oInstalledPath = sInstalledPath;
 		}

		public void SetVersionString(string sVersion)
		{
			m_oVersionString = sVersion;		
		}

		public void StartDisplay()
		{
			m_bVisible = true;
			// Show comes before the opacity change, the skin load and Update, so the window exists
			// and is repainted with the skin before the background thread starts.
			this.Show();
            this.Opacity = m_nOpacityInitial;
			this.TopMost = true;
			splashDlg1.LoadOemSkin(m_oInstalledPath);
			this.Update();
			// The flag is cleared before the thread starts, so a StopDisplay from an earlier run
			// does not stop the new thread.
			m_bSplashThreadStop = false;
			m_pSplashThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SplashThread));
			m_pSplashThread.Start(this);
		}

		public void StopDisplay()
		{
			// This neither hides the form nor waits for the thread; m_bVisible stays true until
			// HideSplashScreen runs.
			m_bSplashThreadStop = true;
		}

		/// <summary>
		/// The return value is marshalled as a single byte for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool bStillVisible()
		{
			bool b = m_bVisible;
			return b;
		}

		private void HideSplashScreen()
		{
			this.Hide();
			m_bVisible = false;
		}

		private void IncreaseSplashOpacity()
		{
            double d = this.Opacity;
			d += this.m_nOpacityForwardStep;
			// The result is clamped at 1, e.g. 0.995 + 0.01 = 1.005 becomes 1.
			if (d >= 1)
				d = 1;
			this.Opacity = d;
			this.TopMost = true;
			this.Update();
		}

		private void DecreaseSplashOpacity()
		{
            double d = this.Opacity;
			d -= m_nOpacityBackwardStep;
			// The result is clamped at 0, e.g. 0.02 - 0.03 = -0.01 becomes 0.
			if (d <= 0)
				d = 0;
			this.Opacity = d;
			this.TopMost = true;
			this.Update();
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

        private bool m_bSplashThreadStop;
        private System.Threading.Thread m_pSplashThread;
        private CommonInterface.SplashDlg splashDlg1;
        private System.ComponentModel.Container components;
        private string m_oVersionString;
        private string m_oInstalledPath;
        private bool m_bVisible;
        private double m_nOpacityForwardStep;
        private double m_nOpacityBackwardStep;
        private double m_nOpacityInitial;
        private bool m_bOpacityForward;
        private OnHideSplashScreen HideSplashScreenDelegate;
        private OnIncreaseSplashOpacity IncreaseSplashOpacityDelegate;
        private OnDecreaseSplashOpacity DecreaseSplashOpacityDelegate;
        private delegate void OnHideSplashScreen();
        private delegate void OnIncreaseSplashOpacity();
        private delegate void OnDecreaseSplashOpacity();
	}
}

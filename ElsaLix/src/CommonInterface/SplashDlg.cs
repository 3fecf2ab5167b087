/*
 * Shows a title label and a version label in white. The title starts as built-in text, which
 * LoadOemSkin replaces with the COMPANY/APPLICATION_TITLE caption from OEM.ini in the Captions
 * folder under the given path. SetVersion sets the second label's text.
 */
using System;
using System.Windows.Forms;

namespace CommonInterface
{
	/// <summary>
	/// Content of the splash window: application title and version.
	/// </summary>
	public class SplashDlg : UserControl
	{
		private Label m_oLbTitle;
		private Label m_oLbVersion;

		public SplashDlg()
		{
			m_oLbTitle = new Label();
			m_oLbVersion = new Label();
			m_oLbTitle.ForeColor = System.Drawing.Color.White;
			m_oLbTitle.Location = new System.Drawing.Point(12, 40);
			m_oLbTitle.Size = new System.Drawing.Size(259, 24);
			m_oLbTitle.Text = "VST OneTrack";
			m_oLbVersion.ForeColor = System.Drawing.Color.White;
			m_oLbVersion.Location = new System.Drawing.Point(12, 70);
			m_oLbVersion.Size = new System.Drawing.Size(259, 20);
			Controls.Add(m_oLbTitle);
			Controls.Add(m_oLbVersion);
		}

		public void LoadOemSkin(string sInstalledPath)
		{
			string sTitle = null;
			// sTitle starts null and is filled by reference; the fourth argument matches the
			// constructor's title text.
			Module1.ReadCaptionString(ref sTitle, "COMPANY", "APPLICATION_TITLE", "VST OneTrack", sInstalledPath + "\\Captions", "OEM.ini");
			m_oLbTitle.Text = sTitle;
		}

		public void SetVersion(string sVersion)
		{
			m_oLbVersion.Text = sVersion;
		}
	}
}

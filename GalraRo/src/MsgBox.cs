/*
 * Shows a modal message box in the dark skin and turns the pressed button into a bool. ShowModal
 * builds a MsgBoxForm, runs it with ShowDialog and disposes it once it closes. The form picks its
 * icon and visible buttons from nIcon, and each button ends the dialog by setting the form's
 * DialogResult. The captions are static state that is read each time a form is built, so a later
 * Init does not change a box already on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Modal message box of the dark skin. The question icon shows Yes and No and ShowModal returns
	/// true only for Yes; every other icon shows OK and returns true when it is pressed.
	/// Init sets the button captions for every box shown afterwards.
	/// </summary>
	public static class MsgBox
	{
		private static string m_sYes = "Yes";
		private static string m_sNo = "No";
		private static string m_sOk = "OK";

		public static void Init(string sYes, string sNo, string sOk)
		{
			m_sYes = sYes;
			m_sNo = sNo;
			m_sOk = sOk;
		}

		/// <summary>
		/// A null owner lets ShowDialog take the currently active window as owner.
		/// </summary>
		public static bool ShowModal(string sTitle, string sText, int nIcon)
		{
			return ShowModal(sTitle, sText, nIcon, null);
		}

		public static bool ShowModal(string sTitle, string sText, int nIcon, IWin32Window oOwner)
		{
			using (MsgBoxForm oForm = new MsgBoxForm(sTitle, sText, nIcon))
			{
				// Closing with the title-bar box gives Cancel, so it returns false, the same as
				// No.
				DialogResult nResult = oForm.ShowDialog(oOwner);
				return (nResult == DialogResult.Yes || nResult == DialogResult.OK);
			}
		}

		private class MsgBoxForm : Form
		{
			private PictureBox pictureIcon;
			private Label labelTitle;
			private Label labelText;
			private VstButtonV02 BtnYes;
			private VstButtonV02 BtnNo;
			private VstButtonV02 BtnOk;

			public MsgBoxForm(string sTitle, string sText, int nIcon)
			{
				// Any nIcon other than the question value gets the OK button; the picture falls
				// back to Information for anything besides question and error.
				bool bQuestion = (nIcon == (int)MsgIcon.ICON_QUESTION);

				this.pictureIcon = new PictureBox();
				this.labelTitle = new Label();
				this.labelText = new Label();
				// All three buttons are always created and added; only the Visible flags set below
				// decide which ones show.
				this.BtnYes = CreateButton("BtnYes", m_sYes, DialogResult.Yes);
				this.BtnNo = CreateButton("BtnNo", m_sNo, DialogResult.No);
				this.BtnOk = CreateButton("BtnOk", m_sOk, DialogResult.OK);
				this.SuspendLayout();
				// 
				// pictureIcon
				// 
				if (bQuestion) this.pictureIcon.Image = SystemIcons.Question.ToBitmap();
				else if (nIcon == (int)MsgIcon.ICON_ERROR) this.pictureIcon.Image = SystemIcons.Error.ToBitmap();
				else this.pictureIcon.Image = SystemIcons.Information.ToBitmap();
				this.pictureIcon.Location = new Point(16, 16);
				this.pictureIcon.Size = new Size(32, 32);
				this.pictureIcon.SizeMode = PictureBoxSizeMode.CenterImage;
				// 
				// labelTitle
				// 
				this.labelTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
				this.labelTitle.ForeColor = Color.White;
				this.labelTitle.Location = new Point(60, 16);
				this.labelTitle.Size = new Size(320, 20);
				this.labelTitle.Text = sTitle;
				// 
				// labelText
				// 
				this.labelText.ForeColor = Color.White;
				this.labelText.Location = new Point(60, 40);
				this.labelText.Size = new Size(320, 64);
				this.labelText.Text = sText;
				// 
				// buttons: Yes and No for a question, else OK alone, right-aligned
				// 
				this.BtnYes.Location = new Point(204, 112);
				// No and OK share the right-hand slot, which works because at most one of them is
				// visible.
				this.BtnNo.Location = new Point(300, 112);
				this.BtnOk.Location = new Point(300, 112);
				this.BtnYes.Visible = bQuestion;
				this.BtnNo.Visible = bQuestion;
				this.BtnOk.Visible = !bQuestion;
				// 
				// MsgBoxForm
				// 
				this.BackColor = Color.FromArgb(99, 99, 99);
				this.ClientSize = new Size(396, 156);
				this.Controls.Add(this.pictureIcon);
				this.Controls.Add(this.labelTitle);
				this.Controls.Add(this.labelText);
				this.Controls.Add(this.BtnYes);
				this.Controls.Add(this.BtnNo);
				this.Controls.Add(this.BtnOk);
				this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.CenterParent;
				this.Text = sTitle;
				this.ResumeLayout(false);
			}

			private VstButtonV02 CreateButton(string sName, string sText, DialogResult nResult)
			{
				VstButtonV02 oBtn = new VstButtonV02();
				oBtn.Name = sName;
				oBtn.Text = sText;
				oBtn.Size = new Size(80, 30);
				// Setting DialogResult on a modal form closes it, and ShowDialog returns that
				// value; each handler keeps the nResult passed for its own button.
				oBtn.ButtonClick += delegate(object sender, GarneNix.ButtonEventArgs e) { this.DialogResult = nResult; };
				return oBtn;
			}
		}
	}
}

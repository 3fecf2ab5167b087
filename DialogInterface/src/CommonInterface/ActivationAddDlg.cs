/*
 * A user control that collects license activation input in two modes. Online mode takes a
 * certificate code plus optional registration details; by-phone mode shows codes to read out and
 * takes the activation codes typed back. Button clicks are passed on as public events, and which
 * event fires depends on m_bOnlineMode. EnableControls sets every visibility, pushed and enabled
 * state from m_bRemovalMode, m_bOnlineMode and the registration group's check state, so any change
 * to those flags must be followed by a call to it. Load must run first, because it moves the
 * overlapping panels and groups into place and sets m_bLoaded, which lets the property setters
 * refresh the layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using SolreNor;
using GarneNix;

namespace CommonInterface
{
	public partial class ActivationAddDlg : System.Windows.Forms.UserControl
	{
        //------- Start Events ------->
        public event EventHandler ButtonActivateOnline;
		protected virtual void OnButtonActivateOnline(EventArgs e)
		{
			// Copying the delegate to a local before the null check means a handler removed
			// between the check and the call cannot cause a null invocation; the other raisers
			// below follow the same pattern.
			EventHandler eh = ButtonActivateOnline;
			if (eh != null)
			{
				eh(this, e);
			}
		}

		public event EventHandler ButtonActivateByPhone;
		protected virtual void OnButtonActivateByPhone(EventArgs e)
		{
			EventHandler eh = ButtonActivateByPhone;
			if (eh != null)
			{
				eh(this, e);
			}
		}

		public event EventHandler ButtonRemoveOnline;
		protected virtual void OnButtonRemoveOnline(EventArgs e)
		{
			EventHandler eh = ButtonRemoveOnline;
			if (eh != null)
			{
				eh(this, e);
			}
		}

		public event EventHandler ButtonRemoveByPhone;
		protected virtual void OnButtonRemoveByPhone(EventArgs e)
		{
			EventHandler eh = ButtonRemoveByPhone;
			if (eh != null)
			{
				eh(this, e);
			}
		}

		public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e)
		{
			EventHandler eh = ButtonCancel;
			if (eh != null)
			{
				eh(this, e);
			}
		}
		#region "Method Instance Variables"

		/// <summary>
		/// Switches the control between the activate layout and the remove layout.
		/// </summary>
		private bool m_bRemovalMode = false;
		/// <summary>
		/// Stays false until Load runs, so RemovalMode and RegisterCheck set earlier only store
		/// their value and skip EnableControls.
		/// </summary>
		private bool m_bLoaded = false;
		private bool m_bOnlineMode = true;
		/// <summary>
		/// Text shown in the activation number box when the number is 0 or less; LoadOemSkin can
		/// replace it.
		/// </summary>
		private string m_sOemUnknown = "Unknown";
		private CIniFileTools m_oIniFile = new CIniFileTools();
		#endregion

		#region "Method Initialization"
		public ActivationAddDlg()
		{
			// InitializeComponent fills the fields with design-time sample text, so the
			// constructor blanks them; the activation number is set to "0" instead.
			InitializeComponent();
			// Init strings and clear fields
			tbCertificateOnline.Text = "";
			tbCertificateByPhone.Text = "";
			tbFirstName.Text = "";
			tbLastName.Text = "";
			tbEmail.Text = "";
			tbPhoneNumber.Text = "";
			tbCompany.Text = "";
			tbPurchasedFrom.Text = "";
			tbAddress.Text = "";
			tbCity.Text = "";
			tbState.Text = "";
			tbCountry.Text = "";
			tbZipCode.Text = "";
			tbActivationNumber.Text = "0";
			tbSiteCode.Text = "";
			tbMachineId.Text = "";
			tbStateCode.Text = "";
			tbActivationCode1.Text = "";
			tbActivationCode2.Text = "";
			tbCheckCode.Text = "";
		}

		private void ActivationAddDlg_Load(System.Object sender, System.EventArgs e)
		{
			//Set flag so Enable handles controls properly
			m_bLoaded = true;
			// Relocate Online & By Phone activation buttons
			BtnRemove.Location = BtnActivate.Location;
			groupOnlineRemoval.Location = groupRegistration.Location;
			groupOnlineRemoval.Size = groupRegistration.Size;
			panelByPhone.Location = panelOnline.Location;
			EnableControls();
		}

		private void EnableControls()
		{
			// Removal mode hides the registration and activate controls, shows the removal warning
			// and Remove button, and puts both certificate boxes into LabelMode.
			groupRegistration.Visible = !m_bRemovalMode;
			BtnActivate.Visible = !m_bRemovalMode;
			BtnRemove.Visible = m_bRemovalMode;
			lbActivateDescOnline.Visible = !m_bRemovalMode;
			groupOnlineRemoval.Visible = m_bRemovalMode;
			tbCertificateOnline.LabelMode = m_bRemovalMode;
			tbCertificateByPhone.LabelMode = m_bRemovalMode;
			BtnOnline.Pushed = m_bOnlineMode;
			BtnByPhone.Pushed = !m_bOnlineMode;
			panelOnline.Visible = m_bOnlineMode;
			panelByPhone.Visible = !m_bOnlineMode;
			// The registration fields and their labels are enabled only while the group's checkbox
			// is ticked.
			bool bChecked = groupRegistration.Checked;
			tbFirstName.Enabled = bChecked;
			lbFirstName.Enabled = bChecked;
			tbLastName.Enabled = bChecked;
			lbLastName.Enabled = bChecked;
			tbEmail.Enabled = bChecked;
			lbEmail.Enabled = bChecked;
			tbPhoneNumber.Enabled = bChecked;
			lbPhoneNumber.Enabled = bChecked;
			tbCompany.Enabled = bChecked;
			lbCompany.Enabled = bChecked;
			tbPurchasedFrom.Enabled = bChecked;
			lbPurchasedFrom.Enabled = bChecked;
			tbAddress.Enabled = bChecked;
			lbAddress.Enabled = bChecked;
			tbCity.Enabled = bChecked;
			lbCity.Enabled = bChecked;
			tbState.Enabled = bChecked;
			lbState.Enabled = bChecked;
			tbCountry.Enabled = bChecked;
			lbCountry.Enabled = bChecked;
			tbZipCode.Enabled = bChecked;
			lbZipCode.Enabled = bChecked;
		}
		#endregion

		#region "Method Events"
		void BtnActivate_ButtonClick(object sender, ButtonEventArgs e)
        {
			// The code is normalized before the event fires, so handlers that read CertificateCode
			// get the dashed form.
			ValidateCertificateCode();
			if (m_bOnlineMode)
				OnButtonActivateOnline(e);
			else
				OnButtonActivateByPhone(e);
		}

		void BtnRemove_ButtonClick(object sender, ButtonEventArgs e)
        {
			if (m_bOnlineMode)
				OnButtonRemoveOnline(e);
			else
				OnButtonRemoveByPhone(e);
		}

		void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
			OnButtonCancel(e);
		}

		public bool ShowMessageBox(string Title, string Description, long Icon)
		{
            return MsgBox.ShowModal(Title, Description, (int)Icon, this);
        }
		public void LoadOemSkin(string oPath)
		{
			// Captions change only when SetNewPathAndFileName returns true for Activation.ini
			// under the Captions folder.
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Activation.ini") == true)
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				m_sOemUnknown = m_oIniFile.Read("LABELS", "LB_UNKNOWN", "Unknown");
				// Reassigning through the property re-runs the setter, so a number of 0 or less is
				// redrawn with the newly loaded unknown caption.
				ActivationNumber = ActivationNumber;
			}
		}

		void BtnOnline_ButtonClick(object sender, ButtonEventArgs e)
		{
			m_bOnlineMode = true;
            // Copies the certificate code across so an entry made on the other panel carries over
            // when switching modes.
            tbCertificateOnline.Text = tbCertificateByPhone.Text;
            EnableControls();
		}

		void BtnByPhone_ButtonClick(object sender, ButtonEventArgs e)
		{
			m_bOnlineMode = false;
			tbCertificateByPhone.Text = tbCertificateOnline.Text;
			EnableControls();
		}

		#endregion

		#region "Method Properties"
		public bool RemovalMode
		{
			get
			{
				return m_bRemovalMode;
			}
			set
			{
				// The value is always stored, but the layout is refreshed only after Load.
				m_bRemovalMode = value;
				if (m_bLoaded)
					EnableControls();
			}
		}

		/// <summary>
		/// A 16-character code with no dash gets a dash inserted at index 8, so ABCDEFGH12345678
		/// becomes ABCDEFGH-12345678, the 17-character form the certificate boxes allow. Any other
		/// input is left unchanged.
		/// </summary>
		private void ValidateCertificateCode()
		{
			string sCode = CertificateCode;
			bool bValid = false;
			if (sCode.Length == 16)
			{
				// Check there is no "-"
				bValid = true;
				for (int i = 0; i < 16; i++)
				{
					if (sCode[i] == '-')
						bValid = false;
				}
				// If valid mask code
				if (bValid)
				{
					sCode = sCode.Insert(8, "-");
				}
			}
			if (bValid)
			{
				CertificateCode = sCode;
			}
		}

		public string CertificateCode
		{
			get
			{
				// Reads from the box of the current mode, which may differ from the other box
				// until a mode switch copies it across.
				if (m_bOnlineMode)
					return tbCertificateOnline.Text;
				else
					return tbCertificateByPhone.Text;
			}
			set
			{
				// Writes both boxes so the two panels agree whichever one is shown.
				tbCertificateByPhone.Text = value;
				tbCertificateOnline.Text = value;
			}
		}

		public string FirstName
		{
			get { return tbFirstName.Text; }
			set { tbFirstName.Text = value; }
		}

		public string LastName
        {
			get { return tbLastName.Text; }
			set { tbLastName.Text = value; }
		}

		public string Email
		{
			get { return tbEmail.Text; }
			set { tbEmail.Text = value; }
		}

		public string PhoneNumber
        {
			get { return tbPhoneNumber.Text; }
			set { tbPhoneNumber.Text = value; }
		}
		public string Company
        {
			get { return tbCompany.Text; }
			set { tbCompany.Text = value; }
		}
		public string PurchasedFrom
        {
			get { return tbPurchasedFrom.Text; }
			set { tbPurchasedFrom.Text = value; }
		}

		public string Address
        {
			get { return tbAddress.Text; }
			set { tbAddress.Text = value; }
		}
		public string City
		{
			get { return tbCity.Text; }
			set { tbCity.Text = value; }
		}

		public string State
        {
			get { return tbState.Text; }
			set { tbState.Text = value; }
		}

		public string Country
        {
			get { return tbCountry.Text; }
			set { tbCountry.Text = value; }
		}
		public string ZipCode
		{
			get { return tbZipCode.Text; }
			set { tbZipCode.Text = value; }
		}

		public bool RegisterCheck
		{
			get
			{
				return groupRegistration.Checked;
			}
			set
			{
				groupRegistration.Checked = value;
				// Validate fields
				if (m_bLoaded)
					EnableControls();
			}
		}

		public int ActivationNumber
		{
			get
			{
				return GlobalTools.StringToInt(tbActivationNumber.Text, 0, 9999999, 0);
			}
			set
			{
				int lViewNumber = value;
				// For example, -5 or 0 shows m_sOemUnknown and 42 shows "42".
				if (lViewNumber <= 0)
				{
					tbActivationNumber.Text = m_sOemUnknown;
				}
				else
				{
					tbActivationNumber.Text = lViewNumber.ToString();
				}
			}
		}

		public string SiteCode
		{
			get { return tbSiteCode.Text; }
			set { tbSiteCode.Text = value; }
		}
		public string MachineID
		{
			get { return tbMachineId.Text; }
			set { tbMachineId.Text = value; }
		}

		public string StateCode
        {
			get { return tbStateCode.Text; }
			set { tbStateCode.Text = value; }
		}
		public string ActivationCode1
		{
			get { return tbActivationCode1.Text; }
			set { tbActivationCode1.Text = value; }
		}

		public string ActivationCode2
		{
			get { return tbActivationCode2.Text; }
			set { tbActivationCode2.Text = value; }
		}

		public string CheckCode
		{
			get { return tbCheckCode.Text; }
			set { tbCheckCode.Text = value; }
		}

		#endregion

		/// <summary>
		/// Ticking or clearing the registration group's checkbox re-runs EnableControls so the
		/// fields follow the new state.
		/// </summary>
		private void groupRegistration_CheckedChanged(object sender, EventArgs e)
		{
			// Validate fields
			EnableControls();
		}
	}
}

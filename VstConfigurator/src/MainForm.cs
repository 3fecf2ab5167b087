/*
 * Builds a fixed, centred dialog that collects a server address (default "localhost"), a port
 * (default "9393"), a username and a masked password, plus a dropdown list of dialogs. Clicking
 * the Open button calls btnOpen_Click, and loading the form calls MainForm_Load. Disposal releases
 * the components container and then the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace VstConfigurator
{
    unsafe public partial class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbUsername;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.ComboBox cbDialogs;
        private System.Windows.Forms.Label lbDialog;
        private System.Windows.Forms.Button btnOpen;
        protected HINSTANCE__* m_hModule;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.TextBox tbPort;
        private System.ComponentModel.Container components = null;

        private void DisposeComponents()
        {
            if (components != null) 
            {
                IDisposable disposable = components;
                if (disposable != null) 
                    disposable.Dispose();
            } 
        }

        /// <summary>
        /// Tab indexes run 0 to 5 through address, port, username, password, dialog list and Open,
        /// so the tab order follows the controls from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.tbAddress = new TextBox();
            this.lbAddress = new Label();
            this.lbUsername = new Label();
            this.tbUsername = new TextBox();
            this.lbPassword = new Label();
            this.tbPassword = new TextBox();
            this.cbDialogs = new ComboBox();
            this.lbDialog = new Label();
            this.btnOpen = new Button();
            this.lbPort = new Label();
            this.tbPort = new TextBox();
            this.SuspendLayout();
            Point tbAddressLocation = new Point(110, 23);
            this.tbAddress.Location = tbAddressLocation;
            this.tbAddress.Name = "tbAddress";
            Size tbAddressSize = new Size(200, 20);
            this.tbAddress.Size = tbAddressSize;
            this.tbAddress.TabIndex = 0;
            this.tbAddress.Text = "localhost";
            this.lbAddress.AutoSize = true;
            Point lbAddressLocation = new Point(21, 26);
            this.lbAddress.Location = lbAddressLocation;
            this.lbAddress.Name = "lbAddress";
            Size lbAddressSize = new Size(48, 13);
            this.lbAddress.Size = lbAddressSize;
            this.lbAddress.TabIndex = 1;
            this.lbAddress.Text = "Address:";
            this.lbUsername.AutoSize = true;
            Point lbUsernameLocation = new Point(21, 78);
            this.lbUsername.Location = lbUsernameLocation;
            this.lbUsername.Name = "lbUsername";
            Size lbUsernameSize = new Size(58, 13);
            this.lbUsername.Size = lbUsernameSize;
            this.lbUsername.TabIndex = 3;
            this.lbUsername.Text = "Username:";
            Point tbUsernameLocation = new Point(110, 75);
            this.tbUsername.Location = tbUsernameLocation;
            this.tbUsername.Name = "tbUsername";
            Size tbUsernameSize = new Size(114, 20);
            this.tbUsername.Size = tbUsernameSize;
            this.tbUsername.TabIndex = 2;
            this.lbPassword.AutoSize = true;
            Point lbPasswordLocation = new Point(21, 104);
            this.lbPassword.Location = lbPasswordLocation;
            this.lbPassword.Name = "lbPassword";
            Size lbPasswordSize = new Size(56, 13);
            this.lbPassword.Size = lbPasswordSize;
            this.lbPassword.TabIndex = 5;
            this.lbPassword.Text = "Password:";
            Point tbPasswordLocation = new Point(110, 101);
            this.tbPassword.Location = tbPasswordLocation;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            Size tbPasswordSize = new Size(114, 20);
            this.tbPassword.Size = tbPasswordSize;
            this.tbPassword.TabIndex = 3;
            this.cbDialogs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDialogs.FormattingEnabled = true;
            Point cbDialogsLocation = new Point(110, 127);
            this.cbDialogs.Location = cbDialogsLocation;
            this.cbDialogs.Name = "cbDialogs";
            Size cbDialogsSize = new Size(200, 21);
            this.cbDialogs.Size = cbDialogsSize;
            this.cbDialogs.TabIndex = 4;
            this.lbDialog.AutoSize = true;
            Point lbDialogLocation = new Point(21, 130);
            this.lbDialog.Location = lbDialogLocation;
            this.lbDialog.Name = "lbDialog";
            Size lbDialogSize = new Size(40, 13);
            this.lbDialog.Size = lbDialogSize;
            this.lbDialog.TabIndex = 7;
            this.lbDialog.Text = "Dialog:";
            Point btnOpenLocation = new Point(110, 154);
            this.btnOpen.Location = btnOpenLocation;
            this.btnOpen.Name = "btnOpen";
            Size btnOpenSize = new Size(75, 23);
            this.btnOpen.Size = btnOpenSize;
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(btnOpen_Click);
            this.lbPort.AutoSize = true;
            Point lbPortLocation = new Point(21, 52);
            this.lbPort.Location = lbPortLocation;
            this.lbPort.Name = "lbPort";
            Size lbPortSize = new Size(29, 13);
            this.lbPort.Size = lbPortSize;
            this.lbPort.TabIndex = 10;
            this.lbPort.Text = "Port:";
            Point tbPortLocation = new Point(110, 49);
            this.tbPort.Location = tbPortLocation;
            this.tbPort.Name = "tbPort";
            Size tbPortSize = new Size(114, 20);
            this.tbPort.Size = tbPortSize;
            this.tbPort.TabIndex = 1;
            this.tbPort.Text = "9393";
            SizeF autoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = AutoScaleMode.Font;
            Size clientSize = new Size(339, 192);
            this.ClientSize = clientSize;
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lbDialog);
            this.Controls.Add(this.cbDialogs);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbAddress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VST OneTrack Configurator";
            this.Load += new EventHandler(MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Components are released only when disposing is true, and base.Dispose runs even if that
        /// throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
    }

}

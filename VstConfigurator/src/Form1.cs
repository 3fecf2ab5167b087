/*
 * Sets up an almost invisible launcher window: it is 0.01 opaque, has no taskbar entry and uses a
 * fixed tool-window border. The constructor gives the launch parameters their defaults and creates
 * empty text buffers for the address, username and password. GetReturnValue reports
 * m_nReturnValue, which starts at 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VstConfigurator
{
    unsafe public partial class Form1 : Form
    {
        private System.ComponentModel.Container components = null;

        private int m_nReturnValue = 1;
        
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        // Launch Parameters
        int m_nId;
        int m_nCamNo;
        bool m_bLocalServer;
        /// <summary>
        /// Address, username and password are pointers to buffers from Module1.aaj(512), each
        /// emptied in the constructor.
        /// </summary>
        char* m_pAddress;
        int m_nPort;
        char* m_pUsername;
        char* m_pPassword;
        bool m_bForceAccess;
        private HWND__* m_hOwner;

        unsafe public Form1()
        {
            // The flag becomes true only after every step succeeds, so if any step throws, the
            // finally block disposes the half-built form.
            bool wasCalledFromManageable = false;
            try
            {
                InitializeComponent();
                Shown += new EventHandler(Form_Shown);
                m_pVDLGShowDialog = 0;
                m_nReturnValue = 1;

                // Writing a 16-bit zero into the first char ends the string at once, so the buffer
                // reads as empty until it is filled.
                m_pAddress = (char*)(Module1.aaj((uint)512));
                *((short*)m_pAddress) = (short)0;
                m_nPort = 0;
                m_pUsername = (char*)(Module1.aaj((uint)512));
                *((short*)m_pUsername) = (short)0;
                m_pPassword = (char*)(Module1.aaj((uint)512));
                *((short*)m_pPassword) = (short)0;
                m_bForceAccess = false;

                m_hOwner = (HWND__*)0;
                m_nId = 0;
                m_nCamNo = 0;
                m_bLocalServer = true;
                wasCalledFromManageable = true;
            }
            finally
            {
                if (!wasCalledFromManageable) base.Dispose(true);
            }
        }

        public int GetReturnValue()
        {
            int ret = this.m_nReturnValue;
            return ret;
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                IDisposable disposable = components;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        unsafe protected override void WndProc(ref Message m)
        {
            // On this message the form activates itself, then brings forward the window that
            // Module1.GetWindow returns for its handle with 6; the message still goes on to
            // base.WndProc.
            if (m.Msg == 0x47b)
            {
                Activate();
                IntPtr handle = this.Handle;
                int hwnd = handle.ToInt32();
                int hwnd2 = Module1.GetWindow(hwnd, 6U);
                Module1.SetForegroundWindow(hwnd2);
            }
            base.WndProc(ref m);
        }

        protected void InitializeComponent()
        {
            this.SuspendLayout();
            SizeF autoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleDimensions = autoScaleDimensions;
            this.AutoScaleMode = AutoScaleMode.Font;
            Size clientSize = new Size(284, 262);
            this.ClientSize = clientSize;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Opacity = 0.01;
            this.ShowInTaskbar = false;
            this.Text = "VstConfiguratorLaunchForm";
            this.Load += new EventHandler(Form1_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// base.Dispose sits in a finally so it still runs if DisposeComponents throws.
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

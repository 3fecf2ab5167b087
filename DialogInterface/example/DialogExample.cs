using System;
using System.Reflection;
using System.Windows.Forms;

namespace DialogExample
{
    /// <summary>
    /// DialogInterface's pages are library surface that a host places in its own window. This
    /// example opens the page named on the command line in a plain Form and prints every event the
    /// page raises with its arguments: `DialogExample GeneralDlg`. Without a name it lists the pages.
    /// </summary>
    public static class Program
    {
        public static readonly string[] Pages =
        {
            "GeneralDlg", "ProfileDlg", "AlarmDlg", "BridgeDlg", "ZoneDlg", "WizardPanelCamera",
            "WizardPanelRecord", "ScheduleGrid", "ActivationAddDlg", "PatternDlg", "FtpSettingsDlg"
        };

        [STAThread]
        public static int Main(string[] args)
        {
            // The dialog module's FTP form has no host in the suite: it is shown here, around its FtpSettingsDlg page.
            if (args.Length == 1 && args[0] == "FtpSettingsForm")
            {
                ValroZo.FtpSettingsForm oFtpForm = new ValroZo.FtpSettingsForm();
                oFtpForm.ShowDialog();
                Console.WriteLine("FtpSettingsForm accepted=" + oFtpForm.bSelectedAccept());
                return 0;
            }
            if (args.Length < 1 || Array.IndexOf(Pages, args[0]) < 0)
            {
                Console.WriteLine("usage: DialogExample <page>   pages: " + string.Join(", ", Pages) + ", FtpSettingsForm");
                return 2;
            }

            Application.Run(CreatePageForm(args[0], Console.Out));
            return 0;
        }

        /// <summary>
        /// Builds the page by name, hooks all its public events to a printer and puts it in a Form
        /// sized to it.
        /// </summary>
        public static Form CreatePageForm(string sPage, System.IO.TextWriter oOut)
        {
            Assembly oLibrary = typeof(DialogInterface.GeneralDlg).Assembly;
            Type oType = oLibrary.GetType("DialogInterface." + sPage) ?? oLibrary.GetType("CommonInterface." + sPage);
            Control oPage = (Control)Activator.CreateInstance(oType);

            MethodInfo oPrint = typeof(EventPrinter).GetMethod("Print");
            foreach (EventInfo oEvent in oType.GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                EventPrinter oPrinter = new EventPrinter(oEvent.Name, oOut);
                oEvent.AddEventHandler(oPage, Delegate.CreateDelegate(oEvent.EventHandlerType, oPrinter, oPrint));
            }

            Form oForm = new Form();
            oForm.Text = sPage;
            oForm.ClientSize = oPage.Size;
            oForm.Controls.Add(oPage);
            return oForm;
        }

        public class EventPrinter
        {
            private string m_sName;
            private System.IO.TextWriter m_oOut;

            public EventPrinter(string sName, System.IO.TextWriter oOut)
            {
                m_sName = sName;
                m_oOut = oOut;
            }

            /// <summary>
            /// Prints the event name and the public fields of its arguments (nParam1, nX1, ...).
            /// </summary>
            public void Print(object sender, EventArgs e)
            {
                string sLine = m_sName;
                foreach (FieldInfo oField in e.GetType().GetFields())
                    sLine += " " + oField.Name + "=" + oField.GetValue(e);
                m_oOut.WriteLine(sLine);
            }
        }
    }
}

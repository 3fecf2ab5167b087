using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Small window shown while a configuration form connects (MSG_LOADING_CONFIG_1 as its title,
/// MSG_LOADING_CONFIG_2 as its text).
/// </summary>
internal class LoadingForm : Form
{
    public LoadingForm()
    {
        Label lbText = new Label();
        lbText.Dock = DockStyle.Fill;
        lbText.TextAlign = ContentAlignment.MiddleCenter;
        this.Controls.Add(lbText);
        this.ClientSize = new Size(300, 80);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.BackColor = Color.FromArgb(99, 99, 99);
        this.ForeColor = Color.White;
    }
}

/*
 * Shown while the main window is built: the application's name on a borderless window in the
 * middle of the screen. Program.Main shows it before Application.Run.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class SplashScreen : Form
{
    public SplashScreen()
    {
        this.FormBorderStyle = FormBorderStyle.None;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.ShowInTaskbar = false;
        this.Size = new Size(360, 120);
        Label title = new Label();
        title.Dock = DockStyle.Fill;
        title.TextAlign = ContentAlignment.MiddleCenter;
        title.Font = new Font(this.Font.FontFamily, 14f, FontStyle.Bold);
        title.Text = AppInfo.ApplicationName;
        this.Controls.Add(title);
    }
}

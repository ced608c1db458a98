/*
 * Sets up the application, shows a splash screen, then runs the main form.
 */
using System;
using System.Windows.Forms;
using DevExpress.Skins;

static class Program
{
    [STAThread]
    static void Main() {
        Startup.InstallExceptionHandler();
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        SkinManager.EnableFormSkins();

        Bootstrapper.LoadLocalSettings();

        SplashScreen splashScreen = new SplashScreen();
        splashScreen.Show();
        // Paints the splash now, because no message loop runs until Application.Run.
        splashScreen.Refresh();

        Application.Run(new MainForm());
    }
}

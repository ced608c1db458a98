/*
 * The first step of the start, before any window exists: routes UI-thread exceptions to
 * ThreadExceptionHandler, which turns them into an error report.
 */
using System.Windows.Forms;

internal static class Startup
{
    public static void InstallExceptionHandler()
    {
        Application.ThreadException += new ThreadExceptionHandler().OnThreadException;
    }
}

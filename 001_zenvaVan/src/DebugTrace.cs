/*
 * Provides a trace hook whose calls are removed from builds that lack DEBUG.
 */
using System.Windows.Forms;

sealed class DebugTrace
{
    [System.Diagnostics.Conditional("DEBUG")]
    public static void Trace(string msg) { }
}

/*
 * Static helpers open a modal result dialog or input dialog; each blocks until it closes, and the
 * input dialog gets its value and caption first.
 */
using System.Windows.Forms;

sealed class DialogLauncher
{
    public DialogLauncher() { }

    public static void ShowEditDialog(string caption, string message) {
        using (ResultDialog2 resultDialog = new ResultDialog2(caption, message)) {
            resultDialog.ShowDialog();
        }
    }

    public static void ShowInputDialog(string caption, string value) {
        using (InputDialog inputDialog = new InputDialog()) {
            inputDialog.lmj = value;
            inputDialog.Text = caption;
            inputDialog.ShowDialog();
        }
    }
}

/*
 * Error dialog for an unhandled UI-thread exception: shows the error text (obv) and lets the user
 * go on or quit; zjt returns 1 for quit, which makes the caller end the program.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class ErrorReport : Form
{
    public string obv = string.Empty;

    public ErrorReport()
    {
        Text = Application.ProductName;
        StartPosition = FormStartPosition.CenterScreen;
        Size = new Size(640, 420);
    }

    public int zjt()
    {
        TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = obv };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        Button quit = new Button { Text = "Quit", DialogResult = DialogResult.Abort, AutoSize = true };
        Button carryOn = new Button { Text = "Continue", DialogResult = DialogResult.OK, AutoSize = true };
        buttons.Controls.Add(quit);
        buttons.Controls.Add(carryOn);
        Controls.Add(box);
        Controls.Add(buttons);
        AcceptButton = carryOn;
        return ShowDialog() == DialogResult.Abort ? 1 : 0;
    }
}

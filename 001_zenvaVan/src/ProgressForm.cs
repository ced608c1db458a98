/*
 * Progress window of PatchUpdater: a status line, a bar and a close button that PatchUpdater
 * enables when the run has ended. iry moves the bar one step on after each finished step.
 */
using System.Windows.Forms;

public sealed class ProgressForm : Form
{
    public readonly Label lbStatus = new Label { Dock = DockStyle.Top, Height = 40 };
    public readonly ProgressBar pbBar = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
    public readonly Button btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom, Enabled = false };

    public ProgressForm()
    {
        btnClose.Click += delegate { Close(); };
        Controls.Add(pbBar);
        Controls.Add(lbStatus);
        Controls.Add(btnClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        ControlBox = false;
        Width = 460;
        Height = 160;
    }

    public void iry()
    {
        if (pbBar.Value < pbBar.Maximum)
            pbBar.Value++;
    }
}

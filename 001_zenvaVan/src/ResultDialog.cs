/*
 * Shows a message over a read-only grid of rows, e.g. the rows a monthly run could not handle
 * (MonthlyReportForm, MonthlyReportForm2). SetData and SetGridData give the rows, SetMessage the
 * line above them.
 */
using System.Data;
using System.Windows.Forms;

public class ResultDialog : Form
{
    private readonly Label message = new Label { Dock = DockStyle.Top, Height = 40 };
    private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };

    public ResultDialog()
    {
        Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
        Controls.Add(grid);
        Controls.Add(message);
        Controls.Add(close);
        CancelButton = close;
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        Width = 640;
        Height = 420;
    }

    public void SetData(DataTable rows) { grid.DataSource = rows; }
    public void SetGridData(DataTable rows) { grid.DataSource = rows; }
    public void SetMessage(string text) { message.Text = text; }
}

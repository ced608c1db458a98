/*
 * Report helpers of the report and setup forms. ShowReport, ShowDataView and PrintReport hand the
 * template path and the data on to ExcelExporter (view, save, print). The Fill calls, which open a
 * pick list and put the chosen code into an editor, are in ReportHelper.Fill.cs.
 */
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class ReportHelper
{
    public ReportHelper()
    {
    }

    public static void ShowReport(string path, DataSet data) { ExcelExporter.eem(path, data); }
    public static void ShowDataView(string path, DataSet data) { ExcelExporter.eek(path, data); }

    public static void PrintReport(string path, DataSet data)
    {
        ExcelExporter.eek(path, data);
        Process.Start(new ProcessStartInfo(path) { Verb = "print", UseShellExecute = true });
    }

    /// <summary>Lets the user pick a row of table; null when cancelled or nothing is picked.</summary>
    private static DataRow Pick(DataTable table)
    {
        using (Form form = new Form { Size = new Size(520, 420), StartPosition = FormStartPosition.CenterParent })
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = table, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            grid.CellDoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
            form.Controls.Add(grid);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            if (form.ShowDialog() != DialogResult.OK || grid.CurrentRow == null)
                return null;
            return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
        }
    }
}

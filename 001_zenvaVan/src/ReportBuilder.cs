/*
 * Builds the one-row header table of a report (company name, address and the like): each alx call
 * adds a column and its value, vpc returns the table.
 */
using System.Data;

internal sealed class ReportBuilder
{
    private DataTable table = new DataTable();
    private DataRow row;

    public ReportBuilder()
    {
        row = table.NewRow();
        table.Rows.Add(row);
    }

    public void alx(string name, object value)
    {
        if (!table.Columns.Contains(name))
            table.Columns.Add(name, value == null ? typeof(string) : value.GetType());
        row[name] = value ?? (object)System.DBNull.Value;
    }

    public DataTable vpc()
    {
        return table;
    }
}

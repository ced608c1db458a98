/*
 * Collects items to add to EditForm's list: one row per item, with the item code and variant
 * columns that EditForm reads from each picked row. wau shows the grid (1 = OK with at least one
 * row) and jhy gives the rows. The search options of the constructor select nothing here, as the
 * item query of the callers is hidden.
 */
using System.Data;
using System.Windows.Forms;

public sealed class RecordPicker : PickerForm
{
    private readonly DataTable rows;

    public RecordPicker(bool withCode, bool withName, bool withGroup, bool withPrice, bool withPhoto, ValueConverter.SearchScope scope, string filter)
        : this(new DataTable())
    {
    }

    private RecordPicker(DataTable table) : base(Items(table))
    {
        rows = table;
        grid.ReadOnly = false;
        grid.AllowUserToAddRows = true;
        grid.AllowUserToDeleteRows = true;
    }

    private static DataTable Items(DataTable table)
    {
        table.Columns.Add(StringLookup.alk(-374550112));
        table.Columns.Add(StringLookup.alk(-374550140));
        return table;
    }

    public int wau()
    {
        DialogResult result = ShowDialog();
        BindingContext[rows].EndCurrentEdit();
        return result == DialogResult.OK && rows.Rows.Count > 0 ? 1 : 0;
    }

    public DataTable jhy() { return rows; }
}

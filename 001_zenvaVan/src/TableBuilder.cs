/*
 * Builds the small name/value table the reports take their captions from: each Add (AddColumn,
 * AddItem, wcw) adds one row holding a name and its value, Build (zrq) hands out the table.
 */
using System.Data;

public sealed class TableBuilder
{
    private readonly DataTable table = new DataTable();

    public TableBuilder()
    {
        this.table.Columns.Add("name", typeof(string));
        this.table.Columns.Add("value", typeof(string));
    }

    public void Add(string name, string value)
    {
        this.table.Rows.Add(name, value);
    }

    public void AddColumn(string name, string value) { this.Add(name, value); }
    public void AddItem(string name, string value) { this.Add(name, value); }
    public void wcw(string name, string value) { this.Add(name, value); }

    public DataTable Build()
    {
        return this.table;
    }

    public DataTable zrq() { return this.Build(); }
}

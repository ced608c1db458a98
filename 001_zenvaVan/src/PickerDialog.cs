/// <summary>
/// Picks a document number for AllocationForm to open: oto gives the number of rows offered
/// (0 makes the caller say there is nothing to open), whr shows the list and otn gives the
/// picked number, empty when none was picked. The document query is hidden in the callers, so
/// no rows are offered here.
/// </summary>
public sealed class PickerDialog : PickerForm
{
    private readonly System.Data.DataTable rows;

    public PickerDialog() : this(new System.Data.DataTable()) { }

    private PickerDialog(System.Data.DataTable rows) : base(rows) { this.rows = rows; }

    public int oto() { return rows.Rows.Count; }
    public void whr() { Run(); }
    public string otn() { return Picked(0); }
}

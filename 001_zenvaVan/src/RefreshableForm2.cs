/// <summary>
/// Document list that GridEditorForm opens to pick a document (wgy: 1 when one was picked; wgz
/// its code, oow and oox its two customers) and that InvoiceForm and AllocationForm refresh by
/// name after a save. The document query is hidden in the callers, so the list holds no rows.
/// </summary>
public sealed class RefreshableForm2 : PickerForm
{
    public RefreshableForm2(string filter) : base(new System.Data.DataTable())
    {
        Text = filter;
    }

    public int wgy() { return Run(); }
    public string wgz() { return Picked(0); }
    public string oow() { return Picked(1); }
    public string oox() { return Picked(2); }
    public void RefreshData() { grid.Refresh(); }
}

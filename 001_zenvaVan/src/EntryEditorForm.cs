/// <summary>
/// Serial numbers of an incoming document line (see SerialForm). The line key is the id when the
/// caller has one (LineItemsForm), else the line key; the document type or user heads the title.
/// </summary>
public sealed class EntryEditorForm : SerialForm
{
    public EntryEditorForm(string itemCode, string lineKey, string lineId, double quantity, string documentType, System.Data.DataTable serials)
        : base(itemCode, lineId ?? lineKey, quantity, documentType, serials)
    {
    }

    public bool HasChanges() { return Saved; }
    public bool IsConfirmed() { return Saved; }
    public bool IsSaved() { return Saved; }
    public bool wea() { return Saved; }

    public void LockEntries() { SetEditable(false); }
    public void web() { SetEditable(false); }
    public void mnk(bool editable) { SetEditable(editable); }
}

/// <summary>
/// Serial numbers of an outgoing document line (see SerialForm). The line key is the id when the
/// caller has one (LineItemsForm), else the line key; the document number and type head the
/// title.
/// </summary>
public sealed class CreditDialog : SerialForm
{
    public CreditDialog(string itemCode, string lineKey, string lineId, string documentNo, double quantity, string documentType, System.Data.DataTable serials)
        : base(itemCode, lineId ?? lineKey, quantity, documentType + " " + documentNo, serials)
    {
    }

    public bool HasChanges() { return Saved; }
    public bool IsAccepted() { return Saved; }
    public bool IsSaved() { return Saved; }
    public bool wli() { return Saved; }

    public void LockEntries() { SetEditable(false); }
    public void wlj() { SetEditable(false); }
    public void ssz(bool editable) { SetEditable(editable); }

    public void ssz(string text) { AddToTitle(text); }
    public void SetCaptionText(string text) { AddToTitle(text); }
    public void SetStatus(string text) { AddToTitle(text); }
    public void SetUserCode(string text) { AddToTitle(text); }
    public void SetWarehouse(string text) { AddToTitle(text); }
}

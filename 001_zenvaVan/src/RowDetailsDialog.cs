/// <summary>DetailForm under the name BillingEntryForm uses for the selected line's code.</summary>
public sealed class RowDetailsDialog : DetailForm
{
    public RowDetailsDialog(string code) : base(code) { }
}

/// <summary>Shows the text BillingEntryForm hands in, in ResultDialog2's read-only box.</summary>
public sealed class TextViewerDialog : ResultDialog2
{
    public TextViewerDialog(string text) : base(string.Empty, text) { }
}

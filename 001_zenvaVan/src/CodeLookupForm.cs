/// <summary>
/// Asks for the account code of a category (InvoiceForm): the category and unit are shown in the
/// title; vwx gives the code on OK and an empty string otherwise. RecordEditForm refreshes an
/// open one with fwv.
/// </summary>
public sealed class CodeLookupForm : FieldDialog
{
    public CodeLookupForm(string category, string unit) : base("Code")
    {
        Text = category + " " + unit;
    }

    public string vwx() { return Run() == 1 ? Str("Code") : string.Empty; }
    public void fwv() { Refresh(); }
}

/// <summary>
/// Chooses a note and an account for EntryForm and BillingEntryForm: on a result of 1 the callers
/// put both into their editors.
/// </summary>
public sealed class RefreshableForm : FieldDialog
{
    public RefreshableForm() : base("Note", "Account") { }

    public int ShowSelection() { return Run(); }
    public int vym() { return Run(); }
    public string SelectedNote() { return Str("Note"); }
    public string SelectedAccount() { return Str("Account"); }
}

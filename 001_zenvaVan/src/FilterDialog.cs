/// <summary>
/// One yes/no option and one text value of a document (shipping in the total and its account,
/// a lock and a version tag, ...): each caller puts in its pair through the setter names it
/// uses, shows the dialog and, on a result of 1, reads the pair back.
/// </summary>
public sealed class FilterDialog : FieldDialog
{
    public FilterDialog() : base("Option?", "Value") { }

    public void SetIncluded(bool value) { Put("Option", value); }
    public void SetIncludeSurcharge(bool value) { Put("Option", value); }
    public void SetApproved(bool value) { Put("Option", value); }
    public void SetValue(bool value) { Put("Option", value); }
    public void SetOption(bool value) { Put("Option", value); }
    public void Initialize(bool value) { Put("Option", value); }
    public void obg(bool value) { Put("Option", value); }

    public void SetAccount(string value) { Put("Value", value); }
    public void SetBillingZip(string value) { Put("Value", value); }
    public void SetValue(string value) { Put("Value", value); }
    public void SetOption(string value) { Put("Value", value); }
    public void Initialize(string value) { Put("Value", value); }
    public void obg(string value) { Put("Value", value); }

    public void SetReadOnly(bool readOnly) { LockFields(readOnly); }
    public void SetEditable(bool editable) { LockFields(!editable); }

    public int ShowFilter() { return Run(); }
    public int ShowAndGetResult() { return Run(); }
    public int wff() { return Run(); }

    public bool GetIncluded() { return Flag("Option"); }
    public bool GetIncludeSurcharge() { return Flag("Option"); }
    public bool IsApproved() { return Flag("Option"); }
    public bool GetLocked() { return Flag("Option"); }
    public bool GetIncludeInactive() { return Flag("Option"); }
    public bool wfg() { return Flag("Option"); }

    public string GetAccount() { return Str("Value"); }
    public string GetBillingZip() { return Str("Value"); }
    public string GetVersionTag() { return Str("Value"); }
    public string GetUnitCode() { return Str("Value"); }
    public string GetFilterCode() { return Str("Value"); }
    public string wfh() { return Str("Value"); }
}

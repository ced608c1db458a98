/// <summary>
/// Item look-up of RecordGateway, MainForm2 and RecordEditorForm: the typed code comes in through
/// wek/SetSearchText, the item's fields are shown for the user to complete and, on a result of 1,
/// read back one by one. The item query of the callers is hidden, so the search options and
/// filter of the constructor and mrb (active items only) select nothing here.
/// </summary>
public sealed class FindDialog : FieldDialog
{
    public FindDialog(bool withCode, bool withName, bool withGroup, bool withPrice, bool withPhoto, ValueConverter.SearchScope scope, string filter)
        : base("Code", "AuxCode", "Description", "Unit", "Price", "TaxType", "Group", "Brand", "Detail", "Location", "Note", "SubGroup")
    {
    }

    public void wek(string code) { Put("Code", code); }
    public void SetSearchText(string code) { Put("Code", code); }
    public void mrb(bool activeOnly) { }

    public int wej() { return Run(); }
    public int ShowAndGetResult() { return Run(); }

    public string wel() { return Str("Code"); }
    public string GetCode() { return Str("Code"); }
    public string mrd() { return Str("AuxCode"); }
    public string mrf() { return Str("Description"); }
    public string GetName() { return Str("Description"); }
    public string mre() { return Str("Unit"); }
    public double wei() { return Number("Price"); }
    public string mrg() { return Str("TaxType"); }
    public string mrh() { return Str("Group"); }
    public string mri() { return Str("Brand"); }
    public string mrj() { return Str("Detail"); }
    public string mrk() { return Str("Location"); }
    public string mrl() { return Str("Note"); }
    public string mrm() { return Str("SubGroup"); }
}

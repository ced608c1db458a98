/// <summary>
/// Moves an allocation record to another department: iqc shows the record's code, iqd puts in
/// and reads back the department, vzz shows the dialog (1 = OK).
/// </summary>
public sealed class SearchDialog : FieldDialog
{
    public SearchDialog() : base("Code", "Department")
    {
        LockFields("Code");
    }

    public void iqc(string code) { Put("Code", code); }
    public void iqd(string department) { Put("Department", department); }
    public string iqd() { return Str("Department"); }
    public int vzz() { return Run(); }
}

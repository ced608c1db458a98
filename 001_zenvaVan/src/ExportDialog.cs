/// <summary>
/// Names a stored record to copy in as a new line: the source starts with the caller's text, the
/// second argument (user or module) is shown as the title. On a result of 1 the caller inserts
/// the source and the code.
/// </summary>
public sealed class ExportDialog : FieldDialog
{
    public ExportDialog(string source, string owner) : base("Source", "Code")
    {
        Text = owner;
        Put("Source", source);
    }

    public int ShowExport() { return Run(); }
    public int vxr() { return Run(); }
    public string FirstValue() { return Str("Source"); }
    public string gqe() { return Str("Source"); }
    public string SecondValue() { return Str("Code"); }
    public string gqf() { return Str("Code"); }
}

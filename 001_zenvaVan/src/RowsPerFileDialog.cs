/// <summary>
/// Asks ReportForm2 how many rows each export file holds: cds shows the dialog (1 = OK) and cdr
/// gives the typed number, 0 when it is not a whole number.
/// </summary>
public sealed class RowsPerFileDialog : FieldDialog
{
    public RowsPerFileDialog() : base("Rows") { }

    public int cds() { return Run(); }

    public int cdr()
    {
        int rows;
        return int.TryParse(Str("Rows"), out rows) ? rows : 0;
    }
}

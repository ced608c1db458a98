/// <summary>
/// Window that FormOpener.OpenByCommand opens for a menu command, titled with the menu text.
/// What it shows is not in the first commit.
/// </summary>
public sealed class ExportForm2 : System.Windows.Forms.Form
{
    public ExportForm2(string menu)
    {
        Text = menu;
    }
}

/// <summary>
/// Search window opened by FormOpener for a menu command (titled with the menu text) and by
/// AllocationForm for a document code and kind. What it searches is not in the first commit.
/// </summary>
public sealed class SearchForm : System.Windows.Forms.Form
{
    public SearchForm(string menu)
    {
        Text = menu;
    }

    public SearchForm(string code, string kind)
    {
        Text = kind + " " + code;
    }
}

/// <summary>
/// Window that FormOpener.OpenByCommand opens for a menu command, titled with the menu text.
/// What it shows is not in the first commit.
/// </summary>
public sealed class ViewForm : System.Windows.Forms.Form
{
    public ViewForm(string menu)
    {
        Text = menu;
    }
}

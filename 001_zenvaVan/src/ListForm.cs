/// <summary>
/// List window that FormOpener.OpenByCommand opens for a menu command, titled with the menu text,
/// and that RecordEditForm3 refreshes by name after a save. What it lists is not in the first
/// commit.
/// </summary>
public sealed class ListForm : System.Windows.Forms.Form
{
    public ListForm(string menu)
    {
        Text = menu;
    }

    public void RefreshData()
    {
        Refresh();
    }
}

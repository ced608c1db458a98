/// <summary>
/// Asks for the item code to load into a document line; the caller's account and user are shown
/// in the title. Gives the code on OK and an empty string otherwise, which the callers ignore.
/// </summary>
public sealed class ItemSearchDialog : FieldDialog
{
    public ItemSearchDialog(string account, string user) : base("Code")
    {
        Text = account + " " + user;
    }

    public string SelectItem() { return Run() == 1 ? Str("Code") : string.Empty; }
    public string ShowSearch() { return SelectItem(); }
}

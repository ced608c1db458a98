/// <summary>
/// Opened by BackgroundRefresher, owned by its parent form, when its poll finds a positive value.
/// The query behind it is hidden in the caller, so the form only stands open as the notice.
/// </summary>
public sealed class DataForm : System.Windows.Forms.Form
{
    public DataForm(DbSession2 session)
    {
        ShowInTaskbar = false;
    }
}

using System.Windows.Forms;

/// <summary>
/// Names the program shows as message-box captions and in the main window title. They come from
/// the assembly's product and company attributes, the same source MainForm uses for the version.
/// </summary>
public static class AppInfo
{
    public static readonly string ezh = Application.ProductName;
    public static readonly string ezi = Application.ProductName;
    public static readonly string acj = Application.ProductName;
    public static string Title { get { return ezh; } }
    public static string Caption { get { return ezh; } }
    public static string ApplicationName { get { return ezh; } }
    public static string ProductShortName { get { return ezh; } }
    public static string UserMessage { get { return ezh; } }
    public static readonly string SystemVendor = Application.CompanyName;
}

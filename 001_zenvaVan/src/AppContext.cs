/*
 * The program's own AppContext (global namespace, so the forms' "AppContext" binds here and not to
 * System.AppContext). It holds the id of this workstation/user that the forms bind into records,
 * and checks the right to open a management form, for all stations (All) or only the central one.
 */
public sealed partial class AppContext
{
    public enum AccessLevel { All, Central }

    /// <summary>Id of the signed-in station/user, bound under these names by the import and
    /// closing forms. Nothing in the visible code signs in, so it stays empty.</summary>
    public static string vur = string.Empty;
    public static string UserId { get { return vur; } set { vur = value; } }
    public static string UserName { get { return vur; } set { vur = value; } }
    public static string StationName { get { return vur; } set { vur = value; } }

    /// <summary>
    /// True when the signed-in user may open the form <paramref name="formCode"/>. Like
    /// PermissionChecker, it finds no stored rights anywhere in the code, so it refuses.
    /// </summary>
    public bool checkIsRightToUseForm(string formCode, AccessLevel level, bool reportRefusal)
    {
        return false;
    }
}

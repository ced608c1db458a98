/// <summary>Static form of PermissionChecker's check, used by GridEditorForm.</summary>
internal static class PermissionChecker2
{
    /// <summary>
    /// Each call makes a fresh PermissionChecker and asks its jzt, which answers false for every
    /// module and right.
    /// </summary>
    public static bool CheckAccess(string module, PermissionChecker.AccessLevel level, bool reportRefusal) { return new PermissionChecker().jzt(module, level, reportRefusal); }
    /// <summary>
    /// The level is cast to PermissionChecker.AccessLevel before the same check.
    /// </summary>
    public static bool HasAccess(string module, AccessLevel level, bool reportRefusal) { return new PermissionChecker().jzt(module, (PermissionChecker.AccessLevel)level, reportRefusal); }
}

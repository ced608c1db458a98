/// <summary>Static form of PermissionChecker's check, used by InvoiceForm.</summary>
internal static class AccessChecker
{
    public static bool HasAccess(string module, PermissionChecker.AccessLevel level, bool reportRefusal) { return new PermissionChecker().jzt(module, level, reportRefusal); }
}

/*
 * Answers whether the signed-in user holds a right (an AccessLevel) on a module code. Every form
 * asks it under one of several names (jzt, Check, CheckAccess, HasAccess, ...), all with the same
 * arguments: module code, right, and whether a refusal is to be reported to the user. A true
 * answer means the user holds the right: for actions (Add, Edit, Delete, ...) the action may go
 * ahead; for restricting rights (LockHeader, Lock, some View checks) the form locks the fields.
 *
 * Where the rights of a user are stored is named nowhere in the program's visible code (no table
 * or column of it appears in plain text, and nothing loads rights or signs a user in), so no right
 * can be found for anyone: every check answers that the user does not hold the right. This keeps
 * the permission checks in force; nothing passes them.
 */
public sealed partial class PermissionChecker
{
    public enum AccessLevel
    {
        None, Default, Read, ReadOnly, View, Add, add, Create, Insert, Edit, edit, eEdit, eNew,
        Modify, Update, Save, Write, Delete, delete, Cancel, Full, Restricted, Lock, LockDate,
        LockDates, LockHeader, lockHeader, BackDate, ChangeCode, BillAdd, BillEdit, Tagihan,
        ManageInventoryTransferIn, ACCESS_NONE, ACCESS_READ, js, jt, jym, mio, mky
    }

    /// <summary>Code of the signed-in user; the forms show it and bind it as the user parameter
    /// under these four names. Nothing in the visible code signs a user in, so it stays empty.</summary>
    public static string jzr = string.Empty;
    public static string BranchId { get { return jzr; } set { jzr = value; } }
    public static string CurrentUser { get { return jzr; } set { jzr = value; } }
    public static string UserName { get { return jzr; } set { jzr = value; } }

    /// <summary>
    /// True when the signed-in user holds <paramref name="level"/> on <paramref name="module"/>.
    /// No stored rights are known (see the file header), so the answer is always no.
    /// </summary>
    public bool jzt(string module, AccessLevel level, bool reportRefusal)
    {
        return false;
    }

    public bool Check(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool CheckAccess(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool CheckPermission(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool HasAccess(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool HasPermission(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool IsAllowed(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
    public bool IsRestricted(string module, AccessLevel level, bool reportRefusal) { return jzt(module, level, reportRefusal); }
}

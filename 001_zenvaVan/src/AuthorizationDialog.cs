/// <summary>
/// Asks the user at the keyboard to authorise posting the batch in MonthlyBatchForm: gdr gives 1
/// when the user confirms with OK, any other close gives 0 and the caller stops. No credential is
/// checked here, as the callers show none.
/// </summary>
public sealed class AuthorizationDialog : FieldDialog
{
    public AuthorizationDialog() : base("User")
    {
        Put("User", PermissionChecker.CurrentUser);
        LockFields(true);
    }

    public int gdr() { return Run(); }
}

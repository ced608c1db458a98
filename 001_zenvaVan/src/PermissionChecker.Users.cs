using DevExpress.XtraEditors;

public sealed partial class PermissionChecker
{
    /// <summary>Lists the users the signed-in user may pick: only that user, as no user list is
    /// named anywhere in the code.</summary>
    public void FillUsers(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(jzr);
    }
}

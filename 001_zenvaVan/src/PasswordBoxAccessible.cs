using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Repository;
using CustomTextEditDX;

public sealed class PasswordBoxAccessible : TextAccessible
{
    public PasswordBoxAccessible(RepositoryItemTextEdit item) : base(item) { }
    protected override AccessibleStates GetState()
    {
        var state = base.GetState();
        // Items must be RepositoryItemCustomTextEdit for this cast; password mode is reported as
        // Protected.
        if (((RepositoryItemCustomTextEdit)base.Item).IsPasswordBoxEx)
        {
            state |= AccessibleStates.Protected;
        }
        state = UpdateReadonlyState(state);
        // ContainsFocus also holds when a child control of the edit has focus, so Focused is set
        // then too.
        if (((Control)base.Edit).ContainsFocus)
        {
            state |= AccessibleStates.Focused;
        }
        return state;
    }
}

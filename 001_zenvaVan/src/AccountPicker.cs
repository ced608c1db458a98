/*
 * Picks an account from the partners of the kind that the callers load into their account
 * look-up right after the pick (key -374505869), so the picked code is always in that list.
 */
public sealed class AccountPicker : PickerForm
{
    public AccountPicker()
        : base(new AllocationEngine(ConnectionSettings.MainConnectionString).Partners(StringLookup.Get(-374505869)))
    {
    }

    public int vpj() { return Run(); }
    public int ShowPicker() { return Run(); }
    public int PickAccount() { return Run(); }

    public string ayh() { return Picked(0); }
    public string SelectedCode() { return Picked(0); }
    public string SelectedId() { return Picked(0); }
    public string GetSelectedId() { return Picked(0); }
}

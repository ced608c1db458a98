/*
 * Picks a customer from the partners of the kind that the callers load into their customer
 * look-up right after the pick (key -374476902), so the picked code is always in that list.
 */
public class CustomerPicker : PickerForm
{
    public CustomerPicker()
        : base(new AllocationEngine(ConnectionSettings.MainConnectionString).Partners(StringLookup.Get(-374476902)))
    {
    }

    public int wit() { return Run(); }
    public int ShowPicker() { return Run(); }

    public string qak() { return Picked(0); }
    public string GetSelectedCode() { return Picked(0); }
}

/*
 * Picks from the partners of the kind that the callers load into their look-up right after the
 * pick (key -374476925), so the picked code is always in that list.
 */
public class ItemPicker : PickerForm
{
    public ItemPicker()
        : base(new AllocationEngine(ConnectionSettings.MainConnectionString).Partners(StringLookup.Get(-374476925)))
    {
    }

    public int vye() { return Run(); }
    public int ShowPicker() { return Run(); }

    public string gws() { return Picked(0); }
    public string GetSelectedCode() { return Picked(0); }
}

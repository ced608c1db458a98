/// <summary>
/// The item picker under the name AllocationForm uses: it fills its category look-up with the
/// same key (-374476925) as the callers of ItemPicker.
/// </summary>
public sealed class CategoryPickerForm : ItemPicker
{
    public string SelectedValue() { return GetSelectedCode(); }
}

/// <summary>
/// The customer picker under the name AllocationForm uses: it fills its owner look-up with the
/// same key (-374476902) as the callers of CustomerPicker.
/// </summary>
public sealed class OwnerPickerForm : CustomerPicker
{
    public string SelectedValue() { return GetSelectedCode(); }
}

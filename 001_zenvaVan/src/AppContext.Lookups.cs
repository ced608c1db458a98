using DevExpress.XtraEditors;

public sealed partial class AppContext
{
    /// <summary>Lists the cashier locations to filter on: the signed-in station, as no station
    /// list is named anywhere in the code.</summary>
    public void vut(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(vur);
    }
}

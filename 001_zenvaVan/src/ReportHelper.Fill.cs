/*
 * The pick-list calls of ReportHelper.
 */
using System.Data;
using DevExpress.XtraEditors;

internal sealed partial class ReportHelper
{
    /// <summary>Picks a partner of the catalog (kind) and puts its code into the editor.</summary>
    public void FillEditFromCatalog(TextEdit edit, string catalog)
    {
        DataRow row = Pick(new AllocationEngine(ConnectionSettings.MainConnectionString).Partners(catalog));
        if (row != null)
            edit.EditValue = row["code"];
    }

    /// <summary>Picks one of the look-up's own rows and makes it the look-up's value.</summary>
    public void FillLookupValue(LookUpEdit lookup)
    {
        DataTable table = lookup.Properties.DataSource as DataTable;
        DataRow row = table == null ? null : Pick(table);
        if (row != null)
            lookup.EditValue = row[lookup.Properties.ValueMember];
    }
}

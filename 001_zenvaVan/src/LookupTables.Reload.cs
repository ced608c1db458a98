using System.Data;

/// <summary>
/// The refresh ParameterEditorForm runs after saving the parameters.
/// </summary>
internal sealed partial class LookupTables
{
    /// <summary>
    /// Refills apv with the stored parameters (key to value) of this station's group, AppSettings.crt,
    /// by the same statement ParameterEditorForm.LoadParameters runs. A failed query leaves apv as
    /// it was.
    /// </summary>
    public void aqb()
    {
        QueryRunner runner = new QueryRunner(ConnectionSettings.wgc);
        DataTable table = null;
        runner.ofu(StringTable.goq(-1823348840));
        runner.ofu(StringTable.goq(-1823345492), AppSettings.crt);
        if (runner.ofu(StringTable.goq(-1823348826), ref table) > 0)
            return;
        apv.Clear();
        foreach (DataRow row in table.Rows)
            apv[ValueConverter.aat(ValueConverter.yqk(row[StringTable.goq(-1823349163)]))] = ValueConverter.aat(ValueConverter.yqk(row[StringTable.goq(-1823345149)]));
    }

    /// <summary>Reads the stored settings into AppSettings again, so saved values take effect.</summary>
    public void yrv()
    {
        PageCache cache = PageCache.GetInstance();
        if (cache != null)
            cache.StartLoad();
    }
}

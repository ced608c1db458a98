/*
 * Gathers the data for one report, keyed by a header number fixed at construction. BuildDataSet
 * runs four queries that each receive that number and adds their tables to one reused DataSet. It
 * then links the tables with three relations and appends a settings table from ReportBuilder as
 * the fifth table. A failed query makes it return null. GetDataSet only forwards to BuildDataSet.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using Npgsql;

#region ReportQuery
internal sealed class ReportQuery
{
    #region ReportQuery Members
    private DataAccess data;
    private String headerNo = String.Empty;
    /// <summary>
    /// Owned by this instance and returned itself rather than as a copy, so a caller holding an
    /// earlier result sees it emptied and refilled by the next build.
    /// </summary>
    private DataSet reportData = new DataSet(StringLookup.alk(-374539040));
    #endregion

    #region ReportQuery Constructor
    /// ----------------------------------------------------------------
    /// <summary>
    /// ReportQuery
    /// </summary>
    /// <param name="headerNo">string: header key</param>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    public ReportQuery(String headerNo)
    {
        this.data = new DataAccess(ConnectionSettings.MainConnectionString);
        this.headerNo = headerNo;
    }
    #endregion

    #region ReportQuery Methods
    /// ----------------------------------------------------------------
    /// <summary>
    /// BuildDataSet
    /// </summary>
    /// <returns>DataSet</returns>
    /// ----------------------------------------------------------------
    public DataSet BuildDataSet()
    {
        // The same instance can be built more than once, so earlier relations and tables are removed first.
        reportData.Relations.Clear();
        reportData.Tables.Clear();

        DataTable table;

        String sql = String.Empty;

        // Header table
        sql = StringLookup.alk(-374414783);
        this.data.uf(sql);
        this.data.uf(StringLookup.alk(-374539027), this.headerNo);

        table = null;
        int result = this.data.uf(StringLookup.alk(-374410342), ref table);
        // A positive status returns null at once; tables added before this step stay in reportData
        // until the next build clears them.
        if (result > 0)
        {
            return null;
        }

        // Bind the table
        reportData.Tables.Add(table);

        // Detail table
        table = null;
        sql = StringLookup.alk(-374431826);
        this.data.uf(sql);
        // All four queries receive the same header number under the same key.
        this.data.uf(StringLookup.alk(-374539027), this.headerNo);

        table = null;
        result = this.data.uf(StringLookup.alk(-374410519), ref table);
        if (result > 0)
        {
            return null;
        }

        // Bind the table
        reportData.Tables.Add(table);

        table = null;
        sql = StringLookup.alk(-374413375);
        this.data.uf(sql);
        this.data.uf(StringLookup.alk(-374539027), this.headerNo);

        table = null;
        result = this.data.uf(StringLookup.alk(-374411595), ref table);
        if (result > 0)
        {
            return null;
        }

        // Bind the table
        reportData.Tables.Add(table);

        table = null;
        sql = StringLookup.alk(-374432164);
        this.data.uf(sql);
        this.data.uf(StringLookup.alk(-374539027), this.headerNo);

        table = null;
        result = this.data.uf(StringLookup.alk(-374413754), ref table);
        if (result > 0)
        {
            return null;
        }

        // Bind the table
        reportData.Tables.Add(table);

        // Assign relations
        table = null;

        // Each column is found through a table looked up by the same key that was passed to its
        // fill call, so the keys here and above must stay in step. A missing table or column ends
        // in an exception rather than a null return.
        DataColumn headerKey = this.reportData.Tables[StringLookup.alk(-374410342)].Columns[StringLookup.alk(-374598395)];
        DataColumn detailKey = this.reportData.Tables[StringLookup.alk(-374410519)].Columns[StringLookup.alk(-374598395)];

        DataColumn thirdKey = this.reportData.Tables[StringLookup.alk(-374411595)].Columns[StringLookup.alk(-374413741)];
        DataColumn detailLinkKey = this.reportData.Tables[StringLookup.alk(-374410519)].Columns[StringLookup.alk(-374600823)];
        DataColumn fourthKey = this.reportData.Tables[StringLookup.alk(-374413754)].Columns[StringLookup.alk(-374454594)];

        // Adding these relations also adds constraints by default: the parent column of each must
        // hold unique values and every non-null child value must appear in the parent, otherwise
        // Relations.Add throws. The detail link column is the parent of two relations, one to the
        // third table and one to the fourth.
        DataRelation headerRelation = new DataRelation(StringLookup.alk(-374410505), headerKey, detailKey);
        DataRelation thirdRelation = new DataRelation(StringLookup.alk(-374411645), detailLinkKey, thirdKey);
        DataRelation fourthRelation = new DataRelation(StringLookup.alk(-374413916), detailLinkKey, fourthKey);

        this.reportData.Relations.Add(headerRelation);
        this.reportData.Relations.Add(thirdRelation);
        this.reportData.Relations.Add(fourthRelation);

        // Report table
        table = null;

        // This table is added after the relations and takes part in none of them.
        ReportBuilder builder = new ReportBuilder();
        builder.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        builder.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        builder.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        builder.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        builder.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        builder.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        builder.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        table = builder.vpc();

        reportData.Tables.Add(table);

        return reportData;
    }

    /// <summary>Other name of BuildDataSet, used by ReportGenerator.</summary>
    public DataSet GetDataSet() { return BuildDataSet(); }
    #endregion
}
#endregion

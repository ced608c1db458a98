/*
 * Builds a DataSet of four tables fetched for one user name, links them with three DataRelations,
 * and appends a table built by ReportBuilder from settings. Each call rebuilds the same DataSet
 * field in place and returns it, so a caller that holds an earlier result sees it change. If any
 * fetch returns a positive value, the method returns null and leaves the tables added so far in ds
 * until the next call.
 */
using System.Data;

internal sealed class ReportDataSetBuilder
{
    public ReportDataSetBuilder(string userName)
    {
        _pg = new DataAccess(ConnectionSettings.MainConnectionString);
        txtUserName = userName;
    }


    private DataAccess _pg;
    string txtUserName = string.Empty;
    DataSet ds = new DataSet(StringLookup.alk(-374539040));
    public DataSet BuildDataSet()
    {
        // Clears the relations, constraints and tables so that a repeated call does not add duplicates.
        ds.Relations.Clear();
        // The relations below also create unique and foreign-key constraints inside the tables.
        // Relations.Clear does not remove these, so they are cleared here before the tables are
        // removed.
        for (int t = ds.Tables.Count - 1; t >= 0; t--) ds.Tables[t].Constraints.Clear();
        ds.Tables.Clear();
        System.Data.DataTable dt;

        string sql = string.Empty;
        sql = StringLookup.alk(-374412930);
        _pg.uf(sql);
        _pg.uf(StringLookup.alk(-374539027), txtUserName);
        dt = null;
        // Each of the four blocks follows the same order: set the statement, add the user-name
        // parameter, then fetch into dt under a table name that the column lookups below rely on.
        int i = _pg.uf(StringLookup.alk(-374410342), ref dt);
        if (i > 0) return null;
        ds.Tables.Add(dt); dt = null;


        sql = StringLookup.alk(-374413099);
        _pg.uf(sql);
        _pg.uf(StringLookup.alk(-374539027), txtUserName);
        dt = null;
        i = _pg.uf(StringLookup.alk(-374410519), ref dt);
        if (i > 0) return null;
        ds.Tables.Add(dt); dt = null;


        sql = StringLookup.alk(-374413375);
        _pg.uf(sql);
        _pg.uf(StringLookup.alk(-374539027), txtUserName);
        dt = null;
        i = _pg.uf(StringLookup.alk(-374411595), ref dt);
        if (i > 0) return null;
        ds.Tables.Add(dt); dt = null;



        sql = StringLookup.alk(-374413686);
        _pg.uf(sql);
        _pg.uf(StringLookup.alk(-374539027), txtUserName);
        dt = null;
        i = _pg.uf(StringLookup.alk(-374413754), ref dt);
        if (i > 0) return null;
        ds.Tables.Add(dt); dt = null;



        // Columns are found by name. A column that is missing gives null, and the DataRelation
        // constructor then throws.
        DataColumn dc1 = ds.Tables[StringLookup.alk(-374410342)].Columns[StringLookup.alk(-374598395)];
        DataColumn dc2 = ds.Tables[StringLookup.alk(-374410519)].Columns[StringLookup.alk(-374598395)];
        DataColumn dc3 = ds.Tables[StringLookup.alk(-374411595)].Columns[StringLookup.alk(-374413741)];
        DataColumn dc4 = ds.Tables[StringLookup.alk(-374410519)].Columns[StringLookup.alk(-374600823)];
        DataColumn dc5 = ds.Tables[StringLookup.alk(-374413754)].Columns[StringLookup.alk(-374454594)];



        // rel1 makes the first table the parent of the second. rel2 and rel3 make the second
        // table's dc4 column the parent of the third and fourth tables.
        DataRelation rel1 = new DataRelation(StringLookup.alk(-374410505), dc1, dc2);
        DataRelation rel2 = new DataRelation(StringLookup.alk(-374411645), dc4, dc3);
        // By default each relation adds a unique constraint on its parent column and a foreign-key
        // constraint on its child column. Duplicate parent values, or child values with no
        // matching parent, make Relations.Add throw.
        DataRelation rel3 = new DataRelation(StringLookup.alk(-374413916), dc4, dc5);
        ds.Relations.Add(rel1);
        ds.Relations.Add(rel2);
        ds.Relations.Add(rel3);


        dt = null;
        ReportBuilder _obj = new ReportBuilder();
        _obj.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        _obj.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        _obj.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        _obj.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        _obj.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        _obj.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        _obj.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        // The settings table is added last and has no relation to the four fetched tables.
        dt = _obj.vpc();
        ds.Tables.Add(dt);
        return ds;
    }
}

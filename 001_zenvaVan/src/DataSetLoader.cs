/*
 * Runs four keyed queries through one QueryRunner and adds each result to a shared DataSet under
 * its own table name. It then links those tables with three relations and appends a caption table
 * built from PageCache. The DataSet is a field reused across calls, so LoadDataSet clears its
 * tables first and returns the same instance each time. Any failed Fill ends the method with null.
 */
using System.Data;
internal sealed class DataSetLoader
{
    /// <summary>
    /// One runner, built from ConnectionSettings, serves all four queries in turn.
    /// </summary>
    private QueryRunner queryRunner;
    private string key = string.Empty;
    /// <summary>
    /// Created once per loader, so every successful call returns this same object.
    /// </summary>
    private DataSet dataSet = new DataSet(StringTable.GetString(-1823365255));
    public DataSetLoader(string key)
    {
        this.queryRunner = new QueryRunner(ConnectionSettings.ConnectionString);
        this.key = key;
    }
    public DataSet LoadDataSet()
    {
        this.dataSet.Relations.Clear();
        foreach (DataTable existing in this.dataSet.Tables)
        {
            for (int i = existing.Constraints.Count - 1; i >= 0; i--)
            {
                if (existing.Constraints[i] is ForeignKeyConstraint)
                {
                    existing.Constraints.RemoveAt(i);
                }
            }
        }
        this.dataSet.Tables.Clear();
        DataTable table;
        string text = string.Empty;
        text = StringTable.GetString(-1823330618);
        // Each step calls SetCommand before AddParameter so the key is bound to the query just
        // set. The table passed by ref starts null and is filled under the given name.
        this.queryRunner.SetCommand(text);
        this.queryRunner.AddParameter(StringTable.GetString(-1823400973), this.key);
        table = null;
        // A positive result from Fill returns null at once, and tables added by earlier steps stay
        // in the data set.
        if (this.queryRunner.Fill(StringTable.GetString(-1823328458), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);
        table = null;
        text = StringTable.GetString(-1823236169);
        this.queryRunner.SetCommand(text);
        this.queryRunner.AddParameter(StringTable.GetString(-1823400973), this.key);
        table = null;
        if (this.queryRunner.Fill(StringTable.GetString(-1823328707), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);
        table = null;
        text = StringTable.GetString(-1823332927);
        this.queryRunner.SetCommand(text);
        this.queryRunner.AddParameter(StringTable.GetString(-1823400973), this.key);
        table = null;
        if (this.queryRunner.Fill(StringTable.GetString(-1823327141), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);
        table = null;
        text = StringTable.GetString(-1823331078);
        this.queryRunner.SetCommand(text);
        this.queryRunner.AddParameter(StringTable.GetString(-1823400973), this.key);
        table = null;
        if (this.queryRunner.Fill(StringTable.GetString(-1823332516), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);
        table = null;
        // Columns are found by name in the tables just added. The second table's column4 is the
        // parent of two relations.
        DataColumn column = this.dataSet.Tables[StringTable.GetString(-1823328458)].Columns[StringTable.GetString(-1823372220)];
        DataColumn column2 = this.dataSet.Tables[StringTable.GetString(-1823328707)].Columns[StringTable.GetString(-1823372220)];
        DataColumn column3 = this.dataSet.Tables[StringTable.GetString(-1823327141)].Columns[StringTable.GetString(-1823332557)];
        DataColumn column4 = this.dataSet.Tables[StringTable.GetString(-1823328707)].Columns[StringTable.GetString(-1823366111)];
        DataColumn column5 = this.dataSet.Tables[StringTable.GetString(-1823332516)].Columns[StringTable.GetString(-1823258821)];
        // With this constructor, each relation adds a unique constraint on the parent column and a
        // foreign-key constraint on the child. Add therefore throws if parent values repeat or a
        // child row has no parent.
        DataRelation relation = new DataRelation(StringTable.GetString(-1823328749), column, column2);
        DataRelation relation2 = new DataRelation(StringTable.GetString(-1823327159), column4, column3);
        DataRelation relation3 = new DataRelation(StringTable.GetString(-1823332574), column4, column5);
        this.dataSet.Relations.Add(relation);
        this.dataSet.Relations.Add(relation2);
        this.dataSet.Relations.Add(relation3);
        table = null;
        // The caption table has no relation to the others. Each Add pairs a name with a value read
        // from PageCache.
        TableBuilder builder = new TableBuilder();
        builder.Add(StringTable.GetString(-1823365116), PageCache.GetPage(StringTable.GetString(-1823364871)));
        builder.Add(StringTable.GetString(-1823364888), PageCache.GetPage(StringTable.GetString(-1823364902)));
        builder.Add(StringTable.GetString(-1823364920), PageCache.GetPage(StringTable.GetString(-1823364934)));
        builder.Add(StringTable.GetString(-1823364952), PageCache.GetPage(StringTable.GetString(-1823364966)));
        builder.Add(StringTable.GetString(-1823364987), PageCache.GetPage(StringTable.GetString(-1823364237)));
        builder.Add(StringTable.GetString(-1823364227), PageCache.GetPage(StringTable.GetString(-1823364248)));
        builder.Add(StringTable.GetString(-1823364261), PageCache.GetPage(StringTable.GetString(-1823364287)));
        table = builder.Build();
        this.dataSet.Tables.Add(table);
        return this.dataSet;
    }
}

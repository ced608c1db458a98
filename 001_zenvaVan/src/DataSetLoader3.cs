/*
 * Runs four parameterised queries for one key and adds their results to a shared data set, always
 * in the same fixed order. It then links the tables through relations and appends a fifth table
 * built by TableBuilder. The same key is bound before each Fill call. The relation step finds
 * tables by the names they were filled under, so all four queries must succeed first.
 */
using System.Data;

sealed class DataSetLoader3
{
    private QueryRunner queryRunner;
    private string key = string.Empty;
    /// <summary>
    /// This set is kept for the object's lifetime, and BuildDataSet returns this same instance, not
    /// a new one.
    /// </summary>
    private System.Data.DataSet dataSet = new System.Data.DataSet(StringTable.Get(-1823365255));

    public DataSetLoader3(string key)
    {
        this.queryRunner = new QueryRunner(ConnectionSettings.ConnectionString);
        this.key = key;
    }

    public System.Data.DataSet BuildDataSet()
    {
        this.dataSet.Reset();

        string sql = string.Empty;
        sql = StringTable.Get(-1823333788);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.Get(-1823400973), (object)key);
        System.Data.DataTable table = null;
        // A positive result from Fill ends the build with null. Tables already added stay in
        // dataSet, so a failed later query leaves it partly filled.
        if (this.queryRunner.Fill(StringTable.Get(-1823328458), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);

        table = null;
        sql = StringTable.Get(-1823333683);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.Get(-1823400973), (object)key);
        table = null;
        if (this.queryRunner.Fill(StringTable.Get(-1823328707), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);

        //---------------------------------

        table = null;
        sql = StringTable.Get(-1823332927);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.Get(-1823400973), (object)key);
        table = null;

        if (this.queryRunner.Fill(StringTable.Get(-1823327141), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);

        table = null;
        sql = StringTable.Get(-1823333352);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.Get(-1823400973), (object)key);
        table = null;

        if (this.queryRunner.Fill(StringTable.Get(-1823332516), ref table) > 0)
        {
            return null;
        }
        this.dataSet.Tables.Add(table);

        //---------------------------------

        table = null;

        DataRelation firstRelation;
        DataRelation secondRelation;
        DataRelation thirdRelation;

        // Tables are looked up by the names passed to Fill above. The first relation joins the
        // first two tables on a column with the same name in both.
        DataColumn parentColumn = this.dataSet.Tables[StringTable.Get(-1823328458)].Columns[StringTable.Get(-1823372220)];
        DataColumn childColumn = this.dataSet.Tables[StringTable.Get(-1823328707)].Columns[StringTable.Get(-1823372220)];

        DataColumn secondChildColumn = this.dataSet.Tables[StringTable.Get(-1823327141)].Columns[StringTable.Get(-1823332557)];

        DataColumn linkColumn = this.dataSet.Tables[StringTable.Get(-1823328707)].Columns[StringTable.Get(-1823366111)];
        DataColumn thirdChildColumn = this.dataSet.Tables[StringTable.Get(-1823332516)].Columns[StringTable.Get(-1823258821)];

        firstRelation = new DataRelation(StringTable.Get(-1823328749), parentColumn, childColumn);
        // The second and third relations share one column of the second table as parent, so that
        // table is parent to two child tables.
        secondRelation = new DataRelation(StringTable.Get(-1823327159), linkColumn, secondChildColumn);
        thirdRelation = new DataRelation(StringTable.Get(-1823332574), linkColumn, thirdChildColumn);

        // By default these relations create constraints. Each Add checks existing rows and throws
        // if parent values repeat or a child value has no matching parent row.
        this.dataSet.Relations.Add(firstRelation);
        this.dataSet.Relations.Add(secondRelation);
        this.dataSet.Relations.Add(thirdRelation);
        //---------------------------------

        table = null;
        TableBuilder builder = new TableBuilder();
        // Each call pairs a column name with a value from PageCache. This table has no relation to
        // the four queried tables.
        builder.AddColumn(StringTable.Get(-1823365116), PageCache.GetPage(StringTable.Get(-1823364871)));
        builder.AddColumn(StringTable.Get(-1823364888), PageCache.GetPage(StringTable.Get(-1823364902)));
        builder.AddColumn(StringTable.Get(-1823364920), PageCache.GetPage(StringTable.Get(-1823364934)));
        builder.AddColumn(StringTable.Get(-1823364952), PageCache.GetPage(StringTable.Get(-1823364966)));
        builder.AddColumn(StringTable.Get(-1823364987), PageCache.GetPage(StringTable.Get(-1823364237)));
        builder.AddColumn(StringTable.Get(-1823364227), PageCache.GetPage(StringTable.Get(-1823364248)));
        builder.AddColumn(StringTable.Get(-1823364261), PageCache.GetPage(StringTable.Get(-1823364287)));
        // The built table is added last, after the relations, so it is the fifth table in the
        // returned set.
        table = builder.Build();
        this.dataSet.Tables.Add(table);
        //---------------------------------

        return this.dataSet;
    }
}

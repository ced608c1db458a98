/*
 * Builds a data set for one key by running a header query and a detail query with the same key
 * parameter, relating the two tables through a shared column, and then appending a table of
 * labelled page texts. The DataSet is a field, so each call clears and refills the same object
 * that earlier calls returned.
 */
using System.Data;
internal sealed class DataSetBuilder
{
	private QueryRunner queryRunner;
	private string key = string.Empty;
	private DataSet dataSet = new DataSet(StringTable.Get(-1823365255));
	public DataSetBuilder(string key)
	{
		this.queryRunner = new QueryRunner(ConnectionSettings.ConnectionString);
		this.key = key;
	}
	public DataSet BuildDataSet()
	{
		// Relations are dropped before tables because the relation refers to both tables.
		this.dataSet.Relations.Clear();
		this.dataSet.Tables.Clear();
		DataTable table;
		string sql = StringTable.Get(-1823329184);
		this.queryRunner.SetCommandText(sql);
		this.queryRunner.AddParameter(StringTable.Get(-1823400973), this.key);
		table = null;
		// A positive return from Fill ends the build with null. Tables already added stay in the
		// field until the next call clears them.
		if (this.queryRunner.Fill(StringTable.Get(-1823328458), ref table) > 0)
		{
			return null;
		}
		TableNaming.Apply(table, StringTable.Get(-1823360828));
		this.dataSet.Tables.Add(table);
		table = null;
		sql = StringTable.Get(-1823328469);
		this.queryRunner.SetCommandText(sql);
		this.queryRunner.AddParameter(StringTable.Get(-1823400973), this.key);
		table = null;
		if (this.queryRunner.Fill(StringTable.Get(-1823328707), ref table) > 0)
		{
			return null;
		}
		this.dataSet.Tables.Add(table);
		table = null;
		DataColumn parentColumn = this.dataSet.Tables[StringTable.Get(-1823328458)].Columns[StringTable.Get(-1823372220)];
		DataColumn childColumn = this.dataSet.Tables[StringTable.Get(-1823328707)].Columns[StringTable.Get(-1823372220)];
		DataRelation relation = new DataRelation(StringTable.Get(-1823328749), parentColumn, childColumn);
		// With the default constraints, the header column must hold unique values and every detail
		// value must match one of them, or adding the relation throws.
		this.dataSet.Relations.Add(relation);
		table = null;
		TableBuilder builder = new TableBuilder();
		builder.AddItem(StringTable.Get(-1823365116), PageCache.GetPage(StringTable.Get(-1823364871)));
		builder.AddItem(StringTable.Get(-1823364888), PageCache.GetPage(StringTable.Get(-1823364902)));
		builder.AddItem(StringTable.Get(-1823364920), PageCache.GetPage(StringTable.Get(-1823364934)));
		builder.AddItem(StringTable.Get(-1823364952), PageCache.GetPage(StringTable.Get(-1823364966)));
		builder.AddItem(StringTable.Get(-1823364987), PageCache.GetPage(StringTable.Get(-1823364237)));
		builder.AddItem(StringTable.Get(-1823364227), PageCache.GetPage(StringTable.Get(-1823364248)));
		builder.AddItem(StringTable.Get(-1823364261), PageCache.GetPage(StringTable.Get(-1823364287)));
		table = builder.Build();
		this.dataSet.Tables.Add(table);
		return this.dataSet;
	}
}

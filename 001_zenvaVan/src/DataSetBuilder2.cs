/*
 * Builds a report DataSet of three tables: two query results filtered by the constructor's value
 * and linked parent to child on a shared column, plus a table assembled by TableBuilder from
 * cached pages. Build clears earlier tables and relations first, so one instance can be built
 * again. A failed fetch makes Build return null.
 */
using System.Data;

internal sealed class DataSetBuilder2
{
	private QueryRunner queryRunner;

	private string parameterValue = string.Empty;

	private DataSet dataSet = new DataSet(StringTable.goq(-1823365255));

	/// <summary>
	/// The value is bound as a parameter before each of the two fetches in Build.
	/// </summary>
	public DataSetBuilder2(string value)
	{
		queryRunner = new QueryRunner(ConnectionSettings.wgc);
		parameterValue = value;
	}

	public DataSet Build()
	{
		dataSet.Relations.Clear();
		dataSet.Tables.Clear();
		string cmdText = StringTable.goq(-1823333957);
		queryRunner.ofu(cmdText);
		queryRunner.ofu(StringTable.goq(-1823400973), parameterValue);
		DataTable table = null;
		// A positive return means the fetch failed; any tables added before it remain in dataSet.
		if (queryRunner.ofu(StringTable.goq(-1823328458), ref table) > 0)
		{
			return null;
		}
		TableNaming.tbj(table, StringTable.goq(-1823303112));
		dataSet.Tables.Add(table);
		table = null;
		cmdText = StringTable.goq(-1823333537);
		queryRunner.ofu(cmdText);
		queryRunner.ofu(StringTable.goq(-1823400973), parameterValue);
		table = null;
		if (queryRunner.ofu(StringTable.goq(-1823328707), ref table) > 0)
		{
			return null;
		}
		dataSet.Tables.Add(table);
		table = null;
		DataRelation parentChildRelation;
		DataColumn parentColumn = dataSet.Tables[StringTable.goq(-1823328458)].Columns[StringTable.goq(-1823372220)];
		DataColumn childColumn = dataSet.Tables[StringTable.goq(-1823328707)].Columns[StringTable.goq(-1823372220)];
		// This constructor also creates constraints, so adding the relation throws if parent
		// values repeat or a child value has no matching parent.
		parentChildRelation = new DataRelation(StringTable.goq(-1823328749), parentColumn, childColumn);
		dataSet.Relations.Add(parentChildRelation);
		table = null;
		// Each wcw call pairs a name with a page from PageCache, and zrq yields the third table.
		TableBuilder builder = new TableBuilder();
		builder.wcw(StringTable.goq(-1823365116), PageCache.GetPage(StringTable.goq(-1823364871)));
		builder.wcw(StringTable.goq(-1823364888), PageCache.GetPage(StringTable.goq(-1823364902)));
		builder.wcw(StringTable.goq(-1823364920), PageCache.GetPage(StringTable.goq(-1823364934)));
		builder.wcw(StringTable.goq(-1823364952), PageCache.GetPage(StringTable.goq(-1823364966)));
		builder.wcw(StringTable.goq(-1823364987), PageCache.GetPage(StringTable.goq(-1823364237)));
		builder.wcw(StringTable.goq(-1823364227), PageCache.GetPage(StringTable.goq(-1823364248)));
		builder.wcw(StringTable.goq(-1823364261), PageCache.GetPage(StringTable.goq(-1823364287)));
		table = builder.zrq();
		dataSet.Tables.Add(table);
		return dataSet;
	}
}

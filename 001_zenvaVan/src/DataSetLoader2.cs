/*
 * Fills one reused DataSet for a parent barcode with a query table, then a table built from seven
 * string pairs whose values come from PageCache. The runner and barcode are set at construction,
 * and each LoadDataSet call rebuilds the set from empty.
 */
using System.Data;

internal sealed class DataSetLoader2
{
	private QueryRunner queryRunner;

	private string parentBarcode = string.Empty;

	private DataSet dataSet = new DataSet(StringTable.goq(-1823365255));

	public DataSet LoadDataSet()
	{
		// Relations are cleared before tables because the same DataSet is kept across calls, so a
		// repeated call starts empty.
		dataSet.Relations.Clear();
		dataSet.Tables.Clear();
		queryRunner.ofu(StringTable.goq(-1823330330));
		queryRunner.ofu(StringTable.goq(-1823400973), parentBarcode);
		DataTable dataTable = null;
		// A result above zero returns null before any table is added, so callers must check for
		// null.
		if (queryRunner.ofu(StringTable.goq(-1823330608), ref dataTable) > 0)
		{
			return null;
		}
		dataSet.Tables.Add(dataTable);
		dataTable = null;
		dataTable = null;
		TableBuilder tableBuilder = new TableBuilder();
		tableBuilder.wcw(StringTable.goq(-1823365116), PageCache.GetPage(StringTable.goq(-1823364871)));
		tableBuilder.wcw(StringTable.goq(-1823364888), PageCache.GetPage(StringTable.goq(-1823364902)));
		tableBuilder.wcw(StringTable.goq(-1823364920), PageCache.GetPage(StringTable.goq(-1823364934)));
		tableBuilder.wcw(StringTable.goq(-1823364952), PageCache.GetPage(StringTable.goq(-1823364966)));
		tableBuilder.wcw(StringTable.goq(-1823364987), PageCache.GetPage(StringTable.goq(-1823364237)));
		tableBuilder.wcw(StringTable.goq(-1823364227), PageCache.GetPage(StringTable.goq(-1823364248)));
		tableBuilder.wcw(StringTable.goq(-1823364261), PageCache.GetPage(StringTable.goq(-1823364287)));
		dataTable = tableBuilder.zrq();
		dataSet.Tables.Add(dataTable);
		return dataSet;
	}

	public DataSetLoader2(string parentBarcode)
	{
		// Each loader gets its own runner over ConnectionSettings.wgc.
		queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.parentBarcode = parentBarcode;
	}
}

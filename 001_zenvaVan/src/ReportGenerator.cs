/*
 * Builds two in-memory label tables, a summary table with one price column and a detail table with
 * four prices and four quantities, and exposes whichever was selected last through one shared
 * DataSet. The fill methods load sample rows, the append methods add entered items as one row per
 * copy, and the show methods swap the table the DataSet holds, so callers append first and show
 * afterwards. The save and export methods instead write records to the database file in the
 * startup folder through DbSession, checking integer results and stopping on any nonzero one.
 * OpenReport separately launches the report file from that same folder.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Holds both label tables for the life of the instance; they are built once in the constructor and
/// only their rows are cleared and refilled afterwards.
/// </summary>
internal sealed partial class ReportGenerator
{
	/// <summary>
	/// Used by the sample fills and by ExportTable to produce the value for one column; its result
	/// is stored as given.
	/// </summary>
	private ComboBinder comboBinder;

	/// <summary>
	/// Holds at most one of the two tables at a time, because every method that adds a table clears
	/// the collection first.
	/// </summary>
	private DataSet dataSet;

	private DataTable summaryTable;

	private DataTable detailTable;
	
	/// <summary>
	/// Names the summary table when it is created, so it must be set before InitializeTables runs.
	/// </summary>
	private string summaryTableName = StringTable.goq(-1823382170);

	/// <summary>
	/// File name joined to the startup folder by every database method, so all of them read and
	/// write the same file.
	/// </summary>
	private string databaseFileName = StringTable.goq(-1823382191);

	/// <summary>
	/// comboBinder is created before InitializeTables, and the DataSet starts with no tables until
	/// a fill, save or show method adds one.
	/// </summary>
	public ReportGenerator()
	{
		this.comboBinder = new ComboBinder(ConnectionSettings.wgc);

		this.dataSet = new DataSet(StringTable.goq(-1823382202));

		this.InitializeTables();
	}

	/// <summary>
	/// Public and static, so callers can change it before OpenReport builds the path.
	/// </summary>
	public static string ReportFileName = StringTable.goq(-1823382220);

	/// <summary>
	/// Returns true only when the process start call completes without throwing; a missing file or
	/// an exception shows a message box and returns false.
	/// </summary>
	public static bool OpenReport()
	{
		bool result = false;
		// The path is the startup folder, a separator string and the file name joined directly, so
		// the separator string must supply any path delimiter.
		string path = Application.StartupPath + StringTable.goq(-1823382235) + ReportGenerator.ReportFileName;
		if (!File.Exists(path))
		{
			MessageBox.Show(StringTable.goq(-1823382252) + path + StringTable.goq(-1823382261), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return result;
		}

		try
		{
			// With only a file name set, the start goes through the shell and opens the file with
			// its associated program rather than running it as an executable.
			Process process = new Process();
			process.StartInfo.FileName = path;
			process.Start();
			result = true;
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.goq(-1823382045) + ex.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			result = false;
		}

		return result;
	}

	/// <summary>
	/// The summary table gets 13 columns, of which only the price column is typed double and the
	/// rest default to string; the detail table gets 25 columns, with eight doubles. The tables
	/// reuse the same column names for shared fields, so the fill, append and save methods index
	/// both tables with the same keys.
	/// </summary>
	private void InitializeTables()
	{
		this.summaryTable = null;
		this.summaryTable = new DataTable(this.summaryTableName);
		this.summaryTable.Columns.Add(StringTable.goq(-1823382092));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382102));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382123));
		this.summaryTable.Columns.Add(StringTable.goq(-1823387322));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382138));
		this.summaryTable.Columns.Add(StringTable.goq(-1823372034));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382413));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382401));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382427));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382443));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382455));
		this.summaryTable.Columns.Add(StringTable.goq(-1823382493), typeof(double));
		this.summaryTable.Columns.Add(StringTable.goq(-1823373862));
		this.detailTable = null;
		this.detailTable = new DataTable(StringTable.goq(-1823382481));
		this.detailTable.Columns.Add(StringTable.goq(-1823382102));
		this.detailTable.Columns.Add(StringTable.goq(-1823382092));
		this.detailTable.Columns.Add(StringTable.goq(-1823387322));
		this.detailTable.Columns.Add(StringTable.goq(-1823382138));
		this.detailTable.Columns.Add(StringTable.goq(-1823372034));
		this.detailTable.Columns.Add(StringTable.goq(-1823382413));
		this.detailTable.Columns.Add(StringTable.goq(-1823382401));
		this.detailTable.Columns.Add(StringTable.goq(-1823382499));
		this.detailTable.Columns.Add(StringTable.goq(-1823382513));
		this.detailTable.Columns.Add(StringTable.goq(-1823382279));
		this.detailTable.Columns.Add(StringTable.goq(-1823382293));
		this.detailTable.Columns.Add(StringTable.goq(-1823382315));
		this.detailTable.Columns.Add(StringTable.goq(-1823382321));
		this.detailTable.Columns.Add(StringTable.goq(-1823382367));
		this.detailTable.Columns.Add(StringTable.goq(-1823382373));
		this.detailTable.Columns.Add(StringTable.goq(-1823382455));
		this.detailTable.Columns.Add(StringTable.goq(-1823382387), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381634), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381653), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381676), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381695), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381709), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381699), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823381713), typeof(double));
		this.detailTable.Columns.Add(StringTable.goq(-1823373862));
	}

	/// <summary>
	/// Replaces the summary rows with count identical sample rows, each priced 500, then makes the
	/// summary table the one the DataSet holds. A count of zero or less leaves the table empty, but
	/// it is still attached.
	/// </summary>
	public void FillSummaryTable(int count)
	{
		this.summaryTable.Rows.Clear();
		for (int i = 1; i <= count; i++)
		{
			DataRow dataRow = this.summaryTable.NewRow();
			dataRow[StringTable.goq(-1823382092)] = StringTable.goq(-1823381735);
			dataRow[StringTable.goq(-1823382102)] = StringTable.goq(-1823357531);
			dataRow[StringTable.goq(-1823382123)] = StringTable.goq(-1823381735);
			dataRow[StringTable.goq(-1823387322)] = StringTable.goq(-1823381746);
			dataRow[StringTable.goq(-1823382138)] = StringTable.goq(-1823381536);
			dataRow[StringTable.goq(-1823372034)] = StringTable.goq(-1823381522);
			dataRow[StringTable.goq(-1823382413)] = StringTable.goq(-1823381548);
			dataRow[StringTable.goq(-1823382401)] = StringTable.goq(-1823381568);
			dataRow[StringTable.goq(-1823382427)] = StringTable.goq(-1823381554);
			dataRow[StringTable.goq(-1823382443)] = StringTable.goq(-1823381554);
			// The value comes from comboBinder at fill time, so each sample row repeats whatever
			// that call returns.
			dataRow[StringTable.goq(-1823382455)] = this.comboBinder.mlp(StringTable.goq(-1823381580));
			dataRow[StringTable.goq(-1823382493)] = 500;
			dataRow[StringTable.goq(-1823373862)] = StringTable.goq(-1823381599);
			this.summaryTable.Rows.Add(dataRow);
		}

		// Clearing first matters: a DataTable can belong to only one DataSet, and adding it again
		// while it is still present throws.
		this.dataSet.Tables.Clear();
		this.dataSet.Tables.Add(this.summaryTable);
	}

	/// <summary>
	/// Fills the detail table with count sample rows whose numbers rise by one per row. For count 2
	/// the codes are 1001 and 1002, the other number column holds 25560001 and 25560002, and the
	/// name is a fixed prefix followed by the code.
	/// </summary>
	public void FillDetailTable(int count)
	{
		this.detailTable.Rows.Clear();
		int i = 25560000;
		int code = 1000;
		int num = 1;
		while (num <= count)
		{
			// Both counters are increased before use, so the first row gets 25560001 and 1001
			// rather than the starting values.
			i++;
			code++;
			DataRow dataRow = this.detailTable.NewRow();
			dataRow[StringTable.goq(-1823382102)] = code.ToString();
			dataRow[StringTable.goq(-1823382092)] = i.ToString();
			dataRow[StringTable.goq(-1823387322)] = StringTable.goq(-1823381602) + code.ToString();
			dataRow[StringTable.goq(-1823382138)] = StringTable.goq(-1823381536);
			dataRow[StringTable.goq(-1823372034)] = StringTable.goq(-1823381522);
			dataRow[StringTable.goq(-1823382413)] = StringTable.goq(-1823381522);
			dataRow[StringTable.goq(-1823382401)] = StringTable.goq(-1823381568);
			dataRow[StringTable.goq(-1823382455)] = this.comboBinder.mlp(StringTable.goq(-1823356962));
			// The four prices fall by 50 each, from 6000 to 5850, and the four quantities are 10,
			// 20, 40 and 100 in every sample row.
			dataRow[StringTable.goq(-1823382387)] = 6000;
			dataRow[StringTable.goq(-1823381634)] = 5950;
			dataRow[StringTable.goq(-1823381653)] = 5900;
			dataRow[StringTable.goq(-1823381676)] = 5850;
			dataRow[StringTable.goq(-1823381695)] = 10;
			dataRow[StringTable.goq(-1823381709)] = 20;
			dataRow[StringTable.goq(-1823381699)] = 40;
			dataRow[StringTable.goq(-1823381713)] = 100;
			dataRow[StringTable.goq(-1823373862)] = StringTable.goq(-1823381599);
			this.detailTable.Rows.Add(dataRow);
			num++;
		}

		this.dataSet.Tables.Clear();
		this.dataSet.Tables.Add(this.detailTable);
	}

	/// <summary>
	/// With saveToDatabase set, writes one database record holding copies as a value; otherwise it
	/// rebuilds the summary table with copies identical rows and attaches it to the DataSet.
	/// barcode must not be null, since Trim is called on it in both branches.
	/// </summary>
	public void SaveRecords(string barcode, string itemCode, string alternateCode, string itemName, string field5, string field6, string field7, string field8, string field9, string field10, string field11, double price, int copies, bool saveToDatabase)
	{
		// The clear runs before the branch, so a database save also leaves the summary table empty
		// while the DataSet keeps whatever it held.
		this.summaryTable.Rows.Clear();
		if (saveToDatabase)
		{
			string path = Application.StartupPath + StringTable.goq(-1823382235) + this.databaseFileName;
			DbSession session = new DbSession();
			// A nonzero result returns without any message; the next check below does show one
			// before returning.
			if (session.abw(path) != 0)
			{
				return;
			}

			session.yqw(StringTable.goq(-1823381903));
			if (session.yqy() != 0)
			{
				MessageBox.Show(StringTable.goq(-1823381930));
				return;
			}

			// Every column value that follows belongs to this insert and is committed by the
			// argument-less call further down, whose nonzero result brings up the error message.
			session.abw(DbSession.WriteMode.Insert, StringTable.goq(-1823381939));
			session.abx(StringTable.goq(-1823381983), itemCode);
			session.abx(StringTable.goq(-1823382000), barcode.Trim());
			session.abx(StringTable.goq(-1823381987), itemName);
			session.abx(StringTable.goq(-1823382004), field5);
			session.abx(StringTable.goq(-1823358977), field6);
			session.abx(StringTable.goq(-1823381767), field7);
			session.abx(StringTable.goq(-1823381787), field8);
			session.abx(StringTable.goq(-1823381805), field9);
			// This column is written as an empty string here, while field10 goes to the last text
			// column.
			session.abx(StringTable.goq(-1823381821), string.Empty);
			session.abx(StringTable.goq(-1823381833), field11);
			session.abx(StringTable.goq(-1823381847), price);
			session.abx(StringTable.goq(-1823372111), field10);
			session.abx(StringTable.goq(-1823381867), copies);
			if (session.abx() != 0)
			{
				MessageBox.Show(StringTable.goq(-1823381884));
			}

			return;
		}

		// Copies of 3 give three identical rows; zero or less adds none, yet the empty table is
		// still attached below.
		int i = 1;
		while (i <= copies)
		{
			DataRow dataRow = this.summaryTable.NewRow();
			dataRow[StringTable.goq(-1823382092)] = barcode.Trim();
			dataRow[StringTable.goq(-1823382102)] = itemCode;
			dataRow[StringTable.goq(-1823382123)] = alternateCode;
			dataRow[StringTable.goq(-1823387322)] = itemName;
			dataRow[StringTable.goq(-1823382138)] = field5;
			dataRow[StringTable.goq(-1823372034)] = field6;
			dataRow[StringTable.goq(-1823382413)] = field7;
			dataRow[StringTable.goq(-1823382401)] = field8;
			dataRow[StringTable.goq(-1823382427)] = field9;
			dataRow[StringTable.goq(-1823382443)] = string.Empty;
			dataRow[StringTable.goq(-1823382455)] = field11;
			dataRow[StringTable.goq(-1823382493)] = price;
			dataRow[StringTable.goq(-1823373862)] = field10;
			this.summaryTable.Rows.Add(dataRow);
			i++;
		}

		this.dataSet.Tables.Clear();
		this.dataSet.Tables.Add(this.summaryTable);
	}

	/// <summary>
	/// Returns the check result unchanged; elsewhere in this class zero is treated as success and
	/// anything else stops the save. A nonzero result also shows a message box before returning.
	/// </summary>
	public int CheckDatabase()
	{
		string path = Application.StartupPath + StringTable.goq(-1823382235) + this.databaseFileName;
		DbSession session = new DbSession();
		session.abw(path);
		session.yqw(StringTable.goq(-1823381903));
		int num = session.yqy();
		int result;
		if (num != 0)
		{
			MessageBox.Show(StringTable.goq(-1823381930));
			result = num;
			return result;
		}

		result = num;
		return result;
	}

	/// <summary>
	/// Writes every row of the given table as its own insert, copying each column under its own
	/// column name, so the table's column names must match the database field names.
	/// </summary>
	public void ExportTable(DataTable table)
	{
		string path = Application.StartupPath + StringTable.goq(-1823382235) + this.databaseFileName;
		DbSession session = new DbSession();
		if (session.abw(path) != 0)
		{
			return;
		}

		session.yqw(StringTable.goq(-1823381903));
		// num keeps this check's zero result when the table has no rows, so an empty table writes
		// nothing and shows no message.
		int num = session.yqy();
		if (num != 0)
		{
			MessageBox.Show(StringTable.goq(-1823381930));
			return;
		}

		foreach (DataRow dataRow in table.Rows)
		{
			session.abw(DbSession.WriteMode.Insert, StringTable.goq(-1823381939));
			foreach (DataColumn dataColumn in table.Columns)
			{
				// This one column is not copied as is: its text is passed through comboBinder and
				// written under a different field name.
				if (dataColumn.ColumnName.Equals(StringTable.goq(-1823381147)))
				{
					session.abx(StringTable.goq(-1823381833), this.comboBinder.mlp(Convert.ToString(dataRow[dataColumn.ColumnName])));
				}
				else
				{
					session.abx(dataColumn.ColumnName, dataRow[dataColumn.ColumnName]);
				}
			}

			// The copies field is always set to 1 per exported row, whatever the source table
			// holds.
			session.abx(StringTable.goq(-1823381867), 1);
			// num keeps the first nonzero write result, so the check after the loop sees a
			// failure on any row.
			int written = session.abx();
			if (num == 0)
			{
				num = written;
			}
		}

		if (num != 0)
		{
			MessageBox.Show(StringTable.goq(-1823381884));
		}
	}

	/// <summary>
	/// Writes one summary-style record straight to the database without touching the tables; unlike
	/// SaveRecords it does not run the check step between opening the file and inserting.
	/// </summary>
	public void SaveNewRecord(string barcode, string itemCode, string alternateCode, string itemName, string field5, string field6, string field7, string field8, string field9, string field10, string field11, string field12, double price, int copies)
	{
		string path = Application.StartupPath + StringTable.goq(-1823382235) + this.databaseFileName;
		DbSession session = new DbSession();
		if (session.abw(path) != 0)
		{
			return;
		}

		session.abw(DbSession.WriteMode.Insert, StringTable.goq(-1823381939));
		session.abx(StringTable.goq(-1823381983), itemCode);
		session.abx(StringTable.goq(-1823382000), barcode.Trim());
		// The same field name is assigned twice, both times with itemCode.
		session.abx(StringTable.goq(-1823381983), itemCode);
		session.abx(StringTable.goq(-1823381987), itemName);
		session.abx(StringTable.goq(-1823382004), field5);
		session.abx(StringTable.goq(-1823358977), field6);
		session.abx(StringTable.goq(-1823381767), field7);
		session.abx(StringTable.goq(-1823381787), field8);
		session.abx(StringTable.goq(-1823381805), field9);
		session.abx(StringTable.goq(-1823381821), field10);
		session.abx(StringTable.goq(-1823381833), field12);
		session.abx(StringTable.goq(-1823381847), price);
		session.abx(StringTable.goq(-1823372111), field11);
		session.abx(StringTable.goq(-1823381867), copies);
		if (session.abx() != 0)
		{
			MessageBox.Show(StringTable.goq(-1823381884));
		}
	}

	/// <summary>
	/// Writes one detail-style record with four prices and four quantities straight to the database
	/// without touching the tables. field8 is written to the last text field rather than in order
	/// with its neighbours.
	/// </summary>
	public void SaveDetailRecord(string barcode, string itemCode, string itemName, string field4, string field5, string field6, string field7, string field8, string field9, string field10, string field11, string field12, string field13, double price1, double price2, double price3, double price4, string field14, string field15, string field16, string field17, int copies, double quantity1, double quantity2, double quantity3, double quantity4)
	{
		string path = Application.StartupPath + StringTable.goq(-1823382235) + this.databaseFileName;
		DbSession session = new DbSession();
		if (session.abw(path) != 0)
		{
			return;
		}

		session.abw(DbSession.WriteMode.Insert, StringTable.goq(-1823381939));
		session.abx(StringTable.goq(-1823381983), itemCode);
		session.abx(StringTable.goq(-1823382000), barcode.Trim());
		session.abx(StringTable.goq(-1823381983), itemCode);
		session.abx(StringTable.goq(-1823381987), itemName);
		session.abx(StringTable.goq(-1823382004), field4);
		session.abx(StringTable.goq(-1823358977), field5);
		session.abx(StringTable.goq(-1823381767), field6);
		session.abx(StringTable.goq(-1823381787), field7);
		session.abx(StringTable.goq(-1823381158), field9);
		session.abx(StringTable.goq(-1823381180), field10);
		session.abx(StringTable.goq(-1823381194), field11);
		session.abx(StringTable.goq(-1823381216), field12);
		session.abx(StringTable.goq(-1823381230), field14);
		session.abx(StringTable.goq(-1823381244), field15);
		session.abx(StringTable.goq(-1823380994), field16);
		session.abx(StringTable.goq(-1823381040), field17);
		session.abx(StringTable.goq(-1823381833), field13);
		session.abx(StringTable.goq(-1823381046), price1);
		session.abx(StringTable.goq(-1823381065), price2);
		session.abx(StringTable.goq(-1823381088), price3);
		session.abx(StringTable.goq(-1823381075), price4);
		session.abx(StringTable.goq(-1823381090), quantity1);
		session.abx(StringTable.goq(-1823381112), quantity2);
		session.abx(StringTable.goq(-1823381382), quantity3);
		session.abx(StringTable.goq(-1823381404), quantity4);
		session.abx(StringTable.goq(-1823372111), field8);
		session.abx(StringTable.goq(-1823381867), copies);
		if (session.abx() != 0)
		{
			MessageBox.Show(StringTable.goq(-1823381884));
		}
	}

	/// <summary>
	/// Removes rows only; the columns stay and the table stays attached to the DataSet if it is the
	/// current one.
	/// </summary>
	public void ClearSummaryTable()
	{
		this.summaryTable.Rows.Clear();
	}

	public void ClearDetailTable()
	{
		this.detailTable.Rows.Clear();
	}

	/// <summary>
	/// Adds copies identical rows to the summary table without clearing it, so items build up
	/// across calls until ClearSummaryTable runs. The DataSet is not touched; ShowSummaryTable
	/// attaches the table.
	/// </summary>
	public void AppendSummaryRows(string barcode, string itemCode, string alternateCode, string itemName, string field5, string field6, string field7, string field8, string field9, string field10, string field11, string field12, double price, int copies)
	{
		int i = 1;
		while (i <= copies)
		{
			DataRow dataRow = this.summaryTable.NewRow();
			dataRow[StringTable.goq(-1823382092)] = barcode.Trim();
			dataRow[StringTable.goq(-1823382102)] = itemCode;
			dataRow[StringTable.goq(-1823382123)] = alternateCode;
			dataRow[StringTable.goq(-1823387322)] = itemName;
			dataRow[StringTable.goq(-1823382138)] = field5;
			dataRow[StringTable.goq(-1823372034)] = field6;
			dataRow[StringTable.goq(-1823382413)] = field7;
			dataRow[StringTable.goq(-1823382401)] = field8;
			dataRow[StringTable.goq(-1823382427)] = field9;
			dataRow[StringTable.goq(-1823382443)] = field10;
			dataRow[StringTable.goq(-1823382493)] = price;
			dataRow[StringTable.goq(-1823382455)] = field12;
			dataRow[StringTable.goq(-1823373862)] = field11;
			this.summaryTable.Rows.Add(dataRow);
			i++;
		}
	}

	/// <summary>
	/// Adds copies identical rows to the detail table without clearing it, building up rows across
	/// calls until ClearDetailTable runs. Like AppendSummaryRows, it leaves the DataSet alone, and
	/// barcode must not be null because it is trimmed.
	/// </summary>
	public void AppendDetailRows(string barcode, string itemCode, string itemName, string field4, string field5, string field6, string field7, string field8, string field9, string field10, string field11, string field12, string field13, double price1, double price2, double price3, double price4, string field14, string field15, string field16, string field17, int copies, double quantity1, double quantity2, double quantity3, double quantity4)
	{
		int i = 1;
		while (i <= copies)
		{
			DataRow dataRow = this.detailTable.NewRow();
			dataRow[StringTable.goq(-1823382092)] = barcode.Trim();
			dataRow[StringTable.goq(-1823382102)] = itemCode;
			dataRow[StringTable.goq(-1823387322)] = itemName;
			dataRow[StringTable.goq(-1823382138)] = field4;
			dataRow[StringTable.goq(-1823372034)] = field5;
			dataRow[StringTable.goq(-1823382413)] = field6;
			dataRow[StringTable.goq(-1823382401)] = field7;
			dataRow[StringTable.goq(-1823382499)] = field9;
			dataRow[StringTable.goq(-1823382513)] = field10;
			dataRow[StringTable.goq(-1823382279)] = field11;
			dataRow[StringTable.goq(-1823382293)] = field12;
			dataRow[StringTable.goq(-1823382315)] = field14;
			dataRow[StringTable.goq(-1823382321)] = field15;
			dataRow[StringTable.goq(-1823382367)] = field16;
			dataRow[StringTable.goq(-1823382373)] = field17;
			dataRow[StringTable.goq(-1823382455)] = field13;
			dataRow[StringTable.goq(-1823382387)] = price1;
			dataRow[StringTable.goq(-1823381634)] = price2;
			dataRow[StringTable.goq(-1823381653)] = price3;
			dataRow[StringTable.goq(-1823381676)] = price4;
			dataRow[StringTable.goq(-1823381695)] = quantity1;
			dataRow[StringTable.goq(-1823381709)] = quantity2;
			dataRow[StringTable.goq(-1823381699)] = quantity3;
			dataRow[StringTable.goq(-1823381713)] = quantity4;
			dataRow[StringTable.goq(-1823373862)] = field8;
			this.detailTable.Rows.Add(dataRow);
			i++;
		}
	}

	/// <summary>
	/// Makes the summary table the DataSet's only table; calling it repeatedly is harmless because
	/// the clear comes first.
	/// </summary>
	public void ShowSummaryTable()
	{
		this.dataSet.Tables.Clear();
		this.dataSet.Tables.Add(this.summaryTable);
	}

	public void ShowDetailTable()
	{
		this.dataSet.Tables.Clear();
		this.dataSet.Tables.Add(this.detailTable);
	}

	/// <summary>
	/// Returns the shared instance itself, so later show and fill calls change what a caller
	/// already holding it sees.
	/// </summary>
	public DataSet GetDataSet()
	{
		return this.dataSet;
	}
}

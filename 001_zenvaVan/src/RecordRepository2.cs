/*
 * Reads and writes product style and sales data through QueryRunner, and queues the same style
 * writes onto a caller's CommandBuilder. Most writes come in pairs: one runs its statement at once
 * and returns ofv's result, the other appends it to the builder with ERROR_MSG mode and returns 0,
 * leaving execution to the caller. Lookup methods rebuild queryRunner on every call and return
 * sentinel values when the fill call reports a positive result. Some lookups also show a result
 * dialog or a budget warning.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class RecordRepository2
{
	/// <summary>
	/// Set by the constructor and replaced by every read method. The immediate write methods
	/// therefore use whichever runner the last read left behind.
	/// </summary>
	private QueryRunner queryRunner;

	private ValueConverter valueConverter = new ValueConverter();

	public RecordRepository2()
	{
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
	}

	public int InsertRecord(string code, string name, double margin, double amt)
	{
		string text = string.Empty;
		// The count guard skips a code already present in STYLE. The Alternate pair uses > 0
		// instead, so it only touches codes that already exist.
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) = 0) BEGIN ";
		text += "INSERT INTO STYLE ";
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@css_MARGIN", margin);
		this.queryRunner.ofu("@css_TotalQty", amt);
		this.queryRunner.ofu("@css_Style", code);
		this.queryRunner.ofu("@prnam", name);
		return this.queryRunner.ofv();
	}

	public int WriteRecordToReport(string code, string name, double margin, double amt, ref CommandBuilder builder)
	{
		string text = string.Empty;
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) = 0) BEGIN ";
		text += "INSERT INTO STYLE ";
		// Every builder method follows the same order: mode and ERROR_MSG name first, then the
		// statement text, then the parameters, and a parameterless vun() last.
		builder.vum(CommandBuilder.BuilderMode.TS_EX_VALUE_REFF, "ERROR_MSG");
		builder.vum(text);
		builder.vun("@css_MARGIN", margin);
		builder.vun("@css_TotalQty", amt);
		builder.vun("@css_Style", code);
		builder.vun("@prnam", name);
		builder.vun();
		return 0;
	}

	public int WriteAlternateRecordToReport(string code, string name, double margin, double amt, ref CommandBuilder builder)
	{
		string text = string.Empty;
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) > 0) BEGIN ";
		text += "Update  STYLE ";
		builder.vum(CommandBuilder.BuilderMode.TS_EX_VALUE_REFF, "ERROR_MSG");
		builder.vum(text);
		builder.vun("@css_MARGIN", margin);
		builder.vun("@css_TotalQty", amt);
		builder.vun("@css_Style", code);
		builder.vun("@prnam", name);
		builder.vun();
		return 0;
	}

	public int InsertAlternateRecord(string code, string name, double margin, double amt)
	{
		string text = string.Empty;
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) > 0) BEGIN ";
		text += "Update  STYLE ";
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@css_MARGIN", margin);
		this.queryRunner.ofu("@css_TotalQty", amt);
		this.queryRunner.ofu("@css_Style", code);
		this.queryRunner.ofu("@prnam", name);
		return this.queryRunner.ofv();
	}

	public int InsertSimpleRecord(string code, double marTotalQty_QtyTotalswGp, double margin)
	{
		string text = string.Empty;
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) = 0) BEGIN ";
		text += "INSERT INTO STYLE ";
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@css_MARGIN", margin);
		this.queryRunner.ofu("@css_TotalQty", marTotalQty_QtyTotalswGp);
		this.queryRunner.ofu("@css_Style", code);
		return this.queryRunner.ofv();
	}

	public int WriteSimpleRecordToReport(string code, double marTotalQty_QtyTotalswGp, double margin, ref CommandBuilder builder)
	{
		string text = string.Empty;
		int result = 0;
		text = "IF ((SELECT count(*) FROM STYLE WHERE prmanu = @css_Style) = 0) BEGIN ";
		text += "INSERT INTO STYLE ";
		builder.vum(CommandBuilder.BuilderMode.TS_EX_VALUE_REFF, "ERROR_MSG");
		builder.vum(text);
		builder.vun("@css_MARGIN", margin);
		builder.vun("@css_TotalQty", marTotalQty_QtyTotalswGp);
		builder.vun("@css_Style", code);
		builder.vun();
		return result;
	}

	/// <summary>
	/// Returns -1 when the fill call returns a positive value or the table is empty, 1 when no
	/// table comes back, and 2 when the code has matching sales rows. For example, a code with
	/// three matching SLTRAN rows and showDetails true opens a modal ResultViewer titled with the
	/// code, then returns 2 after it closes.
	/// </summary>
	public int CheckDuplicateRows(string code, bool showDetails)
	{
		DataTable dataTable = null;
		string text = string.Empty;
		int result = -1;
		string text2 = "RETURN_SALE";
		string text3 = "RETURN_SALE_NOTE";
		text += "SELECT SLTRN,";
		// Rows with an empty SLDATE show RETURN_SALE in SLRECD. Other rows take rrdsc1 from the
		// STOCKRETURNREF row whose rrnum, turned into a string, equals SLRECD.
		text = text + "           (CASE WHEN SLDATE = '' THEN '" + text2 + "' ELSE (SELECT rrdsc1 FROM STOCKRETURNREF WHERE '' + rrnum = SLRECD) END) AS 'SLRECD', ";
		text += "            SLDATE, ";
		text += "            SLTA, ";
		text += "            SLTOTAL, SLDIS, SLSPC, SLVAL,";
		// Rows with a negative SLNETT show RETURN_SALE_NOTE in place of SLPMD.
		text = text + "           (CASE WHEN  SLNETT < 0 THEN '" + text3 + "' ELSE ( SLPMD) END) AS 'SLPMD' ";
		// Only sales dated on or after the product's prstkdt are counted, so earlier history never
		// makes a code look used.
		text += "                     FROM SLTRAN, PRODUCT, PROCESSCLIENT WHERE slrrp = rrp AND prrrp = rrp AND prnumc = @prnam AND SLDATE >= prstkdt";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@prnam", code);
		dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			result = 1;
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			if (showDetails)
			{
				ResultViewer viewer = new ResultViewer();
				viewer.vvv(dataTable);
				viewer.vvv(string.Format("貨品號碼 : {0}", code));
				viewer.ShowDialog();
			}
			result = 2;
		}
		return result;
	}

	/// <summary>
	/// Runs the same query and returns the same codes and dialog as CheckDuplicateRows.
	/// </summary>
	public int CheckDuplicateRowsAlternate(string code, bool showDetails)
	{
		DataTable dataTable = null;
		string text = string.Empty;
		int result = -1;
		string text2 = "RETURN_SALE";
		string text3 = "RETURN_SALE_NOTE";
		text += "SELECT SLTRN,";
		text = text + "           (CASE WHEN SLDATE = '' THEN '" + text2 + "' ELSE ( SELECT rrdsc1 FROM STOCKRETURNREF WHERE '' + rrnum = SLRECD) END) AS 'SLRECD', ";
		text += "            SLDATE, ";
		text += "            SLTA, ";
		text += "            SLTOTAL, SLDIS, SLSPC, SLVAL,";
		text = text + "           (CASE WHEN  SLNETT < 0 THEN '" + text3 + "' ELSE ( SLPMD) END) AS 'SLPMD' ";
		text += "                     FROM SLTRAN, PRODUCT, PROCESSCLIENT WHERE slrrp = rrp AND prrrp = rrp AND prnumc = @prnam AND SLDATE >= prstkdt";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@prnam", code);
		dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			result = 1;
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			if (showDetails)
			{
				ResultViewer viewer = new ResultViewer();
				viewer.vvv(dataTable);
				viewer.vvv(string.Format("貨品號碼 : {0}", code));
				viewer.ShowDialog();
			}
			result = 2;
		}
		return result;
	}

	/// <summary>
	/// Returns prwht of the first product row with an empty prsupp. It returns 0.0 on a positive
	/// fill result, no table or no rows, so a missing product reads the same as a real zero.
	/// </summary>
	public double GetTotalAmount(string code)
	{
		DataTable dataTable = null;
		string text = string.Empty;
		double result = 0.0;
		text += "SELECT prrrp, prdsc1, prwate, prwht, protal, prhsup, prstkdt ";
		text += "FROM processclient, product WHERE rrp = prrrp AND prsupp = '' AND prnumc = @prnam";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@prnam", code);
		dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			result = 0.0;
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			result = ValueConverter.yql(dataTable.Rows[0]["prwht"]);
		}
		return result;
	}

	/// <summary>
	/// Same as GetTotalAmount, but only for products whose prsupp is not empty.
	/// </summary>
	public double GetTotalAmountAlternate(string code)
	{
		DataTable dataTable = null;
		string text = string.Empty;
		double result = 0.0;
		text += "SELECT prrrp, prdsc1, prwate, prwht, protal, prhsup, prstkdt ";
		text += "FROM processclient, product WHERE rrp = prrrp AND prsupp <> '' AND prnumc = @prnam";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@prnam", code);
		dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		if (dataTable == null)
		{
			result = 0.0;
			return result;
		}
		if (dataTable.Rows.Count > 0)
		{
			result = ValueConverter.yql(dataTable.Rows[0]["prwht"]);
		}
		return result;
	}

	/// <summary>
	/// Returns 1 after showing a warning when a branch quota is exceeded, otherwise -1. bgquota is
	/// compared with the summed SSTOTAL plus amount: quota 1000, total 900 and amount 150 give 1050
	/// &gt; 1000, so the warning shows. The bgcomp value is compared with the total alone using
	/// &gt;=.
	/// </summary>
	public int ValidateLimits(string code, double amount)
	{
		int result = -1;
		string text = string.Empty;
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		// The yyMMdd form of today's date is placed into the table name of the second query.
		string str = DateTime.Today.ToString("yyMMdd");
		num = 0.0;
		num2 = 0.0;
		num3 = 0.0;
		num4 = 0.0;
		text = "SELECT bgcrn, bgquota, bgcomp ";
		text += "FROM branch WHERE bgcrn = @code";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@code", code);
		DataTable dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		// With several branch rows the last one wins. With none, both quotas stay 0 and the method
		// returns -1 without running the sales query.
		foreach (DataRow dataRow in dataTable.Rows)
		{
			num = ValueConverter.yql(dataRow["bgquota"]);
			num2 = ValueConverter.yql(dataRow["bgcomp"]);
		}
		if (num == 0.0 && num2 == 0.0)
		{
			return result;
		}
		text = "SELECT SUM(SSTOTAL) AS Total FROM SALE" + str + " AS SALE";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@code", code);
		dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		foreach (DataRow dataRow2 in dataTable.Rows)
		{
			num3 = ValueConverter.yql(dataRow2["Total"]);
			num4 = ValueConverter.yql(dataRow2["Total"]);
		}
		// A quota of 0 or less turns its own check off, which is why each comparison first tests
		// the quota is positive.
		if (num > 0.0 && num3 + amount > num)
		{
			MessageBox.Show("本月的銷售金額超出該部門的預算值", StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
			return result;
		}
		if (num2 > 0.0 && num4 >= num2)
		{
			MessageBox.Show("本月的銷售金額超出該部門的預算值", StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
			return result;
		}
		return result;
	}

	/// <summary>
	/// Sums SSTOTAL for type-3 sale lines dated today. It reads the SALE table whose name ends in
	/// AppSettings.crw, joined to SALETRANSACTION on invoice number. It returns 0.0 on a positive
	/// fill result or when no rows come back.
	/// </summary>
	public double GetTodayTotal()
	{
		double result;
		string text = string.Empty;
		result = 0.0;
		DateTime now = DateTime.Today;
		DateTime dateTime;
		DateTime dateTime2;
		PageCache.GetMonthRange(now, out dateTime, out dateTime2);
		text = "SELECT SUM(SSTOTAL) AS Total FROM SALE" + AppSettings.crw.ToString() + " AS SALE, SALETRANSACTION WHERE SALE.sssinv = SALETRANSACTION.SSINV AND SSLDAT = @cjl_Today AND SSLTYP = '3'";
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu("@cjl_Today", now);
		DataTable dataTable = null;
		if (this.queryRunner.ofu("filldata", ref dataTable) > 0)
		{
			return result;
		}
		foreach (object obj in dataTable.Rows)
		{
			result = ValueConverter.yql(((DataRow)obj)["Total"]);
		}
		return result;
	}

	public void WriteHeaderToReport(string value, ref CommandBuilder builder)
	{
		string text = string.Empty;
		text = "sp_rep_Check_Stock_Available_in_RCS";
		builder.vum(CommandBuilder.BuilderMode.TS_EX_VALUE_REFF, "ERROR_MSG");
		builder.vum(text);
		builder.vun("@cs_prnam", value);
		builder.vun();
	}

	public void WriteAlternateHeaderToReport(string value, ref CommandBuilder builder)
	{
		string text = string.Empty;
		text = "sp_rep_Check_Stock_Available_SLTRAN_in_RCS";
		builder.vum(CommandBuilder.BuilderMode.TS_EX_VALUE_REFF, "ERROR_MSG");
		builder.vum(text);
		builder.vun("@cs_prnam", value);
		builder.vun();
	}
}

/*
 * Loads store settings, kept as key/value rows in PostgreSQL, into the static pages dictionary and
 * into AppSettings fields, along with two logo images. StartLoad runs LoadFromDatabase on a worker
 * thread and waits for it. That method applies each row through ApplySetting, then calls
 * LoadSettingsFor with AppSettings.crt before closing the connection. LoadPages repeats the
 * key/value pass on a session's connection, and GetPage reads values back for the fiscal month
 * helpers.
 */
using System;
using Npgsql;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

internal sealed class PageCache {
	private NpgsqlConnection connection;

	private Thread loadThread;

	private Exception loadError;

	/// <summary>
	/// Set by the string constructor, so GetInstance returns the latest such object, or null if
	/// none was built.
	/// </summary>
	private static PageCache instance = null;

	/// <summary>
	/// Shared by all instances and cleared at each load; Dictionary.Add throws ArgumentException if
	/// a query returns the same key twice.
	/// </summary>
	public static Dictionary<string, string> pages = new Dictionary<string, string>();

	public static Image HeaderImage = null;

	public static Image FooterImage = null;

	private string connectionString = string.Empty;

	public PageCache(string connectionString) {
		this.connectionString = connectionString;
		this.connection = new NpgsqlConnection(connectionString);
		PageCache.instance = this;
	}

	/// <summary>
	/// Leaves the connection unset, so only objects built with the string constructor can load from
	/// the database.
	/// </summary>
	public PageCache() {
	}

	public static PageCache GetInstance() {
		return PageCache.instance;
	}

	/// <summary>
	/// Join blocks the caller until LoadFromDatabase returns, so the load is finished when this
	/// method returns.
	/// </summary>
	public void StartLoad() {
		this.loadError = null;
		this.loadThread = new Thread(this.RunLoad);
		this.loadThread.Start();
		this.loadThread.Join();
		if (this.loadError != null) {
			throw this.loadError;
		}
	}

	private void RunLoad() {
		try {
			this.LoadFromDatabase();
		} catch (Exception ex) when (!(ex is ThreadAbortException)) {
			this.loadError = ex;
		} finally {
			if (this.connection != null) {
				this.connection.Close();
			}
		}
	}

	public void StopLoad() {
		try {
			this.loadThread.Abort();
		} catch (Exception) {
		}
	}

	/// <summary>
	/// Uses the session's connection from hou(), reads no images and skips LoadSettingsFor; a parse
	/// failure in ApplySetting propagates to the caller.
	/// </summary>
	public void LoadPages(DbSession2 session) {
		NpgsqlDataReader npgsqlDataReader = new NpgsqlCommand(StringTable.goq(-1823392480), session.hou()).ExecuteReader();
		try {
			PageCache.pages.Clear();
			while (npgsqlDataReader.Read()) {
				PageCache.pages.Add(ValueConverter.aat(npgsqlDataReader.GetValue(0)), ValueConverter.aat(npgsqlDataReader.GetValue(1)));
				this.ApplySetting(ValueConverter.aat(npgsqlDataReader.GetValue(0)), ValueConverter.aat(npgsqlDataReader.GetValue(1)));
			}
		} finally {
			npgsqlDataReader.Close();
			npgsqlDataReader = null;
		}
	}

	private void LoadFromDatabase() {
		if (this.connection.State == ConnectionState.Closed) {
			this.connection.Open();
		}
		NpgsqlDataReader npgsqlDataReader = new NpgsqlCommand(StringTable.goq(-1823392272), this.connection).ExecuteReader();
		PageCache.pages.Clear();
		// Any exception, such as a duplicate key or an unparsable number, ends the loop silently;
		// later rows are skipped, but the settings query still runs.
		try {
			while (npgsqlDataReader.Read()) {
				PageCache.pages.Add(ValueConverter.aat(npgsqlDataReader.GetValue(0)), ValueConverter.aat(npgsqlDataReader.GetValue(1)));
				this.ApplySetting(ValueConverter.aat(npgsqlDataReader.GetValue(0)), ValueConverter.aat(npgsqlDataReader.GetValue(1)));
				// Only these two keys have their third column turned into an image; for every
				// other row column 2 is ignored.
				if (ValueConverter.aat(npgsqlDataReader.GetValue(0)).Equals(StringTable.goq(-1823392306))) {
					PageCache.HeaderImage = ValueConverter.yqt(npgsqlDataReader.GetValue(2));
				} else if (ValueConverter.aat(npgsqlDataReader.GetValue(0)).Equals(StringTable.goq(-1823392327))) {
					PageCache.FooterImage = ValueConverter.yqt(npgsqlDataReader.GetValue(2));
				}
			}
		} catch (Exception) {
		}
		// The reader is closed before LoadSettingsFor runs its own command on the same connection.
		npgsqlDataReader.Close();
		npgsqlDataReader = null;
		this.LoadSettingsFor(AppSettings.crt);
		this.connection.Close();
	}

	/// <summary>
	/// Copies one recognized key into its AppSettings field, either kept as text or converted to
	/// int, double or bool; unknown keys are ignored, and Convert.ToInt32 throws FormatException on
	/// non-numeric text.
	/// </summary>
	private void ApplySetting(string key, string value) {
		if (key == StringTable.goq(-1823392366)) {
			AppSettings.crs = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392374)) {
			AppSettings.cru = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392644)) {
			AppSettings.crw = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392660)) {
			// Any other value leaves AppSettings.cug unchanged.
			if (value.Equals(StringTable.goq(-1823399488))) {
				AppSettings.cug = AppSettings.ProcessMode.Server;
			} else if (value.Equals(StringTable.goq(-1823399474))) {
				AppSettings.cug = AppSettings.ProcessMode.Standalone;
			} else if (value.Equals(StringTable.goq(-1823399499))) {
				AppSettings.cug = AppSettings.ProcessMode.Client;
			}
		} else if (key == StringTable.goq(-1823392675)) {
			// Flags are true only on an exact, case-sensitive match with
			// StringTable.goq(-1823344838); any other text sets them false.
			AppSettings.cui = value.Equals(StringTable.goq(-1823344838));
		} else if (key == StringTable.goq(-1823392714)) {
			AppSettings.csc = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392727)) {
			AppSettings.csd = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392767)) {
			AppSettings.csb = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392519)) {
			AppSettings.crz = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392557)) {
			AppSettings.csa = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392572)) {
			AppSettings.crv = value;
		} else if (key == StringTable.goq(-1823392581)) {
			AppSettings.csf = value.Equals(StringTable.goq(-1823344838));
		} else if (key == StringTable.goq(-1823392621)) {
			AppSettings.cse = value;
		} else if (key == StringTable.goq(-1823392634)) {
			AppSettings.cub = value;
		} else if (key == StringTable.goq(-1823391887)) {
			AppSettings.cuc = value;
		} else if (key == StringTable.goq(-1823391897)) {
			AppSettings.cud = value;
		} else if (key == StringTable.goq(-1823391912)) {
			AppSettings.cue = value;
		} else if (key == StringTable.goq(-1823391949)) {
			AppSettings.cuf = value;
		} else if (key == StringTable.goq(-1823391963)) {
			AppSettings.cuv = value;
		} else if (key == StringTable.goq(-1823391970)) {
			AppSettings.cus = value;
		} else if (key == StringTable.goq(-1823391754)) {
			AppSettings.cuu = value;
		} else if (key == StringTable.goq(-1823391764)) {
			AppSettings.cuy = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823391779)) {
			AppSettings.cuz = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823391795)) {
			AppSettings.cva = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823391834)) {
			AppSettings.cvb = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823391845)) {
			AppSettings.cvc = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823391860)) {
			AppSettings.cvd = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823392159)) {
			AppSettings.cve = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823392175)) {
			AppSettings.cvf = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823392182)) {
			AppSettings.cvg = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823392193)) {
			AppSettings.cvh = Convert.ToDouble(value);
		} else if (key == StringTable.goq(-1823392236)) {
			AppSettings.cvi = Convert.ToDouble(value);
		} else if (key == StringTable.goq(-1823392243)) {
			AppSettings.ctw = Convert.ToInt32(value);
		} else if (key == StringTable.goq(-1823392024)) {
			AppSettings.cvv = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823392035)) {
			AppSettings.cvw = value;
		} else if (key == StringTable.goq(-1823392079)) {
			AppSettings.cvx = value;
		} else if (key == StringTable.goq(-1823392084)) {
			AppSettings.cvy = value;
		} else if (key == StringTable.goq(-1823392121)) {
			AppSettings.cvj = value;
		} else if (key == StringTable.goq(-1823399582)) {
			AppSettings.cwa = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823399591)) {
			AppSettings.cwb = value;
		} else if (key == StringTable.goq(-1823399623)) {
			// Invariant culture: the stored text must use a period as the decimal separator.
			AppSettings.cwc = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		} else if (key == StringTable.goq(-1823399657)) {
			AppSettings.ctx = value == StringTable.goq(-1823344838);
		} else if (key == StringTable.goq(-1823399666)) {
			AppSettings.cwd = value;
		} else if (key == StringTable.goq(-1823399451)) {
			AppSettings.cwe = value;
		}
	}

	/// <summary>
	/// Returns empty both for a missing key and for an empty stored value, so callers cannot tell
	/// the two apart.
	/// </summary>
	public static string GetPage(string key) {
		string result = string.Empty;
		if (PageCache.pages.TryGetValue(key, out result)) {
			return result;
		}
		return string.Empty;
	}

	/// <summary>
	/// Replaces month and year with the first month and year of the fiscal year that contains them,
	/// and returns that year's last month and year. The end month comes from the key that
	/// ApplySetting copies to AppSettings.csb. With end month 6, month 3 of year Y gives 7/Y-1 to
	/// 6/Y, and month 9 gives 7/Y to 6/Y+1.
	/// </summary>
	public static void AdvanceMonth(ref int month, out int endMonth, ref int year, out int endYear) {
		int startMonth = 0;
		int lastMonth = 0;
		int startYear = year;
		int lastYear = 0;
		// Throws FormatException when the key is absent, since GetPage then returns an empty
		// string.
		lastMonth = Convert.ToInt32(PageCache.GetPage(StringTable.goq(-1823392767)));
		if (lastMonth == 12) {
			startMonth = 1;
			lastYear = startYear;
		} else {
			startMonth = lastMonth + 1;
			// Months up to the end month belong to a fiscal year that began in the previous
			// calendar year.
			if (month <= lastMonth)
			{
				lastYear = startYear;
				startYear--;
			} else {
				lastYear = startYear + 1;
			}
		}
		month = startMonth;
		endMonth = lastMonth;
		year = startYear;
		endYear = lastYear;
	}

	public static void GetMonthRange(DateTime date, out DateTime start, out DateTime end) {
		DateTime periodStart = DateTime.Now;
		DateTime periodEnd = DateTime.Now;
		int startMonth = 0;
		int endMonth = 0;
		int month = date.Month;
		int year = date.Year;
		int endYear = 0;
		startMonth = month;
		PageCache.AdvanceMonth(ref startMonth, out endMonth, ref year, out endYear);
		periodStart = new DateTime(year, startMonth, 1);
		periodEnd = new DateTime(endYear, endMonth, 1);
		// The first of the next month minus one millisecond is the last instant of the end month,
		// whatever its length: for month 2, 23:59:59.999 on the 28th or 29th.
		periodEnd = periodEnd.AddMonths(1).AddMilliseconds(-1.0);
		start = periodStart;
		end = periodEnd;
	}

	/// <summary>
	/// Copies four columns of the rows matching key into AppSettings.cvo, cvp, cvq and cvr. The
	/// last row wins, no rows leaves them unchanged, and the connection stays open.
	/// </summary>
	public void LoadSettingsFor(string key) {
		if (this.connection.State == ConnectionState.Closed) {
			this.connection.Open();
		}
		NpgsqlCommand npgsqlCommand = new NpgsqlCommand(StringTable.goq(-1823399520), this.connection);
		npgsqlCommand.Parameters.AddWithValue(StringTable.goq(-1823399872), key);
		NpgsqlDataReader npgsqlDataReader = npgsqlCommand.ExecuteReader();
		while (npgsqlDataReader.Read()) {
			AppSettings.cvo = npgsqlDataReader.GetValue(0).ToString();
			AppSettings.cvp = npgsqlDataReader.GetValue(1).ToString();
			AppSettings.cvq = npgsqlDataReader.GetValue(2).ToString();
			AppSettings.cvr = npgsqlDataReader.GetValue(3).ToString();
		}
		npgsqlDataReader.Close();
	}

	public void Disconnect() {
		if (this.connection.State == ConnectionState.Open) {
			this.connection.Close();
		}
	}
}

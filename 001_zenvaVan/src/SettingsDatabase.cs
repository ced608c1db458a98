/*
 * Keeps one SQLite connection to a file beside the executable and brings its schema up to the
 * newest step before anything else reads from it. OpenConnection opens the file and runs
 * UpgradeSchema, which reads the stored version and applies every later upgrade in order; each
 * step records its own version when it succeeds. LoadSettings then reads every stored parameter
 * row and passes its name and value to ApplySetting, which copies matching entries into static
 * AppSettings fields. ReadValue and SaveValue work on one key at a time, while BeginBatch,
 * QueueSetting and FlushBatch collect pairs and send them as one command. All SQL goes through
 * Query and Execute, which catch errors and report them only through what they return.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

/// <summary>
/// SQLITE 本地数据库连接
/// </summary>
internal sealed class SettingsDatabase
{
    /// <summary>
    /// Replaced by a new object on every OpenConnection call. Query, Execute and ReadSchemaVersion
    /// all build their commands on whatever object it holds at that moment.
    /// </summary>
    public SQLiteConnection Connection;
    /// <summary>
    /// Set by the constructor to the most recently built instance.
    /// </summary>
    private static SettingsDatabase current;

    /// <summary>
    /// Keys and values queued by QueueSetting are kept in two parallel lists. The entry at index i
    /// of pendingValues belongs to the key at index i here.
    /// </summary>
    private ArrayList pendingKeys;
    private ArrayList pendingValues;
    /// <summary>
    /// Gate for the batch methods. It is false until a batch is begun and is set back to false by
    /// FlushBatch, so queueing outside a batch is ignored.
    /// </summary>
    private bool batchOpen = false;

    /// <summary>
    /// 构造函数 
    /// </summary>
    public SettingsDatabase()
    {
        // Each new instance overwrites the static reference, so only the last one built is kept
        // there.
        current = this;
    }

    /// <summary>
    ///  初始化值
    /// </summary>
    public void InitPending()
    {
        // Starts an empty queue and opens the batch gate, discarding anything queued earlier.
        pendingKeys = new ArrayList();
        pendingValues = new ArrayList();
        batchOpen = true;
    }

    /// <summary>
    ///  初始化运行参数
    /// </summary>
    public void LoadSettings()
    {
        // Only the Closed state is checked. Opening goes through OpenConnection, so a fresh
        // connection is also upgraded before the parameter table is read.
        if (Connection.State == ConnectionState.Closed) OpenConnection();  //  未打开先打开
        // Query swallows its errors, so a failed read does not throw here.
        DataTable settings = Query(StringTable.goq(-1823405294));          //  参数设置表

        // Rows are applied in the order returned, so when two rows share a name the later one
        // wins.
        foreach (DataRow row in settings.Rows)
        {
            // The name column and the value column both pass through ValueConverter.yqk first. The
            // value column key is the same one ReadValue reads.
            ApplySetting(ValueConverter.yqk(row[StringTable.goq(-1823405086)]), ValueConverter.yqk(row[StringTable.goq(-1823405197)]));
        }
    }

    /// <summary>
    ///  指定参数值
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    private void ApplySetting(string name, string value)
    {
        // Values are trimmed before any comparison, so surrounding spaces never affect a flag or a
        // stored string. Names are compared exactly as read, and a name that matches no branch is
        // ignored.
        value = value.Trim();

        if (name == StringTable.goq(-1823405075))
        {
            // Flag settings are true only when the trimmed value equals one fixed entry, the same
            // entry every flag below uses. Any other text, including the same text in different
            // case, gives false.
            AppSettings.csg = value.Equals(StringTable.goq(-1823344838));
        }
        else if (name == StringTable.goq(-1823405115))
        {
            AppSettings.csh = value.Equals(StringTable.goq(-1823344838));
        }
        else if (name == StringTable.goq(-1823405127))
        {
            AppSettings.csi = value;
        }
        else if (name == StringTable.goq(-1823405144))
        {
            AppSettings.csj = value;
        }
        else if (name == StringTable.goq(-1823405163))
        {
            AppSettings.cut = value;
        }
        else if (name == StringTable.goq(-1823405170))
        {
            AppSettings.csk = value.Equals(StringTable.goq(-1823344838));
        }
        else if (name == StringTable.goq(-1823405469))
        {
            AppSettings.csl = value;
        }
        else if (name == StringTable.goq(-1823405486))
        {
            AppSettings.csm = value;
        }
        else if (name == StringTable.goq(-1823405473))
        {
            AppSettings.csx = value.Equals(StringTable.goq(-1823344838));
        }
        else if (name == StringTable.goq(-1823405506))
        {
            AppSettings.csy = value;
        }
        else if (name == StringTable.goq(-1823405538))
        {
            AppSettings.csz = value;
        }
        else if (name == StringTable.goq(-1823405320))
        {
            AppSettings.cta = value;
        }
        else if (name == StringTable.goq(-1823405349))
        {
            AppSettings.ctb = value;
        }
        else if (name == StringTable.goq(-1823405382))
        {
            AppSettings.cts = value;
        }
        else if (name == StringTable.goq(-1823405415))
        {
            AppSettings.cty = value;
        }
        else if (name == StringTable.goq(-1823404685))
        {
            AppSettings.csn = value;
        }
        else if (name == StringTable.goq(-1823404695))
        {
            // Besides storing the value, two recognised values also set AppSettings.cua to a
            // matching fixed entry. Any other value leaves cua as it was, whether set by an
            // earlier row or by default.
            AppSettings.ctz = value;
            if (AppSettings.ctz.Equals(StringTable.goq(-1823381418)))
            {
                AppSettings.cua = StringTable.goq(-1823404869);
            }
            else if (AppSettings.ctz.Equals(StringTable.goq(-1823381429)))
            {
                AppSettings.cua = StringTable.goq(-1823404890);
            }
        }
        else if (name == StringTable.goq(-1823404734))
        {
            AppSettings.ctc = value;
        }
        else if (name == StringTable.goq(-1823404746))
        {
            AppSettings.ctd = value;
        }
        else if (name == StringTable.goq(-1823404759))
        {
            AppSettings.cte = value;
        }
        else if (name == StringTable.goq(-1823404799))
        {
            AppSettings.ctf = value;
        }
        else if (name == StringTable.goq(-1823404554))
        {
            AppSettings.ctg = value;
        }
        else if (name == StringTable.goq(-1823404569))
        {
            AppSettings.cth = value;
        }
        else if (name == StringTable.goq(-1823404586))
        {
            AppSettings.cti = value;
        }
        else if (name == StringTable.goq(-1823404607))
        {
            AppSettings.ctj = value;
        }
        else if (name == StringTable.goq(-1823404619))
        {
            AppSettings.ctk = value;
        }
        else if (name == StringTable.goq(-1823404632))
        {
            AppSettings.ctl = value;
        }
        else if (name == StringTable.goq(-1823404641))
        {
            AppSettings.ctm = value;
        }
        else if (name == StringTable.goq(-1823404943))
        {
            if (value.Equals(StringTable.goq(-1823353212)))
            {
                AppSettings.ctn = 0d;
            }
            else
            {
                AppSettings.ctn = Convert.ToDouble(value);
            }
        }
        else if (name == StringTable.goq(-1823404951))
        {
            AppSettings.cto = value;
        }
        else if (name == StringTable.goq(-1823404991))
        {
            AppSettings.ctu = value;
        }
        else if (name == StringTable.goq(-1823404997))
        {
            // Unlike the other entries, this one also runs FooterBuilder.mof on a new
            // FooterBuilder, and ctp already holds the new value when that call runs.
            AppSettings.ctp = value;
            FooterBuilder builder = new FooterBuilder();
            builder.mof();
        }
        else if (name == StringTable.goq(-1823405009))
        {
            AppSettings.ctq = value;
        }
        else if (name == StringTable.goq(-1823405056))
        {
            AppSettings.ctt = value;
        }
        else if (name == StringTable.goq(-1823404812))
        {
            AppSettings.ctr = value;
        }
        else if (name == StringTable.goq(-1823400964))
        {
            AppSettings.cuw = value;
        }
        else if (name == StringTable.goq(-1823401003))
        {
            AppSettings.cux = value;
        }
        else if (name == StringTable.goq(-1823404819))
        {
            AppSettings.ctv = value.Equals(StringTable.goq(-1823344838));
        }
        else if (name == StringTable.goq(-1823404860))
        {
            AppSettings.cvz = value;
        }
    }

    /// <summary>
    ///  建立和 SQLITE 本地数据库的连接
    /// </summary>
    /// <returns></returns>
    public int OpenConnection()
    {
        // Returns 0 when the file opened and 1 when opening or the upgrade threw; the starting -1
        // is replaced on every path that returns normally.
        int result = -1;
        try
        {
            // The connection string is a fixed prefix, the executable's startup folder and a fixed
            // suffix, so the file is found relative to where the application runs from rather than
            // the working directory.
            Connection = new SQLiteConnection(StringTable.goq(-1823356399) + Application.StartupPath + StringTable.goq(-1823404910));
            Connection.Open();
            // Set before the upgrade check, so an exception thrown during UpgradeSchema still
            // moves the result to 1 in the handler.
            result = 0;

            //  数据库是否需要做升级检测
            UpgradeSchema();
        }
        catch (Exception ex)
        {
            // The error is shown in a stop box with the exception text and is not rethrown, so
            // callers must check the return code.
            result = 1;
            MessageBox.Show(StringTable.goq(-1823404169) + ex.Message, StringValues.FirstValue,
                          MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        return result;
    }

    /// <summary>
    /// 数据库是否需要做升级检测
    /// </summary>
    public void UpgradeSchema()
    {
        int version = -1;
        //  获取数据库的版本
        version = ReadSchemaVersion();

        // A value of -1 means ReadSchemaVersion found nothing, so every step from 1 runs. Each
        // case runs every later step in ascending order up to 15; for example, a stored 12 runs
        // 13, 14 and 15. Any value not listed, such as 0 or 15 and above, does nothing. A new step
        // has to be appended to every case.
        switch (version)
        {
            case -1:
                UpgradeToVersion1();
                UpgradeToVersion2();
                UpgradeToVersion3();
                UpgradeToVersion4();
                UpgradeToVersion5();
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 1:
                UpgradeToVersion2();
                UpgradeToVersion3();
                UpgradeToVersion4();
                UpgradeToVersion5();
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 2:
                UpgradeToVersion3();
                UpgradeToVersion4();
                UpgradeToVersion5();
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 3:
                UpgradeToVersion4();
                UpgradeToVersion5();
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 4:
                UpgradeToVersion5();
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 5:
                UpgradeToVersion6();
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 6:
                UpgradeToVersion7();
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;

            case 7:
                UpgradeToVersion8();
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 8:
                UpgradeToVersion9();
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 9:
                UpgradeToVersion10();
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 10:
                UpgradeToVersion11();
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 11:
                UpgradeToVersion12();
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 12:
                UpgradeToVersion13();
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 13:
                UpgradeToVersion14();
                UpgradeToVersion15();
                return;
            case 14:
                UpgradeToVersion15();
                return;
            default:
                return;
        }
    }

    /// <summary>
    ///  获取本地数据库版本
    /// </summary>
    /// <returns></returns>
    private int ReadSchemaVersion()
    {
        // Uses the same fixed table name entry as Query.
        DataTable table = new DataTable(StringTable.goq(-1823343138));
        int version = -1;
        string sql;

        sql = StringTable.goq(-1823404235);
        version = -1;
        SQLiteCommand sQLiteCommand = new SQLiteCommand(Connection);
        sQLiteCommand.CommandText = sql;
        try
        {
            using (SQLiteDataReader reader = sQLiteCommand.ExecuteReader())      // 执行数据库查询
            {
                table.Load(reader);                                  // 装载查询结果表
                reader.Close();
            }

            // Only the first row counts. No rows, or any exception such as a missing version
            // table, leaves -1, and UpgradeSchema then runs every step.
            if (table.Rows.Count > 0)
            {
                // The version column is converted through ValueConverter.yqm.
                version = ValueConverter.yqm(table.Rows[0][StringTable.goq(-1823404288)]);
            }
        }
        catch (Exception)
        {

        }
        sQLiteCommand.Dispose();
        return version;
    }


    //  执行各版本的数据库升级

    private void UpgradeToVersion1()
    {
        // Each step records its version only when its command ran without throwing. A failing step
        // leaves the stored number unchanged, but UpgradeSchema still calls the later steps, and
        // the next one that succeeds records its own higher number.
        if (Execute(StringTable.goq(-1823404042)) == 0)
        {
            SetSchemaVersion(1);
        }
    }

    private void UpgradeToVersion2()
    {
        if (Execute(StringTable.goq(-1823404136)) == 0)
        {
            SetSchemaVersion(2);
        }
    }

    private void UpgradeToVersion3()
    {
        if (Execute(StringTable.goq(-1823404513)) == 0)
        {
            SetSchemaVersion(3);
        }
    }

    private void UpgradeToVersion4()
    {
        if (Execute(StringTable.goq(-1823404338)) == 0)
        {
            SetSchemaVersion(4);
        }
    }

    private void UpgradeToVersion5()
    {
        if (Execute(StringTable.goq(-1823395339)) == 0)
        {
            SetSchemaVersion(5);
        }
    }

    private void UpgradeToVersion6()
    {
        if (Execute(StringTable.goq(-1823395410)) == 0)
        {
            SetSchemaVersion(6);
        }
    }

    private void UpgradeToVersion7()
    {
        if (Execute(StringTable.goq(-1823395765)) == 0)
        {
            SetSchemaVersion(7);
        }
    }

    private void UpgradeToVersion8()
    {
        string sql = string.Empty;
        // The three fragments are joined in order and sent as one command text, so they produce a
        // single Execute result.
        sql = StringTable.goq(-1823395620);
        sql += StringTable.goq(-1823394985);
        sql += StringTable.goq(-1823395057);
        if (Execute(sql) == 0)
        {
            SetSchemaVersion(8);
        }
    }

    private void UpgradeToVersion9()
    {
        if (Execute(StringTable.goq(-1823394926)) == 0)
        {
            SetSchemaVersion(9);
        }
    }

    private void UpgradeToVersion10()
    {
        if (Execute(StringTable.goq(-1823395274)) == 0)
        {
            SetSchemaVersion(10);
        }
    }

    private void UpgradeToVersion11()
    {
        string sql = string.Empty;
        sql = StringTable.goq(-1823395103);
        // The result of this first command is not checked; only the second command decides whether
        // version 11 is recorded.
        Execute(sql);
        sql = StringTable.goq(-1823395178);
        if (Execute(sql) == 0)
        {
            SetSchemaVersion(11);
        }
    }

    private void UpgradeToVersion12()
    {
        if (Execute(StringTable.goq(-1823394486)) == 0)
        {
            SetSchemaVersion(12);
        }
    }

    private void UpgradeToVersion13()
    {
        if (Execute(StringTable.goq(-1823394323)) == 0)         //  数据库升级已操作
        {
            SetSchemaVersion(13);
        }
    }

    private void UpgradeToVersion14()
    {
        if (Execute(StringTable.goq(-1823394402)) == 0)          //  数据库升级已操作
        {
            SetSchemaVersion(14);
        }
    }

    private void UpgradeToVersion15()
    {
        string sql = string.Empty;
        // Four fragments are joined in order into one command text, as in step 8.
        sql = StringTable.goq(-1823394761);
        sql += StringTable.goq(-1823394574);
        sql += StringTable.goq(-1823394657);
        sql += StringTable.goq(-1823394010);
        if (Execute(sql) == 0)              //  数据库升级已操作
        {
            SetSchemaVersion(15);
        }
    }


    /// <summary>
    /// 更新本地版本号
    /// </summary>
    /// <param name="version"></param>
    private void SetSchemaVersion(int version)
    {
        // The version is appended as decimal text to a fixed prefix, so 7 gives the prefix
        // followed by "7". The Execute result is ignored, so a failed write leaves the previous
        // number in place without notice.
        string sql = StringTable.goq(-1823394038) + version.ToString();
        Execute(sql);
    }

    /// <summary>
    ///  关闭本地数据库
    /// </summary>
    /// <returns></returns>
    public void CloseConnection()
    {
        try
        {
            // Does nothing when no connection was ever made. The object is kept after closing, so
            // a later LoadSettings sees Closed and opens a new connection through OpenConnection.
            if (Connection == null) return;
            if (Connection.State == ConnectionState.Open)
                Connection.Close();
        }
        catch (Exception)
        {
            
        }
    }

    /// <summary>
    ///  执行查询，返回结果表
    /// </summary>
    /// <param name="command">查询语句</param>
    /// <returns></returns>
    public DataTable Query(string command)
    {
        // Failures are swallowed, so the caller gets whatever was loaded and cannot tell an error
        // from a query that returned no rows.
        DataTable table = new DataTable(StringTable.goq(-1823343138));
        using (SQLiteCommand sQLiteCommand = new SQLiteCommand(Connection))
        {
            sQLiteCommand.CommandText = command;
            try
            {
                using (SQLiteDataReader reader = sQLiteCommand.ExecuteReader())      // 执行数据库查询
                {
                    table.Load(reader);                                  // 装载查询结果表
                    reader.Close();
                }
            }
            catch (Exception)
            {

            }
        }
        return table;
    }

    public int Execute(string command)
    {
        // Returns 0 when ExecuteNonQuery did not throw and 1 when it did. The affected row count
        // is discarded, so 0 does not mean any row changed.
        int result = -1;

        SQLiteCommand sQLiteCommand = new SQLiteCommand(Connection);
        sQLiteCommand.CommandText = command;
        try
        {
            sQLiteCommand.ExecuteNonQuery();                            // 执行数据库命令
            result = 0;
        }
        catch (Exception)
        {
            result = 1;
        }
        sQLiteCommand.Dispose();
        return result;
    }

    public string ReadValue(string key)
    {
        // The key is escaped and placed between a fixed prefix and suffix to form the query text.
        string sql = StringTable.goq(-1823393856) + EscapeSql(key) + StringTable.goq(-1823353969);

        DataTable table = Query(sql);

        string value = string.Empty;
        // If several rows come back, the last row's value is returned. No rows or a failed query
        // give string.Empty.
        foreach (DataRow row in table.Rows)
        {
            value = ValueConverter.yqk(row[StringTable.goq(-1823405197)]);         //  获取本地参数
        }
        return value;
    }

    public int SaveValue(string key, string value)
    {
        // The escaped value comes before the escaped key in the built text. The return is
        // Execute's 0 or 1.
        string sql = StringTable.goq(-1823393896) + EscapeSql(value) + StringTable.goq(-1823394208) + EscapeSql(key) + StringTable.goq(-1823353969);
        return Execute(sql);
    }

    /// <summary>
    ///  初始化值
    /// </summary>
    public void BeginBatch()
    {
        // Calling this again while a batch is open drops everything queued so far.
        pendingKeys = new ArrayList();
        pendingValues = new ArrayList();
        batchOpen = true;
    }


    /// <summary>
    /// 登记待更新的参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void QueueSetting(string key, string value)
    {
        // Without an open batch the pair is dropped silently.
        if (!batchOpen) return;               //  没有令牌不能操作
        pendingKeys.Add(key);
        pendingValues.Add(value);
    }

    /// <summary>
    /// 执行批量更新语句
    /// </summary>
    /// <returns></returns>
    public int FlushBatch()
    {
        // Returns -1, distinct from Execute's 0 and 1, when no batch was begun.
        if (!batchOpen) return -1;               //  没有令牌不能操作

        string sql = string.Empty;          //  Update 语句
        string value = string.Empty;        //  新值
        int index = 0;
        foreach (string key in pendingKeys)
        {
            value = pendingValues[index].ToString();
            // Builds one fragment per queued pair, in queue order, each ending with its own fixed
            // suffix. Two pairs give the first fragment followed by the second, sent as one
            // command text by a single Execute.
            sql = sql + StringTable.goq(-1823394209) + EscapeSql(value) + StringTable.goq(-1823394208) + EscapeSql(key) + StringTable.goq(-1823394268);
            index++;
        }
        int result = Execute(sql);

        // The queue is cleared and the gate closed whatever Execute returned, so a failed batch is
        // not kept for retry; callers must begin and queue again.
        pendingKeys = null;
        pendingValues = null;
        batchOpen = false;
        return result;
    }

    private static string EscapeSql(string text)
    {
        // Null passes through unchanged.
        if (text == null) return text;
        // Each single quote is doubled so the text stays inside a quoted SQL literal; for example,
        // it's becomes it''s.
        return text.Replace("'", "''");
    }

}

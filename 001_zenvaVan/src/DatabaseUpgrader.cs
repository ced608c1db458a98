/*
 * Keeps one SQLite connection to Database\zenvaVan0.sdb under the application's startup folder. Open2
 * opens it and then runs Migrate, which reads the highest version in UPDVERSION and runs every
 * later upgrade step in order; each step calls SetVersion only when its SQL succeeds. Query and
 * Execute catch all errors and report them as an empty table or a status of 1. Sales-log texts are
 * gathered with Queue after Reset or ClearQueue, and Flush sends them as one parameterised batch
 * and then stops queueing until the next reset.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

internal sealed class DatabaseUpgrader
{
    public SQLiteConnection Connection;

    /// <summary>
    /// Set by every constructor call, so it refers to the latest instance.
    /// </summary>
    private static DatabaseUpgrader current;

    /// <summary>
    /// Parallel to logTexts: the entry at index i of each list forms one queued update.
    /// </summary>
    private ArrayList logCodes;

    private ArrayList logTexts;

    /// <summary>
    /// Starts false, so Queue ignores calls until Reset or ClearQueue runs; Flush clears it again.
    /// </summary>
    private bool queueing;

    public DatabaseUpgrader()
    {
        DatabaseUpgrader.current = this;
    }

    public void Reset()
    {
        this.logCodes = new ArrayList();
        this.logTexts = new ArrayList();
        this.queueing = true;
    }

    /// <summary>
    /// Returns 0 once the connection opens and 1 on any exception, Migrate's included, after
    /// showing the message; -1 is never returned.
    /// </summary>
    public int Open2()
    {
        int result = -1;
        try
        {
            this.Connection = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\Database\\zenvaVan0.sdb");
            this.Connection.Open();
            result = 0;
            this.Migrate();
        }
        catch (Exception ex)
        {
            result = 1;
            MessageBox.Show("Exception=" + ex.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        return result;
    }

    /// <summary>
    /// Any exception is ignored, including the null reference thrown when Open2 never set
    /// Connection.
    /// </summary>
    public void Close2()
    {
        try
        {
            if (this.Connection.State == ConnectionState.Open)
            {
                this.Connection.Close();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The text runs as given, with no parameters; on failure the returned table is empty or holds
    /// whatever loaded before the error.
    /// </summary>
    public DataTable Query(string commandText)
    {
        DataTable dataTable = new DataTable("DataTable");
        SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
        sQLiteCommand.CommandText = commandText;
        try
        {
            SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
            dataTable.Load(sQLiteDataReader);
            sQLiteDataReader.Close();
        }
        catch (Exception)
        {
        }
        return dataTable;
    }

    /// <summary>
    /// Returns 0 on success and 1 on any exception.
    /// </summary>
    public int Execute(string commandText)
    {
        int result = -1;
        SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
        sQLiteCommand.CommandText = commandText;
        try
        {
            sQLiteCommand.ExecuteNonQuery();
            result = 0;
        }
        catch (Exception)
        {
            result = 1;
        }
        return result;
    }

    private DataTable QueryCommand(SQLiteCommand command)
    {
        DataTable dataTable = new DataTable("DataTable");
        try
        {
            SQLiteDataReader sQLiteDataReader = command.ExecuteReader();
            dataTable.Load(sQLiteDataReader);
            sQLiteDataReader.Close();
        }
        catch (Exception)
        {
        }
        return dataTable;
    }

    /// <summary>
    /// Same status codes as Execute, but for a command whose text and parameters the caller has
    /// already set.
    /// </summary>
    private int ExecuteCommand(SQLiteCommand command)
    {
        int result = -1;
        try
        {
            command.ExecuteNonQuery();
            result = 0;
        }
        catch (Exception)
        {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// If several rows match, the last one's SQ_RECENTNO wins; no match gives an empty string. A
    /// null name is searched as an empty string.
    /// </summary>
    public string LookupValue(string sequenceName)
    {
        SQLiteCommand command = new SQLiteCommand(this.Connection);
        command.CommandText = "SELECT * FROM tSequence WHERE SQ_NAME = @name";
        command.Parameters.AddWithValue("@name", sequenceName ?? string.Empty);
        DataTable dataTable = this.QueryCommand(command);
        string result = string.Empty;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            result = ValueConverter.yqk(dataRow["SQ_RECENTNO"]);
        }
        return result;
    }

    /// <summary>
    /// Returns 0 even when no row has that POSNO, because an update that matches nothing does not
    /// throw.
    /// </summary>
    public int SetSetting(string posNo, string sysNo)
    {
        SQLiteCommand command = new SQLiteCommand(this.Connection);
        command.CommandText = "UPDATE TPOSERIAL SET SYSNO = @sysNo WHERE POSNO = @posNo";
        command.Parameters.AddWithValue("@sysNo", sysNo ?? string.Empty);
        command.Parameters.AddWithValue("@posNo", posNo ?? string.Empty);
        return this.ExecuteCommand(command);
    }

    public void ClearQueue()
    {
        this.logCodes = new ArrayList();
        this.logTexts = new ArrayList();
        this.queueing = true;
    }

    public void Queue(string logCode, string text)
    {
        if (!this.queueing)
        {
            return;
        }
        this.logCodes.Add(logCode);
        this.logTexts.Add(text);
    }

    /// <summary>
    /// An empty UPDVERSION gives 0 and a failed read gives -1; only -1 and 1 to 4 start upgrades,
    /// so 0 and 5 or higher run nothing. Each chain carries on to the next step even when an
    /// earlier step fails.
    /// </summary>
    public void Migrate()
    {
        int num = -1;
        num = this.GetVersion();
        switch (num)
        {
            case -1:
                this.UpgradeToVersion1();
                this.UpgradeToVersion2();
                this.UpgradeToVersion3();
                this.UpgradeToVersion4();
                this.UpgradeToVersion5();
                return;
            case 1:
                this.UpgradeToVersion2();
                this.UpgradeToVersion3();
                this.UpgradeToVersion4();
                this.UpgradeToVersion5();
                return;
            case 2:
                this.UpgradeToVersion3();
                this.UpgradeToVersion4();
                this.UpgradeToVersion5();
                return;
            case 3:
                this.UpgradeToVersion4();
                this.UpgradeToVersion5();
                return;
            case 4:
                this.UpgradeToVersion5();
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// MAX over an empty table is NULL, so COALESCE turns it into 0; -1 is kept when the query
    /// throws, for example when UPDVERSION does not exist.
    /// </summary>
    private int GetVersion()
    {
        DataTable dataTable = new DataTable("DataTable");
        int num = -1;
        string cMDSTR = "SELECT COALESCE(MAX(VER),0) AS VER FROM UPDVERSION";
        SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
        sQLiteCommand.CommandText = cMDSTR;
        try
        {
            SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
            dataTable.Load(sQLiteDataReader);
            sQLiteDataReader.Close();
            if (dataTable.Rows.Count > 0)
            {
                num = ValueConverter.yqm(dataTable.Rows[0]["VER"]);
            }
        }
        catch (Exception)
        {
        }
        return num;
    }

    /// <summary>
    /// Version 1 is recorded only if the drop succeeds, so a missing TNNL leaves it unrecorded.
    /// </summary>
    private void UpgradeToVersion1()
    {
        if (this.Execute("DROP TABLE TNNL") == 0)
        {
            this.SetVersion(1);
        }
    }

    private void UpgradeToVersion2()
    {
        string text = string.Empty;
        string cMDSTR = "PRAGMA table_info(TCARD)";
        DataTable dataTable = this.Query(cMDSTR);
        int num = 1;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            num = ValueConverter.yqm(dataRow["cid"]);
        }
        text = "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        num++;
        text = text + "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        // Both ALTER statements go through one Execute call, so version 2 is recorded only if
        // neither throws.
        if (this.Execute(text) == 0)
        {
            this.SetVersion(2);
        }
    }

    private void UpgradeToVersion3()
    {
        string text = string.Empty;
        string cMDSTR = "PRAGMA table_info(TCARD)";
        DataTable dataTable = this.Query(cMDSTR);
        int num = 1;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            num = ValueConverter.yqm(dataRow["cid"]);
        }
        text = "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        num++;
        text = text + "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        num++;
        text = text + "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        num++;
        text = text + "ALTER TABLE TCARD ADD COLUMN C" + num.ToString() + " varchar(20) default '';";
        cMDSTR = "PRAGMA table_info(TORGCODE)";
        DataTable dataTable2 = this.Query(cMDSTR);
        // Reset before reading TORGCODE, so the OU names follow that table's own last cid, not
        // TCARD's.
        num = 1;
        foreach (DataRow dataRow2 in dataTable2.Rows)
        {
            num = ValueConverter.yqm(dataRow2["cid"]);
        }
        text = text + "ALTER TABLE TORGCODE ADD COLUMN OU" + num.ToString() + " varchar(70) default '';";
        num++;
        text = text + "ALTER TABLE TORGCODE ADD COLUMN OU" + num.ToString() + " varchar(70) default '';";
        // All six ALTER statements for both tables run as one Execute call; any failure keeps
        // version 3 from being recorded.
        if (this.Execute(text) == 0)
        {
            this.SetVersion(3);
        }
    }

    private void UpgradeToVersion4()
    {
        string text = string.Empty;
        string cMDSTR = "PRAGMA table_info(TCARD)";
        DataTable dataTable = this.Query(cMDSTR);
        int num = 1;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            num = ValueConverter.yqm(dataRow["cid"]);
        }
        // Same naming rule as the earlier steps, but with the IP prefix.
        text = "ALTER TABLE TCARD ADD COLUMN IP" + num.ToString() + " varchar(20) default '';";
        num++;
        text = text + "ALTER TABLE TCARD ADD COLUMN IP" + num.ToString() + " varchar(20) default '';";
        cMDSTR = "PRAGMA table_info(TORGCODE)";
        DataTable dataTable2 = this.Query(cMDSTR);
        num = 1;
        foreach (DataRow dataRow2 in dataTable2.Rows)
        {
            num = ValueConverter.yqm(dataRow2["cid"]);
        }
        text = text + "ALTER TABLE TORGCODE ADD COLUMN OU" + num.ToString() + " varchar(70) default '';";
        if (this.Execute(text) == 0)
        {
            this.SetVersion(4);
        }
    }

    private void UpgradeToVersion5()
    {
        string text = string.Empty;
        // Fails if the index already exists, since the statement has no IF NOT EXISTS, and then
        // version 5 is not recorded.
        text += "CREATE INDEX IND_TSALESDTL2_IC1 ON TSALESDTL2 (ITM_CODE)";
        if (this.Execute(text) == 0)
        {
            this.SetVersion(5);
        }
    }

    public int Flush()
    {
        if (!this.queueing)
        {
            return -1;
        }
        SQLiteCommand command = new SQLiteCommand(this.Connection);
        string text = string.Empty;
        string text2 = string.Empty;
        int num = 0;
        foreach (string text3 in this.logCodes)
        {
            text2 = this.logTexts[num].ToString();
            text = text + "UPDATE USP_PSALESLOG SET TEXT_STR = @text" + num.ToString() + " WHERE LOG_CODE = @code" + num.ToString() + ";";
            command.Parameters.AddWithValue("@text" + num.ToString(), text2);
            // A null code is bound as an empty string.
            command.Parameters.AddWithValue("@code" + num.ToString(), text3 ?? string.Empty);
            num++;
        }
        command.CommandText = text;
        int result = this.ExecuteCommand(command);
        // The lists are dropped and queueing stops whatever the result, so a failed batch is not
        // kept for another attempt.
        this.logCodes = null;
        this.logTexts = null;
        this.queueing = false;
        return result;
    }

    /// <summary>
    /// The status returned by Execute is discarded, so callers cannot see whether a version row was
    /// written.
    /// </summary>
    private void SetVersion(int version)
    {
        string commandText = "INSERT INTO UPDVERSION (VER) VALUES (" + version.ToString() + ")";
        this.Execute(commandText);
    }
}

/*
 * Wraps one SQLite connection and builds commands on it. OpenConnection or CreateDatabase must run
 * first, because BeginBatch and QueueUpdateValue quietly do nothing while Connection is null, and
 * commands are bound to that connection. StartCommand adds SQL text to an accumulating builder and
 * makes a fresh Command. AddParameter binds values to it, and FillDataTable runs it through an
 * adapter. For generated statements, parallel ArrayLists of column/value and key
 * name/type/flag/value entries are turned into SQL text by stored format templates, and matching
 * named parameters are queued in paramNames/paramValues. ExecuteQuery and ReadSchema build their
 * own throwaway commands.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Collections;

internal sealed partial class SqliteCommandRunner
{
    private SqlCommandKind commandKind;
    public SQLiteConnection Connection;
    public SQLiteCommand Command;
    string databasePath = string.Empty;
    string lastSql = string.Empty;
    /// <summary>
    /// These lists run in parallel: entry i of each list describes the same column or key, so they
    /// must always be appended together.
    /// </summary>
    ArrayList updateColumns;
    ArrayList updateValues;
    ArrayList paramNames;
    ArrayList paramValues;
    ArrayList keyNames;
    ArrayList keyValues;
    ArrayList keyTypes;
    ArrayList keyFlags;
    StringBuilder sqlBuilder = null;
    string tableName = string.Empty;
    /// <summary>
    /// Holds the two CommandTimeout values; StartCommand picks one of them based on useLongTimeout.
    /// </summary>
    int longTimeout = 7200000;
    int shortTimeout = 60000;
    bool useLongTimeout = false;
    /// <summary>
    /// Appended to every generated parameter name and placeholder; ResetLists sets it back to 0.
    /// </summary>
    int paramCounter = 0;

    public SqliteCommandRunner()
    {
        paramNames = new ArrayList();
        paramValues = new ArrayList();
        // ResetLists re-creates the parameter lists made just above, along with every other list
        // and the SQL builder.
        ResetLists();
    }

    public SqliteCommandRunner(string path)
    {
        this.databasePath = path;
        paramNames = new ArrayList();
        paramValues = new ArrayList();
        ResetLists();
    }

    public void SetDatabasePath(string path)
    {
        this.databasePath = path;
    }

    public int OpenConnection()
    {
        // Return codes: 0 means open, 1 means the open failed and an error box was already shown.
        int result = -1;
        try
        {
            // The connection string is a stored prefix, then the path, then a stored suffix.
            // CreateDatabase uses a different suffix from this one.
            this.Connection = new SQLiteConnection(StringTable.GetString(195938921) + this.databasePath + StringTable.GetString(195938908));
            this.Connection.Open();
            result = 0;
        }
        catch (Exception ex)
        {
            result = 1;
            MessageBox.Show(StringTable.GetString(195939258) + this.databasePath + StringTable.GetString(195939222) + ex.Message, AppInfo.acj, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return result;
    }

    public int CreateDatabase(string path)
    {
        int result = -1;
        // An existing file at the path is deleted before anything else, so every table in it is
        // lost. If the delete fails, the method returns 2 and databasePath keeps its old value.
        if (File.Exists(path) == true)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception deleteError)
            {
                result = 2;
                MessageBox.Show(StringTable.GetString(195939209) + this.databasePath + StringTable.GetString(195939222) + deleteError.Message, AppInfo.acj, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return result;
            }
        }
        // The path is stored before the open attempt, so it stays pointed at the new file even
        // when the open fails with code 1.
        this.databasePath = path;
        try
        {
            this.Connection = new SQLiteConnection(StringTable.GetString(195938921) + this.databasePath + StringTable.GetString(195939307));
            this.Connection.Open();
            result = 0;
        }
        catch (Exception openError)
        {
            result = 1;
            MessageBox.Show(StringTable.GetString(195939270) + this.databasePath + StringTable.GetString(195939222) + openError.Message, AppInfo.acj, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return result;
    }

    public void ResetLists()
    {
        this.updateColumns = new ArrayList();
        this.updateValues = new ArrayList();
        this.paramNames = new ArrayList();
        this.paramValues = new ArrayList();
        this.keyNames = new ArrayList();
        this.keyValues = new ArrayList();
        this.keyTypes = new ArrayList();
        this.keyFlags = new ArrayList();
        this.sqlBuilder = new StringBuilder();
        this.paramCounter = 0;
    }

    public void StartCommand(string sql)
    {
        if (this.sqlBuilder == null)
        {
            this.sqlBuilder = new StringBuilder();
        }
        // The builder is never cleared here, so text builds up across calls: StartCommand("A")
        // followed by StartCommand("B") gives the command text "AB" until ResetLists runs.
        this.lastSql = sql;
        this.sqlBuilder.Append(sql);
        // Each call replaces Command, which drops any parameters added to the earlier command.
        this.Command = new SQLiteCommand();
        this.Command.Connection = this.Connection;
        this.Command.CommandText = this.GetCommandText();
        if (this.useLongTimeout == true)
        {
            this.Command.CommandTimeout = this.shortTimeout;
        }
        else
        {
            this.Command.CommandTimeout = this.longTimeout;
        }
    }

    public string GetCommandText()
    {
        string text = this.sqlBuilder.ToString();
        return text;
    }

    public void AddParameter(string name, object value)
    {
        // This adds to the live Command, so StartCommand has to run first; queued parameters go to
        // a separate list instead.
        this.Command.Parameters.AddWithValue(name, value);
    }

    public void QueueParameter(string name, object value)
    {
        this.paramNames.Add(name);
        this.paramValues.Add(value);
    }

    private void AddQueuedParameter(string name, object value)
    {
        this.paramNames.Add(name);
        this.paramValues.Add(value);
    }

    private void ClearQueuedParameters()
    {
        this.paramNames.Clear();
        this.paramValues.Clear();
    }

    private int CountQueuedParameters()
    {
        int count = this.paramNames.Count;
        return count;
    }

    public void QueueUpdateValue(string column, object value)
    {
        if (this.Connection == null)
        {
            return;
        }
        this.updateColumns.Add(column);
        this.updateValues.Add(value);
    }

    public void BeginBatch(SqlCommandKind kind, string table)
    {
        if (this.Connection == null)
        {
            return;
        }
        this.commandKind = kind;
        // Only the update lists are reset here; queued parameters and key lists keep their
        // contents until ResetLists runs.
        this.updateColumns = new ArrayList();
        this.updateValues = new ArrayList();
        this.tableName = table;
        this.tableName = table;
    }

    public enum SqlCommandKind
    {
        InsertCommand,
        DeleteCommand
    }

    private string BuildUpdateSql()
    {
        int index = 0;
        string format = StringTable.GetString(195939114);
        string sql = string.Empty;
        string columns = string.Empty;
        string conditions = string.Empty;
        int count = 0;
        count = this.updateColumns.Count;
        // The separator is added after every entry except the last. With columns A and B, the
        // column list is A, separator, B, and each placeholder is a prefix, the column name, a
        // middle string and paramCounter.
        for (index = 0; index < count; index++)
        {
            if (index + 1 < count)
            {
                columns += this.updateColumns[index] + StringTable.GetString(195939185);
                conditions += StringTable.GetString(195940314) + this.updateColumns[index] + StringTable.GetString(195939198) + this.paramCounter.ToString() + StringTable.GetString(195939185);
            }
            else
            {
                columns += this.updateColumns[index];
                conditions += StringTable.GetString(195940314) + this.updateColumns[index] + StringTable.GetString(195939198) + this.paramCounter.ToString();
            }
        }
        // The template gets the table name as {0}, the column list as {1} and the placeholder list
        // as {2}.
        sql = string.Format(format, this.tableName, columns, conditions);
        count = this.updateValues.Count;
        // Each queued parameter name is built the same way as its placeholder, so the names line
        // up. This loop counts values but indexes columns, which relies on QueueUpdateValue always
        // adding the two together.
        for (index = 0; index < count; index++)
        {
            this.AddQueuedParameter(StringTable.GetString(195940314) + this.updateColumns[index] + StringTable.GetString(195939198) + this.paramCounter.ToString(), this.updateValues[index]);
        }
        return sql;
    }

    private string BuildRowSql(ResultState kind)
    {
        int index = 0;
        string format = string.Empty;
        // Kinds other than InsertCommand and UpdateCommand leave the format empty, so
        // string.Format returns an empty string.
        if (kind == ResultState.InsertCommand)
        {
            format = StringTable.GetString(195939178);
        }
        else if (kind == ResultState.UpdateCommand)
        {
            format = StringTable.GetString(195939139);
        }
        string pairs = string.Empty;
        string sql = string.Empty;
        int count = 0;
        try
        {
            count = this.keyNames.Count;
            for (index = 0; index < count; index++)
            {
                // Each placeholder name joins the key name, its index and paramCounter. Key "id"
                // at index 0 with paramCounter 3 becomes id03, so repeated key names still get
                // distinct parameters.
                pairs = pairs + this.keyNames[index] + StringTable.GetString(195938470) + this.keyTypes[index] + StringTable.GetString(195938478) + this.keyNames[index] + index.ToString() + this.paramCounter.ToString() + StringTable.GetString(195938470) + this.keyFlags[index] + StringTable.GetString(195938470);
            }
        }
        catch (Exception)
        {
        }
        // If there are no keys, or the first entry threw, a stored fallback text is used in place
        // of the empty list.
        if (pairs.Trim().Equals(string.Empty) == true)
        {
            pairs = StringTable.GetString(195938455);
        }
        sql = string.Format(format, this.tableName, pairs);
        // If the parallel key lists have different lengths, the indexer throws and the catch keeps
        // whatever was built up to that point.
        try
        {
            count = this.keyNames.Count;
            for (index = 0; index < count; index++)
            {
                this.AddQueuedParameter(StringTable.GetString(195940314) + this.keyNames[index] + index.ToString() + this.paramCounter.ToString(), this.keyValues[index]);
            }
        }
        catch (Exception)
        {
        }
        return sql;
    }

    public int FillDataTable(string name, ref DataTable table)
    {
        int result = -1;
        DataTable filled = new DataTable(name);
        filled.Columns.Clear();
        filled.Clear();
        SQLiteDataAdapter adapter = new SQLiteDataAdapter(this.Command);
        try
        {
            adapter.Fill(filled);
            result = 0;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            result = 10;
            return result;
        }
        this.Command = null;
        table = filled;
        adapter.Dispose();
        adapter = null;
        return result;
    }

    public DataTable ExecuteQuery(string sql, out string error, out int result)
    {
        DataTable table = new DataTable(StringTable.GetString(195938432));
        string message = string.Empty;
        int code = -1;
        SQLiteCommand command = new SQLiteCommand(this.Connection);
        command.CommandText = sql;
        // A table is returned in every case. On failure it is whatever was loaded before the
        // exception, result is 1 and error holds the message; no message box is shown.
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            table.Load(reader);
            reader.Close();
            code = 0;
        }
        catch (Exception ex)
        {
            code = 1;
            message = ex.Message;
        }
        result = code;
        error = message;
        return table;
    }

    public int ReadSchema(string table, ref DataTable schema, out string error, bool releaseCommand)
    {
        int result = -1;
        SQLiteCommand command;
        string message = string.Empty;
        DataTable schemaTable = null;
        command = new SQLiteCommand(this.Connection);
        // The table name is appended directly to the stored query prefix, so it has to be a valid
        // SQL identifier as written.
        command.CommandText = StringTable.GetString(195938540) + table;
        try
        {
            // KeyInfo asks the provider for key and uniqueness details, so the schema rows
            // describe primary-key columns as well as names and types. On failure the method
            // returns 10 and schema is set to null.
            SQLiteDataReader reader = command.ExecuteReader(CommandBehavior.KeyInfo);
            schemaTable = reader.GetSchemaTable();
            reader.Close();
            result = 0;
        }
        catch (Exception ex)
        {
            result = 10;
            message = ex.Message;
        }
        if (releaseCommand == true)
        {
            command = null;
        }
        schema = schemaTable;
        error = message;
        return result;
    }

    public void CloseConnection()
    {
        try
        {
            // The connection is only closed and released when it is open. Any exception, including
            // one from a null Connection, is swallowed, so calling this twice does nothing the
            // second time.
            if (this.Connection.State == ConnectionState.Open)
            {
                this.Connection.Close();
                this.Connection = null;
            }
        }
        catch (Exception)
        {
        }
    }
}

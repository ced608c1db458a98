/*
 * Another name of DataAccess, used by the export, import and report code: each call goes to a
 * DataAccess on the runner's connection. Failures of a run surface as DataAccessException (the
 * CommandException DataAccess throws), or as a count and a message from the overloads with an out
 * error. Beyond DataAccess it can update a key/value table: ofu(valueColumn, keyColumn,
 * groupColumn) after ofu(Update, table) names the columns, each ofu(key, value, group) queues one
 * row, and ofw() writes them.
 */
using System.Collections.Generic;
using System.Data;

public sealed class QueryRunner
{
    public enum CommandOption
    {
        Delete,
        Insert,
        Update
    }

    private readonly DataAccess access;
    private string table = string.Empty;
    private string[] keyedColumns;
    private readonly List<object[]> keyedRows = new List<object[]>();

    public QueryRunner(ConnectionSettings2 settings)
    {
        this.access = new DataAccess(settings);
    }

    public void ofu(string sql) { this.keyedColumns = null; this.access.uf(sql); }
    public void SetCommand(string sql) { this.ofu(sql); }
    public void SetCommandText(string sql) { this.ofu(sql); }
    public void SetQuery(string sql) { this.ofu(sql); }
    public void SetSql(string sql) { this.ofu(sql); }
    public void Run(string sql) { this.ofu(sql); }

    public void ofu(string name, object value) { this.access.uf(name, value); }
    public void AddParameter(string name, object value) { this.ofu(name, value); }
    public void Run(string name, object value) { this.ofu(name, value); }

    public int ofu(string tableName, ref DataTable result) { return this.access.uf(tableName, ref result); }
    public int Fill(string tableName, ref DataTable result) { return this.ofu(tableName, ref result); }
    public int FillTable(string tableName, ref DataTable result) { return this.ofu(tableName, ref result); }
    public int Run(string tableName, ref DataTable result) { return this.ofu(tableName, ref result); }

    /// <summary>Reads like ofu(tableName, ref result), and gives the database's message on failure. All callers pass true for the last argument.</summary>
    public int ofu(string tableName, ref DataTable result, out string error, bool newTable)
    {
        return this.access.Fill(tableName, ref result, out error);
    }

    /// <summary>Sets how long each command may run, in seconds; 0 means no limit.</summary>
    public void ofu(int seconds) { this.access.SetTimeout(seconds); }
    public void DataOperations(int seconds) { this.ofu(seconds); }

    /// <summary>Runs what was set up; returns 0, or 1 with the database's message.</summary>
    public int ofu(out string error)
    {
        error = string.Empty;
        try
        {
            this.ofw();
            return 0;
        }
        catch (DataAccessException ex)
        {
            error = ex.Message;
            return 1;
        }
    }

    public void ofu(CommandOption option, string table)
    {
        this.keyedColumns = null;
        this.table = table;
        this.access.uf(option == CommandOption.Insert ? DataAccess.CallKind.Insert : option == CommandOption.Update ? DataAccess.CallKind.Update : DataAccess.CallKind.bpr, table);
    }

    public void Run(CommandOption option, string table) { this.ofu(option, table); }
    public void BeginCommand(global::CommandOption option, string table) { this.ofu(option == global::CommandOption.Insert ? CommandOption.Insert : CommandOption.Update, table); }

    public void ofv(string column, object value) { this.access.ug(column, value); }
    public void ofw(string column, object value) { this.ofv(column, value); }
    public void AddField(string column, object value) { this.ofv(column, value); }
    public void AddValue(string column, object value) { this.ofv(column, value); }
    public void SetField(string column, object value) { this.ofv(column, value); }

    public void ofu(string column, string parameter, object value, string joiner) { this.access.uf(column, parameter, value, joiner); }
    public void AddCondition(string column, string parameter, object value, string joiner) { this.ofu(column, parameter, value, joiner); }

    public void ofu(string valueColumn, string keyColumn, string groupColumn)
    {
        this.keyedColumns = new string[] { valueColumn, keyColumn, groupColumn };
        this.keyedRows.Clear();
    }

    public void ofu(string key, object value, string group)
    {
        this.keyedRows.Add(new object[] { key, value, group });
    }

    /// <summary>Runs what was set up (each queued key/value row in turn). Returns 0; a refused command throws.</summary>
    public int ofw()
    {
        if (this.keyedColumns == null)
            return this.access.uh();
        foreach (object[] row in this.keyedRows)
        {
            this.access.uf(DataAccess.CallKind.Update, this.table);
            this.access.ug(this.keyedColumns[0], row[1]);
            this.access.uf(this.keyedColumns[1], "=", row[0], "and");
            this.access.uf(this.keyedColumns[2], "=", row[2], string.Empty);
            this.access.uh();
        }
        this.keyedRows.Clear();
        return 0;
    }

    public int ofv() { return this.ofw(); }
    public int zjz() { return this.ofw(); }
    public int StringExecute() { return this.ofw(); }
    public int ExecuteCommand() { return this.ofw(); }
    public int Save() { return this.ofw(); }

    /// <summary>1 when a row of table has column equal to value, else 0.</summary>
    public int Run(string table, string column, object value) { return this.access.uf(table, column, value); }

    /// <summary>The number of tables of this name in the database (0 or more).</summary>
    public int zjy(string tableName)
    {
        this.ofu("select count(*) from information_schema.tables where lower(table_name) = lower(@name)");
        this.ofu("@name", tableName);
        return System.Convert.ToInt32(this.access.Scalar());
    }
}

/*
 * Runs commands against the program's PostgreSQL database through Npgsql, one connection per call.
 * Two ways of use share one object:
 *  - a command text (uf(sql), Prepare, SetQuery, ...) with named parameters (uf("@name", value),
 *    AddParameter, ...), then read into a table (uf(tableName, ref table), Fill, ...) or run
 *    (ug(), Execute, ...);
 *  - a statement built from a kind and a table (uf(CallKind, table), ...), column values
 *    (ug/uh(name, value), Apply, ...) and conditions (uf(column, parameter, value, joiner)), then
 *    run (uh(), Apply(), ...).
 * Reads return the number of errors (0 = success). Runs return 0 and throw CommandException when
 * the database refuses the command. The many names are the ones the forms call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Npgsql;

public sealed class DataAccess
{
    public enum CallKind
    {
        Append,
        bpr,
        Edit,
        INSERT,
        Insert,
        UPDATE,
        Update
    }

    private readonly ConnectionSettings2 settings;
    private string commandText = string.Empty;
    private CommandType commandType = CommandType.Text;
    private int commandTimeout = 30;
    private readonly List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
    // Statement being built: kind 'I', 'U' or 'D' ('\0' while a command text is in use).
    private char statementKind;
    private string statementTable = string.Empty;
    private readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
    private readonly StringBuilder conditions = new StringBuilder();

    public DataAccess(ConnectionSettings2 settings)
    {
        this.settings = settings;
    }

    // ---- command text and parameters -------------------------------------------------------

    public void uf(string sql)
    {
        this.commandText = sql;
        this.commandType = CommandType.Text;
        this.statementKind = '\0';
        this.parameters.Clear();
        this.values.Clear();
        this.conditions.Length = 0;
    }

    public void Prepare(string sql) { this.uf(sql); }
    public void SetCommand(string sql) { this.uf(sql); }
    public void SetQuery(string sql) { this.uf(sql); }
    public void AddSql(string sql) { this.uf(sql); }
    public void AddSQLString(string sql) { this.uf(sql); }
    public void Query(string sql) { this.uf(sql); }

    public void PrepareStoreProcedure(string name)
    {
        this.uf(name);
        this.commandType = CommandType.StoredProcedure;
    }

    public void uf(string name, object value)
    {
        this.parameters.Add(Parameter(name, value));
    }

    public void AddParameter(string name, object value) { this.uf(name, value); }
    public void AddCommandParam(string name, object value) { this.uf(name, value); }
    public void AddSql(string name, object value) { this.uf(name, value); }
    public void Prepare(string name, object value) { this.uf(name, value); }
    public void Query(string name, object value) { this.uf(name, value); }
    public void AppendInputParameter(string name, object value) { this.uf(name, value); }

    /// <summary>No argument sets the command text; one argument adds it as the parameter's value.</summary>
    public void Query(string text, params object[] args)
    {
        if (args.Length == 0)
            this.uf(text);
        else
            this.uf(text, args[0]);
    }

    /// <summary>Sets how long a command may run, in seconds; 0 lets it run without limit.</summary>
    public void SetTimeout(int seconds)
    {
        this.commandTimeout = seconds;
    }

    /// <summary>
    /// Runs the command text and puts its rows into a new table of the given name. Returns the
    /// number of errors, so 0 means the table was read.
    /// </summary>
    public int uf(string tableName, ref DataTable table)
    {
        string error;
        return this.Fill(tableName, ref table, out error);
    }

    public int Fill(string tableName, ref DataTable table, out string error)
    {
        error = string.Empty;
        try
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(this.settings.GetConnectionString()))
            using (NpgsqlCommand command = this.CreateCommand(connection))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                DataTable result = new DataTable(tableName);
                adapter.Fill(result);
                table = result;
            }
            return 0;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return 1;
        }
    }

    public int Fill(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int FillTable(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int Query(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int Prepare(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int ExecuteSQLAdaptor(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int ExecuteNonQuery(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }

    /// <summary>Returns 1 when a row of table has column equal to value, 0 when none has, -1 when the database cannot tell.</summary>
    public int uf(string table, string column, object value)
    {
        this.uf("select count(*) from " + table + " where " + column + " = @value");
        this.uf("@value", value);
        try
        {
            return Convert.ToInt64(this.Scalar()) > 0 ? 1 : 0;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    public int CheckExists(string table, string column, object value) { return this.uf(table, column, value); }
    public int CountExisting(string table, string column, object value) { return this.uf(table, column, value); }
    public int CountMatches(string table, string column, object value) { return this.uf(table, column, value); }
    public int CountRows(string table, string column, object value) { return this.uf(table, column, value); }
    public int RecordExists(string table, string column, object value) { return this.uf(table, column, value); }
    public int Prepare(string table, string column, object value) { return this.uf(table, column, value); }

    // ---- statements built from kind, table, values and conditions ----------------------------

    public void uf(CallKind kind, string table)
    {
        this.uf(string.Empty);
        this.statementTable = table;
        switch (kind)
        {
            case CallKind.Append:
            case CallKind.INSERT:
            case CallKind.Insert:
                this.statementKind = 'I';
                break;
            case CallKind.bpr:
                this.statementKind = 'D';
                break;
            default:
                this.statementKind = 'U';
                break;
        }
    }

    public void Prepare(CallKind kind, string table) { this.uf(kind, table); }
    public void BeginCommand(CallKind kind, string table) { this.uf(kind, table); }
    public void PrepareTableAppendRow(CallKind kind, string table) { this.uf(kind, table); }
    public void Query(CallKind kind, params object[] args) { this.uf(kind, (string)args[0]); }

    /// <summary>Gives a column its value in the statement being built.</summary>
    public void ug(string column, object value)
    {
        this.values.Add(new KeyValuePair<string, object>(column, value));
    }

    public void uh(string column, object value) { this.ug(column, value); }
    public void Apply(string column, object value) { this.ug(column, value); }
    public void AddInsertValue(string column, object value) { this.ug(column, value); }
    public void AddUpdateValue(string column, object value) { this.ug(column, value); }
    public void AddValue(string column, object value) { this.ug(column, value); }
    public void StateSetValue(string column, object value) { this.ug(column, value); }
    public void StateModifyValue(string column, object value) { this.ug(column, value); }

    /// <summary>
    /// Adds "column = value" to the statement's conditions; joiner (for instance AND) links it to
    /// the next condition. The value is bound to a parameter of its own, so a column can be both set
    /// and matched.
    /// </summary>
    public void uf(string column, string parameter, object value, string joiner)
    {
        string name = "@w" + this.parameters.Count;
        this.conditions.Append(Condition(column, parameter, name)).Append(' ').Append(joiner).Append(' ');
        this.parameters.Add(Parameter(name, value));
    }

    public void AddCondition(string column, string parameter, object value, string joiner) { this.uf(column, parameter, value, joiner); }
    public void AppendBinding(string column, string parameter, object value, string joiner) { this.uf(column, parameter, value, joiner); }
    public void Query(string column, string parameter, object[] args) { this.uf(column, parameter, args[0], (string)args[1]); }

    // ---- running --------------------------------------------------------------------------

    /// <summary>
    /// Runs the statement being built, or else the command text. Returns 0; a refused command
    /// throws CommandException.
    /// </summary>
    public int uh()
    {
        try
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(this.settings.GetConnectionString()))
            using (NpgsqlCommand command = this.CreateCommand(connection))
            {
                command.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            PostgresException refused = ex as PostgresException;
            throw new CommandException(ex.Message, refused != null ? refused.SqlState : string.Empty, ex);
        }
        return 0;
    }

    public int ug() { return this.uh(); }
    public int voi() { return this.uh(); }
    public int Apply() { return this.uh(); }
    public int Execute() { return this.uh(); }
    // EntryForm and InvoiceForm call the query steps Execute: the SQL text, a parameter, the run.
    public void Execute(string sql) { this.uf(sql); }
    public void Execute(string name, object value) { this.uf(name, value); }
    public int Execute(string tableName, ref DataTable table) { return this.uf(tableName, ref table); }
    public int ExecuteCommand() { return this.uh(); }
    public int ExecuteInsert() { return this.uh(); }
    public int ExecuteNonQuery() { return this.uh(); }
    public int ExecuteScript() { return this.uh(); }

    /// <summary>Runs the command text and returns the first column of its first row.</summary>
    public object Scalar()
    {
        using (NpgsqlConnection connection = new NpgsqlConnection(this.settings.GetConnectionString()))
        using (NpgsqlCommand command = this.CreateCommand(connection))
        {
            return command.ExecuteScalar();
        }
    }

    /// <summary>Opens the connection and builds the command for what was set up.</summary>
    private NpgsqlCommand CreateCommand(NpgsqlConnection connection)
    {
        connection.Open();
        NpgsqlCommand command = new NpgsqlCommand(this.commandText, connection);
        command.CommandType = this.commandType;
        command.CommandTimeout = this.commandTimeout;
        foreach (NpgsqlParameter parameter in this.parameters)
            command.Parameters.Add(parameter.Clone());
        if (this.statementKind != '\0')
            command.CommandText = Statement(this.statementKind, this.statementTable, this.values, this.conditions.ToString(), command.Parameters);
        return command;
    }

    /// <summary>
    /// Writes the insert, update or delete of kind 'I', 'U' or 'D' for table, binding each column's
    /// value to a new parameter of the command. conditions is the text after WHERE.
    /// </summary>
    internal static string Statement(char kind, string table, List<KeyValuePair<string, object>> columns, string conditions, NpgsqlParameterCollection bound)
    {
        List<string> names = new List<string>();
        List<string> placeholders = new List<string>();
        List<string> settings = new List<string>();
        foreach (KeyValuePair<string, object> pair in columns)
        {
            string name = "@v" + bound.Count;
            bound.Add(Parameter(name, pair.Value));
            names.Add(Name(pair.Key));
            placeholders.Add(name);
            settings.Add(Name(pair.Key) + " = " + name);
        }
        string where = conditions.Trim().Length > 0 ? " where " + conditions : string.Empty;
        if (kind == 'I')
            return "insert into " + Name(table) + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", placeholders) + ")";
        if (kind == 'U')
            return "update " + Name(table) + " set " + string.Join(", ", settings) + where;
        return "delete from " + Name(table) + where;
    }

    /// <summary>
    /// The text of one condition. parameter is the name its value is bound under, or else the
    /// comparison itself (=, <, >, <=, >=, <>, like), which some callers give there.
    /// </summary>
    internal static string Condition(string column, string parameter, string name)
    {
        string comparison = parameter.Trim().ToLowerInvariant();
        if (comparison != "like" && comparison.Trim('=', '<', '>', '!').Length > 0)
            comparison = "=";
        return Name(column) + " " + comparison + " " + name;
    }

    /// <summary>
    /// A parameter for value (null as DBNull). Text goes with no type of its own, so the database
    /// reads it as the type of the column it is written to or compared with, as text typed into an
    /// editor is meant.
    /// </summary>
    internal static NpgsqlParameter Parameter(string name, object value)
    {
        NpgsqlParameter parameter = new NpgsqlParameter(name, value ?? DBNull.Value);
        if (value is string)
            parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Unknown;
        return parameter;
    }

    /// <summary>A plain name stays as written; one with other characters (a space) or a leading digit is quoted.</summary>
    internal static string Name(string name)
    {
        if (name.Length > 0 && char.IsDigit(name[0]))
            return "\"" + name + "\"";
        foreach (char c in name)
        {
            if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                return "\"" + name + "\"";
        }
        return name;
    }
}

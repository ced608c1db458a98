/*
 * The batch that the forms queue their changes into and then commit as one transaction.
 * dly(kind, table) starts a statement, dlz(name, value) gives a column its value (for a Query
 * statement, binds a parameter of the text set by dly(sql)), dly(column, parameter, value, joiner)
 * adds a condition and dlz() closes the statement. dly(out error) runs every queued statement in
 * order on one connection and commits them together: 0 when all ran, -2 when a row with the same
 * key already exists, -1 for any other refusal, with the database's message in error. Nothing is
 * kept when any statement fails. The other names are the ones the forms call.
 */
using System;
using System.Collections.Generic;
using Npgsql;

public sealed class RecordWriter
{
    public enum BatchKind
    {
        Add, Del, del, DELETE, Delete, delete, DeleteWhere, eDel, Edit, Hapus, ins, INSERT, Insert, insert,
        InsertInto, Isi, oms, Posting, Procedure, qea, qeb, qed, Query, Ubah, upd, UPDATE, Update, update,
        UpdateWhere
    }

    private sealed class Statement
    {
        public char Kind;
        public string Table;
        public string Text = string.Empty;
        public readonly List<KeyValuePair<string, object>> Values = new List<KeyValuePair<string, object>>();
        public readonly List<KeyValuePair<string, object>> Bound = new List<KeyValuePair<string, object>>();
        public string Conditions = string.Empty;
    }

    private readonly List<Statement> statements = new List<Statement>();
    private Statement current;

    public void dly(BatchKind kind, string table)
    {
        this.Begin(KindOf(kind.ToString()), table);
    }

    /// <summary>Starts a statement of kind 'I', 'U', 'D', 'Q' (command text) or 'P' (stored procedure).</summary>
    internal void Begin(char kind, string table)
    {
        this.current = new Statement();
        this.current.Kind = kind;
        this.current.Table = table;
    }

    public void Begin(BatchKind kind, string table) { this.dly(kind, table); }
    public void BeginCommand(BatchKind kind, string table) { this.dly(kind, table); }
    public void BeginRecord(BatchKind kind, string table) { this.dly(kind, table); }
    public void BeginRecord(global::BatchKind kind, string table) { this.dly((BatchKind)Enum.Parse(typeof(BatchKind), kind.ToString()), table); }
    public void BeginStatement(BatchKind kind, string table) { this.dly(kind, table); }

    /// <summary>The command text of a Query statement (the procedure's name for a procedure).</summary>
    public void dly(string sql)
    {
        this.current.Text = sql;
    }

    public void dlz(string name, object value)
    {
        if (this.current.Kind == 'Q' || this.current.Kind == 'P')
            this.current.Bound.Add(new KeyValuePair<string, object>(name, value));
        else
            this.current.Values.Add(new KeyValuePair<string, object>(name, value));
    }

    public void Add(string name, object value) { this.dlz(name, value); }
    public void AddValue(string name, object value) { this.dlz(name, value); }
    public void Set(string name, object value) { this.dlz(name, value); }
    public void SetField(string name, object value) { this.dlz(name, value); }
    public void SetValue(string name, object value) { this.dlz(name, value); }

    /// <summary>Adds "column = value" to the statement's conditions, linked by joiner to the next.</summary>
    public void dly(string column, string parameter, object value, string joiner)
    {
        string name = "@w" + this.current.Bound.Count;
        this.current.Conditions += DataAccess.Condition(column, parameter, name) + " " + joiner + " ";
        this.current.Bound.Add(new KeyValuePair<string, object>(name, value));
    }

    public void dlz(string column, string parameter, object value, string joiner) { this.dly(column, parameter, value, joiner); }
    public void AddCondition(string column, string parameter, object value, string joiner) { this.dly(column, parameter, value, joiner); }
    public void AddValue(string column, string parameter, object value, string joiner) { this.dly(column, parameter, value, joiner); }
    public void SetValue(string column, string parameter, object value, string joiner) { this.dly(column, parameter, value, joiner); }
    public void Where(string column, string parameter, object value, string joiner) { this.dly(column, parameter, value, joiner); }

    /// <summary>Queues the statement begun last.</summary>
    public void dlz()
    {
        this.statements.Add(this.current);
        this.current = null;
    }

    public void End() { this.dlz(); }
    public void EndCommand() { this.dlz(); }
    public void EndRecord() { this.dlz(); }
    public void EndStatement() { this.dlz(); }
    public void Commit() { this.dlz(); }

    public int dly(out string error)
    {
        error = string.Empty;
        try
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionSettings.MainConnectionString.GetConnectionString()))
            {
                connection.Open();
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    foreach (Statement statement in this.statements)
                    {
                        using (NpgsqlCommand command = new NpgsqlCommand(statement.Text, connection, transaction))
                        {
                            foreach (KeyValuePair<string, object> pair in statement.Bound)
                                command.Parameters.Add(DataAccess.Parameter(pair.Key, pair.Value));
                            if (statement.Kind == 'P')
                                command.CommandType = System.Data.CommandType.StoredProcedure;
                            else if (statement.Kind != 'Q')
                                command.CommandText = DataAccess.Statement(statement.Kind, statement.Table, statement.Values, statement.Conditions, command.Parameters);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            this.statements.Clear();
            return 0;
        }
        catch (Exception ex)
        {
            // A transaction left without its commit is rolled back as it is disposed.
            error = ex.Message;
            PostgresException refused = ex as PostgresException;
            return refused != null && refused.SqlState == "23505" ? -2 : -1;
        }
    }

    public int Execute(out string error) { return this.dly(out error); }
    public int Commit(out string error) { return this.dly(out error); }

    /// <summary>'I'nsert, 'U'pdate, 'D'elete or 'Q'uery for a kind's name, in the forms' languages.</summary>
    private static char KindOf(string kind)
    {
        switch (kind.ToLowerInvariant())
        {
            case "add": case "ins": case "insert": case "insertinto": case "isi": case "posting": case "qea":
                return 'I';
            case "edit": case "upd": case "update": case "updatewhere": case "ubah": case "qeb":
                return 'U';
            case "query":
                return 'Q';
            default:
                return 'D';
        }
    }
}

/*
 * Keeps one connection to the main database open between OpenConnection (wco) and
 * CloseConnection, and reads query results into tables on it (QueryTable, ldy).
 */
using System.Data;
using Npgsql;

public sealed class DatabaseClient
{
    private readonly ConnectionSettings2 connection = new ConnectionSettings2();

    public void OpenConnection()
    {
        this.connection.SetConnectionString(ConnectionSettings.MainConnectionString.GetConnectionString());
        this.connection.Open();
    }

    public void wco() { this.OpenConnection(); }

    public DataTable QueryTable(string sql)
    {
        DataTable table = new DataTable();
        using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sql, this.connection.stm()))
            adapter.Fill(table);
        return table;
    }

    public DataTable ldy(string sql) { return this.QueryTable(sql); }

    public void CloseConnection()
    {
        this.connection.Close();
    }
}

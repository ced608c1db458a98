/*
 * Holds one PostgreSQL connection string and, once Open or stm is called, one shared connection on
 * it. DataAccess and the other data classes take their connection string from here.
 */
using System.Data;
using Npgsql;

public class ConnectionSettings2
{
    private string connectionString = string.Empty;
    private NpgsqlConnection connection;

    public string GetConnectionString()
    {
        return this.connectionString;
    }

    /// <summary>The connection string, which is also what a licence check is built on.</summary>
    public string GetLicenseKey() { return this.GetConnectionString(); }
    public string wlm() { return this.GetConnectionString(); }

    public void SetConnectionString(string value)
    {
        this.Close();
        this.connectionString = value;
    }

    public void Open()
    {
        this.stm();
    }

    /// <summary>The shared connection, opened first when it is not open.</summary>
    public NpgsqlConnection stm()
    {
        if (this.connection == null)
            this.connection = new NpgsqlConnection(this.connectionString);
        if (this.connection.State != ConnectionState.Open)
            this.connection.Open();
        return this.connection;
    }

    public void Close()
    {
        if (this.connection != null)
            this.connection.Close();
        this.connection = null;
    }
}

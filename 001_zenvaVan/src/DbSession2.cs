/*
 * A connection session under the names the export and refresh code uses: hou(text) sets the
 * connection string, hou(bool) opens and reports, hov opens, hou() hands out the open connection.
 */
using System;
using Npgsql;

public sealed class DbSession2 : ConnectionSettings2
{
    public void hou(string connectionString) { this.SetConnectionString(connectionString); }

    /// <summary>
    /// Opens the connection (closing it first when reopen is true). Returns 0 when it is open, 1
    /// when the database cannot be reached.
    /// </summary>
    public int hou(bool reopen)
    {
        if (reopen)
            this.Close();
        try
        {
            this.Open();
            return 0;
        }
        catch (Exception)
        {
            return 1;
        }
    }

    public NpgsqlConnection hou() { return this.stm(); }
    public void hov() { this.Open(); }
    public string zcz() { return this.GetConnectionString(); }
}

/*
 * DataAccess on the main connection under static names (used by the grid editor form).
 */
using System.Data;

/// <summary>
/// Static methods over one DataAccess on the main connection string. Several are two names for one
/// call: SetQuery and Execute(sql) match, as do AddParameter and Execute(name, value), and Execute
/// and Fill with a table.
/// </summary>
public static class Database
{
    /// <summary>
    /// Built once, when the class is first used, and shared by every caller.
    /// </summary>
    private static readonly DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);

    public static void SetQuery(string sql) { access.uf(sql); }
    public static void AddParameter(string name, object value) { access.uf(name, value); }
    public static void Execute(string sql) { access.uf(sql); }
    public static void Execute(string name, object value) { access.uf(name, value); }
    public static int Execute(string tableName, ref DataTable table) { return access.uf(tableName, ref table); }
    public static int Fill(string tableName, ref DataTable table) { return access.uf(tableName, ref table); }
    public static int RecordExists(string table, string column, object value) { return access.uf(table, column, value); }
}

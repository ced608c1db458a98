/*
 * DataAccess on the main connection under static names (used by the invoice form).
 */
using System.Data;

public static class DataAccess2
{
    private static readonly DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);

    public static void Execute(string text, params object[] args) { access.Query(text, args); }
    public static int Exists(string table, string column, object value) { return access.uf(table, column, value); }
    public static int Fill(string tableName, ref DataTable table) { return access.uf(tableName, ref table); }
}

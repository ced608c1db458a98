using System.Data;

/// <summary>
/// EntryForm and InvoiceForm call DataAccess's query steps Execute: the SQL text, a parameter,
/// then the run that fills the table (the same steps as uf).
/// </summary>
internal static class DataAccessNames
{
    public static void Execute(this DataAccess d, string sql) => d.uf(sql);
    public static void Execute(this DataAccess d, string name, object value) => d.uf(name, value);
    public static int Execute(this DataAccess d, string tableName, ref DataTable table) => d.uf(tableName, ref table);
}

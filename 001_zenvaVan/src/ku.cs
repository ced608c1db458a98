/*
 * Builds the script that ExportForm runs to copy a table on the session's database: leq gives
 * "CREATE TABLE target AS SELECT * FROM source", with the rows when withRows is true and
 * "WITH NO DATA" otherwise. ExportForm drops an existing target first.
 */
public sealed class ku
{
    public enum kv
    {
        CopyTable
    }

    private readonly DbSession2 session;
    private readonly kv kind;

    public ku(DbSession2 session, kv kind)
    {
        this.session = session;
        this.kind = kind;
    }

    public string leq(string source, string target, bool withRows)
    {
        return "CREATE TABLE " + Quote(target) + " AS SELECT * FROM " + Quote(source) + (withRows ? string.Empty : " WITH NO DATA");
    }

    private static string Quote(string name)
    {
        return "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}

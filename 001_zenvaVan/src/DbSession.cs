/*
 * Another name of SqliteSession, used by the label report: abw(path) opens the file database,
 * yqw(sql) and yqy() run one statement, abw(Insert, table), abx(column, value) and abx() write
 * one row. Results are 0 for success, nonzero otherwise.
 */
public sealed class DbSession
{
    public enum WriteMode
    {
        Insert
    }

    private readonly SqliteSession session = new SqliteSession();
    private string sql = string.Empty;

    public int abw(string path)
    {
        this.session.SetPath(path);
        return this.session.Open2();
    }

    public void yqw(string sql) { this.sql = sql; }
    public int yqy() { return this.session.ExecuteStatement(this.sql); }

    public void abw(WriteMode mode, string table) { this.session.BeginUpdate(SqliteSession.UpdateKind.Insert, table); }
    public void abx(string column, object value) { this.session.QueueUpdateColumn(column, value); }

    public int abx()
    {
        string error;
        this.session.FlushStatement();
        return this.session.ExecuteNonQuery2(out error);
    }
}

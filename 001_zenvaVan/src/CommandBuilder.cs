/*
 * Another name of RecordWriter, used by the stock and import code: each call goes to a RecordWriter
 * batch. vum(mode, table) starts a statement, vum(sql) gives a text or procedure statement its text,
 * vun(name, value) a value, vum(column, parameter, value, joiner) a condition, vun() queues it and
 * vum(out error) commits the batch.
 */
public sealed class CommandBuilder
{
    public enum BuilderMode
    {
        Delete,
        Insert,
        StoredProcedure,
        TS_EX_VALUE_REFF
    }

    private readonly RecordWriter writer = new RecordWriter();

    public void vum(BuilderMode mode, string table)
    {
        this.writer.Begin(mode == BuilderMode.Insert ? 'I' : mode == BuilderMode.Delete ? 'D' : mode == BuilderMode.StoredProcedure ? 'P' : 'Q', table);
    }

    public void vum(string sql) { this.writer.dly(sql); }
    public void vum(string column, string parameter, object value, string joiner) { this.writer.dly(column, parameter, value, joiner); }
    public void vun(string name, object value) { this.writer.dlz(name, value); }
    public void vun() { this.writer.dlz(); }
    public int vum(out string error) { return this.writer.dly(out error); }
}

/*
 * Another name of RecordWriter, used by the sales document form; every call goes to a RecordWriter.
 */
public sealed class cf
{
    public enum BatchKind
    {
        Delete,
        Insert,
        Update
    }

    /// <summary>The RecordWriter that holds this batch, for helpers that queue into a RecordWriter.</summary>
    public readonly RecordWriter writer = new RecordWriter();

    public void dly(BatchKind kind, string table) { this.writer.dly((RecordWriter.BatchKind)System.Enum.Parse(typeof(RecordWriter.BatchKind), kind.ToString()), table); }
    public void dly(string column, string parameter, object value, string joiner) { this.writer.dly(column, parameter, value, joiner); }
    public void dlz(string name, object value) { this.writer.dlz(name, value); }
    public void dlz() { this.writer.dlz(); }
    public int dly(out string error) { return this.writer.dly(out error); }
}

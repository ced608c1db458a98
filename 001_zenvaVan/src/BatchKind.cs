/*
 * Kinds of statement that a form queues on a RecordWriter (RecordWriter.BeginRecord takes them).
 */
public enum BatchKind
{
    Delete,
    Insert,
    Update
}

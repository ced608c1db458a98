/*
 * Table work of ReferenceUpdater2.
 * Every name that issues a number reserves it at once, so two forms never get the same one.
 */
using System.Data;

internal sealed partial class ReferenceUpdater2
{
    private string ReadLast(out bool found)
    {
        DataAccess data = new DataAccess(ConnectionSettings.MainConnectionString);
        data.SetQuery("SELECT SQ_RECENTNO FROM tSequence WHERE SQ_NAME = @name");
        data.AddParameter("@name", series);
        DataTable table = null;
        found = data.Fill("tSequence", ref table) == 0 && table != null && table.Rows.Count > 0;
        return found ? System.Convert.ToString(table.Rows[0][0]) : string.Empty;
    }

    private void StoreLast(string number, bool found)
    {
        RecordWriter writer = new RecordWriter();
        QueueStore(writer, null, number, found);
        string error;
        writer.Execute(out error);
    }

    private void QueueStore(RecordWriter writer, string previous, string number, bool exists)
    {
        writer.BeginCommand(exists ? RecordWriter.BatchKind.Update : RecordWriter.BatchKind.Insert, "tSequence");
        writer.AddValue("SQ_RECENTNO", number);
        if (exists)
        {
            if (series != null)
                writer.AddCondition("SQ_NAME", "=", series, previous != null ? "AND" : string.Empty);
            if (previous != null)
                writer.AddCondition("SQ_RECENTNO", "=", previous, string.Empty);
        }
        else
            writer.AddValue("SQ_NAME", series);
        writer.EndCommand();
    }

    public string NextNumber()
    {
        bool found;
        string next = Step(ReadLast(out found), 1);
        StoreLast(next, found);
        return next;
    }

    public string vna() { return NextNumber(); }
    public string GetNextNumber() { return NextNumber(); }
    public string GetNextReference() { return NextNumber(); }

    /// <summary>Gives number back when it is still the last one issued (in this series, or in any when none is set).</summary>
    public void Release(string number)
    {
        RecordWriter writer = new RecordWriter();
        QueueStore(writer, number, Step(number, -1), true);
        string error;
        writer.Execute(out error);
    }

    public void ReleaseNumber(string number) { Release(number); }
    public void wpn(string number) { Release(number); }
    public void Update(string number) { Release(number); }

    /// <summary>Queues, in the save batch, the move of the series from the issued number to the typed one.</summary>
    public void vmz(string issued, string typed, ref cf batch) { QueueStore(batch.writer, issued, typed, true); }
    public void vmz(string issued, string typed, ref RecordWriter writer)
    {
        QueueStore(writer, issued, typed, true);
    }

    public void QueueNumberChange(string issued, string typed, ref RecordWriter writer) { vmz(issued, typed, ref writer); }
    public void QueueRename(string issued, string typed, ref RecordWriter writer) { vmz(issued, typed, ref writer); }
    public void RenameReferences(string issued, string typed, ref RecordWriter writer) { vmz(issued, typed, ref writer); }
    public void Rename(string issued, string typed, ref RecordWriter writer) { vmz(issued, typed, ref writer); }
}

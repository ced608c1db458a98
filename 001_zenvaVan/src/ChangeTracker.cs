/*
 * Document-number changes of the grid editor, for callers that hold no number series: the same
 * work as ReferenceUpdater2.
 */
internal static class ChangeTracker
{
    public static void Remove(string number) { new ReferenceUpdater2(null).Release(number); }
    public static void RenameDocument(string oldNumber, string newNumber, ref RecordWriter writer) { ReferenceUpdater.ReplaceCode(oldNumber, newNumber, ref writer); }
}

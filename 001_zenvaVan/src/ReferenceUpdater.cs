/*
 * Static form of ReferenceUpdater2.vmz for callers that hold no series: the series whose last
 * number is the old code moves to the new code, in the caller's batch.
 */
internal static class ReferenceUpdater
{
    public static void ReplaceCode(string oldCode, string newCode, ref RecordWriter writer)
    {
        new ReferenceUpdater2(null).vmz(oldCode, newCode, ref writer);
    }
}

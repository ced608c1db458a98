/*
 * Account balance changes of the grid editor; the same work as BalanceCalculator.QueueAdjustment,
 * either queued in the caller's batch or run at once.
 */
internal static class BalanceLedger
{
    public static void Adjust(string account, string kind, double amount, double applied, ref RecordWriter writer)
    {
        new BalanceCalculator().QueueAdjustment(account, kind, amount, applied, ref writer);
    }

    public static void Adjust(string account, string kind, double amount, double applied)
    {
        RecordWriter writer = new RecordWriter();
        Adjust(account, kind, amount, applied, ref writer);
        string error;
        writer.Execute(out error);
    }
}

/// <summary>EntryForm and LedgerEntryForm queue a balance adjustment with diy on a RecordWriter batch.</summary>
internal static class BalanceCalculatorNames
{
    public static void diy(this BalanceCalculator b, string refNo, string kind, double amount, double applied, ref RecordWriter writer) => b.QueueAdjustment(refNo, kind, amount, applied, ref writer);
}

/*
 * Balance checks of the invoice form; the same work as BalanceCalculator, handed on to it.
 */
internal static class AmountCalculator
{
    public static int CheckLimit(string partner) { return new BalanceCalculator().CheckLimit(partner); }
    public static double GetRequiredAmount(string refNo) { return new BalanceCalculator().diy(refNo); }
    public static void ReverseEntries(string refNo, ref RecordWriter writer) { new BalanceCalculator().QueueRecalculation(refNo, ref writer); }
}

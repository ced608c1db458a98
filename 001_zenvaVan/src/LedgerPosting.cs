/*
 * Stock postings of the invoice form: the same work as BalanceService, handed on to it.
 */
internal static class LedgerPosting
{
    public static System.DateTime GetServerDate() { return BalanceService.GetServerDate(); }
    public static void PostStock(string itemCode, string location, string unit, double quantity, string reference, ref RecordWriter writer) { BalanceService.AdjustStock(itemCode, location, unit, quantity, reference, ref writer); }
    public static void TransferStock(string itemCode, string fromLocation, string fromUnit, double fromQuantity, string toLocation, string toUnit, double toQuantity, string reference, ref RecordWriter writer) { BalanceService.TransferStock(itemCode, fromLocation, fromUnit, fromQuantity, toLocation, toUnit, toQuantity, reference, ref writer); }
    public static void PostCost(string sourceLine, string location, string itemCode, double quantity, double oldQuantity, double newQuantity, ref RecordWriter writer) { BalanceService.PostItemQuantity(sourceLine, location, itemCode, quantity, oldQuantity, newQuantity, ref writer); }
    public static void CancelEntry(string documentNo, string lineNo, string documentType, string status, ref RecordWriter writer) { BalanceService.DeleteLineLinks(documentNo, lineNo, documentType, status, ref writer); }

    /// <summary>Queues a change of the deposit held for a partner (its open balance of kind "deposit").</summary>
    public static void PostDeposit(string partner, double amount, ref RecordWriter writer) { new BalanceCalculator().QueueAdjustment(partner, "deposit", amount, 0.0, ref writer); }
}

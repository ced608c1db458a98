/*
 * Stock and document-link postings of the grid editor. Every posting is queued in the
 * caller's batch (the overloads without a batch run at once), so it commits or fails with the
 * document; a reversal is the same posting with the quantity negated. Tables, none given by the
 * first commit:
 *   stock_moves(item_code, location, unit, quantity, reference): stock on hand = SUM(quantity)
 *   line_balances(line_id, remaining): what is still open on a source line
 *   doc_links(doc_no, doc_type, status, line_no, source_no, item_code, source_line)
 *   item_units(item_code, unit, factor, price)
 */
using System;
using System.Data;

internal static class BalanceService
{
    private static DataRow FirstRow(string sql, params object[] nameValues)
    {
        DataAccess data = new DataAccess(ConnectionSettings.MainConnectionString);
        data.SetQuery(sql);
        for (int i = 0; i + 1 < nameValues.Length; i += 2)
            data.AddParameter((string)nameValues[i], nameValues[i + 1]);
        DataTable table = null;
        if (data.Fill("result", ref table) > 0 || table == null || table.Rows.Count == 0)
            return null;
        return table.Rows[0];
    }

    private static void Run(RecordWriter writer)
    {
        string error;
        writer.Execute(out error);
    }

    public static DateTime GetServerDate()
    {
        DataRow row = FirstRow("SELECT CURRENT_TIMESTAMP");
        return row == null ? DateTime.Now : Convert.ToDateTime(row[0]);
    }

    /// <summary>How many base units one unit of the item holds; fallback when the unit is not set up.</summary>
    public static double GetConversionFactor(string itemCode, string unit, double fallback)
    {
        DataRow row = FirstRow("SELECT factor FROM item_units WHERE item_code = @item AND unit = @unit", "@item", itemCode, "@unit", unit);
        return row == null || row[0] == DBNull.Value ? fallback : Convert.ToDouble(row[0]);
    }

    /// <summary>Unit price of the item, in the document currency at its exchange rate.</summary>
    public static double GetPrice(string itemCode, string customer, string unit, double quantity, string currency, double exchangeRate)
    {
        DataRow row = FirstRow("SELECT price FROM item_units WHERE item_code = @item AND unit = @unit", "@item", itemCode, "@unit", unit);
        double price = row == null || row[0] == DBNull.Value ? 0.0 : Convert.ToDouble(row[0]);
        return exchangeRate > 0.0 ? price / exchangeRate : price;
    }

    /// <summary>2 when the document may not be voided (amounts already applied to it), else 0.</summary>
    public static int GetDocumentStatus(string documentNo, string documentType) { return new BalanceCalculator().Check(documentNo, false); }

    // ---- stock -----------------------------------------------------------------------------

    public static void AdjustStock(string itemCode, string location, string unit, double quantity, string reference, ref RecordWriter writer)
    {
        writer.BeginCommand(RecordWriter.BatchKind.Insert, "stock_moves");
        writer.AddValue("item_code", itemCode);
        writer.AddValue("location", location);
        writer.AddValue("unit", unit);
        writer.AddValue("quantity", quantity);
        writer.AddValue("reference", reference);
        writer.EndCommand();
    }

    public static void AdjustStock(string itemCode, string location, string unit, double quantity, string reference)
    {
        RecordWriter writer = new RecordWriter();
        AdjustStock(itemCode, location, unit, quantity, reference, ref writer);
        Run(writer);
    }

    public static void PostStockMovement(string itemCode, string location, string unit, double quantity, string reference, ref RecordWriter writer)
    {
        AdjustStock(itemCode, location, unit, quantity, reference, ref writer);
    }

    /// <summary>Takes the old quantity out at its location and unit and puts the new one in at the other.</summary>
    public static void TransferStock(string itemCode, string fromLocation, string fromUnit, double fromQuantity, string toLocation, string toUnit, double toQuantity, string reference, ref RecordWriter writer)
    {
        AdjustStock(itemCode, fromLocation, fromUnit, fromQuantity, reference, ref writer);
        AdjustStock(itemCode, toLocation, toUnit, toQuantity, reference, ref writer);
    }

    public static void PostStockTransfer(string itemCode, string fromLocation, string fromUnit, double fromQuantity, string toLocation, string toUnit, double toQuantity, string reference, ref RecordWriter writer)
    {
        TransferStock(itemCode, fromLocation, fromUnit, fromQuantity, toLocation, toUnit, toQuantity, reference, ref writer);
    }

    // ---- source lines and links ------------------------------------------------------------

    /// <summary>
    /// Moves what a document line takes from its source line from oldQuantity to newQuantity:
    /// a new line (0 to q) takes q, a deleted one (q to 0) gives q back.
    /// </summary>
    public static void PostItemQuantity(string sourceLine, string location, string itemCode, double quantity, double oldQuantity, double newQuantity, ref RecordWriter writer)
    {
        writer.dly(RecordWriter.BatchKind.Query, "line_balances");
        writer.dly("UPDATE line_balances SET remaining = remaining - @change WHERE line_id = @line");
        writer.dlz("@change", newQuantity - oldQuantity);
        writer.dlz("@line", sourceLine);
        writer.dlz();
    }

    public static void ReverseEntry(string sourceLine, string location, string itemCode, double quantity, double oldQuantity, double newQuantity, ref RecordWriter writer)
    {
        PostItemQuantity(sourceLine, location, itemCode, quantity, oldQuantity, newQuantity, ref writer);
    }

    /// <summary>Links a document line to the source line it was taken from.</summary>
    public static void ApplySource(string sourceNo, string itemCode, string lineNo, string sourceLine, string documentNo, string documentType, string status, ref RecordWriter writer)
    {
        writer.BeginCommand(RecordWriter.BatchKind.Insert, "doc_links");
        writer.AddValue("doc_no", documentNo);
        writer.AddValue("doc_type", documentType);
        writer.AddValue("status", status);
        writer.AddValue("line_no", lineNo);
        writer.AddValue("source_no", sourceNo);
        writer.AddValue("item_code", itemCode);
        writer.AddValue("source_line", sourceLine);
        writer.EndCommand();
    }

    public static void DeleteLineLinks(string documentNo, string lineNo, string documentType, string status, ref RecordWriter writer)
    {
        writer.BeginCommand(RecordWriter.BatchKind.Delete, "doc_links");
        writer.AddCondition("doc_no", "=", documentNo, "AND");
        writer.AddCondition("line_no", "=", lineNo, "AND");
        writer.AddCondition("doc_type", "=", documentType, "AND");
        writer.AddCondition("status", "=", status, string.Empty);
        writer.EndCommand();
    }

    public static void ReverseEntries(string documentNo, string lineNo, string documentType, string status, ref RecordWriter writer) { DeleteLineLinks(documentNo, lineNo, documentType, status, ref writer); }
    public static void ReverseSource(string documentNo, string lineNo, string documentType, string status, ref RecordWriter writer) { DeleteLineLinks(documentNo, lineNo, documentType, status, ref writer); }

    public static void DeleteDocumentLinks(string documentNo, string documentType, string status, ref RecordWriter writer)
    {
        writer.BeginCommand(RecordWriter.BatchKind.Delete, "doc_links");
        writer.AddCondition("doc_no", "=", documentNo, "AND");
        writer.AddCondition("doc_type", "=", documentType, "AND");
        writer.AddCondition("status", "=", status, string.Empty);
        writer.EndCommand();
    }
}

/*
 * Keeps the open balance of documents and their lines. Tables, none given by the first commit:
 *   balances(ref_no, kind, partner, amount, applied): open balance of a document = amount - applied
 *   line_balances(line_id, ref_no, available, remaining)
 *   partners(code, credit_limit)
 * Changes are queued in the caller's batch as increments, so they commit or fail with the save and
 * a later call with the amounts negated undoes them.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class BalanceCalculator
{
    public BalanceCalculator()
    {
    }

    private static DataTable Query(string sql, string name, object value)
    {
        DataAccess data = new DataAccess(ConnectionSettings.MainConnectionString);
        data.SetQuery(sql);
        data.AddParameter(name, value);
        DataTable table = null;
        if (data.Fill("result", ref table) > 0 || table == null)
            return new DataTable("result");
        return table;
    }

    private static double Sum(string sql, string name, object value)
    {
        DataTable table = Query(sql, name, value);
        return table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value ? 0.0 : Convert.ToDouble(table.Rows[0][0]);
    }

    private static void Queue(RecordWriter writer, string sql, params object[] nameValues)
    {
        writer.dly(RecordWriter.BatchKind.Query, "balances");
        writer.dly(sql);
        for (int i = 0; i + 1 < nameValues.Length; i += 2)
            writer.dlz((string)nameValues[i], nameValues[i + 1]);
        writer.dlz();
    }

    private const string AdjustSql = "UPDATE balances SET amount = amount + @amount, applied = applied + @applied WHERE ref_no = @ref AND kind = @kind";
    private const string AdjustLineSql = "UPDATE line_balances SET available = available + @available, remaining = remaining + @remaining WHERE line_id = @line";
    private const string RecalculateSql = "UPDATE balances SET amount = (SELECT COALESCE(SUM(remaining), 0) FROM line_balances WHERE line_balances.ref_no = balances.ref_no) WHERE ref_no = @ref";

    /// <summary>Queues amount and applied changes to the balance of document refNo of kind.</summary>
    public void QueueAdjustment(string refNo, string kind, double amount, double applied, ref RecordWriter writer)
    {
        Queue(writer, AdjustSql, "@amount", amount, "@applied", applied, "@ref", refNo, "@kind", kind);
    }

    public void diz(string refNo, string kind, double amount, double applied, ref RecordWriter writer) { QueueAdjustment(refNo, kind, amount, applied, ref writer); }

    public void diy(string refNo, string kind, double amount, double applied, ref RecordWriter writer) { QueueAdjustment(refNo, kind, amount, applied, ref writer); }

    public void diy(string refNo, string kind, double amount, double applied, ref cf writer)
    {
        Queue(writer.writer, AdjustSql, "@amount", amount, "@applied", applied, "@ref", refNo, "@kind", kind);
    }

    /// <summary>Queues available and remaining changes to one document line.</summary>
    public void diy(string lineId, double available, double remaining, ref cf writer)
    {
        Queue(writer.writer, AdjustLineSql, "@available", available, "@remaining", remaining, "@line", lineId);
    }

    /// <summary>Queues the document balance to be summed again from its lines, after the line changes of the batch.</summary>
    public void QueueRecalculation(string refNo, ref RecordWriter writer)
    {
        Queue(writer, RecalculateSql, "@ref", refNo);
    }

    public void diz(string refNo, ref RecordWriter writer) { QueueRecalculation(refNo, ref writer); }

    /// <summary>Open balance of a document.</summary>
    public double diy(string refNo)
    {
        return Sum("SELECT SUM(amount - applied) FROM balances WHERE ref_no = @ref", "@ref", refNo);
    }

    /// <summary>
    /// 2 when something has already been applied to the document, so it may not be deleted (with a
    /// message when asked); 0 otherwise.
    /// </summary>
    public int Check(string refNo, bool showMessages)
    {
        if (Sum("SELECT SUM(ABS(applied)) FROM balances WHERE ref_no = @ref", "@ref", refNo) == 0.0)
            return 0;
        if (showMessages)
            MessageBox.Show(string.Format("{0}: amounts are already applied to this document.", refNo), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return 2;
    }

    public int CheckDelete(string refNo, bool showMessages) { return Check(refNo, showMessages); }
    public int diy(string refNo, bool showMessages) { return Check(refNo, showMessages); }

    /// <summary>
    /// -1 while the partner's open balance is within its credit limit (or it has none); 0, after a
    /// message, when the limit is reached.
    /// </summary>
    public int CheckLimit(string partner)
    {
        double limit = Sum("SELECT credit_limit FROM partners WHERE code = @code", "@code", partner);
        if (limit <= 0.0 || Sum("SELECT SUM(amount - applied) FROM balances WHERE partner = @code", "@code", partner) < limit)
            return -1;
        MessageBox.Show(string.Format("{0}: credit limit {1} reached.", partner, limit), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return 0;
    }
}

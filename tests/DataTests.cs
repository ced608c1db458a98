/*
 * Drives RecordWriter batches and DataAccess reads against a live database. Each test makes fresh
 * document numbers, queues header and line statements, commits them in one call and reads the
 * stored rows back through parameterized selects. A commit returns 0 on success and -2 when a
 * header number already exists; a read returns 0, or 1 when the database refuses it.
 */
using System;
using System.Data;
using Xunit;

// The sales return form's own sequence of data calls (JournalEntryForm: number check, one batch for
// header and lines, reload; edit keyed by the loaded number) run against the local PostgreSQL
// that db/setup.sh prepares.
public class DataTests
{
    private readonly DataAccess dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);

    private static string NewNumber()
    {
        // "T" plus 12 hex digits of a new Guid, so repeated runs never meet each other's rows.
        return "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
    }

    private static void QueueReturn(RecordWriter cf, string number, string store)
    {
        // dly(kind, table) opens a statement, each dlz(column, value) adds a column and the bare
        // dlz() closes it.
        cf.dly(RecordWriter.BatchKind.Insert, "pos_o_sales_return_master");
        cf.dlz("master_id", number);
        cf.dlz("from_code", store);
        cf.dlz("doc_date", new DateTime(2026, 12, 18, 9, 30, 0));
        cf.dlz("sl_code", "POS");
        cf.dlz("no_copies", 1);
        cf.dlz("remarks", "");
        // Given as text; the read at 394 expects the numeric column to hold 25.5.
        cf.dlz("doc_amount", "25.5");
        cf.dlz("amount", 25.5);
        cf.dlz();
        for (int line = 1; line <= 2; line++)
        {
            cf.dly(RecordWriter.BatchKind.Insert, "pos_o_sales_return_details");
            // Lines are numbered number-1 and number-2; the edit test deletes number-2.
            cf.dlz("detail_id", number + "-" + line);
            cf.dlz("_id", line);
            cf.dlz("master_id", number);
            cf.dlz("itemcode", "ITEM" + line);
            cf.dlz("qty", 1.5 * line);
            cf.dlz("discount", "0");
            cf.dlz("date_time", DateTime.Now);
            cf.dlz();
        }
    }

    private DataTable Read(string sql, string number)
    {
        // uf(sql) sets the command text, uf(name, value) binds the parameter, and uf(..., ref
        // table) runs the read.
        this.dataAccess.uf(sql);
        this.dataAccess.uf("@master_id", number);
        DataTable table = null;
        Assert.Equal(0, this.dataAccess.uf("select_or_update_records", ref table));
        return table;
    }

    [Fact]
    public void SavesANewReturnAndLoadsItBack()
    {
        string number = NewNumber();
        // This uf overload counts rows whose column holds the value: 0 before the commit, 1 after
        // it.
        Assert.Equal(0, this.dataAccess.uf("pos_o_sales_return_master", "master_id", number));
        RecordWriter cf = new RecordWriter();
        QueueReturn(cf, number, "STORE1");
        string error;
        Assert.Equal(0, cf.dly(out error));
        Assert.Equal(1, this.dataAccess.uf("pos_o_sales_return_master", "master_id", number));

        DataTable header = Read("select * from pos_o_sales_return_master where master_id=@master_id;", number);
        Assert.Equal("STORE1", header.Rows[0]["from_code"]);
        Assert.Equal(25.5m, header.Rows[0]["doc_amount"]);
        Assert.Equal(new DateTime(2026, 12, 18, 9, 30, 0), header.Rows[0]["doc_date"]);
        DataTable lines = Read("select * from pos_o_sales_return_details where master_id=@master_id order by detail_id;", number);
        Assert.Equal(2, lines.Rows.Count);
        Assert.Equal(3.0m, lines.Rows[1]["qty"]);
    }

    [Fact]
    public void SavingAnExistingNumberAgainReturnsMinus2AndWritesNothing()
    {
        string number = NewNumber();
        RecordWriter first = new RecordWriter();
        QueueReturn(first, number, "STORE1");
        string error;
        Assert.Equal(0, first.dly(out error));

        RecordWriter again = new RecordWriter();
        // This line is queued ahead of a header whose number is already stored, so the whole batch
        // must fail and leave it unwritten.
        again.dly(RecordWriter.BatchKind.Insert, "pos_o_sales_return_details");
        again.dlz("detail_id", number + "-9");
        again.dlz("master_id", number);
        again.dlz();
        QueueReturn(again, number, "STORE2");
        Assert.Equal(-2, again.dly(out error));
        Assert.NotEqual(string.Empty, error);
        // The line queued before the refused header was rolled back with it.
        Assert.Equal(0, this.dataAccess.uf("pos_o_sales_return_details", "detail_id", number + "-9"));
    }

    [Fact]
    public void EditingRenumbersTheStoredReturnAndDeletesRemovedLines()
    {
        string number = NewNumber();
        string renamed = NewNumber();
        RecordWriter cf = new RecordWriter();
        QueueReturn(cf, number, "STORE1");
        string error;
        Assert.Equal(0, cf.dly(out error));

        cf = new RecordWriter();
        cf.dly(RecordWriter.BatchKind.Update, "pos_o_sales_return_master");
        cf.dlz("master_id", renamed);
        cf.dlz("from_code", "STORE2");
        // dly(column, parameter, value, ...) adds the where clause matching the old number;
        // master_id itself is changed to the new number.
        cf.dly("master_id", "pos_id", number, string.Empty);
        cf.dlz();
        cf.dly(RecordWriter.BatchKind.Delete, "pos_o_sales_return_details");
        // Only line number-2 is deleted; the lines keep the old master_id, so the count at 445
        // reads them by the old number and expects one.
        cf.dly("detail_id", "pos_id", number + "-2", string.Empty);
        cf.dlz();
        Assert.Equal(0, cf.dly(out error));

        // After the rename no header carries the old number.
        Assert.Equal(0, this.dataAccess.uf("pos_o_sales_return_master", "master_id", number));
        Assert.Equal("STORE2", Read("select * from pos_o_sales_return_master where master_id=@master_id;", renamed).Rows[0]["from_code"]);
        Assert.Equal(1, Read("select * from pos_o_sales_return_details where master_id=@master_id;", number).Rows.Count);
    }

    [Fact]
    public void AReadTheDatabaseRefusesCountsAsAnErrorAndARunThrows()
    {
        DataTable table = null;
        // The table does not exist, so the read returns 1 and leaves the table null instead of
        // throwing.
        this.dataAccess.uf("select * from no_such_table where master_id=@master_id;");
        this.dataAccess.uf("@master_id", "X");
        Assert.Equal(1, this.dataAccess.uf("select_or_update_records", ref table));
        Assert.Null(table);

        // An insert built directly on DataAccess: ug adds a column and uh runs it; an unknown
        // column makes uh throw, and vll returns PostgreSQL's SQLSTATE 42703, undefined column.
        this.dataAccess.uf(DataAccess.CallKind.Insert, "pos_o_sales_return_master");
        this.dataAccess.ug("no_such_column", 1);
        CommandException refused = Assert.Throws<CommandException>(() => this.dataAccess.uh());
        Assert.Equal("42703", refused.vll());
    }
}

/*
 * Checks ValueConverter's helpers on values read from DataTable rows: number and text conversions,
 * discounted line totals, line numbers taken from line ids, and finding, counting and removing
 * rows by column value.
 */
using System;
using System.Data;
using Xunit;

public class ConvTests
{
    [Fact]
    public void RowValuesConvertWithDBNullAndTextAsZero()
    {
        DataTable table = new DataTable();
        table.Columns.Add("qty", typeof(object));
        table.Rows.Add(DBNull.Value);
        table.Rows.Add("12.5");
        table.Rows.Add("abc");
        table.Rows.Add(3);
        // DBNull and text that is not a number both read as 0; DBNull read as text gives an empty
        // string.
        Assert.Equal(0, ValueConverter.wmi(table.Rows[0]["qty"]));
        Assert.Equal(12.5, ValueConverter.ToDouble(table.Rows[1]["qty"]));
        Assert.Equal(0, ValueConverter.yql(table.Rows[2]["qty"]));
        Assert.Equal(3, ValueConverter.wmj(table.Rows[3]["qty"]));
        Assert.Equal(string.Empty, ValueConverter.wmh(table.Rows[0]["qty"]));
    }

    [Fact]
    public void LineTotalTakesEachDiscountFromWhatIsLeft()
    {
        // 2 x 100 less 10% then 50%: 200 -> 180 -> 90.
        Assert.Equal(90, ValueConverter.tca(2, 100, 10, 50, 0, 0), 6);
        // With the same arguments tcb is expected to give 45, half of tca's 90.
        Assert.Equal(45, ValueConverter.tcb(2, 100, 10, 50, 0, 0), 6);
        Assert.Equal(10, ValueConverter.CalculateCost(10, 0, 5, 0, 0, 0), 6);
        Assert.Equal(11, ValueConverter.CalculateCost(10, 5, 2, 1, 1, 1), 6);
    }

    [Fact]
    public void LineNumberIsTheTrailingNumberOfTheLineId()
    {
        // Only the last part after the final "|" counts, so 17; with no digits at all DigitsOnly
        // gives 0.
        Assert.Equal(17, Convert.ToInt32(ValueConverter.wlw("D001|637000000000000000|AB12CD|17")));
        Assert.Equal(0, Convert.ToInt32(ValueConverter.DigitsOnly("D001-")));
    }

    [Fact]
    public void RowsAreFoundAndRemovedByColumnValue()
    {
        DataTable table = new DataTable();
        table.Columns.Add("code");
        table.Rows.Add("A"); table.Rows.Add("B"); table.Rows.Add("A");
        Assert.Equal(1, ValueConverter.FindRowIndex(table, "code", "B"));
        // A value no row holds gives -1.
        Assert.Equal(-1, ValueConverter.tca(table, "code", "C"));
        // The value comes before the column here; both "A" rows go, leaving only "B".
        ValueConverter.wmb(table, "A", "code");
        Assert.Equal(1, ValueConverter.CountRows(table));
        // MonthName and ypy round-trip, so month 12 comes back as 12.
        Assert.Equal(12, ValueConverter.ypy(ValueConverter.MonthName(12)));
    }
}

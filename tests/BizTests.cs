/*
 * Checks two helpers against fixed results: ReferenceUpdater2.Step moves the trailing digits of a
 * number by a step while keeping the text before them and the digit width, and CsvWriter quotes
 * fields that hold a comma or a quote.
 */
using System.IO;
using Xunit;

public class BizTests
{
    /// <summary>
    /// Stepping "0000" down leaves it at "0000", and text with no digits gets the step appended.
    /// </summary>
    [Theory]
    [InlineData("INV0099", 1, "INV0100")]
    [InlineData("0001", -1, "0000")]
    [InlineData("0000", -1, "0000")]
    [InlineData("A", 1, "A1")]
    public void NumberSeriesStepsKeepPrefixAndWidth(string number, int step, string expected)
    {
        Assert.Equal(expected, ReferenceUpdater2.Step(number, step));
    }

    [Fact]
    public void CsvFieldsWithSeparatorsAreQuoted()
    {
        string path = Path.GetTempFileName();
        using (CsvWriter writer = new CsvWriter(path))
        {
            CsvRow row = new CsvRow();
            row.Add("plain");
            row.Add("a,b");
            row.Add("say \"hi\"");
            writer.wzi(row);
        }
        // Embedded quotes are doubled inside the wrapping quotes; TrimStart drops a leading
        // byte-order mark if the writer put one there.
        Assert.Equal("plain,\"a,b\",\"say \"\"hi\"\"\"", File.ReadAllLines(path)[0].TrimStart('\uFEFF'));
        File.Delete(path);
    }
}

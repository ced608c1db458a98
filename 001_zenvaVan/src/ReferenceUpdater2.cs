/*
 * Issues document numbers for one series (the key given to the constructor). The last number
 * issued is kept in tSequence (SQ_NAME, SQ_RECENTNO). A new document takes the next number; a
 * document discarded or deleted gives its number back when it is still the last one issued; when
 * the user types another number over the issued one, the change is queued in the save batch.
 * This part holds the number arithmetic; the table work is in ReferenceUpdater2.Data.cs.
 */
internal sealed partial class ReferenceUpdater2
{
    private string series;

    public ReferenceUpdater2(string series)
    {
        this.series = series;
    }

    /// <summary>
    /// Adds step to the trailing digits of number and keeps its prefix and width:
    /// "INV0099" + 1 = "INV0100", "0001" - 1 = "0000". A number without trailing digits gets "1"
    /// appended; the digits never go below zero.
    /// </summary>
    internal static string Step(string number, int step)
    {
        number = number ?? string.Empty;
        int start = number.Length;
        while (start > 0 && char.IsDigit(number[start - 1]))
            start--;
        string prefix = number.Substring(0, start);
        string digits = number.Substring(start);
        long value = digits.Length == 0 ? 0 : long.Parse(digits);
        value = System.Math.Max(0, value + step);
        return prefix + value.ToString().PadLeft(digits.Length, '0');
    }
}

/*
 * The code line a receipt can carry: printed only while lxm is non-zero (nothing in the code sets
 * it, so it stays off). The line is the print time, the summary value and the code text.
 */
using System;
using System.Globalization;

internal sealed class OutputLog
{
    public static int lxm;

    public string zgz(DateTime printedAt, double value, string codeText)
    {
        return printedAt.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + " "
            + value.ToString("0.00", CultureInfo.InvariantCulture) + " " + codeText;
    }
}

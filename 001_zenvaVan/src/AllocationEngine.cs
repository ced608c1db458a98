/*
 * Fills the look-ups and combos of the entry forms and reads the settings behind a chosen code
 * (partner, currency or document type, item unit, discount, charge and freight rows). The
 * obfuscated names (msv, msw, msy, mta...) and the plain names used in other forms are the same
 * operations; each plain name hands on to the one that does the work. This part holds the rules
 * that need no table; the table work is in AllocationEngine.Data.cs.
 */
using System;
using System.Globalization;

internal sealed partial class AllocationEngine
{
    /// <summary>Shows a quantity without trailing zeros: "3.500" gives "3.5", "2.0" gives "2".</summary>
    public string mte(string quantity)
    {
        double value;
        if (!double.TryParse(quantity, NumberStyles.Any, CultureInfo.CurrentCulture, out value))
            return quantity;
        return value.ToString("0.########", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Stock value of quantity at cost. The stock key of the unit is the number of decimals the
    /// value is kept to; a key that is not a number keeps it unrounded.
    /// </summary>
    public double CalculateBalance(string stockKey, double cost, double quantity)
    {
        int decimals;
        double balance = cost * quantity;
        if (int.TryParse(stockKey, out decimals) && decimals >= 0 && decimals <= 15)
            balance = Math.Round(balance, decimals);
        return balance;
    }
}

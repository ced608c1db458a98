/*
 * The invoice form's name for RateCalculator.ConvertAmount.
 */
internal static class ValueCalculator
{
    public static double Compute(System.DateTime date, double amount, string currency) { return RateCalculator.ConvertAmount(date, amount, currency); }
}

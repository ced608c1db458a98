/*
 * The invoice form's name for RateCalculator.ConvertAmount (kept out of the build with it).
 */
internal static class ValueCalculator
{
    public static double Compute(System.DateTime date, double amount, string currency) { return RateCalculator.ConvertAmount(date, amount, currency); }
}

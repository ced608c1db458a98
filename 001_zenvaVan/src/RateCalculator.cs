/*
 * Converts an amount in a currency to the base currency at the rate valid on a date. Rates come from currency_rates(currency, valid_from, rate),
 * a table the first commit does not give; a currency without a rate counts as the base currency.
 */
using System;
using System.Data;

internal static class RateCalculator
{
    public static double ConvertAmount(DateTime date, double amount, string currency)
    {
        DataAccess data = new DataAccess(ConnectionSettings.MainConnectionString);
        data.SetQuery("SELECT rate FROM currency_rates WHERE currency = @currency AND valid_from <= @date ORDER BY valid_from DESC");
        data.AddParameter("@currency", currency);
        data.AddParameter("@date", date);
        DataTable table = null;
        if (data.Fill("rates", ref table) > 0 || table == null || table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value)
            return amount;
        return amount * Convert.ToDouble(table.Rows[0][0]);
    }
}

/*
 * Runs the month-end closing statements against the database and reports failures through a count
 * plus an accumulated error string. ExecuteMonthUpdates runs a fixed series of statements keyed on
 * month, year and usually location. ProcessMonthTotals acts only when the cached processing month
 * equals AppSettings.ClosingMonth. In that case it carries balances into next-month statements,
 * writes one combined closing amount and advances the stored and in-memory current period.
 * ClearMonthStatus runs a single statement. Each public method assigns a fresh QueryRunner to the
 * shared dataLib field, so calls on one instance should not overlap.
 */
using System;
using System.Data;

#region Monthly Closing
internal sealed class MonthlyReportJob
{

    #region Declarations
    /// <summary>
    /// Reassigned at the start of every public method, and each later step in that method reuses it
    /// through SetQuery, AddParameter and StringExecute.
    /// </summary>
    QueryRunner dataLib;
    /// <summary>
    /// Created only in ProcessMonthTotals, where it turns three lookup keys into ledger codes and
    /// computes row amounts. It stays null until that method runs.
    /// </summary>
    LookupBinder lookupBinder;
    #endregion

    /// <summary>
    /// Does no setup; the runner and binder are created by the methods that use them.
    /// </summary>
    public MonthlyReportJob()
    {

    }

    /// <summary>
    /// Runs the statements in a fixed order, and a failure in one never stops the rest. Each catch
    /// increments err_count and appends that step's own prefix, the exception message and a closing
    /// fragment, so the text shows which steps failed. It returns the number of failed statements,
    /// with 0 meaning all succeeded. For example, if the second and fifth statements throw, it
    /// returns 2 and openingErrors holds those two entries in that order.
    /// </summary>
    public int ExecuteMonthUpdates(int month, int year, out string openingErrors)
    {
        int err_count = 0;
        string err_string = string.Empty;

        dataLib = new QueryRunner(ConnectionSettings.ConnectionString);

        string updateSql = string.Empty;

        this.dataLib.DataOperations(0);

        // Each statement is a fixed fragment, then month, a separator, year, the same separator,
        // the location id and a closing fragment. The values come from plain ToString calls, so
        // month 3 is inserted as "3" with no padding.
        updateSql = StringTable.Get(-1823334494) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            // Only the prefix fragment differs between the catch blocks; it identifies the step in
            // the combined message.
            err_count++;
            err_string += StringTable.Get(-1823377355) + exp.Message + StringTable.Get(-1823355094);
        }

        // This second statement depends on the closing mode. If ClosingMethod matches neither
        // branch, updateSql keeps the text from the previous step and that statement is executed
        // again.
        if (AppSettings.ClosingMethod == AppSettings.ProcessMode.Standard)
        {
            updateSql = StringTable.Get(-1823334504) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        }
        else if (AppSettings.ClosingMethod == AppSettings.ProcessMode.Alternate)
        {
            updateSql = StringTable.Get(-1823334789) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        }
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823376984) + exp.Message + StringTable.Get(-1823355094);
        }

        // Unlike the other steps, this statement carries only month and year and no location id.
        updateSql = StringTable.Get(-1823334827) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823377681) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823334853) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823377499) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823334888) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823334686) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823334679) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823383402) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823334734) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823383193) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823334765) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823383100) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823342219) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823342245) + exp.Message + StringTable.Get(-1823355094);
        }

        updateSql = StringTable.Get(-1823342272) + (month).ToString() + StringTable.Get(-1823355763) + (year).ToString() + StringTable.Get(-1823355763) + AppSettings.LocationId.ToString() + StringTable.Get(-1823247306);
        this.dataLib.SetQuery(updateSql);
        try
        {
            this.dataLib.StringExecute();
        }
        catch (Exception exp)
        {
            err_count++;
            err_string += StringTable.Get(-1823342303) + exp.Message + StringTable.Get(-1823355094);
        }

        // Always assigned; it stays empty when every statement succeeded.
        openingErrors = err_string;
        return err_count;
    }

    /// <summary>
    /// Executes one statement built with month and year values of 0. It returns 1 when the
    /// statement throws and 0 when it ran, so callers can tell whether it succeeded.
    /// </summary>
    public int ClearMonthStatus(int month, int year)
    {
        string updateSql = string.Empty;
        int statusMonth = 0;
        int statusYear = 0;

        dataLib = new QueryRunner(ConnectionSettings.ConnectionString);

        updateSql = StringTable.Get(-1823247269) + (statusMonth).ToString() + StringTable.Get(-1823355763) + (statusYear).ToString() + StringTable.Get(-1823247306);
        dataLib.SetQuery(updateSql);
        try
        {
            dataLib.StringExecute();
        }
        catch (Exception)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// All work happens inside the closing-month branch; for any other processing month it returns
    /// 0 with an empty error string. Most steps, like ExecuteMonthUpdates, count failures and keep
    /// going. The balance query is the exception: a positive FillTable result returns that value at
    /// once, with a fixed message instead of the collected errors.
    /// </summary>
    public int ProcessMonthTotals(int month, int year, out string openingErrors)
    {
        string updateSql;
        int err_count = 0;
        string err_string = string.Empty;

        dataLib = new QueryRunner(ConnectionSettings.ConnectionString);
        lookupBinder = new LookupBinder();

        updateSql = string.Empty;
        int result = 0;

        // The processing month comes from PageCache, not from the month argument. A value outside
        // 1 to 12 makes the DateTime constructor below throw before any statement runs.
        int processMonth = Convert.ToInt32(PageCache.GetPage(StringTable.Get(-1823392767)));

        DateTime firstDateForMonthCurr = new DateTime(year, processMonth, 1);
        // This is the last millisecond of the month. For month 2 in a leap year, adding a month
        // and subtracting 1 ms lands on day 29 at 23:59:59.999.
        DateTime lastDateForMonthCurr = firstDateForMonthCurr.AddMonths(1).AddMilliseconds(-1);
        DateTime periodStart, periodEnd;
        // periodStart and periodEnd feed the two suffixed statements. The later posting statement
        // pairs periodStart with lastDateForMonthCurr instead.
        PageCache.GetMonthRange(firstDateForMonthCurr, out periodStart, out periodEnd);

        if (processMonth == AppSettings.ClosingMonth)
        {
            // AddMonths rolls month 12 over to month 1 of the following year, so the carry-forward
            // and period advance cross the year boundary correctly.
            DateTime firstDateForMonthNext = firstDateForMonthCurr.AddMonths(1);
            // The next month's formatted value is spliced into statement text at the two suffixed
            // statements and the balance query. All of them therefore work against names tied to
            // the next month.
            string tableSuffix = firstDateForMonthNext.ToString(StringTable.Get(-1823344961));

            // From here on, values are passed as named parameters added after each SetQuery,
            // instead of being concatenated as in ExecuteMonthUpdates.
            updateSql = StringTable.Get(-1823254603);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823254927), firstDateForMonthNext);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342290) + exp.Message + StringTable.Get(-1823355094);
            }

            updateSql = StringTable.Get(-1823254815) + tableSuffix + StringTable.Get(-1823254151);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823343354), periodStart);
            dataLib.AddParameter(StringTable.Get(-1823253605), periodEnd);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342310) + exp.Message + StringTable.Get(-1823355094);
            }

            updateSql = StringTable.Get(-1823254815) + tableSuffix + StringTable.Get(-1823253814);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823343354), periodStart);
            dataLib.AddParameter(StringTable.Get(-1823253605), periodEnd);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342330) + exp.Message + StringTable.Get(-1823355094);
            }

            updateSql = StringTable.Get(-1823252928);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823254927), firstDateForMonthNext);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342094) + exp.Message + StringTable.Get(-1823355094);
            }

            updateSql = StringTable.Get(-1823252859);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823459451), AppSettings.BranchCode);
            dataLib.AddParameter(StringTable.Get(-1823254927), firstDateForMonthNext);
            // The literal 1 is passed under this same parameter name in every later statement that
            // takes it.
            dataLib.AddParameter(StringTable.Get(-1823425213), 1);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342082) + exp.Message + StringTable.Get(-1823355094);
            }

            updateSql = StringTable.Get(-1823260255);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823254927), firstDateForMonthNext);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342102) + exp.Message + StringTable.Get(-1823355094);
            }

            // Three parameters share lastDateForMonthCurr as their value. The user, branch and
            // location identify who and where the posting applies to.
            updateSql = StringTable.Get(-1823260422);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823343354), periodStart);
            dataLib.AddParameter(StringTable.Get(-1823253605), lastDateForMonthCurr);
            dataLib.AddParameter(StringTable.Get(-1823343133), lastDateForMonthCurr);
            dataLib.AddParameter(StringTable.Get(-1823343124), lastDateForMonthCurr);
            dataLib.AddParameter(StringTable.Get(-1823260525), AppContext.UserId);
            dataLib.AddParameter(StringTable.Get(-1823418287), AppSettings.BranchCode);
            dataLib.AddParameter(StringTable.Get(-1823425213), 1);
            dataLib.AddParameter(StringTable.Get(-1823260513), AppSettings.LocationId);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342122) + exp.Message + StringTable.Get(-1823355094);
            }

            // Rows whose ledger code equals one of these three are summed into running totals
            // instead of being written individually.
            string openingCode = lookupBinder.GetCodeName(StringTable.Get(-1823347374));
            string closingCode = lookupBinder.GetCodeName(StringTable.Get(-1823347390));
            string transferCode = lookupBinder.GetCodeName(StringTable.Get(-1823347402));

            // BranchCode and UserId are concatenated into the query text, and UserId is also
            // passed as a parameter.
            updateSql = StringTable.Get(-1823259892) + tableSuffix + StringTable.Get(-1823398463) + AppSettings.BranchCode + StringTable.Get(-1823259688) + AppContext.UserId + StringTable.Get(-1823259717);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823260525), AppContext.UserId);
            DataTable balanceTable = null;
            // FillTable fills balanceTable by reference and returns a code. A positive code skips
            // every later write and the period advance, and any errors collected so far are not
            // returned.
            result = dataLib.FillTable(StringTable.Get(-1823260115), ref balanceTable);
            if (result > 0)
            {
                openingErrors = StringTable.Get(-1823342142);
                return result;
            }

            double openingTotal = 0d;
            double transferTotal = 0d;
            double closingTotal = 0d;
            foreach (DataRow row in balanceTable.Rows)
            {
                string ledgerCode = ValueConverter.ToText(row[StringTable.Get(-1823345149)]);
                string entryType = ValueConverter.ToText(row[StringTable.Get(-1823344821)]);
                double firstAmount = ValueConverter.ToDouble(row[StringTable.Get(-1823260157)]);
                double secondAmount = ValueConverter.ToDouble(row[StringTable.Get(-1823260148)]);
                // The signed amount comes from ComputeAdjustment using the entry type and the two
                // row amounts.
                double amount = LookupBinder.ComputeAdjustment(entryType, firstAmount, secondAmount);

                if (ledgerCode.Equals(openingCode))
                {
                    openingTotal += amount;
                }
                if (ledgerCode.Equals(transferCode))
                {
                    transferTotal += amount;
                }
                if (ledgerCode.Equals(closingCode))
                {
                    closingTotal += amount;
                }
                // Every ledger outside the three special codes gets its own write, carrying its
                // amount, the current user and the current time.
                if (!ledgerCode.Equals(openingCode) && !ledgerCode.Equals(transferCode) && !ledgerCode.Equals(closingCode))
                {
                    updateSql = StringTable.Get(-1823259906) + tableSuffix + StringTable.Get(-1823260019);
                    dataLib.SetQuery(updateSql);
                    dataLib.AddParameter(StringTable.Get(-1823343337), ledgerCode);
                    dataLib.AddParameter(StringTable.Get(-1823418287), AppSettings.BranchCode);
                    dataLib.AddParameter(StringTable.Get(-1823425213), 1);
                    dataLib.AddParameter(StringTable.Get(-1823259303), amount);
                    dataLib.AddParameter(StringTable.Get(-1823260525), AppContext.UserId);
                    dataLib.AddParameter(StringTable.Get(-1823259324), DateTime.Now);
                    try
                    {
                        dataLib.StringExecute();
                    }
                    catch (Exception exp)
                    {
                        err_count++;
                        err_string += StringTable.Get(-1823342156) + exp.Message + StringTable.Get(-1823355094);
                    }
                }
            }

            // The totals cascade. With opening 100, transfer 20 and closing -30, transferTotal
            // becomes 120 and closingTotal becomes 90. Only closingTotal is written.
            transferTotal += openingTotal;
            closingTotal += transferTotal;

            // Reuses the per-ledger write statement, once, for the closing code with the combined
            // total.
            updateSql = StringTable.Get(-1823259906) + tableSuffix + StringTable.Get(-1823260019);
            dataLib.SetQuery(updateSql);
            dataLib.AddParameter(StringTable.Get(-1823343337), closingCode);
            dataLib.AddParameter(StringTable.Get(-1823418287), AppSettings.BranchCode);
            dataLib.AddParameter(StringTable.Get(-1823425213), 1);
            dataLib.AddParameter(StringTable.Get(-1823259303), closingTotal);
            dataLib.AddParameter(StringTable.Get(-1823260525), AppContext.UserId);
            dataLib.AddParameter(StringTable.Get(-1823259324), DateTime.Now);
            try
            {
                dataLib.StringExecute();
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342156) + exp.Message + StringTable.Get(-1823355094);
            }

            // Moves the stored period to the next month; from closing month 12 this becomes month
            // 1 of the next year.
            updateSql = StringTable.Get(-1823393896) + firstDateForMonthNext.Month.ToString() + StringTable.Get(-1823255510) + firstDateForMonthNext.Year.ToString() + StringTable.Get(-1823255334);
            dataLib.SetQuery(updateSql);
            try
            {
                dataLib.StringExecute();
                // The in-memory period changes only after the statement succeeds, so it never runs
                // ahead of the stored one.
                AppSettings.CurrentMonth = firstDateForMonthNext.Month;
                AppSettings.CurrentYear = firstDateForMonthNext.Year;
            }
            catch (Exception exp)
            {
                err_count++;
                err_string += StringTable.Get(-1823342176) + exp.Message + StringTable.Get(-1823355094);
            }
        }

        openingErrors = err_string;
        return err_count;
    }
}
#endregion

/*
 * Prints a period report through ReportEngine in a fixed sequence. It connects, chooses the report
 * file by ReportFolderPath, builds a selection formula and sets date and title parameters. It then
 * reads summary totals to compute a shortfall, which it passes back into the report before
 * exporting and printing. A connection error ends the method early; a missing report file
 * releases the engine and ends it. Otherwise the report is closed and the engine released at the end.
 */
using System;
using System.Windows.Forms;
using System.IO;

internal sealed class ReportPrinter
{
    public ReportPrinter()
    {

    }
    /// <summary>
    /// strTitle1, strTitle2 and stTitleValue must not be null because Equals is called on each. An
    /// empty title leaves out its formula fragments and its parameter.
    /// </summary>
    public void PrintReport(DateTime dtFrom, DateTime dtTo, string SQLStr, string strTitle1, string strTitle2, string stTitleValue)
    {
        ReportEngine.Connect(AppSettings.ReportServer, AppSettings.ReportUser, AppSettings.ReportPassword, AppSettings.DataFolder + AppSettings.DatabaseName, AppSettings.ReportPort);

        // A non-zero LastError returns without any message to the user.
        if (ReportEngine.LastError() != 0)
        {
            return;
        }

        string parameters;
        double difference;
        string fileName = string.Empty;

        // If ReportFolderPath matches neither value, fileName stays empty. File.Exists then
        // returns false and the error box is shown.
        if (AppSettings.ReportFolderPath.Equals(StringTable.Get(-1823238788)))
        {
            fileName = Application.StartupPath + StringTable.Get(-1823243789);
        }
        else if (AppSettings.ReportFolderPath.Equals(StringTable.Get(-1823238826)))
        {
            fileName = Application.StartupPath + StringTable.Get(-1823243822);
        }

        if (!File.Exists(fileName))
        {
            MessageBox.Show(StringTable.Get(-1823236767), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
            ReportEngine.Release();
            return;
        }

        ReportEngine.LoadReport(fileName);

        ReportEngine.SetDataSource(AppSettings.DataSourceName);

        parameters = StringTable.Get(-1823096252);

        parameters += StringTable.Get(-1823095495);

        // Each title's fragment is added twice, before and after the middle fragments, so these
        // checks are repeated further down.
        if (!strTitle1.Equals(string.Empty))
        {
            parameters += StringTable.Get(-1823095642);
        }

        if (!strTitle2.Equals(string.Empty))
        {
            parameters += StringTable.Get(-1823095676);
        }

        // stTitleValue selects at most one of three fragments; any other value adds nothing.
        if (stTitleValue.Equals(StringTable.Get(-1823325821)))
        {
            parameters += StringTable.Get(-1823094929);
        }
        else if (stTitleValue.Equals(StringTable.Get(-1823370692)))
        {
            parameters += StringTable.Get(-1823094989);
        }
        else if (stTitleValue.Equals(StringTable.Get(-1823095018)))
        {
            parameters += StringTable.Get(-1823095028);
        }

        parameters += StringTable.Get(-1823343819);
        parameters += StringTable.Get(-1823094823);

        if (!strTitle1.Equals(string.Empty))
        {
            parameters += StringTable.Get(-1823095642);
        }

        if (!strTitle2.Equals(string.Empty))
        {
            parameters += StringTable.Get(-1823095676);
        }

        parameters += StringTable.Get(-1823095151);

        // SetDateParameter takes separate components, so the ranges are split here and
        // milliseconds are dropped.
        int fromYear = dtFrom.Year;
        int fromMonth = dtFrom.Month;
        int fromDay = dtFrom.Day;
        int fromHour = dtFrom.Hour;
        int fromMinute = dtFrom.Minute;
        int fromSecond = dtFrom.Second;
        int toYear = dtTo.Year;
        int toMonth = dtTo.Month;
        int toDay = dtTo.Day;
        int toHour = dtTo.Hour;
        int toMinute = dtTo.Minute;
        int toSecond = dtTo.Second;

        ReportEngine.SetSelectionFormula(parameters);
        ReportEngine.SetDateParameter(StringTable.Get(-1823243774), fromYear, fromMonth, fromDay, fromHour, fromMinute, fromSecond);
        ReportEngine.SetDateParameter(StringTable.Get(-1823243764), toYear, toMonth, toDay, toHour, toMinute, toSecond);
        ReportEngine.SetParameter(StringTable.Get(-1823243521), SQLStr);

        if (!strTitle1.Equals(string.Empty))
        {
            ReportEngine.SetParameter(StringTable.Get(-1823243602), strTitle1);
        }

        if (!strTitle2.Equals(string.Empty))
        {
            ReportEngine.SetParameter(StringTable.Get(-1823419473), strTitle2);
        }

        // This option is turned on before the summaries are read and turned off again at the later
        // SetOption call.
        ReportEngine.SetOption(StringTable.Get(-1823236137), true);

        double openingAmount = ReportEngine.GetSummary(StringTable.Get(-1823095157));
        // The opening amount is subtracted, so totalAmount covers only the period's own movement.
        double totalAmount = ReportEngine.GetSummary(StringTable.Get(-1823091567)) - openingAmount;
        double firstAmount = ReportEngine.GetSummary(StringTable.Get(-1823094408));
        double secondAmount = ReportEngine.GetSummary(StringTable.Get(-1823094420));
        double thirdAmount = ReportEngine.GetSummary(StringTable.Get(-1823094463));
        double fourthAmount = ReportEngine.GetSummary(StringTable.Get(-1823094466));
        double fifthAmount = ReportEngine.GetSummary(StringTable.Get(-1823094508));
        double firstReturn = ReportEngine.GetSummary(StringTable.Get(-1823094519));
        double secondReturn = ReportEngine.GetSummary(StringTable.Get(-1823094297));
        double firstNet = firstAmount - firstReturn;
        double secondNet = secondAmount - secondReturn;

        // The sum of the nets and amounts is compared with the total, and only a negative result
        // is kept, as its absolute value. For example, a total of 500 against parts summing to 530
        // gives 30, while parts summing to 480 give 0.
        difference = totalAmount - (firstNet + secondNet + thirdAmount + fourthAmount + fifthAmount);
        if (difference < 0d)
        {
            difference = Math.Abs(difference);
        }
        else
        {
            difference = 0d;
        }

        ReportEngine.SetOption(StringTable.Get(-1823236464), false);

        // Header fields come from AppSettings or from PageCache, depending on HeaderSource. In the
        // AppSettings branch the third field is set to empty.
        if (AppSettings.HeaderSource.Equals(StringTable.Get(-1823358179)))
        {
            ReportEngine.SetFormula(StringTable.Get(-1823365116), AppSettings.CompanyName);
            ReportEngine.SetFormula(StringTable.Get(-1823364888), AppSettings.CompanyAddress);
            ReportEngine.SetFormula(StringTable.Get(-1823364920), string.Empty);
            ReportEngine.SetFormula(StringTable.Get(-1823364952), AppSettings.CompanyCity);
            ReportEngine.SetFormula(StringTable.Get(-1823364987), AppSettings.CompanyPhone);
        }
        else
        {
            ReportEngine.SetFormula(StringTable.Get(-1823365116), PageCache.GetPage(StringTable.Get(-1823364871)));
            ReportEngine.SetFormula(StringTable.Get(-1823364888), PageCache.GetPage(StringTable.Get(-1823364902)));
            ReportEngine.SetFormula(StringTable.Get(-1823364920), PageCache.GetPage(StringTable.Get(-1823364934)));
            ReportEngine.SetFormula(StringTable.Get(-1823364952), PageCache.GetPage(StringTable.Get(-1823364966)));
            ReportEngine.SetFormula(StringTable.Get(-1823364987), PageCache.GetPage(StringTable.Get(-1823364237)));
        }

        ReportEngine.SetFormula(StringTable.Get(-1823364227), PageCache.GetPage(StringTable.Get(-1823364248)));
        ReportEngine.SetFormula(StringTable.Get(-1823364261), PageCache.GetPage(StringTable.Get(-1823364287)));
        ReportEngine.SetFormula(StringTable.Get(-1823243547), dtFrom.ToString(StringTable.Get(-1823243563)));
        ReportEngine.SetFormula(StringTable.Get(-1823243580), dtTo.ToString(StringTable.Get(-1823243563)));
        ReportEngine.SetFormula(StringTable.Get(-1823243594), SQLStr);
        ReportEngine.SetFormula(StringTable.Get(-1823243587), strTitle2);
        ReportEngine.SetFormula(StringTable.Get(-1823243602), strTitle1);
        ReportEngine.SetParameter(StringTable.Get(-1823243622), difference);

        // The parameters variable is reused here for the export argument.
        parameters = StringTable.Get(-1823243936);

        ReportEngine.ExportReport(parameters, StringTable.Get(-1823244031), false);
        ReportEngine.Print(false);
        // The report is closed before the engine is released.
        ReportEngine.CloseReport();
        ReportEngine.Release();
    }
}

/*
 * Fills a report template with store values, three texts, four amounts and two further texts, then
 * hands it to ReportEngine. ExportReport copies its arguments to fields, makes a first engine call
 * with several AppSettings values and stops if the next call returns nonzero. It then picks a
 * template path from AppSettings.ctl, stops with an error box when no file is there, and sets
 * named values one by one before the closing calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

sealed class ReportExporter
{
    private double amount1;
    private double amount2;
    private double amount3;
    private double amount4;
    private string text1 = string.Empty;
    private string text2 = string.Empty;
    private string text3 = string.Empty;
    private string reportName = string.Empty;
    private string text4 = string.Empty;
    private string text5 = string.Empty;

    public ReportExporter() { }

    public void ExportReport(String firstText, String secondText, String thirdText, double firstAmount, double secondAmount, double thirdAmount, double fourthAmount, String fourthText, String fifthText, String name, String parameterValue) {
        text1 = firstText;
        text2 = secondText;
        text3 = thirdText;
        amount1 = firstAmount;
        amount2 = secondAmount;
        amount3 = thirdAmount;
        amount4 = fourthAmount;
        text4 = fourthText;
        text5 = fifthText;
        reportName = name;

        // A nonzero result from the parameterless prt call ends the export with no message, before
        // any template path is chosen.
        ReportEngine.prt(AppSettings.csu, AppSettings.css, AppSettings.csr, AppSettings.crq + AppSettings.cst, AppSettings.csq);
        if (ReportEngine.prt() != 0) {
            return;
        }

        // The path stays empty when ctl matches neither string; File.Exists then returns false and
        // the error box shows.
        String reportPath = String.Empty;

        if (AppSettings.ctl.Equals(StringTable.goq(-1823238788))) {
            // Templates are looked up under Application.StartupPath, the executable's folder.
            reportPath = Application.StartupPath + StringTable.goq(-1823243638);
        }
        else if (AppSettings.ctl.Equals(StringTable.goq(-1823238826))) {
            reportPath = Application.StartupPath + StringTable.goq(-1823242898);
        }

        if (!File.Exists(reportPath)) {
            MessageBox.Show(StringTable.goq(-1823236767), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        ReportEngine.prt(reportPath);
        ReportEngine.zlx(AppSettings.ctc);

        ReportEngine.pru(reportName);
        ReportEngine.prt(StringTable.goq(-1823372220), parameterValue);
        ReportEngine.prt(StringTable.goq(-1823236464), false);

        // Both branches below set this key again, so the chosen branch decides its final value.
        ReportEngine.pru(StringTable.goq(-1823365116), PageCache.GetPage(StringTable.goq(-1823364871)));
        // When cvj matches, four keys take AppSettings values and one is set to an empty string;
        // otherwise all five come from PageCache.
        if (AppSettings.cvj.Equals(StringTable.goq(-1823358179)))
        {
            ReportEngine.pru(StringTable.goq(-1823365116), AppSettings.cvo);

            ReportEngine.pru(StringTable.goq(-1823364888), AppSettings.cvp);
            ReportEngine.pru(StringTable.goq(-1823364920), String.Empty);
            ReportEngine.pru(StringTable.goq(-1823364952), AppSettings.cvq);
            ReportEngine.pru(StringTable.goq(-1823364987), AppSettings.cvr);
        }
        else {
            ReportEngine.pru(StringTable.goq(-1823365116), PageCache.GetPage(StringTable.goq(-1823364871)));

            ReportEngine.pru(StringTable.goq(-1823364888), PageCache.GetPage(StringTable.goq(-1823364902)));
            ReportEngine.pru(StringTable.goq(-1823364920), PageCache.GetPage(StringTable.goq(-1823364934)));
            ReportEngine.pru(StringTable.goq(-1823364952), PageCache.GetPage(StringTable.goq(-1823364966)));
            ReportEngine.pru(StringTable.goq(-1823364987), PageCache.GetPage(StringTable.goq(-1823364237)));
        }

        // These two keys come from PageCache whichever branch ran.
        ReportEngine.pru(StringTable.goq(-1823364227), PageCache.GetPage(StringTable.goq(-1823364248)));
        ReportEngine.pru(StringTable.goq(-1823364261), PageCache.GetPage(StringTable.goq(-1823364287)));

        ReportEngine.pru(StringTable.goq(-1823242791), firstText);
        ReportEngine.pru(StringTable.goq(-1823243602), secondText);
        ReportEngine.pru(StringTable.goq(-1823096394), thirdText);

        ReportEngine.prt(StringTable.goq(-1823242811), Convert.ToDouble(firstAmount));
        ReportEngine.prt(StringTable.goq(-1823242825), Convert.ToDouble(secondAmount));
        ReportEngine.prt(StringTable.goq(-1823242842), Convert.ToDouble(thirdAmount));
        ReportEngine.prt(StringTable.goq(-1823242858), Convert.ToDouble(fourthAmount));

        ReportEngine.pru(StringTable.goq(-1823242879), fourthText);
        ReportEngine.pru(StringTable.goq(-1823243146), fifthText);
        // These closing calls run only after every value is set and are skipped by either early
        // return.
        ReportEngine.prt(StringTable.goq(-1823243936), StringTable.goq(-1823244031), false);
        ReportEngine.prt(false);
        ReportEngine.pru();

        ReportEngine.zlw();
    }
}

/*
 * Collects a date range and a selected payment-type entry, queries sales slips joined to their
 * payments for that range, and hands the results plus a header table to an exporter for preview or
 * Excel saving. The constructor creates the helpers and opens the database connection, and
 * Form_Load fills the date editors with the current month and the list with the payment types of
 * the "CASH" group. Each button click rebuilds resultSet from scratch through BuildReport before
 * exporting, so the dataset reflects the latest dates and selection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class ReportForm5 : XtraForm
{
    /// <summary>
    /// Shared output of BuildReport; its tables are cleared on every build, after which it holds at
    /// most one data table plus the header table.
    /// </summary>
    DataSet resultSet = new DataSet("ResultDS");
    DataAccess dataAccess;
    AllocationEngine allocationEngine;
    PermissionChecker permissionChecker;
    ExcelExporter excelExporter;
    DateTime fromDate;
    DateTime endDate;
    DatabaseClient dbClient = new DatabaseClient();
    /// <summary>
    /// Read by LoadPaymentTypes and both query builders; it is set to "CASH" in the constructor
    /// before any of them run.
    /// </summary>
    string paymentGroup = string.Empty;

    public ReportForm5()
    {
        InitializeComponent();

        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        permissionChecker = new PermissionChecker();
        excelExporter = new ExcelExporter();
        paymentGroup = "CASH";

        dbClient.OpenConnection();
    }

    private void LoadPaymentTypes()
    {
        System.Data.DataTable paymentTypes = new System.Data.DataTable("RCP");

        string s = "";

        s = @"SELECT PAYMENT_TYPE AS PaymentType  FROM ss_pay_type WHERE PAYMENTGROUP='" + paymentGroup + @"'";
        paymentTypes = dbClient.QueryTable(s);

        foreach (System.Data.DataRow row in paymentTypes.Rows)
        {
            pmcdGroup.Items.Add(ValueConverter.wmh(row["PaymentType"]),0);
        }

        paymentTypes = null;
    }

    private void InitializeForm()
    {
        // Spans the whole current month: both dates start at the first day at midnight, then
        // endDate moves one month ahead minus one millisecond, so in a 30-day month it ends on day
        // 30 at 23:59:59.999.
        fromDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        
        deFromDate.EditValue = fromDate;
        deEndDate.EditValue = endDate;
        LoadPaymentTypes(); // combo box data get
        // Preview is turned off for non-administrators and for one license level; either condition
        // alone disables it.
        if (!AppSettings.IsAdministrator)
        {
            pmbcPreview.Enabled = false;
        }
        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.DBConetion29)
        {
            pmbcPreview.Enabled=false;
        }
    }

    private void ReadDateRange()
    {
        fromDate = deFromDate.DateTime;
        endDate = deEndDate.DateTime;

    }

    private string GetRegistrationQuery()
    {
        string s;
        s = @"SELECT DISTINCT A.SLIPNO, A.REGISTNO, A.CALLNO, B.PAYMENT_NAME AS PAYMENTTYPE, B.PAYMENTDATE, B.PAYMENTAMT FROM ssho A LEFT JOIN ss_pay_amt B ON A.SLIPNO = B.SLIPNO WHERE SALEYMD BETWEEN @FROMDATE AND @ENDDATE AND B.PAYMENTTYPE IN (SELECT PAYMENT_TYPE FROM ss_pay_type WHERE PAYMENTGROUP='" + paymentGroup + @"') ORDER BY REGISTNO, PAYMENTTYPE";

        return s;

    }

    private string GetCallQuery()
    {
        string s;
        s = @"SELECT DISTINCT A.SLIPNO, A.CALLNO, B.PAYMENT_NAME AS PAYMENTTYPE, B.PAYMENTDATE, B.PAYMENTAMT FROM ssho A LEFT JOIN ss_pay_amt B ON A.SLIPNO = B.SLIPNO WHERE SALEYMD BETWEEN @FROMDATE AND @ENDDATE AND B.PAYMENTTYPE IN (SELECT PAYMENT_TYPE FROM ss_pay_type WHERE PAYMENTGROUP='" + paymentGroup + @"') ORDER BY CALLNO, PAYMENTTYPE";

        return s;

    }

    private string GetEmptyQuery()
    {
        string s = String.Empty;

        return s;

    }
    private void LoadSalesData(string query)
    {
        string filter_sql = @"";
        int ret = 0;

        filter_sql = query;
        
        dataAccess.uf(filter_sql);
        dataAccess.uf("@FROMDATE", fromDate);
        dataAccess.uf("@ENDDATE", endDate);

        
        System.Data.DataTable rtn_table = null;
        
        // A positive return counts as failure: no table is added, but BuildReport still appends
        // the header, so the export gets only the header table.
        ret = dataAccess.uf(@"ssho", ref rtn_table);
        if (ret > 0)
        {
            return;
        }

        resultSet.Tables.Add(rtn_table);
    }

    private void AddReportHeader()
    {
        System.Data.DataTable headerTable = null;
        ReportBuilder builder = new ReportBuilder();
        string s = @"C.판매일별거래명세-->" + fromDate.ToString(@"yyyy-MM-dd") + @"부터-->" + endDate.ToString(@"yyyy-MM-dd") + @"까지";
        builder.alx(@"지점명", SettingsLoader.GetSetting(@"BRANCH_NAME"));
        builder.alx(@"포스위치", SettingsLoader.GetSetting(@"POS_LOCATION"));
        builder.alx(@"포스명", SettingsLoader.GetSetting(@"POS_NAME"));
        builder.alx(@"포스번호", SettingsLoader.GetSetting(@"POS_NO"));
        builder.alx(@"판매일자", SettingsLoader.GetSetting(@"SALE_DATE"));
        builder.alx(@"영수증번호", SettingsLoader.GetSetting(@"RECEIPT_NO"));
        builder.alx(@"호출번호", SettingsLoader.GetSetting(@"CALL_NO"));
        builder.alx(@"SQL", s);
        headerTable = builder.vpc();
        resultSet.Tables.Add(headerTable);
    }

    private void BuildReport()
    {
        if (pmcdGroup.SelectedIndex == -1)
        {
            return;
        }
        // Dates are read from the editors at build time, so changes made after Form_Load are used.
        this.ReadDateRange();


        // Clearing first keeps tables from earlier clicks out of this export.
        resultSet.Tables.Clear();

        string group = pmcdGroup.SelectedItem.ToString();
        // Only these two item texts load sales data; any other selected payment type produces a
        // dataset with just the header table.
        switch (group)
        {
            case "등록": this.LoadSalesData(this.GetRegistrationQuery());
                break;

            case "호출": this.LoadSalesData(this.GetCallQuery());
                break;
        }

        this.AddReportHeader();
    }

    private void Form_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }
    // PREVIEW
    private void PreviewButton_Click(object sender, EventArgs e)
    {
        if (pmcdGroup.SelectedIndex == -1)
        {
            return;
        }
        // The selected item text names the output file, placed in the Report folder under the
        // startup path with AppSettings.FileExtension appended.
        string s = pmcdGroup.SelectedItem.ToString();

        this.BuildReport();
        ExcelExporter.eem(System.Windows.Forms.Application.StartupPath + @"\Report\" + s + AppSettings.FileExtension, resultSet);
    }

    // EXCEL SAVE
    private void ExcelSaveButton_Click(object sender, EventArgs e)
    {
        if (pmcdGroup.SelectedIndex == -1)
        {
            return;
        }
        // Uses the same path rule as preview, but hands the dataset to a different exporter
        // method.
        string s = pmcdGroup.SelectedItem.ToString();

        this.BuildReport();
        ExcelExporter.eek(System.Windows.Forms.Application.StartupPath + @"\Report\" + s + AppSettings.FileExtension, resultSet);
    }
    //EXIT
    private void ExitButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}

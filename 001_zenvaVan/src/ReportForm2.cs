/*
 * Lists sales transactions for a chosen date range and optional code, store, city,
 * cashier-location, transaction-type and customer-only filters, and exports them with their line
 * items. Every query is built the same way: a fixed head fragment, then the WHERE fragments from
 * GetFilterCriteria and GetCustomerCriteria, then a closing fragment. All filter values are then
 * bound to the queryRunner as named parameters. The search and export handlers must call
 * ReadDateCriteria first, because the queries bind the startDate and endDate fields rather than
 * the date editors. Before writing a file, a validation query counts incomplete transactions and
 * blocks the export if it finds any. The CSV export writes header, sub-header and detail rows with
 * per-transaction totals. The XML export writes one element per transaction and starts a new
 * numbered file every rowsPerFile transactions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class ReportForm2 : System.Windows.Forms.Form
{
    //Deklarasi Global
    private QueryRunner queryRunner;
    /// <summary>
    /// All three data helpers are built in the constructor from the same ConnectionSettings.wgc
    /// value. queryRunner holds one query and its parameters at a time, so each query must be set
    /// and bound again just before it runs.
    /// </summary>
    private ComboBinder comboBinder;
    private AppContext appContext;
    private ReportHelper reportHelper;

    /// <summary>
    /// Also set to the first of the current month by InitializeView. Callers read it only when it
    /// is bound as a query parameter.
    /// </summary>
    private DateTime startDate;   //Tanggal Awal transaksi
    /// <summary>
    /// Also set to the last millisecond of the current month by InitializeView, so a default search
    /// covers the whole month.
    /// </summary>
    private DateTime endDate;     //Tanggal Akhir transaksi

    private DatabaseUpgrader databaseUpgrader = new DatabaseUpgrader();
    private RecordRepository recordRepository;

    /// <summary>
    /// Holds the default mode until the constructor replaces it with its argument. Only when it
    /// equals this same constant does the form change its title and add a transaction-type fragment
    /// to the WHERE clause. The code-picker buttons do nothing unless it matches one of two known
    /// constants.
    /// </summary>
    private string exportMode = StringTable.goq(-1823325595);

    /// <summary>
    /// Read from the dialog in exportXmlButton_Click and guaranteed to be positive before ExportXml
    /// runs. ExportXml compares it with an exact equality test to decide when to close a file.
    /// </summary>
    private int rowsPerFile;    //Jumlah transaksi per file XML

    private IContainer components;
    private PanelControl panelFilter;
    private LabelControl labelNote;
    /// <summary>
    /// Starts checked in InitializeComponent. The customer-only fragment is therefore applied
    /// unless the user clears it.
    /// </summary>
    private CheckEdit checkCustomerOnly;
    private LabelControl labelTransactionType;
    private ComboBoxEdit comboTransactionType;
    private LabelControl labelCashierLocation;
    private ComboBoxEdit comboCashierLocation;
    private LabelControl labelStoreTo;
    private SimpleButton buttonStoreTo;
    private LookUpEdit lookupStoreTo;
    private SimpleButton buttonStoreFrom;
    private LookUpEdit lookupStoreFrom;
    private SimpleButton buttonCodeTo;
    private LabelControl labelCodeTo;
    private TextEdit textCodeTo;
    private SimpleButton buttonCodeFrom;
    private TextEdit textCodeFrom;
    private LabelControl labelCode;
    private LabelControl labelStore;
    private DateEdit dateTo;
    private DateEdit dateFrom;
    private LabelControl labelDateFrom;
    private LabelControl labelDateTo;
    private LabelControl labelCity;
    private ComboBoxEdit comboCity;
    public SimpleButton searchButton;
    private SimpleButton exportCsvButton;
    private ImageCollection imageCollection;
    private SaveFileDialog saveFileDialog;
    private PanelControl panelButtons;
    public SimpleButton closeButton;
    private GridControl gridControl;
    private GridView gridView;
    private SimpleButton exportXmlButton;
    private LabelControl labelDecimalsNote;
    /// <summary>
    /// Limited to 0–2 in InitializeComponent. Its value is used only by ExportXml, as the number of
    /// decimals for the amount, base and tax fields.
    /// </summary>
    private SpinEdit spinDecimals;
    private LabelControl labelDecimals;

    /// <summary>
    /// The exportMode argument replaces the field's default value. It therefore decides the window
    /// title, the transaction-type filter and which catalog the code-picker buttons open.
    /// </summary>
    public ReportForm2(string exportMode)
    {
        InitializeComponent();

        //Inisialisasi Variabel-variabel Global
        queryRunner = new QueryRunner(ConnectionSettings.wgc);
        comboBinder = new ComboBinder(ConnectionSettings.wgc);
        appContext = new AppContext();
        recordRepository = new RecordRepository(ConnectionSettings.wgc);
        reportHelper = new ReportHelper();

        // Must be assigned before the comparison below, which tests the argument and not the
        // field's initial value.
        this.exportMode = exportMode;
        if (this.exportMode.Equals(StringTable.goq(-1823325595)))
            this.Text = StringTable.goq(-1822973329);

        // Runs once per form, after the helpers exist and before Form_Load calls InitializeView.
        databaseUpgrader.Open2();
    }

    //Prosedur Inisialisasi Tampilan Awal
    private void InitializeView()
    {
        //Tanggal Awal Bulan
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        //Tanggal Akhir Bulan
        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // With month M, this is the first of M plus one month, minus one millisecond. For a 30-day
        // month the range runs from the 1st at 00:00:00.000 to the 30th at 23:59:59.999, so
        // transactions late on the last day are still included.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);

        //Awal Bulan
        this.dateFrom.EditValue = startDate;

        //Akhir Bulan
        this.dateTo.EditValue = endDate;

        // One call fills both the From and To store lookups from the same source, so both lists
        // hold the same stores.
        comboBinder.mle(this.lookupStoreFrom, this.lookupStoreTo, StringTable.goq(-1823375338));

        //Kota
        comboBinder.mli(this.comboCity);

        //Lokasi Kasir
        appContext.vut(this.comboCashierLocation);

        //Jenis Transaksi
        this.comboTransactionType.Properties.Items.Clear();
        // GetFilterCriteria matches these three item texts by exact equality. Each text must stay
        // identical to the constant tested there, or no transaction-type fragment is added.
        this.comboTransactionType.Properties.Items.Add(StringTable.goq(-1823370692));
        this.comboTransactionType.Properties.Items.Add(StringTable.goq(-1823325821));
        this.comboTransactionType.Properties.Items.Add(StringTable.goq(-1823360261));
        // The third item is preselected. Its constant is one of those GetFilterCriteria
        // recognises, so a search with the default mode always carries a type fragment.
        this.comboTransactionType.EditValue = StringTable.goq(-1823360261);

        //Grid
        this.Common_COB(StringTable.goq(-1823372164), StringTable.goq(-1823372220), StringTable.goq(-1823372220), 120, false, string.Empty, true, 0);
        // The only column so far with a display format string; the others pass an empty format.
        this.Common_COB(StringTable.goq(-1823373840), StringTable.goq(-1823372230), StringTable.goq(-1823372230), 120, false, StringTable.goq(-1823358099), true, 1);
        this.Common_COB(StringTable.goq(-1823365328), StringTable.goq(-1823094662), StringTable.goq(-1823094662), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823364227), StringTable.goq(-1823219892), StringTable.goq(-1823219892), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823226830), StringTable.goq(-1823219793), StringTable.goq(-1823219793), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823226837), StringTable.goq(-1823220134), StringTable.goq(-1823220134), 100, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823226880), StringTable.goq(-1823220153), StringTable.goq(-1823220153), 100, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973385), StringTable.goq(-1823220188), StringTable.goq(-1823220188), 100, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973405), StringTable.goq(-1823219819), StringTable.goq(-1823219819), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973421), StringTable.goq(-1823219835), StringTable.goq(-1823219835), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823219867), StringTable.goq(-1823220170), StringTable.goq(-1823220170), 100, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973405), StringTable.goq(-1823219819), StringTable.goq(-1823219819), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973421), StringTable.goq(-1823219835), StringTable.goq(-1823219835), 130, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973439), StringTable.goq(-1823107857), StringTable.goq(-1823107857), 100, false, string.Empty, true, 1);
        // Its display format is a fixed prefix joined with AppSettings.crw, read once when the
        // view is set up.
        this.Common_COB(StringTable.goq(-1823363019), StringTable.goq(-1823091567), StringTable.goq(-1823091567), 130, false, StringTable.goq(-1823358763) + AppSettings.crw.ToString(), true, 1);
        this.Common_COB(StringTable.goq(-1823373862), StringTable.goq(-1823372111), StringTable.goq(-1823372111), 110, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1822973189), StringTable.goq(-1823297960), StringTable.goq(-1823297960), 80, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823372122), StringTable.goq(-1823372138), StringTable.goq(-1823372138), 80, false, string.Empty, true, 1);
        this.Common_COB(StringTable.goq(-1823372158), StringTable.goq(-1823371406), StringTable.goq(-1823371406), 80, false, string.Empty, true, 1);
    }

    //Prosedur khusus view
    private void Common_COB(string caption, string fieldName, string columnName, int width, bool fixedWidth, string format, bool visible, int formatType)
    {
        // All parameters pass through unchanged. The only thing this wrapper adds is the form's
        // gridView as the target.
        ValueConverter.aas(this.gridView, caption, fieldName, columnName, width, fixedWidth, format, visible, formatType);
    }

    /// <summary>
    /// Grid columns, default dates and combo contents are set here rather than in the constructor,
    /// so they are filled when the form is first loaded.
    /// </summary>
    private void Form_Load(object sender, EventArgs e)
    {
        InitializeView();
    }

    /// <summary>
    /// Copies the editors' current DateTime values into startDate and endDate. Searches and exports
    /// bind those fields, so a date edited without calling this first would be ignored.
    /// </summary>
    private void ReadDateCriteria()
    {
        //Ukur Ulang kriteria Tanggal
        this.startDate = this.dateFrom.DateTime;
        this.endDate = this.dateTo.DateTime;
    }

    //Presedur ambil filter yang menentukan kriteria WHERE query
    private string GetFilterCriteria()
    {
        // Returns only fixed text fragments. Filter values are never placed in the text; every
        // caller binds them as named parameters afterwards. For example, in another mode with both
        // code ends and a city filled in, the result is the code fragment followed by the city
        // fragment. With nothing filled, the result is empty.
        string criteria = string.Empty;

        // The transaction-type fragment is considered only in the default mode. In other modes the
        // type combo has no effect on the query.
        if (this.exportMode.Equals(StringTable.goq(-1823325595)))
        {
            // The else-if chain adds at most one of the three type fragments. Text that matches
            // none of them adds nothing.
            if (this.comboTransactionType.Text.Equals(StringTable.goq(-1823370692)))
            {
                criteria += StringTable.goq(-1823094989);
            }
            else if (this.comboTransactionType.Text.Equals(StringTable.goq(-1823325821)))
            {
                criteria += StringTable.goq(-1823094929);
            }
            else if (this.comboTransactionType.Text.Equals(StringTable.goq(-1823360261)))
            {
                criteria += StringTable.goq(-1823108111);
            }
        }

        // A code range counts only when both ends are non-blank after trimming. A single filled
        // end adds no fragment, even though its value is still bound as a parameter.
        if (!this.textCodeFrom.Text.Trim().Equals(string.Empty) && !this.textCodeTo.Text.Trim().Equals(string.Empty))
        {
            criteria += StringTable.goq(-1823085727);
        }

        // Compares the lookups' display text, so the range is ignored unless both lookups show a
        // store.
        if (!this.lookupStoreFrom.Text.Trim().Equals(string.Empty) && !this.lookupStoreTo.Text.Trim().Equals(string.Empty))
        {
            criteria += StringTable.goq(-1823085790);
        }

        if (!this.comboCity.Text.Trim().Equals(string.Empty))
        {
            criteria += StringTable.goq(-1823085996);
        }

        if (!this.comboCashierLocation.Text.Trim().Equals(string.Empty))
        {
            criteria += StringTable.goq(-1823086048);
        }

        return criteria;
    }

    /// <summary>
    /// Returns the fixed customer-only fragment when the check box is ticked, and an empty string
    /// otherwise. It is appended after the filter fragments by every query builder here.
    /// </summary>
    private string GetCustomerCriteria()
    {
        string criteria = string.Empty;

        if (this.checkCustomerOnly.Checked)
        {
            criteria = StringTable.goq(-1823108131);
        }

        return criteria;
    }

    //Mengisi grid
    private void FillGrid()
    {
        // Builds head + filter fragments + customer fragment + closing fragment, the same sequence
        // that GetExportQuery and the validators use with their own heads.
        string query = string.Empty;
        query = StringTable.goq(-1822973206);
        query = query + this.GetFilterCriteria();
        query = query + this.GetCustomerCriteria();
        query = query + StringTable.goq(-1823109003);

        // The query text is set first, then all eight parameters are bound, whether or not their
        // fragments were added. Only the fragments in the text decide which bindings take part.
        queryRunner.ofu(query);
        queryRunner.ofu(StringTable.goq(-1823362975), this.startDate);
        queryRunner.ofu(StringTable.goq(-1823362992), this.endDate);
        queryRunner.ofu(StringTable.goq(-1823086075), this.textCodeFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823400973), this.textCodeTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085834), this.lookupStoreFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085856), this.lookupStoreTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085905), this.comboCity.EditValue);
        queryRunner.ofu(StringTable.goq(-1823260525), this.comboCashierLocation.EditValue);

        DataTable table = null;
        // A positive return leaves the method before the grid is touched, so the grid keeps
        // showing the previous result.
        if (queryRunner.ofu(StringTable.goq(-1823328458), ref table) > 0)
        {
            return;
        }

        this.gridControl.DataSource = table;
    }

    //Query detail transaksi
    private string GetDetailQuery()
    {
        // Expects one bound parameter, the transaction number. ExportCsv, SumDetailTotals and
        // ExportXml bind it under the same name used for the upper code bound.
        return StringTable.goq(-1822972766);
    }

    private string GetExportQuery()
    {
        // Uses the same filter fragments, customer fragment and closing fragment as FillGrid, with
        // a different head. The export therefore selects by the same criteria as the search.
        return StringTable.goq(-1822972363) + this.GetFilterCriteria() + this.GetCustomerCriteria() + StringTable.goq(-1823109003);
    }

    /// <summary>
    /// Writes three caption rows and then, for each transaction, a header row, a sub-header row and
    /// one row per line item. Amounts are rounded to whole numbers. Any exception is caught and
    /// shown in a message box. The early returns inside the using block close the file, but skip
    /// the success message.
    /// </summary>
    private void ExportCsv(string query)
    {
        CsvRow row;
        string[] headerRow;
        string[] subHeaderRow;
        string[] detailRow;
        DataTable headerTable;
        DataTable detailTable;
        string fileName = string.Empty;

        //Lokasi File
        saveFileDialog.FileName = string.Empty;
        saveFileDialog.Title = StringTable.goq(-1823108190);
        saveFileDialog.Filter = StringTable.goq(-1823108194);

        saveFileDialog.ShowDialog();
        if (!saveFileDialog.FileName.Trim().Equals(string.Empty))
        {
            fileName = saveFileDialog.FileName.Trim();
        }
        else
        {
            return;
        }

        try
        {
            // The using block disposes the writer on every exit path, including the early returns
            // after failed queries and any exception.
            using (CsvWriter writer = new CsvWriter(fileName))
            {
                double taxPercent = 0d;
                string recordCode = string.Empty;
                string referenceNo = string.Empty;
                string partyName = string.Empty;
                string contactField = string.Empty;
                string addressField = string.Empty;
                string emptyField = string.Empty;
                string transactionNo = string.Empty;
                string fillerCode = string.Empty;
                string monthText = string.Empty;
                string yearText = string.Empty;
                string amountTotal = string.Empty;
                string taxTotal = string.Empty;
                string filler1 = string.Empty;
                string filler2 = string.Empty;
                string filler3 = string.Empty;
                string filler4 = string.Empty;
                string filler5 = string.Empty;
                string filler6 = string.Empty;
                string dateText = string.Empty;
                string pageValue1 = string.Empty;
                string pageValue2 = string.Empty;
                string itemCode = string.Empty;
                string itemName = string.Empty;
                string priceText = string.Empty;
                string qtyText = string.Empty;
                string grossText = string.Empty;
                string netText = string.Empty;
                string lineAmountText = string.Empty;
                string taxText = string.Empty;
                string detailFiller1 = string.Empty;
                string detailFiller2 = string.Empty;

                //Header
                headerRow = RowFactory.ppt(StringTable.goq(-1823108493), StringTable.goq(-1823108488), StringTable.goq(-1823108527), StringTable.goq(-1823108540), StringTable.goq(-1823108549), StringTable.goq(-1823108568), StringTable.goq(-1823108578), StringTable.goq(-1823364227), StringTable.goq(-1823108365), StringTable.goq(-1823108354), StringTable.goq(-1823108397), StringTable.goq(-1823108416), StringTable.goq(-1823108431), StringTable.goq(-1823108444), StringTable.goq(-1823108479), StringTable.goq(-1823107724), StringTable.goq(-1823107736), StringTable.goq(-1823107748), StringTable.goq(-1823107786), StringTable.goq(-1822971322), true);
                subHeaderRow = RowFactory.ppt(StringTable.goq(-1823107802), StringTable.goq(-1823364227), StringTable.goq(-1823108365), StringTable.goq(-1823107793), StringTable.goq(-1823107813), StringTable.goq(-1823107834), StringTable.goq(-1823107598), StringTable.goq(-1823107589), StringTable.goq(-1823107616), StringTable.goq(-1823107632), StringTable.goq(-1823107648), StringTable.goq(-1823107664), StringTable.goq(-1823107677), StringTable.goq(-1823107694), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);
                detailRow = RowFactory.ppt(StringTable.goq(-1823107706), StringTable.goq(-1823107697), StringTable.goq(-1823107972), StringTable.goq(-1823107986), StringTable.goq(-1823108003), StringTable.goq(-1823108047), StringTable.goq(-1823108057), StringTable.goq(-1823108080), StringTable.goq(-1823108066), StringTable.goq(-1823108092), StringTable.goq(-1823107846), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);

                // Runs once, so the caption rows appear exactly once, at the top of the file.
                for (int pass = 0; pass < 1; pass++)
                {
                    row = new CsvRow();
                    foreach (string value in headerRow)
                    {
                        row.Add(value);
                    }
                    writer.wzi(row);

                    row = new CsvRow();
                    foreach (string value in subHeaderRow)
                    {
                        row.Add(value);
                    }
                    writer.wzi(row);

                    row = new CsvRow();
                    foreach (string value in detailRow)
                    {
                        row.Add(value);
                    }
                    writer.wzi(row);
                }

                // Rebinds every filter parameter for the export query, because the validation
                // query that ran just before replaced the runner's query.
                queryRunner.ofu(query);
                queryRunner.ofu(StringTable.goq(-1823362975), this.startDate);
                queryRunner.ofu(StringTable.goq(-1823362992), this.endDate);
                queryRunner.ofu(StringTable.goq(-1823086075), this.textCodeFrom.EditValue);
                queryRunner.ofu(StringTable.goq(-1823400973), this.textCodeTo.EditValue);
                queryRunner.ofu(StringTable.goq(-1823085834), this.lookupStoreFrom.EditValue);
                queryRunner.ofu(StringTable.goq(-1823085856), this.lookupStoreTo.EditValue);
                queryRunner.ofu(StringTable.goq(-1823085905), this.comboCity.EditValue);
                queryRunner.ofu(StringTable.goq(-1823260525), this.comboCashierLocation.EditValue);

                headerTable = null;
                // A positive result ends the export after the caption rows are already written,
                // and no message is shown.
                if (queryRunner.ofu(StringTable.goq(-1823328458), ref headerTable) > 0)
                {
                    return;
                }

                if (headerTable != null)
                {
                    foreach (DataRow header in headerTable.Rows)
                    {
                        recordCode = StringTable.goq(-1823107866);
                        fillerCode = StringTable.goq(-1823353212);
                        // RowFactory.ppt is also called with a single value here and returns a
                        // single string for that field.
                        referenceNo = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823107857)]));

                        // The time of day is removed before formatting. Month and year come from
                        // the original value as plain numbers with no padding; month three becomes
                        // "3".
                        DateTime transactionDate = ValueConverter.yqj(header[StringTable.goq(-1823372230)]);
                        DateTime dateOnly = new DateTime(transactionDate.Year, transactionDate.Month, transactionDate.Day);
                        dateText = dateOnly.ToString(StringTable.goq(-1823359607));
                        monthText = Convert.ToString(transactionDate.Month);
                        yearText = Convert.ToString(transactionDate.Year);

                        string customerName = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823219892)]));
                        string customerAlt = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823219793)]));
                        // Falls back to the alternate name column when the primary name is empty,
                        // so the party field is filled if either column has a value.
                        if (string.IsNullOrEmpty(customerName))
                        {
                            customerName = customerAlt;
                        }
                        partyName = customerName;

                        contactField = ValueConverter.yqk(header[StringTable.goq(-1823094678)]);
                        addressField = ValueConverter.yqk(header[StringTable.goq(-1823461814)]);
                        taxPercent = ValueConverter.yql(header[StringTable.goq(-1823107878)]);
                        // The totals must appear in the header row, which is written before the
                        // line items. The detail query therefore runs once here for the totals,
                        // and again below for the rows.
                        SumDetailTotals(ValueConverter.yqk(header[StringTable.goq(-1823372220)]), taxPercent, ref taxTotal, ref amountTotal);

                        filler1 = StringTable.goq(-1823353212);
                        emptyField = string.Empty;
                        filler2 = StringTable.goq(-1823353212);
                        filler3 = StringTable.goq(-1823353212);
                        filler4 = StringTable.goq(-1823353212);
                        filler5 = StringTable.goq(-1823353212);
                        filler6 = StringTable.goq(-1823353212);
                        transactionNo = ValueConverter.yqk(header[StringTable.goq(-1823372220)]);
                        // Both sub-header values are read from PageCache for every transaction,
                        // using fixed keys.
                        pageValue1 = PageCache.GetPage(StringTable.goq(-1823364871));
                        pageValue2 = Convert.ToString(PageCache.GetPage(StringTable.goq(-1823364902)));

                        headerRow = RowFactory.ppt(StringTable.goq(-1823108493), recordCode, fillerCode, referenceNo, monthText, yearText, dateText, partyName, contactField, addressField, amountTotal, taxTotal, filler1, emptyField, filler2, filler3, filler4, filler5, transactionNo, filler6, true);
                        row = new CsvRow();
                        foreach (string value in headerRow)
                        {
                            row.Add(value);
                        }
                        writer.wzi(row);

                        subHeaderRow = RowFactory.ppt(StringTable.goq(-1823107900), pageValue1, pageValue2, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);
                        row = new CsvRow();
                        foreach (string value in subHeaderRow)
                        {
                            row.Add(value);
                        }
                        writer.wzi(row);

                        //Detail Transaksi
                        queryRunner.ofu(GetDetailQuery());
                        queryRunner.ofu(StringTable.goq(-1823400973), ValueConverter.yqk(header[StringTable.goq(-1823372220)]));
                        detailTable = null;
                        // A positive result stops the whole export midway. The rows written so far
                        // stay in the file.
                        if (queryRunner.ofu(StringTable.goq(-1823328707), ref detailTable) > 0)
                        {
                            return;
                        }

                        if (detailTable != null)
                        {
                            foreach (DataRow detail in detailTable.Rows)
                            {
                                itemCode = ValueConverter.yqk(detail[StringTable.goq(-1823381983)]);
                                itemName = ValueConverter.yqk(detail[StringTable.goq(-1823381987)]);
                                // Example: price 1500.4, quantity 2, line amount 2800.6, tax 10
                                // percent. Price "1500", qty "2", gross Round(3000.8) = "3001",
                                // net Round(2 × 1500 − 2801) = "199", amount "2801", tax
                                // Floor(280.06) = "280". Gross uses the unrounded inputs; net uses
                                // the rounded ones.
                                priceText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823381847)]), 0));
                                qtyText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823360828)]), 0));
                                // Math.Round without a midpoint mode rounds halves to even, so 2.5
                                // becomes 2 and 3.5 becomes 4.
                                grossText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823381847)]) * ValueConverter.yql(detail[StringTable.goq(-1823360828)]), 0));

                                double price = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823381847)]), 0);
                                double qty = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823360828)]), 0);
                                double lineAmount = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), 0);
                                netText = Convert.ToString(Math.Round(qty * price - lineAmount, 0));
                                lineAmountText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), 0));
                                // Tax is floored on the unrounded line amount. This is the same
                                // formula SumDetailTotals sums, so the header's tax total equals
                                // the sum of these detail values.
                                taxText = Convert.ToString(Math.Floor(ValueConverter.yql(detail[StringTable.goq(-1823297940)]) * (taxPercent / 100d)));
                                detailFiller1 = StringTable.goq(-1823353212);
                                detailFiller2 = StringTable.goq(-1823353212);

                                // The last argument is false only when the item name contains the
                                // fixed marker string; every other row passes true.
                                bool quoteLast = !itemName.Contains(StringTable.goq(-1823355763));
                                detailRow = RowFactory.ppt(StringTable.goq(-1823107706), itemCode, itemName, priceText, qtyText, grossText, netText, lineAmountText, taxText, detailFiller1, detailFiller2, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, quoteLast);

                                row = new CsvRow();
                                foreach (string value in detailRow)
                                {
                                    row.Add(value);
                                }
                                writer.wzi(row);
                            }
                        }
                    }
                }

                headerTable = null;
                // Shown only when every header and its details were written without an early
                // return.
                MessageBox.Show(string.Format(StringTable.goq(-1823107907), new object[0]), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(string.Format(StringTable.goq(-1823107967), exc.Message), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    //Total nilai dan pajak detail satu transaksi
    private void SumDetailTotals(string transactionNo, double taxPercent, ref string taxTotal, ref string amountTotal)
    {
        DataTable detailTable = null;
        string query = string.Empty;
        double amount = 0d;
        double tax = 0d;
        double sumAmount = 0d;
        double sumTax = 0d;

        query = GetDetailQuery();
        queryRunner.ofu(query);
        queryRunner.ofu(StringTable.goq(-1823400973), transactionNo);
        // A positive result returns without assigning taxTotal or amountTotal, so the caller's
        // variables keep the values they already had.
        if (queryRunner.ofu(StringTable.goq(-1823328707), ref detailTable) > 0)
        {
            return;
        }

        if (detailTable != null)
        {
            foreach (DataRow detail in detailTable.Rows)
            {
                // Example with tax 10 percent and lines of 2800.6 and 999.5: amounts 2801 + 1000 =
                // 3801, taxes Floor(280.06) + Floor(99.95) = 280 + 99 = 379.
                amount = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), 0);
                tax = Math.Floor(ValueConverter.yql(detail[StringTable.goq(-1823297940)]) * (taxPercent / 100d));
                sumAmount += amount;
                sumTax += tax;
            }
        }

        // Formatted with the current culture. With whole numbers, this gives only digits and a
        // possible minus sign.
        taxTotal = sumTax.ToString();
        amountTotal = sumAmount.ToString();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        // Close also triggers Dispose, which releases the designer components.
        Close();
    }

    /// <summary>
    /// The catalog is chosen by exportMode. In any mode other than the two tested, the button does
    /// nothing.
    /// </summary>
    private void buttonCodeFrom_Click(object sender, EventArgs e)
    {
        if (exportMode.Equals(StringTable.goq(-1823325595)))
        {
            reportHelper.FillEditFromCatalog(textCodeFrom, StringTable.goq(-1823325595));
        }
        else if (exportMode.Equals(StringTable.goq(-1823107217)))
        {
            reportHelper.FillEditFromCatalog(textCodeFrom, StringTable.goq(-1823107217));
        }
    }

    /// <summary>
    /// Same mode-based choice as buttonCodeFrom_Click, but fills the upper code bound.
    /// </summary>
    private void buttonCodeTo_Click(object sender, EventArgs e)
    {
        if (exportMode.Equals(StringTable.goq(-1823325595)))
        {
            reportHelper.FillEditFromCatalog(textCodeTo, StringTable.goq(-1823325595));
        }
        else if (exportMode.Equals(StringTable.goq(-1823107217)))
        {
            reportHelper.FillEditFromCatalog(textCodeTo, StringTable.goq(-1823107217));
        }
    }

    private void buttonStoreFrom_Click(object sender, EventArgs e)
    {
        // After the start store is picked, its display text is assigned as the end store's value.
        // The range therefore starts as a single store until the user picks an end store.
        reportHelper.FillLookupValue(lookupStoreFrom);
        lookupStoreTo.EditValue = lookupStoreFrom.Text;
    }

    private void buttonStoreTo_Click(object sender, EventArgs e)
    {
        reportHelper.FillLookupValue(lookupStoreTo);
    }

    /// <summary>
    /// The dates must be read before FillGrid, because FillGrid binds the startDate and endDate
    /// fields.
    /// </summary>
    private void searchButton_Click(object sender, EventArgs e)
    {
        ReadDateCriteria();
        FillGrid();
    }

    //Cek kelengkapan data sebelum export file
    private int ValidateCsvRows()
    {
        string query = string.Empty;
        int result = 0;
        DataTable table;
        int invalidCount = 0;

        query = StringTable.goq(-1822971357);
        query += GetFilterCriteria();
        query += GetCustomerCriteria();
        query += StringTable.goq(-1822970549);

        queryRunner.ofu(query);
        queryRunner.ofu(StringTable.goq(-1823362975), this.startDate);
        queryRunner.ofu(StringTable.goq(-1823362992), this.endDate);
        queryRunner.ofu(StringTable.goq(-1823086075), this.textCodeFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823400973), this.textCodeTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085834), this.lookupStoreFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085856), this.lookupStoreTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085905), this.comboCity.EditValue);
        queryRunner.ofu(StringTable.goq(-1823260525), this.comboCashierLocation.EditValue);

        table = null;
        int errorCount = queryRunner.ofu(StringTable.goq(-1823328458), ref table);
        // The runner's positive result is returned as is. The caller stops in the same way as for
        // incomplete rows, but no warning is shown.
        if (errorCount > 0)
        {
            return errorCount;
        }

        if (table != null)
        {
            string message = StringTable.goq(-1823107359);
            foreach (DataRow row in table.Rows)
            {
                string name = ValueConverter.yqk(row[StringTable.goq(-1823219892)]);
                string altName = ValueConverter.yqk(row[StringTable.goq(-1823219793)]);
                string contact = ValueConverter.yqk(row[StringTable.goq(-1823094678)]);
                string address = ValueConverter.yqk(row[StringTable.goq(-1823461814)]);
                string transactionLabel = ValueConverter.yqk(row[StringTable.goq(-1823094662)]);

                // A row is flagged only when both name columns are empty. One filled name is
                // enough, which matches ExportCsv's fallback to the alternate name.
                if ((name.Equals(string.Empty) && altName.Equals(string.Empty)) || contact.Equals(string.Empty) || address.Equals(string.Empty))
                {
                    message = message + transactionLabel + StringTable.goq(-1823355094);
                    invalidCount++;
                }
            }
            // The closing text is always appended, but the message is shown only when at least one
            // row was flagged.
            message += StringTable.goq(-1822970447);

            if (invalidCount > 0)
            {
                result = invalidCount;
                MessageBox.Show(message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        return result;
    }

    /// <summary>
    /// Dates are read first because the validator and the export both bind the startDate and
    /// endDate fields. Any non-zero result from the validator cancels the export before the save
    /// dialog appears.
    /// </summary>
    private void exportCsvButton_Click(object sender, EventArgs e)
    {
        ReadDateCriteria();
        if (ValidateCsvRows() > 0)
        {
            return;
        }

        ExportCsv(GetExportQuery());
    }

    /// <summary>
    /// Order: read the dates, validate, ask for the batch size, then export. Cancelling the dialog
    /// or entering a size of zero or less stops the export before a file is chosen.
    /// </summary>
    private void exportXmlButton_Click(object sender, EventArgs e)
    {
        ReadDateCriteria();
        if (ValidateXmlRows() > 0)
        {
            return;
        }

        RowsPerFileDialog dialog = new RowsPerFileDialog();
        // Only a result of exactly 1 continues; every other value returns without exporting.
        int dialogResult = dialog.cds();
        if (dialogResult != 1)
        {
            return;
        }
        rowsPerFile = dialog.cdr();

        // A positive size is required. ExportXml closes a file only when its row count equals
        // rowsPerFile exactly, and that test can only succeed for a positive size.
        if (rowsPerFile <= 0)
        {
            MessageBox.Show(StringTable.goq(-1822970769), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        ExportXml(GetExportQuery());
    }

    //Cek kelengkapan data sebelum export XML
    private int ValidateXmlRows()
    {
        string query = string.Empty;
        int result = 0;
        DataTable table;
        int invalidCount = 0;

        query = StringTable.goq(-1822970843);
        query += GetFilterCriteria();
        query += GetCustomerCriteria();
        query += StringTable.goq(-1822970107);

        queryRunner.ofu(query);
        queryRunner.ofu(StringTable.goq(-1823362975), this.startDate);
        queryRunner.ofu(StringTable.goq(-1823362992), this.endDate);
        queryRunner.ofu(StringTable.goq(-1823086075), this.textCodeFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823400973), this.textCodeTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085834), this.lookupStoreFrom.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085856), this.lookupStoreTo.EditValue);
        queryRunner.ofu(StringTable.goq(-1823085905), this.comboCity.EditValue);
        queryRunner.ofu(StringTable.goq(-1823260525), this.comboCashierLocation.EditValue);

        table = null;
        int errorCount = queryRunner.ofu(StringTable.goq(-1823328458), ref table);
        if (errorCount > 0)
        {
            return errorCount;
        }

        if (table != null)
        {
            string message = StringTable.goq(-1823107359);
            foreach (DataRow row in table.Rows)
            {
                string name = ValueConverter.yqk(row[StringTable.goq(-1823219892)]);
                string altName = ValueConverter.yqk(row[StringTable.goq(-1823219793)]);
                string contact = ValueConverter.yqk(row[StringTable.goq(-1823094678)]);
                string address = ValueConverter.yqk(row[StringTable.goq(-1823461814)]);
                string transactionLabel = ValueConverter.yqk(row[StringTable.goq(-1823094662)]);
                string customerType = ValueConverter.yqk(row[StringTable.goq(-1823220117)]);
                string typeValue1 = ValueConverter.yqk(row[StringTable.goq(-1823220134)]);
                string typeValue2 = ValueConverter.yqk(row[StringTable.goq(-1823220153)]);
                string memberValue = ValueConverter.yqk(row[StringTable.goq(-1823220188)]);

                // An empty code is treated the same as the default code. ExportXml makes the same
                // choice, so the rules here match the fields it writes.
                if (string.IsNullOrEmpty(customerType) || customerType.Equals(StringTable.goq(-1823220659)))
                {
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(contact) || string.IsNullOrEmpty(address) || string.IsNullOrEmpty(memberValue))
                    {
                        message = message + transactionLabel + StringTable.goq(-1823355094);
                        invalidCount++;
                    }
                }
                else if (customerType.Equals(StringTable.goq(-1823226830)))
                {
                    if (string.IsNullOrEmpty(altName) || string.IsNullOrEmpty(contact) || string.IsNullOrEmpty(address))
                    {
                        message = message + transactionLabel + StringTable.goq(-1823355094);
                        invalidCount++;
                    }
                }
                else if (customerType.Equals(StringTable.goq(-1823226824)))
                {
                    if (string.IsNullOrEmpty(typeValue1) || string.IsNullOrEmpty(contact) || string.IsNullOrEmpty(address))
                    {
                        message = message + transactionLabel + StringTable.goq(-1823355094);
                        invalidCount++;
                    }
                }
                else if (customerType.Equals(StringTable.goq(-1823226860)))
                {
                    if (string.IsNullOrEmpty(typeValue2) || string.IsNullOrEmpty(contact) || string.IsNullOrEmpty(address))
                    {
                        message = message + transactionLabel + StringTable.goq(-1823355094);
                        invalidCount++;
                    }
                }
            }
            // Uses a different closing text from ValidateCsvRows, but otherwise builds the message
            // the same way.
            message += StringTable.goq(-1822970282);

            if (invalidCount > 0)
            {
                result = invalidCount;
                MessageBox.Show(message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        return result;
    }

    /// <summary>
    /// Writes each transaction as one XML element, with a nested list of line-item elements, into
    /// UTF-8 files of at most rowsPerFile transactions each. Each file gets its own envelope from
    /// CreateXmlWriter and is finished by CloseXmlWriter. At the end the user may pass the last
    /// file written to ValueConverter.yqv. Any exception is caught and shown, using the same
    /// message format as the CSV export.
    /// </summary>
    private void ExportXml(string query)
    {
        XmlWriter writer = null;
        XmlWriterSettings settings;
        DataTable headers;
        DataTable details;
        string fileName = string.Empty;

        //Lokasi File
        saveFileDialog.FileName = string.Empty;
        saveFileDialog.Title = StringTable.goq(-1822970136);
        saveFileDialog.Filter = StringTable.goq(-1822970172);

        saveFileDialog.ShowDialog();
        if (!saveFileDialog.FileName.Trim().Equals(string.Empty))
        {
            fileName = saveFileDialog.FileName.Trim();
        }
        else
        {
            return;
        }

        try
        {
            double taxPercent = 0d;
            string customCode = string.Empty;
            // Taken from the spin editor, which limits it to 0–2. It is used only for the amount,
            // base and tax fields; price, quantity and net always use two decimals.
            int decimals = Convert.ToInt16(spinDecimals.Value);

            string dateText = string.Empty;
            string recordType = string.Empty;
            string referenceNo = string.Empty;
            string blankA = string.Empty;
            string blankB = string.Empty;
            string blankC = string.Empty;
            string transactionNo = string.Empty;
            string blankD = string.Empty;
            string pageValue = string.Empty;
            string customerName = string.Empty;
            string customerType = string.Empty;
            string paymentValue = string.Empty;
            string memberName = string.Empty;
            string contactField = string.Empty;
            string addressField = string.Empty;
            string extraField = string.Empty;
            string memberValue = string.Empty;
            string typeCode;

            // Read once per export and written into the envelope of every file, so all batches
            // carry the same value.
            string source = PageCache.GetPage(StringTable.goq(-1823364248));

            queryRunner.ofu(query);
            queryRunner.ofu(StringTable.goq(-1823362975), this.startDate);
            queryRunner.ofu(StringTable.goq(-1823362992), this.endDate);
            queryRunner.ofu(StringTable.goq(-1823086075), this.textCodeFrom.EditValue);
            queryRunner.ofu(StringTable.goq(-1823400973), this.textCodeTo.EditValue);
            queryRunner.ofu(StringTable.goq(-1823085834), this.lookupStoreFrom.EditValue);
            queryRunner.ofu(StringTable.goq(-1823085856), this.lookupStoreTo.EditValue);
            queryRunner.ofu(StringTable.goq(-1823085905), this.comboCity.EditValue);
            queryRunner.ofu(StringTable.goq(-1823260525), this.comboCashierLocation.EditValue);

            headers = null;
            // A positive result returns before any file is created.
            if (queryRunner.ofu(StringTable.goq(-1823328458), ref headers) > 0)
            {
                return;
            }

            //Pisah file per jumlah transaksi
            int fileIndex = 1;
            // Removes the last four characters of the chosen name. "sales.xml" gives "sales", so
            // the first file is "sales" plus the fixed extension. Later batches add a fixed
            // separator and the batch number before the extension.
            string basePath = fileName.Substring(0, fileName.Length - 4);
            string extension = StringTable.goq(-1822970183);
            int rowsInFile = 0;
            int rowsWritten = 0;
            string currentFile = basePath + extension;

            // One settings object is shared by every batch file, so all of them are indented and
            // UTF-8 encoded.
            settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            // The first file is opened before the loop. It is therefore created, and later closed,
            // even when the query returns no rows.
            writer = CreateXmlWriter(settings, currentFile, source);

            if (headers != null)
            {
                foreach (DataRow header in headers.Rows)
                {
                    // A new file is opened only at the start of a batch after the first one.
                    // rowsInFile is 0 there because the previous file was just closed and the
                    // counter reset.
                    if (fileIndex > 1 && rowsInFile == 0)
                    {
                        currentFile = basePath + StringTable.goq(-1823345371) + fileIndex.ToString() + extension;
                        writer = CreateXmlWriter(settings, currentFile, source);
                    }

                    details = null;
                    taxPercent = ValueConverter.yql(header[StringTable.goq(-1823107878)]);
                    // The custom code selects the alternate base and tax calculation for this
                    // transaction's line items further down.
                    customCode = ValueConverter.yqk(header[StringTable.goq(-1823264666)]);

                    DateTime transactionDate = ValueConverter.yqj(header[StringTable.goq(-1823372230)]);
                    DateTime dateOnly = new DateTime(transactionDate.Year, transactionDate.Month, transactionDate.Day);
                    dateText = dateOnly.ToString(StringTable.goq(-1823344961));
                    recordType = StringTable.goq(-1822970204);

                    // When the header's own reference column is empty, the same constant the CSV
                    // export uses as its record code is written instead.
                    if (string.IsNullOrEmpty(ValueConverter.yqk(header[StringTable.goq(-1822970223)])))
                    {
                        referenceNo = StringTable.goq(-1823107866);
                    }
                    else
                    {
                        referenceNo = ValueConverter.yqk(header[StringTable.goq(-1822970223)]);
                    }

                    blankA = string.Empty;
                    blankB = string.Empty;
                    transactionNo = ValueConverter.yqk(header[StringTable.goq(-1823372220)]);
                    blankD = string.Empty;
                    pageValue = PageCache.GetPage(StringTable.goq(-1823274183));

                    // An empty code and the default code both give the default customer type and
                    // the name from the primary name column. Every other code writes a fixed
                    // customer name. Each of the three known codes then maps to its own type value
                    // and member-name column.
                    typeCode = ValueConverter.yqk(header[StringTable.goq(-1823220117)]);
                    customerType = string.Empty;
                    memberName = string.Empty;
                    if (string.IsNullOrEmpty(typeCode) || typeCode.Equals(StringTable.goq(-1823220659)))
                    {
                        customerType = StringTable.goq(-1823220659);
                        customerName = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823219892)]));
                    }
                    else
                    {
                        customerName = StringTable.goq(-1822970237);
                        if (typeCode.Equals(StringTable.goq(-1823226830)))
                        {
                            customerType = StringTable.goq(-1822994054);
                            memberName = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823219793)]));
                        }
                        else if (typeCode.Equals(StringTable.goq(-1823226824)))
                        {
                            customerType = StringTable.goq(-1823226824);
                            memberName = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823220134)]));
                        }
                        else if (typeCode.Equals(StringTable.goq(-1823226860)))
                        {
                            customerType = StringTable.goq(-1822994072);
                            memberName = RowFactory.ppt(ValueConverter.yqk(header[StringTable.goq(-1823220153)]));
                        }
                    }

                    // Uses the header's payment column when it is non-empty, otherwise a fixed
                    // default.
                    if (!string.IsNullOrEmpty(ValueConverter.yqk(header[StringTable.goq(-1823220208)])))
                    {
                        paymentValue = ValueConverter.yqk(header[StringTable.goq(-1823220208)]);
                    }
                    else
                    {
                        paymentValue = StringTable.goq(-1823321878);
                    }

                    contactField = ValueConverter.yqk(header[StringTable.goq(-1823094678)]);
                    addressField = ValueConverter.yqk(header[StringTable.goq(-1823461814)]);
                    extraField = ValueConverter.yqk(header[StringTable.goq(-1823220170)]);

                    // Only the default customer type takes its member value from the row. All
                    // other types write the same fixed value, which is also used as the item-group
                    // fallback.
                    if (customerType.Equals(StringTable.goq(-1823220659)))
                    {
                        memberValue = ValueConverter.yqk(header[StringTable.goq(-1823220188)]);
                    }
                    else
                    {
                        memberValue = StringTable.goq(-1822994085);
                    }

                    // The detail query replaces the export query in the runner. headers already
                    // holds every row, so the loop is unaffected.
                    queryRunner.ofu(GetDetailQuery());
                    queryRunner.ofu(StringTable.goq(-1823400973), ValueConverter.yqk(header[StringTable.goq(-1823372220)]));
                    details = null;
                    if (queryRunner.ofu(StringTable.goq(-1823328707), ref details) > 0)
                    {
                        return;
                    }

                    // The transaction element always has these 17 children in this order, even
                    // when their values are empty.
                    writer.WriteStartElement(StringTable.goq(-1822994108));
                    writer.WriteElementString(StringTable.goq(-1822994123), dateText);
                    writer.WriteElementString(StringTable.goq(-1822994130), recordType);
                    writer.WriteElementString(StringTable.goq(-1822994174), referenceNo);
                    writer.WriteElementString(StringTable.goq(-1822994164), blankA);
                    writer.WriteElementString(StringTable.goq(-1822993922), blankB);
                    writer.WriteElementString(StringTable.goq(-1822993938), blankC);
                    writer.WriteElementString(StringTable.goq(-1822993977), transactionNo);
                    writer.WriteElementString(StringTable.goq(-1822993999), blankD);
                    writer.WriteElementString(StringTable.goq(-1822994011), pageValue);
                    writer.WriteElementString(StringTable.goq(-1822994021), customerName);
                    writer.WriteElementString(StringTable.goq(-1822994038), customerType);
                    writer.WriteElementString(StringTable.goq(-1822994306), paymentValue);
                    writer.WriteElementString(StringTable.goq(-1822994323), memberName);
                    writer.WriteElementString(StringTable.goq(-1822994357), contactField);
                    writer.WriteElementString(StringTable.goq(-1822994373), addressField);
                    writer.WriteElementString(StringTable.goq(-1822994391), extraField);
                    writer.WriteElementString(StringTable.goq(-1822994402), memberValue);

                    // The line-item container is written only when the detail table is not null.
                    if (details != null)
                    {
                        writer.WriteStartElement(StringTable.goq(-1822994417));
                        foreach (DataRow detail in details.Rows)
                        {
                            string itemCategory;
                            // A fixed category is written when the detail's category column is
                            // empty.
                            if (!string.IsNullOrEmpty(ValueConverter.yqk(detail[StringTable.goq(-1823431004)])))
                            {
                                itemCategory = ValueConverter.yqk(detail[StringTable.goq(-1823431004)]);
                            }
                            else
                            {
                                itemCategory = StringTable.goq(-1823358641);
                            }

                            string itemGroup = ValueConverter.yqk(detail[StringTable.goq(-1823430990)]);
                            if (string.IsNullOrEmpty(itemGroup))
                            {
                                itemGroup = StringTable.goq(-1822994085);
                            }

                            string itemName = ValueConverter.yqk(detail[StringTable.goq(-1823381987)]);
                            // The card code comes from GetCardCode on one detail column. Unknown
                            // or empty names get GetCardCode's default code.
                            string mappedCode = GetCardCode(ValueConverter.yqk(detail[StringTable.goq(-1823382004)]));
                            // Price and quantity are rounded to two decimals with
                            // round-half-to-even and formatted with the invariant culture. The
                            // decimal separator is therefore always a point, whatever the
                            // machine's settings.
                            string priceText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823381847)]), 2), CultureInfo.InvariantCulture);
                            string qtyText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823360828)]), 2), CultureInfo.InvariantCulture);

                            double price = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823381847)]), 2);
                            double qty = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823360828)]), 2);
                            double lineAmount = Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), 2);
                            // Net is computed from the already rounded price, quantity and amount.
                            // For example, price 10.555 rounds to 10.56, times quantity 3 gives
                            // 31.68, minus amount 30.00 gives "1.68".
                            string netText = Convert.ToString(Math.Round(qty * price - lineAmount, 2), CultureInfo.InvariantCulture);
                            // Midpoints round away from zero here. With decimals 1, 2800.25
                            // becomes "2800.3", where default rounding would give "2800.2".
                            string amountText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                            string baseText = string.Empty;
                            string taxText = string.Empty;

                            //Kondisi Custom
                            if (customCode.Equals(StringTable.goq(-1823090841)))
                            {
                                double grossAmount = ValueConverter.yql(detail[StringTable.goq(-1823297940)]);
                                double baseAmount = Math.Round(0.9166666666666666 * grossAmount, 2);
                                double taxAmount = ValueConverter.aas((taxPercent / 100d) * baseAmount);

                                amountText = Convert.ToString(Math.Round(grossAmount, decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                                baseText = Convert.ToString(Math.Round(baseAmount, decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                                taxText = Convert.ToString(Math.Round(taxAmount, decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                // Otherwise the base is the line amount itself, rounded away from
                                // zero to the chosen decimals. Tax is ValueConverter.aas applied
                                // to amount × percent / 100, then rounded the same way.
                                baseText = Convert.ToString(Math.Round(ValueConverter.yql(detail[StringTable.goq(-1823297940)]), decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                                taxText = Convert.ToString(Math.Round(ValueConverter.aas(ValueConverter.yql(detail[StringTable.goq(-1823297940)]) * (taxPercent / 100d)), decimals, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                            }

                            // Floored to a whole number and written without decimals, so 10.5
                            // percent is written as "10".
                            string taxPercentText = Convert.ToString(Math.Floor(taxPercent));
                            string filler1 = StringTable.goq(-1823353212);
                            string filler2 = StringTable.goq(-1823353212);

                            writer.WriteStartElement(StringTable.goq(-1822994201));
                            writer.WriteElementString(StringTable.goq(-1822994219), itemCategory);
                            writer.WriteElementString(StringTable.goq(-1822994237), itemGroup);
                            writer.WriteElementString(StringTable.goq(-1822994226), itemName);
                            writer.WriteElementString(StringTable.goq(-1822994251), mappedCode);
                            writer.WriteElementString(StringTable.goq(-1822994272), priceText);
                            writer.WriteElementString(StringTable.goq(-1822994260), qtyText);
                            writer.WriteElementString(StringTable.goq(-1822994278), netText);
                            writer.WriteElementString(StringTable.goq(-1822994290), amountText);
                            writer.WriteElementString(StringTable.goq(-1822993544), baseText);
                            writer.WriteElementString(StringTable.goq(-1822993553), taxPercentText);
                            writer.WriteElementString(StringTable.goq(-1822993575), taxText);
                            writer.WriteElementString(StringTable.goq(-1822993593), filler1);
                            writer.WriteElementString(StringTable.goq(-1822993610), filler2);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    // Closes the transaction element. Counting happens only after this, so a file
                    // is never closed in the middle of a transaction.
                    writer.WriteEndElement();

                    // Example with rowsPerFile 2 and five transactions. Rows 1–2 go to the first
                    // file, which closes after row 2. Row 3 opens batch 2, which closes after row
                    // 4. Row 5 opens batch 3, and because it is the last row and its file is still
                    // open, the check below closes it.
                    rowsInFile++;
                    rowsWritten++;
                    bool fileClosed = false;
                    if (rowsInFile == rowsPerFile)
                    {
                        CloseXmlWriter(writer);
                        rowsInFile = 0;
                        fileIndex++;
                        fileClosed = true;
                    }

                    // Closes the final, partly filled file. The fileClosed flag stops a file that
                    // the batch check just closed from being closed a second time.
                    if (rowsWritten == headers.Rows.Count && !fileClosed)
                    {
                        CloseXmlWriter(writer);
                    }
                }
            }

            // When the query returned no rows, the file opened before the loop is still open. This
            // closes it, leaving just its envelope.
            if (rowsWritten == 0)
            {
                CloseXmlWriter(writer);
            }

            headers = null;

            // currentFile holds only the name of the last file opened, so only that file is passed
            // on when the user answers Yes.
            if (MessageBox.Show(string.Format(StringTable.goq(-1822993603), new object[0]), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ValueConverter.yqv(currentFile);
            }
        }
        catch (Exception exc)
        {
            MessageBox.Show(string.Format(StringTable.goq(-1823107967), exc.Message), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        finally
        {
            if (writer != null && writer.WriteState != WriteState.Closed)
            {
                writer.Close();
            }
        }
    }

    //Konfigurasi Kartu Kredit
    private string GetCardCode(string cardName)
    {
        // Maps a card name to its code by exact, case-sensitive string comparison. The first match
        // wins. Any name that matches none, including null, gets the default code in the final
        // else.
        string code;

        if (cardName == StringTable.goq(-1822993456)) code = StringTable.goq(-1822993067);
        else if (cardName == StringTable.goq(-1822993469)) code = StringTable.goq(-1822993081);
        else if (cardName == StringTable.goq(-1822993458)) code = StringTable.goq(-1822993103);
        else if (cardName == StringTable.goq(-1822993478)) code = StringTable.goq(-1822993117);
        else if (cardName == StringTable.goq(-1822993493)) code = StringTable.goq(-1822993107);
        else if (cardName == StringTable.goq(-1822993515)) code = StringTable.goq(-1822993121);
        else if (cardName == StringTable.goq(-1822993531)) code = StringTable.goq(-1822993143);
        else if (cardName == StringTable.goq(-1822993807)) code = StringTable.goq(-1822992901);
        else if (cardName == StringTable.goq(-1822993822)) code = StringTable.goq(-1822992923);
        else if (cardName == StringTable.goq(-1822993810)) code = StringTable.goq(-1822992937);
        else if (cardName == StringTable.goq(-1822993829)) code = StringTable.goq(-1822992959);
        else if (cardName == StringTable.goq(-1822993870)) code = StringTable.goq(-1822992973);
        else if (cardName == StringTable.goq(-1822993882)) code = StringTable.goq(-1822992963);
        else if (cardName == StringTable.goq(-1822993902)) code = StringTable.goq(-1822992977);
        else if (cardName == StringTable.goq(-1822993889)) code = StringTable.goq(-1822992999);
        else if (cardName == StringTable.goq(-1822993908)) code = StringTable.goq(-1822993013);
        else if (cardName == StringTable.goq(-1822993669)) code = StringTable.goq(-1822993291);
        else if (cardName == StringTable.goq(-1822994251)) code = StringTable.goq(-1822993305);
        else if (cardName == StringTable.goq(-1822993689)) code = StringTable.goq(-1822993327);
        else if (cardName == StringTable.goq(-1822993683)) code = StringTable.goq(-1822993341);
        else if (cardName == StringTable.goq(-1822993698)) code = StringTable.goq(-1822993331);
        else if (cardName == StringTable.goq(-1822993718)) code = StringTable.goq(-1822993345);
        else if (cardName == StringTable.goq(-1822993743)) code = StringTable.goq(-1822993367);
        else if (cardName == StringTable.goq(-1822993731)) code = StringTable.goq(-1822993381);
        else if (cardName == StringTable.goq(-1823446940)) code = StringTable.goq(-1822993403);
        else if (cardName == StringTable.goq(-1823215349)) code = StringTable.goq(-1822993161);
        else if (cardName == StringTable.goq(-1822993751)) code = StringTable.goq(-1822993183);
        else if (cardName == StringTable.goq(-1822993769)) code = StringTable.goq(-1822993197);
        else if (cardName == StringTable.goq(-1822993789)) code = StringTable.goq(-1822993187);
        else if (cardName == StringTable.goq(-1822993780)) code = StringTable.goq(-1822993201);
        else if (cardName == StringTable.goq(-1822993025)) code = StringTable.goq(-1822993223);
        else if (cardName == StringTable.goq(-1822993047)) code = StringTable.goq(-1822993237);
        else code = StringTable.goq(-1822993259);

        return code;
    }

    /// <summary>
    /// Opens a file at path with the given settings and writes the envelope: the document
    /// declaration, a root element with two prefixed attributes, a source element and an open
    /// container element. Transaction elements are written into that container, and CloseXmlWriter
    /// must be called to end both open elements.
    /// </summary>
    private XmlWriter CreateXmlWriter(XmlWriterSettings settings, string path, string source)
    {
        XmlWriter writer = XmlWriter.Create(path, settings);

        writer.WriteStartDocument();
        writer.WriteStartElement(StringTable.goq(-1822993273));
        writer.WriteAttributeString(StringTable.goq(-1822992520), StringTable.goq(-1822992540), null, StringTable.goq(-1822992558));
        writer.WriteAttributeString(StringTable.goq(-1822992520), StringTable.goq(-1822992587), null, StringTable.goq(-1822992605));
        writer.WriteElementString(StringTable.goq(-1823220659), source);
        writer.WriteStartElement(StringTable.goq(-1822992397));

        return writer;
    }

    /// <summary>
    /// Ends exactly the two elements opened by CreateXmlWriter. Every element opened after that
    /// must already be closed before this is called. The writer is flushed and closed, so it cannot
    /// be used again.
    /// </summary>
    private void CloseXmlWriter(XmlWriter writer)
    {
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndDocument();
        writer.Flush();
        writer.Close();
    }

    /// <summary>
    /// Disposes the designer container, which owns the image collection, and then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and wires their click handlers and the Load handler. The
    /// settings that matter to the code are these: the customer-only box starts checked, the
    /// transaction-type combo allows only list items, and the decimals spinner starts at 0 with a
    /// maximum of 2. The grid fills the space between the filter panel and the button panel.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm2));
        this.panelFilter = new PanelControl();
        this.exportXmlButton = new SimpleButton();
        this.labelNote = new LabelControl();
        this.checkCustomerOnly = new CheckEdit();
        this.labelTransactionType = new LabelControl();
        this.comboTransactionType = new ComboBoxEdit();
        this.labelCashierLocation = new LabelControl();
        this.comboCashierLocation = new ComboBoxEdit();
        this.labelStoreTo = new LabelControl();
        this.buttonStoreTo = new SimpleButton();
        this.lookupStoreTo = new LookUpEdit();
        this.buttonStoreFrom = new SimpleButton();
        this.lookupStoreFrom = new LookUpEdit();
        this.buttonCodeTo = new SimpleButton();
        this.labelCodeTo = new LabelControl();
        this.textCodeTo = new TextEdit();
        this.buttonCodeFrom = new SimpleButton();
        this.textCodeFrom = new TextEdit();
        this.labelCode = new LabelControl();
        this.labelStore = new LabelControl();
        this.dateTo = new DateEdit();
        this.dateFrom = new DateEdit();
        this.labelDateFrom = new LabelControl();
        this.labelDateTo = new LabelControl();
        this.labelCity = new LabelControl();
        this.comboCity = new ComboBoxEdit();
        this.searchButton = new SimpleButton();
        this.exportCsvButton = new SimpleButton();
        this.imageCollection = new ImageCollection(this.components);
        this.saveFileDialog = new SaveFileDialog();
        this.panelButtons = new PanelControl();
        this.closeButton = new SimpleButton();
        this.gridControl = new GridControl();
        this.gridView = new GridView();
        this.spinDecimals = new SpinEdit();
        this.labelDecimals = new LabelControl();
        this.labelDecimalsNote = new LabelControl();
        ((ISupportInitialize)this.panelFilter).BeginInit();
        this.panelFilter.SuspendLayout();
        ((ISupportInitialize)this.checkCustomerOnly.Properties).BeginInit();
        ((ISupportInitialize)this.comboTransactionType.Properties).BeginInit();
        ((ISupportInitialize)this.comboCashierLocation.Properties).BeginInit();
        ((ISupportInitialize)this.lookupStoreTo.Properties).BeginInit();
        ((ISupportInitialize)this.lookupStoreFrom.Properties).BeginInit();
        ((ISupportInitialize)this.textCodeTo.Properties).BeginInit();
        ((ISupportInitialize)this.textCodeFrom.Properties).BeginInit();
        ((ISupportInitialize)this.dateTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateTo.Properties).BeginInit();
        ((ISupportInitialize)this.dateFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateFrom.Properties).BeginInit();
        ((ISupportInitialize)this.comboCity.Properties).BeginInit();
        ((ISupportInitialize)this.imageCollection).BeginInit();
        ((ISupportInitialize)this.panelButtons).BeginInit();
        this.panelButtons.SuspendLayout();
        ((ISupportInitialize)this.gridControl).BeginInit();
        ((ISupportInitialize)this.gridView).BeginInit();
        ((ISupportInitialize)this.spinDecimals.Properties).BeginInit();
        this.SuspendLayout();
        //
        // panelFilter
        //
        this.panelFilter.Controls.Add(this.labelDecimalsNote);
        this.panelFilter.Controls.Add(this.spinDecimals);
        this.panelFilter.Controls.Add(this.labelDecimals);
        this.panelFilter.Controls.Add(this.exportXmlButton);
        this.panelFilter.Controls.Add(this.labelNote);
        this.panelFilter.Controls.Add(this.checkCustomerOnly);
        this.panelFilter.Controls.Add(this.labelTransactionType);
        this.panelFilter.Controls.Add(this.comboTransactionType);
        this.panelFilter.Controls.Add(this.labelCashierLocation);
        this.panelFilter.Controls.Add(this.comboCashierLocation);
        this.panelFilter.Controls.Add(this.labelStoreTo);
        this.panelFilter.Controls.Add(this.buttonStoreTo);
        this.panelFilter.Controls.Add(this.lookupStoreTo);
        this.panelFilter.Controls.Add(this.buttonStoreFrom);
        this.panelFilter.Controls.Add(this.lookupStoreFrom);
        this.panelFilter.Controls.Add(this.buttonCodeTo);
        this.panelFilter.Controls.Add(this.labelCodeTo);
        this.panelFilter.Controls.Add(this.textCodeTo);
        this.panelFilter.Controls.Add(this.buttonCodeFrom);
        this.panelFilter.Controls.Add(this.textCodeFrom);
        this.panelFilter.Controls.Add(this.labelCode);
        this.panelFilter.Controls.Add(this.labelStore);
        this.panelFilter.Controls.Add(this.dateTo);
        this.panelFilter.Controls.Add(this.dateFrom);
        this.panelFilter.Controls.Add(this.labelDateFrom);
        this.panelFilter.Controls.Add(this.labelDateTo);
        this.panelFilter.Controls.Add(this.labelCity);
        this.panelFilter.Controls.Add(this.comboCity);
        this.panelFilter.Controls.Add(this.searchButton);
        this.panelFilter.Controls.Add(this.exportCsvButton);
        this.panelFilter.Dock = DockStyle.Top;
        this.panelFilter.Location = new Point(0, 0);
        this.panelFilter.Name = StringTable.goq(-1823350440);
        this.panelFilter.Size = new Size(800, 225);
        this.panelFilter.TabIndex = 6;
        //
        // exportXmlButton
        //
        this.exportXmlButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.exportXmlButton.Appearance.Options.UseFont = true;
        this.exportXmlButton.Image = (Image)resources.GetObject(StringTable.goq(-1822992406));
        this.exportXmlButton.Location = new Point(499, 120);
        this.exportXmlButton.Name = StringTable.goq(-1822992445);
        this.exportXmlButton.Size = new Size(157, 50);
        this.exportXmlButton.TabIndex = 172;
        this.exportXmlButton.Text = StringTable.goq(-1822992458);
        this.exportXmlButton.Click += new EventHandler(this.exportXmlButton_Click);
        //
        // labelNote
        //
        this.labelNote.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelNote.Location = new Point(263, 115);
        this.labelNote.Name = StringTable.goq(-1823356481);
        this.labelNote.Size = new Size(195, 13);
        this.labelNote.TabIndex = 171;
        this.labelNote.Text = StringTable.goq(-1823106713);
        //
        // checkCustomerOnly
        //
        this.checkCustomerOnly.EditValue = true;
        this.checkCustomerOnly.Location = new Point(261, 91);
        this.checkCustomerOnly.Name = StringTable.goq(-1823106768);
        this.checkCustomerOnly.Properties.Caption = StringTable.goq(-1823106780);
        this.checkCustomerOnly.Size = new Size(191, 19);
        this.checkCustomerOnly.TabIndex = 170;
        //
        // labelTransactionType
        //
        this.labelTransactionType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelTransactionType.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelTransactionType.Location = new Point(31, 141);
        this.labelTransactionType.Name = StringTable.goq(-1823449715);
        this.labelTransactionType.Size = new Size(70, 13);
        this.labelTransactionType.TabIndex = 168;
        this.labelTransactionType.Text = StringTable.goq(-1823085217);
        //
        // comboTransactionType
        //
        this.comboTransactionType.Location = new Point(109, 138);
        this.comboTransactionType.Name = StringTable.goq(-1823324579);
        this.comboTransactionType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboTransactionType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.comboTransactionType.Size = new Size(123, 20);
        this.comboTransactionType.TabIndex = 169;
        //
        // labelCashierLocation
        //
        this.labelCashierLocation.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelCashierLocation.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCashierLocation.Location = new Point(31, 115);
        this.labelCashierLocation.Name = StringTable.goq(-1823449274);
        this.labelCashierLocation.Size = new Size(70, 13);
        this.labelCashierLocation.TabIndex = 166;
        this.labelCashierLocation.Text = StringTable.goq(-1823372605);
        //
        // comboCashierLocation
        //
        this.comboCashierLocation.Location = new Point(109, 112);
        this.comboCashierLocation.Name = StringTable.goq(-1823085239);
        this.comboCashierLocation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboCashierLocation.Size = new Size(123, 20);
        this.comboCashierLocation.TabIndex = 167;
        //
        // labelStoreTo
        //
        this.labelStoreTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelStoreTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelStoreTo.Location = new Point(263, 64);
        this.labelStoreTo.Name = StringTable.goq(-1823372792);
        this.labelStoreTo.Size = new Size(34, 13);
        this.labelStoreTo.TabIndex = 165;
        this.labelStoreTo.Text = StringTable.goq(-1823362366);
        //
        // buttonStoreTo
        //
        this.buttonStoreTo.Image = (Image)resources.GetObject(StringTable.goq(-1822992466));
        this.buttonStoreTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonStoreTo.Location = new Point(426, 60);
        this.buttonStoreTo.Name = StringTable.goq(-1823085077);
        this.buttonStoreTo.Size = new Size(26, 23);
        this.buttonStoreTo.TabIndex = 164;
        this.buttonStoreTo.Click += new EventHandler(this.buttonStoreTo_Click);
        //
        // lookupStoreTo
        //
        this.lookupStoreTo.Location = new Point(300, 61);
        this.lookupStoreTo.Name = StringTable.goq(-1823085094);
        this.lookupStoreTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.lookupStoreTo.Properties.NullText = string.Empty;
        this.lookupStoreTo.Size = new Size(123, 20);
        this.lookupStoreTo.TabIndex = 163;
        //
        // buttonStoreFrom
        //
        this.buttonStoreFrom.Image = (Image)resources.GetObject(StringTable.goq(-1822992509));
        this.buttonStoreFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonStoreFrom.Location = new Point(235, 60);
        this.buttonStoreFrom.Name = StringTable.goq(-1823085113);
        this.buttonStoreFrom.Size = new Size(26, 23);
        this.buttonStoreFrom.TabIndex = 162;
        this.buttonStoreFrom.Click += new EventHandler(this.buttonStoreFrom_Click);
        //
        // lookupStoreFrom
        //
        this.lookupStoreFrom.Location = new Point(109, 61);
        this.lookupStoreFrom.Name = StringTable.goq(-1823085130);
        this.lookupStoreFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.lookupStoreFrom.Properties.NullText = string.Empty;
        this.lookupStoreFrom.Size = new Size(123, 20);
        this.lookupStoreFrom.TabIndex = 161;
        //
        // buttonCodeTo
        //
        this.buttonCodeTo.Image = (Image)resources.GetObject(StringTable.goq(-1822992780));
        this.buttonCodeTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonCodeTo.Location = new Point(426, 35);
        this.buttonCodeTo.Name = StringTable.goq(-1823085149);
        this.buttonCodeTo.Size = new Size(26, 23);
        this.buttonCodeTo.TabIndex = 160;
        this.buttonCodeTo.Click += new EventHandler(this.buttonCodeTo_Click);
        //
        // labelCodeTo
        //
        this.labelCodeTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelCodeTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCodeTo.Location = new Point(263, 39);
        this.labelCodeTo.Name = StringTable.goq(-1823350467);
        this.labelCodeTo.Size = new Size(34, 13);
        this.labelCodeTo.TabIndex = 159;
        this.labelCodeTo.Text = StringTable.goq(-1823362366);
        //
        // textCodeTo
        //
        this.textCodeTo.Location = new Point(300, 36);
        this.textCodeTo.Name = StringTable.goq(-1823085187);
        this.textCodeTo.Size = new Size(123, 20);
        this.textCodeTo.TabIndex = 158;
        //
        // buttonCodeFrom
        //
        this.buttonCodeFrom.Image = (Image)resources.GetObject(StringTable.goq(-1822992786));
        this.buttonCodeFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonCodeFrom.Location = new Point(235, 35);
        this.buttonCodeFrom.Name = StringTable.goq(-1823085165);
        this.buttonCodeFrom.Size = new Size(26, 23);
        this.buttonCodeFrom.TabIndex = 157;
        this.buttonCodeFrom.Click += new EventHandler(this.buttonCodeFrom_Click);
        //
        // textCodeFrom
        //
        this.textCodeFrom.Location = new Point(109, 36);
        this.textCodeFrom.Name = StringTable.goq(-1823085181);
        this.textCodeFrom.Size = new Size(123, 20);
        this.textCodeFrom.TabIndex = 156;
        //
        // labelCode
        //
        this.labelCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelCode.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCode.Location = new Point(31, 39);
        this.labelCode.Name = StringTable.goq(-1823356537);
        this.labelCode.Size = new Size(70, 13);
        this.labelCode.TabIndex = 155;
        this.labelCode.Text = StringTable.goq(-1823372777);
        //
        // labelStore
        //
        this.labelStore.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelStore.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelStore.Location = new Point(31, 64);
        this.labelStore.Name = StringTable.goq(-1823356906);
        this.labelStore.Size = new Size(70, 13);
        this.labelStore.TabIndex = 154;
        this.labelStore.Text = StringTable.goq(-1823375328);
        //
        // dateTo
        //
        this.dateTo.EditValue = null;
        this.dateTo.Location = new Point(300, 11);
        this.dateTo.Name = StringTable.goq(-1823362324);
        this.dateTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dateTo.Properties.ValidateOnEnterKey = true;
        this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dateTo.Size = new Size(123, 20);
        this.dateTo.TabIndex = 151;
        //
        // dateFrom
        //
        this.dateFrom.EditValue = null;
        this.dateFrom.Location = new Point(109, 11);
        this.dateFrom.Name = StringTable.goq(-1823362308);
        this.dateFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dateFrom.Properties.ValidateOnEnterKey = true;
        this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dateFrom.Size = new Size(123, 20);
        this.dateFrom.TabIndex = 150;
        //
        // labelDateFrom
        //
        this.labelDateFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelDateFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDateFrom.Location = new Point(31, 14);
        this.labelDateFrom.Name = StringTable.goq(-1823350657);
        this.labelDateFrom.Size = new Size(70, 13);
        this.labelDateFrom.TabIndex = 152;
        this.labelDateFrom.Text = StringTable.goq(-1823362360);
        //
        // labelDateTo
        //
        this.labelDateTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelDateTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDateTo.Location = new Point(263, 14);
        this.labelDateTo.Name = StringTable.goq(-1823350368);
        this.labelDateTo.Size = new Size(34, 13);
        this.labelDateTo.TabIndex = 153;
        this.labelDateTo.Text = StringTable.goq(-1823362366);
        //
        // labelCity
        //
        this.labelCity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelCity.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCity.Location = new Point(31, 90);
        this.labelCity.Name = StringTable.goq(-1823372322);
        this.labelCity.Size = new Size(70, 13);
        this.labelCity.TabIndex = 148;
        this.labelCity.Text = StringTable.goq(-1823363739);
        //
        // comboCity
        //
        this.comboCity.Location = new Point(109, 87);
        this.comboCity.Name = StringTable.goq(-1823363756);
        this.comboCity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboCity.Size = new Size(123, 20);
        this.comboCity.TabIndex = 149;
        //
        // searchButton
        //
        this.searchButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.searchButton.Appearance.Options.UseFont = true;
        this.searchButton.Appearance.Options.UseTextOptions = true;
        this.searchButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.searchButton.Image = (Image)resources.GetObject(StringTable.goq(-1822992832));
        this.searchButton.Location = new Point(499, 9);
        this.searchButton.Name = StringTable.goq(-1822992839);
        this.searchButton.Size = new Size(157, 49);
        this.searchButton.TabIndex = 146;
        this.searchButton.Text = StringTable.goq(-1822992852);
        this.searchButton.Click += new EventHandler(this.searchButton_Click);
        //
        // exportCsvButton
        //
        this.exportCsvButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.exportCsvButton.Appearance.Options.UseFont = true;
        this.exportCsvButton.Image = (Image)resources.GetObject(StringTable.goq(-1822992894));
        this.exportCsvButton.Location = new Point(499, 64);
        this.exportCsvButton.Name = StringTable.goq(-1822992652);
        this.exportCsvButton.Size = new Size(157, 50);
        this.exportCsvButton.TabIndex = 147;
        this.exportCsvButton.Text = StringTable.goq(-1822992668);
        this.exportCsvButton.Click += new EventHandler(this.exportCsvButton_Click);
        //
        // imageCollection
        //
        this.imageCollection.ImageSize = new Size(32, 32);
        this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.goq(-1823402849));
        this.imageCollection.Images.SetKeyName(0, StringTable.goq(-1823081307));
        //
        // panelButtons
        //
        this.panelButtons.Controls.Add(this.closeButton);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new Point(0, 454);
        this.panelButtons.Name = StringTable.goq(-1823361585);
        this.panelButtons.Size = new Size(800, 36);
        this.panelButtons.TabIndex = 8;
        //
        // closeButton
        //
        this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.closeButton.Image = (Image)resources.GetObject(StringTable.goq(-1823349746));
        this.closeButton.Location = new Point(705, 4);
        this.closeButton.Name = StringTable.goq(-1823349533);
        this.closeButton.Size = new Size(84, 28);
        this.closeButton.TabIndex = 4;
        this.closeButton.Text = StringTable.goq(-1823357449);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        //
        // gridControl
        //
        this.gridControl.Dock = DockStyle.Fill;
        this.gridControl.Location = new Point(0, 225);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringTable.goq(-1823361629);
        this.gridControl.Size = new Size(800, 229);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
        //
        // gridView
        //
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringTable.goq(-1823361620);
        this.gridView.OptionsView.ShowGroupPanel = false;
        //
        // spinDecimals
        //
        this.spinDecimals.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinDecimals.Location = new Point(109, 164);
        this.spinDecimals.Name = StringTable.goq(-1823324482);
        this.spinDecimals.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.spinDecimals.Properties.DisplayFormat.FormatString = StringTable.goq(-1823363725);
        this.spinDecimals.Properties.Mask.EditMask = StringTable.goq(-1823363725);
        this.spinDecimals.Properties.MaxLength = 1;
        this.spinDecimals.Properties.MaxValue = new decimal(new int[] { 2, 0, 0, 0 });
        this.spinDecimals.Size = new Size(123, 20);
        this.spinDecimals.TabIndex = 175;
        //
        // labelDecimals
        //
        this.labelDecimals.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelDecimals.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelDecimals.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDecimals.Location = new Point(5, 164);
        this.labelDecimals.Name = StringTable.goq(-1823356417);
        this.labelDecimals.Size = new Size(96, 20);
        this.labelDecimals.TabIndex = 173;
        this.labelDecimals.Text = StringTable.goq(-1822992675);
        //
        // labelDecimalsNote
        //
        this.labelDecimalsNote.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.labelDecimalsNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.labelDecimalsNote.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDecimalsNote.Location = new Point(238, 164);
        this.labelDecimalsNote.Name = StringTable.goq(-1823372749);
        this.labelDecimalsNote.Size = new Size(185, 20);
        this.labelDecimalsNote.TabIndex = 176;
        this.labelDecimalsNote.Text = StringTable.goq(-1822992710);
        //
        // ReportForm2
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(800, 490);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.panelFilter);
        this.Name = StringTable.goq(-1822992766);
        this.Text = StringTable.goq(-1822992014);
        this.Load += new EventHandler(this.Form_Load);
        ((ISupportInitialize)this.panelFilter).EndInit();
        this.panelFilter.ResumeLayout(false);
        ((ISupportInitialize)this.checkCustomerOnly.Properties).EndInit();
        ((ISupportInitialize)this.comboTransactionType.Properties).EndInit();
        ((ISupportInitialize)this.comboCashierLocation.Properties).EndInit();
        ((ISupportInitialize)this.lookupStoreTo.Properties).EndInit();
        ((ISupportInitialize)this.lookupStoreFrom.Properties).EndInit();
        ((ISupportInitialize)this.textCodeTo.Properties).EndInit();
        ((ISupportInitialize)this.textCodeFrom.Properties).EndInit();
        ((ISupportInitialize)this.dateTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dateTo.Properties).EndInit();
        ((ISupportInitialize)this.dateFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dateFrom.Properties).EndInit();
        ((ISupportInitialize)this.comboCity.Properties).EndInit();
        ((ISupportInitialize)this.imageCollection).EndInit();
        ((ISupportInitialize)this.panelButtons).EndInit();
        this.panelButtons.ResumeLayout(false);
        ((ISupportInitialize)this.gridControl).EndInit();
        ((ISupportInitialize)this.gridView).EndInit();
        ((ISupportInitialize)this.spinDecimals.Properties).EndInit();
        this.ResumeLayout(false);
    }
}

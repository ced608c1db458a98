/*
 * Shows a paged master grid of documents, filtered by a mode radio group, a free-text search and
 * an account, and below it a detail grid for the selected master row, with totals under both
 * grids. ReloadPage first runs a count query to work out the page count. It then runs a page query
 * built on the same where clause and binds the result to the master grid. Selecting a master row
 * calls LoadDetails, which rebuilds detailTable with derived columns and binds it to the lower
 * grid. No query runs until the Load handler sets isLoaded. The export buttons fill reportDataSet
 * through PrepareReportData, and the open button passes the selected id and the current
 * detailTable to SalesDocumentForm.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Report window pairing a paged master list with a per-row detail list; all SQL text, field names
/// and captions come from StringLookup.alk.
/// </summary>
public sealed class ReportForm4 : XtraForm
{
    /// <summary>
    /// ReloadPage creates both query objects fresh on each run and sets them to null after use;
    /// LoadDetails also reuses pageQuery for its own single query.
    /// </summary>
    DataAccess pageQuery;
    DataAccess countQuery;

    /// <summary>
    /// Rebuilt by CreateDetailTable on every LoadDetails call, bound to the detail grid, and passed
    /// as-is to SalesDocumentForm when a document is opened.
    /// </summary>
    private DataTable detailTable;
    AllocationEngine allocationEngine;
    /// <summary>
    /// Created once in the constructor and reused by every export, unlike the per-reload query
    /// objects.
    /// </summary>
    DataAccess reportQuery;
    /// <summary>
    /// Emptied and refilled on each export; after a successful PrepareReportData it holds the query
    /// result and then the ReportBuilder table.
    /// </summary>
    private DataSet reportDataSet = new DataSet(StringLookup.alk(-374539040));
    /// <summary>
    /// Guard read by ReloadPage, so events raised before the Load handler runs do not reach the
    /// database.
    /// </summary>
    bool isLoaded;
    PermissionChecker permissionChecker;
    private string reportName = string.Empty;
    /// <summary>
    /// currentPage is a zero-based page index, moved by the next and previous buttons and pulled
    /// back into range by ReloadPage; pageCount keeps the last computed page count for the
    /// button-state check.
    /// </summary>
    private long pageCount, currentPage;

    /// <summary>
    /// InitializeComponent must run first so the designer controls exist; the query, permission and
    /// allocation helpers all share the main connection string.
    /// </summary>
    public ReportForm4()
    {
        InitializeComponent();
        isLoaded = false;
        reportQuery = new DataAccess(ConnectionSettings.MainConnectionString);
        permissionChecker = new PermissionChecker();
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
    }
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton openDocumentButton;
    private DevExpress.XtraEditors.PanelControl filterPanel;
    private DevExpress.XtraEditors.SimpleButton clearButton;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.TextEdit searchTextEdit;
    private System.Windows.Forms.Label searchLabel;
    private DevExpress.XtraEditors.PanelControl bottomPanel;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraEditors.SimpleButton extraButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.PanelControl contentPanel;
    private DevExpress.XtraEditors.PanelControl mainPanel;
    private DevExpress.XtraEditors.SplitContainerControl splitContainer;
    private System.Windows.Forms.Panel masterFooterPanel;
    private System.Windows.Forms.Panel detailFooterPanel;
    private DevExpress.XtraGrid.GridControl detailGrid;
    private GridView detailView;
    private GridColumn detailIdColumn;
    private GridColumn detailLineIdColumn;
    private GridColumn detailDocumentIdColumn;
    private GridColumn detailNumberColumn;
    private GridColumn detailDateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit detailDateEdit;
    private GridColumn detailAccountColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit numericEdit;
    private GridColumn detailAmountColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit detailAmountEdit;
    private GridColumn detailCurrencyColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox detailCurrencyCombo;
    private GridColumn detailRateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit detailRateEdit;
    private GridColumn detailLocalRateColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit detailLocalRateEdit;
    private GridColumn detailTotalColumn;
    private GridColumn detailParentColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit detailParentEdit;
    private DevExpress.XtraGrid.GridControl masterGrid;
    private GridView masterView;
    private GridColumn masterDocumentColumn;
    private GridColumn masterAccountNameColumn;
    private GridColumn masterAccountCodeColumn;
    private GridColumn masterNumberColumn;
    private GridColumn masterDescriptionColumn;
    private GridColumn masterTotalColumn;
    private GridColumn masterGrandTotalColumn;
    private GridColumn detailBaseColumn;
    private GridColumn detailDifferenceColumn;
    private GridColumn detailBalanceColumn;
    private GridColumn detailLineTotalColumn;
    private LabelControl accountLabel;
    private DevExpress.XtraEditors.LookUpEdit accountLookUp;
    private DevExpress.XtraEditors.SimpleButton accountPickButton;
    private System.Windows.Forms.Panel masterTotalsPanel;
    private System.Windows.Forms.Panel detailTotalsPanel;
    private TextEdit masterGrandTotalEdit;
    private TextEdit masterTotalEdit;
    private TextEdit detailDifferenceTotalEdit;
    private System.Windows.Forms.Label detailBalanceLabel;
    private TextEdit detailBalanceTotalEdit;
    private System.Windows.Forms.Label detailLineTotalLabel;
    private TextEdit detailLineTotalEdit;
    private System.Windows.Forms.Label detailDifferenceLabel;
    private System.Windows.Forms.Label pageLabel;
    private DevExpress.XtraEditors.SimpleButton nextPageButton;
    private DevExpress.XtraEditors.SimpleButton previousPageButton;
    private DevExpress.XtraEditors.RadioGroup filterModeRadioGroup;
    private LabelControl filterModeLabel;
    private GridColumn masterNetColumn;
    private LabelControl detailHintLabel;
    private DevExpress.XtraEditors.SimpleButton excelExportButton;
    private DevExpress.XtraEditors.SimpleButton sheetExportButton;

    /// <summary>
    /// Runs once from Load, before the first ReloadPage, so column setup and the account list are
    /// ready before any data is bound.
    /// </summary>
    private void InitializeControls()
    {
        // The same ValueConverter.tca call is applied to every money-like grid column and footer
        // total box, so each of them gets identical treatment.
        ValueConverter.tca(masterGrandTotalColumn);
        ValueConverter.tca(masterTotalColumn);
        ValueConverter.tca(detailAmountColumn);

        ValueConverter.tca(detailDifferenceColumn);
        ValueConverter.tca(detailBaseColumn);
        ValueConverter.tca(detailBalanceColumn);
        ValueConverter.tca(detailLineTotalColumn);
        ValueConverter.tca(masterNetColumn);

        ValueConverter.tca(masterGrandTotalEdit);
        ValueConverter.tca(masterTotalEdit);
        ValueConverter.tca(detailLineTotalEdit);
        ValueConverter.tca(detailDifferenceTotalEdit);
        ValueConverter.tca(detailBalanceTotalEdit);

        // Fills the account lookup through the allocation engine; accountPickButton_Click makes
        // the same call again before it sets a picked value.
        allocationEngine.msv(accountLookUp, StringLookup.alk(-374505869));

        reportName = StringLookup.alk(-374792629);

        // The second export button stays enabled only for an administrator on a licence level
        // other than Basic; either check alone disables it, while the other export button is never
        // affected.
        if (!AppSettings.IsAdministrator) excelExportButton.Enabled = false;
        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.Basic) excelExportButton.Enabled = false;
    }
    /// <summary>
    /// Replaces detailTable with a new empty table of ten columns: the five added without a type
    /// default to string, and the five added with typeof(double) hold numbers.
    /// </summary>
    private void CreateDetailTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringLookup.alk(-374597183));
        detailTable.Columns.Add(StringLookup.alk(-374597164));
        detailTable.Columns.Add(StringLookup.alk(-374597320));
        detailTable.Columns.Add(StringLookup.alk(-374550112));

        detailTable.Columns.Add(StringLookup.alk(-374602098));
        detailTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        detailTable.Columns.Add(StringLookup.alk(-374550140));
        detailTable.Columns.Add(StringLookup.alk(-374774652), typeof(double));
        detailTable.Columns.Add(StringLookup.alk(-374482320), typeof(double));
        detailTable.Columns.Add(StringLookup.alk(-374409822), typeof(double));

        detailTable.Columns.Add(StringLookup.alk(-374774632), typeof(double));
    }
    /// <summary>
    /// The flag is set before InitializeControls and ReloadPage because ReloadPage returns at once
    /// while isLoaded is false.
    /// </summary>
    private void ReportForm4_Load(object sender, EventArgs e)
    {
        isLoaded = true;

        InitializeControls();
        ReloadPage();

        extraButton.Visible = false;
    }
    /// <summary>
    /// Rebuilds the current master page from the filter controls, updates the paging buttons and
    /// the page label, and sums two columns of the fetched rows into the footer boxes; it does
    /// nothing before Load.
    /// </summary>
    public void ReloadPage()
    {
        if (!isLoaded)
            return;

        string whereClause; string pageSql = string.Empty;
        string countSql = string.Empty;

        whereClause = string.Empty;

        int result = -1;
        DataTable resultTable;

        long pages = 0;
        long recordCount = 0;

        pageQuery = new DataAccess(ConnectionSettings.MainConnectionString);
        countQuery = new DataAccess(ConnectionSettings.MainConnectionString);

        pageSql = StringLookup.alk(-374792621);
        countSql = StringLookup.alk(-374792894);

        // Only the first two radio values add a clause; the third item's value matches neither
        // branch, so that mode adds no mode-specific condition.
        if (filterModeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374457060)))
        {
            whereClause += StringLookup.alk(-374793066);
        }
        else if (filterModeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582359)))
        {
            whereClause += StringLookup.alk(-374793177);
        }
        // This clause is appended for every mode, so the count and page queries always share it.
        whereClause += StringLookup.alk(-374793097);

        // The account condition is added only when the lookup holds non-blank text; the account
        // value is still passed to the query either way.
        if (!(accountLookUp.EditValue.ToString().Trim().Equals(string.Empty)))
        {
            whereClause += StringLookup.alk(-374793311);
        }

        // Both queries get the same where clause so that the record count matches the rows the
        // page query can return.
        pageSql += whereClause;
        countSql += whereClause;

        countQuery.uf(countSql);
        // The search text is sent wrapped on both sides by the same looked-up string, followed by
        // the account lookup's current value.
        countQuery.uf(StringLookup.alk(-374598005), StringLookup.alk(-374600415) + searchTextEdit.Text + StringLookup.alk(-374600415));
        countQuery.uf(StringLookup.alk(-374811635), accountLookUp.EditValue);

        resultTable = null;
        // A positive result from the fetching uf call ends the reload here, leaving the grid, the
        // buttons and the labels as they were.
        result = countQuery.uf(StringLookup.alk(-374597992), ref resultTable);
        if (result > 0) return;

        if (resultTable.Rows.Count > 0)
        {
            // The count is read from the first row only; with no rows recordCount stays 0, which
            // gives zero pages.
            recordCount = Convert.ToInt64(resultTable.Rows[0][StringLookup.alk(-374600381)]);
        }
        countQuery = null;

        // Page count is a rounded-up division: with AppSettings.bun at 20, 40 records give 40 / 20
        // = 2 pages and 45 records give 45 / 20 + 1 = 3 pages.
        if (recordCount % AppSettings.bun == 0)
        {
            pages = recordCount / AppSettings.bun;
        }
        else
        {
            pages = recordCount / AppSettings.bun + 1;
        }

        pageCount = pages;
        // A new filter can leave fewer pages than the one shown; the last page is shown then.
        if (currentPage >= pages)
            currentPage = pages > 0 ? pages - 1 : 0;

        // Zero or one page disables both buttons; on the first page only next is enabled, on the
        // last page only previous, and on any middle page both.
        if (pages == 1 || pages == 0)
        {
            previousPageButton.Enabled = false;
            nextPageButton.Enabled = false;
        }
        else if (currentPage + 1 == 1)
        {
            previousPageButton.Enabled = false;
            nextPageButton.Enabled = true;
        }
        else if (currentPage + 1 == pageCount)
        {
            previousPageButton.Enabled = true;
            nextPageButton.Enabled = false;
        }
        else
        {
            previousPageButton.Enabled = true;
            nextPageButton.Enabled = true;
        }

        // With no pages a fixed text replaces the one-based "current of total" label built in the
        // else branch.
        if (pages == 0)
        {
            pageLabel.Text = StringLookup.alk(-374586280);
        }
        else
        {
            pageLabel.Text = StringLookup.alk(-374600361) + (currentPage + 1).ToString() + StringLookup.alk(-374600532) + pages.ToString();
        }

        // Appended after the shared where clause, followed by the page size and then the row
        // offset.
        pageSql += StringLookup.alk(-374793325);
        pageSql += StringLookup.alk(-374600542) + AppSettings.bun;
        // The offset skips the earlier pages: with page index 2 and AppSettings.bun at 20, 2 * 20
        // = 40 rows are skipped.
        pageSql += StringLookup.alk(-374600523) + (currentPage * AppSettings.bun) + StringLookup.alk(-374584771);

        pageQuery.uf(pageSql);
        pageQuery.uf(StringLookup.alk(-374598005), StringLookup.alk(-374600415) + searchTextEdit.Text + StringLookup.alk(-374600415));
        pageQuery.uf(StringLookup.alk(-374811635), accountLookUp.EditValue);

        resultTable = null;
        result = pageQuery.uf(StringLookup.alk(-374597992), ref resultTable);
        if (result > 0) return;

        // The grid is bound before the totals are summed, and the totals cover only the rows on
        // this page, not the whole filtered set.
        masterGrid.DataSource = resultTable;

        pageQuery = null;

        double total, grandTotal;
        total = 0;
        grandTotal = 0;

        // Each row's values go through ValueConverter.wmi before they are added; the two sums fill
        // masterTotalEdit and masterGrandTotalEdit.
        foreach (DataRow row in resultTable.Rows)
        {
            total += ValueConverter.wmi(row[StringLookup.alk(-374433554)]);
            grandTotal += ValueConverter.wmi(row[StringLookup.alk(-374774914)]);
        }

        masterTotalEdit.EditValue = total;
        masterGrandTotalEdit.EditValue = grandTotal;
    }

    /// <summary>
    /// Loads the lines of one document into a freshly built detailTable, computes two derived
    /// columns per row, and fills the three detail footer totals.
    /// </summary>
    private void LoadDetails(string documentId)
    {
        DataRow newRow;

        double differenceTotal, lineTotal, balanceTotal;
        string sql = string.Empty;
        int result = -1;

        differenceTotal = 0;
        lineTotal = 0;
        balanceTotal = 0;

        pageQuery = new DataAccess(ConnectionSettings.MainConnectionString);

        // The table is rebuilt before the query runs, so an early return below still leaves a new
        // empty detailTable, although the grid is not rebound to it.
        CreateDetailTable();

        // The query text embeds AppSettings.UserName at two points; the document id is sent
        // separately through uf.
        sql += StringLookup.alk(-374793252) + AppSettings.UserName + StringLookup.alk(-374793529) + AppSettings.UserName + StringLookup.alk(-374793626);

        pageQuery.uf(sql);
        pageQuery.uf(StringLookup.alk(-374775483), documentId);

        DataTable sourceTable = null;
        result = pageQuery.uf(StringLookup.alk(-374597992), ref sourceTable);
        // On a positive result the method stops before binding, so the grid and the footer totals
        // keep their earlier values.
        if (result > 0) return;

        foreach (DataRow sourceRow in sourceTable.Rows)
        {
            newRow = detailTable.NewRow();

            newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374597164)]);
            newRow[StringLookup.alk(-374597320)] = ValueConverter.wmj(sourceRow[StringLookup.alk(-374597320)]);

            newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374550112)]);
            newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374602098)]);

            newRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(sourceRow[StringLookup.alk(-374601142)]);
            newRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374550140)]);
            newRow[StringLookup.alk(-374774652)] = ValueConverter.wmi(sourceRow[StringLookup.alk(-374774652)]);

            // The field shown by detailDifferenceColumn is the source's value of that field minus
            // the base value (the detailBaseColumn field).
            newRow[StringLookup.alk(-374482320)] = ValueConverter.wmi(sourceRow[StringLookup.alk(-374482320)]) - ValueConverter.wmi(sourceRow[StringLookup.alk(-374774652)]);
            // The line-total column is filled from a differently named source field, not from a
            // source field of the same name.
            newRow[StringLookup.alk(-374774632)] = ValueConverter.wmi(sourceRow[StringLookup.alk(-374794077)]);
            // Balance is amount minus the raw source difference field, not minus the derived one:
            // amount 100, source difference 70 and base 30 give a difference of 70 - 30 = 40 and a
            // balance of 100 - 70 = 30.
            newRow[StringLookup.alk(-374409822)] = ValueConverter.wmi(sourceRow[StringLookup.alk(-374601142)]) - ValueConverter.wmi(sourceRow[StringLookup.alk(-374482320)]);

            detailTable.Rows.Add(newRow);

            // The totals are summed from the new row's values after it is added, so they always
            // match what the detail grid shows.
            differenceTotal += ValueConverter.wmi(newRow[StringLookup.alk(-374482320)]);
            lineTotal += ValueConverter.wmi(newRow[StringLookup.alk(-374774632)]);
            balanceTotal += ValueConverter.wmi(newRow[StringLookup.alk(-374409822)]);
        }

        detailGrid.DataSource = detailTable;
        pageQuery = null;

        detailLineTotalEdit.EditValue = lineTotal;
        detailDifferenceTotalEdit.EditValue = differenceTotal;
        detailBalanceTotalEdit.EditValue = balanceTotal;
    }

    /// <summary>
    /// Builds the export SQL: a prefix with AppSettings.UserName embedded four times, the same
    /// mode-specific clause as ReloadPage, and a fixed suffix. It adds no search, account or paging
    /// terms.
    /// </summary>
    private string BuildReportQuery()
    {
        string sql = string.Empty;

        sql += StringLookup.alk(-374794097) + AppSettings.UserName + StringLookup.alk(-374794448) + AppSettings.UserName + StringLookup.alk(-374794578) + AppSettings.UserName + StringLookup.alk(-374794548) + AppSettings.UserName + StringLookup.alk(-374794733);

        if (filterModeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374457060)))
        {
            sql += StringLookup.alk(-374793066);
        }
        else if (filterModeRadioGroup.EditValue.ToString().Equals(StringLookup.alk(-374582359)))
        {
            sql += StringLookup.alk(-374793177);
        }

        sql += StringLookup.alk(-374795103);

        return sql;
    }
    /// <summary>
    /// Fills reportDataSet for the export buttons with two tables in order: the report query result
    /// and the table built by ReportBuilder.vpc.
    /// </summary>
    private void PrepareReportData()
    {
        ReportBuilder builder;

        DataTable table;

        int result = -1;
        // The tables are cleared first so that repeated exports do not add duplicate tables to the
        // data set.
        reportDataSet.Tables.Clear();
        string sql = string.Empty;

        sql = BuildReportQuery();

        reportQuery.uf(sql);
        table = null;

        result = reportQuery.uf(StringLookup.alk(-374795017), ref table);
        // On a positive result the method returns with reportDataSet still empty.
        if (result > 0) return;

        reportDataSet.Tables.Add(table);

        string filterText = string.Empty;
        table = null;
        builder = new ReportBuilder();
        // Seven pairs pass a looked-up key and a value read through SettingsLoader.GetSetting; the
        // eighth pair passes filterText.
        builder.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        builder.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        builder.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));

        builder.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        builder.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        builder.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        builder.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        // filterText is never assigned after it is declared, so this pair always passes an empty
        // string.
        builder.alx(StringLookup.alk(-374482019), filterText);
        table = builder.vpc();

        reportDataSet.Tables.Add(table);
    }
    /// <summary>
    /// Stretches the search box to the form width and keeps the splitter at 65% of the container
    /// height; any exception during a resize is ignored.
    /// </summary>
    private void ReportForm4_Resize(object sender, EventArgs e)
    {
        try
        {
            // The search box ends 120 pixels short of the form's right edge, and the search and
            // clear buttons follow it with 5-pixel gaps.
            searchTextEdit.Width = this.Width - searchTextEdit.Left - 120;
            searchButton.Left = searchTextEdit.Left + searchTextEdit.Width + 5;
            clearButton.Left = searchButton.Left + searchButton.Width + 5;

            // For example, a container 363 pixels high gives 0.65 * 363 = 235.95, which
            // Convert.ToInt32 rounds to 236.
            double splitterPosition = 65d / 100d * splitContainer.Height;
            splitContainer.SplitterPosition = Convert.ToInt32(splitterPosition);
        }
        catch (Exception)
        {
        }
    }
    #region Eventlar
    private void searchButton_Click(object sender, EventArgs e)
    {
        ReloadPage();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Resets the filters to their defaults; if the mode actually changes,
    /// filterModeRadioGroup_EditValueChanged reloads as well, before the explicit ReloadPage call.
    /// </summary>
    private void clearButton_Click(object sender, EventArgs e)
    {
        searchTextEdit.Text = string.Empty;
        accountLookUp.EditValue = string.Empty;
        filterModeRadioGroup.EditValue = StringLookup.alk(-374457060);

        ReloadPage();
    }

    private void reloadHandler1_Click(object sender, EventArgs e)
    {
        ReloadPage();
    }

    private void reloadHandler2_Click(object sender, EventArgs e)
    {
        ReloadPage();
    }

    /// <summary>
    /// ReloadPage's button states keep this step inside the page range, and ReloadPage also clamps
    /// the index if the page count has shrunk.
    /// </summary>
    private void nextPageButton_Click(object sender, EventArgs e)
    {
        currentPage++;
        ReloadPage();
    }

    private void previousPageButton_Click(object sender, EventArgs e)
    {
        currentPage--;
        ReloadPage();
    }

    private void F11Action(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Pressing Return in the search box reloads immediately, the same as clicking the search
    /// button.
    /// </summary>
    private void searchTextEdit_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            ReloadPage();
        }
    }

    private void Control_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void DisableMultiSelect(object sender, EventArgs e)
    {
        masterView.OptionsSelection.MultiSelect = false;
    }

    /// <summary>
    /// The three enter handlers all make the same ValueConverter.wlx call with ValueConverter.tba;
    /// the closing handler makes it with string.Empty.
    /// </summary>
    private void editor_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tba);
    }
    private void lookUp_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tba);
    }
    private void searchTextEdit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tba);
    }

    private void ReportForm4_FormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    /// <summary>
    /// The designer sets KeyPreview, so this handler sees keys before the focused control;
    /// e.Handled is set only when HandleShortcut reports a key as handled.
    /// </summary>
    private void ReportForm4_KeyDown(object sender, KeyEventArgs e)
    {
        bool handled = false;
        HandleShortcut(e.KeyCode, e.Control, ref handled);
        if (handled) e.Handled = handled;
    }
    /// <summary>
    /// Maps function keys to form actions; Ctrl+End is the only combination that reports the key as
    /// handled.
    /// </summary>
    private void HandleShortcut(Keys key, bool control, ref bool handled)
    {
        handled = false;

        switch (key)
        {
            // F11 reaches F11Action only while openDocumentButton is enabled.
            case Keys.F11:
                if (openDocumentButton.Enabled)
                {
                    F11Action(null, null);
                }
                break;
            case Keys.F5:
                searchTextEdit.Focus();
                break;
            case Keys.F6:
                masterGrid.Focus();
                break;
            // Plain End is left to the control that has focus; only with Ctrl does it close the
            // form.
            case Keys.End:
                if (control)
                {
                    handled = true;
                    closeButton_Click(null, null);
                }
                break;
            // These keys are listed explicitly but do nothing here, and handled stays false for
            // them.
            case Keys.Prior:
            case Keys.Next:
            case Keys.F7:
            case Keys.F8:
            case Keys.F10:
            case Keys.F9:
            case Keys.F12:
                break;
            default:
                handled = false;
                break;
        }
    }

    #endregion

    #region

    /// <summary>
    /// NoAction stops the grid from showing its own error message for an invalid row.
    /// </summary>
    private void view_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Loads details for the first selected master row; rowHandle stays -1 when nothing is
    /// selected, because indexing the empty selection array throws and the exception is caught.
    /// </summary>
    private void masterView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string documentId = string.Empty;

        try
        {
            // If the handle is read but the cell value is null, rowHandle is already set, so
            // LoadDetails still runs with an empty id.
            rowHandle = masterView.GetSelectedRows()[0];
            documentId = masterView.GetRowCellValue(rowHandle, StringLookup.alk(-374598395)).ToString();
        }
        catch (Exception)
        {
        }

        if (rowHandle < 0) return;

        LoadDetails(documentId);
    }
    #endregion

    /// <summary>
    /// A result of 1 from vpj reloads the lookup list and then selects the picked account; any
    /// other result clears the lookup. Neither path reloads the master grid.
    /// </summary>
    private void accountPickButton_Click(object sender, EventArgs e)
    {
        AccountPicker picker = new AccountPicker();
        int result = picker.vpj();
        if (result == 1)
        {
            allocationEngine.msv(accountLookUp, StringLookup.alk(-374505869));
            accountLookUp.EditValue = picker.ayh();
        }
        else
        {
            accountLookUp.EditValue = string.Empty;
        }
    }
    #region PopUps
    /// <summary>
    /// Each change of filter mode reloads the master grid at once.
    /// </summary>
    private void filterModeRadioGroup_EditValueChanged(object sender, EventArgs e)
    {
        ReloadPage();
    }

    /// <summary>
    /// Both export buttons rebuild reportDataSet and write to the same path under the startup
    /// folder; they differ only in which ExcelExporter method they call.
    /// </summary>
    private void sheetExportButton_Click(object sender, EventArgs e)
    {
        string fileName = reportName;
        PrepareReportData();
        ExcelExporter.eek(Application.StartupPath + StringLookup.alk(-374482120) + fileName + AppSettings.FileExtension, reportDataSet);
    }

    private void excelExportButton_Click(object sender, EventArgs e)
    {
        string fileName = reportName;
        PrepareReportData();
        ExcelExporter.eem(Application.StartupPath + StringLookup.alk(-374482120) + fileName + AppSettings.FileExtension, reportDataSet);
    }

    /// <summary>
    /// Opens the selected document in SalesDocumentForm after a permission check and a check on the
    /// row's totals; detailTable is passed as it stands.
    /// </summary>
    private void openDocumentButton_Click(object sender, EventArgs e)
    {
        // If the view-level permission check fails, the method returns without doing anything
        // further.
        if (!(permissionChecker.jzt(StringLookup.alk(-374795070), PermissionChecker.AccessLevel.View, true)))
        {
            return;
        }

        int rowHandle = -1;
        string documentId = string.Empty;
        string message = string.Empty;

        double
            total = 0,
            netTotal = 0,
            grandTotal = 0;

        // An empty selection or an unreadable cell value drops into the catch block, which shows
        // an information message and stops.
        try
        {
            rowHandle = masterView.GetSelectedRows()[0];
            documentId = masterView.GetRowCellValue(rowHandle, StringLookup.alk(-374598395)).ToString();
            netTotal = Convert.ToDouble(masterView.GetRowCellValue(rowHandle, StringLookup.alk(-374774964)));
            grandTotal = Convert.ToDouble(masterView.GetRowCellValue(rowHandle, StringLookup.alk(-374774914)));
            total = Convert.ToDouble(masterView.GetRowCellValue(rowHandle, StringLookup.alk(-374433554)));
        }
        catch (Exception)
        {
            message = StringLookup.alk(-374573953);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The document opens only while grand total plus net is below the total: total 100, net 30
        // and grand total 70 give 100 >= 100 and a warning, whereas a grand total of 60 gives 90,
        // which opens the form.
        if (grandTotal + netTotal >= total)
        {
            message = StringLookup.alk(-374795217) + documentId + StringLookup.alk(-374795212);

            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return;
        }

        SalesDocumentForm documentForm = new SalesDocumentForm(documentId, detailTable);
        documentForm.ShowDialog();
    }

    /// <summary>
    /// Both popup handlers refuse the grid context menu by setting e.Allow to false.
    /// </summary>
    private void masterView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void detailView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    #endregion

    #region Designer
    /// <summary>
    /// Disposes the designer component container, if one exists, before the base form cleanup.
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
    /// Designer layout: a filter panel docked at the top over a content panel holding a split
    /// container, with the master grid and its paging footer above and the detail grid and its
    /// totals footer below, plus a bottom panel with the export and close buttons. It also wires
    /// every event handler.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm4));
        this.openDocumentButton = new DevExpress.XtraEditors.SimpleButton();
        this.filterPanel = new DevExpress.XtraEditors.PanelControl();
        this.filterModeLabel = new DevExpress.XtraEditors.LabelControl();
        this.filterModeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.accountLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.accountPickButton = new DevExpress.XtraEditors.SimpleButton();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.searchLabel = new System.Windows.Forms.Label();
        this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
        this.excelExportButton = new DevExpress.XtraEditors.SimpleButton();
        this.sheetExportButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.extraButton = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.contentPanel = new DevExpress.XtraEditors.PanelControl();
        this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.masterGrid = new DevExpress.XtraGrid.GridControl();
        this.masterView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.masterDocumentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterAccountNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterAccountCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterNetColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterGrandTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.masterFooterPanel = new System.Windows.Forms.Panel();
        this.pageLabel = new System.Windows.Forms.Label();
        this.nextPageButton = new DevExpress.XtraEditors.SimpleButton();
        this.previousPageButton = new DevExpress.XtraEditors.SimpleButton();
        this.masterTotalsPanel = new System.Windows.Forms.Panel();
        this.masterGrandTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.masterTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailGrid = new DevExpress.XtraGrid.GridControl();
        this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.detailIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailLineIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailDocumentIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailAccountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailAmountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailCurrencyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailCurrencyCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.detailRateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailRateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailLocalRateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailLocalRateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailParentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailParentEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailBaseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailDifferenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailLineTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailBalanceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.numericEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.detailFooterPanel = new System.Windows.Forms.Panel();
        this.detailHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailTotalsPanel = new System.Windows.Forms.Panel();
        this.detailBalanceLabel = new System.Windows.Forms.Label();
        this.detailBalanceTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailLineTotalLabel = new System.Windows.Forms.Label();
        this.detailLineTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailDifferenceLabel = new System.Windows.Forms.Label();
        this.detailDifferenceTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
        this.filterPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.filterModeRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.masterGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.masterView)).BeginInit();
        this.masterFooterPanel.SuspendLayout();
        this.masterTotalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.masterGrandTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.masterTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailDateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailAmountEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailCurrencyCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailRateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailLocalRateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailParentEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericEdit)).BeginInit();
        this.detailFooterPanel.SuspendLayout();
        this.detailTotalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.detailBalanceTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailLineTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailDifferenceTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // openDocumentButton
        // 
        this.openDocumentButton.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.openDocumentButton.Appearance.ForeColor = System.Drawing.Color.DarkRed;
        this.openDocumentButton.Appearance.Options.UseFont = true;
        this.openDocumentButton.Appearance.Options.UseForeColor = true;
        this.openDocumentButton.Image = ImageResources.GetImage099();
        this.openDocumentButton.Location = new System.Drawing.Point(160, 3);
        this.openDocumentButton.Name = StringLookup.alk(-374768193);
        this.openDocumentButton.Size = new System.Drawing.Size(84, 24);
        this.openDocumentButton.TabIndex = 3;
        this.openDocumentButton.Text = StringLookup.alk(-374774632);
        this.openDocumentButton.Click += new System.EventHandler(this.openDocumentButton_Click);
        // 
        // filterPanel
        // 
        this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.filterPanel.Controls.Add(this.filterModeLabel);
        this.filterPanel.Controls.Add(this.filterModeRadioGroup);
        this.filterPanel.Controls.Add(this.accountLabel);
        this.filterPanel.Controls.Add(this.accountLookUp);
        this.filterPanel.Controls.Add(this.accountPickButton);
        this.filterPanel.Controls.Add(this.clearButton);
        this.filterPanel.Controls.Add(this.searchButton);
        this.filterPanel.Controls.Add(this.searchTextEdit);
        this.filterPanel.Controls.Add(this.searchLabel);
        this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.filterPanel.Location = new System.Drawing.Point(0, 0);
        this.filterPanel.Name = StringLookup.alk(-374480751);
        this.filterPanel.Size = new System.Drawing.Size(763, 74);
        this.filterPanel.TabIndex = 0;
        // 
        // filterModeLabel
        // 
        this.filterModeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.filterModeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.filterModeLabel.Location = new System.Drawing.Point(11, 46);
        this.filterModeLabel.Name = StringLookup.alk(-374583815);
        this.filterModeLabel.Size = new System.Drawing.Size(76, 13);
        this.filterModeLabel.TabIndex = 62;
        this.filterModeLabel.Text = StringLookup.alk(-374795188);
        // 
        // filterModeRadioGroup
        // 
        this.filterModeRadioGroup.EditValue = StringLookup.alk(-374457060);
        this.filterModeRadioGroup.Location = new System.Drawing.Point(89, 39);
        this.filterModeRadioGroup.Name = StringLookup.alk(-374795171);
        this.filterModeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.filterModeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        this.filterModeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.filterModeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374457060), StringLookup.alk(-374795182)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582359), StringLookup.alk(-374401089)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringLookup.alk(-374582239), StringLookup.alk(-374525888))});
        this.filterModeRadioGroup.Size = new System.Drawing.Size(288, 29);
        this.filterModeRadioGroup.TabIndex = 61;
        this.filterModeRadioGroup.EditValueChanged += new System.EventHandler(this.filterModeRadioGroup_EditValueChanged);
        // 
        // accountLabel
        // 
        this.accountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.accountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.accountLabel.Location = new System.Drawing.Point(11, 16);
        this.accountLabel.Name = StringLookup.alk(-374548748);
        this.accountLabel.Size = new System.Drawing.Size(76, 13);
        this.accountLabel.TabIndex = 60;
        this.accountLabel.Text = StringLookup.alk(-374431704);
        // 
        // accountLookUp
        // 
        this.accountLookUp.Location = new System.Drawing.Point(89, 13);
        this.accountLookUp.Name = StringLookup.alk(-374460914);
        this.accountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountLookUp.Properties.NullText = "";
        this.accountLookUp.Size = new System.Drawing.Size(129, 20);
        this.accountLookUp.TabIndex = 58;
        // 
        // accountPickButton
        // 
        this.accountPickButton.Image = ImageResources.GetImage095();
        this.accountPickButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.accountPickButton.Location = new System.Drawing.Point(222, 11);
        this.accountPickButton.Name = StringLookup.alk(-374806091);
        this.accountPickButton.Size = new System.Drawing.Size(28, 24);
        this.accountPickButton.TabIndex = 59;
        this.accountPickButton.TabStop = false;
        this.accountPickButton.Click += new System.EventHandler(this.accountPickButton_Click);
        // 
        // clearButton
        // 
        this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374600649))));
        this.clearButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.clearButton.Location = new System.Drawing.Point(430, 42);
        this.clearButton.Name = StringLookup.alk(-374600704);
        this.clearButton.Size = new System.Drawing.Size(42, 24);
        this.clearButton.TabIndex = 2;
        this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374600593))));
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(385, 42);
        this.searchButton.Name = StringLookup.alk(-374600581);
        this.searchButton.Size = new System.Drawing.Size(42, 24);
        this.searchButton.TabIndex = 1;
        this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
        // 
        // searchTextEdit
        // 
        this.searchTextEdit.Location = new System.Drawing.Point(353, 12);
        this.searchTextEdit.Name = StringLookup.alk(-374600627);
        this.searchTextEdit.Size = new System.Drawing.Size(278, 20);
        this.searchTextEdit.TabIndex = 1;
        this.searchTextEdit.Enter += new System.EventHandler(this.searchTextEdit_Enter);
        this.searchTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchTextEdit_KeyDown);
        // 
        // searchLabel
        // 
        this.searchLabel.Location = new System.Drawing.Point(268, 13);
        this.searchLabel.Name = StringLookup.alk(-374577317);
        this.searchLabel.Size = new System.Drawing.Size(79, 18);
        this.searchLabel.TabIndex = 0;
        this.searchLabel.Text = StringLookup.alk(-374599078);
        this.searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // bottomPanel
        // 
        this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.bottomPanel.Controls.Add(this.excelExportButton);
        this.bottomPanel.Controls.Add(this.sheetExportButton);
        this.bottomPanel.Controls.Add(this.closePanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 363);
        this.bottomPanel.Name = StringLookup.alk(-374512147);
        this.bottomPanel.Size = new System.Drawing.Size(763, 36);
        this.bottomPanel.TabIndex = 0;
        // 
        // excelExportButton
        // 
        this.excelExportButton.Image = ImageResources.GetImage129();
        this.excelExportButton.Location = new System.Drawing.Point(102, 6);
        this.excelExportButton.Name = StringLookup.alk(-374538615);
        this.excelExportButton.Size = new System.Drawing.Size(84, 24);
        this.excelExportButton.TabIndex = 34;
        this.excelExportButton.Text = StringLookup.alk(-374538599);
        this.excelExportButton.Click += new System.EventHandler(this.excelExportButton_Click);
        // 
        // sheetExportButton
        // 
        this.sheetExportButton.Image = ImageResources.GetImage120();
        this.sheetExportButton.Location = new System.Drawing.Point(12, 6);
        this.sheetExportButton.Name = StringLookup.alk(-374598785);
        this.sheetExportButton.Size = new System.Drawing.Size(84, 24);
        this.sheetExportButton.TabIndex = 33;
        this.sheetExportButton.Text = StringLookup.alk(-374598800);
        this.sheetExportButton.Click += new System.EventHandler(this.sheetExportButton_Click);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.extraButton);
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(577, 0);
        this.closePanel.Name = StringLookup.alk(-374598991);
        this.closePanel.Size = new System.Drawing.Size(186, 36);
        this.closePanel.TabIndex = 5;
        // 
        // extraButton
        // 
        this.extraButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374600877))));
        this.extraButton.Location = new System.Drawing.Point(6, 6);
        this.extraButton.Name = StringLookup.alk(-374601026);
        this.extraButton.Size = new System.Drawing.Size(84, 24);
        this.extraButton.TabIndex = 0;
        this.extraButton.Text = StringLookup.alk(-374601073);
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.closeButton.Location = new System.Drawing.Point(95, 6);
        this.closeButton.Name = StringLookup.alk(-374574434);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 1;
        this.closeButton.Text = StringLookup.alk(-374582789);
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // contentPanel
        // 
        this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.contentPanel.Controls.Add(this.splitContainer);
        this.contentPanel.Controls.Add(this.bottomPanel);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 74);
        this.contentPanel.Name = StringLookup.alk(-374601160);
        this.contentPanel.Size = new System.Drawing.Size(763, 399);
        this.contentPanel.TabIndex = 1;
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.Horizontal = false;
        this.splitContainer.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Name = StringLookup.alk(-374589880);
        this.splitContainer.Panel1.Controls.Add(this.masterGrid);
        this.splitContainer.Panel1.Controls.Add(this.masterFooterPanel);
        this.splitContainer.Panel1.Text = StringLookup.alk(-374589864);
        this.splitContainer.Panel2.Controls.Add(this.detailGrid);
        this.splitContainer.Panel2.Controls.Add(this.detailFooterPanel);
        this.splitContainer.Panel2.Text = StringLookup.alk(-374590037);
        this.splitContainer.Size = new System.Drawing.Size(763, 363);
        this.splitContainer.SplitterPosition = 225;
        this.splitContainer.TabIndex = 2;
        // 
        // masterGrid
        // 
        this.masterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.masterGrid.Location = new System.Drawing.Point(0, 0);
        this.masterGrid.MainView = this.masterView;
        this.masterGrid.Name = StringLookup.alk(-374589695);
        this.masterGrid.Size = new System.Drawing.Size(763, 195);
        this.masterGrid.TabIndex = 9;
        this.masterGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.masterView});
        // 
        // masterView
        // 
        this.masterView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.masterDocumentColumn,
        this.masterAccountNameColumn,
        this.masterAccountCodeColumn,
        this.masterNumberColumn,
        this.masterDescriptionColumn,
        this.masterTotalColumn,
        this.masterNetColumn,
        this.masterGrandTotalColumn});
        this.masterView.GridControl = this.masterGrid;
        this.masterView.Name = StringLookup.alk(-374589677);
        this.masterView.OptionsNavigation.AutoMoveRowFocus = false;
        this.masterView.OptionsNavigation.UseTabKey = false;
        this.masterView.OptionsPrint.AutoWidth = false;
        this.masterView.OptionsSelection.MultiSelect = true;
        this.masterView.OptionsView.ShowGroupPanel = false;
        this.masterView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.masterView_SelectionChanged);
        this.masterView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.masterView_PopupMenuShowing);
        // 
        // masterDocumentColumn
        // 
        this.masterDocumentColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterDocumentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterDocumentColumn.Caption = StringLookup.alk(-374600725);
        this.masterDocumentColumn.FieldName = StringLookup.alk(-374598395);
        this.masterDocumentColumn.Name = StringLookup.alk(-374795360);
        this.masterDocumentColumn.OptionsColumn.AllowEdit = false;
        this.masterDocumentColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterDocumentColumn.OptionsFilter.AllowFilter = false;
        this.masterDocumentColumn.Visible = true;
        this.masterDocumentColumn.VisibleIndex = 0;
        this.masterDocumentColumn.Width = 88;
        // 
        // masterAccountNameColumn
        // 
        this.masterAccountNameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterAccountNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterAccountNameColumn.Caption = StringLookup.alk(-374600762);
        this.masterAccountNameColumn.FieldName = StringLookup.alk(-374597730);
        this.masterAccountNameColumn.Name = StringLookup.alk(-374600744);
        this.masterAccountNameColumn.OptionsColumn.AllowEdit = false;
        this.masterAccountNameColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterAccountNameColumn.OptionsFilter.AllowFilter = false;
        this.masterAccountNameColumn.Visible = true;
        this.masterAccountNameColumn.VisibleIndex = 1;
        this.masterAccountNameColumn.Width = 72;
        // 
        // masterAccountCodeColumn
        // 
        this.masterAccountCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterAccountCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterAccountCodeColumn.Caption = StringLookup.alk(-374473147);
        this.masterAccountCodeColumn.FieldName = StringLookup.alk(-374807901);
        this.masterAccountCodeColumn.Name = StringLookup.alk(-374777274);
        this.masterAccountCodeColumn.OptionsColumn.AllowEdit = false;
        this.masterAccountCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterAccountCodeColumn.OptionsFilter.AllowFilter = false;
        this.masterAccountCodeColumn.Visible = true;
        this.masterAccountCodeColumn.VisibleIndex = 2;
        this.masterAccountCodeColumn.Width = 38;
        // 
        // masterNumberColumn
        // 
        this.masterNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterNumberColumn.Caption = StringLookup.alk(-374795381);
        this.masterNumberColumn.FieldName = StringLookup.alk(-374539261);
        this.masterNumberColumn.Name = StringLookup.alk(-374795365);
        this.masterNumberColumn.OptionsColumn.AllowEdit = false;
        this.masterNumberColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterNumberColumn.OptionsFilter.AllowFilter = false;
        this.masterNumberColumn.Visible = true;
        this.masterNumberColumn.VisibleIndex = 3;
        this.masterNumberColumn.Width = 77;
        // 
        // masterDescriptionColumn
        // 
        this.masterDescriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterDescriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterDescriptionColumn.Caption = StringLookup.alk(-374572395);
        this.masterDescriptionColumn.FieldName = StringLookup.alk(-374482531);
        this.masterDescriptionColumn.Name = StringLookup.alk(-374795290);
        this.masterDescriptionColumn.OptionsColumn.AllowEdit = false;
        this.masterDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterDescriptionColumn.OptionsFilter.AllowFilter = false;
        this.masterDescriptionColumn.Visible = true;
        this.masterDescriptionColumn.VisibleIndex = 4;
        this.masterDescriptionColumn.Width = 190;
        // 
        // masterTotalColumn
        // 
        this.masterTotalColumn.AppearanceCell.Options.UseTextOptions = true;
        this.masterTotalColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masterTotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterTotalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterTotalColumn.Caption = StringLookup.alk(-374600381);
        this.masterTotalColumn.FieldName = StringLookup.alk(-374433554);
        this.masterTotalColumn.Name = StringLookup.alk(-374795280);
        this.masterTotalColumn.OptionsColumn.AllowEdit = false;
        this.masterTotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterTotalColumn.OptionsFilter.AllowFilter = false;
        this.masterTotalColumn.Visible = true;
        this.masterTotalColumn.VisibleIndex = 5;
        this.masterTotalColumn.Width = 100;
        // 
        // masterNetColumn
        // 
        this.masterNetColumn.AppearanceCell.Options.UseTextOptions = true;
        this.masterNetColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masterNetColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterNetColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterNetColumn.Caption = StringLookup.alk(-374795303);
        this.masterNetColumn.FieldName = StringLookup.alk(-374774964);
        this.masterNetColumn.Name = StringLookup.alk(-374795484);
        this.masterNetColumn.OptionsColumn.AllowEdit = false;
        this.masterNetColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.masterNetColumn.OptionsColumn.ReadOnly = true;
        this.masterNetColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterNetColumn.OptionsFilter.AllowFilter = false;
        this.masterNetColumn.Visible = true;
        this.masterNetColumn.VisibleIndex = 6;
        this.masterNetColumn.Width = 100;
        // 
        // masterGrandTotalColumn
        // 
        this.masterGrandTotalColumn.AppearanceCell.Options.UseTextOptions = true;
        this.masterGrandTotalColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masterGrandTotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.masterGrandTotalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.masterGrandTotalColumn.Caption = StringLookup.alk(-374828099);
        this.masterGrandTotalColumn.FieldName = StringLookup.alk(-374774914);
        this.masterGrandTotalColumn.Name = StringLookup.alk(-374795505);
        this.masterGrandTotalColumn.OptionsColumn.AllowEdit = false;
        this.masterGrandTotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.masterGrandTotalColumn.OptionsFilter.AllowFilter = false;
        this.masterGrandTotalColumn.Visible = true;
        this.masterGrandTotalColumn.VisibleIndex = 7;
        this.masterGrandTotalColumn.Width = 100;
        // 
        // masterFooterPanel
        // 
        this.masterFooterPanel.Controls.Add(this.openDocumentButton);
        this.masterFooterPanel.Controls.Add(this.pageLabel);
        this.masterFooterPanel.Controls.Add(this.nextPageButton);
        this.masterFooterPanel.Controls.Add(this.previousPageButton);
        this.masterFooterPanel.Controls.Add(this.masterTotalsPanel);
        this.masterFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.masterFooterPanel.Location = new System.Drawing.Point(0, 195);
        this.masterFooterPanel.Name = StringLookup.alk(-374574119);
        this.masterFooterPanel.Size = new System.Drawing.Size(763, 30);
        this.masterFooterPanel.TabIndex = 6;
        // 
        // pageLabel
        // 
        this.pageLabel.Location = new System.Drawing.Point(42, 6);
        this.pageLabel.Name = StringLookup.alk(-374600791);
        this.pageLabel.Size = new System.Drawing.Size(72, 18);
        this.pageLabel.TabIndex = 3;
        this.pageLabel.Text = StringLookup.alk(-374600775);
        this.pageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // nextPageButton
        // 
        this.nextPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374600984))));
        this.nextPageButton.Location = new System.Drawing.Point(117, 4);
        this.nextPageButton.Name = StringLookup.alk(-374600975);
        this.nextPageButton.Size = new System.Drawing.Size(30, 23);
        this.nextPageButton.TabIndex = 4;
        this.nextPageButton.Click += new System.EventHandler(this.nextPageButton_Click);
        // 
        // previousPageButton
        // 
        this.previousPageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374601024))));
        this.previousPageButton.Location = new System.Drawing.Point(9, 4);
        this.previousPageButton.Name = StringLookup.alk(-374601175);
        this.previousPageButton.Size = new System.Drawing.Size(30, 23);
        this.previousPageButton.TabIndex = 2;
        this.previousPageButton.Click += new System.EventHandler(this.previousPageButton_Click);
        // 
        // masterTotalsPanel
        // 
        this.masterTotalsPanel.Controls.Add(this.masterGrandTotalEdit);
        this.masterTotalsPanel.Controls.Add(this.masterTotalEdit);
        this.masterTotalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.masterTotalsPanel.Location = new System.Drawing.Point(486, 0);
        this.masterTotalsPanel.Name = StringLookup.alk(-374795494);
        this.masterTotalsPanel.Size = new System.Drawing.Size(277, 30);
        this.masterTotalsPanel.TabIndex = 0;
        // 
        // masterGrandTotalEdit
        // 
        this.masterGrandTotalEdit.Enabled = false;
        this.masterGrandTotalEdit.Location = new System.Drawing.Point(144, 5);
        this.masterGrandTotalEdit.Name = StringLookup.alk(-374795409);
        this.masterGrandTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.masterGrandTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masterGrandTotalEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.masterGrandTotalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.masterGrandTotalEdit.Size = new System.Drawing.Size(126, 20);
        this.masterGrandTotalEdit.TabIndex = 1;
        // 
        // masterTotalEdit
        // 
        this.masterTotalEdit.Enabled = false;
        this.masterTotalEdit.Location = new System.Drawing.Point(12, 5);
        this.masterTotalEdit.Name = StringLookup.alk(-374795424);
        this.masterTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.masterTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masterTotalEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.masterTotalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.masterTotalEdit.Size = new System.Drawing.Size(126, 20);
        this.masterTotalEdit.TabIndex = 0;
        // 
        // detailGrid
        // 
        this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.detailGrid.Location = new System.Drawing.Point(0, 0);
        this.detailGrid.MainView = this.detailView;
        this.detailGrid.Name = StringLookup.alk(-374589728);
        this.detailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.detailAmountEdit,
        this.detailRateEdit,
        this.detailLocalRateEdit,
        this.numericEdit,
        this.detailParentEdit,
        this.detailCurrencyCombo,
        this.detailDateEdit});
        this.detailGrid.Size = new System.Drawing.Size(763, 103);
        this.detailGrid.TabIndex = 8;
        this.detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.detailView});
        // 
        // detailView
        // 
        this.detailView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.detailIdColumn,
        this.detailLineIdColumn,
        this.detailDocumentIdColumn,
        this.detailNumberColumn,
        this.detailDateColumn,
        this.detailAccountColumn,
        this.detailAmountColumn,
        this.detailCurrencyColumn,
        this.detailRateColumn,
        this.detailLocalRateColumn,
        this.detailTotalColumn,
        this.detailParentColumn,
        this.detailBaseColumn,
        this.detailDifferenceColumn,
        this.detailLineTotalColumn,
        this.detailBalanceColumn});
        this.detailView.GridControl = this.detailGrid;
        this.detailView.Name = StringLookup.alk(-374589710);
        this.detailView.OptionsNavigation.AutoMoveRowFocus = false;
        this.detailView.OptionsNavigation.UseTabKey = false;
        this.detailView.OptionsPrint.AutoWidth = false;
        this.detailView.OptionsSelection.MultiSelect = true;
        this.detailView.OptionsView.ShowGroupPanel = false;
        this.detailView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.detailView_PopupMenuShowing);
        // 
        // detailIdColumn
        // 
        this.detailIdColumn.Caption = StringLookup.alk(-374599405);
        this.detailIdColumn.FieldName = StringLookup.alk(-374597164);
        this.detailIdColumn.Name = StringLookup.alk(-374599325);
        this.detailIdColumn.Width = 32;
        // 
        // detailLineIdColumn
        // 
        this.detailLineIdColumn.Caption = StringLookup.alk(-374521051);
        this.detailLineIdColumn.FieldName = StringLookup.alk(-374521051);
        this.detailLineIdColumn.Name = StringLookup.alk(-374806055);
        // 
        // detailDocumentIdColumn
        // 
        this.detailDocumentIdColumn.Caption = StringLookup.alk(-374572288);
        this.detailDocumentIdColumn.FieldName = StringLookup.alk(-374572288);
        this.detailDocumentIdColumn.Name = StringLookup.alk(-374806231);
        // 
        // detailNumberColumn
        // 
        this.detailNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailNumberColumn.Caption = StringLookup.alk(-374599342);
        this.detailNumberColumn.FieldName = StringLookup.alk(-374597320);
        this.detailNumberColumn.Name = StringLookup.alk(-374599511);
        this.detailNumberColumn.OptionsColumn.AllowEdit = false;
        this.detailNumberColumn.OptionsColumn.AllowFocus = false;
        this.detailNumberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailNumberColumn.OptionsColumn.ReadOnly = true;
        this.detailNumberColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailNumberColumn.OptionsFilter.AllowFilter = false;
        this.detailNumberColumn.Visible = true;
        this.detailNumberColumn.VisibleIndex = 0;
        this.detailNumberColumn.Width = 23;
        // 
        // detailDateColumn
        // 
        this.detailDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailDateColumn.Caption = StringLookup.alk(-374539331);
        this.detailDateColumn.ColumnEdit = this.detailDateEdit;
        this.detailDateColumn.FieldName = StringLookup.alk(-374550112);
        this.detailDateColumn.Name = StringLookup.alk(-374539379);
        this.detailDateColumn.OptionsColumn.AllowEdit = false;
        this.detailDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailDateColumn.OptionsFilter.AllowFilter = false;
        this.detailDateColumn.Visible = true;
        this.detailDateColumn.VisibleIndex = 1;
        this.detailDateColumn.Width = 63;
        // 
        // detailDateEdit
        // 
        this.detailDateEdit.AutoHeight = false;
        this.detailDateEdit.Name = StringLookup.alk(-374806213);
        // 
        // detailAccountColumn
        // 
        this.detailAccountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailAccountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailAccountColumn.Caption = StringLookup.alk(-374600856);
        this.detailAccountColumn.FieldName = StringLookup.alk(-374602098);
        this.detailAccountColumn.Name = StringLookup.alk(-374600841);
        this.detailAccountColumn.OptionsColumn.AllowEdit = false;
        this.detailAccountColumn.OptionsColumn.AllowFocus = false;
        this.detailAccountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailAccountColumn.OptionsColumn.ReadOnly = true;
        this.detailAccountColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailAccountColumn.OptionsFilter.AllowFilter = false;
        this.detailAccountColumn.Visible = true;
        this.detailAccountColumn.VisibleIndex = 2;
        this.detailAccountColumn.Width = 146;
        // 
        // detailAmountColumn
        // 
        this.detailAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailAmountColumn.Caption = StringLookup.alk(-374601142);
        this.detailAmountColumn.ColumnEdit = this.detailAmountEdit;
        this.detailAmountColumn.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.detailAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailAmountColumn.FieldName = StringLookup.alk(-374601142);
        this.detailAmountColumn.Name = StringLookup.alk(-374539278);
        this.detailAmountColumn.OptionsColumn.AllowEdit = false;
        this.detailAmountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailAmountColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailAmountColumn.OptionsFilter.AllowFilter = false;
        this.detailAmountColumn.Visible = true;
        this.detailAmountColumn.VisibleIndex = 3;
        this.detailAmountColumn.Width = 80;
        // 
        // detailAmountEdit
        // 
        this.detailAmountEdit.AutoHeight = false;
        this.detailAmountEdit.Mask.EditMask = StringLookup.alk(-374582079);
        this.detailAmountEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.detailAmountEdit.Name = StringLookup.alk(-374806158);
        // 
        // detailCurrencyColumn
        // 
        this.detailCurrencyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailCurrencyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailCurrencyColumn.Caption = StringLookup.alk(-374550140);
        this.detailCurrencyColumn.ColumnEdit = this.detailCurrencyCombo;
        this.detailCurrencyColumn.FieldName = StringLookup.alk(-374550140);
        this.detailCurrencyColumn.Name = StringLookup.alk(-374539307);
        this.detailCurrencyColumn.OptionsColumn.AllowEdit = false;
        this.detailCurrencyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailCurrencyColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailCurrencyColumn.OptionsFilter.AllowFilter = false;
        this.detailCurrencyColumn.Visible = true;
        this.detailCurrencyColumn.VisibleIndex = 4;
        this.detailCurrencyColumn.Width = 64;
        // 
        // detailCurrencyCombo
        // 
        this.detailCurrencyCombo.AutoHeight = false;
        this.detailCurrencyCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.detailCurrencyCombo.Name = StringLookup.alk(-374509731);
        // 
        // detailRateColumn
        // 
        this.detailRateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailRateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailRateColumn.Caption = StringLookup.alk(-374550213);
        this.detailRateColumn.ColumnEdit = this.detailRateEdit;
        this.detailRateColumn.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.detailRateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailRateColumn.FieldName = StringLookup.alk(-374550213);
        this.detailRateColumn.Name = StringLookup.alk(-374539471);
        this.detailRateColumn.OptionsColumn.AllowEdit = false;
        this.detailRateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailRateColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailRateColumn.OptionsFilter.AllowFilter = false;
        this.detailRateColumn.Width = 70;
        // 
        // detailRateEdit
        // 
        this.detailRateEdit.AutoHeight = false;
        this.detailRateEdit.Mask.EditMask = StringLookup.alk(-374582079);
        this.detailRateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.detailRateEdit.Name = StringLookup.alk(-374806177);
        // 
        // detailLocalRateColumn
        // 
        this.detailLocalRateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailLocalRateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailLocalRateColumn.Caption = StringLookup.alk(-374806358);
        this.detailLocalRateColumn.ColumnEdit = this.detailLocalRateEdit;
        this.detailLocalRateColumn.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.detailLocalRateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailLocalRateColumn.FieldName = StringLookup.alk(-374521268);
        this.detailLocalRateColumn.Name = StringLookup.alk(-374478673);
        this.detailLocalRateColumn.OptionsColumn.AllowEdit = false;
        this.detailLocalRateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailLocalRateColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailLocalRateColumn.OptionsFilter.AllowFilter = false;
        this.detailLocalRateColumn.Width = 34;
        // 
        // detailLocalRateEdit
        // 
        this.detailLocalRateEdit.AutoHeight = false;
        this.detailLocalRateEdit.Mask.EditMask = StringLookup.alk(-374582079);
        this.detailLocalRateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.detailLocalRateEdit.Name = StringLookup.alk(-374806340);
        // 
        // detailTotalColumn
        // 
        this.detailTotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailTotalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailTotalColumn.Caption = StringLookup.alk(-374600381);
        this.detailTotalColumn.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.detailTotalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailTotalColumn.FieldName = StringLookup.alk(-374600381);
        this.detailTotalColumn.Name = StringLookup.alk(-374398700);
        this.detailTotalColumn.OptionsColumn.AllowEdit = false;
        this.detailTotalColumn.OptionsColumn.AllowFocus = false;
        this.detailTotalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailTotalColumn.OptionsColumn.ReadOnly = true;
        this.detailTotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailTotalColumn.OptionsFilter.AllowFilter = false;
        this.detailTotalColumn.Width = 90;
        // 
        // detailParentColumn
        // 
        this.detailParentColumn.Caption = StringLookup.alk(-374806391);
        this.detailParentColumn.ColumnEdit = this.detailParentEdit;
        this.detailParentColumn.DisplayFormat.FormatString = StringLookup.alk(-374510807);
        this.detailParentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailParentColumn.FieldName = StringLookup.alk(-374436580);
        this.detailParentColumn.Name = StringLookup.alk(-374806369);
        this.detailParentColumn.OptionsColumn.AllowEdit = false;
        this.detailParentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailParentColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailParentColumn.OptionsFilter.AllowFilter = false;
        this.detailParentColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.detailParentColumn.Width = 25;
        // 
        // detailParentEdit
        // 
        this.detailParentEdit.AutoHeight = false;
        this.detailParentEdit.Mask.EditMask = StringLookup.alk(-374582079);
        this.detailParentEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.detailParentEdit.Name = StringLookup.alk(-374806289);
        // 
        // detailBaseColumn
        // 
        this.detailBaseColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.detailBaseColumn.AppearanceCell.Options.UseBackColor = true;
        this.detailBaseColumn.AppearanceCell.Options.UseTextOptions = true;
        this.detailBaseColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailBaseColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailBaseColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailBaseColumn.Caption = StringLookup.alk(-374774652);
        this.detailBaseColumn.FieldName = StringLookup.alk(-374774652);
        this.detailBaseColumn.Name = StringLookup.alk(-374775678);
        this.detailBaseColumn.OptionsColumn.AllowEdit = false;
        this.detailBaseColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailBaseColumn.OptionsFilter.AllowFilter = false;
        this.detailBaseColumn.Visible = true;
        this.detailBaseColumn.VisibleIndex = 5;
        this.detailBaseColumn.Width = 80;
        // 
        // detailDifferenceColumn
        // 
        this.detailDifferenceColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.detailDifferenceColumn.AppearanceCell.Options.UseBackColor = true;
        this.detailDifferenceColumn.AppearanceCell.Options.UseTextOptions = true;
        this.detailDifferenceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailDifferenceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailDifferenceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailDifferenceColumn.Caption = StringLookup.alk(-374482320);
        this.detailDifferenceColumn.FieldName = StringLookup.alk(-374482320);
        this.detailDifferenceColumn.Name = StringLookup.alk(-374777453);
        this.detailDifferenceColumn.OptionsColumn.AllowEdit = false;
        this.detailDifferenceColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailDifferenceColumn.OptionsFilter.AllowFilter = false;
        this.detailDifferenceColumn.Visible = true;
        this.detailDifferenceColumn.VisibleIndex = 6;
        this.detailDifferenceColumn.Width = 80;
        // 
        // detailLineTotalColumn
        // 
        this.detailLineTotalColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.detailLineTotalColumn.AppearanceCell.Options.UseBackColor = true;
        this.detailLineTotalColumn.AppearanceCell.Options.UseTextOptions = true;
        this.detailLineTotalColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailLineTotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailLineTotalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailLineTotalColumn.Caption = StringLookup.alk(-374774632);
        this.detailLineTotalColumn.FieldName = StringLookup.alk(-374774632);
        this.detailLineTotalColumn.Name = StringLookup.alk(-374795407);
        this.detailLineTotalColumn.OptionsColumn.AllowEdit = false;
        this.detailLineTotalColumn.OptionsColumn.ReadOnly = true;
        this.detailLineTotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailLineTotalColumn.OptionsFilter.AllowFilter = false;
        this.detailLineTotalColumn.Visible = true;
        this.detailLineTotalColumn.VisibleIndex = 7;
        this.detailLineTotalColumn.Width = 80;
        // 
        // detailBalanceColumn
        // 
        this.detailBalanceColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
        this.detailBalanceColumn.AppearanceCell.Options.UseBackColor = true;
        this.detailBalanceColumn.AppearanceCell.Options.UseTextOptions = true;
        this.detailBalanceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailBalanceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailBalanceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailBalanceColumn.Caption = StringLookup.alk(-374409822);
        this.detailBalanceColumn.FieldName = StringLookup.alk(-374409822);
        this.detailBalanceColumn.Name = StringLookup.alk(-374795425);
        this.detailBalanceColumn.OptionsColumn.AllowEdit = false;
        this.detailBalanceColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailBalanceColumn.OptionsFilter.AllowFilter = false;
        this.detailBalanceColumn.Visible = true;
        this.detailBalanceColumn.VisibleIndex = 8;
        this.detailBalanceColumn.Width = 80;
        // 
        // numericEdit
        // 
        this.numericEdit.Appearance.Options.UseTextOptions = true;
        this.numericEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numericEdit.AutoHeight = false;
        this.numericEdit.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.numericEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.numericEdit.Mask.EditMask = StringLookup.alk(-374582079);
        this.numericEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.numericEdit.Name = StringLookup.alk(-374806169);
        // 
        // detailFooterPanel
        // 
        this.detailFooterPanel.Controls.Add(this.detailHintLabel);
        this.detailFooterPanel.Controls.Add(this.detailTotalsPanel);
        this.detailFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.detailFooterPanel.Location = new System.Drawing.Point(0, 103);
        this.detailFooterPanel.Name = StringLookup.alk(-374574404);
        this.detailFooterPanel.Size = new System.Drawing.Size(763, 30);
        this.detailFooterPanel.TabIndex = 7;
        // 
        // detailHintLabel
        // 
        this.detailHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.detailHintLabel.Location = new System.Drawing.Point(9, 6);
        this.detailHintLabel.Name = StringLookup.alk(-374584007);
        this.detailHintLabel.Size = new System.Drawing.Size(329, 19);
        this.detailHintLabel.TabIndex = 61;
        this.detailHintLabel.Text = StringLookup.alk(-374795602);
        // 
        // detailTotalsPanel
        // 
        this.detailTotalsPanel.Controls.Add(this.detailBalanceLabel);
        this.detailTotalsPanel.Controls.Add(this.detailBalanceTotalEdit);
        this.detailTotalsPanel.Controls.Add(this.detailLineTotalLabel);
        this.detailTotalsPanel.Controls.Add(this.detailLineTotalEdit);
        this.detailTotalsPanel.Controls.Add(this.detailDifferenceLabel);
        this.detailTotalsPanel.Controls.Add(this.detailDifferenceTotalEdit);
        this.detailTotalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.detailTotalsPanel.Location = new System.Drawing.Point(348, 0);
        this.detailTotalsPanel.Name = StringLookup.alk(-374795630);
        this.detailTotalsPanel.Size = new System.Drawing.Size(415, 30);
        this.detailTotalsPanel.TabIndex = 1;
        // 
        // detailBalanceLabel
        // 
        this.detailBalanceLabel.Location = new System.Drawing.Point(277, 6);
        this.detailBalanceLabel.Name = StringLookup.alk(-374576751);
        this.detailBalanceLabel.Size = new System.Drawing.Size(53, 18);
        this.detailBalanceLabel.TabIndex = 6;
        this.detailBalanceLabel.Text = StringLookup.alk(-374795545);
        this.detailBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // detailBalanceTotalEdit
        // 
        this.detailBalanceTotalEdit.Enabled = false;
        this.detailBalanceTotalEdit.Location = new System.Drawing.Point(336, 6);
        this.detailBalanceTotalEdit.Name = StringLookup.alk(-374795526);
        this.detailBalanceTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.detailBalanceTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailBalanceTotalEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.detailBalanceTotalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.detailBalanceTotalEdit.Size = new System.Drawing.Size(70, 20);
        this.detailBalanceTotalEdit.TabIndex = 5;
        // 
        // detailLineTotalLabel
        // 
        this.detailLineTotalLabel.Location = new System.Drawing.Point(142, 6);
        this.detailLineTotalLabel.Name = StringLookup.alk(-374577513);
        this.detailLineTotalLabel.Size = new System.Drawing.Size(53, 18);
        this.detailLineTotalLabel.TabIndex = 4;
        this.detailLineTotalLabel.Text = StringLookup.alk(-374795576);
        this.detailLineTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // detailLineTotalEdit
        // 
        this.detailLineTotalEdit.Enabled = false;
        this.detailLineTotalEdit.Location = new System.Drawing.Point(201, 6);
        this.detailLineTotalEdit.Name = StringLookup.alk(-374795558);
        this.detailLineTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.detailLineTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailLineTotalEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.detailLineTotalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.detailLineTotalEdit.Size = new System.Drawing.Size(70, 20);
        this.detailLineTotalEdit.TabIndex = 3;
        // 
        // detailDifferenceLabel
        // 
        this.detailDifferenceLabel.Location = new System.Drawing.Point(7, 6);
        this.detailDifferenceLabel.Name = StringLookup.alk(-374577532);
        this.detailDifferenceLabel.Size = new System.Drawing.Size(53, 18);
        this.detailDifferenceLabel.TabIndex = 2;
        this.detailDifferenceLabel.Text = StringLookup.alk(-374795737);
        this.detailDifferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // detailDifferenceTotalEdit
        // 
        this.detailDifferenceTotalEdit.Enabled = false;
        this.detailDifferenceTotalEdit.Location = new System.Drawing.Point(66, 6);
        this.detailDifferenceTotalEdit.Name = StringLookup.alk(-374795720);
        this.detailDifferenceTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.detailDifferenceTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.detailDifferenceTotalEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.detailDifferenceTotalEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.detailDifferenceTotalEdit.Size = new System.Drawing.Size(70, 20);
        this.detailDifferenceTotalEdit.TabIndex = 1;
        // 
        // mainPanel
        // 
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.contentPanel);
        this.mainPanel.Controls.Add(this.filterPanel);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = StringLookup.alk(-374597032);
        this.mainPanel.Size = new System.Drawing.Size(763, 473);
        this.mainPanel.TabIndex = 0;
        // 
        // ReportForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(763, 473);
        this.Controls.Add(this.mainPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.alk(-374584068))));
        this.KeyPreview = true;
        this.Name = StringLookup.alk(-374774536);
        this.Text = StringLookup.alk(-374795772);
        this.Load += new System.EventHandler(this.ReportForm4_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportForm4_FormClosing);
        this.Resize += new System.EventHandler(this.ReportForm4_Resize);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportForm4_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
        this.filterPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.filterModeRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.masterGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.masterView)).EndInit();
        this.masterFooterPanel.ResumeLayout(false);
        this.masterTotalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.masterGrandTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.masterTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailDateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailAmountEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailCurrencyCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailRateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailLocalRateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailParentEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericEdit)).EndInit();
        this.detailFooterPanel.ResumeLayout(false);
        this.detailTotalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.detailBalanceTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailLineTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailDifferenceTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}

/*
 * Edits one sales document in a DevExpress form. The document is either created from a source
 * document and its lines, or reopened by its stored code. Queries through dataAccess fill an
 * in-memory DataTable bound to itemsGrid, and CalculateTotals folds its rows into the subtotal,
 * tax, order value and total editors. SaveDocument and DeleteDocument build a cf object through
 * dly and dlz calls, then finish with one od.dly(out error) call, whose result 0 is handled as
 * success. The editMode field drives the button states through ApplyMode, and header or grid
 * changes move a Saved document back to Edit through MarkModified. Form_Load depends on fields
 * that the constructor in use has set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;


/// <summary>
/// The one-argument constructor opens a stored document for editing; the two-argument constructor
/// starts a new document from a source document's code and lines. The choice fixes editMode before
/// Form_Load runs.
/// </summary>
public sealed class SalesDocumentForm : DevExpress.XtraEditors.XtraForm
{
    // Sql Variables
    DataAccess dataAccess;
    /// <summary>
    /// Fills currencyCombo and accountLookup in ClearForm. msv supplies the rate when the currency
    /// changes, and mta supplies the currency when the account changes.
    /// </summary>
    AllocationEngine allocationEngine;
    ConfigReader configReader;
    /// <summary>
    /// Built with documentType. vna gives new codes, vmz is called when the typed code differs from
    /// documentCode, and wpn is called when an unsaved new document is discarded.
    /// </summary>
    ReferenceUpdater2 referenceUpdater;
    /// <summary>
    /// Supplies the document date when the date editor is read-only during a new save, and the
    /// converted unit prices in RecalculatePrices.
    /// </summary>
    RecordGateway recordGateway;
    /// <summary>
    /// diy receives positive amounts while a new document is saved. ReverseBalances and
    /// ReverseLineBalances pass it the same stored amounts negated when a saved document is
    /// deleted.
    /// </summary>
    BalanceCalculator balanceCalculator;

    // Grid Variables
    DataTable itemsTable;
    /// <summary>
    /// Lines passed to the create constructor. LoadSourceLines looks up each loaded line here by
    /// its line id to get the ordered and remaining figures, so it must not be null on the create
    /// path.
    /// </summary>
    DataTable sourceLines;
    /// <summary>
    /// Reset to 0 by CreateItemsTable and raised by LoadSourceLines to the largest line number
    /// parsed from the loaded line ids.
    /// </summary>
    int maxLineNo;

    // Other Variables
    string headerTable = StringLookup.alk(-374826855);
    /// <summary>
    /// Name of the table that holds the per-document detail rows. It is used as the load target and
    /// as the delete target together with headerTable.
    /// </summary>
    string detailTable = StringLookup.alk(-374826781);
    /// <summary>
    /// Written into the header row, passed to ReferenceUpdater2 and ItemPickerForm, so all three
    /// work on the same document type.
    /// </summary>
    string documentType = StringLookup.alk(-374457211);
    /// <summary>
    /// Code under which the document is stored. It can differ from codeEdit's text once the user
    /// retypes the code; the save and delete queries match on this value, and SaveDocument calls
    /// vmz when the two differ.
    /// </summary>
    string documentCode = string.Empty;
    /// <summary>
    /// Code of the source document in create mode. LoadSource overwrites it with the code read back
    /// from the source header, and SaveDocument writes it as the source reference of the detail
    /// row.
    /// </summary>
    string sourceCode = string.Empty;
    string sourceCustomer = string.Empty;
    DateTime sourceDate;
    /// <summary>
    /// Set by ItemsView_InitNewRow on the first call for a new row and cleared by
    /// ItemsView_ValidateRow, so SetColumnFocus(false) runs once per new row.
    /// </summary>
    bool newRowStarted;
    /// <summary>
    /// Filled from the source header in LoadSource and passed by ref to msv when the currency
    /// changes.
    /// </summary>
    string rateInfo = string.Empty;
    /// <summary>
    /// Sum of the quantity column, recomputed from zero by each CalculateTotals call.
    /// </summary>
    double totalQuantity;
    DocumentContext documentContext = new DocumentContext();
    /// <summary>
    /// Chooses which net formula CalculateTotals uses. ClearForm resets it from AppSettings.bva,
    /// and LoadSource then replaces it with the source header's value.
    /// </summary>
    bool includeExtra;
    /// <summary>
    /// jzt is called with the same key and three access levels: LockHeader in SetReadOnly, Update
    /// before an edit save, and Delete before deleting a stored document.
    /// </summary>
    PermissionChecker permissionChecker;
    /// <summary>
    /// Moves between New, Edit, Saved and Deleted. ApplyMode maps each value to button states, and
    /// SaveDocument, DeleteDocument and Form_Closing branch on it.
    /// </summary>
    ValueConverter.EditMode editMode;

    // Control Variables
    System.ComponentModel.IContainer components;
    PanelControl buttonPanel;
    Panel closePanel;
    SimpleButton deleteButton;
    SimpleButton closeButton;
    SimpleButton saveButton;
    GridControl itemsGrid;
    GridView itemsView;
    GridView auxView1;
    GridView auxView2;
    DateEdit dateEdit;
    TextEdit codeEdit;
    ComboBoxEdit currencyCombo;
    TextEdit clockEdit;
    TextEdit branchEdit;
    TextEdit totalEdit;
    TextEdit subtotalEdit;
    LabelControl subtotalLabel;
    GridColumn colLineNo;
    GridColumn colItemCode;
    GridColumn colItemName;
    GridColumn colQuantity;
    GridColumn colUnit;
    GridColumn colPrice;
    GridColumn colDiscount;
    GridColumn colAmount;
    SimpleButton printButton;
    GridColumn colLineId;
    GridColumn colState;
    /// <summary>
    /// Enabled with a 1000 ms interval by InitializeComponent, so it ticks from the moment the form
    /// is built.
    /// </summary>
    System.Windows.Forms.Timer clockTimer;
    TextEdit rateEdit;
    LabelControl totalLabel;
    TextEdit userEdit;
    GridColumn colKind;
    LookUpEdit accountLookup;
    Panel bottomPanel;
    Panel totalsPanel;
    Panel headerPanel;
    Panel infoPanel;
    LabelControl codeLabel;
    LabelControl accountLabel;
    LabelControl dateLabel;
    LabelControl currencyLabel;
    LabelControl branchLabel;
    LabelControl timeLabel;
    LabelControl noteLabel;
    GridColumn colTaxRate;
    TextEdit noteEdit;
    SimpleButton extraButton;
    TextEdit taxEdit;
    LabelControl taxLabel;
    GridColumn colDocType;
    PictureEdit itemPicture;
    LabelControl pictureCaption;
    Panel picturePanel;
    LabelControl rateLabel;
    GridColumn colStock;
    GridColumn colRemaining;
    LabelControl warehouseLabel;
    LookUpEdit warehouseLookup;
    GridColumn colAvailable;
    TextEdit orderValueEdit;
    LabelControl orderValueLabel;
    LabelControl userLabel;

    // Constructors

    public SalesDocumentForm(string code)
    {
        // ApplyMode runs in Edit mode before documentCode is assigned. Form_Load later loads the
        // document by this code and switches to Saved if a header row is found.
        InitializeComponent();
        editMode = ValueConverter.EditMode.Edit;
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(documentType);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        permissionChecker = new PermissionChecker();
        ApplyMode();
        documentCode = code;
    }

    /// <summary>
    /// code is the source document's code, not this document's. documentCode stays empty until
    /// AssignNewCode runs in Form_Load.
    /// </summary>
    public SalesDocumentForm(string code, DataTable lines)
    {
        InitializeComponent();
        editMode = ValueConverter.EditMode.New;
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(documentType);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        permissionChecker = new PermissionChecker();
        sourceLines = lines;
        ApplyMode();
        documentCode = string.Empty;
        sourceCode = code;
    }

    // Procedures that trigger on events

    private void Form_Load(object sender, EventArgs e)
    {
        // ClearForm resets every editor and binds a fresh empty items table, so the loader that
        // follows fills a clean form.
        ClearForm();
        if (editMode == ValueConverter.EditMode.New)
        {
            // The new code is assigned before LoadSource, which fills the other header fields but
            // never codeEdit.
            AssignNewCode();
            LoadSource(sourceCode);
            SetReadOnly(false);
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadDocument(documentCode);
            SetReadOnly(false);
        }
        // With AppSettings.bxe false the currency and rate controls are hidden.
        // CurrencyCombo_SelectedIndexChanged checks the same flag and returns early.
        if (!AppSettings.bxe)
        {
            currencyCombo.Visible = false;
            rateEdit.Visible = false;
            currencyLabel.Visible = false;
            rateLabel.Visible = false;
        }
    }

    /// <summary>
    /// Replaces itemsTable with a fresh table of sixteen columns, seven typed double and the rest
    /// left at the default string type. The column keys match the FieldName of the grid columns,
    /// which is how the grid shows them. Any table bound earlier is not reused.
    /// </summary>
    private void CreateItemsTable()
    {
        itemsTable = null;
        itemsTable = new DataTable(StringLookup.alk(-374597183));
        itemsTable.Columns.Add(StringLookup.alk(-374597164));
        itemsTable.Columns.Add(StringLookup.alk(-374597339));
        itemsTable.Columns.Add(StringLookup.alk(-374521051));
        itemsTable.Columns.Add(StringLookup.alk(-374572288));
        itemsTable.Columns.Add(StringLookup.alk(-374597320));
        itemsTable.Columns.Add(StringLookup.alk(-374550112));
        itemsTable.Columns.Add(StringLookup.alk(-374602098));
        itemsTable.Columns.Add(StringLookup.alk(-374774606), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374802506), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374550140));
        itemsTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374521268), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374436580), typeof(double));
        itemsTable.Columns.Add(StringLookup.alk(-374802553));
        maxLineNo = 0;
    }

    /// <summary>
    /// Maps editMode to button states. In short: New and Edit allow save; Saved disables save;
    /// Deleted disables everything, clears the form and locks the editors. Only New and Deleted
    /// call SetReadOnly here.
    /// </summary>
    private void ApplyMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                printButton.Enabled = false;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = ImageResources.GetImage008();
                deleteButton.Text = StringLookup.alk(-374583887);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Edit:
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = ImageResources.GetImage059();
                deleteButton.Text = StringLookup.alk(-374574324);
                break;
            case ValueConverter.EditMode.Saved:
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = false;
                deleteButton.Image = ImageResources.GetImage059();
                deleteButton.Text = StringLookup.alk(-374574324);
                break;
            case ValueConverter.EditMode.Deleted:
                printButton.Enabled = false;
                deleteButton.Enabled = false;
                saveButton.Enabled = false;
                deleteButton.Image = ImageResources.GetImage008();
                // ClearForm binds a new empty items table, so nothing of the deleted document
                // stays in the grid.
                ClearForm();
                deleteButton.Text = StringLookup.alk(-374583887);
                SetReadOnly(true);
                ValueConverter.wlx(ValueConverter.tah);
                break;
        }
        return;
    }

    /// <summary>
    /// Resets every editor to its empty default and refills the currency, account and warehouse
    /// lists. configReader is recreated on each call.
    /// </summary>
    private void ClearForm()
    {
        configReader = new ConfigReader();
        codeEdit.Text = string.Empty;
        userEdit.EditValue = AppSettings.buo;
        dateEdit.EditValue = DateTime.Now;
        accountLookup.EditValue = string.Empty;
        currencyCombo.Text = string.Empty;
        rateEdit.EditValue = new decimal(0);
        taxEdit.EditValue = new decimal(0);
        noteEdit.Text = string.Empty;
        // The grid is unbound before CreateItemsTable replaces itemsTable, and bound again to the
        // new table further down.
        itemsGrid.DataSource = null;
        branchEdit.EditValue = PermissionChecker.BranchId;
        subtotalEdit.EditValue = new decimal(0);
        itemPicture.Image = null;
        ValueConverter.wlx(ValueConverter.taf);
        allocationEngine.msw(currencyCombo);
        allocationEngine.msv(accountLookup, StringLookup.alk(-374505869));
        configReader.kac(warehouseLookup, StringLookup.alk(-374586809));
        // The warehouse starts as an empty string, which is the value SaveDocument rejects as
        // unchosen.
        warehouseLookup.EditValue = string.Empty;
        CreateItemsTable();
        picturePanel.Visible = AppSettings.bwx;
        totalEdit.EditValue = new decimal(0);
        orderValueEdit.EditValue = new decimal(0);
        ValueConverter.tca(totalEdit);
        ValueConverter.tca(orderValueEdit);
        ValueConverter.tcc(rateEdit);
        ValueConverter.tca(taxEdit);
        ValueConverter.tca(subtotalEdit);
        ValueConverter.tca(colStock);
        ValueConverter.tca(colQuantity);
        ValueConverter.tca(colPrice);
        ValueConverter.tca(colDiscount);
        ValueConverter.tca(colAmount);
        ValueConverter.tca(colTaxRate);
        ValueConverter.tca(colRemaining);
        ValueConverter.tca(colAvailable);
        // The date editor gets tcb in New mode and tca otherwise, matching the way SaveDocument
        // builds the date differently for each mode.
        if (editMode == ValueConverter.EditMode.New)
            ValueConverter.tcb(dateEdit);
        else
            ValueConverter.tca(dateEdit);

        itemsGrid.DataSource = itemsTable;
        colItemCode.OptionsColumn.AllowEdit = true;
        // Reloaded on each clear, so a value taken from an earlier source document does not carry
        // over.
        includeExtra = AppSettings.bva;
    }

    /// <summary>
    /// ls = true locks the header editors and disables the grid. When the LockHeader check on the
    /// permission key passes, the code and date stay read-only even for ls = false.
    /// </summary>
    private void SetReadOnly(bool ls)
    {
        bool locked = permissionChecker.jzt(StringLookup.alk(-374774548), PermissionChecker.AccessLevel.LockHeader, true);
        if (locked)
        {
            codeEdit.Properties.ReadOnly = true;
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = ls;
            dateEdit.Properties.ReadOnly = ls;
        }

        warehouseLookup.Properties.ReadOnly = ls;
        accountLookup.Properties.ReadOnly = ls;
        currencyCombo.Properties.ReadOnly = ls;
        rateEdit.Properties.ReadOnly = ls;
        subtotalEdit.Properties.ReadOnly = ls;
        totalEdit.Properties.ReadOnly = ls;
        noteEdit.Properties.ReadOnly = ls;

        itemsGrid.Enabled = !ls;
    }

    /// <summary>
    /// For each of five line columns, an AppSettings flag set to true keeps focus allowed;
    /// otherwise focus follows ls. For example, with bwz true and ls false, the quantity column
    /// stays focusable while unflagged columns do not.
    /// </summary>
    private void SetColumnFocus(bool ls)
    {
        if (AppSettings.bwz)
            colQuantity.OptionsColumn.AllowFocus = true;
        else
            colQuantity.OptionsColumn.AllowFocus = ls;
        if (AppSettings.bxa)
            colUnit.OptionsColumn.AllowFocus = true;
        else
            colUnit.OptionsColumn.AllowFocus = ls;
        if (AppSettings.bxb)
            colPrice.OptionsColumn.AllowFocus = true;
        else
            colPrice.OptionsColumn.AllowFocus = ls;
        if (AppSettings.bxc)
            colDiscount.OptionsColumn.AllowFocus = true;
        else
            colDiscount.OptionsColumn.AllowFocus = ls;
        if (AppSettings.bxd)
            colTaxRate.OptionsColumn.AllowFocus = true;
        else
            colTaxRate.OptionsColumn.AllowFocus = ls;
    }

    /// <summary>
    /// Only Saved moves back to Edit; New and Edit stay as they are. During LoadDocument editMode
    /// is still Edit, so the change handlers fired by loading do not alter it.
    /// </summary>
    private void MarkModified()
    {
        if (editMode == ValueConverter.EditMode.Saved)
        {
            editMode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Any open form whose Name equals the looked-up string is cast to ReportForm4, so that name
    /// must belong only to forms of that type.
    /// </summary>
    private void RefreshReports()
    {
        ReportForm4 reportForm;

        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form f = Application.OpenForms[i];
            if (f.Name.Equals(StringLookup.alk(-374774536)))
            {
                reportForm = (ReportForm4)f;
                reportForm.ReloadPage();
            }
        }
    }

    /// <summary>
    /// Same scan as RefreshReports for SummaryForm. It runs after edit saves and deletes of stored
    /// documents, not after saving a new document.
    /// </summary>
    private void RefreshSummaries()
    {
        SummaryForm summaryForm;

        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form f = Application.OpenForms[i];
            if (f.Name.Equals(StringLookup.alk(-374774587)))
            {
                summaryForm = (SummaryForm)f;
                summaryForm.ukd();
            }
        }
    }

    /// <summary>
    /// documentCode takes the same value as the editor, so SaveDocument sees no code change unless
    /// the user retypes it.
    /// </summary>
    private void AssignNewCode()
    {
        codeEdit.Text = referenceUpdater.vna();
        documentCode = codeEdit.Text;
    }

    /// <summary>
    /// Sums the grid rows into the totals editors. For example, a row with amount 200 and tax rate
    /// 18 adds 36 of tax. Price 50 with discount 10 gives 45, and 45 times an available figure of 4
    /// adds 180 to the order value. Without includeExtra, net is 200 + 36 = 236.
    /// </summary>
    private void CalculateTotals()
    {
        double subtotal, tax, price, net, orderValue;
        DataTable lines = (DataTable)itemsGrid.DataSource;
        subtotal = 0;
        double available;
        double extra = 0;
        tax = 0;
        net = 0;
        price = 0;
        available = 0;
        orderValue = 0;
        totalQuantity = 0;

        // With no data source the editors keep their previous values.
        if (lines == null)
            return;

        foreach (DataRow dr1 in lines.Rows)
        {
            subtotal += ValueConverter.wmi(dr1[StringLookup.alk(-374600381)]);
            totalQuantity += ValueConverter.wmi(dr1[StringLookup.alk(-374601142)]);
            tax += ValueConverter.wmi(dr1[StringLookup.alk(-374600381)]) * (ValueConverter.wmi(dr1[StringLookup.alk(-374436580)]) / 100);

            price = ValueConverter.wmi(dr1[StringLookup.alk(-374550213)]);
            available = ValueConverter.wmi(dr1[StringLookup.alk(-374802506)]);
            // The discount is a percentage of the price, read from the colDiscount field.
            price -= ValueConverter.wmi(dr1[StringLookup.alk(-374521268)]) / 100 * price;
            orderValue += price * available;
        }
        // Subtotal, tax and net are rounded with AppSettings.UserName as the digit count; the
        // order value is written unrounded.
        subtotal = Math.Round(subtotal, AppSettings.UserName);
        taxEdit.EditValue = Math.Round(tax, AppSettings.UserName);
        subtotalEdit.EditValue = subtotal;
        orderValueEdit.EditValue = orderValue;

        if (includeExtra)
            net = subtotal + extra + tax;
        else
            net = subtotal + tax;

        totalEdit.EditValue = Math.Round(net, AppSettings.UserName);
        // Any recalculation, such as a committed grid row, moves a Saved document back to Edit.
        MarkModified();
    }

    /// <summary>
    /// Validates the header and lines, then takes the New branch (header insert, detail insert,
    /// per-line inserts, diy calls) or the Edit branch (header update only). Each branch runs one
    /// final od.dly(out error). Only a result of 0 leads to Saved.
    /// </summary>
    private void SaveDocument()
    {
        cf od;
        string pn;
        string co;
        cf updateBatch;
        int dr34;
        double total;
        DataTable rlp;
        double orderValue;
        DateTime docDate;
        int step;
        string sourceRef, kind, lineKey, error, lineId;
        double available, remaining;

        // Only an edit save checks the Update permission; a new document is saved without it.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            bool allowed = permissionChecker.jzt(StringLookup.alk(-374774548), PermissionChecker.AccessLevel.Update, true);
            if (!allowed)
                return;
        }

        pn = string.Empty;
        error = string.Empty;
        dr34 = -1;
        co = codeEdit.Text.Trim();

        #region Check and Validation Areas
        // The checks run in order and stop at the first failure: each shows its message, focuses
        // the related control and returns.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            pn = StringLookup.alk(-374597448);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return;
        }
        if (dateEdit.EditValue == null)
        {
            pn = StringLookup.alk(-374597485);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return;
        }
        if (accountLookup.Text.Trim().Equals(string.Empty))
        {
            pn = StringLookup.alk(-374802641);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            accountLookup.Focus();
            return;
        }
        // ClearForm sets the warehouse EditValue to string.Empty, which this check catches when no
        // warehouse is chosen.
        if (warehouseLookup.EditValue.ToString().Equals(string.Empty))
        {
            pn = StringLookup.alk(-374601447);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            warehouseLookup.Focus();
            return;
        }
        if (currencyCombo.EditValue == null)
        {
            pn = StringLookup.alk(-374601348);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            currencyCombo.Focus();
            return;
        }
        // A null data source and an empty table get the same message.
        rlp = (DataTable)itemsGrid.DataSource;
        if (rlp == null)
        {
            pn = StringLookup.alk(-374601382);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            itemsGrid.Focus();
            return;
        }
        if (rlp.Rows.Count == 0)
        {
            pn = StringLookup.alk(-374601382);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            itemsGrid.Focus();
            return;
        }
        #endregion

        docDate = DateTime.Now;
        step = 0;
        ValueConverter.wlt(10);

        total = 0;
        orderValue = 0;
        sourceRef = string.Empty;
        kind = string.Empty;
        lineKey = string.Empty;

        // Totals come from the editors, so they reflect the last CalculateTotals run. A total of 0
        // or below stops the save; for example, lines whose amounts sum to 0.
        total = Convert.ToDouble(totalEdit.EditValue);
        orderValue = Convert.ToDouble(orderValueEdit.EditValue);

        if (total <= 0)
        {
            pn = StringLookup.alk(-374774739);
            MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            itemsGrid.Focus();
            return;
        }

        #region Create Code
        if (editMode == ValueConverter.EditMode.New)
        {
            // A result of 1 stops the save with a message formatted with the typed code and
            // returns focus to codeEdit.
            dr34 = dataAccess.uf(headerTable, StringLookup.alk(-374597610), co);

            if (dr34 == 1)
            {
                pn = string.Format(StringLookup.alk(-374597532), co);
                MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return;
            }

            string itemCode;
            // An editable date keeps the chosen day but takes the current hour, minute and second.
            // A read-only date is taken from recordGateway instead.
            if (!dateEdit.Properties.ReadOnly)
            {
                docDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                docDate = recordGateway.FetchLastUpdateTime();
            }

            od = new cf();
            od.dly(cf.BatchKind.Insert, headerTable);
            od.dlz(StringLookup.alk(-374597610), co);
            od.dlz(StringLookup.alk(-374601691), userEdit.EditValue);
            od.dlz(StringLookup.alk(-374600762), docDate);
            od.dlz(StringLookup.alk(-374572288), documentType);
            od.dlz(StringLookup.alk(-374470548), accountLookup.EditValue);
            od.dlz(StringLookup.alk(-374586843), currencyCombo.EditValue);
            od.dlz(StringLookup.alk(-374599582), rateEdit.EditValue);
            od.dlz(StringLookup.alk(-374827102), totalEdit.EditValue);
            od.dlz(StringLookup.alk(-374827087), warehouseLookup.EditValue);
            od.dlz(StringLookup.alk(-374827135), StringLookup.alk(-374801518));
            od.dlz(StringLookup.alk(-374600856), noteEdit.EditValue);
            od.dlz(StringLookup.alk(-374601723), branchEdit.EditValue);
            od.dlz(StringLookup.alk(-374572788), DateTime.Now);
            od.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            od.dlz(StringLookup.alk(-374827119), true);
            od.dlz();

            ValueConverter.wlt(20);

            total = Convert.ToDouble(totalEdit.EditValue);
            orderValue = Convert.ToDouble(orderValueEdit.EditValue);

            // The detail row ties this document to its source: sourceCode becomes the source
            // reference, and a fixed string is used as the kind.
            sourceRef = sourceCode;
            kind = StringLookup.alk(-374457069);

            // The key joins the code, the user text and the current tick count, so two saves of
            // the same code by the same user still get different keys.
            lineKey = codeEdit.Text + StringLookup.alk(-374586280) + userEdit.Text + StringLookup.alk(-374586280) + DateTime.Now.Ticks + StringLookup.alk(-374603658);

            od.dly(cf.BatchKind.Insert, detailTable);
            od.dlz(StringLookup.alk(-374597164), lineKey);
            od.dlz(StringLookup.alk(-374597610), co);
            od.dlz(StringLookup.alk(-374826803), sourceRef);
            od.dlz(StringLookup.alk(-374572288), kind);
            od.dlz(StringLookup.alk(-374586843), currencyCombo.EditValue);
            od.dlz(StringLookup.alk(-374826788), rateEdit.EditValue);
            od.dlz(StringLookup.alk(-374862052), orderValue);
            od.dlz(StringLookup.alk(-374826962), 0);
            od.dlz(StringLookup.alk(-374861974), total);
            od.dlz(StringLookup.alk(-374572788), DateTime.Now);
            od.dlz();

            // Receives sourceRef, kind, orderValue and total. ReverseBalances later passes the
            // same stored order value and total back negated, for example 180 and 236 become -180
            // and -236.
            balanceCalculator.diy(sourceRef, kind, orderValue, total, ref od);

            step++;
            ValueConverter.tca((double)rlp.Rows.Count, step, 20, 80);

            // One row per grid line stores lineKey, the line id, the code, the item code, and the
            // available and remaining figures. ReverseLineBalances reads these stored figures back
            // when the document is deleted.
            foreach (DataRow dr1 in rlp.Rows)
            {
                lineId = ValueConverter.wmh(dr1[StringLookup.alk(-374597164)]);
                itemCode = ValueConverter.wmh(dr1[StringLookup.alk(-374550112)]);
                available = ValueConverter.wmi(dr1[StringLookup.alk(-374802506)]);
                remaining = ValueConverter.wmi(dr1[StringLookup.alk(-374774606)]);

                od.dly(cf.BatchKind.Insert, StringLookup.alk(-374774688));

                od.dlz(StringLookup.alk(-374600823), lineKey);
                od.dlz(StringLookup.alk(-374774712), lineId);
                od.dlz(StringLookup.alk(-374598395), co);
                od.dlz(StringLookup.alk(-374550543), itemCode);
                od.dlz(StringLookup.alk(-374774699), available);
                od.dlz(StringLookup.alk(-374774874), remaining);

                od.dlz();

                // The same available and remaining values go to diy per line. For example, 6 and 3
                // here later become -6 and -3 on delete.
                balanceCalculator.diy(lineId, available, remaining, ref od);
            }

            // vmz gets the code from AssignNewCode and the retyped code only when they differ.
            if (!documentCode.Equals(co))
            {
                referenceUpdater.vmz(documentCode, co, ref od);
            }

            // A single call covers every row queued above.
            dr34 = od.dly(out error);
            od = null;

            if (dr34 == 0)
            {
                documentCode = co;
                pn = string.Format(StringLookup.alk(-374597671), co);
                MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);

                editMode = ValueConverter.EditMode.Saved;
                ApplyMode();
                RefreshReports();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);

                return;
            }

            // A result of -2 switches editMode to Edit without calling ApplyMode, so the next
            // SaveDocument call takes the update branch instead of inserting again.
            if (dr34 == -2)
                editMode = ValueConverter.EditMode.Edit;

            pn = string.Format(StringLookup.alk(-374536529), co);
            ErrorReporter.ShowTextDialog(pn, error);
            return;
        }
        #endregion

        #region Edit Code
        // Only the header row is queued for update here; no detail or per-line rows are written,
        // and no diy calls are made.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            // Unlike the New branch, the whole date and time comes from the editor.
            docDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);
            updateBatch = new cf();
            updateBatch.dly(cf.BatchKind.Update, headerTable);
            updateBatch.dlz(StringLookup.alk(-374597610), co);
            updateBatch.dlz(StringLookup.alk(-374601691), userEdit.EditValue);
            updateBatch.dlz(StringLookup.alk(-374600762), docDate);
            updateBatch.dlz(StringLookup.alk(-374572288), documentType);
            updateBatch.dlz(StringLookup.alk(-374827102), totalEdit.EditValue);
            updateBatch.dlz(StringLookup.alk(-374827087), warehouseLookup.EditValue);
            updateBatch.dlz(StringLookup.alk(-374827135), StringLookup.alk(-374801518));
            updateBatch.dlz(StringLookup.alk(-374600856), noteEdit.EditValue);
            updateBatch.dlz(StringLookup.alk(-374601624), branchEdit.EditValue);
            updateBatch.dlz(StringLookup.alk(-374572788), DateTime.Now);
            updateBatch.dlz(StringLookup.alk(-374827119), true);
            // The row is matched on documentCode, the stored code, so a retyped code in co
            // replaces the stored one instead of missing the row.
            updateBatch.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), documentCode, string.Empty);
            updateBatch.dlz();

            if (!documentCode.Equals(co))
            {
                referenceUpdater.vmz(documentCode, co, ref updateBatch);
            }

            dr34 = updateBatch.dly(out error);

            updateBatch = null;

            // On success documentCode takes the new code, so later saves and deletes match the
            // renamed row.
            if (dr34 == 0)
            {
                documentCode = co;

                pn = string.Format(StringLookup.alk(-374597671), co);
                MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);

                editMode = ValueConverter.EditMode.Saved;
                ApplyMode();

                RefreshReports();
                RefreshSummaries();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);

                return;
            }

            pn = string.Format(StringLookup.alk(-374536529), co);
            ErrorReporter.ShowTextDialog(pn, error);
        }
        #endregion
    }

    /// <summary>
    /// Edit view: the price, discount, amount and tax columns and the subtotal and tax editors are
    /// hidden, leaving code, name and the available and remaining figures. MinimumSize is lifted
    /// from the 790 by 460 set in InitializeComponent.
    /// </summary>
    private void LoadDocument(string code)
    {
        MinimumSize = new Size(0, 0);
        subtotalLabel.Visible = false;
        taxLabel.Visible = false;
        subtotalEdit.Visible = false;
        taxEdit.Visible = false;
        colQuantity.Visible = false;
        colUnit.Visible = false;
        colPrice.Visible = false;
        colDiscount.Visible = false;
        colAmount.Visible = false;
        colTaxRate.Visible = false;

        dataAccess.uf(StringLookup.alk(-374774856));
        dataAccess.uf(StringLookup.alk(-374598005), code);
        DataTable lo = null;
        int dr34 = dataAccess.uf(detailTable, ref lo);
        // A positive result returns with the cleared form and editMode still Edit.
        if (dr34 > 0)
            return;

        if (lo != null && lo.Rows.Count > 0)
        {
            codeEdit.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374597610)]);
            userEdit.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374601691)]);
            dateEdit.EditValue = ValueConverter.tca(lo.Rows[0][StringLookup.alk(-374600762)]);
            // The account is set before the currency because AccountLookup_EditValueChanged
            // replaces the currency; the stored currency written next wins.
            accountLookup.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374470548)]);
            currencyCombo.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374586843)]);
            rateEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374599582)]);
            totalEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374774914)]);
            orderValueEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374774964)]);
            warehouseLookup.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374827087)]);
            noteEdit.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374600856)]);
            documentCode = code;
            LoadDocumentLines(code);
            // Saved is set after all editors are filled, so the MarkModified calls from their
            // change handlers found Edit and left it unchanged.
            editMode = ValueConverter.EditMode.Saved;
            ApplyMode();
            // Called with nulls to set item-code editability for the current selection.
            ItemsView_SelectionChanged(null, null);
        }
    }

    /// <summary>
    /// Rebuilds itemsTable from the stored per-line rows. Line numbers are 1 to n by position, not
    /// stored values, and only line number, item code, name, available and remaining are filled.
    /// </summary>
    private void LoadDocumentLines(string code)
    {
        dataAccess.uf(StringLookup.alk(-374774950));
        dataAccess.uf(StringLookup.alk(-374598005), code);
        DataTable lo = null;
        int dr34 = dataAccess.uf(detailTable, ref lo);
        if (dr34 > 0)
            return;

        CreateItemsTable();
        if (lo != null)
        {
            for (int i = 0; i < lo.Rows.Count; i++)
            {
                DataRow row = itemsTable.NewRow();
                row[StringLookup.alk(-374597320)] = i + 1;
                row[StringLookup.alk(-374550112)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374550112)]);
                row[StringLookup.alk(-374602098)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374602098)]);
                row[StringLookup.alk(-374802506)] = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374774699)]);
                row[StringLookup.alk(-374774606)] = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374774874)]);
                itemsTable.Rows.Add(row);
            }
        }
        itemsGrid.DataSource = itemsTable;
        lo = null;
    }

    /// <summary>
    /// Fills the header from the source document's first row and its lines from LoadSourceLines.
    /// editMode is set to New again after the lines load.
    /// </summary>
    private void LoadSource(string code)
    {
        dataAccess.uf(StringLookup.alk(-374803820));
        dataAccess.uf(StringLookup.alk(-374598005), code);
        DataTable lo = null;
        int dr34 = dataAccess.uf(StringLookup.alk(-374597992), ref lo);
        if (dr34 > 0)
            return;

        if (lo != null && lo.Rows.Count > 0)
        {
            sourceCode = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374597610)]);
            sourceCustomer = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374601691)]);
            sourceDate = ValueConverter.wmg(lo.Rows[0][StringLookup.alk(-374600762)]);
            // Account before currency, for the same reason as in LoadDocument: the account change
            // handler would otherwise overwrite the source's currency.
            accountLookup.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374470548)]);
            currencyCombo.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374586843)]);
            rateEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374599582)]);
            noteEdit.EditValue = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374600856)]);
            subtotalEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374601676)]);
            taxEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374436580)]);
            totalEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374802824)]);
            totalEdit.EditValue = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374802824)]);
            includeExtra = ValueConverter.wmm(lo.Rows[0][StringLookup.alk(-374803178)]);
            rateInfo = ValueConverter.wmh(lo.Rows[0][StringLookup.alk(-374803072)]);
            LoadSourceLines(code);
            editMode = ValueConverter.EditMode.New;
            ApplyMode();

            double paid = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374862052)]);
            double received = ValueConverter.wmi(lo.Rows[0][StringLookup.alk(-374861974)]);
            // When the two stored amounts sum above zero, account, currency and rate become
            // read-only. This also blocks the currency and rate handlers that would reprice the
            // lines.
            if (paid + received > 0)
            {
                accountLookup.Properties.ReadOnly = true;
                currencyCombo.Properties.ReadOnly = true;
                rateEdit.Properties.ReadOnly = true;
            }
            ItemsView_SelectionChanged(null, null);
            UpdateRateState();
        }
    }

    /// <summary>
    /// Builds one grid row per source line. available is ordered minus delivered; for example 10 -
    /// 4 = 6. remaining is the difference of two fields of the matching sourceLines row. The amount
    /// uses remaining, not quantity: price 20, discount 5 and remaining 3 give 19 * 3 = 57.
    /// </summary>
    private void LoadSourceLines(string code)
    {
        DataTable lo;
        DataRow row;
        double price;
        int lineNo = 0;
        string lineId = string.Empty;
        double discount, remaining;
        DataRow sourceRow;
        double delivered = 0;
        double ordered = 0;
        double quantity = 0;
        price = 0;
        discount = 0;
        remaining = 0;

        dataAccess.uf(StringLookup.alk(-374775266));
        dataAccess.uf(StringLookup.alk(-374598005), code);
        lo = null;
        int dr34 = dataAccess.uf(StringLookup.alk(-374597992), ref lo);
        if (dr34 > 0)
            return;

        CreateItemsTable();
        if (lo != null)
        {
            for (int i = 0; i < lo.Rows.Count; i++)
            {
                row = itemsTable.NewRow();
                // The line number is parsed out of the line id through wlw, and only serves to
                // raise maxLineNo.
                lineNo = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374597164)])));
                lineId = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374597164)]);
                row[StringLookup.alk(-374597164)] = lineId;
                row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                row[StringLookup.alk(-374521051)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374521051)]);
                row[StringLookup.alk(-374572288)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374572288)]);
                row[StringLookup.alk(-374597320)] = ValueConverter.wmj(lo.Rows[i][StringLookup.alk(-374597320)]);
                row[StringLookup.alk(-374550112)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374550112)]);
                row[StringLookup.alk(-374602098)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374602098)]);
                row[StringLookup.alk(-374550140)] = ValueConverter.wmh(lo.Rows[i][StringLookup.alk(-374550140)]);

                delivered = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374862418)]);
                // The lookup runs against the lines passed to the constructor, matched on the same
                // line id.
                sourceRow = ValueConverter.wlz(sourceLines, StringLookup.alk(-374597164), lineId);
                remaining = ValueConverter.wmi(sourceRow[StringLookup.alk(-374482320)]) - ValueConverter.wmi(sourceRow[StringLookup.alk(-374774632)]);
                ordered = ValueConverter.wmi(sourceRow[StringLookup.alk(-374774652)]);
                price = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374550213)]);
                discount = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374521268)]);
                quantity = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374601142)]);

                row[StringLookup.alk(-374802506)] = ordered - delivered;
                row[StringLookup.alk(-374774606)] = remaining;
                row[StringLookup.alk(-374601142)] = quantity;
                row[StringLookup.alk(-374550213)] = price;
                row[StringLookup.alk(-374521268)] = discount;
                row[StringLookup.alk(-374600381)] = (price - discount / 100 * price) * remaining;
                row[StringLookup.alk(-374436580)] = ValueConverter.wmi(lo.Rows[i][StringLookup.alk(-374436580)]);
                itemsTable.Rows.Add(row);

                if (lineNo > maxLineNo)
                    maxLineNo = lineNo;
            }
        }
        itemsGrid.DataSource = itemsTable;
        // Totals are computed once the table is bound, because CalculateTotals reads
        // itemsGrid.DataSource.
        CalculateTotals();
        lo = null;
    }

    /// <summary>
    /// Reprices every row from recordGateway for the current currency and rate, then recomputes
    /// totals. The amount here uses the quantity column; for example, price 10, discount 20 and
    /// quantity 3 give 8 * 3 = 24. UpdateRateState runs even when no table is bound.
    /// </summary>
    private void RecalculatePrices()
    {
        double price;
        DataTable rlp = (DataTable)itemsGrid.DataSource;
        string itemCode = string.Empty;
        string unit = string.Empty;
        price = 0;

        UpdateRateState();

        if (rlp == null)
            return;

        foreach (DataRow dr1 in rlp.Rows)
        {
            // BeginEdit and EndEdit group the price, amount and state writes into one row change.
            dr1.BeginEdit();
            itemCode = ValueConverter.wmh(dr1[StringLookup.alk(-374550112)]);
            unit = ValueConverter.wmh(dr1[StringLookup.alk(-374550140)]);
            price = recordGateway.FetchConvertedAmount(itemCode, unit, currencyCombo.Text, Convert.ToDouble(rateEdit.EditValue));
            price = Math.Round(price, AppSettings.UserName);
            dr1[StringLookup.alk(-374550213)] = price;
            dr1[StringLookup.alk(-374600381)] = (price - ValueConverter.wmi(dr1[StringLookup.alk(-374521268)]) / 100 * price) * ValueConverter.wmi(dr1[StringLookup.alk(-374601142)]);
            dr1[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
            dr1.EndEdit();
        }
        CalculateTotals();
    }

    /// <summary>
    /// The rate editor is disabled whenever the currency text equals AppSettings.UserId, and
    /// enabled for any other currency.
    /// </summary>
    private void UpdateRateState()
    {
        if (currencyCombo.Text.Equals(AppSettings.UserId))
            rateEdit.Enabled = false;
        else
            rateEdit.Enabled = true;
    }

    /// <summary>
    /// A new, unsaved document only has its code passed to wpn. A stored one gets negated diy
    /// calls, then its detail and header rows deleted, in one final od.dly call. confirm is false
    /// when Form_Closing discards a new document.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        cf od;
        string pn;
        string co;
        int dr34;

        // Only stored documents need the Delete permission.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            bool allowed = permissionChecker.jzt(StringLookup.alk(-374774548), PermissionChecker.AccessLevel.Delete, true);
            if (!allowed)
                return;
        }

        pn = string.Empty;
        dr34 = -1;
        co = codeEdit.Text.Trim();

        if (confirm)
        {
            if (editMode == ValueConverter.EditMode.New)
                pn = string.Format(StringLookup.alk(-374804756), co);
            else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
                pn = string.Format(StringLookup.alk(-374517687), co);

            if (MessageBox.Show(pn, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        // Nothing was written for a new document, so no rows are queued.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.wlt(50);
            referenceUpdater.wpn(documentCode);
            editMode = ValueConverter.EditMode.Deleted;
            ApplyMode();
            ValueConverter.wlt(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            string error = string.Empty;
            od = new cf();
            // Both read the stored rows right away and add negated diy calls to od, so the
            // reversal uses saved amounts, not what the grid currently shows.
            ReverseBalances(documentCode, ref od);
            ReverseLineBalances(documentCode, ref od);
            ValueConverter.wlt(30);

            // Detail rows are queued for deletion before the header row, and both match on the
            // stored code in documentCode, not on a code the user may have retyped.
            od.dly(cf.BatchKind.Delete, detailTable);
            od.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), documentCode, string.Empty);
            od.dlz();
            ValueConverter.wlt(60);

            od.dly(cf.BatchKind.Delete, headerTable);
            od.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), documentCode, string.Empty);
            od.dlz();

            dr34 = od.dly(out error);
            od = null;

            // On success ApplyMode's Deleted case clears and locks the form, after the other open
            // forms have been refreshed.
            if (dr34 == 0)
            {
                RefreshReports();
                RefreshSummaries();
                editMode = ValueConverter.EditMode.Deleted;
                ApplyMode();
                ValueConverter.wlt(100);
                return;
            }

            pn = string.Format(StringLookup.alk(-374804796), co);
            ErrorReporter.ShowTextDialog(pn, error);
        }
    }

    /// <summary>
    /// ns is the stored code. Each detail row's stored order value and total go to diy negated,
    /// undoing the call SaveDocument made with the same source reference and kind.
    /// </summary>
    private void ReverseBalances(string ns, ref cf od)
    {
        DataTable lo;
        string query = string.Empty;
        double received = 0;
        double paid = 0;
        string sourceRef = string.Empty;
        string kind = string.Empty;

        lo = null;
        // Only the table name is joined into the query text; the code goes in through the separate
        // uf call.
        query = StringLookup.alk(-374520854) + detailTable + StringLookup.alk(-374597804);
        dataAccess.uf(query);
        dataAccess.uf(StringLookup.alk(-374598005), ns);

        lo = null;
        int dr34 = dataAccess.uf(detailTable, ref lo);
        if (dr34 > 0)
            return;

        if (lo == null)
            return;

        foreach (DataRow dr1 in lo.Rows)
        {
            received = ValueConverter.wmi(dr1[StringLookup.alk(-374861974)]);
            paid = ValueConverter.wmi(dr1[StringLookup.alk(-374862052)]);
            sourceRef = ValueConverter.wmh(dr1[StringLookup.alk(-374826803)]);
            kind = ValueConverter.wmh(dr1[StringLookup.alk(-374572288)]);

            balanceCalculator.diy(sourceRef, kind, paid * -1, received * -1, ref od);
        }
    }

    /// <summary>
    /// Reads the per-line rows written at save time and passes their available and remaining values
    /// negated to diy, keyed by each stored line id.
    /// </summary>
    private void ReverseLineBalances(string ns, ref cf od)
    {
        DataTable lo;
        double remaining = 0;
        double available = 0;
        string lineId = string.Empty;

        lo = null;
        dataAccess.uf(StringLookup.alk(-374775539));
        dataAccess.uf(StringLookup.alk(-374775483), ns);

        lo = null;
        int dr34 = dataAccess.uf(detailTable, ref lo);
        if (dr34 > 0)
            return;

        if (lo == null)
            return;

        foreach (DataRow dr1 in lo.Rows)
        {
            remaining = ValueConverter.wmi(dr1[StringLookup.alk(-374774874)]);
            available = ValueConverter.wmi(dr1[StringLookup.alk(-374774699)]);
            lineId = ValueConverter.wmh(dr1[StringLookup.alk(-374774712)]);

            balanceCalculator.diy(lineId, available * -1, remaining * -1, ref od);
        }
    }

    /// <summary>
    /// SaveDocument is wrapped in ValueConverter.tcb and tcc, the same pair that wraps
    /// DeleteDocument.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        SaveDocument();
        ValueConverter.tcc();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        DeleteDocument(true);
        ValueConverter.tcc();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // Closing goes through Form_Closing, which may prompt to save or discard.
        Close();
    }

    /// <summary>
    /// GetSelectedRows returns an empty array when nothing is selected. Indexing it then throws,
    /// the catch leaves qn7 at -1, and the item code becomes editable. With any row selected, the
    /// item code is locked.
    /// </summary>
    private void ItemsView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int qn7 = -1;

        try
        {
            qn7 = itemsView.GetSelectedRows()[0];
        }
        catch (Exception)
        { }

        if (qn7 < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }
    }

    private void ItemsView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
    }

    private void ItemsView_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
    }

    /// <summary>
    /// Reads quantity, price, discount, kind and item code. A failed read leaves the defaults, and
    /// an empty item code marks the row invalid. For a kind equal to the fixed string, quantity is
    /// floored: 2.7 becomes 2. All three numbers then lose their sign: -5 becomes 5. They are
    /// written back even for an invalid row.
    /// </summary>
    private void ItemsView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double quantity = 0;
        double price = 0;
        double discount = 0;

        string kind = string.Empty;
        string itemCode = string.Empty;

        try
        {
            quantity = ValueConverter.wmi(itemsView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
            price = ValueConverter.wmi(itemsView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
            discount = ValueConverter.wmi(itemsView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));

            kind = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
            itemCode = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
        }
        catch (Exception) { }

        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            // The key string is sent along with the rejection. ItemsView_InvalidRowException
            // suppresses the grid's own reaction to the invalid row.
            SendKeys.Send(StringLookup.alk(-374598566));
        }

        if (kind.Equals(StringLookup.alk(-374582255)))
        {
            quantity = Math.Floor(quantity);
        }

        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);

        itemsView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
        itemsView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
        itemsView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), discount);

        // Restores normal column focus after SetColumnFocus(false) narrowed it for the new row.
        SetColumnFocus(true);
        newRowStarted = false;
    }

    private void ItemsView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
    }

    private void ClockTimer_Tick(object sender, EventArgs e)
    {
        clockEdit.Text = DateTime.Now.ToString(StringLookup.alk(-374598738));
        // While the date of a new document is locked, the timer resets it to today once a second,
        // so a form left open past midnight saves the new day.
        if (dateEdit.Properties.ReadOnly && editMode == ValueConverter.EditMode.New)
        {
            dateEdit.DateTime = new DateTime(
                DateTime.Now.Year,
                DateTime.Now.Month,
                DateTime.Now.Day
                );
        }
    }

    /// <summary>
    /// Only New and Edit prompt. Yes saves and still cancels this close, so the form stays open,
    /// now Saved after a successful save, and the next close passes without a prompt. Cancel keeps
    /// it open. No discards a new document's code through DeleteDocument(false); Saved and Deleted
    /// close directly.
    /// </summary>
    private void Form_Closing(object sender, FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            string wnp = string.Format(StringLookup.alk(-374598721), codeEdit.EditValue);
            DialogResult wnf = MessageBox.Show(wnp, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (wnf == DialogResult.Yes)
            {
                SaveDocument();
                e.Cancel = true;
                return;
            }
            else if (wnf == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (wnf == DialogResult.No)
            {
                if (editMode == ValueConverter.EditMode.New)
                    DeleteDocument(false);
            }
        }
        ValueConverter.wlx(ValueConverter.taf);
    }

    private void PrintButton_Click(object sender, EventArgs e)
    {
        // The trimmed code and documentType go to a modal ItemPickerForm, which is disposed when
        // it closes.
        string gnx = codeEdit.Text.Trim();

        using (ItemPickerForm gbw = new ItemPickerForm(gnx, documentType))
        {
            gbw.ShowDialog();
        }
    }

    private void CurrencyCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Does nothing while the currency controls are hidden by AppSettings.bxe.
        if (!AppSettings.bxe)
            return;

        double rate = 0;
        string unused = string.Empty;
        allocationEngine.msv(currencyCombo.Text, ref rate, ref rateInfo, ref unused, ref unused, ref unused);
        // This assignment raises RateEdit_EditValueChanged, which reprices on its own before the
        // explicit call below.
        rateEdit.EditValue = rate;
        RecalculatePrices();
    }

    private void CodeEdit_EditValueChanged(object sender, EventArgs e)
    {
        MarkModified();
    }

    private void DateEdit_EditValueChanged(object sender, EventArgs e)
    {
        MarkModified();
    }

    private void AccountLookup_EditValueChanged(object sender, EventArgs e)
    {
        // The account's currency replaces any currency chosen earlier, which is why the loaders
        // set the currency after the account.
        currencyCombo.EditValue = allocationEngine.mta(accountLookup.EditValue.ToString());
        MarkModified();
    }

    private void RateEdit_EditValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToDouble(rateEdit.EditValue) <= 0)
            rateEdit.EditValue = new decimal(1);

        RecalculatePrices();
        MarkModified();
    }

    private void NoteEdit_EditValueChanged(object sender, EventArgs e)
    {
        MarkModified();
    }

    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        // Return is sent on as the looked-up key string before the shortcut switch runs.
        if (e.KeyCode == Keys.Return)
            SendKeys.Send(StringLookup.alk(-374573042));

        switch (e.KeyCode)
        {
            // F11 and F12 check the button's Enabled state, so shortcuts follow the same mode
            // rules as ApplyMode.
            case Keys.F11:
                e.Handled = true;
                if (saveButton.Enabled)
                    SaveButton_Click(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (deleteButton.Enabled)
                    DeleteButton_Click(null, null);
                break;
            case Keys.P:
                if (e.Control && printButton.Enabled)
                    PrintButton_Click(null, null);
                break;
            case Keys.End:
                if (e.Control)
                    CloseButton_Click(null, null);
                break;
            case Keys.PageDown:
                if (!itemsGrid.Focused)
                    itemsGrid.Focus();
                break;
            case Keys.PageUp:
                codeEdit.Focus();
                break;
        }
    }

    /// <summary>
    /// The Delete key is not forwarded to Form_KeyDown; all other keys are, because KeyPreview is
    /// off while the grid has focus.
    /// </summary>
    private void ItemsGrid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            return;

        Form_KeyDown(sender, e);
    }

    private void CodeEdit_Enter(object sender, EventArgs e)
    {
        // Each editor's Enter handler passes its own ValueConverter field to wlx; the button
        // handlers pass an empty string.
        ValueConverter.wlx(ValueConverter.taj);
    }

    private void DateEdit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }

    private void AccountLookup_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tal);
    }

    private void CurrencyCombo_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tan);
    }

    private void RateEdit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tao);
    }

    private void ItemsGrid_Enter(object sender, EventArgs e)
    {
        // KeyPreview is turned off so Form_KeyDown does not also run for grid keys;
        // ItemsGrid_KeyDown forwards them instead, and ItemsGrid_Leave turns preview back on.
        KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }

    private void ItemsGrid_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
    }

    private void SaveButton_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void DeleteButton_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void PrintButton_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void CloseButton_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void NoteEdit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    private void ItemsView_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction suppresses the grid's own reaction to rows that ItemsView_ValidateRow marks
        // invalid.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void ItemsView_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = itemsView.FocusedColumn.FieldName;
        // A negative handle marks the new-item row. Starting it from the item code column narrows
        // focus to the flag-enabled columns until ValidateRow restores it.
        if (e.RowHandle < 0)
        {
            if (!newRowStarted)
            {
                if (fieldName.Equals(StringLookup.alk(-374550112)))
                    SetColumnFocus(false);

                newRowStarted = true;
            }
        }
        else
        {
            newRowStarted = false;
        }
    }

    private void ItemsView_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void ItemsView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        // Each committed row refreshes the totals, which also moves a Saved document back to Edit.
        CalculateTotals();
    }

    private void WarehouseLookup_Enter(object sender, EventArgs e)
    {
        // Runs the same kac fill as ClearForm each time the warehouse lookup gains focus.
        configReader.kac(warehouseLookup, StringLookup.alk(-374586809));
    }

    private void ItemsView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Blocks the grid's context menus.
        e.Allow = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // clockTimer was created with components as its container, so this disposes it too.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out all controls and wires every event handler. All grid columns start with
    /// editing disabled. Form key preview is on, and MinimumSize is 790 by 460 until LoadDocument
    /// lifts it.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesDocumentForm));
        accountLookup = new LookUpEdit();
        userEdit = new TextEdit();
        totalLabel = new LabelControl();
        rateEdit = new TextEdit();
        subtotalLabel = new LabelControl();
        subtotalEdit = new TextEdit();
        branchEdit = new TextEdit();
        totalEdit = new TextEdit();
        clockEdit = new TextEdit();
        currencyCombo = new ComboBoxEdit();
        dateEdit = new DateEdit();
        codeEdit = new TextEdit();
        itemsGrid = new GridControl();
        itemsView = new GridView();
        colLineId = new GridColumn();
        colState = new GridColumn();
        colKind = new GridColumn();
        colDocType = new GridColumn();
        colLineNo = new GridColumn();
        colItemCode = new GridColumn();
        colItemName = new GridColumn();
        colQuantity = new GridColumn();
        colAvailable = new GridColumn();
        colRemaining = new GridColumn();
        colUnit = new GridColumn();
        colPrice = new GridColumn();
        colDiscount = new GridColumn();
        colAmount = new GridColumn();
        colTaxRate = new GridColumn();
        buttonPanel = new PanelControl();
        printButton = new SimpleButton();
        deleteButton = new SimpleButton();
        closePanel = new Panel();
        closeButton = new SimpleButton();
        saveButton = new SimpleButton();
        auxView1 = new GridView();
        auxView2 = new GridView();
        clockTimer = new System.Windows.Forms.Timer(components);
        bottomPanel = new Panel();
        noteEdit = new TextEdit();
        noteLabel = new LabelControl();
        totalsPanel = new Panel();
        orderValueEdit = new TextEdit();
        orderValueLabel = new LabelControl();
        extraButton = new SimpleButton();
        taxEdit = new TextEdit();
        taxLabel = new LabelControl();
        headerPanel = new Panel();
        warehouseLabel = new LabelControl();
        warehouseLookup = new LookUpEdit();
        rateLabel = new LabelControl();
        currencyLabel = new LabelControl();
        accountLabel = new LabelControl();
        dateLabel = new LabelControl();
        codeLabel = new LabelControl();
        infoPanel = new Panel();
        userLabel = new LabelControl();
        branchLabel = new LabelControl();
        timeLabel = new LabelControl();
        itemPicture = new PictureEdit();
        pictureCaption = new LabelControl();
        picturePanel = new Panel();
        colStock = new GridColumn();
        ((System.ComponentModel.ISupportInitialize)(accountLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(userEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(subtotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(branchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(totalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(clockEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
        buttonPanel.SuspendLayout();
        closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(auxView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(auxView2)).BeginInit();
        bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(noteEdit.Properties)).BeginInit();
        totalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(orderValueEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(taxEdit.Properties)).BeginInit();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(warehouseLookup.Properties)).BeginInit();
        infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(itemPicture.Properties)).BeginInit();
        picturePanel.SuspendLayout();
        SuspendLayout();
        //
        // accountLookup
        //
        accountLookup.Enabled = false;
        accountLookup.Location = new Point(82, 55);
        accountLookup.Name = StringLookup.alk(-374460914);
        accountLookup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        accountLookup.Properties.NullText = string.Empty;
        accountLookup.Size = new Size(129, 20);
        accountLookup.TabIndex = 3;
        accountLookup.EditValueChanged += new EventHandler(AccountLookup_EditValueChanged);
        accountLookup.Enter += new EventHandler(AccountLookup_Enter);
        //
        // userEdit
        //
        userEdit.Enabled = false;
        userEdit.Location = new Point(62, 55);
        userEdit.Name = StringLookup.alk(-374599294);
        userEdit.Size = new Size(63, 20);
        userEdit.TabIndex = 1;
        //
        // totalLabel
        //
        totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        totalLabel.AutoSizeMode = LabelAutoSizeMode.None;
        totalLabel.Location = new Point(250, 8);
        totalLabel.Name = StringLookup.alk(-374573310);
        totalLabel.Size = new Size(72, 13);
        totalLabel.TabIndex = 44;
        totalLabel.Text = StringLookup.alk(-374805941);
        //
        // rateEdit
        //
        rateEdit.Location = new Point(428, 32);
        rateEdit.Name = StringLookup.alk(-374602010);
        rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rateEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        rateEdit.Properties.Mask.EditMask = StringLookup.alk(-374601990);
        rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        rateEdit.Properties.ValidateOnEnterKey = true;
        rateEdit.Size = new Size(100, 20);
        rateEdit.TabIndex = 9;
        rateEdit.EditValueChanged += new EventHandler(RateEdit_EditValueChanged);
        rateEdit.Enter += new EventHandler(RateEdit_Enter);
        //
        // subtotalLabel
        //
        subtotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        subtotalLabel.AutoSizeMode = LabelAutoSizeMode.None;
        subtotalLabel.Location = new Point(56, 12);
        subtotalLabel.Name = StringLookup.alk(-374775470);
        subtotalLabel.Size = new Size(60, 13);
        subtotalLabel.TabIndex = 29;
        subtotalLabel.Text = StringLookup.alk(-374510047);
        //
        // subtotalEdit
        //
        subtotalEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        subtotalEdit.Enabled = false;
        subtotalEdit.Location = new Point(119, 6);
        subtotalEdit.Name = StringLookup.alk(-374602182);
        subtotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        subtotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        subtotalEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        subtotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        subtotalEdit.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        subtotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        subtotalEdit.Size = new Size(125, 20);
        subtotalEdit.TabIndex = 0;
        //
        // branchEdit
        //
        branchEdit.Enabled = false;
        branchEdit.Location = new Point(62, 32);
        branchEdit.Name = StringLookup.alk(-374598852);
        branchEdit.Size = new Size(63, 20);
        branchEdit.TabIndex = 22;
        //
        // totalEdit
        //
        totalEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        totalEdit.Enabled = false;
        totalEdit.Location = new Point(325, 6);
        totalEdit.Name = StringLookup.alk(-374806069);
        totalEdit.Properties.Appearance.Options.UseTextOptions = true;
        totalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        totalEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        totalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        totalEdit.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        totalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        totalEdit.Size = new Size(125, 20);
        totalEdit.TabIndex = 6;
        //
        // clockEdit
        //
        clockEdit.Enabled = false;
        clockEdit.Location = new Point(62, 9);
        clockEdit.Name = StringLookup.alk(-374598864);
        clockEdit.Size = new Size(63, 20);
        clockEdit.TabIndex = 21;
        //
        // currencyCombo
        //
        currencyCombo.Location = new Point(293, 32);
        currencyCombo.Name = StringLookup.alk(-374573156);
        currencyCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        currencyCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        currencyCombo.Properties.ValidateOnEnterKey = true;
        currencyCombo.Size = new Size(96, 20);
        currencyCombo.TabIndex = 8;
        currencyCombo.SelectedIndexChanged += new EventHandler(CurrencyCombo_SelectedIndexChanged);
        currencyCombo.Enter += new EventHandler(CurrencyCombo_Enter);
        //
        // dateEdit
        //
        dateEdit.EditValue = null;
        dateEdit.Location = new Point(82, 32);
        dateEdit.Name = StringLookup.alk(-374599362);
        dateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEdit.Properties.ValidateOnEnterKey = true;
        dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit.Size = new Size(129, 20);
        dateEdit.TabIndex = 2;
        dateEdit.EditValueChanged += new EventHandler(DateEdit_EditValueChanged);
        dateEdit.Enter += new EventHandler(DateEdit_Enter);
        //
        // codeEdit
        //
        codeEdit.Location = new Point(82, 9);
        codeEdit.Name = StringLookup.alk(-374599215);
        codeEdit.Properties.MaxLength = 46;
        codeEdit.Properties.ValidateOnEnterKey = true;
        codeEdit.Size = new Size(129, 20);
        codeEdit.TabIndex = 0;
        codeEdit.EditValueChanged += new EventHandler(CodeEdit_EditValueChanged);
        codeEdit.Enter += new EventHandler(CodeEdit_Enter);
        //
        // itemsGrid
        //
        itemsGrid.Dock = DockStyle.Fill;
        itemsGrid.Location = new Point(0, 83);
        itemsGrid.MainView = itemsView;
        itemsGrid.Name = StringLookup.alk(-374599410);
        itemsGrid.Size = new Size(656, 244);
        itemsGrid.TabIndex = 1;
        itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemsView });
        itemsGrid.Enter += new EventHandler(ItemsGrid_Enter);
        itemsGrid.KeyDown += new KeyEventHandler(ItemsGrid_KeyDown);
        itemsGrid.Leave += new EventHandler(ItemsGrid_Leave);
        //
        // itemsView
        //
        itemsView.Columns.AddRange(new GridColumn[] {
            colLineId,
            colState,
            colKind,
            colDocType,
            colLineNo,
            colItemCode,
            colItemName,
            colQuantity,
            colAvailable,
            colRemaining,
            colUnit,
            colPrice,
            colDiscount,
            colAmount,
            colTaxRate});
        itemsView.GridControl = itemsGrid;
        itemsView.Name = StringLookup.alk(-374599423);
        itemsView.OptionsNavigation.AutoMoveRowFocus = false;
        itemsView.OptionsNavigation.UseTabKey = false;
        itemsView.OptionsSelection.MultiSelect = true;
        itemsView.OptionsView.ShowGroupPanel = false;
        itemsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(ItemsView_PopupMenuShowing);
        itemsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(ItemsView_SelectionChanged);
        itemsView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(ItemsView_InitNewRow);
        itemsView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ItemsView_CellValueChanged);
        itemsView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ItemsView_CellValueChanging);
        itemsView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(ItemsView_InvalidRowException);
        itemsView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ItemsView_ValidateRow);
        itemsView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(ItemsView_RowUpdated);
        itemsView.KeyDown += new KeyEventHandler(ItemsView_KeyDown);
        itemsView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ItemsView_ValidatingEditor);
        //
        // colLineId
        //
        colLineId.Caption = StringLookup.alk(-374599405);
        colLineId.FieldName = StringLookup.alk(-374597164);
        colLineId.Name = StringLookup.alk(-374599325);
        colLineId.Width = 32;
        //
        // colState
        //
        colState.Caption = StringLookup.alk(-374599311);
        colState.FieldName = StringLookup.alk(-374597339);
        colState.Name = StringLookup.alk(-374599358);
        colState.Width = 30;
        //
        // colKind
        //
        colKind.Caption = StringLookup.alk(-374521051);
        colKind.FieldName = StringLookup.alk(-374521051);
        colKind.Name = StringLookup.alk(-374806055);
        //
        // colDocType
        //
        colDocType.Caption = StringLookup.alk(-374572288);
        colDocType.FieldName = StringLookup.alk(-374572288);
        colDocType.Name = StringLookup.alk(-374806231);
        //
        // colLineNo
        //
        colLineNo.AppearanceHeader.Options.UseTextOptions = true;
        colLineNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colLineNo.Caption = StringLookup.alk(-374599342);
        colLineNo.FieldName = StringLookup.alk(-374597320);
        colLineNo.Name = StringLookup.alk(-374599511);
        colLineNo.OptionsColumn.AllowEdit = false;
        colLineNo.OptionsColumn.AllowFocus = false;
        colLineNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colLineNo.OptionsColumn.ReadOnly = true;
        colLineNo.OptionsFilter.AllowAutoFilter = false;
        colLineNo.OptionsFilter.AllowFilter = false;
        colLineNo.Visible = true;
        colLineNo.VisibleIndex = 0;
        colLineNo.Width = 20;
        //
        // colItemCode
        //
        colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        colItemCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colItemCode.Caption = StringLookup.alk(-374539331);
        colItemCode.FieldName = StringLookup.alk(-374550112);
        colItemCode.Name = StringLookup.alk(-374539379);
        colItemCode.OptionsColumn.AllowEdit = false;
        colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colItemCode.OptionsFilter.AllowAutoFilter = false;
        colItemCode.OptionsFilter.AllowFilter = false;
        colItemCode.Visible = true;
        colItemCode.VisibleIndex = 1;
        colItemCode.Width = 54;
        //
        // colItemName
        //
        colItemName.AppearanceHeader.Options.UseTextOptions = true;
        colItemName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colItemName.Caption = StringLookup.alk(-374600856);
        colItemName.FieldName = StringLookup.alk(-374602098);
        colItemName.Name = StringLookup.alk(-374600841);
        colItemName.OptionsColumn.AllowEdit = false;
        colItemName.OptionsColumn.AllowFocus = false;
        colItemName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colItemName.OptionsColumn.ReadOnly = true;
        colItemName.OptionsFilter.AllowAutoFilter = false;
        colItemName.OptionsFilter.AllowFilter = false;
        colItemName.Visible = true;
        colItemName.VisibleIndex = 2;
        colItemName.Width = 141;
        //
        // colQuantity
        //
        colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colQuantity.Caption = StringLookup.alk(-374775646);
        colQuantity.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = StringLookup.alk(-374601142);
        colQuantity.Name = StringLookup.alk(-374539278);
        colQuantity.OptionsColumn.AllowEdit = false;
        colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colQuantity.OptionsFilter.AllowAutoFilter = false;
        colQuantity.OptionsFilter.AllowFilter = false;
        colQuantity.Visible = true;
        colQuantity.VisibleIndex = 3;
        colQuantity.Width = 41;
        //
        // colAvailable
        //
        colAvailable.AppearanceHeader.Options.UseTextOptions = true;
        colAvailable.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colAvailable.Caption = StringLookup.alk(-374775630);
        colAvailable.FieldName = StringLookup.alk(-374802506);
        colAvailable.Name = StringLookup.alk(-374775678);
        colAvailable.OptionsColumn.AllowEdit = false;
        colAvailable.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colAvailable.OptionsColumn.ReadOnly = true;
        colAvailable.OptionsFilter.AllowAutoFilter = false;
        colAvailable.OptionsFilter.AllowFilter = false;
        colAvailable.Visible = true;
        colAvailable.VisibleIndex = 4;
        colAvailable.Width = 47;
        //
        // colRemaining
        //
        colRemaining.AppearanceCell.BackColor = Color.FromArgb(128, 255, 128);
        colRemaining.AppearanceCell.Options.UseBackColor = true;
        colRemaining.AppearanceHeader.Options.UseTextOptions = true;
        colRemaining.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colRemaining.Caption = StringLookup.alk(-374775664);
        colRemaining.FieldName = StringLookup.alk(-374774606);
        colRemaining.Name = StringLookup.alk(-374775583);
        colRemaining.OptionsColumn.AllowEdit = false;
        colRemaining.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colRemaining.OptionsFilter.AllowAutoFilter = false;
        colRemaining.OptionsFilter.AllowFilter = false;
        colRemaining.Visible = true;
        colRemaining.VisibleIndex = 5;
        colRemaining.Width = 45;
        //
        // colUnit
        //
        colUnit.AppearanceHeader.Options.UseTextOptions = true;
        colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colUnit.Caption = StringLookup.alk(-374550140);
        colUnit.FieldName = StringLookup.alk(-374550140);
        colUnit.Name = StringLookup.alk(-374539307);
        colUnit.OptionsColumn.AllowEdit = false;
        colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colUnit.OptionsFilter.AllowAutoFilter = false;
        colUnit.OptionsFilter.AllowFilter = false;
        colUnit.Visible = true;
        colUnit.VisibleIndex = 6;
        colUnit.Width = 39;
        //
        // colPrice
        //
        colPrice.AppearanceHeader.Options.UseTextOptions = true;
        colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colPrice.Caption = StringLookup.alk(-374550213);
        colPrice.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPrice.FieldName = StringLookup.alk(-374550213);
        colPrice.Name = StringLookup.alk(-374539471);
        colPrice.OptionsColumn.AllowEdit = false;
        colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colPrice.OptionsFilter.AllowAutoFilter = false;
        colPrice.OptionsFilter.AllowFilter = false;
        colPrice.Visible = true;
        colPrice.VisibleIndex = 7;
        colPrice.Width = 70;
        //
        // colDiscount
        //
        colDiscount.AppearanceHeader.Options.UseTextOptions = true;
        colDiscount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colDiscount.Caption = StringLookup.alk(-374806358);
        colDiscount.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colDiscount.FieldName = StringLookup.alk(-374521268);
        colDiscount.Name = StringLookup.alk(-374478673);
        colDiscount.OptionsColumn.AllowEdit = false;
        colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colDiscount.OptionsFilter.AllowAutoFilter = false;
        colDiscount.OptionsFilter.AllowFilter = false;
        colDiscount.Visible = true;
        colDiscount.VisibleIndex = 8;
        colDiscount.Width = 38;
        //
        // colAmount
        //
        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colAmount.Caption = StringLookup.alk(-374600381);
        colAmount.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colAmount.FieldName = StringLookup.alk(-374600381);
        colAmount.Name = StringLookup.alk(-374398700);
        colAmount.OptionsColumn.AllowEdit = false;
        colAmount.OptionsColumn.AllowFocus = false;
        colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colAmount.OptionsColumn.ReadOnly = true;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;
        colAmount.Visible = true;
        colAmount.VisibleIndex = 9;
        colAmount.Width = 91;
        //
        // colTaxRate
        //
        colTaxRate.Caption = StringLookup.alk(-374806391);
        colTaxRate.DisplayFormat.FormatString = StringLookup.alk(-374510807);
        colTaxRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTaxRate.FieldName = StringLookup.alk(-374436580);
        colTaxRate.Name = StringLookup.alk(-374806369);
        colTaxRate.OptionsColumn.AllowEdit = false;
        colTaxRate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        colTaxRate.OptionsFilter.AllowAutoFilter = false;
        colTaxRate.OptionsFilter.AllowFilter = false;
        colTaxRate.OptionsFilter.ImmediateUpdateAutoFilter = false;
        colTaxRate.Visible = true;
        colTaxRate.VisibleIndex = 10;
        colTaxRate.Width = 49;
        //
        // buttonPanel
        //
        buttonPanel.BorderStyle = BorderStyles.NoBorder;
        buttonPanel.Controls.Add(printButton);
        buttonPanel.Controls.Add(deleteButton);
        buttonPanel.Controls.Add(closePanel);
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Location = new Point(0, 63);
        buttonPanel.Name = StringLookup.alk(-374598907);
        buttonPanel.Size = new Size(782, 36);
        buttonPanel.TabIndex = 7;
        //
        // printButton
        //
        printButton.Image = ImageResources.GetImage120();
        printButton.Location = new Point(187, 6);
        printButton.Name = StringLookup.alk(-374598785);
        printButton.Size = new Size(84, 24);
        printButton.TabIndex = 3;
        printButton.Text = StringLookup.alk(-374598800);
        printButton.Click += new EventHandler(PrintButton_Click);
        printButton.Enter += new EventHandler(PrintButton_Enter);
        //
        // deleteButton
        //
        deleteButton.Image = ImageResources.GetImage008();
        deleteButton.Location = new Point(97, 6);
        deleteButton.Name = StringLookup.alk(-374583904);
        deleteButton.Size = new Size(84, 24);
        deleteButton.TabIndex = 2;
        deleteButton.Text = StringLookup.alk(-374583887);
        deleteButton.Click += new EventHandler(DeleteButton_Click);
        deleteButton.Enter += new EventHandler(DeleteButton_Enter);
        //
        // closePanel
        //
        closePanel.Controls.Add(closeButton);
        closePanel.Dock = DockStyle.Right;
        closePanel.Location = new Point(680, 0);
        closePanel.Name = StringLookup.alk(-374598844);
        closePanel.Size = new Size(102, 36);
        closePanel.TabIndex = 5;
        //
        // closeButton
        //
        closeButton.Image = ImageResources.GetImage157();
        closeButton.Location = new Point(12, 6);
        closeButton.Name = StringLookup.alk(-374574434);
        closeButton.Size = new Size(84, 24);
        closeButton.TabIndex = 0;
        closeButton.Text = StringLookup.alk(-374582789);
        closeButton.Click += new EventHandler(CloseButton_Click);
        closeButton.Enter += new EventHandler(CloseButton_Enter);
        //
        // saveButton
        //
        saveButton.Image = ImageResources.GetImage137();
        saveButton.Location = new Point(7, 6);
        saveButton.Name = StringLookup.alk(-374573054);
        saveButton.Size = new Size(84, 24);
        saveButton.TabIndex = 1;
        saveButton.Text = StringLookup.alk(-374573038);
        saveButton.Click += new EventHandler(SaveButton_Click);
        saveButton.Enter += new EventHandler(SaveButton_Enter);
        //
        // auxView1
        //
        auxView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        auxView1.Name = StringLookup.alk(-374598821);
        auxView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        auxView1.OptionsView.ShowGroupPanel = false;
        //
        // auxView2
        //
        auxView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        auxView2.Name = StringLookup.alk(-374599007);
        auxView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        auxView2.OptionsView.ShowGroupPanel = false;
        //
        // clockTimer
        //
        clockTimer.Enabled = true;
        clockTimer.Interval = 1000;
        clockTimer.Tick += new EventHandler(ClockTimer_Tick);
        //
        // bottomPanel
        //
        bottomPanel.Controls.Add(noteEdit);
        bottomPanel.Controls.Add(noteLabel);
        bottomPanel.Controls.Add(totalsPanel);
        bottomPanel.Controls.Add(buttonPanel);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 327);
        bottomPanel.Name = StringLookup.alk(-374598991);
        bottomPanel.Size = new Size(782, 99);
        bottomPanel.TabIndex = 2;
        //
        // noteEdit
        //
        noteEdit.Location = new Point(82, 5);
        noteEdit.Name = StringLookup.alk(-374599112);
        noteEdit.Size = new Size(189, 20);
        noteEdit.TabIndex = 10;
        noteEdit.EditValueChanged += new EventHandler(NoteEdit_EditValueChanged);
        noteEdit.Enter += new EventHandler(NoteEdit_Enter);
        //
        // noteLabel
        //
        noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteLabel.AutoSizeMode = LabelAutoSizeMode.None;
        noteLabel.Location = new Point(3, 8);
        noteLabel.Name = StringLookup.alk(-374599162);
        noteLabel.Size = new Size(75, 13);
        noteLabel.TabIndex = 60;
        noteLabel.Text = StringLookup.alk(-374599151);
        //
        // totalsPanel
        //
        totalsPanel.Controls.Add(orderValueEdit);
        totalsPanel.Controls.Add(orderValueLabel);
        totalsPanel.Controls.Add(extraButton);
        totalsPanel.Controls.Add(taxEdit);
        totalsPanel.Controls.Add(taxLabel);
        totalsPanel.Controls.Add(totalEdit);
        totalsPanel.Controls.Add(totalLabel);
        totalsPanel.Controls.Add(subtotalEdit);
        totalsPanel.Controls.Add(subtotalLabel);
        totalsPanel.Dock = DockStyle.Right;
        totalsPanel.Location = new Point(322, 0);
        totalsPanel.Name = StringLookup.alk(-374599032);
        totalsPanel.Size = new Size(460, 63);
        totalsPanel.TabIndex = 6;
        //
        // orderValueEdit
        //
        orderValueEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        orderValueEdit.Enabled = false;
        orderValueEdit.Location = new Point(325, 29);
        orderValueEdit.Name = StringLookup.alk(-374775568);
        orderValueEdit.Properties.Appearance.Options.UseTextOptions = true;
        orderValueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        orderValueEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        orderValueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        orderValueEdit.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        orderValueEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        orderValueEdit.Size = new Size(125, 20);
        orderValueEdit.TabIndex = 73;
        //
        // orderValueLabel
        //
        orderValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        orderValueLabel.AutoSizeMode = LabelAutoSizeMode.None;
        orderValueLabel.Location = new Point(250, 31);
        orderValueLabel.Name = StringLookup.alk(-374584190);
        orderValueLabel.Size = new Size(72, 13);
        orderValueLabel.TabIndex = 74;
        orderValueLabel.Text = StringLookup.alk(-374775586);
        //
        // extraButton
        //
        extraButton.Image = ImageResources.GetImage108();
        extraButton.Location = new Point(12, 31);
        extraButton.Name = StringLookup.alk(-374806770);
        extraButton.Size = new Size(27, 23);
        extraButton.TabIndex = 72;
        extraButton.Visible = false;
        //
        // taxEdit
        //
        taxEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        taxEdit.Enabled = false;
        taxEdit.Location = new Point(119, 29);
        taxEdit.Name = StringLookup.alk(-374806039);
        taxEdit.Properties.Appearance.Options.UseTextOptions = true;
        taxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        taxEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        taxEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        taxEdit.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        taxEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        taxEdit.Size = new Size(125, 20);
        taxEdit.TabIndex = 70;
        //
        // taxLabel
        //
        taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        taxLabel.AutoSizeMode = LabelAutoSizeMode.None;
        taxLabel.Location = new Point(54, 33);
        taxLabel.Name = StringLookup.alk(-374775766);
        taxLabel.Size = new Size(62, 13);
        taxLabel.TabIndex = 71;
        taxLabel.Text = StringLookup.alk(-374578819);
        //
        // headerPanel
        //
        headerPanel.Controls.Add(warehouseLabel);
        headerPanel.Controls.Add(warehouseLookup);
        headerPanel.Controls.Add(rateLabel);
        headerPanel.Controls.Add(currencyLabel);
        headerPanel.Controls.Add(accountLabel);
        headerPanel.Controls.Add(dateLabel);
        headerPanel.Controls.Add(codeLabel);
        headerPanel.Controls.Add(infoPanel);
        headerPanel.Controls.Add(codeEdit);
        headerPanel.Controls.Add(dateEdit);
        headerPanel.Controls.Add(currencyCombo);
        headerPanel.Controls.Add(accountLookup);
        headerPanel.Controls.Add(rateEdit);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(0, 0);
        headerPanel.Name = StringLookup.alk(-374574119);
        headerPanel.Size = new Size(782, 83);
        headerPanel.TabIndex = 0;
        //
        // warehouseLabel
        //
        warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
        warehouseLabel.Location = new Point(211, 12);
        warehouseLabel.Name = StringLookup.alk(-374584007);
        warehouseLabel.Size = new Size(76, 13);
        warehouseLabel.TabIndex = 64;
        warehouseLabel.Text = StringLookup.alk(-374602281);
        //
        // warehouseLookup
        //
        warehouseLookup.Location = new Point(293, 9);
        warehouseLookup.Name = StringLookup.alk(-374596907);
        warehouseLookup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        warehouseLookup.Properties.NullText = string.Empty;
        warehouseLookup.Size = new Size(126, 20);
        warehouseLookup.TabIndex = 63;
        warehouseLookup.Enter += new EventHandler(WarehouseLookup_Enter);
        //
        // rateLabel
        //
        rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        rateLabel.Location = new Point(395, 35);
        rateLabel.Name = StringLookup.alk(-374602459);
        rateLabel.Size = new Size(33, 13);
        rateLabel.TabIndex = 60;
        rateLabel.Text = StringLookup.alk(-374602438);
        //
        // currencyLabel
        //
        currencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        currencyLabel.AutoSizeMode = LabelAutoSizeMode.None;
        currencyLabel.Location = new Point(226, 35);
        currencyLabel.Name = StringLookup.alk(-374573127);
        currencyLabel.Size = new Size(63, 13);
        currencyLabel.TabIndex = 59;
        currencyLabel.Text = StringLookup.alk(-374573170);
        //
        // accountLabel
        //
        accountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        accountLabel.AutoSizeMode = LabelAutoSizeMode.None;
        accountLabel.Location = new Point(4, 58);
        accountLabel.Name = StringLookup.alk(-374548748);
        accountLabel.Size = new Size(76, 13);
        accountLabel.TabIndex = 57;
        accountLabel.Text = StringLookup.alk(-374431704);
        //
        // dateLabel
        //
        dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateLabel.Location = new Point(4, 35);
        dateLabel.Name = StringLookup.alk(-374599042);
        dateLabel.Size = new Size(76, 13);
        dateLabel.TabIndex = 56;
        dateLabel.Text = StringLookup.alk(-374599094);
        //
        // codeLabel
        //
        codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new Point(4, 12);
        codeLabel.Name = StringLookup.alk(-374572992);
        codeLabel.Size = new Size(76, 13);
        codeLabel.TabIndex = 55;
        codeLabel.Text = StringLookup.alk(-374599078);
        //
        // infoPanel
        //
        infoPanel.Controls.Add(userLabel);
        infoPanel.Controls.Add(branchLabel);
        infoPanel.Controls.Add(timeLabel);
        infoPanel.Controls.Add(clockEdit);
        infoPanel.Controls.Add(branchEdit);
        infoPanel.Controls.Add(userEdit);
        infoPanel.Dock = DockStyle.Right;
        infoPanel.Location = new Point(647, 0);
        infoPanel.Name = StringLookup.alk(-374574404);
        infoPanel.Size = new Size(135, 83);
        infoPanel.TabIndex = 54;
        //
        // userLabel
        //
        userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        userLabel.AutoSizeMode = LabelAutoSizeMode.None;
        userLabel.Location = new Point(5, 58);
        userLabel.Name = StringLookup.alk(-374599259);
        userLabel.Size = new Size(51, 13);
        userLabel.TabIndex = 64;
        userLabel.Text = StringLookup.alk(-374599248);
        //
        // branchLabel
        //
        branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
        branchLabel.Location = new Point(5, 35);
        branchLabel.Name = StringLookup.alk(-374599276);
        branchLabel.Size = new Size(51, 13);
        branchLabel.TabIndex = 61;
        branchLabel.Text = StringLookup.alk(-374599169);
        //
        // timeLabel
        //
        timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        timeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        timeLabel.Location = new Point(5, 12);
        timeLabel.Name = StringLookup.alk(-374599182);
        timeLabel.Size = new Size(51, 13);
        timeLabel.TabIndex = 60;
        timeLabel.Text = StringLookup.alk(-374599203);
        //
        // itemPicture
        //
        itemPicture.Location = new Point(6, 6);
        itemPicture.Name = StringLookup.alk(-374511737);
        itemPicture.Properties.NullText = StringLookup.alk(-374511719);
        itemPicture.Properties.PictureAlignment = ContentAlignment.TopLeft;
        itemPicture.Properties.ReadOnly = true;
        itemPicture.Properties.SizeMode = PictureSizeMode.Stretch;
        itemPicture.Size = new Size(115, 104);
        itemPicture.TabIndex = 0;
        //
        // pictureCaption
        //
        pictureCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        pictureCaption.Location = new Point(10, 116);
        pictureCaption.Name = StringLookup.alk(-374806796);
        pictureCaption.Size = new Size(4, 13);
        pictureCaption.TabIndex = 37;
        pictureCaption.Text = StringLookup.alk(-374586280);
        //
        // picturePanel
        //
        picturePanel.Controls.Add(pictureCaption);
        picturePanel.Controls.Add(itemPicture);
        picturePanel.Dock = DockStyle.Right;
        picturePanel.Location = new Point(656, 83);
        picturePanel.Name = StringLookup.alk(-374512147);
        picturePanel.Size = new Size(126, 244);
        picturePanel.TabIndex = 9;
        //
        // colStock
        //
        colStock.AppearanceHeader.Options.UseTextOptions = true;
        colStock.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colStock.Caption = StringLookup.alk(-374806263);
        colStock.FieldName = StringLookup.alk(-374446797);
        colStock.Name = StringLookup.alk(-374806245);
        colStock.OptionsColumn.AllowEdit = false;
        colStock.OptionsColumn.AllowFocus = false;
        colStock.OptionsColumn.ReadOnly = true;
        colStock.OptionsFilter.AllowAutoFilter = false;
        colStock.OptionsFilter.AllowFilter = false;
        colStock.Visible = true;
        colStock.VisibleIndex = 3;
        colStock.Width = 48;
        //
        // SalesDocumentForm
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(782, 426);
        Controls.Add(itemsGrid);
        Controls.Add(picturePanel);
        Controls.Add(headerPanel);
        Controls.Add(bottomPanel);
        Icon = (Icon)resources.GetObject(StringLookup.alk(-374584068));
        KeyPreview = true;
        MinimumSize = new Size(790, 460);
        Name = StringLookup.alk(-374775750);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringLookup.alk(-374496578);
        FormClosing += new FormClosingEventHandler(Form_Closing);
        Load += new EventHandler(Form_Load);
        KeyDown += new KeyEventHandler(Form_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(accountLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(userEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(subtotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(branchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(totalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(clockEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
        buttonPanel.ResumeLayout(false);
        closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(auxView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(auxView2)).EndInit();
        bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(noteEdit.Properties)).EndInit();
        totalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(orderValueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(taxEdit.Properties)).EndInit();
        headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(warehouseLookup.Properties)).EndInit();
        infoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(itemPicture.Properties)).EndInit();
        picturePanel.ResumeLayout(false);
        picturePanel.PerformLayout();
        ResumeLayout(false);
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

public sealed partial class BillingEntryForm : XtraForm {
    /// <summary>
    /// Shared helper for data access, built in both constructors from the same connection setting;
    /// no method shown here calls it.
    /// </summary>
    private DataAccess dataAccess;
    private AllocationEngine comboLoader;
    private ConfigReader settingsSource;
    private ReferenceUpdater2 referenceUpdater;
    private RecordGateway catalog;
    private BalanceCalculator balanceCalculator;
    /// <summary>
    /// Line-item table; ResetForm binds it to dataGrid, and RecalculateTotals reads it back through
    /// dataGrid.DataSource rather than through this field, so the two must stay bound to the same
    /// table.
    /// </summary>
    private DataTable gridTable;
    private DataTable historyTable;
    private DataTable ledgerTable;
    /// <summary>
    /// Counter that CreateLineTable resets to zero each time the line table is rebuilt.
    /// </summary>
    private int lineCount;
    private bool adjustmentMade;
    private bool isCalculating;
    private bool isPrinting;
    private bool isRecalcPending;
    /// <summary>
    /// Running sum of one numeric line column, rebuilt from zero on every RecalculateTotals pass
    /// and copied into totalCostEdit.
    /// </summary>
    private double extraAmountOne;
    /// <summary>
    /// Running sum of another numeric line column, rebuilt from zero on every RecalculateTotals
    /// pass; no method shown here reads it back.
    /// </summary>
    private double extraAmountTwo;
    /// <summary>
    /// Taken from AppSettings.bva in ResetForm; when true, RecalculateTotals adds the lateFeeEdit
    /// amount to the grand total.
    /// </summary>
    private bool includeSurcharge;
    /// <summary>
    /// Amount RecalculateTotals writes into amountInput when the entered payment is below the
    /// total; ResetForm sets it to zero.
    /// </summary>
    private double balance;
    private double lastAdjustment;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Current form state; ApplyFormMode, OnFormLoad and ResetForm branch on it, and
    /// ReturnToEditMode moves it from Modified back to Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private IContainer components;
    private PanelControl topPanel;
    private Panel bodyPanel;
    private SimpleButton primaryButton;
    private SimpleButton cancelButton;
    private SimpleButton editButton;
    private GridControl dataGrid;
    private GridView gridView;
    private GridView detailView;
    private GridView summaryView;
    private DateEdit dateEdit;
    private TextEdit codeEdit;
    private ComboBoxEdit rateTypeEdit;
    private TextEdit noteEdit;
    private TextEdit codeEdit2;
    private TextEdit referenceInput;
    private TextEdit adjustmentEdit;
    private TextEdit interestEdit;
    private TextEdit penaltyEdit;
    private TextEdit discountEdit;
    private TextEdit discountInput;
    private LabelControl dateLabel;
    private LabelControl numberLabel;
    private LabelControl statusLabel;
    private LabelControl totalLabel;
    private GridColumn codeColumn;
    private GridColumn allowEditColumn;
    private GridColumn unitColumn;
    private GridColumn quantityColumn;
    private GridColumn unitPriceColumn;
    private GridColumn vatAmountColumn;
    private GridColumn discountColumn;
    private GridColumn amountColumn;
    private SimpleButton addLineButton;
    private SimpleButton removeLineButton;
    private SimpleButton printButton;
    private SimpleButton refreshButton;
    private GridColumn lineNoColumn;
    private GridColumn lineTotalColumn;
    private Timer refreshTimer;
    private PictureEdit photoEdit;
    private TextEdit quantityEdit;
    private RepositoryItemTextEdit unitRepository;
    private RepositoryItemTextEdit percentRepository;
    private RepositoryItemTextEdit amountRepository;
    private TextEdit accountEdit;
    private LabelControl infoLabel;
    private TextEdit lateFeeEdit;
    private GridColumn vatColumn;
    private RepositoryItemTextEdit vatRepository;
    private TextEdit customerEdit;
    private SimpleButton editRowButton;
    private GridColumn itemNameColumn;
    private SimpleButton clearButton;
    private LookUpEdit customerLookup;
    private GridColumn statusColumn;
    private Panel leftPanel;
    private Panel rightPanel;
    private Panel middlePanel;
    private Panel summaryPanel;
    private LabelControl customerLabel;
    private Panel contentPanel;
    private LabelControl taxLabel;
    private LabelControl surchargeLabel;
    private LabelControl subtotalCaption;
    private LabelControl rateLabel;
    private LabelControl discountLabel;
    private LabelControl noteLabel;
    private LabelControl dateCaption;
    private LabelControl numberCaption;
    private LabelControl totalCaption;
    private GridColumn taxColumn;
    private TextEdit barcodeEdit;
    private SpinEdit daysEdit;
    private DateEdit dateEdit2;
    private LabelControl dueDateLabel;
    private TextEdit changeEdit;
    private TextEdit adjustmentEdit2;
    private LabelControl paidLabel;
    private LabelControl changeLabel;
    private TextEdit commentEdit;
    private SimpleButton firstButton;
    private SimpleButton previousButton;
    private SimpleButton nextButton;
    private SimpleButton lastButton;
    private SimpleButton findButton;
    private RepositoryItemTextEdit remarkRepository;
    private LabelControl remarkLabel;
    private ComboBoxEdit categoryCombo;
    private RepositoryItemComboBox categoryItem;
    private RepositoryItemTextEdit quantityRepository;
    private SimpleButton exitButton;
    private GridColumn nameColumn;
    private TextEdit totalCostEdit;
    private LabelControl totalCostLabel;
    private SimpleButton scanButton;
    private GridColumn priceColumn;
    private TextEdit amountInput;
    private LabelControl amountPaidLabel;
    private SimpleButton historyButton;
    private MemoEdit memoEdit;
    private SimpleButton copyButton;
    private LabelControl statusMessageLabel;
    private GridColumn barcodeColumn;
    private GridColumn supplierColumn;
    private SimpleButton saveButton;
    /// <summary>
    /// Field initializers run before either constructor body, so baseKey already holds its value
    /// when the constructors pass it to ReferenceUpdater2.
    /// </summary>
    private DocumentContext sessionState = new DocumentContext();
    private string currentRecordId = StringLookup.alk(-374449123);
    private string detailBatchId = StringLookup.alk(-374449140);
    private string baseKey = StringLookup.alk(-374457060);
    /// <summary>
    /// Key of the record on screen: empty for a new form until GenerateNumber copies the generated
    /// number into it, or the key passed to the second constructor.
    /// </summary>
    private string documentKey = string.Empty;
    private string categoryName = string.Empty;
    private string codeSetting = string.Empty;
    private string branchCode = string.Empty;
    private string billingAddress = string.Empty;
    private string addressSetting = string.Empty;
    private string billingState = string.Empty;
    private string billingZip = string.Empty;
    private string billingPhone = string.Empty;
    private bool isEnabledDefault = true;

    /// <summary>
    /// New-document constructor; ApplyFormMode runs in New mode here, and OnFormLoad later calls
    /// GenerateNumber, which clears the form and assigns the number.
    /// </summary>
    public BillingEntryForm() {
        InitializeComponent();
        editMode = ValueConverter.EditMode.New;
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        permissionChecker = new PermissionChecker();
        catalog = new RecordGateway(ConnectionSettings.pnh);
        referenceUpdater = new ReferenceUpdater2(baseKey);
        comboLoader = new AllocationEngine(ConnectionSettings.pnh);
        settingsSource = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        // ApplyFormMode runs before documentKey is set, so nothing it reaches from New mode may
        // depend on the key.
        ApplyFormMode();
        documentKey = string.Empty;
    }
    /// <summary>
    /// Edit constructor; it builds the same helpers as the parameterless one, and the key is kept
    /// until OnFormLoad passes it to LoadRecord.
    /// </summary>
    public BillingEntryForm(string recordKey) {
        InitializeComponent();
        editMode = ValueConverter.EditMode.Edit;
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        permissionChecker = new PermissionChecker();
        catalog = new RecordGateway(ConnectionSettings.pnh);
        referenceUpdater = new ReferenceUpdater2(baseKey);
        comboLoader = new AllocationEngine(ConnectionSettings.pnh);
        settingsSource = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        ApplyFormMode();
        documentKey = recordKey;
    }

    /// <summary>
    /// New mode starts a fresh numbered document and Edit mode unlocks the inputs and loads the
    /// stored record; any other mode skips both steps.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e) {
        if (editMode == ValueConverter.EditMode.New) {
            GenerateNumber();
        } else if (editMode == ValueConverter.EditMode.Edit) {
            SetReadOnly(false);
            LoadRecord(documentKey);
        }
        // When AppSettings.bxe is false, the rate-type and quantity editors and two of their
        // labels are hidden.
        if (!AppSettings.bxe) {
            rateTypeEdit.Visible = false;
            quantityEdit.Visible = false;
            discountLabel.Visible = false;
            rateLabel.Visible = false;
        }
        // The status text comes from one of two settings, or is left empty, depending on the
        // ComponentInfo values; the middle case needs both conditions to hold.
        if (ComponentInfo.krn == 856) {
            statusMessageLabel.Text = AppSettings.buk;
        } else if (ComponentInfo.krn == 55 && (int)ComponentInfo.krl == 0) {
            statusMessageLabel.Text = string.Empty;
        } else {
            statusMessageLabel.Text = AppSettings.bxv;
        }
        // The memo takes the form's background and loses its border, so it reads like a label.
        memoEdit.BackColor = this.BackColor;
        memoEdit.BorderStyle = BorderStyles.NoBorder;
    }
    /// <summary>
    /// Recreates the history table by name only, with no columns added.
    /// </summary>
    private void CreateHistoryTable() {
        historyTable = null;
        historyTable = new DataTable(StringLookup.alk(-374802520));
    }
    /// <summary>
    /// Builds a fresh line table with nineteen columns: seven typed as double and the rest left at
    /// the DataColumn default of string; RecalculateTotals sums three of the double columns by the
    /// same keys, so renaming a key here breaks the totals.
    /// </summary>
    private void CreateLineTable() {
        gridTable = null;
        gridTable = new DataTable(StringLookup.alk(-374597183));
        gridTable.Columns.Add(StringLookup.alk(-374597164));
        gridTable.Columns.Add(StringLookup.alk(-374597339));
        gridTable.Columns.Add(StringLookup.alk(-374521051));
        gridTable.Columns.Add(StringLookup.alk(-374572288));
        gridTable.Columns.Add(StringLookup.alk(-374597320));
        gridTable.Columns.Add(StringLookup.alk(-374550112));
        gridTable.Columns.Add(StringLookup.alk(-374602098));
        gridTable.Columns.Add(StringLookup.alk(-374446797), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374802506), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374550140));
        gridTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374521268), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374436580), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374802553));
        gridTable.Columns.Add(StringLookup.alk(-374802535));
        gridTable.Columns.Add(StringLookup.alk(-374550727));
        gridTable.Columns.Add(StringLookup.alk(-374802452));
        lineCount = 0;
    }
    /// <summary>
    /// Builds a five-column string table; three of its column keys are the same as keys in the line
    /// table.
    /// </summary>
    private void CreateSummaryTable() {
        ledgerTable = null;
        ledgerTable = new DataTable(StringLookup.alk(-374537635));
        ledgerTable.Columns.Add(StringLookup.alk(-374597164));
        ledgerTable.Columns.Add(StringLookup.alk(-374801493));
        ledgerTable.Columns.Add(StringLookup.alk(-374597339));
        ledgerTable.Columns.Add(StringLookup.alk(-374550112));
        ledgerTable.Columns.Add(StringLookup.alk(-374851023));
    }
    /// <summary>
    /// Sets buttons, the primary button's image and text, and the read-only state for the current
    /// editMode; a mode not listed returns without changing anything.
    /// </summary>
    private void ApplyFormMode() {
        switch (editMode) {
        default:
            return;
        // New mode disables print, remove, save and edit-row, and unlocks the inputs through
        // SetReadOnly(false).
        case ValueConverter.EditMode.New:
            printButton.Enabled = false;
            removeLineButton.Enabled = false;
            saveButton.Enabled = false;
            primaryButton.Enabled = true;
            editButton.Enabled = true;
            editRowButton.Enabled = false;
            primaryButton.Image = ImageResources.GetImage008();
            primaryButton.Text = StringLookup.alk(-374583887);
            SetReadOnly(false);
            return;
        // Edit mode enables the record buttons but leaves editRowButton and the read-only state as
        // they were.
        case ValueConverter.EditMode.Edit:
            printButton.Enabled = true;
            removeLineButton.Enabled = true;
            saveButton.Enabled = true;
            primaryButton.Enabled = true;
            editButton.Enabled = true;
            primaryButton.Image = ImageResources.GetImage059();
            primaryButton.Text = StringLookup.alk(-374574324);
            return;
        // Modified matches Edit except that editButton is disabled; ReturnToEditMode switches back
        // to Edit.
        case ValueConverter.EditMode.Modified:
            printButton.Enabled = true;
            removeLineButton.Enabled = true;
            saveButton.Enabled = true;
            primaryButton.Enabled = true;
            editButton.Enabled = false;
            primaryButton.Image = ImageResources.GetImage059();
            primaryButton.Text = StringLookup.alk(-374574324);
            return;
        // Deleted mode clears the form through ResetForm while editMode is still Deleted, so the
        // date editor gets the non-New formatting call; it then locks every input, and only
        // printing stays enabled.
        case ValueConverter.EditMode.Deleted:
            printButton.Enabled = true;
            removeLineButton.Enabled = false;
            saveButton.Enabled = false;
            primaryButton.Enabled = false;
            editButton.Enabled = false;
            editRowButton.Enabled = false;
            primaryButton.Image = ImageResources.GetImage008();
            ResetForm();
            primaryButton.Text = StringLookup.alk(-374583887);
            SetReadOnly(true);
            ValueConverter.wlx(ValueConverter.tah);
            return;
        }
    }
    /// <summary>
    /// Returns the form to an empty document: it rereads seven settings from a new ConfigReader,
    /// clears each input, reloads the combos, rebuilds the three tables, rebinds the grid and
    /// reapplies editor formatting and column visibility.
    /// </summary>
    private void ResetForm() {
        settingsSource = new ConfigReader();
        codeSetting = settingsSource.kab(StringLookup.alk(-374575000));
        branchCode = settingsSource.kab(StringLookup.alk(-374575075));
        billingAddress = settingsSource.kab(StringLookup.alk(-374575064));
        addressSetting = settingsSource.kab(StringLookup.alk(-374574987));
        billingState = settingsSource.kab(StringLookup.alk(-374575053));
        billingZip = settingsSource.kab(StringLookup.alk(-374575976));
        billingPhone = settingsSource.kab(StringLookup.alk(-374575040));

        // Numeric editors are reset with decimal zero, while balance and lastAdjustment are plain
        // doubles.
        codeEdit.Text = string.Empty;
        customerEdit.EditValue = AppSettings.buo;
        dateEdit.EditValue = DateTime.Now;
        accountEdit.EditValue = string.Empty;
        customerLookup.EditValue = string.Empty;
        rateTypeEdit.Text = string.Empty;
        quantityEdit.EditValue = 0m;
        adjustmentEdit.EditValue = 0m;
        discountEdit.EditValue = 0m;
        referenceInput.EditValue = 0m;
        penaltyEdit.EditValue = 0m;
        lateFeeEdit.EditValue = 0m;
        totalCostEdit.EditValue = 0m;
        amountInput.EditValue = 0m;
        balance = 0.0;
        lastAdjustment = 0.0;
        barcodeEdit.Text = string.Empty;
        dataGrid.DataSource = null;
        codeEdit2.EditValue = PermissionChecker.jzr;
        discountInput.EditValue = 0m;
        photoEdit.Image = null;
        memoEdit.Text = string.Empty;
        // The combo lists are loaded before customerLookup.EditValue is read below, so the day
        // count is taken from the lookup's state after loading.
        ValueConverter.wlx(ValueConverter.taf);
        comboLoader.msw(rateTypeEdit);
        comboLoader.msv(customerLookup, StringLookup.alk(-374505869));
        comboLoader.msy(categoryCombo);

        CreateLineTable();
        CreateSummaryTable();
        CreateHistoryTable();

        categoryName = categoryCombo.Text;
        summaryPanel.Visible = AppSettings.bwx;

        // A result of zero from the customer lookup falls back to AppSettings.bup; for example, a
        // result of 30 puts 30 in daysEdit, and 0 puts the AppSettings.bup value there.
        int value = comboLoader.wer(customerLookup.EditValue.ToString());
        if (value.Equals(0)) {
            daysEdit.Value = (decimal)AppSettings.bup;
        } else {
            daysEdit.Value = value;
        }

        interestEdit.EditValue = 0m;
        changeEdit.EditValue = 0m;
        adjustmentEdit2.EditValue = 0m;

        // Each editor, repository item and column gets one of the ValueConverter calls after its
        // value is reset; keep new numeric editors in this list.
        ValueConverter.tca(interestEdit);
        ValueConverter.tca(adjustmentEdit2);
        ValueConverter.tca(changeEdit);
        ValueConverter.tcc(quantityEdit);
        ValueConverter.tcd(adjustmentEdit);
        ValueConverter.tca(discountEdit);
        ValueConverter.tce(referenceInput);
        ValueConverter.tca(penaltyEdit);
        ValueConverter.tca(totalCostEdit);
        ValueConverter.tca(amountInput);
        ValueConverter.tca(discountInput);
        ValueConverter.tca(lateFeeEdit);
        ValueConverter.tcc(vatRepository);
        ValueConverter.tcc(percentRepository);
        ValueConverter.tcc(unitRepository);
        ValueConverter.tca(amountRepository);
        ValueConverter.tcb(remarkRepository);
        ValueConverter.tca(vatColumn);
        ValueConverter.tca(quantityColumn);
        ValueConverter.tca(vatAmountColumn);
        ValueConverter.tcb(discountColumn);
        ValueConverter.tca(amountColumn);
        ValueConverter.tcc(taxColumn);

        // The date editor gets a different ValueConverter call in New mode than in any other mode.
        if (editMode == ValueConverter.EditMode.New) {
            ValueConverter.tcb(dateEdit);
        } else {
            ValueConverter.tca(dateEdit);
        }

        dataGrid.DataSource = gridTable;
        allowEditColumn.OptionsColumn.AllowEdit = true;

        // The surcharge flag and pending-recalc flag are reset with the form, so each new document
        // picks up the current settings.
        includeSurcharge = AppSettings.bva;
        isRecalcPending = false;

        taxColumn.Visible = AppSettings.bxg;
        supplierColumn.Visible = AppSettings.bxn;
        barcodeColumn.Visible = AppSettings.bxo;
    }
    /// <summary>
    /// val true locks the inputs and disables grid and action buttons; val false unlocks them,
    /// except where a permission check overrides the choice.
    /// </summary>
    private void SetReadOnly(bool val) {
        // If this first permission check returns true, the code and date editors stay read-only
        // whatever val is.
        bool isLocked = permissionChecker.jzt(StringLookup.alk(-374802434), PermissionChecker.AccessLevel.Full, true);
        if (isLocked) {
            codeEdit.Properties.ReadOnly = true;
            dateEdit.Properties.ReadOnly = true;
        } else {
            codeEdit.Properties.ReadOnly = val;
            dateEdit.Properties.ReadOnly = val;
        }
        // accountEdit is read-only in every case.
        accountEdit.Properties.ReadOnly = true;

        customerLookup.Properties.ReadOnly = val;
        rateTypeEdit.Properties.ReadOnly = val;
        quantityEdit.Properties.ReadOnly = val;
        categoryCombo.Properties.ReadOnly = val;
        discountInput.Properties.ReadOnly = val;
        adjustmentEdit.Properties.ReadOnly = val;
        discountEdit.Properties.ReadOnly = val;
        penaltyEdit.Properties.ReadOnly = val;
        interestEdit.Properties.ReadOnly = val;
        lateFeeEdit.Properties.ReadOnly = val;
        barcodeEdit.Properties.ReadOnly = val;
        adjustmentEdit2.Properties.ReadOnly = val;
        dateEdit2.Properties.ReadOnly = val;
        daysEdit.Properties.ReadOnly = val;
        commentEdit.Properties.ReadOnly = val;

        dataGrid.Enabled = !val;
        clearButton.Enabled = !val;
        refreshButton.Enabled = !val;
        scanButton.Enabled = !val;
        addLineButton.Enabled = !val;
        // If the second permission check returns true, the navigation, find and history buttons
        // stay disabled even when val is false.
        isLocked = permissionChecker.jzt(StringLookup.alk(-374802446), PermissionChecker.AccessLevel.None, false);
        if (isLocked) {
            previousButton.Enabled = false;
            lastButton.Enabled = false;
            firstButton.Enabled = false;
            findButton.Enabled = false;
            nextButton.Enabled = false;
            historyButton.Enabled = false;
        } else {
            previousButton.Enabled = !val;
            lastButton.Enabled = !val;
            firstButton.Enabled = !val;
            findButton.Enabled = !val;
            nextButton.Enabled = !val;
            historyButton.Enabled = !val;
        }
        // exitButton follows val as well, so a locked form, as in Deleted mode, also disables
        // exit.
        exitButton.Enabled = !val;
    }
    /// <summary>
    /// For each of five grid columns, a true setting keeps the column focusable; otherwise focus
    /// follows press.
    /// </summary>
    private void SetColumnFocus(bool press) {
        if (AppSettings.bwz) {
            quantityColumn.OptionsColumn.AllowFocus = true;
        } else {
            quantityColumn.OptionsColumn.AllowFocus = press;
        }
        if (AppSettings.bxa) {
            unitPriceColumn.OptionsColumn.AllowFocus = true;
        } else {
            unitPriceColumn.OptionsColumn.AllowFocus = press;
        }
        if (AppSettings.bxb) {
            vatAmountColumn.OptionsColumn.AllowFocus = true;
        } else {
            vatAmountColumn.OptionsColumn.AllowFocus = press;
        }
        if (AppSettings.bxc) {
            discountColumn.OptionsColumn.AllowFocus = true;
        } else {
            discountColumn.OptionsColumn.AllowFocus = press;
        }
        if (AppSettings.bxd) {
            taxColumn.OptionsColumn.AllowFocus = true;
        } else {
            taxColumn.OptionsColumn.AllowFocus = press;
        }
    }
    /// <summary>
    /// Shows the due-date controls only while an amount remains owed; for example, a total of 166
    /// with 100 paid and no adjustment leaves 66, so they show. The total is rounded here, but paid
    /// and adjustment are not.
    /// </summary>
    private void UpdateDueDateVisibility() {
        double total = Convert.ToDouble(interestEdit.EditValue);
        total = Math.Round(total, AppSettings.bur);
        double adjustment = Convert.ToDouble(adjustmentEdit2.EditValue);
        double paid = Convert.ToDouble(amountInput.EditValue);
        if (total - paid - adjustment > 0) {
            dueDateLabel.Visible = true;
            dateEdit2.Visible = true;
            daysEdit.Visible = true;
        } else {
            dueDateLabel.Visible = false;
            dateEdit2.Visible = false;
            daysEdit.Visible = false;
        }
    }
    /// <summary>
    /// Only Modified is moved back to Edit and the buttons refreshed; every other mode is left as
    /// it is.
    /// </summary>
    private void ReturnToEditMode() {
        if (editMode == ValueConverter.EditMode.Modified) {
            editMode = ValueConverter.EditMode.Edit;
            ApplyFormMode();
        }
    }
    /// <summary>
    /// Calls vym on every open form whose Name matches the looked-up string; each matching form
    /// must derive from RefreshableForm or the cast throws.
    /// </summary>
    private void CloseDuplicateForms() {
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringLookup.alk(-374802495))) {
                RefreshableForm target = (RefreshableForm)form;
                target.vym();
            }
        }
    }
    /// <summary>
    /// ResetForm runs first so the new number lands on a cleared form; the same number then becomes
    /// documentKey.
    /// </summary>
    private void GenerateNumber() {
        ResetForm();
        codeEdit.Text = referenceUpdater.vna();
        documentKey = codeEdit.Text;
    }
    private void RecalculateTotals() {
        double Price = 0;
        double NetPrice = 0;
        double Surcharge = 0;
        double Total = 0;
        double Adjustment = 0;
        double Paid = 0;
        double Vat = 0;
        extraAmountOne = 0.0;
        extraAmountTwo = 0.0;

        var dtTempInput = (DataTable)dataGrid.DataSource;
        // With no bound table the method returns early, leaving only the two extra sums zeroed and
        // the editors unchanged.
        if (dtTempInput == null) return;
        foreach (DataRow row in dtTempInput.Rows) {
            // ValueConverter.wmi turns each cell into a double before it is added.
            Price += ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
            extraAmountOne += ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            extraAmountTwo += ValueConverter.wmi(row[StringLookup.alk(-374446797)]);
        }
        Price = Math.Round(Price, AppSettings.bur);

        // The summed line amount is written into discountInput, and the first extra sum into
        // totalCostEdit.
        discountInput.EditValue = Price;
        totalCostEdit.EditValue = extraAmountOne;

        // The discount is rounded before it is subtracted, and the VAT is rounded after it is
        // computed, so each step keeps the decimal places set by AppSettings.bur.
        NetPrice = Price - Math.Round(Convert.ToDouble(discountEdit.EditValue), AppSettings.bur);
        Vat = Math.Round(Convert.ToDouble(referenceInput.EditValue) / 100 * NetPrice, AppSettings.bur);
        NetPrice += Vat;
        // penaltyEdit shows the VAT amount computed just above.
        penaltyEdit.EditValue = Vat;

        Surcharge = Convert.ToDouble(lateFeeEdit.EditValue);
        if (includeSurcharge) {
            Total = NetPrice + Surcharge;
        } else {
            Total = NetPrice;
        }

        Total = Math.Round(Total, AppSettings.bur);
        // The rounded grand total is stored in interestEdit, which UpdateDueDateVisibility reads
        // back.
        interestEdit.EditValue = Total;

        Adjustment = Convert.ToDouble(adjustmentEdit2.EditValue);
        Paid = Convert.ToDouble(amountInput.EditValue);

        // A payment at or above the total is capped to the total; for example, 200 paid against
        // 166 becomes 166. A smaller payment is replaced by the balance field.
        if (Total - Paid <= 0) {
            amountInput.EditValue = Total;
            Paid = Total;
        } else {
            amountInput.EditValue = balance;
            Paid = balance;
        }
        // The remaining amount is total minus paid minus adjustment, floored at zero; for example,
        // 166 − 0 − 0 leaves 166 when balance is zero.
        if (Total - Paid - Adjustment > 0)
            changeEdit.EditValue = Total - Paid - Adjustment;
        else
            changeEdit.EditValue = 0;

        // The due-date controls are refreshed from the new totals, and a Modified form returns to
        // Edit.
        UpdateDueDateVisibility();
        ReturnToEditMode();
    }
}

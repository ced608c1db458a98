/*
 * Edits one document record. The form opens either blank with a newly generated code or on an
 * existing code, and shows header editors above a grid of line items bound to an in-memory
 * DataTable. The constructors choose the edit mode and build the helper objects. OnFormLoad resets
 * every field and then fills a new number or loads the given code. UpdateButtonsForMode and
 * SetReadOnlyState turn the mode and permission checks into enabled and read-only states.
 * RecalculateTotals sums the grid rows into the header totals and then runs ApplyAdjustments,
 * which needs the rate, kind and basis fields that CalculateAdjustments fills.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class RecordEditForm : XtraForm
{
    private DataAccess dataAccess;
    private AllocationEngine controlBinder;
    private ConfigReader configReader;
    /// <summary>
    /// Built with currentUser. FillDocumentNumber uses its vna call to produce the code of a new
    /// document.
    /// </summary>
    private ReferenceUpdater2 changeTracker;
    private RecordGateway timeSource;
    /// <summary>
    /// The table bound to itemGrid. CreateItemsTable replaces it on every ResetFields, so any
    /// reference to the old instance stops being the grid's source after a reset.
    /// </summary>
    private DataTable totalsTable;
    private DataTable auxiliaryTable;
    private DataTable linesTable;
    private string formCode = StringLookup.alk(-374797002);
    private string formKey = StringLookup.alk(-374797052);
    private string currentUser = StringLookup.alk(-374457083);
    /// <summary>
    /// In Save mode this is set to the generated code. With the code constructor it holds the code
    /// that OnFormLoad passes to LoadRecord.
    /// </summary>
    private string lastSavedCode = string.Empty;
    private string stationCode = string.Empty;
    private string regionCode = string.Empty;
    /// <summary>
    /// Reset to 0 each time the items table is recreated.
    /// </summary>
    private int itemCount;
    /// <summary>
    /// This field and the three extra codes below are the inputs that CalculateAdjustments passes
    /// to controlBinder.msv. ResetFields clears all four.
    /// </summary>
    private string previousValue = string.Empty;
    private string extraCodeOne = string.Empty;
    private string extraCodeTwo = string.Empty;
    private string extraCodeThree = string.Empty;
    private bool hasChanges;
    /// <summary>
    /// Outputs of ApplyAdjustments, one per adjustment slot. Slot N is driven by the Nth kind,
    /// basis and rate fields.
    /// </summary>
    private double amountOne;
    private double amountTwo;
    private double amountThree;
    private double amountFour;
    /// <summary>
    /// Per-slot kind. 0 leaves the slot's amount as it was. 2 computes it once from the header. 1
    /// accumulates it over the grid rows. Any other value zeroes it and adds nothing.
    /// </summary>
    private int firstKind;
    private int secondKind;
    private int thirdKind;
    private int fourthKind;
    /// <summary>
    /// Per-slot basis. With kind 2, basis 1 takes a percentage of upperLimitEditor and any other
    /// value uses the rate as a flat amount. With kind 1, basis 1 takes a percentage of a row
    /// column and basis 2 multiplies by a row column.
    /// </summary>
    private int firstBasis;
    private int secondBasis;
    private int thirdBasis;
    private int fourthBasis;
    /// <summary>
    /// Filled by reference from controlBinder.msv in CalculateAdjustments.
    /// </summary>
    private double firstRate;
    private double secondRate;
    private double thirdRate;
    private double fourthRate;
    private DocumentContext codeGenerator = new DocumentContext();
    /// <summary>
    /// Running sums over the grid rows kept by RecalculateTotals, which writes them to
    /// totalQuantityEdit and totalWeightEdit.
    /// </summary>
    private double quantity;
    private double unitCost;
    /// <summary>
    /// Copied from AppSettings.bva in ResetFields. It decides whether the extra charge in tagEditor
    /// is added to the grand total.
    /// </summary>
    private bool isApproved;
    /// <summary>
    /// Drives OnFormLoad, UpdateButtonsForMode, ResetFields and ReturnToEditMode. Save means a new
    /// document and HoldoUpdate means an existing one.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private string selectedCategoryText = string.Empty;
    private PermissionChecker accessChecker;
    /// <summary>
    /// Cleared on every reset.
    /// </summary>
    private bool isRefreshing;
    private bool isChangeAllowed = true;
    private IContainer components;
    private PanelControl toolbarPanel;
    private Panel mainPanel;
    private SimpleButton primaryButton;
    private SimpleButton secondaryButton;
    private SimpleButton reviewButton;
    private GridControl itemGrid;
    private GridView gridView;
    private GridView detailGridView;
    private GridView summaryGridView;
    private DateEdit dateEditor;
    private TextEdit codeEditor;
    private ComboBoxEdit statusEditor;
    private TextEdit referenceEdit;
    private TextEdit referenceEditor;
    private TextEdit remarksEditor;
    private TextEdit lengthEditor;
    private TextEdit heightEditor;
    private TextEdit widthEditor;
    private TextEdit weightEditor;
    private LabelControl numberLabel;
    private LabelControl dateLabel;
    private LabelControl referenceLabel;
    private LabelControl totalLabel;
    private GridColumn codeColumn;
    private GridColumn valueColumn;
    private GridColumn nameColumn;
    private GridColumn unitColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
    private GridColumn taxColumn;
    private GridColumn totalColumn;
    private SimpleButton addRowButton;
    private SimpleButton editRowButton;
    private SimpleButton deleteButton;
    private MemoEdit descriptionEditor;
    private SimpleButton exportButton;
    private GridColumn sequenceColumn;
    private GridColumn reasonColumn;
    private Timer refreshTimer;
    private PictureEdit imageEdit;
    private TextEdit amountEdit;
    private RepositoryItemTextEdit percentEditor;
    private RepositoryItemTextEdit amountEditor;
    private RepositoryItemTextEdit quantityEditor;
    private TextEdit ownerEditor;
    private GridColumn categoryColumn;
    private LookUpEdit categoryLookUp;
    private GridColumn customerColumn;
    private Panel leftPanel;
    private Panel rightPanel;
    private Panel detailPanel;
    private Panel extraPanel;
    private LabelControl statusLabel;
    private Panel footerPanel;
    private LabelControl discountLabel;
    private LabelControl taxLabel;
    private LabelControl subtotalLabel;
    private LabelControl percentLabel;
    private LabelControl surchargeLabel;
    private LabelControl deductionLabel;
    private LabelControl basisLabel;
    private LabelControl remarkLabel;
    private GridColumn markupColumn;
    private TextEdit upperLimitEditor;
    private LabelControl grossTotalLabel;
    private DateEdit endDateEditor;
    private LabelControl dueDateLabel;
    private ComboBoxEdit typeEditor;
    private RepositoryItemTextEdit ratioEditor;
    private LabelControl currencyLabel;
    private ComboBoxEdit groupEditor;
    private RepositoryItemComboBox lookupItemCombo;
    private LabelControl paymentLabel;
    private LookUpEdit subcategoryLookUp;
    private SimpleButton chooseButton;
    private SimpleButton pickCustomerButton;
    private TextEdit tagEditor;
    private LabelControl extraChargeLabel;
    private GridColumn commentColumn;
    private RepositoryItemTextEdit commentEditor;
    private SimpleButton moveUpButton;
    private SimpleButton moveDownButton;
    private SimpleButton cancelRowButton;
    private GridColumn statusColumn;
    private SimpleButton copyRowButton;
    private TextEdit totalQuantityEdit;
    private LabelControl totalQuantityLabel;
    private TextEdit totalWeightEdit;
    private LabelControl totalWeightLabel;
    private LabelControl paidLabel;
    private SimpleButton submitButton;
    private TextEdit balanceEdit;
    private LabelControl balanceLabel;
    private TextEdit lowerLimitEditor;
    private LabelControl notesLabel;
    private MemoEdit descriptionEdit;
    private SimpleButton closeButton;
    private GridColumn surchargeColumn;
    private GridColumn remarkColumn;

    /// <summary>
    /// Opens the form for a new document in Save mode. InitializeComponent must come first because
    /// UpdateButtonsForMode sets controls. accessChecker must exist before that call, because the
    /// Save branch reaches SetReadOnlyState, which queries it.
    /// </summary>
    public RecordEditForm()
    {
        this.InitializeComponent();
        this.editMode = ValueConverter.EditMode.Save;
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.timeSource = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.changeTracker = new ReferenceUpdater2(this.currentUser);
        this.controlBinder = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.configReader = new ConfigReader();
        this.accessChecker = new PermissionChecker();
        this.UpdateButtonsForMode();
        // Left empty here. FillDocumentNumber sets it during OnFormLoad.
        this.lastSavedCode = string.Empty;
    }

    /// <summary>
    /// Opens the form on an existing document in HoldoUpdate mode. The setup order matches the
    /// parameterless constructor for the same reasons.
    /// </summary>
    public RecordEditForm(string documentCode)
    {
        this.InitializeComponent();
        this.editMode = ValueConverter.EditMode.HoldoUpdate;
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.timeSource = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.changeTracker = new ReferenceUpdater2(this.currentUser);
        this.controlBinder = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.configReader = new ConfigReader();
        this.accessChecker = new PermissionChecker();
        this.UpdateButtonsForMode();
        // Only stored here. The record is loaded in OnFormLoad after the fields are reset.
        this.lastSavedCode = documentCode;
    }

    /// <summary>
    /// Runs the reset before filling or loading, so LoadRecord writes into freshly created tables
    /// and default values. In Update or Delete mode neither branch runs and the form keeps only the
    /// reset state.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetFields();
        if (this.editMode == ValueConverter.EditMode.Save)
        {
            this.FillDocumentNumber();
        }
        else if (this.editMode == ValueConverter.EditMode.HoldoUpdate)
        {
            this.LoadRecord(this.lastSavedCode);
        }
        // When AppSettings.bxe is false, four header controls are hidden. Their values are still
        // reset and read elsewhere.
        if (!AppSettings.bxe)
        {
            this.statusEditor.Visible = false;
            this.amountEdit.Visible = false;
            this.surchargeLabel.Visible = false;
            this.percentLabel.Visible = false;
        }
        // Makes descriptionEdit blend into the form so it reads like a label.
        this.descriptionEdit.BackColor = base.BackColor;
        this.descriptionEdit.BorderStyle = BorderStyles.NoBorder;
    }

    /// <summary>
    /// Builds the line-item table that the grid shows. Columns added without a type become string
    /// columns. The double-typed columns are the ones RecalculateTotals and ApplyAdjustments read
    /// through ValueConverter.wmi. Several column names are shared with the other two tables.
    /// </summary>
    private void CreateItemsTable()
    {
        // Dropping the old reference first means the grid, which ResetFields has already unbound,
        // is the only holder of the previous rows.
        this.totalsTable = null;
        this.totalsTable = new DataTable(StringLookup.alk(-374597183));
        this.totalsTable.Columns.Add(StringLookup.alk(-374597164));
        this.totalsTable.Columns.Add(StringLookup.alk(-374597339));
        this.totalsTable.Columns.Add(StringLookup.alk(-374521051));
        this.totalsTable.Columns.Add(StringLookup.alk(-374572288));
        this.totalsTable.Columns.Add(StringLookup.alk(-374597320));
        this.totalsTable.Columns.Add(StringLookup.alk(-374550112));
        this.totalsTable.Columns.Add(StringLookup.alk(-374602098));
        this.totalsTable.Columns.Add(StringLookup.alk(-374550727));
        this.totalsTable.Columns.Add(StringLookup.alk(-374802452), typeof(string));
        this.totalsTable.Columns.Add(StringLookup.alk(-374797038), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374550140));
        this.totalsTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374521268), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374436580), typeof(double));
        this.totalsTable.Columns.Add(StringLookup.alk(-374802553));
        this.itemCount = 0;
    }

    /// <summary>
    /// Builds a four-column table of string columns. Three of its names are also used in the items
    /// table.
    /// </summary>
    private void CreateAuxiliaryTable()
    {
        this.auxiliaryTable = null;
        this.auxiliaryTable = new DataTable(StringLookup.alk(-374537635));
        this.auxiliaryTable.Columns.Add(StringLookup.alk(-374597164));
        this.auxiliaryTable.Columns.Add(StringLookup.alk(-374597339));
        this.auxiliaryTable.Columns.Add(StringLookup.alk(-374550112));
        this.auxiliaryTable.Columns.Add(StringLookup.alk(-374851023));
    }

    /// <summary>
    /// Builds the lines table. It repeats several items-table columns, including the double columns
    /// that hold the per-row quantity and the per-row value summed as subtotal.
    /// </summary>
    private void CreateHistoryTable()
    {
        this.linesTable = null;
        this.linesTable = new DataTable(StringLookup.alk(-374817038));
        this.linesTable.Columns.Add(StringLookup.alk(-374597164));
        this.linesTable.Columns.Add(StringLookup.alk(-374801315));
        this.linesTable.Columns.Add(StringLookup.alk(-374521051));
        this.linesTable.Columns.Add(StringLookup.alk(-374597339));
        this.linesTable.Columns.Add(StringLookup.alk(-374550112));
        this.linesTable.Columns.Add(StringLookup.alk(-374521626));
        this.linesTable.Columns.Add(StringLookup.alk(-374602098));
        this.linesTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        this.linesTable.Columns.Add(StringLookup.alk(-374550140));
        this.linesTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        this.linesTable.Columns.Add(StringLookup.alk(-374817084), typeof(double));
        this.linesTable.Columns.Add(StringLookup.alk(-374817068));
        this.linesTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
    }

    /// <summary>
    /// Maps the current mode to button states. A mode with no case here leaves every control
    /// unchanged.
    /// </summary>
    private void UpdateButtonsForMode()
    {
        switch (this.editMode)
        {
            // New document: row edit and delete stay off until a record exists, and the editors
            // are writable.
            case ValueConverter.EditMode.Save:
                this.deleteButton.Enabled = false;
                this.editRowButton.Enabled = false;
                this.primaryButton.Enabled = true;
                this.reviewButton.Enabled = true;
                this.cancelRowButton.Enabled = false;
                this.primaryButton.Image = ImageResources.GetImage008();
                this.primaryButton.Text = StringLookup.alk(-374583887);
                this.SetReadOnlyState(false);
                break;

            // Existing document: delete and row edit are on. cancelRowButton is not touched, so it
            // keeps whatever state it had before.
            case ValueConverter.EditMode.HoldoUpdate:
                this.deleteButton.Enabled = true;
                this.editRowButton.Enabled = true;
                this.primaryButton.Enabled = true;
                this.reviewButton.Enabled = true;
                this.primaryButton.Image = ImageResources.GetImage059();
                this.primaryButton.Text = StringLookup.alk(-374574324);
                this.SetReadOnlyState(false);
                break;

            // Same as HoldoUpdate except that reviewButton is disabled. ReturnToEditMode switches
            // back to HoldoUpdate to re-enable it.
            case ValueConverter.EditMode.Update:
                this.deleteButton.Enabled = true;
                this.editRowButton.Enabled = true;
                this.primaryButton.Enabled = true;
                this.reviewButton.Enabled = false;
                this.primaryButton.Image = ImageResources.GetImage059();
                this.primaryButton.Text = StringLookup.alk(-374574324);
                this.SetReadOnlyState(false);
                break;

            // Clears the form and locks it. ResetFields runs while editMode is already Delete, so
            // the date editor gets the non-Save formatting.
            case ValueConverter.EditMode.Delete:
                this.deleteButton.Enabled = true;
                this.editRowButton.Enabled = false;
                this.primaryButton.Enabled = false;
                this.reviewButton.Enabled = false;
                this.cancelRowButton.Enabled = false;
                this.primaryButton.Image = ImageResources.GetImage008();
                this.ResetFields();
                this.primaryButton.Text = StringLookup.alk(-374583887);
                this.SetReadOnlyState(true);
                ValueConverter.wlx(ValueConverter.tah);
                break;
        }
    }

    private void ResetFields()
    {
        this.codeEditor.Text = string.Empty;
        this.ownerEditor.EditValue = AppSettings.buo;
        this.dateEditor.EditValue = DateTime.Now;
        this.endDateEditor.EditValue = DateTime.Today;
        this.categoryLookUp.EditValue = string.Empty;
        this.statusEditor.Text = string.Empty;
        // Station and region codes are reread from configReader on every reset instead of being
        // cached.
        this.stationCode = this.configReader.kab(StringLookup.alk(-374575887));
        this.regionCode = this.configReader.kab(StringLookup.alk(-374575920));
        this.amountEdit.EditValue = new decimal(0);
        this.lengthEditor.EditValue = new decimal(0);
        this.widthEditor.EditValue = new decimal(0);
        this.remarksEditor.EditValue = new decimal(0);
        this.heightEditor.EditValue = new decimal(0);
        this.selectedCategoryText = string.Empty;
        this.previousValue = string.Empty;
        this.extraCodeOne = string.Empty;
        this.extraCodeTwo = string.Empty;
        this.extraCodeThree = string.Empty;
        this.amountOne = 0.0;
        this.amountTwo = 0.0;
        this.amountThree = 0.0;
        this.amountFour = 0.0;
		this.descriptionEditor.Text = string.Empty;
        this.itemGrid.DataSource = null;
        this.referenceEditor.EditValue = PermissionChecker.BranchId;
        this.imageEdit.Image = null;
        ValueConverter.wlx(ValueConverter.taf);
        // Lookups and combos are repopulated through controlBinder before the tables are rebuilt.
        // Each reset therefore reloads their lists.
        this.controlBinder.msw(this.statusEditor);
        this.controlBinder.msv(this.categoryLookUp, StringLookup.alk(-374476925));
        this.controlBinder.msv(this.subcategoryLookUp, StringLookup.alk(-374476902));
        this.controlBinder.msy(this.groupEditor);
        ValueConverter.tce(this.typeEditor);
        this.descriptionEdit.Text = string.Empty;
        this.CreateItemsTable();
        this.CreateAuxiliaryTable();
        this.CreateHistoryTable();
        this.extraPanel.Visible = AppSettings.bwx;
        this.upperLimitEditor.EditValue = new decimal(0);
        this.weightEditor.EditValue = new decimal(0);
        this.tagEditor.EditValue = new decimal(0);
        this.totalQuantityEdit.EditValue = new decimal(0);
        this.lowerLimitEditor.EditValue = new decimal(0);
        this.balanceEdit.EditValue = new decimal(0);
        // Each header editor, repository item and grid column is passed to one of the
        // ValueConverter helpers tca to tce. Moving a control to another helper changes how that
        // control is set up.
        ValueConverter.tca(this.upperLimitEditor);
        ValueConverter.tcc(this.amountEdit);
        ValueConverter.tcd(this.lengthEditor);
        ValueConverter.tca(this.widthEditor);
        ValueConverter.tce(this.remarksEditor);
        ValueConverter.tca(this.heightEditor);
        ValueConverter.tca(this.weightEditor);
        ValueConverter.tca(this.totalQuantityEdit);
        ValueConverter.tca(this.totalWeightEdit);
        ValueConverter.tca(this.balanceEdit);
        ValueConverter.tca(this.lowerLimitEditor);
        ValueConverter.tcc(this.amountEditor);
        ValueConverter.tcc(this.percentEditor);
        ValueConverter.tca(this.quantityEditor);
        ValueConverter.tcb(this.ratioEditor);
        ValueConverter.tcc(this.commentEditor);
        ValueConverter.tca(this.unitColumn);
        ValueConverter.tca(this.discountColumn);
        ValueConverter.tcb(this.taxColumn);
        ValueConverter.tca(this.totalColumn);
        ValueConverter.tcc(this.markupColumn);
        ValueConverter.tca(this.commentColumn);
        // The date editor gets tcb only for a new document and tca in every other mode.
        if (this.editMode == ValueConverter.EditMode.Save)
        {
            ValueConverter.tcb(this.dateEditor);
        }
        else
        {
            ValueConverter.tca(this.dateEditor);
        }
        this.quantity = 0.0;
        this.unitCost = 0.0;
        // Re-enables editing of valueColumn on every reset, whatever a previous state set.
        this.valueColumn.OptionsColumn.AllowEdit = true;
        this.itemGrid.DataSource = this.totalsTable;
        this.isApproved = AppSettings.bva;
        this.isRefreshing = false;
        // Visibility of three optional columns follows AppSettings flags. A column still exists in
        // the table when hidden.
        this.markupColumn.Visible = AppSettings.bxg;
        this.remarkColumn.Visible = AppSettings.bxn;
        this.surchargeColumn.Visible = AppSettings.bxo;
    }

    /// <summary>
    /// Applies readOnly to the header editors and !readOnly to the action buttons and the grid,
    /// with two permission overrides. Example: with readOnly false and the first check returning
    /// true, code and date stay locked while the other editors become writable.
    /// </summary>
    private void SetReadOnlyState(bool readOnly)
    {
        // When this check returns true, the code and date editors are forced read-only regardless
        // of the argument.
        bool restricted = this.accessChecker.jzt(StringLookup.alk(-374798899), PermissionChecker.AccessLevel.ACCESS_READ, true);
        if (restricted)
        {
            this.codeEditor.Properties.ReadOnly = true;
            this.dateEditor.Properties.ReadOnly = true;
        }
        else
        {
            this.codeEditor.Properties.ReadOnly = readOnly;
            this.dateEditor.Properties.ReadOnly = readOnly;
        }
        this.categoryLookUp.Properties.ReadOnly = readOnly;
        this.statusEditor.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = readOnly;
        this.groupEditor.Properties.ReadOnly = readOnly;
        this.weightEditor.Properties.ReadOnly = readOnly;
        this.lengthEditor.Properties.ReadOnly = readOnly;
        this.widthEditor.Properties.ReadOnly = readOnly;
        this.remarksEditor.Properties.ReadOnly = readOnly;
        this.heightEditor.Properties.ReadOnly = readOnly;
        this.upperLimitEditor.Properties.ReadOnly = readOnly;
        this.descriptionEditor.Properties.ReadOnly = readOnly;
        this.tagEditor.Properties.ReadOnly = readOnly;
        // typeEditor is always read-only, even when the rest of the form is editable.
        this.typeEditor.Properties.ReadOnly = true;
        this.endDateEditor.Properties.ReadOnly = readOnly;
        this.subcategoryLookUp.Properties.ReadOnly = readOnly;
        this.balanceEdit.Properties.ReadOnly = readOnly;
        this.lowerLimitEditor.Properties.ReadOnly = readOnly;
        this.chooseButton.Enabled = !readOnly;
        this.pickCustomerButton.Enabled = !readOnly;
        this.itemGrid.Enabled = !readOnly;
        this.exportButton.Enabled = !readOnly;
        this.addRowButton.Enabled = !readOnly;
        this.moveUpButton.Enabled = !readOnly;
        this.moveDownButton.Enabled = !readOnly;
        this.copyRowButton.Enabled = !readOnly;
        // A second check with different arguments can disable submitButton even when the form is
        // editable. Otherwise the button follows readOnly.
        restricted = this.accessChecker.jzt(StringLookup.alk(-374802446), PermissionChecker.AccessLevel.ACCESS_NONE, false);
        if (restricted)
        {
            this.submitButton.Enabled = false;
        }
        else
        {
            this.submitButton.Enabled = !readOnly;
        }
    }

    /// <summary>
    /// Sets which grid columns take focus. Comment follows allowFocus. Remark is always focusable.
    /// Unit, price, discount, tax and markup are each forced focusable when their AppSettings flag
    /// is true and otherwise follow allowFocus. Example: allowFocus false with only bxa true leaves
    /// price focusable and the other four unfocusable.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        this.commentColumn.OptionsColumn.AllowFocus = allowFocus;
        this.remarkColumn.OptionsColumn.AllowFocus = true;
        if (AppSettings.bwz)
        {
            this.unitColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.unitColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.bxa)
        {
            this.priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.bxb)
        {
            this.discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.bxc)
        {
            this.taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.taxColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.bxd)
        {
            this.markupColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.markupColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    /// <summary>
    /// Runs at the end of every RecalculateTotals. Any recalculation in Update mode drops back to
    /// HoldoUpdate and re-enables reviewButton. Other modes are left as they are.
    /// </summary>
    private void ReturnToEditMode()
    {
        if (this.editMode == ValueConverter.EditMode.Update)
        {
            this.editMode = ValueConverter.EditMode.HoldoUpdate;
            this.UpdateButtonsForMode();
        }
    }

    /// <summary>
    /// Walks all open forms by index and calls fwv on every form whose Name matches. More than one
    /// match gets more than one call.
    /// </summary>
    private void ActivateOpenForm()
    {
        int index = 0;
        while (index < Application.OpenForms.Count)
        {
            Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringLookup.alk(-374798884)))
            {
                CodeLookupForm lookupForm = (CodeLookupForm) form;
                lookupForm.fwv();
            }
            index++;
        }
    }

    /// <summary>
    /// Takes the new code from changeTracker.vna and copies it into lastSavedCode so the editor and
    /// the field agree.
    /// </summary>
    private void FillDocumentNumber()
    {
        this.codeEditor.Text = this.changeTracker.vna();
        this.lastSavedCode = this.codeEditor.Text;
    }

    /// <summary>
    /// controlBinder.msv turns the current codes into four rate, kind and basis triples, written by
    /// reference. ApplyAdjustments must follow immediately, because it reads those fields.
    /// </summary>
    private void CalculateAdjustments()
    {
        this.controlBinder.msv(this.previousValue, this.extraCodeOne, this.extraCodeTwo, this.extraCodeThree, ref this.firstRate, ref this.secondRate, ref this.thirdRate, ref this.fourthRate, ref this.firstKind, ref this.secondKind, ref this.thirdKind, ref this.fourthKind, ref this.firstBasis, ref this.secondBasis, ref this.thirdBasis, ref this.fourthBasis);
        this.ApplyAdjustments();
    }

    /// <summary>
    /// Computes the four adjustment amounts in three passes. Slots with a nonzero kind are zeroed.
    /// Kind-2 slots are set from the header. Kind-1 slots are summed over the rows. A kind-0 slot
    /// keeps its previous amount.
    /// </summary>
    private void ApplyAdjustments()
    {
        if (this.firstKind != 0)
        {
            this.amountOne = 0.0;
        }
        if (this.secondKind != 0)
        {
            this.amountTwo = 0.0;
        }
        if (this.thirdKind != 0)
        {
            this.amountThree = 0.0;
        }
        if (this.fourthKind != 0)
        {
            this.amountFour = 0.0;
        }
        // Read from the grid rather than totalsTable, so the amounts follow whatever table is
        // bound.
        DataTable items = (DataTable) this.itemGrid.DataSource;
        // Kind 2 and basis 1 is a percentage of upperLimitEditor, which RecalculateTotals has just
        // set to the rounded grand total. Example: rate 5 on a total of 200 gives 10. Any other
        // basis uses the rate itself as a flat amount.
        if (this.firstKind == 2)
        {
            if (this.firstBasis == 1)
            {
                this.amountOne = (this.firstRate / 100.0) * Convert.ToDouble(this.upperLimitEditor.EditValue);
            }
            else
            {
                this.amountOne = this.firstRate;
            }
        }
        if (this.secondKind == 2)
        {
            if (this.secondBasis == 1)
            {
                this.amountTwo = (this.secondRate / 100.0) * Convert.ToDouble(this.upperLimitEditor.EditValue);
            }
            else
            {
                this.amountTwo = this.secondRate;
            }
        }
        if (this.thirdKind == 2)
        {
            if (this.thirdBasis == 1)
            {
                this.amountThree = (this.thirdRate / 100.0) * Convert.ToDouble(this.upperLimitEditor.EditValue);
            }
            else
            {
                this.amountThree = this.thirdRate;
            }
        }
        if (this.fourthKind == 2)
        {
            if (this.fourthBasis == 1)
            {
                this.amountFour = (this.fourthRate / 100.0) * Convert.ToDouble(this.upperLimitEditor.EditValue);
            }
            else
            {
                this.amountFour = this.fourthRate;
            }
        }
        // With no bound table the per-row pass is skipped, and kind-1 slots stay at the zero set
        // above.
        if (items != null)
        {
            foreach (DataRow row in items.Rows)
            {
                // Kind 1 adds per row. Basis 1 adds rate percent of the row's subtotal column:
                // rate 10 over rows of 50 and 30 gives 5 + 3 = 8. Basis 2 adds rate times the
                // row's quantity column: rate 2 over quantities 3 and 4 gives 14. Any other basis
                // adds nothing.
                if (this.firstKind == 1)
                {
                    if (this.firstBasis == 1)
                    {
                        this.amountOne += (this.firstRate / 100.0) * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                    }
                    else if (this.firstBasis == 2)
                    {
                        this.amountOne += this.firstRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    }
                }
                if (this.secondKind == 1)
                {
                    if (this.secondBasis == 1)
                    {
                        this.amountTwo += (this.secondRate / 100.0) * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                    }
                    else if (this.secondBasis == 2)
                    {
                        this.amountTwo += this.secondRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    }
                }
                if (this.thirdKind == 1)
                {
                    if (this.thirdBasis == 1)
                    {
                        this.amountThree += (this.thirdRate / 100.0) * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                    }
                    else if (this.thirdBasis == 2)
                    {
                        this.amountThree += this.thirdRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    }
                }
                if (this.fourthKind == 1)
                {
                    if (this.fourthBasis == 1)
                    {
                        this.amountFour += (this.fourthRate / 100.0) * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                        // This is the last check in the loop body, so continue only skips the
                        // basis-2 test for this row. The other slots are already done.
                        continue;
                    }
                    if (this.fourthBasis == 2)
                    {
                        this.amountFour += this.fourthRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sums the grid rows into the header totals and then refreshes the adjustments. When no table
    /// is bound, nothing is written, ApplyAdjustments does not run and the mode is unchanged.
    /// </summary>
    private void RecalculateTotals()
    {
        double subtotal = 0.0;
        double netAmount = 0.0;
        double extraCharge;
        double taxTotal = 0.0;
        double surcharge = 0.0;
        double grandTotal;
        double paidAmount;
        double balance;
        DataTable items = (DataTable) this.itemGrid.DataSource;
        extraCharge = 0.0;
        grandTotal = 0.0;
        paidAmount = 0.0;
        balance = 0.0;
        if (items != null)
        {
            // The quantity and unitCost fields are reset only when a table exists, so they keep
            // their old values when the grid is unbound.
            this.quantity = 0.0;
            this.unitCost = 0.0;
            foreach (DataRow row in items.Rows)
            {
                // The subtotal column is the same column that basis-1, kind-1 adjustments take a
                // percentage of, and the quantity column is the one basis 2 multiplies.
                subtotal += ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                this.quantity += ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                this.unitCost += ValueConverter.wmi(row[StringLookup.alk(-374797038)]);
                taxTotal += ValueConverter.wmi(row[StringLookup.alk(-374600381)]) * (ValueConverter.wmi(row[StringLookup.alk(-374436580)]) / 100.0);
            }
            // The subtotal, surcharge and grand total are all rounded with the same digit count,
            // AppSettings.UserName.
            subtotal = Math.Round(subtotal, AppSettings.UserName);
            Convert.ToDouble(this.lengthEditor.EditValue);
            this.weightEditor.EditValue = subtotal;
            this.totalQuantityEdit.EditValue = this.quantity;
            this.totalWeightEdit.EditValue = this.unitCost;
            // Net equals subtotal minus widthEditor. Example: subtotal 100 minus 10 gives net 90.
            netAmount = subtotal - Convert.ToDouble(this.widthEditor.EditValue);
            extraCharge = Convert.ToDouble(this.tagEditor.EditValue);
            // Surcharge is remarksEditor percent of net, rounded and then added to net. Example: 5
            // percent of 90 gives 4.5, so net becomes 94.5 and heightEditor shows 4.5.
            surcharge = Math.Round((Convert.ToDouble(this.remarksEditor.EditValue) / 100.0) * netAmount, AppSettings.UserName);
            netAmount += surcharge;
            this.heightEditor.EditValue = surcharge;
            // The extra charge from tagEditor is added only when isApproved is true. Example: 94.5
            // plus 3 gives 97.5; without approval the total stays 94.5.
            if (this.isApproved)
            {
                grandTotal = netAmount + extraCharge;
            }
            else
            {
                grandTotal = netAmount;
            }
            // The rounded total goes to upperLimitEditor, which ApplyAdjustments reads for kind-2,
            // basis-1 slots.
            this.upperLimitEditor.EditValue = Math.Round(grandTotal, AppSettings.UserName);
            paidAmount = Convert.ToDouble(this.lowerLimitEditor.EditValue);
            // Balance is the unrounded total minus the paid amount in lowerLimitEditor, clamped at
            // zero. Example: 97.5 minus 50 gives 47.5, and a payment of 100 gives 0.
            if ((grandTotal - paidAmount) > 0.0)
            {
                balance = grandTotal - paidAmount;
            }
            else
            {
                balance = 0.0;
            }
            this.balanceEdit.EditValue = balance;
            // Must run after upperLimitEditor is written, so percentage adjustments see the new
            // total. The mode reset then re-enables reviewButton if needed.
            this.ApplyAdjustments();
            this.ReturnToEditMode();
        }
    }
}

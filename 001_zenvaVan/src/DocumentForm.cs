/*
 * Runs a document-entry form. Each constructor picks New or Edit mode, creates the data helpers
 * and applies the button and read-only state for that mode. The Load handler then clears every
 * editor and either fetches a fresh reference number or loads the record named at construction.
 * Line items live in a DataTable built in code and bound to the grid, and RecalculateTotals walks
 * those rows to fill the total editors. currentState is the switch shared by every member:
 * ApplyModeState maps it to buttons and read-only editors, and RecalculateTotals turns Modified
 * back into Edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Media;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using System.Data;

public sealed partial class DocumentForm : XtraForm
{
    #region Vars

    #region Bool

    private bool hasNegativeValue;
    private bool hasNegativeAmount;
    /// <summary>
    /// Row-level flags for the item grid; none of them is read or written by the members here.
    /// </summary>
    private bool addingNewRow;
    /// <summary>
    /// Set from AppSettings.LockByDefault on every ResetFields; when true, RecalculateTotals adds
    /// the contactEdit value into the grand total.
    /// </summary>
    private bool isLocked;
    /// <summary>
    /// Cleared to false on every ResetFields.
    /// </summary>
    private bool needsRefresh;

    #endregion

    #region DataTable

    /// <summary>
    /// Line-item table bound to detailGrid; it is rebuilt from scratch by BuildItemTable, so any
    /// earlier rows are dropped on each reset.
    /// </summary>
    private DataTable draftRows;
    /// <summary>
    /// Second table built by BuildSummaryTable; it shares three column keys with draftRows.
    /// </summary>
    private DataTable existingRows;

    #endregion

    #region double

    /// <summary>
    /// Running sums that RecalculateTotals zeroes and rebuilds from the grid rows on every call, so
    /// they only hold values from the last recalculation.
    /// </summary>
    private double surchargeAmount;
    private double adjustmentAmount;

    #endregion

    #region PermissionChecker

    private PermissionChecker accessGuard;

    #endregion

    #region ConfigReader

    private ConfigReader localizer;

    #endregion

    #region int

    /// <summary>
    /// Reset to 0 whenever the item table is rebuilt.
    /// </summary>
    private int itemCount;

    #endregion

    #region ValueConverter.EditMode

    /// <summary>
    /// Mode that ApplyModeState turns into button and editor state; the constructors set New or
    /// Edit, and ReturnToEditMode moves Modified back to Edit.
    /// </summary>
    private ValueConverter.EditMode currentState;

    #endregion

    #region string

    /// <summary>
    /// Field initializers run before either constructor body, so currentUser already holds its
    /// looked-up value when it is handed to ReferenceUpdater2.
    /// </summary>
    private string pageKey = StringLookup.Get(-374449123);
    private string lineKeyPrefix = StringLookup.Get(-374449140);
    private string currentUser = StringLookup.Get(-374457069);
    /// <summary>
    /// Reference number of the document: the Edit constructor stores the number it is given, and
    /// LoadNewReference overwrites it with the generated one in New mode.
    /// </summary>
    private string previousTitle = string.Empty;
    /// <summary>
    /// Text of sourceCombo captured right after the combo is refilled in ResetFields.
    /// </summary>
    private string previousSource = string.Empty;
    /// <summary>
    /// Filled from ConfigReader on each ResetFields; they start empty until the form loads.
    /// </summary>
    private string userName = string.Empty;
    private string machineName = string.Empty;
    private string branchCode = string.Empty;
    private string versionTag = string.Empty;
    #endregion
   
    #region BalanceCalculator

    private BalanceCalculator exporter;
    
    #endregion

    #region DataAccess

    private DataAccess procedureRunner;
    
    #endregion

    #region RecordGateway

    private RecordGateway ledgerWriter;
    
    #endregion

    #region DocumentContext

    /// <summary>
    /// Created at field initialization, unlike the other helpers, which the constructors create.
    /// </summary>
    private DocumentContext changeTracker = new DocumentContext();

    #endregion

    #region AllocationEngine

    private AllocationEngine comboLoader;

    #endregion

    #region ReferenceUpdater2

    private ReferenceUpdater2 changeLogger;

    #endregion

    #region Controls

    /// <summary>
    /// Both constructors call InitializeComponent first, because ApplyModeState and SetReadOnly
    /// touch these controls straight away.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl headerPanel;
    private System.Windows.Forms.Panel toolbarPanel;
    private DevExpress.XtraEditors.SimpleButton finishButton;
    private DevExpress.XtraEditors.SimpleButton auxiliaryButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraGrid.GridControl detailGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView itemsGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryView;
    private DevExpress.XtraGrid.Views.Grid.GridView lookupView;
    private DevExpress.XtraEditors.DateEdit documentDate;
    private DevExpress.XtraEditors.TextEdit searchBox;
    private DevExpress.XtraEditors.ComboBoxEdit categoryCombo;
    private DevExpress.XtraEditors.TextEdit codeEdit2;
    private DevExpress.XtraEditors.TextEdit noteEdit;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.TextEdit quantityEdit;
    private DevExpress.XtraEditors.LabelControl titleLabel;
    private DevExpress.XtraEditors.LabelControl subtitleLabel;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn editableColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitPriceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
    private DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
    private DevExpress.XtraEditors.SimpleButton addItemButton;
    private DevExpress.XtraEditors.SimpleButton deleteItemButton;
    private DevExpress.XtraEditors.SimpleButton confirmButton;
    private DevExpress.XtraEditors.SimpleButton importButton;
    private DevExpress.XtraGrid.Columns.GridColumn lineNumberColumn;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit imageEdit;
    private DevExpress.XtraEditors.TextEdit unitPriceEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit decimalRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit percentRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textRepository;
    private DevExpress.XtraEditors.TextEdit ownerEdit;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraEditors.TextEdit contactEdit;
    private DevExpress.XtraGrid.Columns.GridColumn sourceColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
    private DevExpress.XtraEditors.TextEdit stageEdit;
    private DevExpress.XtraEditors.SimpleButton detailButton;
    private DevExpress.XtraGrid.Columns.GridColumn vatColumn;
    private DevExpress.XtraEditors.SimpleButton exportButton;
    private DevExpress.XtraEditors.LookUpEdit accountLookup;
    private DevExpress.XtraGrid.Columns.GridColumn customerColumn;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel rightPanel;
    private System.Windows.Forms.Panel detailsPanel;
    private System.Windows.Forms.Panel warningPanel;
    private DevExpress.XtraEditors.LabelControl customerLabel;
    private System.Windows.Forms.Panel sidePanel;
    private DevExpress.XtraEditors.LabelControl notesLabel;
    private DevExpress.XtraEditors.LabelControl referenceLabel;
    private DevExpress.XtraEditors.LabelControl currencyLabel;
    private DevExpress.XtraEditors.LabelControl discountLabel;
    private DevExpress.XtraEditors.LabelControl priceLabel;
    private DevExpress.XtraEditors.LabelControl totalCaptionLabel;
    private DevExpress.XtraEditors.LabelControl quantityLabel;
    private DevExpress.XtraEditors.LabelControl subtotalLabel;
    private DevExpress.XtraEditors.LabelControl extraLabel;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraEditors.TextEdit remarksEdit;
    private DevExpress.XtraEditors.SpinEdit countSpinEdit;
    private DevExpress.XtraEditors.DateEdit effectiveDateEdit;
    private DevExpress.XtraEditors.LabelControl dueDateLabel;
    private DevExpress.XtraEditors.TextEdit batchEdit;
    private DevExpress.XtraEditors.LabelControl projectLabel;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit memoRepository;
    private DevExpress.XtraEditors.LabelControl memoLabel;
    private DevExpress.XtraEditors.ComboBoxEdit sourceCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox categoryRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit nameRepository;
    private DevExpress.XtraEditors.SimpleButton previousButton;
    private DevExpress.XtraEditors.SimpleButton nextButton;
    private DevExpress.XtraEditors.TextEdit taxEdit;
    private DevExpress.XtraEditors.LabelControl vatLabel;
    private DevExpress.XtraEditors.SimpleButton refreshButton;
    private DevExpress.XtraGrid.Columns.GridColumn vatRateColumn;
    private DevExpress.XtraEditors.TextEdit quantitySumEdit;
    private DevExpress.XtraEditors.LabelControl countLabel;
    private DevExpress.XtraEditors.TextEdit absoluteEdit;
    private DevExpress.XtraGrid.Columns.GridColumn discountRateColumn;
    private DevExpress.XtraEditors.MemoEdit notesMemo;
    private DevExpress.XtraEditors.SimpleButton historyButton;
    private DevExpress.XtraGrid.Columns.GridColumn createdColumn;
    private DevExpress.XtraGrid.Columns.GridColumn modifiedColumn;

    #endregion

    #endregion

    /// <summary>
    /// Opens a blank document: the mode is New and the reference number stays empty until the Load
    /// handler asks for the next one.
    /// </summary>
    public DocumentForm()
    {
        InitializeComponent();
        currentState = ValueConverter.EditMode.New;
        // The helpers must exist before ApplyModeState runs, because in New mode it calls
        // SetReadOnly, which asks accessGuard about permissions.
        this.procedureRunner = new DataAccess(ConnectionSettings.MainConnectionString);
        this.ledgerWriter = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.changeLogger = new ReferenceUpdater2(currentUser);
        this.comboLoader = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.localizer = new ConfigReader();
        this.exporter = new BalanceCalculator();
        this.accessGuard = new PermissionChecker();
        // In New mode this enables the finish button, disables confirm, delete and detail, and
        // unlocks the editors.
        this.ApplyModeState();
        previousTitle = string.Empty;
    }
    /// <summary>
    /// Opens an existing document: referenceNo is kept in previousTitle and loaded by the Load
    /// handler.
    /// </summary>
    public DocumentForm(string referenceNo)
    {
        InitializeComponent();
        currentState = ValueConverter.EditMode.Edit;
        this.procedureRunner = new DataAccess(ConnectionSettings.MainConnectionString);
        this.ledgerWriter = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.changeLogger = new ReferenceUpdater2(currentUser);
        this.comboLoader = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.localizer = new ConfigReader();
        this.exporter = new BalanceCalculator();
        this.accessGuard = new PermissionChecker();
        // In Edit mode ApplyModeState does not touch read-only state; OnFormLoad unlocks the
        // editors once the record is loaded.
        this.ApplyModeState();
        previousTitle = referenceNo;
    }

    /// <summary>
    /// The reset must come first: it rebuilds the tables and binds the grid, so the loading step
    /// that follows works on a clean, bound form.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetFields();
        switch (currentState)
        {
            case ValueConverter.EditMode.New:
                // A new document gets its number from changeLogger and stores it in previousTitle.
                this.LoadNewReference();
                break;

            case ValueConverter.EditMode.Edit:
                // Loads the document whose number was given to the Edit constructor, then unlocks
                // the editors.
                LoadRecord(previousTitle);
                this.SetReadOnly(false);
                break;
        }

        // When VAT fields are turned off in settings, four of the header editors and labels are
        // hidden; their values are still reset and used in totals.
        if (!AppSettings.ShowVatFields)
        {
            ((Control)this.categoryCombo).Visible = false;
            ((Control)this.unitPriceEdit).Visible = false;
            ((Control)this.priceLabel).Visible = false;
            ((Control)this.discountLabel).Visible = false;
        }

        ((Control)this.notesMemo).BackColor = this.BackColor;
        ((BaseControl)this.notesMemo).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
    }

    /// <summary>
    /// Builds the line-item schema: nineteen columns keyed by looked-up names. The seven added with
    /// typeof(double) are numeric, and the rest take the DataTable default of string.
    /// RecalculateTotals reads four of the numeric columns by the same keys, so any key changed
    /// here must change there too.
    /// </summary>
    private void BuildItemTable()
    {
        this.draftRows = null;
        this.draftRows = new DataTable(StringLookup.Get(-374597183));
        this.draftRows.Columns.Add(StringLookup.Get(-374597164));
        this.draftRows.Columns.Add(StringLookup.Get(-374597339));
        this.draftRows.Columns.Add(StringLookup.Get(-374521051));
        this.draftRows.Columns.Add(StringLookup.Get(-374572288));
        this.draftRows.Columns.Add(StringLookup.Get(-374597320));
        this.draftRows.Columns.Add(StringLookup.Get(-374550112));
        this.draftRows.Columns.Add(StringLookup.Get(-374602098));
        this.draftRows.Columns.Add(StringLookup.Get(-374446797), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374802506), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374601142), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374550140));
        this.draftRows.Columns.Add(StringLookup.Get(-374550213), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374521268), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374600381), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374436580), typeof(double));
        this.draftRows.Columns.Add(StringLookup.Get(-374802553));
        this.draftRows.Columns.Add(StringLookup.Get(-374802535));
        this.draftRows.Columns.Add(StringLookup.Get(-374550727));
        this.draftRows.Columns.Add(StringLookup.Get(-374802452));
        this.itemCount = 0;
    }

    /// <summary>
    /// Builds a five-column table, all string, reusing three of the item table's column keys.
    /// </summary>
    private void BuildSummaryTable()
    {
        this.existingRows = null;
        this.existingRows = new DataTable(StringLookup.Get(-374537635));
        this.existingRows.Columns.Add(StringLookup.Get(-374597164));
        this.existingRows.Columns.Add(StringLookup.Get(-374801493));
        this.existingRows.Columns.Add(StringLookup.Get(-374597339));
        this.existingRows.Columns.Add(StringLookup.Get(-374550112));
        this.existingRows.Columns.Add(StringLookup.Get(-374851023));
    }

    /// <summary>
    /// Maps currentState to button availability and the finish button's icon and caption. New and
    /// View share one icon and caption, and Edit and Modified share the other. Only Modified and
    /// View disable the close button, and View also clears the form and locks every editor.
    /// </summary>
    private void ApplyModeState()
    {
        switch (this.currentState)
        {
            // The detail button is disabled in New and View and left as it was in Edit and
            // Modified.
            case ValueConverter.EditMode.New:
                ((Control)this.confirmButton).Enabled = false;
                ((Control)this.deleteItemButton).Enabled = false;
                ((Control)this.finishButton).Enabled = true;
                ((Control)this.closeButton).Enabled = true;
                ((Control)this.detailButton).Enabled = false;
                this.finishButton.Image = (Image)ImageResources.GetImage008();
                ((Control)this.finishButton).Text = StringLookup.Get(-374583887);
                SetReadOnly(false);                   
                break;

            // The editors' read-only state is not set here; the caller decides, as OnFormLoad does
            // after loading.
            case ValueConverter.EditMode.Edit:
                ((Control)this.confirmButton).Enabled = true;
                ((Control)this.deleteItemButton).Enabled = true;
                ((Control)this.finishButton).Enabled = true;
                ((Control)this.closeButton).Enabled = true;
                this.finishButton.Image = (Image)ImageResources.GetImage059();
                ((Control)this.finishButton).Text = StringLookup.Get(-374574324);
                break;

            case ValueConverter.EditMode.Modified:
                ((Control)this.confirmButton).Enabled = true;
                ((Control)this.deleteItemButton).Enabled = true;
                ((Control)this.finishButton).Enabled = true;
                ((Control)this.closeButton).Enabled = false;
                this.finishButton.Image = (Image)ImageResources.GetImage059();
                ((Control)this.finishButton).Text = StringLookup.Get(-374574324);
                break;

            case ValueConverter.EditMode.View:
                ((Control)this.confirmButton).Enabled = true;
                ((Control)this.deleteItemButton).Enabled = false;
                ((Control)this.finishButton).Enabled = false;
                ((Control)this.closeButton).Enabled = false;
                ((Control)this.detailButton).Enabled = false;
                this.finishButton.Image = (Image)ImageResources.GetImage008();
                // View calls ResetFields, which drops the grid's rows and rebuilds both tables, so
                // this mode starts from an empty form.
                this.ResetFields();
                ((Control)this.finishButton).Text = StringLookup.Get(-374583887);
                this.SetReadOnly(true);
                ValueConverter.SetStatus(ValueConverter.StatusReadOnly);
                break;
        }
    }

    /// <summary>
    /// Returns every editor to its starting value, reloads the combo and lookup lists, rebuilds
    /// both DataTables and binds the grid to the new item table. It also reapplies the display
    /// formats and the column visibility settings. The Load handler calls it first, and View mode
    /// calls it too.
    /// </summary>
    private void ResetFields()
    {
        // A fresh ConfigReader is created on each reset, and the four settings below are read
        // again each time.
        this.localizer = new ConfigReader();
        this.userName = this.localizer.ReadValue(StringLookup.Get(-374575120));
        this.machineName = this.localizer.ReadValue(StringLookup.Get(-374575139));
        this.branchCode = this.localizer.ReadValue(StringLookup.Get(-374575319));
        this.versionTag = this.localizer.ReadValue(StringLookup.Get(-374575976));

        ((Control)this.searchBox).Text = string.Empty;
        ((BaseEdit)this.stageEdit).EditValue = AppSettings.DefaultStageCode;
        ((BaseEdit)this.documentDate).EditValue = DateTime.Now;
        ((BaseEdit)this.ownerEdit).EditValue = string.Empty;
        ((BaseEdit)this.accountLookup).EditValue = string.Empty;
        ((Control)this.categoryCombo).Text = string.Empty;
        ((BaseEdit)this.unitPriceEdit).EditValue = new Decimal(0);
        ((BaseEdit)this.absoluteEdit).EditValue = new Decimal(0);
        ((BaseEdit)this.taxEdit).EditValue = new Decimal(0);
        ((BaseEdit)this.contactEdit).EditValue = new Decimal(0);
        ((BaseEdit)this.quantitySumEdit).EditValue = new Decimal(0);
        ((Control)this.remarksEdit).Text = string.Empty;
        // Unbinding the grid here means that if RecalculateTotals runs before the rebind at the
        // end of this method, it finds no table and returns early.
        this.detailGrid.DataSource = null;
        ((BaseEdit)this.noteEdit).EditValue = PermissionChecker.BranchId;
        ((BaseEdit)this.quantityEdit).EditValue = new Decimal(0);
        this.imageEdit.Image = null;

        ValueConverter.SetStatus(ValueConverter.StatusNormal);

        // The lists are filled before the tables are built and before the default count is read,
        // since that lookup depends on accountLookup.EditValue.
        this.comboLoader.FillCategories(this.categoryCombo);
        this.comboLoader.FillLookup(this.accountLookup, StringLookup.Get(-374505869));
        this.comboLoader.FillSources(this.sourceCombo);

        this.BuildItemTable();
        this.BuildSummaryTable();

        ((Control)this.notesMemo).Text = string.Empty;
        // Captured after FillSources so it holds the combo text as it stands once the list is
        // reloaded.
        this.previousSource = ((Control)this.sourceCombo).Text;
        this.warningPanel.Visible = AppSettings.ShowWarningPanel;
        // Asks for a default count keyed on the account lookup's current value. A result of 0
        // means no default, and AppSettings.DefaultCount is used; any other result goes into the
        // spin editor as is.
        int defaultCount = this.comboLoader.GetDefaultCount(((object)((BaseEdit)this.accountLookup).EditValue).ToString());
        if (defaultCount == 0)
            this.countSpinEdit.Value = (decimal)AppSettings.DefaultCount;
        else
            this.countSpinEdit.Value = (decimal)defaultCount;
        ((BaseEdit)this.codeEdit).EditValue = (object)new Decimal(0);
        ValueConverter.ApplyDefaultFormat(this.taxEdit);
        ValueConverter.ApplyDefaultFormat(this.codeEdit);
        ValueConverter.ApplyRateFormat(this.unitPriceEdit);
        ValueConverter.ApplyDefaultFormat(this.quantityEdit);
        ValueConverter.ApplyDefaultFormat(this.contactEdit);
        ValueConverter.ApplyDefaultFormat(this.quantitySumEdit);
        ValueConverter.ApplyPercentFormat(this.absoluteEdit);
        ValueConverter.ApplyRateFormat(this.quantityRepository);
        ValueConverter.ApplyRateFormat(this.percentRepository);
        ValueConverter.ApplyRateFormat(this.decimalRepository);
        ValueConverter.ApplyDefaultFormat(this.textRepository);
        ValueConverter.ApplyAlternateFormat(this.memoRepository);
        ValueConverter.ApplyDefaultFormat(this.sourceColumn);
        ValueConverter.ApplyDefaultFormat(this.unitPriceColumn);
        ValueConverter.ApplyDefaultFormat(this.taxColumn);
        ValueConverter.ApplyAlternateFormat(this.totalColumn);
        ValueConverter.ApplyDefaultFormat(this.remarkColumn);
        ValueConverter.ApplyRateFormat(this.noteColumn);
        // The document date gets the alternate format for a new document and the default format
        // otherwise.
        if (this.currentState == ValueConverter.EditMode.New) {
            ValueConverter.ApplyAlternateFormat(this.documentDate);
        }
        else {
            ValueConverter.ApplyDefaultFormat(this.documentDate);
        }

        // Binds the freshly built item table, so the grid starts with no rows.
        this.detailGrid.DataSource =  this.draftRows;
        this.editableColumn.OptionsColumn.AllowEdit = true;
        this.isLocked = AppSettings.LockByDefault;
        this.needsRefresh = false;
        this.noteColumn.Visible = AppSettings.ShowNoteColumn;

        modifiedColumn.Visible = AppSettings.ShowModifiedColumn;
        createdColumn.Visible = AppSettings.ShowCreatedColumn;
    }

    /// <summary>
    /// Sets the header editors, the grid and the item buttons to the requested read-only state,
    /// with two permission checks on top. If the first check reports a restriction, the reference
    /// box and the date stay read-only even when readOnly is false. ownerEdit is always read-only.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool restricted = this.accessGuard.IsRestricted(StringLookup.Get(-374774196), PermissionChecker.AccessLevel.Modify, true);
        if (restricted)
        {
            ((RepositoryItem)this.searchBox.Properties).ReadOnly = true;
            ((RepositoryItem)this.documentDate.Properties).ReadOnly = true;
        }
        else
        {
            ((RepositoryItem)this.searchBox.Properties).ReadOnly = readOnly;
            ((RepositoryItem)this.documentDate.Properties).ReadOnly = readOnly;
        }
        ((RepositoryItem)ownerEdit.Properties).ReadOnly = true;
        ((RepositoryItem)this.accountLookup.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.categoryCombo.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.unitPriceEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.sourceCombo.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.quantityEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.codeEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.contactEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.remarksEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.effectiveDateEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.countSpinEdit.Properties).ReadOnly = readOnly;
        ((RepositoryItem)this.batchEdit.Properties).ReadOnly = readOnly;
        ((Control)this.detailGrid).Enabled = !readOnly;
        ((Control)this.exportButton).Enabled = !readOnly;
        ((Control)this.importButton).Enabled = !readOnly;
        ((Control)this.addItemButton).Enabled = !readOnly;
        ((Control)this.refreshButton).Enabled = !readOnly;
        // A second check, at View level, controls the search, next and previous buttons; when it
        // reports a restriction they stay disabled whatever readOnly is.
        restricted = this.accessGuard.IsRestricted(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.View, false);
        if (restricted)
        {
            ((Control)this.searchButton).Enabled = false;
            ((Control)this.nextButton).Enabled = false;
            ((Control)this.previousButton).Enabled = false;
        }
        else
        {
            ((Control)this.searchButton).Enabled = !readOnly;
            ((Control)this.nextButton).Enabled = !readOnly;
            ((Control)this.previousButton).Enabled = !readOnly;
        }

    }

    /// <summary>
    /// Sets whether each of five grid columns can take focus. A column whose AppSettings flag is
    /// set is always focusable, and the others follow allowFocus, so a flag set to true cannot be
    /// overridden by the argument.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        if (AppSettings.FocusUnitPrice)
            unitPriceColumn.OptionsColumn.AllowFocus = true;
        else
            unitPriceColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.FocusDiscount)
            discountColumn.OptionsColumn.AllowFocus = true;
        else
            discountColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.FocusTax)
            taxColumn.OptionsColumn.AllowFocus = true;
        else
            taxColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.FocusTotal)
            totalColumn.OptionsColumn.AllowFocus = true;
        else
            totalColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.FocusNote)
            noteColumn.OptionsColumn.AllowFocus = true;
        else
            noteColumn.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Only Modified goes back to Edit; every other mode is left alone, so calling this from New,
    /// Edit or View has no effect.
    /// </summary>
    private void ReturnToEditMode()
    {
        if (currentState != ValueConverter.EditMode.Modified)
        {
            return;
        }
        currentState = ValueConverter.EditMode.Edit;
        // Reapplying the state re-enables the close button, which Modified had disabled.
        this.ApplyModeState();
    }

    /// <summary>
    /// Finds every open form whose Name matches the looked-up value and asks it to refresh its
    /// list. Each such form must be a ManagedForm for the cast to succeed. Forms are found by name,
    /// so if none is open nothing happens.
    /// </summary>
    private void ActivateExistingForm()
    {
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form openForm = Application.OpenForms[index];
            if (openForm.Name.Equals(StringLookup.Get(-374774179)))
            {
                ManagedForm managedForm = (ManagedForm)openForm;
                managedForm.RefreshList();
            }
        }
    }

    /// <summary>
    /// Puts the next reference number from changeLogger into the reference box and keeps a copy in
    /// previousTitle.
    /// </summary>
    private void LoadNewReference()
    {
        this.searchBox.Text = changeLogger.GetNextReference();
        this.previousTitle = this.searchBox.Text;
    }

    /// <summary>
    /// Sums the item rows and writes the totals to the header editors. The row total, rounded to
    /// AppSettings.UserName digits, becomes the net amount. It is raised by the absoluteEdit
    /// percentage of itself, and contactEdit is added when isLocked is set. Example with 2 digits:
    /// rows 100 at rate 10 and 50 at rate 20 give a row total of 150 and a tax sum of 20. An
    /// absoluteEdit value of 5 adds 7.5 for a net of 157.5, and a contactEdit value of 10 with
    /// isLocked set gives 167.5 in codeEdit.
    /// </summary>
    private void RecalculateTotals()
    {
        double quantityTotal = 0d;
        double netAmount = 0d;
        double contactAmount = 0d;
        double taxTotal = 0d;
        double grandTotal = 0d;
        // Both fields are zeroed before the null check, so even an unbound grid leaves them at 0.
        this.surchargeAmount = 0d;
        this.adjustmentAmount = 0d;
        // Reads the rows back from the bound table, so only rows already committed to the
        // DataTable count.
        DataTable dt = (System.Data.DataTable)this.detailGrid.DataSource;

        if (dt == null)    return;

        foreach (System.Data.DataRow dr in dt.Rows)
        {
            quantityTotal += ValueConverter.ToDouble(dr[StringLookup.Get(-374600381)]);
            this.surchargeAmount += ValueConverter.ToDouble(dr[StringLookup.Get(-374601142)]);
            this.adjustmentAmount += ValueConverter.ToDouble(dr[StringLookup.Get(-374446797)]);
            // Tax per row is the row value times its rate column taken as a percentage, so a rate
            // of 10 adds a tenth of the row value.
            taxTotal += ValueConverter.ToDouble(dr[StringLookup.Get(-374600381)]) * (ValueConverter.ToDouble(dr[StringLookup.Get(-374436580)]) / 100d);
        }

        // Math.Round takes the digit count from AppSettings.UserName, which must fall in 0 to 15
        // or Math.Round throws.
        quantityTotal = System.Math.Round(quantityTotal, AppSettings.UserName);
        ((BaseEdit)this.taxEdit).EditValue = (object)System.Math.Round(taxTotal, AppSettings.UserName);
        ((BaseEdit)this.quantityEdit).EditValue = (object)quantityTotal;
        ((BaseEdit)this.quantitySumEdit).EditValue = (object)this.surchargeAmount;
        contactAmount = System.Convert.ToDouble((object)((BaseEdit)this.contactEdit).EditValue);
        netAmount = quantityTotal;
        // absoluteEdit holds a percentage of the net amount: 5 on a net of 150 gives 7.5, rounded
        // to the same digits.
        double absoluteAmount = System.Math.Round(System.Convert.ToDouble((object)((BaseEdit)this.absoluteEdit).EditValue) / 100d * netAmount, AppSettings.UserName);
        netAmount += absoluteAmount;
        ((BaseEdit)this.taxEdit).EditValue = (object)absoluteAmount;
        // contactEdit is counted in the grand total only when isLocked is set.
        if (this.isLocked)
            grandTotal = netAmount + contactAmount;
        else
            grandTotal = netAmount;
        ((BaseEdit)this.codeEdit).EditValue = (object)System.Math.Round(grandTotal, AppSettings.UserName);
        // A recalculation in Modified mode moves the form back to Edit and re-enables the close
        // button.
        this.ReturnToEditMode();
    }
}

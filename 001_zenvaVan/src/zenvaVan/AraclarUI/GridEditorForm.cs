/*
 * Drives a DevExpress document-entry form whose grid rows live in an in-memory DataTable and whose
 * header edits show totals, a percentage charge, a balance and four adjustment amounts derived
 * from those rows. The constructors choose New or Edit mode and build the helper objects.
 * OnFormLoad then resets everything through ClearFields and either draws a fresh number or loads
 * the record for the given code. ClearFields rebuilds the four DataTables and rebinds the items
 * table to the grid, so code that later reads gridControl.DataSource works on that new table.
 * RecalculateTotals sums the rows into the header edits, then calls ComputeAdjustments, which
 * reads the gross value it has just written, and finally moves Browse mode back to Edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using zenvaVan.Base;

namespace zenvaVan.AraclarUI
{
	public sealed partial class GridEditorForm : XtraForm
	{
		/// <summary>
		/// Database access object, built from the main connection string in both constructors.
		/// </summary>
		private DataAccess dataGateway;

		/// <summary>
		/// Fills the category, lookup and type combos in ClearFields, and in ApplyAdjustments
		/// returns the rates, kinds and bases of the four adjustments through ref parameters.
		/// </summary>
		private AllocationEngine comboBinder;

		/// <summary>
		/// Replaced by a new instance on every ClearFields call, so the default codes are read from
		/// configuration again each time the form is reset.
		/// </summary>
		private ConfigReader settingsReader;

		/// <summary>
		/// Supplies document numbers through NextNumber. It is created with currentUser, which its
		/// field initializer sets before any constructor body runs.
		/// </summary>
		private ReferenceUpdater2 numberProvider;

		private RecordGateway itemMatcher;

		private BalanceCalculator validationHelper;

		private ReportCalculator viewState;

		/// <summary>
		/// Bound to the grid by ClearFields. ComputeAdjustments and RecalculateTotals read rows
		/// back through gridControl.DataSource rather than through this field.
		/// </summary>
		private DataTable itemsTable;

		private DataTable paymentsTable;

		private DataTable detailTable;

		private DataTable summaryTable;

		private int itemCount;

		private bool hasChanges;

		private string titleKey = StringLookup.Get(-374470605);

		private string sequenceKey = StringLookup.Get(-374819827);

		private string currentUser = StringLookup.Get(-374457020);

		private string scopeKey = StringLookup.Get(-374456992);

		/// <summary>
		/// Document code: empty for a new document until LoadNewNumber fills it, or the code passed
		/// to the second constructor.
		/// </summary>
		private string currentNumber = string.Empty;

		private string selectedType = string.Empty;

		private string lastSearch = string.Empty;

		private double lastValue;

		private string defaultNumberFormat = string.Empty;

		private string defaultDateFormat = string.Empty;

		private string defaultCurrencyCode = string.Empty;

		private string defaultTaxCode = string.Empty;

		private string defaultWarehouseCode = string.Empty;

		private string defaultStatusCode = string.Empty;

		private string defaultUnitCode = string.Empty;

		/// <summary>
		/// This and the three codes below are the inputs that ApplyAdjustments passes to
		/// LoadAdjustments; ClearFields empties all four.
		/// </summary>
		private string customerCode = string.Empty;

		private string headerNote = string.Empty;

		private string headerReference = string.Empty;

		private string fourthAdjustmentCode = string.Empty;

		/// <summary>
		/// These four amounts are results written by ComputeAdjustments; ClearFields sets each back
		/// to zero.
		/// </summary>
		private double firstAdjustment;

		private double headerDiscountRate;

		private double headerTaxAmount;

		private double fourthAdjustment;

		/// <summary>
		/// Adjustment kinds set by LoadAdjustments. In ComputeAdjustments, 1 accumulates over every
		/// grid row and 2 is computed once from the gross amount. With 0 the amount keeps its
		/// previous value; any other nonzero value only resets it to zero.
		/// </summary>
		private int firstAdjustmentKind;

		private int secondAdjustmentKind;

		private int thirdAdjustmentKind;

		private int fourthAdjustmentKind;

		/// <summary>
		/// Adjustment bases. A value of 1 treats the rate as a percentage. With kind 1, a basis of
		/// 2 adds the rate once per row and any other basis adds nothing. With kind 2, any basis
		/// other than 1 uses the rate as a fixed amount.
		/// </summary>
		private int firstAdjustmentBasis;

		private int secondAdjustmentBasis;

		private int thirdAdjustmentBasis;

		private int fourthAdjustmentBasis;

		/// <summary>
		/// Rates set by LoadAdjustments, read as a percentage or as a fixed amount depending on the
		/// matching basis.
		/// </summary>
		private double firstRate;

		private double secondRate;

		private double thirdRate;

		private double fourthRate;

		private DocumentContext calculationState = new DocumentContext();

		private PermissionChecker accessChecker;

		/// <summary>
		/// Written by RecalculateTotals. Both are zeroed before its null-table check, so they read
		/// zero whenever the grid has no data source.
		/// </summary>
		private double totalQuantity;

		private double totalCost;

		/// <summary>
		/// Copied from AppSettings in ClearFields. When true, RecalculateTotals adds the priceEdit
		/// value to the gross amount.
		/// </summary>
		private bool includeTaxInTotal;

		private bool refreshPending;

		/// <summary>
		/// Chooses the button layout in UpdateButtonStates and the path OnFormLoad takes. After
		/// construction, ReturnToEditMode changes it from Browse to Edit.
		/// </summary>
		private zenvaVan.Base.ValueConverter.EditMode currentEditMode;

		private zenvaVan.Base.ValueConverter.DocumentState documentState;

		private IContainer components;

		private PanelControl topPanel;

		private Panel contentPanel;

		private SimpleButton actionButton;

		private SimpleButton extraButton;

		private SimpleButton addButton;

		private GridControl gridControl;

		private GridView gridView;

		private DateEdit dateEdit;

		private TextEdit codeEdit;

		private ComboBoxEdit categoryCombo;

		private TextEdit referenceEdit;

		private TextEdit currencyEdit;

		private TextEdit discountEdit;

		private TextEdit baseAmountEdit;

		private TextEdit grossEdit;

		private TextEdit taxAmountEdit;

		private TextEdit discountAmountEdit;

		private TextEdit baseAmountEdit2;

		private LabelControl customerLabel;

		private LabelControl numberLabel;

		private LabelControl currencyLabel;

		private LabelControl statusLabel;

		private GridColumn nameColumn;

		private GridColumn descriptionColumn;

		private GridColumn rateColumn;

		private GridColumn priceColumn;

		private GridColumn discountColumn;

		private GridColumn descriptionColumn2;

		private GridColumn totalColumn;

		private GridColumn noteColumn;

		private SimpleButton addButton2;

		private SimpleButton editButton;

		private SimpleButton deleteButton;

		private SimpleButton printButton;

		private GridColumn amountColumn;

		private GridColumn balanceColumn;

		private Timer refreshTimer;

		private PictureEdit logoEdit;

		private TextEdit quantityEdit;

		private RepositoryItemTextEdit quantityRepository;

		private RepositoryItemTextEdit priceRepository;

		private RepositoryItemTextEdit amountRepository;

		private LabelControl totalLabel;

		private TextEdit priceEdit;

		private GridColumn lineNumberColumn;

		private RepositoryItemTextEdit percentRepository;

		private TextEdit exchangeRateEdit;

		private SimpleButton saveLineButton;

		private GridColumn auxColumn;

		private LookUpEdit customerLookUp;

		private GridColumn auxColumn2;

		private Panel detailPanel;

		private Panel headerPanel;

		private Panel gridPanel;

		private Panel taxPanel;

		private LabelControl statusLabel2;

		private Panel footerPanel;

		private LabelControl grossLabel;

		private LabelControl discountLabel;

		private LabelControl taxLabel;

		private LabelControl exchangeCaption;

		private LabelControl exchangeLabel;

		private LabelControl paidCaption;

		private LabelControl paidLabel;

		private LabelControl balanceLabel;

		private GridColumn extraColumn;

		private TextEdit detailEdit;

		private TextEdit balanceEdit;

		private TextEdit deductionEdit;

		private LabelControl changeLabel;

		private LabelControl noteLabel;

		private SimpleButton moveUpButton;

		private SimpleButton moveDownButton;

		private SimpleButton duplicateButton;

		private SimpleButton copyButton;

		private SimpleButton removeButton;

		private RepositoryItemTextEdit noteRepository;

		private LabelControl noteCaption;

		private ComboBoxEdit typeComboBox;

		private RepositoryItemComboBox typeRepository;

		private RepositoryItemTextEdit codeRepository;

		private LabelControl typeLabel;

		private LookUpEdit customerLookupEdit;

		private SimpleButton browseButton;

		private Panel bottomPanel;

		private GridColumn codeColumn;

		private GridColumn unitColumn;

		private GridColumn stockColumn;

		private RepositoryItemTextEdit codeTextRepository;

		private RepositoryItemTextEdit unitRepository;

		private RepositoryItemTextEdit stockRepository;

		private SimpleButton cancelEditButton;

		private GridColumn typeColumn;

		private SimpleButton lockButton;

		private SimpleButton unlockButton;

		private SimpleButton confirmButton;

		private SimpleButton resetButton;

		private TextEdit quantityTotalEdit;

		private LabelControl subtotalLabel;

		private MemoEdit memoEdit;

		private TextEdit codeEdit2;

		private LabelControl filterLabel;

		private SimpleButton newItemButton;

		private SimpleButton removeItemButton;

		private GridColumn statusColumn;

		private GridColumn remarksColumn;

		private GridColumn batchColumn;

		/// <summary>
		/// Constructor for a new document. The mode and accessChecker must both be set before
		/// UpdateButtonStates runs, because its New branch calls SetEditable, which queries
		/// accessChecker.
		/// </summary>
		public GridEditorForm()
		{
			this.InitializeComponent();
			this.currentEditMode = zenvaVan.Base.ValueConverter.EditMode.New;
			this.documentState = zenvaVan.Base.ValueConverter.DocumentState.New;
			this.dataGateway = new DataAccess(ConnectionSettings.MainConnectionString);
			this.itemMatcher = new RecordGateway(ConnectionSettings.MainConnectionString);
			this.numberProvider = new ReferenceUpdater2(this.currentUser);
			this.comboBinder = new AllocationEngine(ConnectionSettings.MainConnectionString);
			this.settingsReader = new ConfigReader();
			this.validationHelper = new BalanceCalculator();
			this.accessChecker = new PermissionChecker();
			this.viewState = new ReportCalculator();
			// In New mode this also unlocks the header fields and the grid through
			// SetEditable(false).
			this.UpdateButtonStates();
			// The number stays empty here; OnFormLoad draws it later through LoadNewNumber.
			this.currentNumber = string.Empty;
		}

		/// <summary>
		/// Opens an existing document by code in Edit mode. UpdateButtonStates then enables delete
		/// and edit but does not call SetEditable, so OnFormLoad sets editability itself.
		/// </summary>
		public GridEditorForm(string _code)
		{
			this.InitializeComponent();
			this.currentEditMode = zenvaVan.Base.ValueConverter.EditMode.Edit;
			this.documentState = zenvaVan.Base.ValueConverter.DocumentState.Existing;
			this.dataGateway = new DataAccess(ConnectionSettings.MainConnectionString);
			this.itemMatcher = new RecordGateway(ConnectionSettings.MainConnectionString);
			this.numberProvider = new ReferenceUpdater2(this.currentUser);
			this.comboBinder = new AllocationEngine(ConnectionSettings.MainConnectionString);
			this.settingsReader = new ConfigReader();
			this.validationHelper = new BalanceCalculator();
			this.accessChecker = new PermissionChecker();
			this.viewState = new ReportCalculator();
			this.UpdateButtonStates();
			// Kept so OnFormLoad can pass it to LoadRecord once ClearFields has reset the form.
			this.currentNumber = _code;
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// ClearFields runs first because it rebuilds the tables and rebinds the grid. Anything
			// loaded before it would be wiped.
			this.ClearFields();
			if (this.currentEditMode == zenvaVan.Base.ValueConverter.EditMode.New)
			{
				this.LoadNewNumber();
			}
			else if (this.currentEditMode == zenvaVan.Base.ValueConverter.EditMode.Edit)
			{
				// false means not read-only, so the fields are unlocked, subject to the permission
				// checks in SetEditable, before the record is loaded.
				this.SetEditable(false);
				this.LoadRecord(this.currentNumber);
			}
			// With this setting off, the category combo, the quantity edit and the two exchange
			// labels are hidden. ClearFields still resets the two editors.
			if (!AppSettings.ShowExchangeFields)
			{
				this.categoryCombo.Visible = false;
				this.quantityEdit.Visible = false;
				this.exchangeLabel.Visible = false;
				this.exchangeCaption.Visible = false;
			}
			// Gives the memo the form's background and no border.
			this.memoEdit.BackColor = this.BackColor;
			this.memoEdit.BorderStyle = BorderStyles.NoBorder;
		}

		/// <summary>
		/// Rebuilds the items table from scratch. Columns added without a type are string columns;
		/// the others hold doubles. itemCount is reset to zero together with the table.
		/// </summary>
		private void CreateItemsTable()
		{
			this.itemsTable = null;
			this.itemsTable = new DataTable(StringLookup.Get(-374597183));
			this.itemsTable.Columns.Add(StringLookup.Get(-374597164));
			this.itemsTable.Columns.Add(StringLookup.Get(-374597339));
			this.itemsTable.Columns.Add(StringLookup.Get(-374521051));
			this.itemsTable.Columns.Add(StringLookup.Get(-374572288));
			this.itemsTable.Columns.Add(StringLookup.Get(-374597320));
			this.itemsTable.Columns.Add(StringLookup.Get(-374550112));
			this.itemsTable.Columns.Add(StringLookup.Get(-374602098));
			this.itemsTable.Columns.Add(StringLookup.Get(-374446797), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374802506), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374550140));
			this.itemsTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374521268), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374782358), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374782342), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374782390), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374436580), typeof(double));
			this.itemsTable.Columns.Add(StringLookup.Get(-374802553));
			this.itemsTable.Columns.Add(StringLookup.Get(-374807838));
			this.itemsTable.Columns.Add(StringLookup.Get(-374550727));
			this.itemsTable.Columns.Add(StringLookup.Get(-374802452));
			this.itemCount = 0;
		}

		/// <summary>
		/// Payments table. Every column is added without a type, so all are string columns.
		/// </summary>
		private void CreatePaymentsTable()
		{
			this.paymentsTable = null;
			this.paymentsTable = new DataTable(StringLookup.Get(-374537635));
			this.paymentsTable.Columns.Add(StringLookup.Get(-374597164));
			this.paymentsTable.Columns.Add(StringLookup.Get(-374801493));
			this.paymentsTable.Columns.Add(StringLookup.Get(-374597339));
			this.paymentsTable.Columns.Add(StringLookup.Get(-374550112));
			this.paymentsTable.Columns.Add(StringLookup.Get(-374851023));
		}

		/// <summary>
		/// Detail table. It reuses several column keys of the items table; four of its columns hold
		/// doubles and the rest are strings.
		/// </summary>
		private void CreateDetailTable()
		{
			this.detailTable = null;
			this.detailTable = new DataTable(StringLookup.Get(-374817038));
			this.detailTable.Columns.Add(StringLookup.Get(-374597164));
			this.detailTable.Columns.Add(StringLookup.Get(-374801315));
			this.detailTable.Columns.Add(StringLookup.Get(-374521051));
			this.detailTable.Columns.Add(StringLookup.Get(-374572288));
			this.detailTable.Columns.Add(StringLookup.Get(-374597339));
			this.detailTable.Columns.Add(StringLookup.Get(-374550112));
			this.detailTable.Columns.Add(StringLookup.Get(-374521626));
			this.detailTable.Columns.Add(StringLookup.Get(-374602098));
			this.detailTable.Columns.Add(StringLookup.Get(-374601142), typeof(double));
			this.detailTable.Columns.Add(StringLookup.Get(-374550140));
			this.detailTable.Columns.Add(StringLookup.Get(-374550213), typeof(double));
			this.detailTable.Columns.Add(StringLookup.Get(-374817084), typeof(double));
			this.detailTable.Columns.Add(StringLookup.Get(-374817068));
			this.detailTable.Columns.Add(StringLookup.Get(-374600381), typeof(double));
		}

		/// <summary>
		/// Summary table with one DateTime column, two double columns and two string columns.
		/// </summary>
		private void CreateSummaryTable()
		{
			this.summaryTable = null;
			this.summaryTable = new DataTable(StringLookup.Get(-374807823));
			this.summaryTable.Columns.Add(StringLookup.Get(-374807871));
			this.summaryTable.Columns.Add(StringLookup.Get(-374600762), typeof(DateTime));
			this.summaryTable.Columns.Add(StringLookup.Get(-374586843));
			this.summaryTable.Columns.Add(StringLookup.Get(-374807854), typeof(double));
			this.summaryTable.Columns.Add(StringLookup.Get(-374808031), typeof(double));
		}

		/// <summary>
		/// Sets which buttons are enabled and how the action button looks for the current mode.
		/// Edit and Browse differ only in whether addButton is enabled. A mode with no case here
		/// leaves every button as it was.
		/// </summary>
		private void UpdateButtonStates()
		{
			switch (this.currentEditMode)
			{
			case zenvaVan.Base.ValueConverter.EditMode.New:
				this.deleteButton.Enabled = false;
				this.editButton.Enabled = false;
				this.actionButton.Enabled = true;
				this.addButton.Enabled = true;
				this.saveLineButton.Enabled = false;
				this.cancelEditButton.Enabled = false;
				this.actionButton.Image = ImageResources.GetImage008();
				this.actionButton.Text = StringLookup.Get(-374583887);
				// false unlocks the form, so a new document opens ready for input.
				this.SetEditable(false);
				break;
			case zenvaVan.Base.ValueConverter.EditMode.Edit:
				this.deleteButton.Enabled = true;
				this.editButton.Enabled = true;
				this.actionButton.Enabled = true;
				this.addButton.Enabled = true;
				this.actionButton.Image = ImageResources.GetImage059();
				this.actionButton.Text = StringLookup.Get(-374574324);
				break;
			case zenvaVan.Base.ValueConverter.EditMode.Browse:
				this.deleteButton.Enabled = true;
				this.editButton.Enabled = true;
				this.actionButton.Enabled = true;
				this.addButton.Enabled = false;
				this.actionButton.Image = ImageResources.GetImage059();
				this.actionButton.Text = StringLookup.Get(-374574324);
				break;
			// Deleted: ClearFields resets and rebinds the form, and SetEditable(true) then locks
			// every field. The result is an empty, read-only form in which only the delete button
			// stays enabled among the buttons set here.
			case zenvaVan.Base.ValueConverter.EditMode.Deleted:
				this.deleteButton.Enabled = true;
				this.editButton.Enabled = false;
				this.actionButton.Enabled = false;
				this.addButton.Enabled = false;
				this.saveLineButton.Enabled = false;
				this.cancelEditButton.Enabled = false;
				this.actionButton.Image = ImageResources.GetImage008();
				this.ClearFields();
				this.actionButton.Text = StringLookup.Get(-374583887);
				this.SetEditable(true);
				zenvaVan.Base.ValueConverter.ShowStatus(zenvaVan.Base.ValueConverter.StatusDeleted);
				break;
			}
		}

		/// <summary>
		/// Switches the grid between adding rows and a locked row set, based on codeEdit2. A blank
		/// value after trimming shows the new-item row at the bottom and enables the add buttons,
		/// the customer lookup and the description column. Any other text hides that row, disables
		/// those controls and enables only the remove button.
		/// </summary>
		private void UpdateNewRowState()
		{
			if (this.codeEdit2.Text.Trim().Equals(string.Empty))
			{
				this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
				this.newItemButton.Enabled = true;
				this.removeItemButton.Enabled = false;
				this.customerLookUp.Enabled = true;
				this.addButton2.Enabled = true;
				this.descriptionColumn.OptionsColumn.AllowEdit = true;
				this.descriptionColumn.OptionsColumn.AllowFocus = true;
				return;
			}
			this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			this.newItemButton.Enabled = false;
			this.removeItemButton.Enabled = true;
			this.customerLookUp.Enabled = false;
			this.addButton2.Enabled = false;
			this.descriptionColumn.OptionsColumn.AllowEdit = false;
			this.descriptionColumn.OptionsColumn.AllowFocus = false;
		}

		/// <summary>
		/// Resets the whole form, and its order matters. Defaults are reread first. The grid is
		/// unbound before the tables are replaced. The combos are filled before selectedType is
		/// read. The items table is bound only after it has been recreated.
		/// </summary>
		private void ClearFields()
		{
			this.settingsReader = new ConfigReader();
			this.defaultNumberFormat = this.settingsReader.ReadValue(StringLookup.Get(-374575512));
			this.defaultDateFormat = this.settingsReader.ReadValue(StringLookup.Get(-374575589));
			this.defaultCurrencyCode = this.settingsReader.ReadValue(StringLookup.Get(-374575582));
			this.defaultTaxCode = this.settingsReader.ReadValue(StringLookup.Get(-374575497));
			this.defaultWarehouseCode = this.settingsReader.ReadValue(StringLookup.Get(-374575601));
			this.defaultStatusCode = this.settingsReader.ReadValue(StringLookup.Get(-374575548));
			this.defaultUnitCode = this.settingsReader.ReadValue(StringLookup.Get(-374575976));
			this.codeEdit.Text = string.Empty;
			this.exchangeRateEdit.EditValue = AppSettings.DefaultExchangeRate;
			this.dateEdit.EditValue = DateTime.Now;
			this.customerLookUp.EditValue = string.Empty;
			this.categoryCombo.Text = string.Empty;
			this.codeEdit2.EditValue = string.Empty;
			this.quantityEdit.EditValue = new decimal(0);
			this.baseAmountEdit.EditValue = new decimal(0);
			this.discountAmountEdit.EditValue = new decimal(0);
			this.discountEdit.EditValue = new decimal(0);
			this.taxAmountEdit.EditValue = new decimal(0);
			this.priceEdit.EditValue = new decimal(0);
			this.quantityTotalEdit.EditValue = new decimal(0);
			this.detailEdit.Text = string.Empty;
			// Detaches the grid from the old items table while the four tables are recreated
			// below. The new table is bound again near the end.
			this.gridControl.DataSource = null;
			this.currencyEdit.EditValue = PermissionChecker.BranchId;
			this.baseAmountEdit2.EditValue = new decimal(0);
			this.logoEdit.Image = null;
			this.customerCode = string.Empty;
			this.headerNote = string.Empty;
			this.headerReference = string.Empty;
			this.fourthAdjustmentCode = string.Empty;
			this.firstAdjustment = 0.0;
			this.headerDiscountRate = 0.0;
			this.headerTaxAmount = 0.0;
			this.fourthAdjustment = 0.0;
			this.memoEdit.Text = string.Empty;
			zenvaVan.Base.ValueConverter.ShowStatus(zenvaVan.Base.ValueConverter.StatusReady);
			// The combos and lookups are refilled on every reset, so their lists reflect the
			// current data.
			this.comboBinder.FillCategoryCombo(this.categoryCombo);
			this.comboBinder.FillLookUp(this.customerLookUp, StringLookup.Get(-374476925));
			this.comboBinder.FillLookUp(this.customerLookupEdit, StringLookup.Get(-374476902));
			this.comboBinder.FillTypeCombo(this.typeComboBox);
			this.CreateItemsTable();
			this.CreatePaymentsTable();
			this.CreateDetailTable();
			this.CreateSummaryTable();
			// Read after FillTypeCombo, so it holds the combo text as it stands after the refill.
			this.selectedType = this.typeComboBox.Text;
			this.lastSearch = string.Empty;
			this.lastValue = 0.0;
			this.taxPanel.Visible = AppSettings.ShowTaxPanel;
			this.grossEdit.EditValue = new decimal(0);
			this.balanceEdit.EditValue = new decimal(0);
			this.deductionEdit.EditValue = new decimal(0);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.grossEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.deductionEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.balanceEdit);
			zenvaVan.Base.ValueConverter.ApplyQuantityFormat(this.quantityEdit);
			zenvaVan.Base.ValueConverter.ApplyCurrencyFormat(this.baseAmountEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.discountAmountEdit);
			zenvaVan.Base.ValueConverter.ApplyPercentFormat(this.discountEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.taxAmountEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.quantityTotalEdit);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.baseAmountEdit2);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.priceEdit);
			zenvaVan.Base.ValueConverter.ApplyQuantityFormat(this.percentRepository);
			zenvaVan.Base.ValueConverter.ApplyQuantityFormat(this.priceRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.quantityRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.amountRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.codeTextRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.unitRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.stockRepository);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.noteRepository);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.lineNumberColumn);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.priceColumn);
			zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.descriptionColumn2);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.totalColumn);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.codeColumn);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.unitColumn);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.stockColumn);
			zenvaVan.Base.ValueConverter.ApplyTextFormat(this.noteColumn);
			zenvaVan.Base.ValueConverter.ApplyQuantityFormat(this.extraColumn);
			// The date edit is formatted differently in New mode than in every other mode.
			if (this.currentEditMode == zenvaVan.Base.ValueConverter.EditMode.New)
			{
				zenvaVan.Base.ValueConverter.ApplyTextFormat(this.dateEdit);
			}
			else
			{
				zenvaVan.Base.ValueConverter.ApplyAmountFormat(this.dateEdit);
			}
			this.descriptionColumn.OptionsColumn.AllowEdit = true;
			// From here the grid shows the new, empty items table. ComputeAdjustments and
			// RecalculateTotals work on this table through DataSource.
			this.gridControl.DataSource = this.itemsTable;
			this.includeTaxInTotal = AppSettings.IncludeTaxInTotal;
			this.refreshPending = false;
			this.extraColumn.Visible = AppSettings.ShowExtraColumn;
			this.batchColumn.Visible = AppSettings.ShowBatchColumn;
			this.remarksColumn.Visible = AppSettings.ShowRemarksColumn;
		}

		/// <summary>
		/// true locks the fields and false unlocks them. The code and date edits are also locked
		/// whenever the first permission check reports a restriction, whatever the argument.
		/// balanceEdit and codeEdit2 are always read-only.
		/// </summary>
		private void SetEditable(bool readOnly)
		{
			bool restricted = this.accessChecker.IsRestricted(StringLookup.Get(-374770008), PermissionChecker.AccessLevel.Modify, true);
			if (restricted)
			{
				this.codeEdit.Properties.ReadOnly = true;
				this.dateEdit.Properties.ReadOnly = true;
			}
			else
			{
				this.codeEdit.Properties.ReadOnly = readOnly;
				this.dateEdit.Properties.ReadOnly = readOnly;
			}
			this.customerLookUp.Properties.ReadOnly = readOnly;
			this.customerLookupEdit.Properties.ReadOnly = readOnly;
			this.categoryCombo.Properties.ReadOnly = readOnly;
			this.quantityEdit.Properties.ReadOnly = readOnly;
			this.typeComboBox.Properties.ReadOnly = readOnly;
			this.baseAmountEdit2.Properties.ReadOnly = readOnly;
			this.baseAmountEdit.Properties.ReadOnly = readOnly;
			this.discountAmountEdit.Properties.ReadOnly = readOnly;
			this.discountEdit.Properties.ReadOnly = readOnly;
			this.taxAmountEdit.Properties.ReadOnly = readOnly;
			this.grossEdit.Properties.ReadOnly = readOnly;
			this.priceEdit.Properties.ReadOnly = readOnly;
			this.detailEdit.Properties.ReadOnly = readOnly;
			this.deductionEdit.Properties.ReadOnly = readOnly;
			this.balanceEdit.Properties.ReadOnly = true;
			this.lockButton.Enabled = !readOnly;
			this.printButton.Enabled = !readOnly;
			this.addButton2.Enabled = !readOnly;
			this.browseButton.Enabled = !readOnly;
			this.resetButton.Enabled = !readOnly;
			this.unlockButton.Enabled = !readOnly;
			this.codeEdit2.Properties.ReadOnly = true;
			this.newItemButton.Enabled = !readOnly;
			// A second permission check controls the five row-level buttons. If it reports a
			// restriction they stay disabled even when the form is editable.
			restricted = this.accessChecker.IsRestricted(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.None, false);
			if (restricted)
			{
				this.moveDownButton.Enabled = false;
				this.copyButton.Enabled = false;
				this.moveUpButton.Enabled = false;
				this.removeButton.Enabled = false;
				this.duplicateButton.Enabled = false;
			}
			else
			{
				this.moveDownButton.Enabled = !readOnly;
				this.copyButton.Enabled = !readOnly;
				this.moveUpButton.Enabled = !readOnly;
				this.removeButton.Enabled = !readOnly;
				this.duplicateButton.Enabled = !readOnly;
			}
			this.confirmButton.Enabled = !readOnly;
			// Disabling the whole grid blocks row input while the form is read-only.
			this.gridControl.Enabled = !readOnly;
		}

		/// <summary>
		/// Each AppSettings flag forces its column to stay focusable; otherwise the column follows
		/// the argument. Example: with AlwaysFocusPrice true, no other flag set and allowFocus
		/// false, only the price column can take focus.
		/// </summary>
		private void SetColumnFocus(bool allowFocus)
		{
			if (AppSettings.AlwaysFocusPrice)
			{
				this.priceColumn.OptionsColumn.AllowFocus = true;
			}
			else
			{
				this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
			}
			if (AppSettings.AlwaysFocusDiscount)
			{
				this.discountColumn.OptionsColumn.AllowFocus = true;
			}
			else
			{
				this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
			}
			if (AppSettings.AlwaysFocusDescription)
			{
				this.descriptionColumn2.OptionsColumn.AllowFocus = true;
			}
			else
			{
				this.descriptionColumn2.OptionsColumn.AllowFocus = allowFocus;
			}
			if (AppSettings.AlwaysFocusTotal)
			{
				this.totalColumn.OptionsColumn.AllowFocus = true;
			}
			else
			{
				this.totalColumn.OptionsColumn.AllowFocus = allowFocus;
			}
			if (AppSettings.AlwaysFocusExtra)
			{
				this.extraColumn.OptionsColumn.AllowFocus = true;
			}
			else
			{
				this.extraColumn.OptionsColumn.AllowFocus = allowFocus;
			}
		}

		/// <summary>
		/// Only Browse is changed. New, Edit and Deleted are left as they are, so a recalculation
		/// on a new document does not change its mode.
		/// </summary>
		private void ReturnToEditMode()
		{
			if (this.currentEditMode == zenvaVan.Base.ValueConverter.EditMode.Browse)
			{
				this.currentEditMode = zenvaVan.Base.ValueConverter.EditMode.Edit;
				this.UpdateButtonStates();
			}
		}

		/// <summary>
		/// Walks every open form. Each one whose Name matches the key is cast to ParentForm and
		/// told to refresh its list, so several matching forms are each refreshed.
		/// </summary>
		private void RefreshParentForm()
		{
			for (int i = 0; i < Application.OpenForms.Count; i++)
			{
				Form form = Application.OpenForms[i];
				if (form.Name.Equals(StringLookup.Get(-374770399)))
				{
					ParentForm parentForm = (ParentForm)form;
					parentForm.RefreshList();
				}
			}
		}

		/// <summary>
		/// Takes the next number from numberProvider. Afterwards codeEdit and currentNumber hold
		/// the same value.
		/// </summary>
		private void LoadNewNumber()
		{
			this.codeEdit.Text = this.numberProvider.NextNumber();
			this.currentNumber = this.codeEdit.Text;
		}

		/// <summary>
		/// Loads the rates, kinds and bases into the fields by reference, then recomputes at once
		/// so the four amounts match the current grid rows.
		/// </summary>
		private void ApplyAdjustments()
		{
			this.comboBinder.LoadAdjustments(this.customerCode, this.headerNote, this.headerReference, this.fourthAdjustmentCode, ref this.firstRate, ref this.secondRate, ref this.thirdRate, ref this.fourthRate, ref this.firstAdjustmentKind, ref this.secondAdjustmentKind, ref this.thirdAdjustmentKind, ref this.fourthAdjustmentKind, ref this.firstAdjustmentBasis, ref this.secondAdjustmentBasis, ref this.thirdAdjustmentBasis, ref this.fourthAdjustmentBasis);
			this.ComputeAdjustments();
		}

		/// <summary>
		/// Computes the four adjustment amounts. Kind-2 amounts come first, from grossEdit. Kind-1
		/// amounts are then summed over the grid rows.
		/// </summary>
		private void ComputeAdjustments()
		{
			// A nonzero kind resets its amount so the per-row sums below start from zero. Kind 0
			// keeps whatever value the amount already had.
			if (this.firstAdjustmentKind != 0)
			{
				this.firstAdjustment = 0.0;
			}
			if (this.secondAdjustmentKind != 0)
			{
				this.headerDiscountRate = 0.0;
			}
			if (this.thirdAdjustmentKind != 0)
			{
				this.headerTaxAmount = 0.0;
			}
			if (this.fourthAdjustmentKind != 0)
			{
				this.fourthAdjustment = 0.0;
			}
			// Kind-2 amounts are computed before the null check, so they are set even when the
			// grid has no data source. Kind-1 amounts stay at zero in that case.
			DataTable dataTable = (DataTable)this.gridControl.DataSource;
			if (this.firstAdjustmentKind == 2)
			{
				if (this.firstAdjustmentBasis == 1)
				{
					// Example: kind 2, basis 1, rate 10 and a gross of 250 give 10 / 100 × 250 =
					// 25. With any other basis the amount would be 10.
					this.firstAdjustment = this.firstRate / 100.0 * Convert.ToDouble(this.grossEdit.EditValue);
				}
				else
				{
					this.firstAdjustment = this.firstRate;
				}
			}
			if (this.secondAdjustmentKind == 2)
			{
				if (this.secondAdjustmentBasis == 1)
				{
					this.headerDiscountRate = this.secondRate / 100.0 * Convert.ToDouble(this.grossEdit.EditValue);
				}
				else
				{
					this.headerDiscountRate = this.secondRate;
				}
			}
			if (this.thirdAdjustmentKind == 2)
			{
				if (this.thirdAdjustmentBasis == 1)
				{
					this.headerTaxAmount = this.thirdRate / 100.0 * Convert.ToDouble(this.grossEdit.EditValue);
				}
				else
				{
					this.headerTaxAmount = this.thirdRate;
				}
			}
			if (this.fourthAdjustmentKind == 2)
			{
				if (this.fourthAdjustmentBasis == 1)
				{
					this.fourthAdjustment = this.fourthRate / 100.0 * Convert.ToDouble(this.grossEdit.EditValue);
				}
				else
				{
					this.fourthAdjustment = this.fourthRate;
				}
			}
			if (dataTable == null)
			{
				return;
			}
			// Per-row accumulation for kind 1. Example with basis 1, rate 5 and two rows of 40 and
			// 60: 2 + 3 = 5. With basis 2, rate 3 and four rows: 3 × 4 = 12.
			foreach (DataRow row in dataTable.Rows)
			{
				if (this.firstAdjustmentKind == 1)
				{
					if (this.firstAdjustmentBasis == 1)
					{
						// The row value read here uses the same column key that RecalculateTotals
						// sums into its line total.
						this.firstAdjustment += this.firstRate / 100.0 * zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
					}
					else if (this.firstAdjustmentBasis == 2)
					{
						this.firstAdjustment += this.firstRate;
					}
				}
				if (this.secondAdjustmentKind == 1)
				{
					if (this.secondAdjustmentBasis == 1)
					{
						this.headerDiscountRate += this.secondRate / 100.0 * zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
					}
					else if (this.secondAdjustmentBasis == 2)
					{
						this.headerDiscountRate += this.secondRate;
					}
				}
				if (this.thirdAdjustmentKind == 1)
				{
					if (this.thirdAdjustmentBasis == 1)
					{
						this.headerTaxAmount += this.thirdRate / 100.0 * zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
					}
					else if (this.thirdAdjustmentBasis == 2)
					{
						this.headerTaxAmount += this.thirdRate;
					}
				}
				// For the fourth adjustment the same rule is written with continue: rows add
				// nothing unless its kind is 1.
				if (this.fourthAdjustmentKind != 1)
				{
					continue;
				}
				if (this.fourthAdjustmentBasis == 1)
				{
					this.fourthAdjustment += this.fourthRate / 100.0 * zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
				}
				else if (this.fourthAdjustmentBasis == 2)
				{
					this.fourthAdjustment += this.fourthRate;
				}
			}
		}

		/// <summary>
		/// Sums the grid rows into the header totals and derives the net, the percentage charge,
		/// the gross amount and the balance. It then refreshes the adjustments and the mode.
		/// </summary>
		private void RecalculateTotals()
		{
			DataTable dataTable = (DataTable)this.gridControl.DataSource;
			double lineTotal = 0.0;
			double netAmount = 0.0;
			double extraAmount = 0.0;
			double deduction = 0.0;
			double taxAmount = 0.0;
			this.totalQuantity = 0.0;
			this.totalCost = 0.0;
			// With no data source it returns early. The header edits keep their old values and
			// ComputeAdjustments is not called.
			if (dataTable == null)
			{
				return;
			}
			// Three running sums: line amount, quantity and cost. The line-amount key is the one
			// ComputeAdjustments uses for its per-row percentages.
			foreach (DataRow row in dataTable.Rows)
			{
				lineTotal += zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]);
				this.totalQuantity += zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
				this.totalCost += zenvaVan.Base.ValueConverter.ToDouble(row[StringLookup.Get(-374446797)]);
			}
			lineTotal = Math.Round(lineTotal, AppSettings.UserName);
			this.baseAmountEdit2.EditValue = lineTotal;
			this.quantityTotalEdit.EditValue = this.totalQuantity;
			// Net equals the line total minus the discount amount typed in the header.
			netAmount = lineTotal - Math.Round(Convert.ToDouble(this.discountAmountEdit.EditValue), AppSettings.UserName);
			extraAmount = Convert.ToDouble(this.priceEdit.EditValue);
			taxAmount = Math.Round(Convert.ToDouble(this.discountEdit.EditValue) / 100.0 * netAmount, AppSettings.UserName);
			netAmount += taxAmount;
			this.taxAmountEdit.EditValue = taxAmount;
			double grossAmount;
			// Continuing the example: with includeTaxInTotal true and priceEdit at 5, the gross is
			// 111.2; with it false, the gross stays 106.2.
			if (this.includeTaxInTotal)
			{
				grossAmount = netAmount + extraAmount;
			}
			else
			{
				grossAmount = netAmount;
			}
			grossAmount = Math.Round(grossAmount, AppSettings.UserName);
			this.grossEdit.EditValue = grossAmount;
			deduction = Convert.ToDouble(this.deductionEdit.EditValue);
			// The balance never goes below zero. Example: a gross of 111.2 with a deduction of 120
			// shows a balance of 0, and with a deduction of 100 it shows 11.2.
			if (grossAmount - deduction > 0.0)
			{
				this.balanceEdit.EditValue = grossAmount - deduction;
			}
			else
			{
				this.balanceEdit.EditValue = 0;
			}
			// Runs after grossEdit is written, so percentage-based kind-2 adjustments use the new
			// gross.
			this.ComputeAdjustments();
			// Any recalculation moves a document that is in Browse mode back to Edit.
			this.ReturnToEditMode();
		}
	}
}

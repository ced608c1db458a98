/*
 * Runs an invoice entry form built on DevExpress controls. Each constructor builds the data,
 * allocation, config, permission and calculator helpers, sets an edit mode (tdw without arguments,
 * tdx with a document id) and passes that mode to ApplyFormMode. ApplyFormMode turns the mode into
 * button states and, through SetEditingLocked, into read-only flags that permission checks then
 * narrow further. ResetEntryFields returns editors and running totals to their starting values,
 * refills the lookups, rebuilds three in-memory DataTables and binds the item grid to the pricing
 * table. RefreshHeader has an event-handler signature and loads either a number or a stored
 * header, depending on the mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System.Threading;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Columns;

namespace zenvaVan
{
    public sealed partial class InvoiceForm : XtraForm
    {
        private DataAccess dataGateway;
        private AllocationEngine calculator;
        private ConfigReader configReader;
        /// <summary>
        /// Both ReferenceUpdater2 instances are built in the constructors from the unitCode and
        /// secondaryTableName strings below, so changing those initial values changes what the two
        /// helpers are constructed with.
        /// </summary>
        private ReferenceUpdater2 numberProvider;
        private ReferenceUpdater2 secondaryDefinition;
        private RecordGateway priceCalculator;
        private BalanceCalculator entryValidator;
        private ReportCalculator sessionState;
        /// <summary>
        /// Replaced by a new instance in CreateItemTable, CreatePaymentTable and CreateDetailTable
        /// respectively, so a control bound to an earlier instance keeps pointing at the old table
        /// until it is rebound.
        /// </summary>
        private DataTable pricingTable;
        private DataTable detailTable;
        private DataTable sourceTable;
        /// <summary>
        /// Set back to 0 whenever CreateItemTable rebuilds pricingTable.
        /// </summary>
        private int rowSequence;
        private bool showDetailPending;
        /// <summary>
        /// SetEditingLocked overwrites allowEditing and allowDeleting with the results of
        /// permission checks each time it runs, so these initial true values only last until the
        /// first call.
        /// </summary>
        private bool allowEditing = true;
        private bool allowDeleting = true;
        private string captionText = "1";
        private string headerText = "Order Serial";
        private string unitCode = "10300104";
        private string secondaryTableName = "10300105";
        /// <summary>
        /// The constructor that takes a document id stores that id here. RefreshHeader passes it to
        /// LoadHeader in tdx mode; the parameterless constructor leaves it empty.
        /// </summary>
        private string currencyCode = string.Empty;
        private string rateCode = string.Empty;
        private string dateCaption = string.Empty;
        private string numberCaption = string.Empty;
        private string customerCaption = string.Empty;
        private string bankCaption = string.Empty;
        private string currencyCode3 = string.Empty;
        private string amountCaption = string.Empty;
        private string accountKey = string.Empty;
        private string periodCode = string.Empty;
        private string discountCaption = string.Empty;
        private string remarkCaption = string.Empty;
        private string lookupText = string.Empty;
        private string dateText = string.Empty;
        private string currencyCode2 = string.Empty;
        private string branchCode = string.Empty;
        private PermissionChecker accessController;
        private double firstAmount;
        private double secondAmount;
        private double thirdAmount;
        private double fourthAmount;
        private int firstMode;
        private int secondMode;
        private int thirdMode;
        private int fourthMode;
        private int firstBasis;
        private int secondBasis;
        private int thirdBasis;
        private int fourthBasis;
        private double firstRate;
        private double secondRate;
        private double thirdRate;
        private double fourthRate;
        private double grandTotal;
        private double previousBalance;
        private double pendingAdjustment;
        private string categoryTag = string.Empty;
        private string pendingCode = string.Empty;
        private string pendingReference = string.Empty;
        private string pendingStatus = string.Empty;
        private bool canRecalculate = true;
        private DocumentContext rowInfo = new DocumentContext();
        private DocumentContext currentRows = new DocumentContext();
        private double totalQuantity;
        private double totalNet;
        private bool includeSurcharge;
        private string previousProduct = string.Empty;
        private string hintText = string.Empty;
        private double defaultPayment;
        private double previousAmount;
        private bool isNewRow = true;
        /// <summary>
        /// Selects the branch taken in ApplyFormMode, RefreshHeader and ResetEntryFields, so it
        /// must be set before any of them runs.
        /// </summary>
        private ValueConverter.EditMode currentState;
        private bool cellChangeDone;

        private IContainer components;
        private PanelControl buttonPanel;
        private Panel headerPanel;
        private SimpleButton primaryActionButton;
        private SimpleButton secondaryButton;
        private SimpleButton addRowButton;
        private GridControl itemsGrid;
        private GridView gridView;
        private DateEdit dateEdit;
        private TextEdit codeEdit;
        private ComboBoxEdit typeComboBox;
        private TextEdit codeEdit2;
        private TextEdit currencyEdit;
        private TextEdit taxRateEdit;
        private TextEdit amountEdit;
        private TextEdit totalEdit;
        private TextEdit taxEdit;
        private TextEdit deductionEdit;
        private TextEdit subtotalEdit;
        private LabelControl referenceLabel;
        private LabelControl dateLabel;
        private LabelControl statusLabel;
        private LabelControl amountLabel;
        private GridColumn codeColumn;
        private GridColumn amountColumn;
        private GridColumn quantityColumn;
        private GridColumn discountColumn;
        private GridColumn taxColumn;
        private GridColumn amountColumn2;
        private GridColumn lineTotalColumn;
        private GridColumn remarksColumn;
        private SimpleButton addLineButton;
        private SimpleButton editLineButton;
        private SimpleButton discardButton;
        private SimpleButton refreshButton;
        private GridColumn statusColumn;
        private GridColumn createdColumn;
        private System.Windows.Forms.Timer refreshTimer;
        private PictureEdit imageEdit;
        private TextEdit quantityEdit;
        private RepositoryItemTextEdit quantityRepository;
        private RepositoryItemTextEdit priceRepository;
        private RepositoryItemTextEdit totalRepository;
        private TextEdit accountEdit;
        private LabelControl accountLabel;
        private TextEdit additionalEdit;
        private GridColumn extraColumn;
        private RepositoryItemTextEdit taxRepository;
        private TextEdit descriptionEdit;
        private SimpleButton deleteRowButton;
        private GridColumn remarkColumn;
        private SimpleButton searchButton;
        private LookUpEdit categoryLookUp;
        private GridColumn customerColumn;
        private Panel summaryPanel;
        private Panel detailPanel;
        private Panel footerPanel;
        private Panel taxPanel;
        private LabelControl statusLabel2;
        private Panel leftPanel;
        private LabelControl discountLabel;
        private LabelControl grossLabel;
        private LabelControl netLabel;
        private LabelControl exchangeLabel;
        private LabelControl rateLabel;
        private LabelControl quantityLabel;
        private LabelControl priceLabel;
        private LabelControl remarkLabel;
        private LabelControl totalLabel;
        private GridColumn discountColumn2;
        private TextEdit customerCodeEdit;
        private SpinEdit daysSpin;
        private DateEdit dueDateEdit;
        private LabelControl dueDateLabel;
        private TextEdit changeEdit;
        private TextEdit paidEdit;
        private LabelControl paidLabel;
        private LabelControl balanceLabel;
        private TextEdit noteEdit;
        private SimpleButton firstButton;
        private SimpleButton previousButton;
        private SimpleButton nextButton;
        private SimpleButton lastButton;
        private SimpleButton jumpButton;
        private RepositoryItemTextEdit notesRepository;
        private LabelControl notesLabel;
        private ComboBoxEdit detailComboBox;
        private RepositoryItemComboBox repositoryComboBox;
        private RepositoryItemTextEdit codeRepository;
        private LabelControl typeLabel;
        private LookUpEdit bankLookUp;
        private SimpleButton clearButton;
        private Panel tabPanel;
        private Panel bottomPanel;
        private XtraTabControl viewTabs;
        private XtraTabPage itemsTab;
        private XtraTabPage paymentTab;
        private GridColumn paymentDateColumn;
        private GridColumn paymentMethodColumn;
        private GridColumn paymentNoteColumn;
        private RepositoryItemTextEdit paymentAmountRepository;
        private RepositoryItemTextEdit paymentRateRepository;
        private RepositoryItemTextEdit paymentNoteRepository;
        private SimpleButton addPaymentButton;
        private GridColumn paymentNoteColumn2;
        private SimpleButton printReceiptButton;
        private SimpleButton exportButton;
        private SimpleButton closeButton;
        private SimpleButton reopenButton;
        private LabelControl overpaidLabel;
        private TextEdit overpaidEdit;
        private SimpleButton attachButton;
        private TextEdit quantityEdit2;
        private LabelControl advanceLabel;
        private LabelControl hintLabel;
        private TextEdit creditEdit;
        private SimpleButton deletePaymentButton;
        private SimpleButton voidButton;
        private TextEdit paidAmountEdit;
        private LabelControl memoLabel;
        private MemoEdit memoEdit;
        private SimpleButton importButton;
        private LabelControl memoLabel2;
        private SimpleButton editButton;
        private GridColumn reviewColumn;
        private GridColumn approvalColumn;

        /// <summary>
        /// Helpers are created before ApplyFormMode is called because the tdw branch calls
        /// SetEditingLocked, which needs accessController. The tdz branch would also need
        /// calculator and configReader through ResetEntryFields.
        /// </summary>
        public InvoiceForm()
        {
            // Designer controls must exist before ApplyFormMode sets their Enabled and ReadOnly
            // flags.
            InitializeComponent();
            this.currentState = ValueConverter.EditMode.tdw;
            this.dataGateway = new DataAccess(ConnectionSettings.MainConnectionString);
            this.priceCalculator = new RecordGateway(ConnectionSettings.MainConnectionString);
            this.numberProvider = new ReferenceUpdater2(this.unitCode);
            this.secondaryDefinition = new ReferenceUpdater2(this.secondaryTableName);
            this.calculator = new AllocationEngine(ConnectionSettings.MainConnectionString);
            this.configReader = new ConfigReader();
            this.entryValidator = new BalanceCalculator();
            this.accessController = new PermissionChecker();
            this.sessionState = new ReportCalculator();
            // In tdw mode this enables the entry buttons and unlocks editing through
            // SetEditingLocked(false).
            this.ApplyFormMode();
            this.currencyCode = string.Empty;
        }
        /// <summary>
        /// Same set-up as the parameterless constructor, except that the mode is tdx and documentId
        /// is kept in currencyCode for RefreshHeader to load.
        /// </summary>
        public InvoiceForm(string documentId)
        {
            InitializeComponent();
            this.currentState = ValueConverter.EditMode.tdx;
            this.dataGateway = new DataAccess(ConnectionSettings.MainConnectionString);
            this.priceCalculator = new RecordGateway(ConnectionSettings.MainConnectionString);
            this.numberProvider = new ReferenceUpdater2(this.unitCode);
            this.secondaryDefinition = new ReferenceUpdater2(this.secondaryTableName);
            this.calculator = new AllocationEngine(ConnectionSettings.MainConnectionString);
            this.configReader = new ConfigReader();
            this.entryValidator = new BalanceCalculator();
            this.accessController = new PermissionChecker();
            this.sessionState = new ReportCalculator();
            // In tdx mode ApplyFormMode only sets button states and does not call
            // SetEditingLocked; RefreshHeader unlocks editing later, just before it loads the
            // header.
            this.ApplyFormMode();
            this.currencyCode = documentId;
        }
        /// <summary>
        /// Chooses what to load from the current mode. Only tdw and tdx load anything; in tdy or
        /// tdz the method goes straight to the visibility and label updates.
        /// </summary>
        private void RefreshHeader(object sender, EventArgs e)
        {
            if (this.currentState == ValueConverter.EditMode.tdw)
            {
                this.LoadInvoiceNumber();
            }
            else if (this.currentState == ValueConverter.EditMode.tdx)
            {
                // Editing is unlocked before LoadHeader runs, so the header fields are already
                // writable when they are filled from currencyCode.
                this.SetEditingLocked(false);
                this.LoadHeader(this.currencyCode);
            }

            // When AppSettings.bxe is false, the type combo box, the quantity editor and the two
            // rate and exchange labels are hidden. Nothing here makes them visible again when the
            // flag is true.
            if (!AppSettings.bxe)
            {
                this.typeComboBox.Visible = false;
                this.quantityEdit.Visible = false;
                this.rateLabel.Visible = false;
                this.exchangeLabel.Visible = false;
            }

            // The memo label text depends on ComponentInfo.krn. With 856 it shows AppSettings.buk.
            // With 55 it is cleared, but only at CurrentLevel 0; with 55 at any other level it
            // falls through to AppSettings.bxv, like every other value.
            if (ComponentInfo.krn == 856)
            {
                this.memoLabel2.Text = AppSettings.buk;
            }
            else if (ComponentInfo.krn == 55 && ComponentInfo.CurrentLevel == 0)
            {
                this.memoLabel2.Text = string.Empty;
            }
            else
            {
                this.memoLabel2.Text = AppSettings.bxv;
            }

            // Giving the memo the form's back color and no border makes it read as plain text on
            // the form rather than as an editor.
            this.memoEdit.BackColor = this.BackColor;
            this.memoEdit.BorderStyle = BorderStyles.NoBorder;
        }
        /// <summary>
        /// Rebuilds pricingTable with a fresh schema. Columns added without a type default to
        /// string, so only Qty, the price, Vat, cost, D1 to D3, Person Over and Remain columns hold
        /// doubles.
        /// </summary>
        private void CreateItemTable()
        {
            this.pricingTable = null;
            this.pricingTable = new DataTable("billD");
            this.pricingTable.Columns.Add("Item ID");
            this.pricingTable.Columns.Add("Item Name");
            this.pricingTable.Columns.Add("Barcode");
            this.pricingTable.Columns.Add("Location Name");
            this.pricingTable.Columns.Add("Unit Name");
            this.pricingTable.Columns.Add("M1 Text");
            this.pricingTable.Columns.Add("Lot No");
            this.pricingTable.Columns.Add("Qty", typeof(double));
            this.pricingTable.Columns.Add("Origin Prc", typeof(double));
            this.pricingTable.Columns.Add("Unit Prc", typeof(double));
            this.pricingTable.Columns.Add("IDIS");
            this.pricingTable.Columns.Add("Vat", typeof(double));
            this.pricingTable.Columns.Add("Unit Cost", typeof(double));
            this.pricingTable.Columns.Add("D1", typeof(double));
            this.pricingTable.Columns.Add("D2", typeof(double));
            this.pricingTable.Columns.Add("D3", typeof(double));
            this.pricingTable.Columns.Add("Person Over", typeof(double));
            this.pricingTable.Columns.Add("Remain", typeof(double));
            this.pricingTable.Columns.Add("Guid");
            this.pricingTable.Columns.Add("Mfg");
            this.pricingTable.Columns.Add("Exp");

            // Resets the row counter together with the table, so counting starts again from 0 for
            // the new table.
            this.rowSequence = 0;
        }
        /// <summary>
        /// Rebuilds detailTable with five columns. All of them, including Use Qty, are untyped
        /// string columns, so a numeric value read from Use Qty has to be converted.
        /// </summary>
        private void CreatePaymentTable()
        {
            this.detailTable = null;
            this.detailTable = new DataTable("location");
            this.detailTable.Columns.Add("Item ID");
            this.detailTable.Columns.Add("Item User Id");
            this.detailTable.Columns.Add("Item Name");
            this.detailTable.Columns.Add("M1 Text");
            this.detailTable.Columns.Add("Use Qty");
        }
        /// <summary>
        /// Rebuilds sourceTable. It shares column names with pricingTable, but only Unit Prc, Vat,
        /// Qty and Person Over are typed as double.
        /// </summary>
        private void CreateDetailTable()
        {
            this.sourceTable = null;
            this.sourceTable = new DataTable("allot");
            this.sourceTable.Columns.Add("Item ID");
            this.sourceTable.Columns.Add("Item User Id");
            this.sourceTable.Columns.Add("Barcode");
            this.sourceTable.Columns.Add("Location Name");
            this.sourceTable.Columns.Add("Item Name");
            this.sourceTable.Columns.Add("M1 Text");
            this.sourceTable.Columns.Add("Unit Name");
            this.sourceTable.Columns.Add("Lot No");
            this.sourceTable.Columns.Add("Unit Prc", typeof(double));
            this.sourceTable.Columns.Add("IDIS");
            this.sourceTable.Columns.Add("Vat", typeof(double));
            this.sourceTable.Columns.Add("Qty", typeof(double));
            this.sourceTable.Columns.Add("Guid");
            this.sourceTable.Columns.Add("Person Over", typeof(double));
        }
        /// <summary>
        /// Maps currentState to button states. Modes not listed leave every control unchanged.
        /// </summary>
        private void ApplyFormMode()
        {
            switch (this.currentState)
            {
                // Entry state: the primary button reads Entry, editLineButton, discardButton,
                // deleteRowButton and addPaymentButton are disabled, and fields are unlocked.
                case ValueConverter.EditMode.tdw:
                    this.editLineButton.Enabled = false;
                    this.discardButton.Enabled = false;
                    this.primaryActionButton.Enabled = true;
                    this.addRowButton.Enabled = true;
                    this.deleteRowButton.Enabled = false;
                    this.addPaymentButton.Enabled = false;
                    this.attachButton.Enabled = true;
                    this.deletePaymentButton.Enabled = true;
                    this.editButton.Enabled = true;
                    this.primaryActionButton.Image = ImageResources.GetImage008();
                    this.primaryActionButton.Text = "&Entry";
                    this.SetEditingLocked(false);
                    break;
                // tdx and tdy do not set deleteRowButton or addPaymentButton and do not call
                // SetEditingLocked. Those controls and the read-only flags keep whatever state
                // they had before.
                case ValueConverter.EditMode.tdx:
                    this.editLineButton.Enabled = true;
                    this.discardButton.Enabled = true;
                    this.primaryActionButton.Enabled = true;
                    this.addRowButton.Enabled = true;
                    this.attachButton.Enabled = true;
                    this.deletePaymentButton.Enabled = false;
                    this.editButton.Enabled = true;
                    this.primaryActionButton.Image = ImageResources.GetImage059();
                    this.primaryActionButton.Text = "&Update";
                    break;
                case ValueConverter.EditMode.tdy:
                    this.editLineButton.Enabled = true;
                    this.discardButton.Enabled = true;
                    this.primaryActionButton.Enabled = true;
                    // The only difference from tdx is that addRowButton is disabled here.
                    this.addRowButton.Enabled = false;
                    this.attachButton.Enabled = true;
                    this.deletePaymentButton.Enabled = false;
                    this.editButton.Enabled = true;
                    this.primaryActionButton.Image = ImageResources.GetImage059();
                    this.primaryActionButton.Text = "&Update";
                    break;
                // Disables almost everything except discardButton, clears the form and locks
                // editing.
                case ValueConverter.EditMode.tdz:
                    this.editLineButton.Enabled = false;
                    this.discardButton.Enabled = true;
                    this.primaryActionButton.Enabled = false;
                    this.addRowButton.Enabled = false;
                    this.deleteRowButton.Enabled = false;
                    this.addPaymentButton.Enabled = false;
                    this.attachButton.Enabled = false;
                    this.deletePaymentButton.Enabled = false;
                    this.editButton.Enabled = false;
                    this.primaryActionButton.Image = ImageResources.GetImage008();
                    // ResetEntryFields runs before SetEditingLocked(true). The reset sets values
                    // and formatting, and the lock then makes those controls read-only.
                    this.ResetEntryFields();
                    this.primaryActionButton.Text = "&Entry";
                    this.SetEditingLocked(true);
                    // ResetEntryFields has already called ValueConverter.wlx with taf at this
                    // point, so this call with tah comes after it.
                    ValueConverter.wlx(ValueConverter.tah);
                    break;
            }
        }
        /// <summary>
        /// Returns the form to its starting state: it reloads the captions, clears editors and
        /// stored amounts, refills lookups, rebuilds the three tables, applies formatting and
        /// rebinds the item grid.
        /// </summary>
        private void ResetEntryFields()
        {
            // A new ConfigReader replaces the one made in the constructor before the ten values
            // are read through kab.
            this.configReader = new ConfigReader();
            this.dateCaption = this.configReader.kab("20400003");
            this.numberCaption = this.configReader.kab("20400004");
            this.customerCaption = this.configReader.kab("20200001");
            this.bankCaption = this.configReader.kab("20400005");
            this.currencyCode3 = this.configReader.kab("20200003");
            this.amountCaption = this.configReader.kab("20400006");
            this.accountKey = this.configReader.kab("20400103");
            this.periodCode = this.configReader.kab("20200005");
            this.discountCaption = this.configReader.kab("20400002");
            this.remarkCaption = this.configReader.kab("20400001");
            this.codeEdit.Text = string.Empty;
            this.descriptionEdit.EditValue = AppSettings.buo;
            // The date defaults to the current local date and time.
            this.dateEdit.EditValue = DateTime.Now;
            this.accountEdit.EditValue = string.Empty;
            this.categoryLookUp.EditValue = string.Empty;
            this.typeComboBox.Text = string.Empty;
            this.quantityEdit.EditValue = 0m;
            this.amountEdit.EditValue = 0m;
            this.deductionEdit.EditValue = 0m;
            this.taxRateEdit.EditValue = 0m;
            this.taxEdit.EditValue = 0m;
            this.additionalEdit.EditValue = 0m;
            this.overpaidEdit.EditValue = 0m;
            this.paidAmountEdit.EditValue = 0m;
            this.customerCodeEdit.Text = string.Empty;
            this.itemsGrid.DataSource = null;
            // The editor is preset to the branch id held by PermissionChecker, not cleared.
            this.currencyEdit.EditValue = PermissionChecker.BranchId;
            this.subtotalEdit.EditValue = 0m;
            this.imageEdit.Image = null;
            this.memoEdit.Text = string.Empty;
            this.previousProduct = string.Empty;
            this.lookupText = string.Empty;
            this.dateText = string.Empty;
            this.currencyCode2 = string.Empty;
            this.branchCode = string.Empty;
            this.firstAmount = 0d;
            this.secondAmount = 0d;
            this.thirdAmount = 0d;
            this.fourthAmount = 0d;
            this.hintText = string.Empty;
            this.creditEdit.EditValue = string.Empty;
            this.defaultPayment = 0d;
            this.previousAmount = 0d;
            ValueConverter.wlx(ValueConverter.taf);
            // The lookups are filled before CreateItemTable and before rateCode and daysSpin are
            // read, because both of those read values from the lookups.
            this.calculator.msw(this.typeComboBox);
            this.calculator.msv(this.categoryLookUp, "20700001");
            this.calculator.msv(this.bankLookUp, "20300036");
            this.calculator.msy(this.detailComboBox);
            this.CreateItemTable();
            this.CreatePaymentTable();
            this.CreateDetailTable();
            // Read after msy has filled detailComboBox, so rateCode takes whatever text the combo
            // shows after that call.
            this.rateCode = this.detailComboBox.Text;
            this.taxPanel.Visible = AppSettings.bwx;
            // wer is given the category lookup's current value as a string. A result of 0 means
            // the default AppSettings.bup days are used instead. For example, 0 gives bup, while
            // 30 sets the spinner to 30.
            int xs = this.calculator.wer(Convert.ToString(this.categoryLookUp.EditValue));
            if (xs.Equals(0))
            {
                this.daysSpin.Value = AppSettings.bup;
            }
            else
            {
                this.daysSpin.Value = xs;
            }

            this.totalEdit.EditValue = 0m;
            this.changeEdit.EditValue = 0m;
            this.paidEdit.EditValue = 0m;
            this.quantityEdit2.EditValue = 0m;
            this.grandTotal = 0d;
            this.previousBalance = 0d;
            this.pendingAdjustment = 0d;
            this.categoryTag = string.Empty;
            this.pendingCode = string.Empty;
            this.pendingReference = string.Empty;
            this.pendingStatus = string.Empty;

            // Applies ValueConverter formatting helpers to the total and amount editors, the grid
            // repositories and the grid columns. Which helper a control gets (tca, tcb, tcc, tcd
            // or tce) is decided here, per control.
            ValueConverter.tca(this.totalEdit);
            ValueConverter.tca(this.paidEdit);
            ValueConverter.tca(this.changeEdit);
            ValueConverter.tcc(this.quantityEdit);
            ValueConverter.tcd(this.amountEdit);
            ValueConverter.tca(this.deductionEdit);
            ValueConverter.tce(this.taxRateEdit);
            ValueConverter.tca(this.taxEdit);
            ValueConverter.tca(this.subtotalEdit);
            ValueConverter.tca(this.additionalEdit);
            ValueConverter.tca(this.quantityEdit2);
            ValueConverter.tca(this.paidAmountEdit);
            ValueConverter.tcc(this.taxRepository);
            ValueConverter.tcc(this.priceRepository);
            ValueConverter.tcc(this.quantityRepository);
            ValueConverter.tca(this.totalRepository);
            ValueConverter.tca(this.paymentAmountRepository);
            ValueConverter.tca(this.paymentRateRepository);
            ValueConverter.tca(this.paymentNoteRepository);
            ValueConverter.tcb(this.notesRepository);
            ValueConverter.tca(this.extraColumn);
            ValueConverter.tca(this.discountColumn);
            ValueConverter.tca(this.amountColumn2);
            ValueConverter.tcb(this.lineTotalColumn);
            ValueConverter.tcb(this.paymentDateColumn);
            ValueConverter.tcb(this.paymentMethodColumn);
            ValueConverter.tcb(this.paymentNoteColumn);
            ValueConverter.tcb(this.remarksColumn);
            ValueConverter.tcc(this.discountColumn2);
            // The date editor gets tcb in tdw mode and tca in every other mode, so its formatting
            // depends on currentState at reset time.
            if (this.currentState == ValueConverter.EditMode.tdw)
            {
                ValueConverter.tcb(this.dateEdit);
            }
            else
            {
                ValueConverter.tca(this.dateEdit);
            }
            // amountColumn is made editable here. SetEditingLocked and ApplyColumnFocus set flags
            // on other columns but never change this one's AllowEdit.
            amountColumn.OptionsColumn.AllowEdit = true;
            // Binds the grid to the pricingTable instance just built by CreateItemTable; the
            // grid's DataSource was set to null earlier in this method.
            this.itemsGrid.DataSource = this.pricingTable;
            this.includeSurcharge = AppSettings.bva;
            this.cellChangeDone = false;
            this.discountColumn2.Visible = AppSettings.bxg;
            this.approvalColumn.Visible = AppSettings.bxn;
            this.reviewColumn.Visible = AppSettings.bxo;

            // These three controls are hidden at the end of every reset, whatever their earlier
            // visibility.
            this.creditEdit.Visible = false;
            this.hintLabel.Visible = false;
            this.deletePaymentButton.Visible = false;
        }
        /// <summary>
        /// Locks the editors when dct is true and unlocks them when it is false. Several permission
        /// checks then override parts of that state. Blocks run in order, so a later block wins
        /// where two set the same control.
        /// </summary>
        private void SetEditingLocked(bool dct)
        {
            // When this check returns true, the code and date editors stay read-only even when dct
            // is false.
            bool dcn = this.accessController.jzt("2120000101514", PermissionChecker.AccessLevel.mky, true);
            if (dcn == true)
            {
                this.codeEdit.Properties.ReadOnly = true;
                this.dateEdit.Properties.ReadOnly = true;
            }
            else
            {
                this.codeEdit.Properties.ReadOnly = dct;
                this.dateEdit.Properties.ReadOnly = dct;
            }
            // The account and change editors are always read-only, whatever dct says.
            this.accountEdit.Properties.ReadOnly = true;
            this.categoryLookUp.Properties.ReadOnly = dct;
            this.bankLookUp.Properties.ReadOnly = dct;
            this.typeComboBox.Properties.ReadOnly = dct;
            this.quantityEdit.Properties.ReadOnly = dct;
            this.detailComboBox.Properties.ReadOnly = dct;
            this.subtotalEdit.Properties.ReadOnly = dct;
            this.amountEdit.Properties.ReadOnly = dct;
            this.deductionEdit.Properties.ReadOnly = dct;
            this.taxRateEdit.Properties.ReadOnly = dct;
            this.taxEdit.Properties.ReadOnly = dct;
            this.totalEdit.Properties.ReadOnly = dct;
            this.additionalEdit.Properties.ReadOnly = dct;
            this.customerCodeEdit.Properties.ReadOnly = dct;
            this.paidEdit.Properties.ReadOnly = dct;
            this.changeEdit.Properties.ReadOnly = true;
            this.dueDateEdit.Properties.ReadOnly = dct;
            this.daysSpin.Properties.ReadOnly = dct;
            this.noteEdit.Properties.ReadOnly = dct;
            this.searchButton.Enabled = !dct;
            this.refreshButton.Enabled = !dct;
            this.addLineButton.Enabled = !dct;
            this.clearButton.Enabled = !dct;
            this.reopenButton.Enabled = !dct;
            this.closeButton.Enabled = !dct;
            this.importButton.Enabled = !dct;
            // When this check returns true, the navigation and void buttons are disabled in both
            // locked and unlocked states. Otherwise they follow !dct.
            dcn = this.accessController.jzt("20040004101014", PermissionChecker.AccessLevel.mio, false);

            if (dcn == true)
            {
                this.previousButton.Enabled = false;
                this.lastButton.Enabled = false;
                this.firstButton.Enabled = false;
                this.jumpButton.Enabled = false;
                this.nextButton.Enabled = false;
                this.voidButton.Enabled = false;
            }
            else
            {
                this.previousButton.Enabled = !dct;
                this.lastButton.Enabled = !dct;
                this.firstButton.Enabled = !dct;
                this.jumpButton.Enabled = !dct;
                this.nextButton.Enabled = !dct;
                this.voidButton.Enabled = !dct;
            }

            // allowDeleting and the read-only flag of amountColumn2 both take the result of this
            // check: true makes the column read-only and sets allowDeleting to true.
            dcn = this.accessController.jzt("2121000101514", PermissionChecker.AccessLevel.mio, false);
            if (dcn == true)
            {
                this.amountColumn2.OptionsColumn.ReadOnly = true;
                this.allowDeleting = true;
            }
            else
            {
                this.amountColumn2.OptionsColumn.ReadOnly = false;
                this.allowDeleting = false;
            }

            // This block runs after amountEdit and deductionEdit were set from dct above, so it
            // decides their final state. When the check is true they end up read-only and disabled
            // even when dct is false, and allowEditing becomes true.
            dcn = this.accessController.jzt("2121000101510", PermissionChecker.AccessLevel.mio, false);
            if (dcn == true)
            {
                this.lineTotalColumn.OptionsColumn.ReadOnly = true;
                this.paymentDateColumn.OptionsColumn.ReadOnly = true;
                this.paymentMethodColumn.OptionsColumn.ReadOnly = true;
                this.paymentNoteColumn.OptionsColumn.ReadOnly = true;
                this.amountEdit.Properties.ReadOnly = true;
                this.deductionEdit.Properties.ReadOnly = true;
                this.amountEdit.Enabled = false;
                this.deductionEdit.Enabled = false;
                this.allowEditing = true;
            }
            else
            {
                this.lineTotalColumn.OptionsColumn.ReadOnly = false;
                this.paymentDateColumn.OptionsColumn.ReadOnly = false;
                this.paymentMethodColumn.OptionsColumn.ReadOnly = false;
                this.paymentNoteColumn.OptionsColumn.ReadOnly = false;
                this.amountEdit.Properties.ReadOnly = dct;
                this.deductionEdit.Properties.ReadOnly = dct;
                this.amountEdit.Enabled = !dct;
                this.deductionEdit.Enabled = !dct;
                this.allowEditing = false;
            }

            // printReceiptButton is disabled when the check is true; otherwise it follows !dct.
            // exportButton and the item grid below follow !dct with no check.
            dcn = this.accessController.jzt("2121000101516", PermissionChecker.AccessLevel.mio, false);
            if (dcn == true)
            {
                this.printReceiptButton.Enabled = false;
            }
            else { this.printReceiptButton.Enabled = !dct; }

            this.exportButton.Enabled = !dct;
            this.itemsGrid.Enabled = !dct;
        }
        /// <summary>
        /// Shows the due-date label, the date editor and the days spinner only while an unpaid
        /// balance remains, computed as the rounded total minus paidAmountEdit minus paidEdit.
        /// </summary>
        private void UpdateBalanceVisibility()
        {
            double dcl = 0d;
            double dck = 0d;
            double dcj = 0d;
            dcl = Convert.ToDouble(this.totalEdit.EditValue);
            // Only the total is rounded, to AppSettings.UserName decimal places; the two paid
            // values are used as they are. For example, a total of 100.456 with 2 places becomes
            // 100.46, and paid 50 plus 20 leaves 30.46, which is above 0, so the due-date controls
            // are shown.
            dcl = Math.Round(dcl, AppSettings.UserName);
            dck = Convert.ToDouble(this.paidEdit.EditValue);
            dcj = Convert.ToDouble(this.paidAmountEdit.EditValue);

            // The test is strictly greater than zero: a balance of exactly 0 or an overpayment
            // hides the due-date controls.
            if ((dcl - dcj - dck) > 0)
            {
                this.dueDateLabel.Visible = true;
                this.dueDateEdit.Visible = true;
                this.daysSpin.Visible = true;
            }
            else
            {
                this.dueDateLabel.Visible = false;
                this.dueDateEdit.Visible = false;
                this.daysSpin.Visible = false;
            }
        }
        /// <summary>
        /// Sets AllowFocus on five grid columns. When a column's AppSettings flag is true, the
        /// column can always take focus; when it is false, focus follows dck. For example, with bwz
        /// false and dck false, discountColumn cannot be focused.
        /// </summary>
        private void ApplyColumnFocus(bool dck)
        {
            if (AppSettings.bwz)
            {
                this.discountColumn.OptionsColumn.AllowFocus = true;
            }
            else
            {
                this.discountColumn.OptionsColumn.AllowFocus = dck;
            }

            if (AppSettings.bxa)
            {
                this.taxColumn.OptionsColumn.AllowFocus = true;
            }
            else
            {
                this.taxColumn.OptionsColumn.AllowFocus = dck;
            }

            if (AppSettings.bxb)
            {
                this.amountColumn2.OptionsColumn.AllowFocus = true;
            }
            else
            {
                this.amountColumn2.OptionsColumn.AllowFocus = dck;
            }

            // lineTotalColumn is also made read-only or writable by a permission check in
            // SetEditingLocked. This method only sets whether it can take focus.
            if (AppSettings.bxc)
            {
                this.lineTotalColumn.OptionsColumn.AllowFocus = true;
            }
            else
            {
                this.lineTotalColumn.OptionsColumn.AllowFocus = dck;
            }

            if (AppSettings.bxd)
            {
                this.discountColumn2.OptionsColumn.AllowFocus = true;
            }
            else
            {
                this.discountColumn2.OptionsColumn.AllowFocus = dck;
            }
        }
    }
}

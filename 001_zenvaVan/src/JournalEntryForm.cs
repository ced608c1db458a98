/*
 * A Windows form for creating, editing, deleting and printing sales-return documents. Three
 * DataTables back the form: the grid lines, their stored bill-detail links, and the component rows
 * of LTRN items, each row marked "N", "I" or "U". Grid events fill lines, mark them and keep
 * totals current. SaveDocument compares these tables with the rows already stored and builds one
 * RecordWriter batch of inserts, updates, deletes and gateway stock calls, then runs the whole
 * batch at once. An editMode state (New, Edit, Saved, Deleted) decides which save path runs and
 * which buttons are enabled. ApplyEditMode must run after every change to that state.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class JournalEntryForm : XtraForm
{
    /// <summary>
    /// Data helper; its uf calls take a query text, then parameters, and on the
    /// "select_or_update_records" call fill a DataTable and return a status, where a positive
    /// status makes every caller here stop.
    /// </summary>
    private DataAccess dataAccess;
    private AllocationEngine allocationEngine;
    private ConfigReader configReader;
    /// <summary>
    /// Built with documentType; supplies new return numbers (vna) and is given number changes (vmz)
    /// and deleted numbers (wpn).
    /// </summary>
    private ReferenceUpdater2 referenceUpdater;
    /// <summary>
    /// Gateway for item lookups and for the stock-side commands queued into the save and delete
    /// batches (QueueStatusFlag, QueueValidateStatus, QueueCriteriaCommand and the like).
    /// </summary>
    private RecordGateway recordGateway;
    private BalanceCalculator balanceCalculator;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Bound to itemsGrid: one row per returned line, with status_mark "N" when loaded, "I" when
    /// added and "U" when edited.
    /// </summary>
    private DataTable itemsTable;
    /// <summary>
    /// Links of each line to its stored bill details: detail_id holds the line's detail_id (stored
    /// paymentid) and _id holds returnpaymentid; CheckQuantityMismatches counts rows per id.
    /// </summary>
    private DataTable billDetailsTable;
    /// <summary>
    /// Component rows of LTRN lines; paymtd_id holds the parent line's detail_id and feeds the
    /// pos_o_sales_return_effect writes.
    /// </summary>
    private DataTable quantityTable;
    /// <summary>
    /// Highest line number seen so far; LoadDetails raises it to the largest stored value and each
    /// new grid line increments it before building its detail_id.
    /// </summary>
    private int lastLineNumber;
    /// <summary>
    /// True while the grid's new-item row is being filled; set by OnInitNewRow and cleared by
    /// OnValidateRow, it gates item-code entry and the packing dialog.
    /// </summary>
    private bool isNewRow;
    /// <summary>
    /// Sum of the lines' discount column, rebuilt by RecalculateTotals and written as doc_discount.
    /// </summary>
    private double totalDiscount;
    /// <summary>
    /// Set by QueueEffectChanges or QueueBillDetailChanges when their read fails; SaveDocument
    /// clears it first and abandons the batch if either one sets it.
    /// </summary>
    private bool queueFailed;
    /// <summary>
    /// Drives both the save path and the button states; only ApplyEditMode turns it into control
    /// settings, so it is called after each change.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Set by any cell change; selection change and grid leave run one more RecalculateTotals and
    /// clear it.
    /// </summary>
    private bool totalsDirty;
    private System.ComponentModel.IContainer components;
    private PanelControl bottomCommandPanel;
    private Panel rightCommandPanel;
    private SimpleButton deleteButton;
    private SimpleButton closeButton;
    private SimpleButton saveButton;
    private GridControl itemsGrid;
    private GridView itemsView;
    private DateEdit returnDateEdit;
    private TextEdit returnNumberEdit;
    private TextEdit timeEdit;
    private TextEdit userNameEdit;
    private GridColumn serialColumn;
    private GridColumn itemCodeColumn;
    private GridColumn itemNameColumn;
    private GridColumn quantityColumn;
    private GridColumn uomColumn;
    private SimpleButton printButton;
    private SimpleButton addNewButton;
    private SimpleButton detailsButton;
    private GridColumn detailIdColumn;
    private GridColumn statusMarkColumn;
    private System.Windows.Forms.Timer clockTimer;
    private PictureEdit itemPicture;
    private RepositoryItemTextEdit quantityRepositoryEdit;
    private TextEdit documentEdit;
    private SimpleButton packingButton;
    private GridColumn invoiceCodeColumn;
    private Panel bottomPanel;
    private Panel headPanel;
    private Panel pictureHoldPanel;
    private LabelControl stockLabel;
    private Panel rightHeadPanel;
    private LabelControl returnNumberLabel;
    private LabelControl returnDateLabel;
    private LabelControl entryTimeLabel;
    private LabelControl entryDateLabel;
    private LabelControl remarksLabel;
    private TextEdit remarksEdit;
    private LabelControl storeLabel;
    private ComboBoxEdit storeComboBox;
    private RepositoryItemComboBox uomRepositoryCombo;
    private RepositoryItemTextEdit itemCodeRepositoryEdit;
    private Panel midPanel;
    private SimpleButton itemButton;
    private GridColumn slCodeColumn;
    private LabelControl salesLabel;
    private LookUpEdit salesLookUp;
    private GridColumn priceColumn;
    private RepositoryItemTextEdit priceRepositoryEdit;
    private GridColumn totalColumn;
    private RepositoryItemTextEdit totalRepositoryEdit;
    private Panel grandTotalPanel;
    private TextEdit grandTotalEdit;
    private TextEdit discountEdit;
    private LabelControl discountLabel;
    private LabelControl documentLabel;
    private GridColumn subtotalColumn;
    private GridColumn discountColumn;

    /// <summary>
    /// Header table for returns; master_id is the return number.
    /// </summary>
    private string masterTable = "pos_o_sales_return_master";

    /// <summary>
    /// Detail table, one row per grid line, keyed by detail_id and linked to the header by
    /// master_id.
    /// </summary>
    private string detailsTable = "pos_o_sales_return_details";

    /// <summary>
    /// Written as sl_code on headers and effect rows and passed to the gateway and number helpers,
    /// so stored rows are kept apart by document kind.
    /// </summary>
    private string documentType = "POS";

    /// <summary>
    /// Number the document was created or loaded with; SaveDocument compares it with the typed
    /// number to find a renamed document and uses it to find the stored rows.
    /// </summary>
    private string currentReturnNumber = string.Empty;

    /// <summary>
    /// Store the stored rows belong to; reversals are queued against it, new effects against the
    /// current combo text, and it is refreshed only after a load or a successful save.
    /// </summary>
    private string previousStore = string.Empty;

    /// <summary>
    /// Holds the item fields found by OnValidatingEditor until OnCellValueChanged copies them into
    /// the new grid line.
    /// </summary>
    private DocumentContext documentContext = new DocumentContext();

    /// <summary>
    /// Opens the form for a new return; OnFormLoad later assigns the number, so currentReturnNumber
    /// starts empty.
    /// </summary>
    public JournalEntryForm()
    {
        this.InitializeComponent();
        this.editMode = ValueConverter.EditMode.New;
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.referenceUpdater = new ReferenceUpdater2(this.documentType);
        this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.configReader = new ConfigReader();
        this.balanceCalculator = new BalanceCalculator();
        this.permissionChecker = new PermissionChecker();
        // ApplyEditMode runs here with the helpers already built, because the New case calls
        // SetReadOnly and that uses permissionChecker.
        this.ApplyEditMode();
        this.currentReturnNumber = string.Empty;
    }

    /// <summary>
    /// Opens the form on an existing return; only the mode and the stored number differ from the
    /// first constructor, and the load itself waits for OnFormLoad.
    /// </summary>
    public JournalEntryForm(string returnNumber)
    {
        this.InitializeComponent();
        this.editMode = ValueConverter.EditMode.Edit;
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.referenceUpdater = new ReferenceUpdater2(this.documentType);
        this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.configReader = new ConfigReader();
        this.balanceCalculator = new BalanceCalculator();
        this.permissionChecker = new PermissionChecker();
        this.ApplyEditMode();
        this.currentReturnNumber = returnNumber;
    }

    /// <summary>
    /// ResetForm runs first so both paths start from empty tables and default header values; a new
    /// document then gets a number, while an existing one is read and unlocked.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetForm();
        if (this.editMode == ValueConverter.EditMode.New)
        {
            this.AssignNewReturnNumber();
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit)
        {
            this.LoadDocument(this.currentReturnNumber);
            this.SetReadOnly(false);
        }
    }

    /// <summary>
    /// Rebuilds the grid table from scratch; qty, price and total are typed double so grid math
    /// works on numbers, and resetting lastLineNumber restarts new-line numbering.
    /// </summary>
    private void CreateItemsTable()
    {
        this.itemsTable = null;
        this.itemsTable = new DataTable("grid");
        this.itemsTable.Columns.Add("detail_id");
        this.itemsTable.Columns.Add("status_mark");
        this.itemsTable.Columns.Add("invoice_code");
        this.itemsTable.Columns.Add("sl_code");
        this.itemsTable.Columns.Add("_id");
        this.itemsTable.Columns.Add("itemcode");
        this.itemsTable.Columns.Add("itemname");
        this.itemsTable.Columns.Add("qty", typeof(double));
        this.itemsTable.Columns.Add("uom");
        this.itemsTable.Columns.Add("price", typeof(double));
        this.itemsTable.Columns.Add("total", typeof(double));
        this.itemsTable.Columns.Add("subtotal");
        this.itemsTable.Columns.Add("discount");
        this.lastLineNumber = 0;
    }

    /// <summary>
    /// Empty bill-detail link table; every value is kept as an untyped string column.
    /// </summary>
    private void CreateBillDetailsTable()
    {
        this.billDetailsTable = null;
        this.billDetailsTable = new DataTable("dtbilldetails");
        this.billDetailsTable.Columns.Add("detail_id");
        this.billDetailsTable.Columns.Add("_id");
        this.billDetailsTable.Columns.Add("status_mark");
        this.billDetailsTable.Columns.Add("itemcode");
        this.billDetailsTable.Columns.Add("part_id");
    }

    /// <summary>
    /// Empty component table; qty, price, actual_total and total are double, the rest untyped.
    /// </summary>
    private void CreateQuantityTable()
    {
        this.quantityTable = null;
        this.quantityTable = new DataTable("dtquantity");
        this.quantityTable.Columns.Add("detail_id");
        this.quantityTable.Columns.Add("paymtd_id");
        this.quantityTable.Columns.Add("invoice_code");
        this.quantityTable.Columns.Add("sl_code");
        this.quantityTable.Columns.Add("status_mark");
        this.quantityTable.Columns.Add("itemcode");
        this.quantityTable.Columns.Add("accountcode");
        this.quantityTable.Columns.Add("itemname");
        this.quantityTable.Columns.Add("qty", typeof(double));
        this.quantityTable.Columns.Add("uom");
        this.quantityTable.Columns.Add("price", typeof(double));
        this.quantityTable.Columns.Add("actual_total", typeof(double));
        this.quantityTable.Columns.Add("actual_discount");
        this.quantityTable.Columns.Add("total", typeof(double));
    }

    /// <summary>
    /// Turns editMode into button states. New allows only save and delete and opens the fields,
    /// Edit allows everything, Saved disables save until MarkAsModified moves back to Edit, and
    /// Deleted clears the form and locks it.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (this.editMode)
        {
            case ValueConverter.EditMode.New:
                {
                    this.addNewButton.Enabled = false;
                    this.printButton.Enabled = false;
                    this.deleteButton.Enabled = true;
                    this.saveButton.Enabled = true;
                    this.packingButton.Enabled = false;
                    this.itemButton.Enabled = false;
                    this.deleteButton.Image = ImageResources.GetImage008();
                    this.deleteButton.Text = "&Delete";
                    this.SetReadOnly(false);
                    return;
                }
            case ValueConverter.EditMode.Edit:
                {
                    this.addNewButton.Enabled = true;
                    this.printButton.Enabled = true;
                    this.deleteButton.Enabled = true;
                    this.saveButton.Enabled = true;
                    this.deleteButton.Image = ImageResources.GetImage059();
                    this.deleteButton.Text = "Save";
                    return;
                }
            case ValueConverter.EditMode.Saved:
                {
                    this.addNewButton.Enabled = true;
                    this.printButton.Enabled = true;
                    this.deleteButton.Enabled = true;
                    this.saveButton.Enabled = false;
                    this.deleteButton.Image = ImageResources.GetImage059();
                    this.deleteButton.Text = "Save";
                    return;
                }
            case ValueConverter.EditMode.Deleted:
                {
                    this.addNewButton.Enabled = true;
                    this.printButton.Enabled = false;
                    this.deleteButton.Enabled = false;
                    this.saveButton.Enabled = false;
                    this.packingButton.Enabled = false;
                    this.itemButton.Enabled = false;
                    this.deleteButton.Image = ImageResources.GetImage008();
                    // Deleted empties the tables and header before locking, so nothing of the
                    // removed document stays visible or editable.
                    this.ResetForm();
                    this.deleteButton.Text = "&Delete";
                    this.SetReadOnly(true);
                    ValueConverter.wlx(ValueConverter.tah);
                    return;
                }
            default:
                {
                    return;
                }
        }
    }

    /// <summary>
    /// Clears the header and rebuilds the three tables, unbinding the grid while that happens and
    /// binding the new itemsTable at the end. Mode-dependent settings such as the date editor read
    /// editMode, so callers set editMode before calling when that matters.
    /// </summary>
    private void ResetForm()
    {
        this.configReader = new ConfigReader();
        this.salesLookUp.EditValue = this.configReader.kab("CLIENT");
        this.returnNumberEdit.Text = string.Empty;
        this.documentEdit.EditValue = AppSettings.buo;
        this.returnDateEdit.EditValue = DateTime.Now;
        this.grandTotalEdit.EditValue = new decimal(0);
        this.remarksEdit.Text = string.Empty;
        // Unbinding first means no grid event reads the tables while they are replaced.
        this.itemsGrid.DataSource = null;
        this.userNameEdit.EditValue = PermissionChecker.BranchId;
        this.itemPicture.Image = null;
        this.totalDiscount = 0;
        ValueConverter.wlx(ValueConverter.taf);
        this.allocationEngine.msy(this.storeComboBox);
        this.configReader.kac(this.salesLookUp, string.Empty);
        this.CreateItemsTable();
        this.CreateBillDetailsTable();
        this.CreateQuantityTable();
        this.discountEdit.EditValue = new decimal(0);
        ValueConverter.tca(this.discountEdit);
        // Captured after the store combo has been passed to allocationEngine.msy, so previousStore
        // matches the value the combo now shows.
        this.previousStore = this.storeComboBox.Text;
        this.pictureHoldPanel.Visible = AppSettings.bwx;
        ValueConverter.tcc(this.quantityRepositoryEdit);
        ValueConverter.tcc(this.priceRepositoryEdit);
        ValueConverter.tcc(this.totalRepositoryEdit);
        if (this.editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.tcb(this.returnDateEdit);
        }
        else
        {
            ValueConverter.tca(this.returnDateEdit);
        }
        this.itemCodeColumn.OptionsColumn.AllowEdit = true;
        this.discountColumn.Visible = AppSettings.bxn;
        this.subtotalColumn.Visible = AppSettings.bxo;
        this.itemsGrid.DataSource = this.itemsTable;
        // The new tables start unchanged, so no pending total refresh is carried over.
        this.totalsDirty = false;
    }

    /// <summary>
    /// Opens or locks the header and grid. With the LockDates right on SALESRETN the number and
    /// date stay read-only whatever readOnly says, and with the View check on SALESRETNEDT passing
    /// the connected-sales lookup stays read-only as well.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool flag = false;
        flag = this.permissionChecker.jzt("SALESRETN", PermissionChecker.AccessLevel.LockDates, true);
        if (flag)
        {
            this.returnNumberEdit.Properties.ReadOnly = true;
            this.returnDateEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.returnNumberEdit.Properties.ReadOnly = readOnly;
            this.returnDateEdit.Properties.ReadOnly = readOnly;
        }
        this.storeComboBox.Properties.ReadOnly = readOnly;
        this.remarksEdit.Properties.ReadOnly = readOnly;
        this.detailsButton.Enabled = !readOnly;
        this.itemsGrid.Enabled = !readOnly;
        flag = this.permissionChecker.jzt("SALESRETNEDT", PermissionChecker.AccessLevel.View, false);
        if (flag)
        {
            this.salesLookUp.Properties.ReadOnly = true;
            return;
        }
        this.salesLookUp.Properties.ReadOnly = readOnly;
    }

    private void SetRowEditing(bool editing)
    {
    }

    /// <summary>
    /// Only Saved moves back to Edit, which re-enables Save; New and Edit are left as they are, so
    /// handlers may call this on every change.
    /// </summary>
    private void MarkAsModified()
    {
        if (this.editMode == ValueConverter.EditMode.Saved)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyEditMode();
        }
    }

    /// <summary>
    /// Finds any open form named "PospurchasereturnSearch" and calls ohl on it as RefreshableForm5,
    /// after a save or a delete; with no such form nothing happens.
    /// </summary>
    private void RefreshSearchForms()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals("PospurchasereturnSearch"))
            {
                RefreshableForm5 searchForm = (RefreshableForm5)form;
                searchForm.ohl();
            }
        }
    }

    /// <summary>
    /// Keeping the assigned number in currentReturnNumber lets SaveDocument tell whether the user
    /// typed a different one.
    /// </summary>
    private void AssignNewReturnNumber()
    {
        this.returnNumberEdit.Text = this.referenceUpdater.vna();
        this.currentReturnNumber = this.returnNumberEdit.Text;
    }

    /// <summary>
    /// Sums total and discount over every grid row and shows them. Math.Round takes
    /// AppSettings.UserName as its digit count: totals 10.25 and 4.5 give 14.75, which with 1 digit
    /// shows 14.8. The last step calls MarkAsModified, so a Saved document returns to Edit.
    /// </summary>
    private void RecalculateTotals()
    {
        DataTable dataTable = (DataTable)this.itemsGrid.DataSource;
        double num = 0;
        this.totalDiscount = 0;
        if (dataTable == null)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            num += ValueConverter.wmi(dataRow["total"]);
            this.totalDiscount += ValueConverter.wmi(dataRow["discount"]);
        }
        num = Math.Round(num, AppSettings.UserName);
        this.grandTotalEdit.EditValue = num;
        this.discountEdit.EditValue = this.totalDiscount;
        this.MarkAsModified();
    }

    /// <summary>
    /// Validates the header and lines, then builds one RecordWriter batch and runs it. New
    /// documents insert the header and every line. Edited ones compare the grid with the stored
    /// lines and queue deletes, updates and inserts. Both paths then add the effect and bill-detail
    /// changes and, on success, reload the document and switch to Saved.
    /// </summary>
    private void SaveDocument()
    {
        // Editing needs the SALESRETN Edit right; a new document is saved without this check.
        if ((this.editMode == ValueConverter.EditMode.Edit) && !this.permissionChecker.jzt("SALESRETN", PermissionChecker.AccessLevel.Edit, true))
        {
            return;
        }
        RecordWriter cf = null;
        RecordWriter cf2 = null;
        string empty = string.Empty;
        string empty2 = string.Empty;
        int num = -1;
        string text = this.returnNumberEdit.Text.Trim();
        if (this.returnNumberEdit.Text.Trim().Equals(string.Empty))
        {
            empty = "Return Number Can't be Empty";
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.returnNumberEdit.Focus();
            return;
        }
        if (this.returnDateEdit.EditValue == null)
        {
            empty = "Return Date Can't be Empty";
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.returnDateEdit.Focus();
            return;
        }
        if (((object)this.salesLookUp.EditValue).ToString().Equals(string.Empty))
        {
            empty = "Connected Sales Can't be Empty";
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.salesLookUp.Focus();
            return;
        }
        DataTable dataTable = (DataTable)this.itemsGrid.DataSource;
        if (dataTable == null)
        {
            empty = "Return list can't be empty";
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (dataTable.Rows.Count == 0)
        {
            empty = "Return list can't be empty";
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        ValueConverter.wlt(10);
        // Any quantity mismatch has already been reported by CheckQuantityMismatches, so the save
        // just stops.
        num = this.CheckQuantityMismatches();
        if (num == 1)
        {
            return;
        }
        DateTime dateTime = DateTime.Now;
        int num2 = 0;
        if (this.editMode == ValueConverter.EditMode.New)
        {
            // A result of 1 from this check means the number is already in masterTable, and the
            // insert is refused.
            num = this.dataAccess.uf(this.masterTable, "master_id", text);
            if (num == 1)
            {
                empty = string.Format("Return Number : '{0}' Already Exists", text);
                MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.returnNumberEdit.Focus();
                return;
            }
            // An editable date keeps the chosen day with the current hour, minute and second; a
            // locked date takes FetchLastUpdateTime instead.
            if (!this.returnDateEdit.Properties.ReadOnly)
            {
                dateTime = new DateTime(this.returnDateEdit.DateTime.Year, this.returnDateEdit.DateTime.Month, this.returnDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                dateTime = this.recordGateway.FetchLastUpdateTime();
            }
            cf2 = new RecordWriter();
            cf2.dly(RecordWriter.BatchKind.Insert, this.masterTable);
            cf2.dlz("master_id", text);
            cf2.dlz("doc_invoice", this.documentEdit.EditValue);
            cf2.dlz("from_code", this.storeComboBox.EditValue);
            cf2.dlz("doc_date", dateTime);
            cf2.dlz("sl_code", this.documentType);
            cf2.dlz("author_name", AppSettings.UserId);
            cf2.dlz("no_copies", 1);
            cf2.dlz("remarks", this.remarksEdit.EditValue.ToString());
            cf2.dlz("doc_amount", this.grandTotalEdit.EditValue);
            cf2.dlz("amount", this.grandTotalEdit.EditValue);
            cf2.dlz("doc_discount", this.totalDiscount);
            cf2.dlz("username", this.userNameEdit.EditValue);
            cf2.dlz("date_time", DateTime.Now);
            cf2.dlz("client_account", this.salesLookUp.EditValue);
            cf2.dlz("check_available", AppSettings.bvj);
            cf2.dlz("md_currency", ValueConverter.wlr());
            cf2.dlz();
            ValueConverter.wlt(20);
            // One Insert per grid line, then QueueStatusFlag with the quantity negated: a line
            // with qty 5 passes -5 for that item, unit and store.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                string empty3 = ValueConverter.wmh(dataRow["itemcode"]);
                string empty4 = ValueConverter.wmh(dataRow["uom"]);
                double num3 = ValueConverter.wmi(dataRow["qty"]);
                string empty5 = ValueConverter.wmh(dataRow["sl_code"]);
                cf2.dly(RecordWriter.BatchKind.Insert, this.detailsTable);
                cf2.dlz("detail_id", ValueConverter.wmh(dataRow["detail_id"]));
                cf2.dlz("_id", ValueConverter.wmj(dataRow["_id"]));
                cf2.dlz("master_id", text);
                cf2.dlz("itemcode", ValueConverter.wmh(dataRow["itemcode"]));
                cf2.dlz("qty", ValueConverter.wmi(dataRow["qty"]));
                cf2.dlz("uom", ValueConverter.wmh(dataRow["uom"]));
                cf2.dlz("price", ValueConverter.wmi(dataRow["price"]));
                cf2.dlz("total", ValueConverter.wmi(dataRow["total"]));
                cf2.dlz("date_time", DateTime.Now);
                cf2.dlz("discount", ValueConverter.wmh(dataRow["discount"]));
                cf2.dlz();
                this.recordGateway.QueueStatusFlag(empty3, this.storeComboBox.Text, empty4, -1 * num3, empty5, ref cf2);
                num2++;
                ValueConverter.tca(dataTable.Rows.Count, num2, 20, 80);
            }
            // A number typed over the assigned one is handed to referenceUpdater.vmz inside the
            // same batch.
            if (!this.currentReturnNumber.Equals(text))
            {
                this.referenceUpdater.vmz(this.currentReturnNumber, text, ref cf2);
            }
            // Cleared before the two helpers so a failure from an earlier save cannot stop this
            // one.
            this.queueFailed = false;
            this.QueueEffectChanges(ref cf2);
            this.QueueBillDetailChanges(ref cf2);
            if (this.queueFailed)
            {
                empty = string.Format("Document Number : '{0}' Not Saved", text);
                MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The whole batch runs here; 0 counts as success and anything else leaves the form in
            // its current state with the text from empty2 shown.
            num = cf2.dly(out empty2);
            cf2 = null;
            if (num == 0)
            {
                this.currentReturnNumber = text;
                this.previousStore = this.storeComboBox.Text;
                // Reloading sets previousStore, fills the grid with "N" marks and sets Saved, so
                // the next save compares against what was just stored.
                this.LoadDocument(text);
                empty = string.Format("Document Number : '{0}' Saved Successfully", text);
                MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.editMode = ValueConverter.EditMode.Saved;
                this.ApplyEditMode();
                this.RefreshSearchForms();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                return;
            }
            // A result of -2 switches the form to Edit, so the next save takes the update path.
            if (num == -2)
            {
                this.editMode = ValueConverter.EditMode.Edit;
            }
            empty = string.Format("Document Number : '{0}' Not Saved", text);
            ErrorReporter.ShowTextDialog(empty, empty2);
            return;
        }
        else
        {
            if (this.editMode == ValueConverter.EditMode.Edit)
            {
                // Unlike a new document, the edit path keeps the hour, minute and second held in
                // the date editor.
                dateTime = new DateTime(this.returnDateEdit.DateTime.Year, this.returnDateEdit.DateTime.Month, this.returnDateEdit.DateTime.Day, this.returnDateEdit.DateTime.Hour, this.returnDateEdit.DateTime.Minute, this.returnDateEdit.DateTime.Second);
                cf = new RecordWriter();
                cf.dly(RecordWriter.BatchKind.Update, this.masterTable);
                cf.dlz("master_id", text);
                cf.dlz("doc_date", dateTime);
                cf.dlz("sl_code", this.documentType);
                cf.dlz("from_code", this.storeComboBox.EditValue);
                cf.dlz("author_name", AppSettings.UserId);
                cf.dlz("no_copies", 1);
                cf.dlz("remarks", this.remarksEdit.EditValue.ToString());
                cf.dlz("doc_amount", this.grandTotalEdit.EditValue);
                cf.dlz("doc_discount", this.totalDiscount);
                cf.dlz("amount", this.grandTotalEdit.EditValue);
                cf.dlz("username", this.userNameEdit.EditValue);
                cf.dlz("date_time", DateTime.Now);
                cf.dlz("client_account", this.salesLookUp.EditValue);
                // master_id is written with the typed number, while this dly call is given
                // currentReturnNumber, so the stored header is found by the number it was loaded
                // with.
                cf.dly("master_id", "pos_id", this.currentReturnNumber, string.Empty);
                cf.dlz();
                ValueConverter.wlt(20);
                int num4 = -1;
                this.dataAccess.uf("select * from pos_o_sales_return_details where master_id=@master_id;");
                this.dataAccess.uf("@master_id", this.currentReturnNumber);
                DataTable dataTable2 = null;
                // A positive result from this read abandons the save with a message, before
                // anything has run. The header update already queued on cf is never executed.
                num = this.dataAccess.uf("select_or_update_records", ref dataTable2);
                if (num > 0)
                {
                    empty = string.Format("Document Number : '{0}' Not Saved", text);
                    MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                num2 = 0;
                // Stored lines whose detail_id no longer appears in the grid were removed by the
                // user: their LTRN effect rows are deleted, the gateway reversals are queued, and
                // QueueStatusFlag gets the stored qty unnegated to undo the original negative
                // entry.
                if (dataTable2 != null)
                {
                    foreach (DataRow dataRow2 in dataTable2.Rows)
                    {
                        string text2 = ValueConverter.wmh(dataRow2["detail_id"]);
                        string text3 = ValueConverter.wmh(dataRow2["sl_code"]);
                        num4 = ValueConverter.tca(dataTable, "detail_id", text2);
                        if (num4 == -1)
                        {
                            if (text3.Equals("LTRN"))
                            {
                                this.QueueLineEffectRemoval(ValueConverter.wmh(dataRow2["master_id"]), ValueConverter.wmh(dataRow2["detail_id"]), ref cf);
                            }
                            this.recordGateway.QueueCriteriaCommand(ValueConverter.wmh(dataRow2["master_id"]), ValueConverter.wmh(dataRow2["detail_id"]), this.documentType, "O", ref cf);
                            this.recordGateway.QueueStatusFlag(ValueConverter.wmh(dataRow2["itemcode"]), this.previousStore, ValueConverter.wmh(dataRow2["uom"]), ValueConverter.wmi(dataRow2["qty"]), text3, ref cf);
                            cf.dly(RecordWriter.BatchKind.Delete, this.detailsTable);
                            cf.dly("detail_id", "pos_id", text2, string.Empty);
                            cf.dlz();
                            num2++;
                            ValueConverter.tca(dataTable.Rows.Count, num2, 20, 20);
                        }
                    }
                }
                num2 = 0;
                // Every grid line is sent one way by its mark: "U" rewrites the line, "I" inserts
                // it, and "N" rewrites only _id, so the serial numbers given after earlier
                // removals are stored.
                foreach (DataRow dataRow4 in dataTable.Rows)
                {
                    string text2 = ValueConverter.wmh(dataRow4["detail_id"]);
                    string text4 = ValueConverter.wmh(dataRow4["status_mark"]);
                    if (text4.Equals("U"))
                    {
                        // wlz looks up the stored row for this detail_id in dataTable2, so the
                        // gateway can be given the old item, unit and quantity.
                        DataRow dataRow5 = ValueConverter.wlz(dataTable2, "detail_id", text2);
                        string empty7 = ValueConverter.wmh(dataRow5["itemcode"]);
                        string empty8 = ValueConverter.wmh(dataRow5["uom"]);
                        string text5 = ValueConverter.wmh(dataRow4["uom"]);
                        double num6 = ValueConverter.wmi(dataRow5["qty"]);
                        double num7 = ValueConverter.wmi(dataRow4["qty"]);
                        string empty9 = ValueConverter.wmh(dataRow4["sl_code"]);
                        cf.dly(RecordWriter.BatchKind.Update, this.detailsTable);
                        cf.dlz("detail_id", text2);
                        cf.dlz("master_id", text);
                        cf.dlz("_id", ValueConverter.wmj(dataRow4["_id"]));
                        cf.dlz("itemcode", ValueConverter.wmh(dataRow4["itemcode"]));
                        cf.dlz("qty", ValueConverter.wmi(dataRow4["qty"]));
                        cf.dlz("uom", ValueConverter.wmh(dataRow4["uom"]));
                        cf.dlz("price", ValueConverter.wmi(dataRow4["price"]));
                        cf.dlz("total", ValueConverter.wmi(dataRow4["total"]));
                        cf.dlz("date_time", DateTime.Now);
                        cf.dlz("discount", ValueConverter.wmh(dataRow4["discount"]));
                        cf.dly("detail_id", "pos_id", text2, string.Empty);
                        cf.dlz();
                        // The stored qty at previousStore is passed unnegated and the new qty
                        // negated at the current store: stored 4 changed to 6 passes 4 and -6.
                        this.recordGateway.QueueValidateStatus(empty7, this.previousStore, empty8, num6, this.storeComboBox.Text, text5, -1 * num7, empty9, ref cf);
                    }
                    else if (text4.Equals("I"))
                    {
                        string itemCode = ValueConverter.wmh(dataRow4["itemcode"]);
                        string text5 = ValueConverter.wmh(dataRow4["uom"]);
                        double qty = ValueConverter.wmi(dataRow4["qty"]);
                        string empty9 = ValueConverter.wmh(dataRow4["sl_code"]);
                        cf.dly(RecordWriter.BatchKind.Insert, this.detailsTable);
                        cf.dlz("detail_id", text2);
                        cf.dlz("_id", ValueConverter.wmj(dataRow4["_id"]));
                        cf.dlz("master_id", text);
                        cf.dlz("itemcode", ValueConverter.wmh(dataRow4["itemcode"]));
                        cf.dlz("qty", ValueConverter.wmi(dataRow4["qty"]));
                        cf.dlz("uom", ValueConverter.wmh(dataRow4["uom"]));
                        cf.dlz("price", ValueConverter.wmi(dataRow4["price"]));
                        cf.dlz("total", ValueConverter.wmi(dataRow4["total"]));
                        cf.dlz("date_time", DateTime.Now);
                        cf.dlz("discount", ValueConverter.wmh(dataRow4["discount"]));
                        cf.dlz();
                        this.recordGateway.QueueStatusFlag(itemCode, this.storeComboBox.Text, text5, -1 * qty, empty9, ref cf);
                    }
                    else
                    {
                        DataRow dataRow3 = ValueConverter.wlz(dataTable2, "detail_id", text2);
                        string empty7 = ValueConverter.wmh(dataRow3["itemcode"]);
                        string empty8 = ValueConverter.wmh(dataRow3["uom"]);
                        string text5 = ValueConverter.wmh(dataRow4["uom"]);
                        double num6 = ValueConverter.wmi(dataRow3["qty"]);
                        double num7 = ValueConverter.wmi(dataRow4["qty"]);
                        string empty9 = ValueConverter.wmh(dataRow4["sl_code"]);
                        cf.dly(RecordWriter.BatchKind.Update, this.detailsTable);
                        cf.dlz("detail_id", text2);
                        cf.dlz("_id", ValueConverter.wmj(dataRow4["_id"]));
                        cf.dly("detail_id", "pos_id", text2, string.Empty);
                        cf.dlz();
                        // An unchanged line needs a stock move only when the document's store
                        // changed since the last load or save.
                        if (!this.previousStore.Equals(this.storeComboBox.Text))
                        {
                            this.recordGateway.QueueValidateStatus(empty7, this.previousStore, empty8, num6, this.storeComboBox.Text, text5, -1 * num7, empty9, ref cf);
                        }
                    }
                    num2++;
                    ValueConverter.tca(dataTable.Rows.Count, num2, 20, 80);
                }
                dataTable2 = null;
                // As on the insert path, a changed number is passed to vmz before the effect and
                // bill-detail queues are added.
                if (!this.currentReturnNumber.Equals(text))
                {
                    this.referenceUpdater.vmz(this.currentReturnNumber, text, ref cf);
                }
                this.queueFailed = false;
                this.QueueEffectChanges(ref cf);
                this.QueueBillDetailChanges(ref cf);
                if (this.queueFailed)
                {
                    empty = string.Format("Document Number : '{0}' Not Saved", text);
                    MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Runs the whole edit batch; on 0 the form reloads and becomes Saved, otherwise
                // the error text is shown and editMode is left as it was.
                num = cf.dly(out empty2);
                cf = null;
                ValueConverter.wlt(100);
                if (num == 0)
                {
                    this.currentReturnNumber = text;
                    this.previousStore = this.storeComboBox.Text;
                    this.LoadDocument(text);
                    empty = string.Format("Document Number : '{0}' Saved Successfully", text);
                    MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.editMode = ValueConverter.EditMode.Saved;
                    this.ApplyEditMode();
                    this.RefreshSearchForms();
                    ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                    ValueConverter.wlt(100);
                    return;
                }
                empty = string.Format("Document Number : '{0}' Not Saved", text);
                ErrorReporter.ShowTextDialog(empty, empty2);
            }
        }
    }

    /// <summary>
    /// Returns 1 after showing a message when any line's counts disagree, else 0. For each line
    /// with invoice_code "O", qty times the unit factor must equal its bill-detail rows: qty 3 with
    /// factor 12 needs 36. For LTRN lines each "O" component needs qty times factor times the
    /// line's base quantity: 2 × 1 × 36 needs 72 rows whose _id equals the component's detail_id.
    /// </summary>
    private int CheckQuantityMismatches()
    {
        int num = 0;
        string itemCode = string.Empty;
        string text = string.Empty;
        string unit = string.Empty;
        string detailId = string.Empty;
        double factor = 0;
        int quantity = 0;
        int counted = 0;
        int converted = 0;
        int mismatches = 0;
        int baseQuantity = 0;
        // With no items table there is nothing to check, and close or save goes on.
        if (this.itemsTable == null)
        {
            return 0;
        }
        text = "Un-Matching Quantities Count is Found\n";
        foreach (DataRow dataRow in this.itemsTable.Rows)
        {
            quantity = 0;
            baseQuantity = 0;
            detailId = ValueConverter.wmh(dataRow["detail_id"]);
            quantity = ValueConverter.wmj(dataRow["qty"]);
            itemCode = ValueConverter.wmh(dataRow["itemcode"]);
            unit = ValueConverter.wmh(dataRow["uom"]);
            factor = this.recordGateway.FetchScaledValue(itemCode, unit, 1);
            // The factor goes through Convert.ToInt32, so counts are compared as whole numbers in
            // base units.
            quantity *= Convert.ToInt32(factor);
            // The base-unit quantity is kept aside because the component loop below reuses
            // quantity.
            baseQuantity = quantity;
            if (ValueConverter.wmh(dataRow["invoice_code"]).Equals("O"))
            {
                counted = this.CountBillDetails(detailId);
                if (quantity != counted)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "WRN-10235: Mismatching result in ",
                        itemCode,
                        " ",
                        ValueConverter.wmh(dataRow["itemname"]),
                        "\n"
                    });
                    mismatches++;
                }
            }
            if (ValueConverter.wmh(dataRow["sl_code"]).Equals("LTRN"))
            {
                foreach (DataRow dataRow2 in this.quantityTable.Rows)
                {
                    quantity = 0;
                    if (ValueConverter.wmh(dataRow2["paymtd_id"]).Equals(detailId) && ValueConverter.wmh(dataRow2["invoice_code"]).Equals("O"))
                    {
                        quantity = ValueConverter.wmj(dataRow2["qty"]);
                        itemCode = ValueConverter.wmh(dataRow2["accountcode"]);
                        unit = ValueConverter.wmh(dataRow2["uom"]);
                        counted = this.CountBillDetailsById(ValueConverter.wmh(dataRow2["detail_id"]));
                        factor = this.recordGateway.FetchScaledValue(itemCode, unit, 1);
                        converted = quantity * Convert.ToInt32(factor);
                        converted *= baseQuantity;
                        if (converted != counted)
                        {
                            text = string.Concat(new string[]
                            {
                                text,
                                "WRN-09517: Mismatching result for the conversion ",
                                itemCode,
                                " ",
                                ValueConverter.wmh(dataRow2["itemname"]),
                                "\n"
                            });
                            mismatches++;
                        }
                    }
                }
            }
        }
        // This tail is always appended, but the text is shown only when at least one mismatch was
        // found.
        text += "kindly contact ";
        if (mismatches > 0)
        {
            MessageBox.Show(text, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            num = 1;
        }
        return num;
    }

    /// <summary>
    /// Counts bill-detail rows tied to one grid line; the caller compares this with the line's
    /// base-unit quantity.
    /// </summary>
    private int CountBillDetails(string detailId)
    {
        int num = 0;
        foreach (DataRow dataRow in this.billDetailsTable.Rows)
        {
            if (ValueConverter.wmh(dataRow["detail_id"]).Equals(detailId))
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Counts bill-detail rows whose _id equals a component row's detail_id; used for the LTRN
    /// component check.
    /// </summary>
    private int CountBillDetailsById(string id)
    {
        int num = 0;
        foreach (DataRow dataRow in this.billDetailsTable.Rows)
        {
            if (ValueConverter.wmh(dataRow["_id"]).Equals(id))
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Stored rows whose part_id is no longer in billDetailsTable get QueueFilterCommand. Rows
    /// marked "I" get an "IN" audit record, and rows with any other mark are left as stored. A
    /// failed read returns with nothing queued and sets queueFailed, so the save stops.
    /// </summary>
    private void QueueBillDetailChanges(ref RecordWriter batch)
    {
        string returnNumber = string.Empty;
        string partId = string.Empty;
        int num = -1;
        // The rows are read by the number now in the editor, not currentReturnNumber, so after a
        // rename the lookup uses the new number.
        returnNumber = this.returnNumberEdit.Text;
        this.dataAccess.uf("select * from pos_m_sales_return_return_effect where return_number=@return_number;");
        this.dataAccess.uf("@return_number", returnNumber);
        DataTable dataTable = null;
        int num3 = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num3 > 0)
        {
            this.queueFailed = true;
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            partId = ValueConverter.wmh(dataRow["part_id"]);
            string paymentId = ValueConverter.wmh(dataRow["paymentid"]);
            num = ValueConverter.tca(this.billDetailsTable, "part_id", partId);
            if (num == -1)
            {
                this.recordGateway.QueueFilterCommand(partId, paymentId, this.documentType, "O", ref batch);
            }
        }
        foreach (DataRow dataRow2 in this.billDetailsTable.Rows)
        {
            partId = ValueConverter.wmh(dataRow2["part_id"]);
            if (ValueConverter.wmh(dataRow2["status_mark"]).Equals("I"))
            {
                this.recordGateway.QueueAuditRecord(partId, ValueConverter.wmh(dataRow2["itemcode"]), ValueConverter.wmh(dataRow2["detail_id"]), ValueConverter.wmh(dataRow2["_id"]), returnNumber, this.documentType, "IN", ref batch);
            }
        }
    }

    /// <summary>
    /// Brings stored effect rows in line with quantityTable. Stored rows missing from the table are
    /// reversed and deleted, and table rows marked "U", "I" or "N" are updated, inserted or given
    /// new actual_total and actual_discount values. Each change is paired with a gateway call whose
    /// amount is qty times the parent line's actual price.
    /// </summary>
    private void QueueEffectChanges(ref RecordWriter batch)
    {
        double actualPrice = 0;
        string returnNumber = string.Empty;
        string effectId = string.Empty;
        string actualDiscount = string.Empty;
        int num2 = -1;
        returnNumber = this.returnNumberEdit.Text;
        this.dataAccess.uf("select * from pos_o_sales_return_effect where master_id=@master_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        // A failed read sets queueFailed and returns with nothing queued, so SaveDocument abandons
        // the batch.
        int num3 = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num3 > 0)
        {
            this.queueFailed = true;
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            effectId = ValueConverter.wmh(dataRow["detail_id"]);
            num2 = ValueConverter.tca(this.quantityTable, "detail_id", effectId);
            // Components removed from quantityTable get "AVN" criteria entries and a
            // QueueStatusFlag of stored qty times stored actual_total, undoing the negated value
            // queued when they were added.
            if (num2 == -1)
            {
                this.recordGateway.QueueCriteriaCommand(ValueConverter.wmh(dataRow["master_id"]), ValueConverter.wmh(dataRow["detail_id"]), "AVN", "O", ref batch);
                this.recordGateway.QueueStatusFlag(ValueConverter.wmh(dataRow["accountcode"]), this.previousStore, ValueConverter.wmh(dataRow["uom"]), ValueConverter.wmi(dataRow["qty"]) * ValueConverter.wmi(dataRow["actual_total"]), ValueConverter.wmh(dataRow["uom_code"]), ref batch);
                batch.dly(RecordWriter.BatchKind.Delete, "pos_o_sales_return_effect");
                batch.dly("detail_id", "pos_id", effectId, string.Empty);
                batch.dlz();
            }
        }
        foreach (DataRow dataRow2 in this.quantityTable.Rows)
        {
            effectId = ValueConverter.wmh(dataRow2["detail_id"]);
            string parentId = ValueConverter.wmh(dataRow2["paymtd_id"]);
            // ValueConverter.tca is given the parent line's id and fills actualPrice and
            // actualDiscount, which every branch below then writes into the effect row.
            ValueConverter.tca(this.itemsTable, parentId, ref actualPrice, ref actualDiscount);
            if (ValueConverter.wmh(dataRow2["status_mark"]).Equals("U"))
            {
                DataRow dataRow3 = ValueConverter.wlz(dataTable, "detail_id", effectId);
                string oldCode = ValueConverter.wmh(dataRow3["accountcode"]);
                string oldUnit = ValueConverter.wmh(dataRow3["uom"]);
                string newUnit = ValueConverter.wmh(dataRow2["uom"]);
                double oldQty = ValueConverter.wmi(dataRow3["qty"]);
                double newQty = ValueConverter.wmi(dataRow2["qty"]);
                string slCode = ValueConverter.wmh(dataRow2["sl_code"]);
                double oldPrice = ValueConverter.wmi(dataRow3["actual_total"]);
                batch.dly(RecordWriter.BatchKind.Update, "pos_o_sales_return_effect");
                batch.dlz("detail_id", ValueConverter.wmh(dataRow2["detail_id"]));
                batch.dlz("paymtd_id", ValueConverter.wmh(dataRow2["paymtd_id"]));
                batch.dlz("master_id", returnNumber);
                batch.dlz("sl_code", this.documentType);
                batch.dlz("itemcode", ValueConverter.wmh(dataRow2["itemcode"]));
                batch.dlz("accountcode", ValueConverter.wmh(dataRow2["accountcode"]));
                batch.dlz("qty", ValueConverter.wmi(dataRow2["qty"]));
                batch.dlz("uom", ValueConverter.wmh(dataRow2["uom"]));
                batch.dlz("price", ValueConverter.wmi(dataRow2["price"]));
                batch.dlz("actual_total", actualPrice);
                batch.dlz("actual_discount", actualDiscount);
                batch.dlz("total", ValueConverter.wmi(dataRow2["total"]));
                batch.dlz("date_time", DateTime.Now);
                batch.dly("detail_id", "pos_id", effectId, string.Empty);
                batch.dlz();
                // Old and new amounts are each qty times price: stored 2 × 5 passes 10 at
                // previousStore, and new 3 × 5 passes -15 at the current store.
                this.recordGateway.QueueValidateStatus(oldCode, this.previousStore, oldUnit, oldQty * oldPrice, this.storeComboBox.Text, newUnit, -1 * newQty * actualPrice, slCode, ref batch);
            }
            else if (ValueConverter.wmh(dataRow2["status_mark"]).Equals("I"))
            {
                string code = ValueConverter.wmh(dataRow2["accountcode"]);
                string unit = ValueConverter.wmh(dataRow2["uom"]);
                double qty = ValueConverter.wmi(dataRow2["qty"]);
                string slCode = ValueConverter.wmh(dataRow2["sl_code"]);
                batch.dly(RecordWriter.BatchKind.Insert, "pos_o_sales_return_effect");
                batch.dlz("detail_id", ValueConverter.wmh(dataRow2["detail_id"]));
                batch.dlz("paymtd_id", ValueConverter.wmh(dataRow2["paymtd_id"]));
                batch.dlz("master_id", returnNumber);
                batch.dlz("sl_code", this.documentType);
                batch.dlz("itemcode", ValueConverter.wmh(dataRow2["itemcode"]));
                batch.dlz("accountcode", ValueConverter.wmh(dataRow2["accountcode"]));
                batch.dlz("qty", ValueConverter.wmi(dataRow2["qty"]));
                batch.dlz("uom", ValueConverter.wmh(dataRow2["uom"]));
                batch.dlz("price", ValueConverter.wmi(dataRow2["price"]));
                batch.dlz("actual_total", actualPrice);
                batch.dlz("actual_discount", actualDiscount);
                batch.dlz("total", ValueConverter.wmi(dataRow2["total"]));
                batch.dlz("date_time", DateTime.Now);
                batch.dlz();
                // A new component books qty times the parent's actual price, negated: qty 2 at
                // price 4 passes -8.
                this.recordGateway.QueueStatusFlag(code, this.storeComboBox.Text, unit, -1 * qty * actualPrice, slCode, ref batch);
            }
            else
            {
                // Unchanged components still get the parent's current price and discount and a
                // stock move, because editing the parent line's price changes their amount.
                DataRow dataRow3 = ValueConverter.wlz(dataTable, "detail_id", effectId);
                string oldCode = ValueConverter.wmh(dataRow3["accountcode"]);
                string oldUnit = ValueConverter.wmh(dataRow3["uom"]);
                string newUnit = ValueConverter.wmh(dataRow2["uom"]);
                double oldQty = ValueConverter.wmi(dataRow3["qty"]);
                double newQty = ValueConverter.wmi(dataRow2["qty"]);
                string slCode = ValueConverter.wmh(dataRow2["sl_code"]);
                double oldPrice = ValueConverter.wmi(dataRow3["actual_total"]);
                batch.dly(RecordWriter.BatchKind.Update, "pos_o_sales_return_effect");
                batch.dlz("actual_total", actualPrice);
                batch.dlz("actual_discount", actualDiscount);
                batch.dly("detail_id", "pos_id", effectId, string.Empty);
                batch.dlz();
                this.recordGateway.QueueValidateStatus(oldCode, this.previousStore, oldUnit, oldQty * oldPrice, this.storeComboBox.Text, newUnit, -1 * newQty * actualPrice, slCode, ref batch);
            }
        }
    }

    /// <summary>
    /// Fills the header from the stored master row, then the bill-detail, line and component tables
    /// in that order, and ends in Saved. When the read fails or finds no row the form is left as it
    /// was.
    /// </summary>
    private void LoadDocument(string returnNumber)
    {
        this.dataAccess.uf("select * from pos_o_sales_return_master where master_id=@master_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        if (dataTable != null && dataTable.Rows.Count > 0)
        {
            this.returnNumberEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0]["master_id"]);
            this.documentEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0]["doc_invoice"]);
            this.storeComboBox.EditValue = ValueConverter.wmh(dataTable.Rows[0]["from_code"]);
            this.returnDateEdit.EditValue = ValueConverter.tca(dataTable.Rows[0]["doc_date"]);
            this.remarksEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0]["remarks"]);
            this.grandTotalEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0]["amount"]);
            this.salesLookUp.EditValue = ValueConverter.wmh(dataTable.Rows[0]["client_account"]);
            // Stock reversals in later saves are queued against this store, so it is captured as
            // loaded.
            this.previousStore = this.storeComboBox.Text;
            this.LoadBillDetails(returnNumber);
            this.LoadDetails(returnNumber);
            this.LoadQuantities(returnNumber);
            // Saved is set after all loads because filling the fields raises change handlers that
            // call MarkAsModified; setting it last leaves the document in Saved.
            this.editMode = ValueConverter.EditMode.Saved;
            this.ApplyEditMode();
            // Called with null arguments only to refresh button states and item-code editing for
            // the current selection.
            this.OnSelectionChanged(null, null);
        }
    }

    /// <summary>
    /// Rebuilds itemsTable from the stored lines, all marked "N", rebinds the grid and recomputes
    /// totals.
    /// </summary>
    private void LoadDetails(string returnNumber)
    {
        this.dataAccess.uf("select * from pos_o_sales_return_details where master_id=@master_id order by detail_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        this.CreateItemsTable();
        if (dataTable != null)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = this.itemsTable.NewRow();
                // The number wlw derives from each detail_id is tracked so lastLineNumber ends at
                // the largest, and lines added later get higher numbers.
                int num2 = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(dataTable.Rows[i]["detail_id"])));
                dataRow["detail_id"] = ValueConverter.wmh(dataTable.Rows[i]["detail_id"]);
                dataRow["status_mark"] = "N";
                dataRow["invoice_code"] = ValueConverter.wmh(dataTable.Rows[i]["invoice_code"]);
                dataRow["sl_code"] = ValueConverter.wmh(dataTable.Rows[i]["sl_code"]);
                dataRow["_id"] = ValueConverter.wmj(dataTable.Rows[i]["_id"]);
                dataRow["itemcode"] = ValueConverter.wmh(dataTable.Rows[i]["itemcode"]);
                dataRow["itemname"] = ValueConverter.wmh(dataTable.Rows[i]["itemname"]);
                dataRow["qty"] = ValueConverter.wmi(dataTable.Rows[i]["qty"]);
                dataRow["uom"] = ValueConverter.wmh(dataTable.Rows[i]["uom"]);
                dataRow["price"] = ValueConverter.wmi(dataTable.Rows[i]["price"]);
                dataRow["total"] = ValueConverter.wmi(dataTable.Rows[i]["total"]);
                dataRow["discount"] = ValueConverter.wmh(dataTable.Rows[i]["discount"]);
                dataRow["subtotal"] = ValueConverter.wmh(dataTable.Rows[i]["subtotal"]);
                this.itemsTable.Rows.Add(dataRow);
                if (num2 > this.lastLineNumber)
                {
                    this.lastLineNumber = num2;
                }
            }
        }
        this.itemsGrid.DataSource = this.itemsTable;
        this.RecalculateTotals();
        dataTable = null;
    }

    /// <summary>
    /// Copies stored bill-detail links into billDetailsTable marked "N"; paymentid becomes
    /// detail_id and returnpaymentid becomes _id, the two keys used by the count helpers.
    /// </summary>
    private void LoadBillDetails(string returnNumber)
    {
        this.dataAccess.uf("select * from pos_m_sales_return_return_effect where return_number=@master_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        this.CreateBillDetailsTable();
        if (dataTable != null)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = this.billDetailsTable.NewRow();
                dataRow["detail_id"] = ValueConverter.wmh(dataTable.Rows[i]["paymentid"]);
                dataRow["_id"] = ValueConverter.wmh(dataTable.Rows[i]["returnpaymentid"]);
                dataRow["status_mark"] = "N";
                dataRow["itemcode"] = ValueConverter.wmh(dataTable.Rows[i]["itemcode"]);
                dataRow["part_id"] = ValueConverter.wmh(dataTable.Rows[i]["part_id"]);
                this.billDetailsTable.Rows.Add(dataRow);
            }
        }
        dataTable = null;
    }

    /// <summary>
    /// Loads only effect rows for this number with sl_code equal to documentType. The stored
    /// uom_code goes into the table's sl_code column, so components keep it through to save.
    /// </summary>
    private void LoadQuantities(string returnNumber)
    {
        this.dataAccess.uf("select * from pos_o_sales_return_effect where master_id=@master_id and sl_code=@doc_type;");
        this.dataAccess.uf("@master_id", returnNumber);
        this.dataAccess.uf("@doc_type", this.documentType);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        this.CreateQuantityTable();
        if (dataTable != null)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = this.quantityTable.NewRow();
                dataRow["detail_id"] = ValueConverter.wmh(dataTable.Rows[i]["detail_id"]);
                dataRow["paymtd_id"] = ValueConverter.wmh(dataTable.Rows[i]["paymtd_id"]);
                dataRow["status_mark"] = "N";
                dataRow["invoice_code"] = ValueConverter.wmh(dataTable.Rows[i]["invoice_code"]);
                dataRow["sl_code"] = ValueConverter.wmh(dataTable.Rows[i]["uom_code"]);
                dataRow["itemcode"] = ValueConverter.wmh(dataTable.Rows[i]["itemcode"]);
                dataRow["accountcode"] = ValueConverter.wmh(dataTable.Rows[i]["accountcode"]);
                dataRow["itemname"] = ValueConverter.wmh(dataTable.Rows[i]["itemname"]);
                dataRow["qty"] = ValueConverter.wmi(dataTable.Rows[i]["qty"]);
                dataRow["uom"] = ValueConverter.wmh(dataTable.Rows[i]["uom"]);
                dataRow["actual_total"] = ValueConverter.wmi(dataTable.Rows[i]["actual_total"]);
                dataRow["actual_discount"] = ValueConverter.wmh(dataTable.Rows[i]["actual_discount"]);
                dataRow["price"] = ValueConverter.wmi(dataTable.Rows[i]["price"]);
                dataRow["total"] = ValueConverter.wmi(dataTable.Rows[i]["total"]);
                this.quantityTable.Rows.Add(dataRow);
            }
        }
        dataTable = null;
    }

    /// <summary>
    /// Removes the document. A new one was never stored, so only its number is passed to
    /// referenceUpdater.wpn. A stored one gets one batch: gateway command, effect and detail
    /// reversals, then the detail and master deletes. Either way the form ends in Deleted.
    /// </summary>
    private void DeleteDocument(bool askUser)
    {
        // Only stored documents need the SALESRETN Delete right; a new one can always be
        // discarded.
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Saved)
        {
            bool flag = this.permissionChecker.jzt("SALESRETN", PermissionChecker.AccessLevel.Delete, true);
            if (!flag)
            {
                return;
            }
        }
        RecordWriter cf = null;
        string text = string.Empty;
        int num = 0;
        string text2 = this.returnNumberEdit.Text.Trim();
        string displayNumber = this.returnNumberEdit.Text.Trim();
        ValueConverter.wlt(0);
        // OnFormClosing passes false so an unsaved new document is dropped without a second
        // question.
        if (askUser)
        {
            if (this.editMode == ValueConverter.EditMode.New)
            {
                text = string.Format("Do You Want To Delete Return Number {0} ?", displayNumber);
            }
            else if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Saved)
            {
                text = string.Format("Do You Want To Delete Sales {0} ?", displayNumber);
            }
            if (MessageBox.Show(text, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        if (this.editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.wlt(50);
            this.referenceUpdater.wpn(displayNumber);
            this.editMode = ValueConverter.EditMode.Deleted;
            this.ApplyEditMode();
            ValueConverter.wlt(100);
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Saved)
        {
            cf = new RecordWriter();
            string empty2 = string.Empty;
            ValueConverter.wlt(30);
            this.recordGateway.QueueSimpleCommand(text2, this.documentType, "O", ref cf);
            ValueConverter.wlt(50);
            this.QueueEffectReversal(text2, ref cf);
            this.QueueDetailReversal(text2, ref cf);
            ValueConverter.wlt(60);
            cf.dly(RecordWriter.BatchKind.Delete, this.detailsTable);
            cf.dly("master_id", "pos_id", text2, string.Empty);
            cf.dlz();
            ValueConverter.wlt(80);
            cf.dly(RecordWriter.BatchKind.Delete, this.masterTable);
            cf.dly("master_id", "pos_id", text2, string.Empty);
            cf.dlz();
            // Nothing is deleted unless the whole batch returns 0; on failure the form stays as it
            // was and the error text is shown.
            num = cf.dly(out empty2);
            cf = null;
            if (num == 0)
            {
                this.RefreshSearchForms();
                this.referenceUpdater.wpn(displayNumber);
                this.editMode = ValueConverter.EditMode.Deleted;
                this.ApplyEditMode();
                ValueConverter.wlt(100);
                return;
            }
            text = string.Format("Document Number : '{0}' Not deleted", displayNumber);
            ErrorReporter.ShowTextDialog(text, empty2);
        }
    }

    /// <summary>
    /// Queues a delete for each stored effect row and a QueueStatusFlag of qty times actual_total
    /// at previousStore, the opposite sign of what was queued when the rows were created. A failed
    /// read returns with nothing queued, and the delete batch goes on without it.
    /// </summary>
    private void QueueEffectReversal(string returnNumber, ref RecordWriter batch)
    {
        string effectId = string.Empty;
        this.dataAccess.uf("select * from pos_o_sales_return_effect where master_id=@master_id order by detail_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            effectId = ValueConverter.wmh(dataRow["detail_id"]);
            string unitCode = ValueConverter.wmh(dataRow["uom_code"]);
            batch.dly(RecordWriter.BatchKind.Delete, "pos_o_sales_return_effect");
            batch.dly("detail_id", "pos_id", effectId, string.Empty);
            batch.dlz();
            this.recordGateway.QueueStatusFlag(ValueConverter.wmh(dataRow["accountcode"]), this.previousStore, ValueConverter.wmh(dataRow["uom"]), ValueConverter.wmi(dataRow["qty"]) * ValueConverter.wmi(dataRow["actual_total"]), unitCode, ref batch);
        }
    }

    /// <summary>
    /// Queues deletes for every effect row whose paymtd_id is the removed line's detail_id, so an
    /// LTRN line taken off the grid leaves no component rows behind.
    /// </summary>
    private void QueueLineEffectRemoval(string returnNumber, string detailId, ref RecordWriter batch)
    {
        string effectId = string.Empty;
        this.dataAccess.uf("select * from pos_o_sales_return_effect where master_id=@master_id and paymtd_id=@detail_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        this.dataAccess.uf("@detail_id", detailId);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            effectId = ValueConverter.wmh(dataRow["detail_id"]);
            batch.dly(RecordWriter.BatchKind.Delete, "pos_o_sales_return_effect");
            batch.dly("detail_id", "pos_id", effectId, string.Empty);
            batch.dlz();
        }
    }

    /// <summary>
    /// Queues QueueStatusFlag with the stored quantity for each row of pos_d_sales_return_details
    /// under this return number; a failed read or no table queues nothing.
    /// </summary>
    private void QueueDetailReversal(string returnNumber, ref RecordWriter batch)
    {
        this.dataAccess.uf("select * from pos_d_sales_return_details where return_number=@master_id;");
        this.dataAccess.uf("@master_id", returnNumber);
        DataTable dataTable = null;
        int num = this.dataAccess.uf("select_or_update_records", ref dataTable);
        if (num > 0)
        {
            return;
        }
        if (dataTable == null)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            this.recordGateway.QueueStatusFlag(ValueConverter.wmh(dataRow["item_code"]), this.previousStore, ValueConverter.wmh(dataRow["unit"]), ValueConverter.wmi(dataRow["quantity"]), ValueConverter.wmh(dataRow["sl_code"]), ref batch);
        }
        dataTable = null;
    }

    /// <summary>
    /// Adds one quantityTable row marked "I" for each row FetchTable returns for an LTRN item,
    /// linked to its line through paymtd_id. Price starts at 0, so total is 0 until save applies
    /// the parent's price. Ids join return number, document, item code, clock ticks and a sequence,
    /// so two components get sequences 1 and 2.
    /// </summary>
    private void AddComponentRows(string itemCode, string parentId)
    {
        int sequence = 1;
        DataTable components = this.recordGateway.FetchTable(itemCode);
        foreach (DataRow dataRow in components.Rows)
        {
            string unit = ValueConverter.wmh(dataRow["uom"]);
            double quantity = ValueConverter.wmi(dataRow["qty"]);
            double price = 0;
            double total = quantity * price;
            string componentId = string.Concat(new object[]
            {
                this.returnNumberEdit.Text,
                "-",
                this.documentEdit.Text,
                "-",
                itemCode,
                "-",
                DateTime.Now.Ticks.ToString(),
                "-",
                sequence
            });
            DataRow dataRow2 = this.quantityTable.NewRow();
            dataRow2["itemcode"] = itemCode;
            dataRow2["invoice_code"] = ValueConverter.wmh(dataRow["invoice_code"]);
            dataRow2["sl_code"] = ValueConverter.wmh(dataRow["uom_code"]);
            dataRow2["status_mark"] = "I";
            dataRow2["detail_id"] = componentId;
            dataRow2["paymtd_id"] = parentId;
            dataRow2["accountcode"] = ValueConverter.wmh(dataRow["accountcode"]);
            dataRow2["itemname"] = ValueConverter.wmh(dataRow["itemname"]);
            dataRow2["qty"] = quantity;
            dataRow2["uom"] = unit;
            dataRow2["price"] = price;
            dataRow2["total"] = total;
            this.quantityTable.Rows.Add(dataRow2);
            sequence++;
        }
    }

    /// <summary>
    /// tcb and tcc are called around the save in that order.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        this.SaveDocument();
        ValueConverter.tcc();
    }

    /// <summary>
    /// Needs the SALESRETN Add right. A document still in New or Edit blocks a fresh one with a
    /// message; otherwise the form is cleared, set to New and given a number.
    /// </summary>
    private void OnAddNewClick(object sender, EventArgs e)
    {
        bool flag = this.permissionChecker.jzt("SALESRETN", PermissionChecker.AccessLevel.Add, true);
        if (!flag)
        {
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
        {
            string empty = string.Empty;
            empty = string.Format("Return document number : '{0}' already exist, Change Document Number.", this.returnNumberEdit.EditValue);
            MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        this.ResetForm();
        this.editMode = ValueConverter.EditMode.New;
        this.ApplyEditMode();
        this.AssignNewReturnNumber();
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        this.DeleteDocument(true);
        ValueConverter.tcc();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Removes the first selected line after confirmation. For LTRN lines the component rows and
    /// their bill-detail links go with it; for others only the line's bill-detail links. Any
    /// failure reading the cells leaves the item code empty, so nothing is removed.
    /// </summary>
    private void OnRemoveLineClick(object sender, EventArgs e)
    {
        int num = -1;
        string empty = string.Empty;
        string empty2 = string.Empty;
        string empty3 = string.Empty;
        string empty4 = string.Empty;
        try
        {
            num = this.itemsView.GetSelectedRows()[0];
            empty = this.itemsView.GetRowCellValue(num, "itemcode").ToString();
            empty2 = this.itemsView.GetRowCellValue(num, "detail_id").ToString();
            empty4 = this.itemsView.GetRowCellValue(num, "sl_code").ToString();
        }
        catch (Exception)
        {
        }
        if (empty.Equals(string.Empty))
        {
            return;
        }
        empty3 = string.Format("Do You Want To Delete Item {0} ?", empty);
        if (MessageBox.Show(empty3, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.itemsView.DeleteRow(num);
            if (empty4.Equals("LTRN"))
            {
                ValueConverter.tca(this.billDetailsTable, this.quantityTable, empty2);
                ValueConverter.wme(this.quantityTable, empty2);
            }
            else
            {
                ValueConverter.tcb(this.billDetailsTable, empty2);
            }
            // wmd is given the bound table after the row is gone and before totals are rebuilt.
            ValueConverter.wmd((DataTable)this.itemsGrid.DataSource);
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens CreditDialog for the selected line with its quantity turned into a count by
    /// FetchScaledValue, sharing billDetailsTable, so rows changed there count in
    /// CheckQuantityMismatches. Lines with invoice_code "n0" are refused.
    /// </summary>
    private void OnPackingClick(object sender, EventArgs e)
    {
        int num = -1;
        string empty = string.Empty;
        string empty2 = string.Empty;
        string detailId = string.Empty;
        string empty4 = string.Empty;
        string text = string.Empty;
        double num2 = 0;
        double pcount = 0;
        try
        {
            num = this.itemsView.GetSelectedRows()[0];
            empty = this.itemsView.GetRowCellValue(num, "itemcode").ToString();
            detailId = this.itemsView.GetRowCellValue(num, "detail_id").ToString();
            empty4 = this.itemsView.GetRowCellValue(num, "uom").ToString();
            text = this.itemsView.GetRowCellValue(num, "invoice_code").ToString();
            num2 = (double)this.itemsView.GetRowCellValue(num, "qty");
        }
        catch (Exception)
        {
        }
        if (empty.Equals(string.Empty))
        {
            empty2 = "Please Select an Item";
            MessageBox.Show(empty2, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (text.Equals("n0"))
        {
            empty2 = "Can't set Quantity on free product!";
            MessageBox.Show(empty2, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        pcount = this.recordGateway.FetchScaledValue(empty, empty4, num2);
        CreditDialog pq = new CreditDialog(empty, detailId, null, this.currentReturnNumber, pcount, this.documentType, this.billDetailsTable);
        pq.ssz(this.storeComboBox.Text);
        pq.ShowDialog();
        // Only a dialog for which wli returns true marks a Saved document as modified.
        if (pq.wli())
        {
            this.MarkAsModified();
        }
    }

    /// <summary>
    /// Opens LineItemsForm for the selected line with the shared component and bill-detail tables,
    /// passing FetchDoubleValue for the item and unit times qty (price 4 × qty 3 gives 12). The
    /// adjusted amount it returns is written back as the line's price.
    /// </summary>
    private void OnItemClick(object sender, EventArgs e)
    {
        int num = -1;
        LineItemsForm pl = null;
        string empty = string.Empty;
        double price = 0;
        string detailId = string.Empty;
        string empty2 = string.Empty;
        string empty3 = this.returnNumberEdit.Text;
        string empty4 = string.Empty;
        string empty5 = string.Empty;
        double num2 = 0;
        double num3 = 0;
        try
        {
            num = this.itemsView.GetSelectedRows()[0];
            empty = this.itemsView.GetRowCellValue(num, "itemcode").ToString();
            price = ValueConverter.wmi(this.itemsView.GetRowCellValue(num, "price"));
            detailId = this.itemsView.GetRowCellValue(num, "detail_id").ToString();
            num2 = Convert.ToDouble(this.itemsView.GetRowCellValue(num, "qty"));
            empty5 = this.itemsView.GetRowCellValue(num, "uom").ToString();
        }
        catch (Exception)
        {
        }
        if (empty.Equals(string.Empty))
        {
            empty2 = "Select an Item!";
            MessageBox.Show(empty2, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        double actualprice = this.recordGateway.FetchDoubleValue(empty, empty5);
        num3 = actualprice * num2;
        pl = new LineItemsForm(this.quantityTable, this.billDetailsTable, detailId, empty, empty3, this.documentType, empty4, AppSettings.UserId, 0, num3);
        pl.SetDetailTitle(this.storeComboBox.Text);
        pl.SetAdjustedAmount(price);
        pl.SetAdjustedReadOnly(this.priceColumn.ReadOnly);
        pl.ShowDialog();
        price = pl.GetAdjustedAmount();
        this.itemsView.SetRowCellValue(num, "price", price);
        this.MarkAsModified();
    }

    /// <summary>
    /// Sets editing and buttons for the first selected row. Item codes can be typed only on the
    /// new-item row, Packing only for invoice_code "O", and Item only for LTRN lines. Any pending
    /// totals are refreshed, then the item's picture, stock caption and unit list are loaded.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int num = -1;
        string empty = string.Empty;
        string empty2 = string.Empty;
        string slCode = string.Empty;
        try
        {
            num = this.itemsView.GetSelectedRows()[0];
            empty = this.itemsView.GetRowCellValue(num, "itemcode").ToString();
            empty2 = this.itemsView.GetRowCellValue(num, "invoice_code").ToString();
            slCode = this.itemsView.GetRowCellValue(num, "sl_code").ToString();
        }
        catch (Exception)
        {
        }
        // A read failure leaves num at -1, which is treated like the new-item row and allows
        // item-code editing.
        if (num < 0)
        {
            this.itemCodeColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.itemCodeColumn.OptionsColumn.AllowEdit = false;
        }
        if (this.totalsDirty)
        {
            this.RecalculateTotals();
            this.totalsDirty = false;
        }
        if (empty.Equals(string.Empty))
        {
            this.packingButton.Enabled = false;
            this.itemButton.Enabled = false;
            return;
        }
        if (empty2.Equals("O"))
        {
            this.packingButton.Enabled = true;
        }
        else
        {
            this.packingButton.Enabled = false;
        }
        if (slCode.Equals("LTRN"))
        {
            this.itemButton.Enabled = true;
        }
        else
        {
            this.itemButton.Enabled = false;
        }
        this.itemCodeColumn.OptionsColumn.AllowEdit = false;
        this.recordGateway.LoadImageAndCaption(empty, this.itemPicture, this.stockLabel);
        this.allocationEngine.msv(this.uomRepositoryCombo, empty);
    }

    /// <summary>
    /// Reacts to a grid cell edit. A new item code fills the line from documentContext and, for a
    /// line without a serial, gives it a detail_id, serial and "I" mark and adds LTRN components.
    /// Edits to qty, price or discount mark stored lines "U". Every path ends by rebuilding totals.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object value = e.Value;
        double num = 0;
        double num2 = 0;
        double num3 = 0;
        string itemName = string.Empty;
        string unit = string.Empty;
        string itemCode = string.Empty;
        string invoiceCode = string.Empty;
        string subtotal = string.Empty;
        string status = string.Empty;
        string slCode = string.Empty;
        int num4 = 0;
        int num5 = -1;
        try
        {
            status = this.itemsView.GetRowCellValue(e.RowHandle, "status_mark").ToString();
        }
        catch (Exception)
        {
        }
        if (e.Column.FieldName.Equals("itemcode"))
        {
            itemCode = this.documentContext.waz();
            itemName = this.documentContext.jzk();
            unit = this.documentContext.jzl();
            invoiceCode = this.documentContext.jzo();
            num2 = this.documentContext.wba();
            slCode = this.documentContext.jzp();
            subtotal = this.documentContext.jzn();
            this.documentContext.jzh();
            // The next serial is one more than the count ValueConverter.tca gives for itemsTable.
            num4 = ValueConverter.tca(this.itemsTable);
            num = 1;
            try
            {
                num = Convert.ToDouble(this.itemsView.GetRowCellValue(e.RowHandle, "qty"));
                num5 = Convert.ToInt32(this.itemsView.GetRowCellValue(e.RowHandle, "_id"));
            }
            catch (Exception)
            {
            }
            string empty7 = string.Empty;
            // A line with no positive serial, or one whose cells could not be read (num5 stays
            // -1), is treated as new and gets fresh ids; existing lines keep theirs and only
            // refresh item fields.
            if (num5 <= 0)
            {
                this.lastLineNumber++;
                num4++;
                empty7 = string.Concat(new string[]
                {
                    this.returnNumberEdit.Text,
                    "-",
                    this.documentEdit.Text,
                    "-",
                    DateTime.Now.Ticks.ToString(),
                    "-",
                    this.lastLineNumber.ToString()
                });
                // The mark is set only while empty, so a line loaded as "N" keeps its mark here.
                if (status.Equals(string.Empty))
                {
                    this.itemsView.SetRowCellValue(e.RowHandle, "status_mark", "I");
                }
                this.itemsView.SetRowCellValue(e.RowHandle, "detail_id", empty7);
                this.itemsView.SetRowCellValue(e.RowHandle, "_id", num4);
                this.itemsView.SetRowCellValue(e.RowHandle, "itemname", itemName);
                this.itemsView.SetRowCellValue(e.RowHandle, "uom", unit);
                this.itemsView.SetRowCellValue(e.RowHandle, "qty", num);
                this.itemsView.SetRowCellValue(e.RowHandle, "invoice_code", invoiceCode);
                this.itemsView.SetRowCellValue(e.RowHandle, "sl_code", slCode);
                this.itemsView.SetRowCellValue(e.RowHandle, "price", num2);
                this.itemsView.SetRowCellValue(e.RowHandle, "subtotal", subtotal);
                this.itemsView.SetRowCellValue(e.RowHandle, "discount", string.Empty);
                this.itemCodeColumn.OptionsColumn.AllowEdit = false;
                // Components are added only here, once per new LTRN line, and are tied to it
                // through the detail_id just built.
                if (slCode.Equals("LTRN"))
                {
                    this.AddComponentRows(itemCode, empty7);
                }
            }
            else
            {
                this.itemsView.SetRowCellValue(e.RowHandle, "itemname", itemName);
                this.itemsView.SetRowCellValue(e.RowHandle, "uom", unit);
                this.itemsView.SetRowCellValue(e.RowHandle, "qty", num);
                this.itemsView.SetRowCellValue(e.RowHandle, "invoice_code", invoiceCode);
                this.itemsView.SetRowCellValue(e.RowHandle, "sl_code", slCode);
                this.itemsView.SetRowCellValue(e.RowHandle, "price", num2);
                this.itemsView.SetRowCellValue(e.RowHandle, "subtotal", subtotal);
                this.itemsView.SetRowCellValue(e.RowHandle, "discount", string.Empty);
            }
            this.allocationEngine.msv(this.uomRepositoryCombo, itemCode);
        }
        else if (e.Column.FieldName.Equals("discount"))
        {
            try
            {
                if (!status.Equals("I"))
                {
                    this.itemsView.SetRowCellValue(e.RowHandle, "status_mark", "U");
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("qty"))
        {
            try
            {
                num2 = Convert.ToDouble(this.itemsView.GetRowCellValue(e.RowHandle, "price"));
                // total is the absolute quantity times price: qty -3 at price 2.5 stores 7.5.
                num = Math.Abs(Convert.ToDouble(value));
                num3 = num * num2;
                this.itemsView.SetRowCellValue(e.RowHandle, "total", num3);
                // Lines inserted in this session keep "I" so save still inserts them instead of
                // updating a row that does not exist.
                if (!status.Equals("I"))
                {
                    this.itemsView.SetRowCellValue(e.RowHandle, "status_mark", "U");
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("price"))
        {
            try
            {
                num2 = Math.Abs(Convert.ToDouble(value));
                num = Math.Abs(Convert.ToDouble(this.itemsView.GetRowCellValue(e.RowHandle, "qty")));
                num3 = num * num2;
                this.itemsView.SetRowCellValue(e.RowHandle, "total", num3);
                if (!status.Equals("I"))
                {
                    this.itemsView.SetRowCellValue(e.RowHandle, "status_mark", "U");
                }
            }
            catch (Exception)
            {
            }
        }
        this.totalsDirty = true;
        this.RecalculateTotals();
    }

    /// <summary>
    /// Validates a line as it is committed. A missing item code marks the row invalid. invoice_code
    /// "O" quantities are rounded down and, for a new row, open CreditDialog. Then qty is stored as
    /// its absolute value: -2.7 with "O" floors to -3 and becomes 3, and without "O" it becomes
    /// 2.7.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        double num = 0;
        double num2 = 0;
        string empty = string.Empty;
        string detailId = string.Empty;
        string empty3 = string.Empty;
        string empty4 = string.Empty;
        try
        {
            num = Convert.ToDouble(this.itemsView.GetRowCellValue(e.RowHandle, "qty"));
            empty = Convert.ToString(this.itemsView.GetRowCellValue(e.RowHandle, "invoice_code"));
            empty3 = Convert.ToString(this.itemsView.GetRowCellValue(e.RowHandle, "itemcode"));
            empty4 = Convert.ToString(this.itemsView.GetRowCellValue(e.RowHandle, "uom"));
            detailId = Convert.ToString(this.itemsView.GetRowCellValue(e.RowHandle, "detail_id"));
        }
        catch (Exception)
        {
        }
        if (empty3.Equals(string.Empty))
        {
            GridColumn column = this.itemsView.Columns["itemcode"];
            e.Valid = false;
            this.itemsView.SetColumnError(column, ValueConverter.szq);
            SendKeys.Send("{HOME}");
        }
        if (empty.Equals("O"))
        {
            num = Math.Floor(num);
            if (this.isNewRow)
            {
                num2 = this.recordGateway.FetchScaledValue(empty3, empty4, num);
                CreditDialog pq = new CreditDialog(empty3, detailId, null, this.currentReturnNumber, num2, this.documentType, this.billDetailsTable);
                pq.ssz(this.storeComboBox.Text);
                pq.ShowDialog();
            }
        }
        num = Math.Abs(num);
        this.itemsView.SetRowCellValue(e.RowHandle, "qty", num);
        this.SetRowEditing(true);
        if (e.RowHandle < 0)
        {
            this.itemCodeColumn.OptionsColumn.AllowEdit = true;
        }
        // Clearing isNewRow here closes the window in which OnValidatingEditor accepts a typed
        // item code.
        this.isNewRow = false;
    }

    /// <summary>
    /// When the focused column is uom, the price is refetched for the new unit before the value is
    /// applied; rows without an item code are skipped.
    /// </summary>
    private void OnCellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        string empty = string.Empty;
        string empty2 = string.Empty;
        string empty3 = string.Empty;
        double price = 0;
        try
        {
            empty = Convert.ToString(this.itemsView.GetRowCellValue(e.RowHandle, "itemcode"));
            empty3 = this.itemsView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (empty.Equals(string.Empty))
        {
            return;
        }
        if (empty3.Equals("uom"))
        {
            empty2 = e.Value.ToString();
            price = this.recordGateway.FetchConvertedAmount(empty, empty2, AppSettings.UserId, 1);
            this.itemsView.SetRowCellValue(e.RowHandle, "price", price);
        }
    }

    /// <summary>
    /// Checks a typed item code. Empty input passes. Codes typed outside the new-item row are
    /// refused with ValueConverter.szv. A lookup result of 0 or 1 stores the found fields in
    /// documentContext and replaces the input with the found code; any other result clears the cell
    /// and shows ValueConverter.szq.
    /// </summary>
    private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        int num = -1;
        string text = string.Empty;
        double pcount = 0;
        string code = string.Empty;
        string itemname = string.Empty;
        string field3 = string.Empty;
        string field4 = string.Empty;
        string field5 = string.Empty;
        string field6 = string.Empty;
        string enteredCode = string.Empty;
        string field7 = string.Empty;
        string field8 = string.Empty;
        try
        {
            text = this.itemsView.FocusedColumn.FieldName;
            num = this.itemsView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        if (!text.Equals("itemcode"))
        {
            return;
        }
        try
        {
            enteredCode = e.Value.ToString().Trim();
        }
        catch (Exception)
        {
        }
        if (enteredCode.Equals(string.Empty))
        {
            return;
        }
        // Only the new-item row may receive an item code; stored lines keep theirs.
        if (!this.isNewRow)
        {
            e.ErrorText = ValueConverter.szv;
            e.Valid = false;
            return;
        }
        int num3 = this.recordGateway.LoadRecordDetailsSimple(enteredCode, this.itemPicture, this.stockLabel, ref code, ref itemname, ref field3, ref field4, ref pcount, ref field5, ref field6, ref field7, ref field8);
        if (num3 == 0 || num3 == 1)
        {
            this.documentContext.jzh(code);
            this.documentContext.jzj(itemname);
            this.documentContext.jzk(field3);
            this.documentContext.jzl(field4);
            this.documentContext.jzo(field5);
            this.documentContext.jzh(pcount);
            this.documentContext.jzp(field6);
            this.documentContext.jzm(field7);
            this.documentContext.jzn(field8);
            // The cell gets the found code, which fires the itemcode branch of OnCellValueChanged
            // that reads the values stored above.
            e.Value = code;
            return;
        }
        SendKeys.Send("{HOME}");
        SendKeys.Send("{HOME}");
        e.ErrorText = ValueConverter.szq;
        e.Value = null;
        e.Valid = false;
    }

    /// <summary>
    /// Marks the grid's new-item row (negative handle) as being filled the first time it starts;
    /// any positive handle clears the mark.
    /// </summary>
    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string empty = string.Empty;
        empty = this.itemsView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!this.isNewRow)
            {
                if (empty.Equals("itemcode"))
                {
                    this.SetRowEditing(false);
                }
                this.isNewRow = true;
                return;
            }
        }
        else
        {
            this.isNewRow = false;
        }
    }

    /// <summary>
    /// Refreshes the time box every second from the one-second clockTimer.
    /// </summary>
    private void OnClockTick(object sender, EventArgs e)
    {
        this.timeEdit.Text = DateTime.Now.ToString("HH:mm:ss");
    }

    /// <summary>
    /// Blocks closing while quantities mismatch. For New or Edit it asks to save: Yes saves and
    /// keeps the form open, Cancel keeps it open, and No on a new document drops it without asking
    /// so its number is released.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        int num = this.CheckQuantityMismatches();
        if (num == 1)
        {
            e.Cancel = true;
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
        {
            string empty = string.Empty;
            empty = string.Format("Save changes for Return Number '{0}' ?", this.returnNumberEdit.EditValue);
            DialogResult dialogResult = MessageBox.Show(empty, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                this.SaveDocument();
                // The close is cancelled even after the save, so the user sees the result and
                // closes again.
                e.Cancel = true;
                return;
            }
            if (dialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (dialogResult == DialogResult.No && this.editMode == ValueConverter.EditMode.New)
            {
                this.DeleteDocument(false);
            }
        }
        ValueConverter.wlx(ValueConverter.taf);
    }

    /// <summary>
    /// Opens ItemPickerForm for the trimmed return number and documentType and disposes it after
    /// the modal dialog closes.
    /// </summary>
    private void OnPrintClick(object sender, EventArgs e)
    {
        string returnNumber = this.returnNumberEdit.Text.Trim();
        using (ItemPickerForm printForm = new ItemPickerForm(returnNumber, this.documentType))
        {
            printForm.ShowDialog();
        }
    }

    /// <summary>
    /// Header edits send a Saved document back to Edit; during a load this is undone by
    /// LoadDocument setting Saved at its end.
    /// </summary>
    private void OnReturnNumberChanged(object sender, EventArgs e)
    {
        this.MarkAsModified();
    }

    private void OnDateChanged(object sender, EventArgs e)
    {
        this.MarkAsModified();
    }

    private void OnRemarksChanged(object sender, EventArgs e)
    {
        this.MarkAsModified();
    }

    private void OnStoreChanged(object sender, EventArgs e)
    {
        this.MarkAsModified();
    }

    /// <summary>
    /// Form-wide keys: Enter moves focus like Tab, F9 adds, F11 saves, F12 deletes, Ctrl+P prints
    /// and Ctrl+End closes, each only while its button is enabled. Page Down switches between the
    /// grid and the Details button, and Page Up returns to the number.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send("{TAB}");
        }
        switch (e.KeyCode)
        {
            case Keys.F9:
                {
                    if (this.addNewButton.Enabled)
                    {
                        this.OnAddNewClick(null, null);
                    }
                    return;
                }
            case Keys.F11:
                {
                    e.Handled = true;
                    if (this.saveButton.Enabled)
                    {
                        this.OnSaveClick(null, null);
                    }
                    return;
                }
            case Keys.F12:
                {
                    e.Handled = true;
                    if (this.deleteButton.Enabled)
                    {
                        this.OnDeleteClick(null, null);
                    }
                    return;
                }
            case Keys.P:
                {
                    if (e.Control && this.printButton.Enabled)
                    {
                        this.OnPrintClick(null, null);
                    }
                    return;
                }
            case Keys.End:
                {
                    if (e.Control)
                    {
                        this.OnCloseClick(null, null);
                    }
                    return;
                }
            case Keys.Next:
                {
                    if (!this.itemsGrid.Focused)
                    {
                        this.itemsGrid.Focus();
                        return;
                    }
                    this.detailsButton.Focus();
                    return;
                }
            case Keys.Prior:
                {
                    this.returnNumberEdit.Focus();
                    return;
                }
            default:
                {
                    return;
                }
        }
    }

    /// <summary>
    /// Delete removes the selected line; every other key is passed to OnFormKeyDown, since
    /// KeyPreview is off while the grid has focus.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.OnRemoveLineClick(null, null);
            return;
        }
        this.OnFormKeyDown(sender, e);
    }

    private void OnReturnNumberEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }

    private void OnReturnDateEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }

    /// <summary>
    /// KeyPreview is turned off so the form does not handle keys a second time; OnGridKeyDown
    /// forwards them instead.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }

    private void OnDetailsEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void OnPackingEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void OnSalesEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
        this.configReader.kac(this.salesLookUp, string.Empty);
    }

    private void OnAddNewEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void OnSaveEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void OnDeleteEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void OnPrintEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void OnCloseEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void OnRemarksEnter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    /// <summary>
    /// Totals are rebuilt each time a grid row is committed.
    /// </summary>
    private void OnRowUpdated(object sender, RowObjectEventArgs e)
    {
        this.RecalculateTotals();
    }

    /// <summary>
    /// NoAction stops the grid's own error prompt for rows failing OnValidateRow and leaves the row
    /// in edit.
    /// </summary>
    private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnViewKeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Restores form-level key handling and applies any totals left pending by cell edits.
    /// </summary>
    private void OnGridLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
        if (this.totalsDirty)
        {
            this.RecalculateTotals();
            this.totalsDirty = false;
        }
    }

    private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Only the new-item row (negative handle) lets the item code be typed; existing lines are
    /// locked to their item.
    /// </summary>
    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            this.itemCodeColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        this.itemCodeColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Corrects a qty or price cell as the editor is assigned: qty -4 becomes 4 and 0 becomes 1, a
    /// negative price becomes its absolute value, and null or DBNull cells are skipped.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        object cellValue = e.CellValue;
        int rowHandle = e.RowHandle;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals("qty"))
        {
            double num = 0;
            num = Convert.ToDouble(cellValue);
            if (num <= 0)
            {
                num = Math.Abs(num);
                if (num == 0)
                {
                    num = 1;
                }
                this.itemsView.SetRowCellValue(rowHandle, fieldName, num);
                return;
            }
        }
        else if (fieldName.Equals("price") || fieldName.Equals("actualprice"))
        {
            double num2 = 0;
            num2 = Convert.ToDouble(cellValue);
            if (num2 < 0)
            {
                num2 = Math.Abs(num2);
                this.itemsView.SetRowCellValue(rowHandle, fieldName, num2);
            }
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns clockTimer, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the panels, header editors, buttons and grid, and binds each event to
    /// its handler here. itemsView gets its thirteen columns with a new-item row at the bottom and
    /// multi-select, and the form gets KeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.packingButton = new SimpleButton();
        this.documentEdit = new TextEdit();
        this.itemPicture = new PictureEdit();
        this.detailsButton = new SimpleButton();
        this.userNameEdit = new TextEdit();
        this.timeEdit = new TextEdit();
        this.returnDateEdit = new DateEdit();
        this.returnNumberEdit = new TextEdit();
        this.itemsGrid = new GridControl();
        this.itemsView = new GridView();
        this.detailIdColumn = new GridColumn();
        this.statusMarkColumn = new GridColumn();
        this.slCodeColumn = new GridColumn();
        this.invoiceCodeColumn = new GridColumn();
        this.serialColumn = new GridColumn();
        this.itemCodeColumn = new GridColumn();
        this.itemCodeRepositoryEdit = new RepositoryItemTextEdit();
        this.itemNameColumn = new GridColumn();
        this.subtotalColumn = new GridColumn();
        this.discountColumn = new GridColumn();
        this.quantityColumn = new GridColumn();
        this.quantityRepositoryEdit = new RepositoryItemTextEdit();
        this.uomColumn = new GridColumn();
        this.uomRepositoryCombo = new RepositoryItemComboBox();
        this.priceColumn = new GridColumn();
        this.priceRepositoryEdit = new RepositoryItemTextEdit();
        this.totalColumn = new GridColumn();
        this.totalRepositoryEdit = new RepositoryItemTextEdit();
        this.bottomCommandPanel = new PanelControl();
        this.addNewButton = new SimpleButton();
        this.printButton = new SimpleButton();
        this.deleteButton = new SimpleButton();
        this.rightCommandPanel = new Panel();
        this.closeButton = new SimpleButton();
        this.saveButton = new SimpleButton();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.bottomPanel = new Panel();
        this.grandTotalPanel = new Panel();
        this.discountEdit = new TextEdit();
        this.discountLabel = new LabelControl();
        this.grandTotalEdit = new TextEdit();
        this.itemButton = new SimpleButton();
        this.remarksEdit = new TextEdit();
        this.remarksLabel = new LabelControl();
        this.headPanel = new Panel();
        this.salesLabel = new LabelControl();
        this.salesLookUp = new LookUpEdit();
        this.storeLabel = new LabelControl();
        this.storeComboBox = new ComboBoxEdit();
        this.returnDateLabel = new LabelControl();
        this.returnNumberLabel = new LabelControl();
        this.rightHeadPanel = new Panel();
        this.documentLabel = new LabelControl();
        this.entryTimeLabel = new LabelControl();
        this.entryDateLabel = new LabelControl();
        this.pictureHoldPanel = new Panel();
        this.stockLabel = new LabelControl();
        this.midPanel = new Panel();
        ((ISupportInitialize)this.documentEdit.Properties).BeginInit();
        ((ISupportInitialize)this.itemPicture.Properties).BeginInit();
        ((ISupportInitialize)this.userNameEdit.Properties).BeginInit();
        ((ISupportInitialize)this.timeEdit.Properties).BeginInit();
        ((ISupportInitialize)this.returnDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.returnDateEdit.Properties).BeginInit();
        ((ISupportInitialize)this.returnNumberEdit.Properties).BeginInit();
        ((ISupportInitialize)this.itemsGrid).BeginInit();
        ((ISupportInitialize)this.itemsView).BeginInit();
        ((ISupportInitialize)this.itemCodeRepositoryEdit).BeginInit();
        ((ISupportInitialize)this.quantityRepositoryEdit).BeginInit();
        ((ISupportInitialize)this.uomRepositoryCombo).BeginInit();
        ((ISupportInitialize)this.priceRepositoryEdit).BeginInit();
        ((ISupportInitialize)this.totalRepositoryEdit).BeginInit();
        ((ISupportInitialize)this.bottomCommandPanel).BeginInit();
        this.bottomCommandPanel.SuspendLayout();
        this.rightCommandPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        this.grandTotalPanel.SuspendLayout();
        ((ISupportInitialize)this.discountEdit.Properties).BeginInit();
        ((ISupportInitialize)this.grandTotalEdit.Properties).BeginInit();
        ((ISupportInitialize)this.remarksEdit.Properties).BeginInit();
        this.headPanel.SuspendLayout();
        ((ISupportInitialize)this.salesLookUp.Properties).BeginInit();
        ((ISupportInitialize)this.storeComboBox.Properties).BeginInit();
        this.rightHeadPanel.SuspendLayout();
        this.pictureHoldPanel.SuspendLayout();
        this.midPanel.SuspendLayout();
        base.SuspendLayout();
        this.packingButton.Location = new Point(90, 6);
        this.packingButton.Name = "SubCategoryButton";
        this.packingButton.Size = new Size(81, 23);
        this.packingButton.TabIndex = 1;
        this.packingButton.TabStop = false;
        this.packingButton.Text = "Packing";
        this.packingButton.Click += new EventHandler(this.OnPackingClick);
        this.packingButton.Enter += new EventHandler(this.OnPackingEnter);
        this.documentEdit.Enabled = false;
        this.documentEdit.Location = new Point(55, 55);
        this.documentEdit.Name = "DocumentTextEdit";
        this.documentEdit.Size = new Size(63, 20);
        this.documentEdit.TabIndex = 1;
        this.itemPicture.Location = new Point(6, 6);
        this.itemPicture.Name = "CustomerPicture";
        this.itemPicture.Properties.NullText = "no picture";
        this.itemPicture.Properties.PictureAlignment = ContentAlignment.TopLeft;
        this.itemPicture.Properties.ReadOnly = true;
        this.itemPicture.Properties.SizeMode = PictureSizeMode.Stretch;
        this.itemPicture.Size = new Size(115, 104);
        this.itemPicture.TabIndex = 0;
        this.detailsButton.Location = new Point(5, 6);
        this.detailsButton.Name = "Find Search";
        this.detailsButton.Size = new Size(81, 23);
        this.detailsButton.TabIndex = 0;
        this.detailsButton.TabStop = false;
        this.detailsButton.Text = "&Details";
        this.detailsButton.Click += new EventHandler(this.OnRemoveLineClick);
        this.detailsButton.Enter += new EventHandler(this.OnDetailsEnter);
        this.userNameEdit.Enabled = false;
        this.userNameEdit.Location = new Point(55, 32);
        this.userNameEdit.Name = "UserNameTextEdit";
        this.userNameEdit.Size = new Size(63, 20);
        this.userNameEdit.TabIndex = 22;
        this.timeEdit.Enabled = false;
        this.timeEdit.Location = new Point(55, 9);
        this.timeEdit.Name = "TimeTextEdit";
        this.timeEdit.Size = new Size(63, 20);
        this.timeEdit.TabIndex = 21;
        this.returnDateEdit.EditValue = null;
        this.returnDateEdit.Location = new Point(82, 32);
        this.returnDateEdit.Name = "ChequeDateTextEdit";
        this.returnDateEdit.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.returnDateEdit.Properties.ValidateOnEnterKey = true;
        this.returnDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton()
        });
        this.returnDateEdit.Size = new Size(129, 20);
        this.returnDateEdit.TabIndex = 2;
        this.returnDateEdit.EditValueChanged += new EventHandler(this.OnDateChanged);
        this.returnDateEdit.Enter += new EventHandler(this.OnReturnDateEnter);
        this.returnNumberEdit.Location = new Point(82, 9);
        this.returnNumberEdit.Name = "DocumentNumberTextEdit";
        this.returnNumberEdit.Properties.MaxLength = 46;
        this.returnNumberEdit.Properties.ValidateOnEnterKey = true;
        this.returnNumberEdit.Size = new Size(129, 20);
        this.returnNumberEdit.TabIndex = 0;
        this.returnNumberEdit.EditValueChanged += new EventHandler(this.OnReturnNumberChanged);
        this.returnNumberEdit.Enter += new EventHandler(this.OnReturnNumberEnter);
        this.itemsGrid.Dock = DockStyle.Fill;
        this.itemsGrid.Location = new Point(0, 0);
        this.itemsGrid.MainView = this.itemsView;
        this.itemsGrid.Name = "ItemsGridControl";
        this.itemsGrid.RepositoryItems.AddRange(new RepositoryItem[]
        {
            this.quantityRepositoryEdit,
            this.uomRepositoryCombo,
            this.itemCodeRepositoryEdit,
            this.priceRepositoryEdit,
            this.totalRepositoryEdit
        });
        this.itemsGrid.Size = new Size(659, 266);
        this.itemsGrid.TabIndex = 1;
        this.itemsGrid.ViewCollection.AddRange(new BaseView[]
        {
            this.itemsView
        });
        this.itemsGrid.Enter += new EventHandler(this.OnGridEnter);
        this.itemsGrid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        this.itemsGrid.Leave += new EventHandler(this.OnGridLeave);
        this.itemsView.Columns.AddRange(new GridColumn[]
        {
            this.detailIdColumn,
            this.statusMarkColumn,
            this.slCodeColumn,
            this.invoiceCodeColumn,
            this.serialColumn,
            this.itemCodeColumn,
            this.itemNameColumn,
            this.subtotalColumn,
            this.discountColumn,
            this.quantityColumn,
            this.uomColumn,
            this.priceColumn,
            this.totalColumn
        });
        this.itemsView.GridControl = this.itemsGrid;
        this.itemsView.Name = "ItemsGridView";
        this.itemsView.OptionsNavigation.AutoMoveRowFocus = false;
        this.itemsView.OptionsNavigation.UseTabKey = false;
        this.itemsView.OptionsSelection.MultiSelect = true;
        this.itemsView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        this.itemsView.OptionsView.ShowGroupPanel = false;
        this.itemsView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        this.itemsView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.itemsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.itemsView.InitNewRow += new InitNewRowEventHandler(this.OnInitNewRow);
        this.itemsView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
        this.itemsView.CellValueChanged += new CellValueChangedEventHandler(this.OnCellValueChanged);
        this.itemsView.CellValueChanging += new CellValueChangedEventHandler(this.OnCellValueChanging);
        this.itemsView.InvalidRowException += new InvalidRowExceptionEventHandler(this.OnInvalidRowException);
        this.itemsView.ValidateRow += new ValidateRowEventHandler(this.OnValidateRow);
        this.itemsView.RowUpdated += new RowObjectEventHandler(this.OnRowUpdated);
        this.itemsView.KeyDown += new KeyEventHandler(this.OnViewKeyDown);
        this.itemsView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.OnValidatingEditor);
        this.detailIdColumn.Caption = "id";
        this.detailIdColumn.FieldName = "detail_id";
        this.detailIdColumn.Name = "Detail _id";
        this.detailIdColumn.Width = 32;
        this.statusMarkColumn.Caption = "status";
        this.statusMarkColumn.FieldName = "status_mark";
        this.statusMarkColumn.Name = "StatusMark";
        this.statusMarkColumn.Width = 30;
        this.slCodeColumn.Caption = "sl_code";
        this.slCodeColumn.FieldName = "sl_code";
        this.slCodeColumn.Name = "SlCode";
        this.invoiceCodeColumn.Caption = "invoice_code";
        this.invoiceCodeColumn.FieldName = "invoice_code";
        this.invoiceCodeColumn.Name = "InvoiceCode";
        this.serialColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.serialColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.serialColumn.Caption = "Sl";
        this.serialColumn.FieldName = "_id";
        this.serialColumn.Name = "Cid";
        this.serialColumn.OptionsColumn.AllowEdit = false;
        this.serialColumn.OptionsColumn.AllowFocus = false;
        this.serialColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.serialColumn.OptionsColumn.ReadOnly = true;
        this.serialColumn.OptionsFilter.AllowAutoFilter = false;
        this.serialColumn.OptionsFilter.AllowFilter = false;
        this.serialColumn.Visible = true;
        this.serialColumn.VisibleIndex = 0;
        this.serialColumn.Width = 23;
        this.itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.itemCodeColumn.Caption = "Code";
        this.itemCodeColumn.ColumnEdit = this.itemCodeRepositoryEdit;
        this.itemCodeColumn.FieldName = "itemcode";
        this.itemCodeColumn.Name = "ItemCode";
        this.itemCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemCodeColumn.OptionsFilter.AllowFilter = false;
        this.itemCodeColumn.Visible = true;
        this.itemCodeColumn.VisibleIndex = 1;
        this.itemCodeColumn.Width = 82;
        this.itemCodeRepositoryEdit.AutoHeight = false;
        this.itemCodeRepositoryEdit.Name = "ItemCodeTextEdit";
        this.itemNameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.itemNameColumn.Caption = "remarks";
        this.itemNameColumn.FieldName = "itemname";
        this.itemNameColumn.Name = "ItemName";
        this.itemNameColumn.OptionsColumn.AllowEdit = false;
        this.itemNameColumn.OptionsColumn.AllowFocus = false;
        this.itemNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.itemNameColumn.OptionsColumn.ReadOnly = true;
        this.itemNameColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemNameColumn.OptionsFilter.AllowFilter = false;
        this.itemNameColumn.Visible = true;
        this.itemNameColumn.VisibleIndex = 2;
        this.itemNameColumn.Width = 202;
        this.subtotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.subtotalColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.subtotalColumn.Caption = "Sub Total";
        this.subtotalColumn.FieldName = "subtotal";
        this.subtotalColumn.Name = "Total";
        this.subtotalColumn.OptionsColumn.AllowEdit = false;
        this.subtotalColumn.OptionsColumn.AllowFocus = false;
        this.subtotalColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.subtotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.subtotalColumn.OptionsFilter.AllowFilter = false;
        this.subtotalColumn.Visible = true;
        this.subtotalColumn.VisibleIndex = 3;
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.discountColumn.Caption = "Discount";
        this.discountColumn.FieldName = "discount";
        this.discountColumn.Name = "DiscountColumn";
        this.discountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Visible = true;
        this.discountColumn.VisibleIndex = 4;
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.quantityColumn.Caption = "qty";
        this.quantityColumn.ColumnEdit = this.quantityRepositoryEdit;
        this.quantityColumn.DisplayFormat.FormatString = "n0";
        this.quantityColumn.DisplayFormat.FormatType = FormatType.Numeric;
        this.quantityColumn.FieldName = "qty";
        this.quantityColumn.Name = "Quantity";
        this.quantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Visible = true;
        this.quantityColumn.VisibleIndex = 5;
        this.quantityColumn.Width = 54;
        this.quantityRepositoryEdit.AutoHeight = false;
        this.quantityRepositoryEdit.Mask.EditMask = "n0";
        this.quantityRepositoryEdit.Mask.MaskType = MaskType.Numeric;
        this.quantityRepositoryEdit.Name = "UOMTextEdit";
        this.uomColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.uomColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.uomColumn.Caption = "uom";
        this.uomColumn.ColumnEdit = this.uomRepositoryCombo;
        this.uomColumn.FieldName = "uom";
        this.uomColumn.Name = "UOM";
        this.uomColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.uomColumn.OptionsFilter.AllowAutoFilter = false;
        this.uomColumn.OptionsFilter.AllowFilter = false;
        this.uomColumn.Visible = true;
        this.uomColumn.VisibleIndex = 6;
        this.uomColumn.Width = 68;
        this.uomRepositoryCombo.AutoHeight = false;
        this.uomRepositoryCombo.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.uomRepositoryCombo.Name = "UOMLookUpEdit";
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.priceColumn.Caption = "price";
        this.priceColumn.ColumnEdit = this.priceRepositoryEdit;
        this.priceColumn.FieldName = "price";
        this.priceColumn.Name = "Price";
        this.priceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Width = 91;
        this.priceRepositoryEdit.AutoHeight = false;
        this.priceRepositoryEdit.Name = "PriceTextEdit";
        this.totalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.totalColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.totalColumn.Caption = "total";
        this.totalColumn.ColumnEdit = this.totalRepositoryEdit;
        this.totalColumn.FieldName = "total";
        this.totalColumn.Name = "ActualPrice";
        this.totalColumn.OptionsColumn.AllowEdit = false;
        this.totalColumn.OptionsColumn.AllowFocus = false;
        this.totalColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.totalColumn.OptionsColumn.ReadOnly = true;
        this.totalColumn.OptionsFilter.AllowAutoFilter = false;
        this.totalColumn.OptionsFilter.AllowFilter = false;
        this.totalColumn.Width = 118;
        this.totalRepositoryEdit.AutoHeight = false;
        this.totalRepositoryEdit.Name = "actualpriceTextEdit";
        this.bottomCommandPanel.BorderStyle = BorderStyles.NoBorder;
        this.bottomCommandPanel.Controls.Add(this.addNewButton);
        this.bottomCommandPanel.Controls.Add(this.printButton);
        this.bottomCommandPanel.Controls.Add(this.deleteButton);
        this.bottomCommandPanel.Controls.Add(this.rightCommandPanel);
        this.bottomCommandPanel.Controls.Add(this.saveButton);
        this.bottomCommandPanel.Dock = DockStyle.Bottom;
        this.bottomCommandPanel.Location = new Point(0, 36);
        this.bottomCommandPanel.Name = "BottomCommandPanel";
        this.bottomCommandPanel.Size = new Size(785, 36);
        this.bottomCommandPanel.TabIndex = 7;
        this.addNewButton.Image = ImageResources.GetImage004();
        this.addNewButton.Location = new Point(7, 6);
        this.addNewButton.Name = "ItemsButton";
        this.addNewButton.Size = new Size(84, 24);
        this.addNewButton.TabIndex = 0;
        this.addNewButton.Text = "&Add New";
        this.addNewButton.Click += new EventHandler(this.OnAddNewClick);
        this.addNewButton.Enter += new EventHandler(this.OnAddNewEnter);
        this.printButton.Image = ImageResources.GetImage120();
        this.printButton.Location = new Point(277, 6);
        this.printButton.Name = "PrintButton";
        this.printButton.Size = new Size(84, 24);
        this.printButton.TabIndex = 3;
        this.printButton.Text = "&Print";
        this.printButton.Click += new EventHandler(this.OnPrintClick);
        this.printButton.Enter += new EventHandler(this.OnPrintEnter);
        this.deleteButton.Image = ImageResources.GetImage008();
        this.deleteButton.Location = new Point(187, 6);
        this.deleteButton.Name = "DeleteButton";
        this.deleteButton.Size = new Size(84, 24);
        this.deleteButton.TabIndex = 2;
        this.deleteButton.Text = "&Delete";
        this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
        this.deleteButton.Enter += new EventHandler(this.OnDeleteEnter);
        this.rightCommandPanel.Controls.Add(this.closeButton);
        this.rightCommandPanel.Dock = DockStyle.Right;
        this.rightCommandPanel.Location = new Point(683, 0);
        this.rightCommandPanel.Name = "RightPanel";
        this.rightCommandPanel.Size = new Size(102, 36);
        this.rightCommandPanel.TabIndex = 5;
        this.closeButton.Image = ImageResources.GetImage157();
        this.closeButton.Location = new Point(12, 6);
        this.closeButton.Name = "SaveButton";
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = "&Close";
        this.closeButton.Click += new EventHandler(this.OnCloseClick);
        this.closeButton.Enter += new EventHandler(this.OnCloseEnter);
        this.saveButton.Image = ImageResources.GetImage137();
        this.saveButton.Location = new Point(97, 6);
        this.saveButton.Name = "CloseButton";
        this.saveButton.Size = new Size(84, 24);
        this.saveButton.TabIndex = 1;
        this.saveButton.Text = "&Save";
        this.saveButton.Click += new EventHandler(this.OnSaveClick);
        this.saveButton.Enter += new EventHandler(this.OnSaveEnter);
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new EventHandler(this.OnClockTick);
        this.bottomPanel.Controls.Add(this.grandTotalPanel);
        this.bottomPanel.Controls.Add(this.itemButton);
        this.bottomPanel.Controls.Add(this.bottomCommandPanel);
        this.bottomPanel.Controls.Add(this.packingButton);
        this.bottomPanel.Controls.Add(this.detailsButton);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 347);
        this.bottomPanel.Name = "BottomPanel";
        this.bottomPanel.Size = new Size(785, 72);
        this.bottomPanel.TabIndex = 2;
        this.grandTotalPanel.Controls.Add(this.discountEdit);
        this.grandTotalPanel.Controls.Add(this.discountLabel);
        this.grandTotalPanel.Controls.Add(this.grandTotalEdit);
        this.grandTotalPanel.Dock = DockStyle.Right;
        this.grandTotalPanel.Location = new Point(287, 0);
        this.grandTotalPanel.Name = "GrandTotalPanel";
        this.grandTotalPanel.Size = new Size(498, 36);
        this.grandTotalPanel.TabIndex = 99;
        this.discountEdit.Enabled = false;
        this.discountEdit.EditValue = new decimal(new int[]
        {
            0,
            0,
            0,
            0
        });
        this.discountEdit.Location = new Point(278, 8);
        this.discountEdit.Name = "DiscountTextEdit";
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatString = "n0";
        this.discountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = "n0";
        this.discountEdit.Properties.Mask.MaskType = MaskType.Numeric;
        this.discountEdit.Size = new Size(83, 20);
        this.discountEdit.TabIndex = 83;
        this.discountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.discountLabel.Location = new Point(210, 11);
        this.discountLabel.Name = "DiscountLabel";
        this.discountLabel.Size = new Size(62, 13);
        this.discountLabel.TabIndex = 82;
        this.discountLabel.Text = "Total Discount";
        this.grandTotalEdit.Enabled = false;
        this.grandTotalEdit.EditValue = new decimal(new int[]
        {
            0,
            0,
            0,
            0
        });
        this.grandTotalEdit.Location = new Point(367, 8);
        this.grandTotalEdit.Name = "GrandTotalTextEdit";
        this.grandTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.grandTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.grandTotalEdit.Properties.DisplayFormat.FormatString = "n0";
        this.grandTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.grandTotalEdit.Properties.Mask.EditMask = "n0";
        this.grandTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
        this.grandTotalEdit.Size = new Size(125, 20);
        this.grandTotalEdit.TabIndex = 7;
        this.grandTotalEdit.Visible = false;
        this.itemButton.Location = new Point(175, 6);
        this.itemButton.Name = "ItemButton";
        this.itemButton.Size = new Size(81, 23);
        this.itemButton.TabIndex = 98;
        this.itemButton.TabStop = false;
        this.itemButton.Text = "&Item";
        this.itemButton.Click += new EventHandler(this.OnItemClick);
        this.remarksEdit.Location = new Point(326, 9);
        this.remarksEdit.Name = "RemarksTextEdit";
        this.remarksEdit.Size = new Size(189, 20);
        this.remarksEdit.TabIndex = 10;
        this.remarksEdit.EditValueChanged += new EventHandler(this.OnRemarksChanged);
        this.remarksEdit.Enter += new EventHandler(this.OnRemarksEnter);
        this.remarksLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.remarksLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.remarksLabel.Location = new Point(245, 12);
        this.remarksLabel.Name = "RemarksLabel";
        this.remarksLabel.Size = new Size(75, 13);
        this.remarksLabel.TabIndex = 60;
        this.remarksLabel.Text = "Remarks";
        this.headPanel.Controls.Add(this.salesLabel);
        this.headPanel.Controls.Add(this.salesLookUp);
        this.headPanel.Controls.Add(this.storeLabel);
        this.headPanel.Controls.Add(this.remarksEdit);
        this.headPanel.Controls.Add(this.remarksLabel);
        this.headPanel.Controls.Add(this.storeComboBox);
        this.headPanel.Controls.Add(this.returnDateLabel);
        this.headPanel.Controls.Add(this.returnNumberLabel);
        this.headPanel.Controls.Add(this.rightHeadPanel);
        this.headPanel.Controls.Add(this.returnNumberEdit);
        this.headPanel.Controls.Add(this.returnDateEdit);
        this.headPanel.Dock = DockStyle.Top;
        this.headPanel.Location = new Point(0, 0);
        this.headPanel.Name = "HeadPanel";
        this.headPanel.Size = new Size(785, 81);
        this.headPanel.TabIndex = 0;
        this.salesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.salesLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.salesLabel.Location = new Point(244, 35);
        this.salesLabel.Name = "SalesLabel";
        this.salesLabel.Size = new Size(76, 13);
        this.salesLabel.TabIndex = 71;
        this.salesLabel.Text = "Connected Sales";
        this.salesLookUp.Location = new Point(326, 32);
        this.salesLookUp.Name = "SalesLookUpEdit";
        this.salesLookUp.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.salesLookUp.Properties.NullText = string.Empty;
        this.salesLookUp.Size = new Size(126, 20);
        this.salesLookUp.TabIndex = 70;
        this.salesLookUp.Enter += new EventHandler(this.OnSalesEnter);
        this.storeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.storeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.storeLabel.Location = new Point(15, 58);
        this.storeLabel.Name = "StoreLabel";
        this.storeLabel.Size = new Size(63, 13);
        this.storeLabel.TabIndex = 67;
        this.storeLabel.Text = "Store";
        this.storeComboBox.Location = new Point(82, 55);
        this.storeComboBox.Name = "DeliverAtComboBox";
        this.storeComboBox.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.storeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.storeComboBox.Properties.ValidateOnEnterKey = true;
        this.storeComboBox.Size = new Size(129, 20);
        this.storeComboBox.TabIndex = 11;
        this.storeComboBox.SelectedIndexChanged += new EventHandler(this.OnStoreChanged);
        this.returnDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.returnDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.returnDateLabel.Location = new Point(4, 35);
        this.returnDateLabel.Name = "DateLabel";
        this.returnDateLabel.Size = new Size(76, 13);
        this.returnDateLabel.TabIndex = 56;
        this.returnDateLabel.Text = "Return Date";
        this.returnNumberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.returnNumberLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.returnNumberLabel.Location = new Point(4, 12);
        this.returnNumberLabel.Name = "ChequeNoLabel";
        this.returnNumberLabel.Size = new Size(76, 13);
        this.returnNumberLabel.TabIndex = 55;
        this.returnNumberLabel.Text = "Return Number";
        this.rightHeadPanel.Controls.Add(this.documentLabel);
        this.rightHeadPanel.Controls.Add(this.entryTimeLabel);
        this.rightHeadPanel.Controls.Add(this.entryDateLabel);
        this.rightHeadPanel.Controls.Add(this.timeEdit);
        this.rightHeadPanel.Controls.Add(this.userNameEdit);
        this.rightHeadPanel.Controls.Add(this.documentEdit);
        this.rightHeadPanel.Dock = DockStyle.Right;
        this.rightHeadPanel.Location = new Point(659, 0);
        this.rightHeadPanel.Name = "RightHeadPanel";
        this.rightHeadPanel.Size = new Size(126, 81);
        this.rightHeadPanel.TabIndex = 54;
        this.documentLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.documentLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.documentLabel.Location = new Point(4, 58);
        this.documentLabel.Name = "DocNumberLabel";
        this.documentLabel.Size = new Size(47, 13);
        this.documentLabel.TabIndex = 67;
        this.documentLabel.Text = "Document";
        this.entryTimeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.entryTimeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.entryTimeLabel.Location = new Point(0, 35);
        this.entryTimeLabel.Name = "UserNameLabel";
        this.entryTimeLabel.Size = new Size(51, 13);
        this.entryTimeLabel.TabIndex = 61;
        this.entryTimeLabel.Text = "Entry Time";
        this.entryDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.entryDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.entryDateLabel.Location = new Point(0, 12);
        this.entryDateLabel.Name = "TimeLabel";
        this.entryDateLabel.Size = new Size(51, 13);
        this.entryDateLabel.TabIndex = 60;
        this.entryDateLabel.Text = "Entry Date";
        this.pictureHoldPanel.Controls.Add(this.stockLabel);
        this.pictureHoldPanel.Controls.Add(this.itemPicture);
        this.pictureHoldPanel.Dock = DockStyle.Right;
        this.pictureHoldPanel.Location = new Point(659, 81);
        this.pictureHoldPanel.Name = "PictureHoldPanel";
        this.pictureHoldPanel.Size = new Size(126, 266);
        this.pictureHoldPanel.TabIndex = 9;
        this.stockLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.stockLabel.Location = new Point(10, 116);
        this.stockLabel.Name = "MaximumInventoryLabel";
        this.stockLabel.Size = new Size(4, 13);
        this.stockLabel.TabIndex = 37;
        this.stockLabel.Text = "-";
        this.midPanel.Controls.Add(this.itemsGrid);
        this.midPanel.Dock = DockStyle.Fill;
        this.midPanel.Location = new Point(0, 81);
        this.midPanel.Name = "MidPanel";
        this.midPanel.Size = new Size(659, 266);
        this.midPanel.TabIndex = 1;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(785, 419);
        base.Controls.Add(this.midPanel);
        base.Controls.Add(this.pictureHoldPanel);
        base.Controls.Add(this.headPanel);
        base.Controls.Add(this.bottomPanel);
        base.KeyPreview = true;
        base.Name = "POSSales";
        this.Text = "Debit Note";
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        base.Load += new EventHandler(this.OnFormLoad);
        base.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
        ((ISupportInitialize)this.documentEdit.Properties).EndInit();
        ((ISupportInitialize)this.itemPicture.Properties).EndInit();
        ((ISupportInitialize)this.userNameEdit.Properties).EndInit();
        ((ISupportInitialize)this.timeEdit.Properties).EndInit();
        ((ISupportInitialize)this.returnDateEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.returnDateEdit.Properties).EndInit();
        ((ISupportInitialize)this.returnNumberEdit.Properties).EndInit();
        ((ISupportInitialize)this.itemsGrid).EndInit();
        ((ISupportInitialize)this.itemsView).EndInit();
        ((ISupportInitialize)this.itemCodeRepositoryEdit).EndInit();
        ((ISupportInitialize)this.quantityRepositoryEdit).EndInit();
        ((ISupportInitialize)this.uomRepositoryCombo).EndInit();
        ((ISupportInitialize)this.priceRepositoryEdit).EndInit();
        ((ISupportInitialize)this.totalRepositoryEdit).EndInit();
        ((ISupportInitialize)this.bottomCommandPanel).EndInit();
        this.bottomCommandPanel.ResumeLayout(false);
        this.rightCommandPanel.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        this.grandTotalPanel.ResumeLayout(false);
        ((ISupportInitialize)this.discountEdit.Properties).EndInit();
        ((ISupportInitialize)this.grandTotalEdit.Properties).EndInit();
        ((ISupportInitialize)this.remarksEdit.Properties).EndInit();
        this.headPanel.ResumeLayout(false);
        ((ISupportInitialize)this.salesLookUp.Properties).EndInit();
        ((ISupportInitialize)this.storeComboBox.Properties).EndInit();
        this.rightHeadPanel.ResumeLayout(false);
        this.pictureHoldPanel.ResumeLayout(false);
        this.pictureHoldPanel.PerformLayout();
        this.midPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}

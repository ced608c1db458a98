/*
 * Edits one order document, made of a header, a grid of item rows and two companion tables, and
 * writes it back through a single RecordWriter batch. The form moves through the
 * ValueConverter.EditMode states New, Edit, Saved and Deleted. ApplyMode turns each state into
 * button and read-only settings, and MarkEdited drops Saved back to Edit when a field or a total
 * changes. Grid events keep detailTable current: they give new rows a generated id, a row-state
 * marker and computed amounts, while remainTable and linkTable hold rows tied to detail ids.
 * SaveOrder and DeleteOrder compare these in-memory tables with the stored rows and queue inserts,
 * updates, deletes and opposite-signed RecordGateway calls for the source and the target. They
 * then pass the whole batch to hs.dly(out errorMsg).
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed class OrderForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// dataAccess is driven in one pattern throughout this form: two uf calls, then a uf call with
    /// a ref DataTable. Every caller here returns early when that last call gives a result above 0
    /// and does not touch the table.
    /// </summary>
    DataAccess dataAccess = null;
    AllocationEngine allocationEngine = null;
    ConfigReader configReader = null;
    /// <summary>
    /// Built with ownerKey. It supplies the number put into txtOrderNo by AssignNewNumber (vna), is
    /// queued into the batch when the number box differs from currentOrderNo (vmz), and is handed
    /// the number after a delete or a discarded new order (wpn).
    /// </summary>
    ReferenceUpdater2 referenceUpdater = null;
    RecordGateway recordGateway = null;

    /// <summary>
    /// detailTable is the grid's data source and holds one row per item, keyed by the column bound
    /// to colId. remainTable rows carry a detail or link row id in that same id column;
    /// CountRemainRows counts them by it. linkTable rows point at a parent detail row through a
    /// separate parent-id column; AddLinkRows creates them and LoadLinks reloads them.
    /// </summary>
    DataTable detailTable = null;
    DataTable remainTable = null;
    DataTable linkTable = null;

    private PermissionChecker permissionChecker = null;

    /// <summary>
    /// Highest sequence number seen so far. CreateDetailTable resets it to 0, LoadDetails raises it
    /// to the largest loaded value, and CellValueChanged increments it for each new row and appends
    /// it to the new row id, so two rows made in one session never share that suffix.
    /// </summary>
    private int lastSequence;
    /// <summary>
    /// Set by gridViewDetails_InitNewRow when the new-item row starts and cleared at the end of
    /// gridViewDetails_ValidateRow. While it is false, ValidatingEditor rejects any item code, and
    /// ValidateRow skips the CreditDialog.
    /// </summary>
    private bool newRowPending;
    /// <summary>
    /// Sum of the quantity column as of the last UpdateTotals run. SaveOrder writes this field into
    /// the header rather than re-summing the grid.
    /// </summary>
    private double totalQuantity;
    private ValueConverter.EditMode currentMode;
    /// <summary>
    /// Set after every cell change. The next SelectionChanged or grid Leave event reruns
    /// UpdateTotals once and then clears it.
    /// </summary>
    private bool totalsDirty;

    /// <summary>
    /// headerTable and detailTableName are passed to RecordWriter as the target tables. ownerKey
    /// goes to ReferenceUpdater2, to the RecordGateway queue calls and into each link row written
    /// by QueueLinkChanges.
    /// </summary>
    private string headerTable = StringLookup.alk(-374817134);
    private string detailTableName = StringLookup.alk(-374817054);
    private string ownerKey = StringLookup.alk(-374457175);
    /// <summary>
    /// currentOrderNo is the number the order was issued or loaded under. SaveOrder compares it
    /// with the box to decide on renumbering, and uses it to address the stored header and old
    /// detail rows. originalSource and originalTarget keep the combo texts from the last load or
    /// save, and are used when earlier postings are reversed.
    /// </summary>
    private string currentOrderNo = string.Empty;
    private string originalSource = string.Empty;
    private string originalTarget = string.Empty;
    /// <summary>
    /// ValidatingEditor fills pendingItem with the looked-up item, and the item code branch of
    /// CellValueChanged reads it back into the row. selectedItem keeps the code, unit and kind of
    /// the current row for the ConfirmQuantityChange checks.
    /// </summary>
    private DocumentContext pendingItem = new DocumentContext();
    private DocumentContext selectedItem = new DocumentContext();

    private IContainer components;
    private PanelControl buttonPanel;
    private System.Windows.Forms.Panel exitPanel;
    private SimpleButton btnDelete;
    private SimpleButton btnExit;
    private SimpleButton btnSave;
    private GridControl gridDetails;
    private GridView gridViewDetails;
    private DateEdit dateOrder;
    private TextEdit txtOrderNo;
    private TextEdit txtClock;
    private TextEdit txtBranch;
    private GridColumn colSequence;
    private GridColumn colItemCode;
    private GridColumn colItemName;
    private GridColumn colQuantity;
    private GridColumn colUnit;
    private SimpleButton btnItems;
    private SimpleButton btnNew;
    private SimpleButton btnRemoveRow;
    private GridColumn colId;
    private GridColumn colRowState;
    private System.Windows.Forms.Timer timerClock;
    private PictureEdit picItem;
    private RepositoryItemTextEdit repoQuantity;
    private TextEdit txtUser;
    private SimpleButton btnCredit;
    private GridColumn colItemType;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel picturePanel;
    private LabelControl lblItemCaption;
    private System.Windows.Forms.Panel infoPanel;
    private LabelControl lblOrderNo;
    private LabelControl lblDate;
    private LabelControl lblBranch;
    private LabelControl lblClock;
    private LabelControl lblRemark;
    private TextEdit txtRemark;
    private LabelControl lblSource;
    private ComboBoxEdit cboSource;
    private RepositoryItemComboBox repoUnit;
    private RepositoryItemTextEdit repoItemCode;
    private System.Windows.Forms.Panel gridPanel;
    private GridColumn colKind;
    private LabelControl lblWarehouse;
    private LookUpEdit lookWarehouse;
    private LabelControl lblTarget;
    private ComboBoxEdit cboTarget;
    private TextEdit txtTotalQuantity;
    private LabelControl lblTotal;
    private System.Windows.Forms.Panel totalPanel;
    private LabelControl lblUser;
    private GridColumn colPrice;
    private RepositoryItemTextEdit repoPrice;
    private GridColumn colAmount;
    private RepositoryItemTextEdit repoAmount;
    private TextEdit txtTotalAmount;

    /// <summary>
    /// Opens an empty order in New mode. InitializeComponent must come first because ApplyMode sets
    /// button properties. permissionChecker must exist before ApplyMode, since the New case calls
    /// SetReadOnly, which queries it. The order number is issued later, in OrderForm_Load.
    /// </summary>
    public OrderForm()
    {
        InitializeComponent();
        currentMode = ValueConverter.EditMode.New;
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(ownerKey);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        permissionChecker = new PermissionChecker();
        ApplyMode();
        currentOrderNo = string.Empty;
    }
    /// <summary>
    /// Opens an existing order in Edit mode. Only the number is stored here; OrderForm_Load reads
    /// the order after ResetForm has rebuilt the tables.
    /// </summary>
    public OrderForm(string orderNo)
    {
        InitializeComponent();
        currentMode = ValueConverter.EditMode.Edit;
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(ownerKey);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        permissionChecker = new PermissionChecker();
        ApplyMode();
        currentOrderNo = orderNo;
    }


    /// <summary>
    /// ResetForm runs first in both modes so the tables and controls start clean. In Edit mode,
    /// LoadOrder ends in Saved when the header is found, which leaves fields as ApplyMode(Saved)
    /// set them. SetReadOnly(false) then reopens the editable fields. If no header is found, the
    /// mode stays Edit on an empty form.
    /// </summary>
    private void OrderForm_Load(object sender, EventArgs e)
    {
        ResetForm();
        if (currentMode == ValueConverter.EditMode.New)
        {
            AssignNewNumber();
            return;
        }
        if (currentMode == ValueConverter.EditMode.Edit)
        {
            LoadOrder(currentOrderNo);
            SetReadOnly(false);
        }
    }
    /// <summary>
    /// Quantity, price and amount are typed as double so that UpdateTotals and the amount
    /// arithmetic read numbers; the other columns are added without a type, which DataTable makes
    /// string. lastSequence is reset here, so LoadDetails must call this before its loop raises the
    /// value again.
    /// </summary>
    private void CreateDetailTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringLookup.alk(-374597183));
        detailTable.Columns.Add(StringLookup.alk(-374597164));
        detailTable.Columns.Add(StringLookup.alk(-374597339));
        detailTable.Columns.Add(StringLookup.alk(-374521051));
        detailTable.Columns.Add(StringLookup.alk(-374572288));
        detailTable.Columns.Add(StringLookup.alk(-374597320));
        detailTable.Columns.Add(StringLookup.alk(-374550112));
        detailTable.Columns.Add(StringLookup.alk(-374602098));
        detailTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        detailTable.Columns.Add(StringLookup.alk(-374550140));
        detailTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        detailTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));

        lastSequence = 0;
    }
    /// <summary>
    /// Five columns: the id column that CountRemainRows matches, the row-state column, the item
    /// code column, and two more. The key column read by QueueRemainChanges is the one used to
    /// compare with stored rows.
    /// </summary>
    private void CreateRemainTable()
    {
        remainTable = null;
        remainTable = new DataTable(StringLookup.alk(-374537635));
        remainTable.Columns.Add(StringLookup.alk(-374597164));
        remainTable.Columns.Add(StringLookup.alk(-374801493));
        remainTable.Columns.Add(StringLookup.alk(-374597339));
        remainTable.Columns.Add(StringLookup.alk(-374550112));
        remainTable.Columns.Add(StringLookup.alk(-374851023));
    }
    /// <summary>
    /// Mirrors the detail columns and adds the parent-id column, a link code column and the two
    /// columns that QueueLinkChanges fills from the parent detail row.
    /// </summary>
    private void CreateLinkTable()
    {
        linkTable = null;
        linkTable = new DataTable(StringLookup.alk(-374817038));
        linkTable.Columns.Add(StringLookup.alk(-374597164));
        linkTable.Columns.Add(StringLookup.alk(-374801315));
        linkTable.Columns.Add(StringLookup.alk(-374521051));
        linkTable.Columns.Add(StringLookup.alk(-374572288));
        linkTable.Columns.Add(StringLookup.alk(-374597339));
        linkTable.Columns.Add(StringLookup.alk(-374550112));
        linkTable.Columns.Add(StringLookup.alk(-374521626));
        linkTable.Columns.Add(StringLookup.alk(-374602098));
        linkTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
        linkTable.Columns.Add(StringLookup.alk(-374550140));
        linkTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
        linkTable.Columns.Add(StringLookup.alk(-374817084), typeof(double));
        linkTable.Columns.Add(StringLookup.alk(-374817068));
        linkTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
    }



    /// <summary>
    /// New disables New, Items and Credit and opens fields for editing. Saved disables Save until
    /// MarkEdited moves the form back to Edit. Deleted empties the form through ResetForm before
    /// locking it with SetReadOnly(true). The Delete button switches between two image-and-text
    /// pairs: one for New and Deleted, the other for Edit and Saved. The Edit case leaves btnCredit
    /// as it was; SelectionChanged sets it per row.
    /// </summary>
    private void ApplyMode()
    {
        switch (currentMode)
        {
            case ValueConverter.EditMode.New:

                btnNew.Enabled = false;
                btnItems.Enabled = false;

                btnDelete.Enabled = true;
                btnSave.Enabled = true;

                btnCredit.Enabled = false;

                btnDelete.Image = ImageResources.GetImage008();
                btnDelete.Text = StringLookup.alk(-374583887);

                SetReadOnly(false);

                break;
            case ValueConverter.EditMode.Edit:

                btnNew.Enabled = true;
                btnItems.Enabled = true;

                btnDelete.Enabled = true;
                btnSave.Enabled = true;

                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.alk(-374574324);

                break;
            case ValueConverter.EditMode.Saved:
                btnNew.Enabled = true;
                btnItems.Enabled = true;

                btnDelete.Enabled = true;
                btnSave.Enabled = false;

                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.alk(-374574324);

                break;
            case ValueConverter.EditMode.Deleted:

                btnNew.Enabled = true;
                btnItems.Enabled = false;

                btnDelete.Enabled = false;
                btnSave.Enabled = false;

                btnCredit.Enabled = false;
                btnDelete.Image = ImageResources.GetImage008();
                ResetForm();
                btnDelete.Text = StringLookup.alk(-374583887);
                SetReadOnly(true);
                ValueConverter.wlx(ValueConverter.tah);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Order matters here. allocationEngine.msy fills both combo boxes before their texts are
    /// copied into originalSource and originalTarget, and the three tables are created before
    /// detailTable is bound to the grid. Changing control values here can raise the
    /// EditValueChanged handlers, which call MarkEdited. That only has an effect in Saved mode, and
    /// btnNew_Click sets New right after calling this method.
    /// </summary>
    private void ResetForm()
    {
        configReader = new ConfigReader();
        lookWarehouse.EditValue = configReader.kab(StringLookup.alk(-374574853));
        txtOrderNo.Text = string.Empty;
        txtUser.EditValue = AppSettings.buo;
        dateOrder.EditValue = System.DateTime.Now;
        txtRemark.Text = string.Empty;
        gridDetails.DataSource = null;
        txtBranch.EditValue = PermissionChecker.BranchId;
        picItem.Image = null;
        txtTotalQuantity.EditValue = new decimal(0);
        ValueConverter.tca(txtTotalQuantity);
        ValueConverter.wlx(ValueConverter.taf);
        allocationEngine.msy(cboSource);
        allocationEngine.msy(cboTarget);
        configReader.kac(lookWarehouse, string.Empty);
        CreateDetailTable();
        CreateRemainTable();
        CreateLinkTable();
        originalSource = cboSource.Text;
        originalTarget = cboTarget.Text;
        picturePanel.Visible = AppSettings.bwx;
        ValueConverter.tcc(repoQuantity);
        ValueConverter.tcc(repoPrice);
        ValueConverter.tcc(repoAmount);

        if (currentMode == ValueConverter.EditMode.New)
        {
            ValueConverter.tcb(dateOrder);
        }
        else
        {
            ValueConverter.tca(dateOrder);
        }

        colItemCode.OptionsColumn.AllowEdit = true;
        gridDetails.DataSource = detailTable;
        totalsDirty = false;
        cboTarget.Enabled = true;
    }
    /// <summary>
    /// Two permission queries can override the argument. When permissionChecker.jzt returns true
    /// for ChangeCode, the number and date stay read-only even for readOnly false. When it returns
    /// true for View on the second key, the warehouse lookup stays read-only. The grid itself is
    /// disabled, not just made read-only, when readOnly is true.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        bool state = permissionChecker.jzt(StringLookup.alk(-374817244), PermissionChecker.AccessLevel.ChangeCode, true);
        if (state == true)
        {
            txtOrderNo.Properties.ReadOnly = true;
            dateOrder.Properties.ReadOnly = true;
        }
        else
        {
            txtOrderNo.Properties.ReadOnly = readOnly;
            dateOrder.Properties.ReadOnly = readOnly;
        }


        cboSource.Properties.ReadOnly = readOnly;
        cboTarget.Properties.ReadOnly = readOnly;


        txtRemark.Properties.ReadOnly = readOnly;

        btnRemoveRow.Enabled = !readOnly;
        gridDetails.Enabled = !readOnly;

        state = permissionChecker.jzt(StringLookup.alk(-374802446), PermissionChecker.AccessLevel.View, false);
        if (state == true)
        {
            lookWarehouse.Properties.ReadOnly = true;
        }
        else
        {
            lookWarehouse.Properties.ReadOnly = readOnly;
        }
    }



    private void SetEditingState(bool editing)
    {
    }


    /// <summary>
    /// Only Saved moves to Edit, re-enabling Save through ApplyMode. New and Edit stay as they are,
    /// and Deleted stays Deleted, so edits after a delete do not bring Save back.
    /// </summary>
    private void MarkEdited()
    {
        if (currentMode == ValueConverter.EditMode.Saved)
        {

            currentMode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }


    /// <summary>
    /// Looks through Application.OpenForms for any form whose Name equals the looked-up name, casts
    /// it to RefreshableForm4 and calls eqt. SaveOrder and DeleteOrder call this after their batch
    /// returns 0.
    /// </summary>
    private void RefreshOpenLists()
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.Name.Equals(StringLookup.alk(-374817232)))
            {
                RefreshableForm4 frm = (RefreshableForm4)form;
                frm.eqt();
            }
        }
    }
    /// <summary>
    /// currentOrderNo takes the issued number so SaveOrder can later tell whether the user typed a
    /// different one.
    /// </summary>
    private void AssignNewNumber()
    {
        txtOrderNo.Text = referenceUpdater.vna();
        currentOrderNo = txtOrderNo.Text;
    }
    /// <summary>
    /// Sums the amount and quantity columns of the bound table through ValueConverter.wmi. For rows
    /// with quantities 2 and 3 and amounts 10.5 and 4.25, totalQuantity becomes 5 and totalAmount
    /// 14.75 before rounding. With no bound table, it returns after zeroing totalQuantity and
    /// leaves the boxes alone. MarkEdited at the end means any recount in Saved mode reopens Save.
    /// </summary>
    private void UpdateTotals()
    {
        DataTable stt = (DataTable)gridDetails.DataSource;
        double totalAmount = 0;
        totalQuantity = 0;
        if (stt == null)
        {
            return;
        }
        foreach (DataRow drow in stt.Rows)
        {
            totalAmount += ValueConverter.wmi(drow[StringLookup.alk(-374600381)]);
            totalQuantity += ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
        }
        // Math.Round(double, int) rounds to AppSettings.UserName decimal places and throws
        // ArgumentOutOfRangeException outside 0 to 15.
        totalAmount = Math.Round(totalAmount, AppSettings.UserName);
        txtTotalQuantity.EditValue = totalQuantity;
        txtTotalAmount.EditValue = totalAmount;

        MarkEdited();
    }
    /// <summary>
    /// Checks run in a fixed order: modify permission in Edit mode, non-blank number, date,
    /// warehouse, source differing from target, a non-empty grid, then CheckLinkedQuantities. Each
    /// failed check shows a warning, focuses the control where there is one, and returns before
    /// anything is queued.
    /// </summary>
    private void SaveOrder()
    {
        string msgboxString;
        bool result;
        int dbresult = -1;
        string errorMsg = string.Empty;

        if (currentMode == ValueConverter.EditMode.Edit)
        {
            result = permissionChecker.jzt(StringLookup.alk(-374817244), PermissionChecker.AccessLevel.Modify, true);
            if (result == false)
                return;
        }
        msgboxString = string.Empty;
        dbresult = -1;


        string orderNo = txtOrderNo.Text.Trim();

        if (txtOrderNo.Text.Trim().Equals(string.Empty))
        {
            msgboxString = StringLookup.alk(-374597448);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtOrderNo.Focus();
            return;
        }
        if (dateOrder.EditValue == null)
        {
            msgboxString = StringLookup.alk(-374597485);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateOrder.Focus();
            return;
        }
        if (lookWarehouse.EditValue.ToString().Equals(string.Empty))
        {
            msgboxString = StringLookup.alk(-374817256);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lookWarehouse.Focus();
            return;
        }
        // Compares the two EditValue strings. If source and target match, the paired RecordGateway
        // calls below would get the same place with a negative and a positive quantity.
        if (cboSource.EditValue.ToString().Equals(cboTarget.EditValue.ToString()))
        {
            msgboxString = StringLookup.alk(-374817162);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            cboTarget.Focus();
            return;
        }


        DataTable dt = (DataTable)gridDetails.DataSource;
        if (dt == null)
        {
            msgboxString = StringLookup.alk(-374601382);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (dt.Rows.Count == 0)
        {
            msgboxString = StringLookup.alk(-374601382);
            MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        ValueConverter.wlt(10);
        // CheckLinkedQuantities has already shown its own list of mismatches when it returns 1.
        dbresult = CheckLinkedQuantities();
        if (dbresult == 1)
        {
            return;
        }

        DateTime insertTime = System.DateTime.Now;
        int eleCount = 0;


        if (currentMode == ValueConverter.EditMode.New)
        {
            // A result of 1 for the number stops a new order with a warning that names the number
            // and puts focus back in the number box.
            dbresult = dataAccess.uf(headerTable, StringLookup.alk(-374597610), orderNo);
            if (dbresult == 1)
            {
                msgboxString = string.Format(StringLookup.alk(-374597532), orderNo);
                MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOrderNo.Focus();
                return;
            }

            // When the date is editable, the stored time is the picked day with the current hour,
            // minute and second. When the date is read-only, for example through the ChangeCode
            // check in SetReadOnly, recordGateway.FetchLastUpdateTime supplies the time instead.
            if (dateOrder.Properties.ReadOnly == false)
            {
                DateTime dtt = dateOrder.DateTime;
                insertTime = new DateTime(dtt.Year, dtt.Month, dtt.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            }
            else
            {
                insertTime = recordGateway.FetchLastUpdateTime();
            }

            RecordWriter hs = new RecordWriter();

            hs.dly(RecordWriter.BatchKind.Insert, headerTable);
            hs.dlz(StringLookup.alk(-374597610), orderNo);
            hs.dlz(StringLookup.alk(-374601691), txtUser.EditValue);
            hs.dlz(StringLookup.alk(-374817197), cboSource.EditValue);
            hs.dlz(StringLookup.alk(-374802751), cboTarget.EditValue);
            hs.dlz(StringLookup.alk(-374600762), insertTime);
            hs.dlz(StringLookup.alk(-374572288), ownerKey);
            hs.dlz(StringLookup.alk(-374600856), txtRemark.EditValue.ToString());
            hs.dlz(StringLookup.alk(-374802883), totalQuantity);
            hs.dlz(StringLookup.alk(-374601723), txtBranch.EditValue);
            hs.dlz(StringLookup.alk(-374572788), DateTime.Now);
            hs.dlz(StringLookup.alk(-374589048), lookWarehouse.EditValue);
            hs.dlz(StringLookup.alk(-374601703), AppSettings.bvj);

            hs.dlz();

            ValueConverter.wlt(20);
            // dbresult still holds the number check result here. Detail rows are queued when it is
            // 0, and any other value that is not 1 skips them but still reaches the commit below.
            if (dbresult == 0)
            {
                foreach (DataRow drow in dt.Rows)
                {
                    string itemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
                    string unit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);
                    double amount = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
                    string strGx = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

                    hs.dly(RecordWriter.BatchKind.Insert, detailTableName);

                    hs.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(drow[StringLookup.alk(-374597164)]));
                    hs.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(drow[StringLookup.alk(-374597320)]));
                    hs.dlz(StringLookup.alk(-374597610), orderNo);
                    hs.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(drow[StringLookup.alk(-374550112)]));
                    hs.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(drow[StringLookup.alk(-374601142)]));
                    hs.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(drow[StringLookup.alk(-374550140)]));
                    hs.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(drow[StringLookup.alk(-374550213)]));
                    hs.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(drow[StringLookup.alk(-374600381)]));
                    hs.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    hs.dlz();

                    // Each new row queues its quantity negated against the source and positive
                    // against the target. A row of 4 passes -4 with cboSource.Text and +4 with
                    // cboTarget.Text, in the same unit.
                    recordGateway.QueueValidateStatus(itemCode, cboSource.Text, unit, -1 * amount, cboTarget.Text, unit, amount, strGx, ref hs);


                    eleCount++;
                    ValueConverter.tca((double)dt.Rows.Count, eleCount, 20, 80);

                }
            }
            // A number typed over the issued one queues vmz with the old and new numbers in the
            // same batch.
            if (currentOrderNo.Equals(orderNo) == false)
            {
                referenceUpdater.vmz(currentOrderNo, orderNo, ref hs);
            }

            // Remain and link changes go into the same RecordWriter, so they are part of the one
            // hs.dly(out) call.
            QueueRemainChanges(ref hs);
            QueueLinkChanges(ref hs);
            // Commits every queued header, detail, stock, remain and link change as one batch. A result
            // of 0 means success.
            dbresult = hs.dly(out errorMsg);
            hs = null;
            // On a 0 result, the saved number and combo texts become the new baseline, and
            // LoadOrder re-reads the stored order so rows get the loaded marker. The form then
            // moves to Saved.
            if (dbresult == 0)
            {
                currentOrderNo = orderNo;
                originalSource = cboSource.Text;
                originalTarget = cboTarget.Text;
                LoadOrder(orderNo);


                msgboxString = string.Format(StringLookup.alk(-374597671), orderNo);
                MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
                currentMode = ValueConverter.EditMode.Saved;
                ApplyMode();

                RefreshOpenLists();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                return;
            }
            // A -2 result moves the form to Edit mode. The next save then takes the update path
            // instead of inserting a header again. Either failure result shows errorMsg through
            // ErrorReporter.
            if (dbresult == -2)
            {
                currentMode = ValueConverter.EditMode.Edit;
            }
            msgboxString = string.Format(StringLookup.alk(-374536529), orderNo);
            ErrorReporter.ShowTextDialog(msgboxString, errorMsg);
            return;
        }

        // Unlike the New path, the stored time keeps the date editor's own time of day.
        if (currentMode == ValueConverter.EditMode.Edit)
        {
            DateTime dtt = dateOrder.DateTime;
            insertTime = new DateTime(dtt.Year, dtt.Month, dtt.Day, dtt.Hour, dtt.Minute, dtt.Second);

            RecordWriter hs = new RecordWriter();
            hs.dly(RecordWriter.BatchKind.Update, headerTable);
            hs.dlz(StringLookup.alk(-374597610), orderNo);
            hs.dlz(StringLookup.alk(-374600762), insertTime);
            hs.dlz(StringLookup.alk(-374572288), ownerKey);
            hs.dlz(StringLookup.alk(-374817197), cboSource.EditValue);
            hs.dlz(StringLookup.alk(-374802751), cboTarget.EditValue);
            hs.dlz(StringLookup.alk(-374600856), txtRemark.EditValue.ToString());
            hs.dlz(StringLookup.alk(-374802883), totalQuantity);
            hs.dlz(StringLookup.alk(-374601624), txtBranch.EditValue);
            hs.dlz(StringLookup.alk(-374572788), DateTime.Now);
            hs.dlz(StringLookup.alk(-374589048), lookWarehouse.EditValue);
            // The header update passes currentOrderNo, not the box value, with the number column.
            // A renumbered order therefore still addresses the header it was loaded under, while
            // the new number is written as a value.
            hs.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), currentOrderNo, string.Empty);
            hs.dlz();

            ValueConverter.wlt(20);

            int resint = -1;
            dataAccess.uf(StringLookup.alk(-374817374));
            dataAccess.uf(StringLookup.alk(-374598005), currentOrderNo);

            DataTable dtx = null;
            // Old detail rows are read under currentOrderNo. A failed read returns before the
            // hs.dly(out errorMsg) call, so the header update queued above is not committed, and
            // no message is shown.
            int loadResult = dataAccess.uf(StringLookup.alk(-374597992), ref dtx);
            if (loadResult > 0)
            {
                return;
            }

            eleCount = 0;
            if (dtx != null)
            {
                // A stored row whose id is no longer in the grid (tca returns -1) was removed by
                // the user. It gets QueueCriteriaCommand, a reversal of its earlier posting and a
                // delete of its detail row.
                foreach (DataRow drow in dtx.Rows)
                {
                    string strOldId = ValueConverter.wmh(drow[StringLookup.alk(-374597164)]);
                    resint = ValueConverter.tca(dt, StringLookup.alk(-374597164), strOldId);
                    if (resint == -1)
                    {
                        string oldItemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
                        string oldUnit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);
                        double olda = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
                        string strOldGx = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

                        recordGateway.QueueCriteriaCommand(ValueConverter.wmh(drow[StringLookup.alk(-374597610)]), ValueConverter.wmh(drow[StringLookup.alk(-374597164)]), ownerKey, StringLookup.alk(-374586280), ref hs);
                        // The signs are the reverse of the insert. A removed row of 4 passes +4 to
                        // originalSource and -4 to originalTarget, so the old places are used even
                        // if the combos have changed since loading.
                        recordGateway.QueueValidateStatus(oldItemCode, originalSource, oldUnit, olda, originalTarget, oldUnit, -1 * olda, strOldGx, ref hs);


                        hs.dly(RecordWriter.BatchKind.Delete, detailTableName);

                        hs.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), strOldId, string.Empty);

                        hs.dlz();


                        eleCount++;
                        ValueConverter.tca((double)dt.Rows.Count, eleCount, 20, 20);
                    }
                }
            }

            eleCount = 0;
            foreach (DataRow drow in dt.Rows)
            {
                string udid = ValueConverter.wmh(drow[StringLookup.alk(-374597164)]);
                string rowState = ValueConverter.wmh(drow[StringLookup.alk(-374597339)]);
                // A row with the changed marker is fully rewritten, and both places are re-posted
                // with old and new values. For example, stored quantity 4 and new quantity 6 give
                // +4 on originalSource and -6 on the current source, then -4 on originalTarget and
                // +6 on the current target, with the old and new units passed alongside.
                if (rowState.Equals(StringLookup.alk(-374597910)))
                {
                    DataRow drxx = ValueConverter.wlz(dtx, StringLookup.alk(-374597164), udid);
                    string itemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(drxx[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);

                    double olda = ValueConverter.wmi(drxx[StringLookup.alk(-374601142)]);
                    double oldb = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
                    string strGx = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

                    hs.dly(RecordWriter.BatchKind.Update, detailTableName);
                    hs.dlz(StringLookup.alk(-374597164), udid);
                    hs.dlz(StringLookup.alk(-374597610), orderNo);
                    hs.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(drow[StringLookup.alk(-374597320)]));
                    hs.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(drow[StringLookup.alk(-374550112)]));
                    hs.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(drow[StringLookup.alk(-374601142)]));
                    hs.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(drow[StringLookup.alk(-374550140)]));
                    hs.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(drow[StringLookup.alk(-374550213)]));
                    hs.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(drow[StringLookup.alk(-374600381)]));
                    hs.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    hs.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), udid, string.Empty);
                    hs.dlz();

                    recordGateway.QueueValidateStatus(itemCode, originalSource, oldUnit, olda, cboSource.Text, newUnit, -1 * oldb, strGx, ref hs);
                    recordGateway.QueueValidateStatus(itemCode, originalTarget, oldUnit, -1 * olda, cboTarget.Text, newUnit, oldb, strGx, ref hs);
                }
                else if (rowState.Equals(StringLookup.alk(-374597890)))
                {
                    string itemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
                    string unit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);
                    double b = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
                    string strGx = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

                    hs.dly(RecordWriter.BatchKind.Insert, detailTableName);
                    hs.dlz(StringLookup.alk(-374597164), udid);
                    hs.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(drow[StringLookup.alk(-374597320)]));
                    hs.dlz(StringLookup.alk(-374597610), orderNo);
                    hs.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(drow[StringLookup.alk(-374550112)]));
                    hs.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(drow[StringLookup.alk(-374601142)]));
                    hs.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(drow[StringLookup.alk(-374550140)]));
                    hs.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(drow[StringLookup.alk(-374550213)]));
                    hs.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(drow[StringLookup.alk(-374600381)]));
                    hs.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    hs.dlz();

                    recordGateway.QueueValidateStatus(itemCode, cboSource.Text, unit, -1 * b, cboTarget.Text, unit, b, strGx, ref hs);
                }
                else
                {
                    DataRow drxx = ValueConverter.wlz(dtx, StringLookup.alk(-374597164), udid);
                    string itemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(drxx[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);

                    double olda = ValueConverter.wmi(drxx[StringLookup.alk(-374601142)]);
                    double oldb = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
                    string strGx = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

                    hs.dly(RecordWriter.BatchKind.Update, detailTableName);
                    hs.dlz(StringLookup.alk(-374597164), udid);
                    hs.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(drow[StringLookup.alk(-374597320)]));
                    hs.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), udid, string.Empty);
                    hs.dlz();

                    // Re-posting happens only for a combo whose text changed. Moving source from
                    // one place to another with an unchanged quantity of 5 passes +5 to the old
                    // source and -5 to the new one.
                    if (originalSource.Equals(cboSource.Text) == false)
                    {
                        recordGateway.QueueValidateStatus(itemCode, originalSource, oldUnit, olda, cboSource.Text, newUnit, -1 * oldb, strGx, ref hs);
                    }
                    if (originalTarget.Equals(cboTarget.Text) == false)
                    {
                        recordGateway.QueueValidateStatus(itemCode, originalTarget, oldUnit, -1 * olda, cboTarget.Text, newUnit, oldb, strGx, ref hs);
                    }
                }
                eleCount++;
                ValueConverter.tca((double)dt.Rows.Count, eleCount, 20, 80);
            }
            dtx = null;


            ValueConverter.wlt(100);
            if (currentOrderNo.Equals(orderNo) == false)
            {
                referenceUpdater.vmz(currentOrderNo, orderNo, ref hs);
            }
            QueueRemainChanges(ref hs);
            QueueLinkChanges(ref hs);
            dbresult = hs.dly(out errorMsg);
            hs = null;
            if (dbresult == 0)
            {
                currentOrderNo = orderNo;
                originalSource = cboSource.Text;
                originalTarget = cboTarget.Text;
                LoadOrder(orderNo);

                msgboxString = string.Format(StringLookup.alk(-374597671), orderNo);
                MessageBox.Show(msgboxString, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
                currentMode = ValueConverter.EditMode.Saved;
                ApplyMode();

                RefreshOpenLists();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            }
            msgboxString = string.Format(StringLookup.alk(-374536529), orderNo);
            ErrorReporter.ShowTextDialog(msgboxString, errorMsg);
        }
    }

    /// <summary>
    /// Returns 1 and shows one combined message when any row fails; otherwise returns 0. For a row
    /// of the type that enables btnCredit, the scaled quantity must equal the number of remainTable
    /// rows carrying its id. For a row of the kind that creates link rows, the same rule applies to
    /// each link row of that type, scaled again by the parent's count. With no detailTable, it
    /// returns 0.
    /// </summary>
    private int CheckLinkedQuantities()
    {
        string errmsg = string.Empty;
        int errorCount = 0;
        int returnresult = 0;

        if (detailTable == null)
        {
            return 0;
        }

        errmsg = StringLookup.alk(-374803429);
        foreach (DataRow datarow in detailTable.Rows)
        {
            int quantity = 0;
            int baseQuantity = 0;

            string rowId = ValueConverter.wmh(datarow[StringLookup.alk(-374597164)]);
            quantity = ValueConverter.wmj(datarow[StringLookup.alk(-374601142)]);
            string itemCode = ValueConverter.wmh(datarow[StringLookup.alk(-374550112)]);
            string unit = ValueConverter.wmh(datarow[StringLookup.alk(-374550140)]);

            double factor = recordGateway.FetchScaledValue(itemCode, unit, 1d);
            // Convert.ToInt32 rounds the factor to the nearest integer, with halves going to even:
            // 2.5 becomes 2 and 3.5 becomes 4. The column value itself is read as an int through
            // wmj.
            quantity *= Convert.ToInt32(factor);
            baseQuantity = quantity;

            if (ValueConverter.wmh(datarow[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
            {
                int remainCount = CountRemainRows(rowId);
                if (quantity != remainCount)
                {
                    errmsg = string.Concat(errmsg, StringLookup.alk(-374855912), itemCode, StringLookup.alk(-374584579), ValueConverter.wmh(datarow[StringLookup.alk(-374602098)]), StringLookup.alk(-374803366));
                    errorCount++;
                }
            }

            if (ValueConverter.wmh(datarow[StringLookup.alk(-374572288)]).Equals(StringLookup.alk(-374582383)))
            {
                foreach (DataRow ddr in linkTable.Rows)
                {
                    int linkQuantity = 0;
                    if (ValueConverter.wmh(ddr[StringLookup.alk(-374801315)]).Equals(rowId) && ValueConverter.wmh(ddr[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
                    {
                        linkQuantity = ValueConverter.wmj(ddr[StringLookup.alk(-374601142)]);
                        string linkCode = ValueConverter.wmh(ddr[StringLookup.alk(-374521626)]);
                        string linkUnit = ValueConverter.wmh(ddr[StringLookup.alk(-374550140)]);
                        int linkRemain = CountRemainRows(ValueConverter.wmh(ddr[StringLookup.alk(-374597164)]));
                        factor = recordGateway.FetchScaledValue(linkCode, linkUnit, 1d);
                        // Expected remain rows for a link are link quantity times the link's own
                        // factor times the parent's scaled quantity. A parent of 3 with factor 12
                        // gives 36, and a link quantity of 2 with factor 1 then expects 72 rows
                        // under the link id.
                        int expected = linkQuantity * Convert.ToInt32(factor);
                        expected *= baseQuantity;
                        if (expected != linkRemain)
                        {
                            errmsg = string.Concat(errmsg, StringLookup.alk(-374855912), linkCode, StringLookup.alk(-374584579), ValueConverter.wmh(ddr[StringLookup.alk(-374602098)]), StringLookup.alk(-374803366));
                            errorCount++;
                        }
                    }
                }
            }
        }

        // The closing text is added even when nothing failed, but the message is shown only when
        // errorCount is above 0.
        errmsg += StringLookup.alk(-374803375);
        if (errorCount > 0)
        {
            MessageBox.Show(errmsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            returnresult = 1;
        }
        return returnresult;
    }
    /// <summary>
    /// Linear count of remainTable rows whose id column equals rowId. An id that is missing gives
    /// 0.
    /// </summary>
    private int CountRemainRows(string rowId)
    {
        int accountnumber = 0;
        foreach (DataRow drow in remainTable.Rows)
        {
            if (ValueConverter.wmh(drow[StringLookup.alk(-374597164)]).Equals(rowId))
            {
                accountnumber++;
            }
        }
        return accountnumber;
    }
    /// <summary>
    /// Reads the stored remain rows under the number now in the box, which on a renumbered order is
    /// the new number. Each stored row whose key is gone from remainTable gets QueueFilterCommand.
    /// Each in-memory row with the new-row marker gets QueueAuditRecord. A failed read returns
    /// without queuing either, and the caller still commits the rest of its batch.
    /// </summary>
    private void QueueRemainChanges(ref RecordWriter hs)
    {
        string oldid;
        int omint = -1;
        string remainKey = string.Empty;
        oldid = string.Empty;
        oldid = txtOrderNo.Text;

        dataAccess.uf(StringLookup.alk(-374817409));
        dataAccess.uf(StringLookup.alk(-374817598), oldid);

        DataTable dtB = null;
        int loadResult = dataAccess.uf(StringLookup.alk(-374597992), ref dtB);
        if (loadResult > 0)
        {
            return;
        }
        foreach (DataRow drow in dtB.Rows)
        {
            remainKey = ValueConverter.wmh(drow[StringLookup.alk(-374851023)]);
            string rowId = ValueConverter.wmh(drow[StringLookup.alk(-374851036)]);
            omint = ValueConverter.tca(remainTable, StringLookup.alk(-374851023), remainKey);
            if (omint == -1)
            {
                recordGateway.QueueFilterCommand(remainKey, rowId, ownerKey, StringLookup.alk(-374586280), ref hs);
            }
        }

        foreach (DataRow drow in remainTable.Rows)
        {
            remainKey = ValueConverter.wmh(drow[StringLookup.alk(-374851023)]);
            oldid = txtOrderNo.Text;
            if (ValueConverter.wmh(drow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
            {
                recordGateway.QueueAuditRecord(remainKey, ValueConverter.wmh(drow[StringLookup.alk(-374550112)]), ValueConverter.wmh(drow[StringLookup.alk(-374597164)]), null, oldid, ownerKey, StringLookup.alk(-374586280), ref hs);
            }
        }
    }
    /// <summary>
    /// Compares the stored link rows, read under the number now in the box, with linkTable by id.
    /// Stored ids that are missing in memory get a delete. In-memory rows get an update for the
    /// changed marker and an insert for the new-row marker. Rows with the loaded marker are left
    /// alone.
    /// </summary>
    private void QueueLinkChanges(ref RecordWriter hs)
    {
        string oldid;
        int retint = -1;
        string linkId = string.Empty;
        double linkedAmount = 0;
        string linkedText = string.Empty;
        oldid = txtOrderNo.Text;
        dataAccess.uf(StringLookup.alk(-374817580));
        dataAccess.uf(StringLookup.alk(-374598005), oldid);

        DataTable dtB = null;
        int loadResult = dataAccess.uf(StringLookup.alk(-374597992), ref dtB);

        if (loadResult > 0)
        {
            return;
        }

        foreach (DataRow drow in dtB.Rows)
        {
            linkId = ValueConverter.wmh(drow[StringLookup.alk(-374597164)]);
            retint = ValueConverter.tca(linkTable, StringLookup.alk(-374597164), linkId);

            if (retint == -1)
            {
                hs.dly(RecordWriter.BatchKind.Delete, StringLookup.alk(-374817776));
                hs.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), linkId, string.Empty);
                hs.dlz();
            }

        }

        foreach (DataRow drow in linkTable.Rows)
        {
            linkId = ValueConverter.wmh(drow[StringLookup.alk(-374597164)]);
            string parentId = ValueConverter.wmh(drow[StringLookup.alk(-374801315)]);
            // Fills linkedAmount and linkedText from the parent detail row found through the
            // parent id. Both changed and new link rows then write these values into the two extra
            // link columns.
            ValueConverter.tca(detailTable, parentId, ref linkedAmount, ref linkedText);

            if (ValueConverter.wmh(drow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
            {
                hs.dly(RecordWriter.BatchKind.Update, StringLookup.alk(-374817776));

                hs.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(drow[StringLookup.alk(-374597164)]));
                hs.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(drow[StringLookup.alk(-374801315)]));
                hs.dlz(StringLookup.alk(-374597610), oldid);
                hs.dlz(StringLookup.alk(-374572288), ownerKey);
                hs.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(drow[StringLookup.alk(-374550112)]));
                hs.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(drow[StringLookup.alk(-374521626)]));
                hs.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(drow[StringLookup.alk(-374601142)]));
                hs.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(drow[StringLookup.alk(-374550140)]));
                hs.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(drow[StringLookup.alk(-374550213)]));
                hs.dlz(StringLookup.alk(-374817084), linkedAmount);
                hs.dlz(StringLookup.alk(-374817068), linkedText);
                hs.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(drow[StringLookup.alk(-374600381)]));
                hs.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                hs.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), linkId, string.Empty);
                hs.dlz();
            }
            else if (ValueConverter.wmh(drow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
            {
                hs.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374817776));

                hs.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(drow[StringLookup.alk(-374597164)]));
                hs.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(drow[StringLookup.alk(-374801315)]));
                hs.dlz(StringLookup.alk(-374597610), oldid);
                hs.dlz(StringLookup.alk(-374572288), ownerKey);
                hs.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(drow[StringLookup.alk(-374550112)]));
                hs.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(drow[StringLookup.alk(-374521626)]));
                hs.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(drow[StringLookup.alk(-374601142)]));
                hs.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(drow[StringLookup.alk(-374550140)]));
                hs.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(drow[StringLookup.alk(-374550213)]));
                hs.dlz(StringLookup.alk(-374817084), linkedAmount);
                hs.dlz(StringLookup.alk(-374817068), linkedText);
                hs.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(drow[StringLookup.alk(-374600381)]));
                hs.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                hs.dlz();
            }
        }
    }

    /// <summary>
    /// Reads the header first and returns silently on a read error or an empty result. The order of
    /// steps matters. Remains load before details, and LoadDetails runs UpdateTotals.
    /// SelectionChanged is then invoked directly to refresh the picture, unit list and Credit
    /// button. Saved is set last, so the MarkEdited calls raised while loading leave the mode
    /// alone.
    /// </summary>
    private void LoadOrder(string orderNo)
    {
        dataAccess.uf(StringLookup.alk(-374817668));
        dataAccess.uf(StringLookup.alk(-374598005), orderNo);

        DataTable header = null;
        int errCode = dataAccess.uf(StringLookup.alk(-374597992), ref header);
        if (errCode > 0)
        {
            return;
        }

        if (header != null && header.Rows.Count > 0)
        {
            txtOrderNo.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374597610)]);
            txtUser.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374601691)]);
            cboSource.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374817197)]);
            cboTarget.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374802751)]);
            dateOrder.EditValue = ValueConverter.tca(header.Rows[0][StringLookup.alk(-374600762)]);
            txtRemark.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374600856)]);
            lookWarehouse.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374589048)]);
            originalSource = cboSource.Text;
            originalTarget = cboTarget.Text;
            LoadRemains(orderNo);
            LoadDetails(orderNo);
            LoadLinks(orderNo);
            gridViewDetails_SelectionChanged(null, null);
            currentMode = ValueConverter.EditMode.Saved;
            ApplyMode();
        }
    }
    /// <summary>
    /// Rebuilds detailTable from the stored rows and marks each with the loaded marker, so
    /// SaveOrder's else branch treats them as unchanged until an edit changes the marker. A read
    /// error returns before CreateDetailTable, leaving the previous table bound.
    /// </summary>
    private void LoadDetails(string orderNo)
    {
        int sequence = 0;
        dataAccess.uf(StringLookup.alk(-374817912));
        dataAccess.uf(StringLookup.alk(-374598005), orderNo);

        DataTable snti = null;
        int errCode = dataAccess.uf(StringLookup.alk(-374597992), ref snti);
        if (errCode > 0)
        {
            return;
        }
        CreateDetailTable();
        if (snti != null)
        {
            for (int i = 0; i < snti.Rows.Count; i++)
            {
                DataRow drx = detailTable.NewRow();
                // The sequence is recovered from the stored row id through ValueConverter.wlw and
                // Convert.ToInt32.
                sequence = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374597164)])));
                drx[StringLookup.alk(-374597164)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374597164)]);
                drx[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                drx[StringLookup.alk(-374521051)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374521051)]);
                drx[StringLookup.alk(-374572288)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374572288)]);
                drx[StringLookup.alk(-374597320)] = ValueConverter.wmj(snti.Rows[i][StringLookup.alk(-374597320)]);
                drx[StringLookup.alk(-374550112)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374550112)]);
                drx[StringLookup.alk(-374602098)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374602098)]);
                drx[StringLookup.alk(-374601142)] = ValueConverter.wmi(snti.Rows[i][StringLookup.alk(-374601142)]);
                drx[StringLookup.alk(-374550140)] = ValueConverter.wmh(snti.Rows[i][StringLookup.alk(-374550140)]);
                drx[StringLookup.alk(-374550213)] = ValueConverter.wmi(snti.Rows[i][StringLookup.alk(-374550213)]);
                drx[StringLookup.alk(-374600381)] = ValueConverter.wmi(snti.Rows[i][StringLookup.alk(-374600381)]);
                detailTable.Rows.Add(drx);

                // Keeps the largest sequence. Loaded values 1, 2 and 5 leave lastSequence at 5, so
                // the next new row's id ends in 6.
                if (sequence > lastSequence)
                {
                    lastSequence = sequence;
                }
            }
        }

        gridDetails.DataSource = detailTable;
        UpdateTotals();
        snti = null;
    }

    /// <summary>
    /// The stored column copied into the id column is the same one QueueRemainChanges reads as the
    /// row id. This lets CountRemainRows match remain rows against detail and link ids.
    /// </summary>
    private void LoadRemains(string orderNo)
    {
        dataAccess.uf(StringLookup.alk(-374817967));
        dataAccess.uf(StringLookup.alk(-374598005), orderNo);

        DataTable dt = null;
        int loadResult = dataAccess.uf(StringLookup.alk(-374597992), ref dt);
        if (loadResult > 0)
        {
            return;
        }

        CreateRemainTable();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = remainTable.NewRow();
                dr[StringLookup.alk(-374597164)] = ValueConverter.wmh(dt.Rows[i][StringLookup.alk(-374851036)]);
                dr[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                dr[StringLookup.alk(-374550112)] = ValueConverter.wmh(dt.Rows[i][StringLookup.alk(-374550112)]);
                dr[StringLookup.alk(-374851023)] = ValueConverter.wmh(dt.Rows[i][StringLookup.alk(-374851023)]);
                remainTable.Rows.Add(dr);
            }
        }
        dt = null;
    }

    /// <summary>
    /// Besides the order number, this read also passes ownerKey as a second parameter. Rows get the
    /// loaded marker, like details and remains.
    /// </summary>
    private void LoadLinks(string orderNo)
    {
        dataAccess.uf(StringLookup.alk(-374818256));
        dataAccess.uf(StringLookup.alk(-374598005), orderNo);
        dataAccess.uf(StringLookup.alk(-374477599), ownerKey);

        DataTable sitdt = null;
        int loadResult = dataAccess.uf(StringLookup.alk(-374597992), ref sitdt);
        if (loadResult > 0)
        {
            return;
        }

        CreateLinkTable();
        if (sitdt != null)
        {
            for (int i = 0; i < sitdt.Rows.Count; i++)
            {
                DataRow dr = linkTable.NewRow();
                dr[StringLookup.alk(-374597164)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374597164)]);
                dr[StringLookup.alk(-374801315)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374801315)]);
                dr[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                dr[StringLookup.alk(-374521051)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374521051)]);
                dr[StringLookup.alk(-374550112)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374550112)]);
                dr[StringLookup.alk(-374521626)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374521626)]);
                dr[StringLookup.alk(-374602098)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374602098)]);
                dr[StringLookup.alk(-374601142)] = ValueConverter.wmi(sitdt.Rows[i][StringLookup.alk(-374601142)]);
                dr[StringLookup.alk(-374550140)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374550140)]);
                dr[StringLookup.alk(-374817084)] = ValueConverter.wmi(sitdt.Rows[i][StringLookup.alk(-374817084)]);
                dr[StringLookup.alk(-374817068)] = ValueConverter.wmh(sitdt.Rows[i][StringLookup.alk(-374817068)]);
                dr[StringLookup.alk(-374550213)] = ValueConverter.wmi(sitdt.Rows[i][StringLookup.alk(-374550213)]);
                dr[StringLookup.alk(-374600381)] = ValueConverter.wmi(sitdt.Rows[i][StringLookup.alk(-374600381)]);
                linkTable.Rows.Add(dr);

            }
        }
        sitdt = null;

    }
    /// <summary>
    /// Delete needs permission in Edit or Saved mode, and confirm true asks first with a
    /// mode-specific message; FormClosing passes false to skip the question. A New order has
    /// nothing stored, so only wpn is called on the number. A stored order is removed through one
    /// batch, and on a 0 result the form refreshes other lists, calls wpn and moves to Deleted.
    /// </summary>
    private void DeleteOrder(bool confirm)
    {
        RecordWriter hs;
        string msg;
        string orderNo;
        string displayNo;
        int intresult = 0;

        if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.Saved)
        {
            bool state = permissionChecker.jzt(StringLookup.alk(-374817244), PermissionChecker.AccessLevel.Delete, true);
            if (state == false)
            {
                return;
            }
        }

        msg = string.Empty;
        intresult = 0;
        orderNo = txtOrderNo.Text.Trim();
        displayNo = txtOrderNo.Text.Trim();

        ValueConverter.wlt(0);


        if (confirm == true)
        {
            if (currentMode == ValueConverter.EditMode.New)
            {
                msg = string.Format(StringLookup.alk(-374804756), displayNo);
            }
            else if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.Saved)
            {
                msg = string.Format(StringLookup.alk(-374517687), displayNo);
            }
            if (MessageBox.Show(msg, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }


        if (currentMode == ValueConverter.EditMode.New)
        {
            ValueConverter.wlt(50);

            referenceUpdater.wpn(displayNo);
            currentMode = ValueConverter.EditMode.Deleted;
            ApplyMode();
            ValueConverter.wlt(100);
            return;
        }

        if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.Saved)
        {
            ValueConverter.wlt(15);


            // The queue order is: link rows, QueueSimpleCommand, reversal postings, detail rows,
            // then the header. QueueReverseDetails reads the stored detail rows right away, so it
            // has to run while they are still stored.
            hs = new RecordWriter();
            string errormsg = string.Empty;

            QueueDeleteLinks(orderNo, ref hs);

            ValueConverter.wlt(30);
            recordGateway.QueueSimpleCommand(orderNo, ownerKey, StringLookup.alk(-374586280), ref hs);

            ValueConverter.wlt(45);
            QueueReverseDetails(orderNo, ref hs);

            ValueConverter.wlt(60);
            hs.dly(RecordWriter.BatchKind.Delete, detailTableName);
            hs.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), orderNo, string.Empty);
            hs.dlz();

            ValueConverter.wlt(80);

            hs.dly(RecordWriter.BatchKind.Delete, headerTable);
            hs.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), orderNo, string.Empty);
            hs.dlz();

            intresult = hs.dly(out errormsg);
            hs = null;
            if (intresult == 0)
            {
                RefreshOpenLists();
                referenceUpdater.wpn(displayNo);
                currentMode = ValueConverter.EditMode.Deleted;
                ApplyMode();
                ValueConverter.wlt(100);
                return;
            }
            // A non-zero result leaves the form in its mode and shows errormsg.
            msg = string.Format(StringLookup.alk(-374804796), displayNo);
            ErrorReporter.ShowTextDialog(msg, errormsg);
        }
    }
    /// <summary>
    /// Reverses the stored postings for every stored detail row of the order, using originalSource
    /// and originalTarget, not the current combos. A stored row of 4 passes +4 to the original
    /// source and -4 to the original target, the reverse of the save path.
    /// </summary>
    private void QueueReverseDetails(string orderNo, ref RecordWriter hs)
    {
        dataAccess.uf(StringLookup.alk(-374818319));
        dataAccess.uf(StringLookup.alk(-374598005), orderNo);
        DataTable details = null;
        int errCode = dataAccess.uf(detailTableName, ref details);
        if (errCode > 0)
        {
            return;
        }

        if (details == null)
        {
            return;
        }

        foreach (DataRow drow in details.Rows)
        {
            string itemCode = ValueConverter.wmh(drow[StringLookup.alk(-374550112)]);
            string unit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);
            double quantity = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
            string kind = ValueConverter.wmh(drow[StringLookup.alk(-374572288)]);

            recordGateway.QueueValidateStatus(itemCode, originalSource, unit, quantity, originalTarget, unit, -1 * quantity, kind, ref hs);
        }
        details = null;
    }
    /// <summary>
    /// One delete on the link table addressed by the order number, covering all of the order's link
    /// rows.
    /// </summary>
    private void QueueDeleteLinks(string orderNo, ref RecordWriter hs)
    {
        hs.dly(RecordWriter.BatchKind.Delete, StringLookup.alk(-374817776));
        hs.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), orderNo, string.Empty);
        hs.dlz();
    }

    /// <summary>
    /// Adds one link row per row returned by recordGateway.FetchTable for the item, each with the
    /// new-row marker so QueueLinkChanges inserts it. Price is set to 0, so every amount here is 0:
    /// a quantity of 3 gives 3 * 0 = 0.
    /// </summary>
    private void AddLinkRows(string itemCode, string parentId)
    {
        System.Data.DataRow dr;
        object[] mylongvalue;
        int picisnew = 1;
        double quantity;
        double price;
        DataTable dt10 = recordGateway.FetchTable(itemCode);
        foreach (DataRow drow in dt10.Rows)
        {
            string unit = ValueConverter.wmh(drow[StringLookup.alk(-374550140)]);
            quantity = ValueConverter.wmi(drow[StringLookup.alk(-374601142)]);
            price = 0;

            double amount = quantity * price;

            mylongvalue = new object[]
            {
                txtOrderNo.Text, StringLookup.alk(-374586280), txtUser.Text, StringLookup.alk(-374586280), itemCode, StringLookup.alk(-374586280), System.DateTime.Now.Ticks.ToString(), StringLookup.alk(-374586280), picisnew
            };

            // The id joins the number, user, item code, the current tick count and a counter
            // starting at 1. The counter keeps rows made within the same tick distinct.
            string tempid = string.Concat(mylongvalue);

            dr = linkTable.NewRow();
            dr[StringLookup.alk(-374550112)] = itemCode;
            dr[StringLookup.alk(-374521051)] = ValueConverter.wmh(drow[StringLookup.alk(-374521051)]);
            dr[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
            dr[StringLookup.alk(-374597164)] = tempid;
            dr[StringLookup.alk(-374801315)] = parentId;
            dr[StringLookup.alk(-374521626)] = ValueConverter.wmh(drow[StringLookup.alk(-374521626)]);
            dr[StringLookup.alk(-374602098)] = ValueConverter.wmh(drow[StringLookup.alk(-374602098)]);
            dr[StringLookup.alk(-374601142)] = quantity;
            dr[StringLookup.alk(-374550140)] = unit;
            dr[StringLookup.alk(-374550213)] = price;
            dr[StringLookup.alk(-374600381)] = amount;

            linkTable.Rows.Add(dr);
            picisnew++;
        }

    }



    /// <summary>
    /// SaveOrder is bracketed by ValueConverter.tcb and tcc, the same pair used around DeleteOrder.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        SaveOrder();
        ValueConverter.tcc();
    }


    /// <summary>
    /// Needs Add permission. In Edit or New mode there is unsaved work, so the handler only warns
    /// and leaves the form as it is. From Saved or Deleted it clears the form, sets New and issues
    /// a number. ApplyMode runs before AssignNewNumber, so New-mode settings are in place when the
    /// number arrives.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        bool state = permissionChecker.jzt(StringLookup.alk(-374817244), PermissionChecker.AccessLevel.Add, true);
        if (state == false)
        {
            return;
        }

        if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.New)
        {
            string txtWarn = string.Format(StringLookup.alk(-374598408), txtOrderNo.EditValue);
            MessageBox.Show(txtWarn, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        ResetForm();
        currentMode = ValueConverter.EditMode.New;
        ApplyMode();
        AssignNewNumber();
    }
    private void btnDelete_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        DeleteOrder(true);
        ValueConverter.tcc();
    }
    private void btnExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    /// <summary>
    /// Acts on the first selected row. With nothing selected, GetSelectedRows()[0] throws inside
    /// the try, itemCode stays empty and the handler returns. Cell values are read before
    /// DeleteRow, while the row still exists. Companion rows are removed only from remainTable and
    /// linkTable; the store changes at save, when QueueRemainChanges and QueueLinkChanges find the
    /// stored rows missing.
    /// </summary>
    private void btnRemoveRow_Click(object sender, EventArgs e)
    {
        int rowindex = -1;
        string itemCode = string.Empty;
        string rowid = string.Empty;
        string kind = string.Empty;

        try
        {
            rowindex = gridViewDetails.GetSelectedRows()[0];
            itemCode = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374550112)).ToString();
            rowid = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374597164)).ToString();
            kind = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374572288)).ToString();
        }
        catch (System.Exception)
        {

        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        string msg = string.Format(StringLookup.alk(-374598552), itemCode);


        if (MessageBox.Show(msg, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridViewDetails.DeleteRow(rowindex);
            // For the kind that creates link rows, the remains of both the row and its links are
            // removed, and then the links themselves. Other kinds only lose their own remain rows.
            if (kind.Equals(StringLookup.alk(-374582383)))
            {
                ValueConverter.tca(remainTable, linkTable, rowid);
                ValueConverter.wme(linkTable, rowid);
            }
            else
            {
                ValueConverter.tcb(remainTable, rowid);
            }
            ValueConverter.wmd((DataTable)gridDetails.DataSource);
            UpdateTotals();
        }
    }
    /// <summary>
    /// Opens the CreditDialog for the selected row with the quantity scaled by FetchScaledValue. It
    /// refuses with a message when nothing is selected or the row has the blocked item type.
    /// MarkEdited runs only when the dialog reports wli true.
    /// </summary>
    private void btnCredit_Click(object sender, EventArgs e)
    {
        int rowindex = -1;
        string itemCode = string.Empty;
        string tag;
        CreditDialog dialog;
        string itemType = string.Empty;
        tag = string.Empty;
        string rowid = string.Empty;
        string unit = string.Empty;
        double amount = 0;
        double toAmount = 0;

        try
        {
            rowindex = gridViewDetails.GetSelectedRows()[0];
            itemCode = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374550112)).ToString();
            rowid = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374597164)).ToString();
            unit = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374550140)).ToString();
            itemType = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374521051)).ToString();
            amount = (double)gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374601142));
        }
        catch (System.Exception)
        {

        }

        if (itemCode.Equals(string.Empty))
        {
            tag = string.Format(StringLookup.alk(-374805342));
            MessageBox.Show(tag, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (itemType.Equals(StringLookup.alk(-374582079)))
        {
            tag = string.Format(StringLookup.alk(-374805353));
            MessageBox.Show(tag, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        toAmount = recordGateway.FetchScaledValue(itemCode, unit, amount);

        // The dialog gets this form's own remainTable object, since DataTable is a reference type.
        // Whatever it changes there is what CheckLinkedQuantities and QueueRemainChanges later
        // read.
        dialog = new CreditDialog(itemCode, rowid, null, currentOrderNo, toAmount, ownerKey, remainTable);
        dialog.ssz(cboSource.Text);
        dialog.ShowDialog();



        if (dialog.wli() == true)
        {
            MarkEdited();
        }
        dialog.Dispose();

    }
    /// <summary>
    /// Reads the first selected row and copies its code, unit and kind into selectedItem. With no
    /// selection, the indexer throws before rowindex is set, so it stays -1 and item code editing
    /// is allowed. Pending totals are recounted here. Credit is enabled only for one item type, and
    /// the picture, caption and unit list follow the row. LoadOrder calls it with null arguments.
    /// </summary>
    private void gridViewDetails_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowindex = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        string kind = string.Empty;
        string unit = string.Empty;

        try
        {
            rowindex = gridViewDetails.GetSelectedRows()[0];
            itemCode = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374550112)).ToString();
            itemType = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374521051)).ToString();
            kind = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374572288)).ToString();
            unit = gridViewDetails.GetRowCellValue(rowindex, StringLookup.alk(-374550140)).ToString();

            selectedItem.jzh(itemCode);
            selectedItem.jzl(unit);
            selectedItem.jzp(kind);

        }
        catch (System.Exception)
        {

        }

        if (rowindex < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }




        if (totalsDirty == true)
        {
            UpdateTotals();
            totalsDirty = false;
        }

        if (itemCode.Equals(string.Empty))
        {
            btnCredit.Enabled = false;
            return;
        }



        if (itemType.Equals(StringLookup.alk(-374582255)))
        {
            btnCredit.Enabled = true;
        }
        else
        {
            btnCredit.Enabled = false;
        }

        colItemCode.OptionsColumn.AllowEdit = false;
        recordGateway.LoadImageAndCaption(itemCode, picItem, lblItemCaption);
        allocationEngine.msv(repoUnit, itemCode);
    }
    /// <summary>
    /// Handles the three editable columns. A new item code fills the row from pendingItem and, on a
    /// new row, assigns id, sequence and the new-row marker. Quantity and price recompute the
    /// amount and mark an existing row as changed. SetRowCellValue raises this event again for each
    /// cell it sets, so the nested quantity and price branches also run from here.
    /// </summary>
    private void gridViewDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        double quantity, price;
        string[] idParts;
        double amount;
        string unit;
        string itemCode;
        string rowState;
        string kind;
        int rowCount;
        string itemName;
        string itemType;
        string rowId;

        object newValue = e.Value;
        quantity = 0;
        price = 0;
        amount = 0;
        itemName = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        itemType = string.Empty;
        rowState = string.Empty;
        kind = string.Empty;
        rowCount = 0;
        int sequence = -1;

        try
        {
            rowState = gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
        }
        catch (Exception)
        {

        }

        if (e.Column.FieldName.Equals(StringLookup.alk(-374550112)))
        {
            itemCode = pendingItem.waz();
            itemName = pendingItem.jzk();
            unit = pendingItem.jzl();
            itemType = pendingItem.jzo();
            price = pendingItem.wba();
            kind = pendingItem.jzp();
            pendingItem.jzh();
            rowCount = ValueConverter.tca(detailTable);

            // Quantity defaults to 1 and sequence to -1. Convert throws on DBNull, so a new row
            // with empty cells keeps both defaults.
            quantity = 1;

            try
            {
                quantity = Convert.ToDouble(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
                sequence = Convert.ToInt32(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
            }
            catch (System.Exception)
            {

            }
            // The price from FetchConvertedAmount for the item, unit and user replaces the price
            // taken from pendingItem.
            price = recordGateway.FetchConvertedAmount(itemCode, unit, AppSettings.UserId, 1d);
            rowId = string.Empty;
            // A sequence of 0 or less means the row has no id yet. If lastSequence is 5 and the
            // table reports 3 rows, the row gets sequence 4 and an id ending in 6.
            if (sequence <= 0)
            {
                lastSequence++;
                rowCount++;
                idParts = new string[]
                {
                    txtOrderNo.Text, StringLookup.alk(-374586280), txtUser.Text, StringLookup.alk(-374586280), DateTime.Now.Ticks.ToString(), StringLookup.alk(-374586280), lastSequence.ToString()
                };
                rowId = string.Concat(idParts);
                // The new-row marker is written before quantity is set. The nested quantity branch
                // then reads this marker and does not overwrite it with the changed marker.
                if (rowState.Equals(string.Empty))
                {
                    gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));
                }
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), rowId);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), rowCount);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), kind);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                // Link rows are created at the moment the item is chosen, under the id just
                // assigned.
                if (kind.Equals(StringLookup.alk(-374582383)))
                {
                    AddLinkRows(itemCode, rowId);
                }
                colItemCode.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), kind);
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
            }
            allocationEngine.msv(repoUnit, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
        {
            try
            {
                price = Convert.ToDouble(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
                quantity = Math.Abs(Convert.ToDouble(newValue));
                amount = quantity * price;
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), amount);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (System.Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213)))
        {
            try
            {
                price = Math.Abs(Convert.ToDouble(newValue));
                quantity = Math.Abs(Convert.ToDouble(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
                amount = quantity * price;
                gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), amount);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (System.Exception)
            {

            }
        }

        UpdateTotals();
        totalsDirty = true;
    }
    /// <summary>
    /// Blocks a row with no item code by marking the code column with an error. For the type that
    /// enables Credit, quantity is floored before it is made positive: -2.7 floors to -3 and ends
    /// as 3, while 2.7 ends as 2. A new row of that type also opens the CreditDialog with the
    /// scaled quantity. newRowPending is cleared on every path after the empty-code check.
    /// </summary>
    private void gridViewDetails_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double quantity = 0;
        string itemCode;
        double scaled = 0;
        string itemType = string.Empty;
        string unit = string.Empty;
        itemCode = string.Empty;
        string rowId = string.Empty;

        try
        {
            quantity = Convert.ToDouble(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
            itemType = Convert.ToString(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
            itemCode = Convert.ToString(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
            unit = Convert.ToString(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
            rowId = Convert.ToString(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
        }
        catch (System.Exception)
        {
        }

        CreditDialog dialog;
        if (itemCode.Equals(string.Empty))
        {
            GridColumn gridcolumn = gridViewDetails.Columns[StringLookup.alk(-374550112)];
            e.Valid = false;
            gridViewDetails.SetColumnError(gridcolumn, ValueConverter.szq);
            SendKeys.Send(StringLookup.alk(-374598566));
            return;
        }



        if (itemType.Equals(StringLookup.alk(-374582255)))
        {
            quantity = Math.Floor(quantity);

            if (newRowPending == true)
            {
                scaled = recordGateway.FetchScaledValue(itemCode, unit, quantity);

                dialog = new CreditDialog(itemCode, rowId, null, currentOrderNo, scaled, ownerKey, remainTable);
                dialog.ssz(cboSource.Text);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        quantity = Math.Abs(quantity);
        gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);

        SetEditingState(true);

        // A negative handle, as with the new-item row, keeps the item code column editable.
        if (e.RowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }

        newRowPending = false;
    }
    /// <summary>
    /// When the unit column is being changed on a row that has an item, the price is fetched for
    /// the new unit. Setting it raises CellValueChanged's price branch, which recomputes the
    /// amount.
    /// </summary>
    private void gridViewDetails_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string unit = string.Empty;
        string itemCode = string.Empty;
        string changeColumn = string.Empty;
        double price = 0;

        try
        {
            itemCode = Convert.ToString(gridViewDetails.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
            changeColumn = gridViewDetails.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        if (changeColumn.Equals(StringLookup.alk(-374550140)) == true)
        {
            unit = e.Value.ToString();
            price = recordGateway.FetchConvertedAmount(itemCode, unit, AppSettings.UserId, 1d);

            gridViewDetails.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
        }
    }
    /// <summary>
    /// For the item code column, the handler accepts an empty value and rejects any code on a row
    /// that is not pending. Otherwise it looks the value up through LoadRecordDetails. Results 0
    /// and 1 fill pendingItem and selectedItem and then require ConfirmQuantityChange for one unit
    /// at the source. Other results clear the value with an error. For the quantity column, the
    /// typed value must pass the same check.
    /// </summary>
    private void gridViewDetails_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string validateField = string.Empty;
        string validateValue = string.Empty;
        int errCode;
        string code = string.Empty;
        string spec = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        double price = 0;
        string itemType = string.Empty;
        string kind = string.Empty;
        string extra = string.Empty;

        try
        {
            validateField = gridViewDetails.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }

        if (validateField.Equals(StringLookup.alk(-374550112)))
        {
            try
            {
                validateValue = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }

            if (validateValue.Equals(string.Empty))
            {
                return;
            }

            if (newRowPending == false)
            {
                e.ErrorText = ValueConverter.szv;
                e.Valid = false;
                selectedItem.jzh();
                return;
            }

            errCode = recordGateway.LoadRecordDetails(validateValue, picItem, lblItemCaption, ref code, ref spec, ref itemName, ref unit, ref price, ref itemType, ref kind, ref extra);

            if (errCode == 0 || errCode == 1)
            {
                pendingItem.jzh(code);
                pendingItem.jzj(spec);
                pendingItem.jzk(itemName);
                pendingItem.jzl(unit);
                pendingItem.jzo(itemType);
                pendingItem.jzh(price);
                pendingItem.jzp(kind);
                pendingItem.jzn(extra);
                selectedItem.jzh(code);
                selectedItem.jzl(unit);
                selectedItem.jzp(kind);

                bool allowed = recordGateway.ConfirmQuantityChange(selectedItem.waz(), 1d, selectedItem.jzl(), cboSource.Text, selectedItem.jzp());
                if (allowed == false)
                {
                    SendKeys.Send(StringLookup.alk(-374598566));
                    e.Valid = false;
                    return;
                }

                // The cell stores the code returned by the lookup, which can differ from what was
                // typed.
                e.Value = code;
                return;
            }

            SendKeys.Send(StringLookup.alk(-374598566));
            SendKeys.Send(StringLookup.alk(-374598566));
            e.ErrorText = ValueConverter.szq;
            e.Value = null;
            e.Valid = false;

            return;
        }

        if (validateField.Equals(StringLookup.alk(-374601142)) && e.Value != null)
        {
            bool state = recordGateway.ConfirmQuantityChange(selectedItem.waz(), Convert.ToDouble(e.Value), selectedItem.jzl(), cboSource.Text, selectedItem.jzp());
            if (state == false)
            {
                SendKeys.Send(StringLookup.alk(-374598566));
                e.Valid = false;
            }
        }
    }
    /// <summary>
    /// Starts a pending new row once when the handle is negative, and clears pending for any other
    /// handle. SetEditingState has an empty body, so its call here changes nothing.
    /// </summary>
    private void gridViewDetails_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldname = string.Empty;
        fieldname = gridViewDetails.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!newRowPending)
            {
                if (fieldname.Equals(StringLookup.alk(-374550112)))
                {
                    SetEditingState(false);
                }
                newRowPending = true;
            }
        }
        else
        {
            newRowPending = false;
        }
    }
    /// <summary>
    /// Runs once a second, from the 1000 ms interval set in InitializeComponent.
    /// </summary>
    private void timerClock_Tick(object sender, System.EventArgs e)
    {
        txtClock.Text = System.DateTime.Now.ToString(StringLookup.alk(-374598738));
    }
    /// <summary>
    /// Closing is blocked while CheckLinkedQuantities finds mismatches, whatever the mode. In New
    /// or Edit mode, a three-way prompt decides what happens. Yes saves but keeps the form open, so
    /// a second close finds Saved and skips the prompt. Cancel keeps the form open. No on a New
    /// order calls DeleteOrder(false) so the issued number is handed back through wpn, while No on
    /// an Edit order just closes.
    /// </summary>
    private void OrderForm_FormClosing(object sender, FormClosingEventArgs e)
    {

        int resint = CheckLinkedQuantities();
        if (resint == 1)
        {
            e.Cancel = true;
            return;
        }

        if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.New)
        {
            string txtWarn = string.Format(StringLookup.alk(-374598721), txtOrderNo.EditValue);
            DialogResult drt = MessageBox.Show(txtWarn, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (drt == DialogResult.Yes)
            {
                SaveOrder();
                e.Cancel = true;
                return;
            }
            if (drt == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (drt == DialogResult.No && currentMode == ValueConverter.EditMode.New)
            {
                DeleteOrder(false);
            }
        }

        ValueConverter.wlx(ValueConverter.taf);
    }
    /// <summary>
    /// Opens the picker modally with the trimmed number and ownerKey, and disposes of it after it
    /// closes.
    /// </summary>
    private void btnItems_Click(object sender, EventArgs e)
    {
        string orderNo = txtOrderNo.Text.Trim();
        ItemPickerForm picker = new ItemPickerForm(orderNo, ownerKey);
        picker.ShowDialog();
        picker.Dispose();
    }
    /// <summary>
    /// These EditValueChanged and SelectedIndexChanged handlers feed MarkEdited, so any header
    /// change in Saved mode re-enables Save.
    /// </summary>
    private void txtOrderNo_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    private void dateOrder_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    private void txtRemark_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    private void cboTarget_SelectedIndexChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    private void lookWarehouse_EditValueChanged(object sender, EventArgs e)
    {
        MarkEdited();
    }
    /// <summary>
    /// Works as a form-wide shortcut handler while KeyPreview is true. Return sends a key sequence
    /// through SendKeys. F9, F11, F12, Ctrl+P and Ctrl+End run the matching button handler, and
    /// apart from Ctrl+End each first checks that the button is enabled, so ApplyMode's state also
    /// gates the shortcuts. Page Down switches between grid and remark, and Page Up jumps to the
    /// number.
    /// </summary>
    private void OrderForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        if (e.KeyCode == Keys.F9)
        {
            if (btnNew.Enabled == true)
            {
                btnNew_Click(null, null);
            }
        }
        else if (e.KeyCode == Keys.F11)
        {
            e.Handled = true;
            if (btnSave.Enabled == false)
            {
                return;
            }
            btnSave_Click(null, null);
        }
        else if (e.KeyCode == Keys.F12)
        {
            e.Handled = true;

            if (btnDelete.Enabled == false)
            {
                return;
            }
            btnDelete_Click(null, null);
        }
        else if (e.KeyCode == Keys.P)
        {
            if (e.Control)
            {
                if (btnItems.Enabled == false)
                {
                    return;
                }
                btnItems_Click(null, null);
            }
        }
        else if (e.KeyCode == Keys.End)
        {
            if (e.Control)
            {
                btnExit_Click(null, null);
            }

        }
        else if (e.KeyCode == Keys.Next)
        {
            if (gridDetails.Focused == false)
            {
                gridDetails.Focus();
            }
            else
            {
                txtRemark.Focus();
            }
        }
        else if (e.KeyCode == Keys.Prior)
        {
            txtOrderNo.Focus();
        }
    }
    /// <summary>
    /// Delete removes the selected row, and any other key is passed to OrderForm_KeyDown.
    /// gridDetails_Enter turns KeyPreview off, so this handler is how the form's shortcuts still
    /// work while the grid has focus.
    /// </summary>
    private void gridDetails_KeyDown(object sender, KeyEventArgs e)
    {

        if (e.KeyCode == Keys.Delete)
        {
            btnRemoveRow_Click(null, null);
            return;
        }

        OrderForm_KeyDown(sender, e);
    }
    /// <summary>
    /// Each Enter handler passes a ValueConverter value to wlx; the five main buttons pass
    /// string.Empty.
    /// </summary>
    private void txtOrderNo_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }
    private void dateOrder_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }
    /// <summary>
    /// KeyPreview is switched off while the grid has focus and switched back on in
    /// gridDetails_Leave.
    /// </summary>
    private void gridDetails_Enter(object sender, EventArgs e)
    {
        KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }
    private void btnRemoveRow_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }
    private void btnCredit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }
    private void btnNew_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void btnSave_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void btnDelete_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void btnItems_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void btnExit_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void txtRemark_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }



    /// <summary>
    /// Recounts once the grid commits a row.
    /// </summary>
    private void gridViewDetails_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        UpdateTotals();
    }
    /// <summary>
    /// NoAction stops the grid from showing its own error dialog for a row that failed ValidateRow.
    /// The column error and SendKeys from ValidateRow are the feedback instead.
    /// </summary>
    private void gridViewDetails_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    private void gridViewDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
    }
    /// <summary>
    /// Restores form-level key handling and applies any pending totals when focus leaves the grid.
    /// </summary>
    private void gridDetails_Leave(object sender, System.EventArgs e)
    {
        KeyPreview = true;

        if (totalsDirty == true)
        {
            UpdateTotals();
            totalsDirty = false;
        }
    }
    /// <summary>
    /// Merely entering the warehouse lookup calls MarkEdited, so focusing it in Saved mode
    /// re-enables Save before any change. kac then refreshes the lookup.
    /// </summary>
    private void lookWarehouse_Enter(object sender, System.EventArgs e)
    {
        MarkEdited();
        configReader.kac(lookWarehouse, string.Empty);
    }
    /// <summary>
    /// Turns off the grid's context menu.
    /// </summary>
    private void gridViewDetails_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    /// <summary>
    /// Only a negative handle, such as the new-item row at the bottom, allows the item code column
    /// to be edited. Existing rows keep their item.
    /// </summary>
    private void gridViewDetails_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }
    }
    /// <summary>
    /// Corrects values as the grid assigns editors. A quantity of 0 or less becomes its absolute
    /// value, with 0 becoming 1, so -4 becomes 4. Negative values in the price column and one other
    /// column become positive. Nulls and DBNull are skipped. Writing through SetRowCellValue raises
    /// CellValueChanged, which recomputes the amount.
    /// </summary>
    private void gridViewDetails_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        double tempValuPrice1;
        string fieldname = e.Column.FieldName;
        object cellvalue;
        int rowHandle = e.RowHandle;

        cellvalue = e.CellValue;

        if (cellvalue == null)
        {
            return;
        }

        if (cellvalue == DBNull.Value)
        {
            return;
        }




        if (fieldname.Equals(StringLookup.alk(-374601142)))
        {
            tempValuPrice1 = 0.0;

            tempValuPrice1 = Convert.ToDouble(cellvalue);
            if (tempValuPrice1 <= 0)
            {
                tempValuPrice1 = Math.Abs(tempValuPrice1);
                if (tempValuPrice1 == 0)
                {
                    tempValuPrice1 = 1;
                }
                gridViewDetails.SetRowCellValue(rowHandle, fieldname, tempValuPrice1);
            }
        }
        else if (fieldname.Equals(StringLookup.alk(-374550213)) || fieldname.Equals(StringLookup.alk(-374521268)))
        {
            tempValuPrice1 = 0.0;

            tempValuPrice1 = Convert.ToDouble(cellvalue);
            if (tempValuPrice1 < 0)
            {
                tempValuPrice1 = Math.Abs(tempValuPrice1);
                gridViewDetails.SetRowCellValue(rowHandle, fieldname, tempValuPrice1);
            }
        }
    }

    /// <summary>
    /// Disposes of the designer container, which owns timerClock, before the base form is disposed.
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
    /// Creates and lays out the controls and wires every handler above. The grid view puts the
    /// new-item row at the bottom, and FocusedRowChanged and InitNewRow rely on its negative
    /// handle. MultiSelect is on, so handlers that use GetSelectedRows()[0] act on the first
    /// selected row. KeyPreview starts true, and the clock timer ticks every 1000 ms.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        btnCredit = new SimpleButton();
        txtUser = new TextEdit();
        picItem = new PictureEdit();
        btnRemoveRow = new SimpleButton();
        txtBranch = new TextEdit();
        txtClock = new TextEdit();
        dateOrder = new DateEdit();
        txtOrderNo = new TextEdit();
        gridDetails = new GridControl();
        gridViewDetails = new GridView();
        colId = new GridColumn();
        colRowState = new GridColumn();
        colKind = new GridColumn();
        colItemType = new GridColumn();
        colSequence = new GridColumn();
        colItemCode = new GridColumn();
        repoItemCode = new RepositoryItemTextEdit();
        colItemName = new GridColumn();
        colQuantity = new GridColumn();
        repoQuantity = new RepositoryItemTextEdit();
        colUnit = new GridColumn();
        repoUnit = new RepositoryItemComboBox();
        colPrice = new GridColumn();
        repoPrice = new RepositoryItemTextEdit();
        colAmount = new GridColumn();
        repoAmount = new RepositoryItemTextEdit();
        buttonPanel = new PanelControl();
        btnNew = new SimpleButton();
        btnItems = new SimpleButton();
        btnDelete = new SimpleButton();
        exitPanel = new System.Windows.Forms.Panel();
        btnExit = new SimpleButton();
        btnSave = new SimpleButton();
        timerClock = new System.Windows.Forms.Timer(components);
        bottomPanel = new System.Windows.Forms.Panel();
        totalPanel = new System.Windows.Forms.Panel();
        txtTotalAmount = new TextEdit();
        txtTotalQuantity = new TextEdit();
        lblTotal = new LabelControl();
        txtRemark = new TextEdit();
        lblRemark = new LabelControl();
        headerPanel = new System.Windows.Forms.Panel();
        lblTarget = new LabelControl();
        cboTarget = new ComboBoxEdit();
        lblWarehouse = new LabelControl();
        lookWarehouse = new LookUpEdit();
        lblSource = new LabelControl();
        cboSource = new ComboBoxEdit();
        lblDate = new LabelControl();
        lblOrderNo = new LabelControl();
        infoPanel = new System.Windows.Forms.Panel();
        lblUser = new LabelControl();
        lblBranch = new LabelControl();
        lblClock = new LabelControl();
        picturePanel = new System.Windows.Forms.Panel();
        lblItemCaption = new LabelControl();
        gridPanel = new System.Windows.Forms.Panel();
        ((ISupportInitialize)txtUser.Properties).BeginInit();
        ((ISupportInitialize)picItem.Properties).BeginInit();
        ((ISupportInitialize)txtBranch.Properties).BeginInit();
        ((ISupportInitialize)txtClock.Properties).BeginInit();
        ((ISupportInitialize)dateOrder.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateOrder.Properties).BeginInit();
        ((ISupportInitialize)txtOrderNo.Properties).BeginInit();
        ((ISupportInitialize)gridDetails).BeginInit();
        ((ISupportInitialize)gridViewDetails).BeginInit();
        ((ISupportInitialize)repoItemCode).BeginInit();
        ((ISupportInitialize)repoQuantity).BeginInit();
        ((ISupportInitialize)repoUnit).BeginInit();
        ((ISupportInitialize)repoPrice).BeginInit();
        ((ISupportInitialize)repoAmount).BeginInit();
        ((ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        exitPanel.SuspendLayout();
        bottomPanel.SuspendLayout();
        totalPanel.SuspendLayout();
        ((ISupportInitialize)txtTotalAmount.Properties).BeginInit();
        ((ISupportInitialize)txtTotalQuantity.Properties).BeginInit();
        ((ISupportInitialize)txtRemark.Properties).BeginInit();
        headerPanel.SuspendLayout();
        ((ISupportInitialize)cboTarget.Properties).BeginInit();
        ((ISupportInitialize)lookWarehouse.Properties).BeginInit();
        ((ISupportInitialize)cboSource.Properties).BeginInit();
        infoPanel.SuspendLayout();
        picturePanel.SuspendLayout();
        gridPanel.SuspendLayout();
        SuspendLayout();

        btnCredit.Location = new Point(90, 6);
        btnCredit.Name = StringLookup.alk(-374805908);
        btnCredit.Size = new Size(81, 23);
        btnCredit.TabIndex = 1;
        btnCredit.TabStop = false;
        btnCredit.Text = StringLookup.alk(-374411595);
        btnCredit.Click += new EventHandler(btnCredit_Click);
        btnCredit.Enter += new EventHandler(btnCredit_Enter);

        txtUser.Enabled = false;
        txtUser.Location = new Point(55, 54);
        txtUser.Name = StringLookup.alk(-374599294);
        txtUser.Size = new Size(63, 20);
        txtUser.TabIndex = 1;

        picItem.Location = new Point(6, 6);
        picItem.Name = StringLookup.alk(-374511737);
        picItem.Properties.NullText = StringLookup.alk(-374511719);
        picItem.Properties.PictureAlignment = ContentAlignment.TopLeft;
        picItem.Properties.ReadOnly = true;
        picItem.Properties.SizeMode = PictureSizeMode.Stretch;
        picItem.Size = new Size(115, 104);
        picItem.TabIndex = 0;

        btnRemoveRow.Location = new Point(5, 6);
        btnRemoveRow.Name = StringLookup.alk(-374598716);
        btnRemoveRow.Size = new Size(81, 23);
        btnRemoveRow.TabIndex = 0;
        btnRemoveRow.TabStop = false;
        btnRemoveRow.Text = StringLookup.alk(-374598865);
        btnRemoveRow.Click += new EventHandler(btnRemoveRow_Click);
        btnRemoveRow.Enter += new EventHandler(btnRemoveRow_Enter);

        txtBranch.Enabled = false;
        txtBranch.Location = new Point(55, 32);
        txtBranch.Name = StringLookup.alk(-374598852);
        txtBranch.Size = new Size(63, 20);
        txtBranch.TabIndex = 22;

        txtClock.Enabled = false;
        txtClock.Location = new Point(55, 9);
        txtClock.Name = StringLookup.alk(-374598864);
        txtClock.Size = new Size(63, 20);
        txtClock.TabIndex = 21;

        dateOrder.EditValue = null;
        dateOrder.Location = new Point(82, 32);
        dateOrder.Name = StringLookup.alk(-374599362);
        dateOrder.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        dateOrder.Properties.ValidateOnEnterKey = true;
        dateOrder.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        dateOrder.Size = new Size(129, 20);
        dateOrder.TabIndex = 2;
        dateOrder.EditValueChanged += new EventHandler(dateOrder_EditValueChanged);
        dateOrder.Enter += new EventHandler(dateOrder_Enter);

        txtOrderNo.Location = new Point(82, 9);
        txtOrderNo.Name = StringLookup.alk(-374599215);
        txtOrderNo.Properties.MaxLength = 46;
        txtOrderNo.Properties.ValidateOnEnterKey = true;
        txtOrderNo.Size = new Size(129, 20);
        txtOrderNo.TabIndex = 0;
        txtOrderNo.EditValueChanged += new EventHandler(txtOrderNo_EditValueChanged);
        txtOrderNo.Enter += new EventHandler(txtOrderNo_Enter);

        gridDetails.Dock = DockStyle.Fill;
        gridDetails.Location = new Point(0, 0);
        gridDetails.MainView = gridViewDetails;
        gridDetails.Name = StringLookup.alk(-374599410);
        gridDetails.RepositoryItems.AddRange(new RepositoryItem[] {
            repoQuantity,
            repoUnit,
            repoItemCode,
            repoPrice,
            repoAmount});
        gridDetails.Size = new Size(659, 241);
        gridDetails.TabIndex = 1;
        gridDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewDetails});
        gridDetails.Enter += new EventHandler(gridDetails_Enter);
        gridDetails.KeyDown += new KeyEventHandler(gridDetails_KeyDown);
        gridDetails.Leave += new EventHandler(gridDetails_Leave);

        gridViewDetails.Columns.AddRange(new GridColumn[] {
            colId,
            colRowState,
            colKind,
            colItemType,
            colSequence,
            colItemCode,
            colItemName,
            colQuantity,
            colUnit,
            colPrice,
            colAmount});
        gridViewDetails.GridControl = gridDetails;
        gridViewDetails.Name = StringLookup.alk(-374599423);
        gridViewDetails.OptionsNavigation.AutoMoveRowFocus = false;
        gridViewDetails.OptionsNavigation.UseTabKey = false;
        gridViewDetails.OptionsSelection.MultiSelect = true;
        gridViewDetails.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        gridViewDetails.OptionsView.ShowGroupPanel = false;
        gridViewDetails.CustomRowCellEdit += new CustomRowCellEditEventHandler(gridViewDetails_CustomRowCellEdit);
        gridViewDetails.PopupMenuShowing += new PopupMenuShowingEventHandler(gridViewDetails_PopupMenuShowing);
        gridViewDetails.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridViewDetails_SelectionChanged);
        gridViewDetails.InitNewRow += new InitNewRowEventHandler(gridViewDetails_InitNewRow);
        gridViewDetails.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridViewDetails_FocusedRowChanged);
        gridViewDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridViewDetails_CellValueChanged);
        gridViewDetails.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridViewDetails_CellValueChanging);
        gridViewDetails.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(gridViewDetails_InvalidRowException);
        gridViewDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(gridViewDetails_ValidateRow);
        gridViewDetails.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(gridViewDetails_RowUpdated);
        gridViewDetails.KeyDown += new KeyEventHandler(gridViewDetails_KeyDown);
        gridViewDetails.ValidatingEditor += new BaseContainerValidateEditorEventHandler(gridViewDetails_ValidatingEditor);

        colId.Caption = StringLookup.alk(-374599405);
        colId.FieldName = StringLookup.alk(-374597164);
        colId.Name = StringLookup.alk(-374599325);
        colId.Width = 32;

        colRowState.Caption = StringLookup.alk(-374599311);
        colRowState.FieldName = StringLookup.alk(-374597339);
        colRowState.Name = StringLookup.alk(-374599358);
        colRowState.Width = 30;

        colKind.Caption = StringLookup.alk(-374572288);
        colKind.FieldName = StringLookup.alk(-374572288);
        colKind.Name = StringLookup.alk(-374806231);

        colItemType.Caption = StringLookup.alk(-374521051);
        colItemType.FieldName = StringLookup.alk(-374521051);
        colItemType.Name = StringLookup.alk(-374806055);

        colSequence.AppearanceHeader.Options.UseTextOptions = true;
        colSequence.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSequence.Caption = StringLookup.alk(-374599342);
        colSequence.FieldName = StringLookup.alk(-374597320);
        colSequence.Name = StringLookup.alk(-374599511);
        colSequence.OptionsColumn.AllowEdit = false;
        colSequence.OptionsColumn.AllowFocus = false;
        colSequence.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSequence.OptionsColumn.ReadOnly = true;
        colSequence.OptionsFilter.AllowAutoFilter = false;
        colSequence.OptionsFilter.AllowFilter = false;
        colSequence.Visible = true;
        colSequence.VisibleIndex = 0;
        colSequence.Width = 21;

        colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        colItemCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colItemCode.Caption = StringLookup.alk(-374539331);
        colItemCode.ColumnEdit = repoItemCode;
        colItemCode.FieldName = StringLookup.alk(-374550112);
        colItemCode.Name = StringLookup.alk(-374539379);
        colItemCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        colItemCode.OptionsFilter.AllowAutoFilter = false;
        colItemCode.OptionsFilter.AllowFilter = false;
        colItemCode.Visible = true;
        colItemCode.VisibleIndex = 1;
        colItemCode.Width = 100;

        repoItemCode.AutoHeight = false;
        repoItemCode.Name = StringLookup.alk(-374806213);

        colItemName.AppearanceHeader.Options.UseTextOptions = true;
        colItemName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colItemName.Caption = StringLookup.alk(-374600856);
        colItemName.FieldName = StringLookup.alk(-374602098);
        colItemName.Name = StringLookup.alk(-374600841);
        colItemName.OptionsColumn.AllowEdit = false;
        colItemName.OptionsColumn.AllowFocus = false;
        colItemName.OptionsColumn.AllowSort = DefaultBoolean.False;
        colItemName.OptionsColumn.ReadOnly = true;
        colItemName.OptionsFilter.AllowAutoFilter = false;
        colItemName.OptionsFilter.AllowFilter = false;
        colItemName.Visible = true;
        colItemName.VisibleIndex = 2;
        colItemName.Width = 140;

        colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        colQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colQuantity.Caption = StringLookup.alk(-374601142);
        colQuantity.ColumnEdit = repoQuantity;
        colQuantity.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
        colQuantity.FieldName = StringLookup.alk(-374601142);
        colQuantity.Name = StringLookup.alk(-374539278);
        colQuantity.OptionsColumn.AllowSort = DefaultBoolean.False;
        colQuantity.OptionsFilter.AllowAutoFilter = false;
        colQuantity.OptionsFilter.AllowFilter = false;
        colQuantity.Visible = true;
        colQuantity.VisibleIndex = 3;
        colQuantity.Width = 76;

        repoQuantity.AutoHeight = false;
        repoQuantity.Mask.EditMask = StringLookup.alk(-374582079);
        repoQuantity.Mask.MaskType = MaskType.Numeric;
        repoQuantity.Name = StringLookup.alk(-374806158);

        colUnit.AppearanceHeader.Options.UseTextOptions = true;
        colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colUnit.Caption = StringLookup.alk(-374550140);
        colUnit.ColumnEdit = repoUnit;
        colUnit.FieldName = StringLookup.alk(-374550140);
        colUnit.Name = StringLookup.alk(-374539307);
        colUnit.OptionsColumn.AllowSort = DefaultBoolean.False;
        colUnit.OptionsFilter.AllowAutoFilter = false;
        colUnit.OptionsFilter.AllowFilter = false;
        colUnit.Visible = true;
        colUnit.VisibleIndex = 4;
        colUnit.Width = 66;

        repoUnit.AutoHeight = false;
        repoUnit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        repoUnit.Name = StringLookup.alk(-374509731);

        colPrice.AppearanceHeader.Options.UseTextOptions = true;
        colPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colPrice.Caption = StringLookup.alk(-374550213);
        colPrice.ColumnEdit = repoPrice;
        colPrice.FieldName = StringLookup.alk(-374550213);
        colPrice.Name = StringLookup.alk(-374539471);
        colPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
        colPrice.OptionsFilter.AllowAutoFilter = false;
        colPrice.OptionsFilter.AllowFilter = false;
        colPrice.Visible = true;
        colPrice.VisibleIndex = 5;

        repoPrice.AutoHeight = false;
        repoPrice.Name = StringLookup.alk(-374806177);

        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colAmount.Caption = StringLookup.alk(-374600381);
        colAmount.ColumnEdit = repoAmount;
        colAmount.FieldName = StringLookup.alk(-374600381);
        colAmount.Name = StringLookup.alk(-374398700);
        colAmount.OptionsColumn.AllowEdit = false;
        colAmount.OptionsColumn.AllowFocus = false;
        colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colAmount.OptionsColumn.ReadOnly = true;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;

        repoAmount.AutoHeight = false;
        repoAmount.Name = StringLookup.alk(-374818678);

        buttonPanel.BorderStyle = BorderStyles.NoBorder;
        buttonPanel.Controls.Add(btnNew);
        buttonPanel.Controls.Add(btnItems);
        buttonPanel.Controls.Add(btnDelete);
        buttonPanel.Controls.Add(exitPanel);
        buttonPanel.Controls.Add(btnSave);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Location = new Point(0, 63);
        buttonPanel.Name = StringLookup.alk(-374598907);
        buttonPanel.Size = new Size(785, 36);
        buttonPanel.TabIndex = 7;

        btnNew.Image = ImageResources.GetImage004();
        btnNew.Location = new Point(7, 6);
        btnNew.Name = StringLookup.alk(-374598884);
        btnNew.Size = new Size(84, 24);
        btnNew.TabIndex = 0;
        btnNew.Text = StringLookup.alk(-374598804);
        btnNew.Click += new EventHandler(btnNew_Click);
        btnNew.Enter += new EventHandler(btnNew_Enter);

        btnItems.Image = ImageResources.GetImage120();
        btnItems.Location = new Point(277, 6);
        btnItems.Name = StringLookup.alk(-374598785);
        btnItems.Size = new Size(84, 24);
        btnItems.TabIndex = 3;
        btnItems.Text = StringLookup.alk(-374598800);
        btnItems.Click += new EventHandler(btnItems_Click);
        btnItems.Enter += new EventHandler(btnItems_Enter);

        btnDelete.Image = ImageResources.GetImage008();
        btnDelete.Location = new Point(187, 6);
        btnDelete.Name = StringLookup.alk(-374583904);
        btnDelete.Size = new Size(84, 24);
        btnDelete.TabIndex = 2;
        btnDelete.Text = StringLookup.alk(-374583887);
        btnDelete.Click += new EventHandler(btnDelete_Click);
        btnDelete.Enter += new EventHandler(btnDelete_Enter);

        exitPanel.Controls.Add(btnExit);
        exitPanel.Dock = DockStyle.Right;
        exitPanel.Location = new Point(683, 0);
        exitPanel.Name = StringLookup.alk(-374598844);
        exitPanel.Size = new Size(102, 36);
        exitPanel.TabIndex = 5;

        btnExit.Image = ImageResources.GetImage157();
        btnExit.Location = new Point(12, 6);
        btnExit.Name = StringLookup.alk(-374574434);
        btnExit.Size = new Size(84, 24);
        btnExit.TabIndex = 0;
        btnExit.Text = StringLookup.alk(-374582789);
        btnExit.Click += new EventHandler(btnExit_Click);
        btnExit.Enter += new EventHandler(btnExit_Enter);

        btnSave.Image = ImageResources.GetImage137();
        btnSave.Location = new Point(97, 6);
        btnSave.Name = StringLookup.alk(-374573054);
        btnSave.Size = new Size(84, 24);
        btnSave.TabIndex = 1;
        btnSave.Text = StringLookup.alk(-374573038);
        btnSave.Click += new EventHandler(btnSave_Click);
        btnSave.Enter += new EventHandler(btnSave_Enter);

        timerClock.Enabled = true;
        timerClock.Interval = 1000;
        timerClock.Tick += new EventHandler(timerClock_Tick);

        bottomPanel.Controls.Add(totalPanel);
        bottomPanel.Controls.Add(buttonPanel);
        bottomPanel.Controls.Add(btnCredit);
        bottomPanel.Controls.Add(txtRemark);
        bottomPanel.Controls.Add(lblRemark);
        bottomPanel.Controls.Add(btnRemoveRow);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 320);
        bottomPanel.Name = StringLookup.alk(-374598991);
        bottomPanel.Size = new Size(785, 99);
        bottomPanel.TabIndex = 2;

        totalPanel.Controls.Add(txtTotalAmount);
        totalPanel.Controls.Add(txtTotalQuantity);
        totalPanel.Controls.Add(lblTotal);
        totalPanel.Dock = DockStyle.Right;
        totalPanel.Location = new Point(541, 0);
        totalPanel.Name = StringLookup.alk(-374596194);
        totalPanel.Size = new Size(244, 63);
        totalPanel.TabIndex = 86;

        txtTotalAmount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtTotalAmount.Enabled = false;
        txtTotalAmount.Location = new Point(111, 32);
        txtTotalAmount.Name = StringLookup.alk(-374806069);
        txtTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
        txtTotalAmount.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtTotalAmount.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        txtTotalAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        txtTotalAmount.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        txtTotalAmount.Properties.Mask.MaskType = MaskType.Numeric;
        txtTotalAmount.Size = new Size(125, 20);
        txtTotalAmount.TabIndex = 86;
        txtTotalAmount.Visible = false;

        txtTotalQuantity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtTotalQuantity.Enabled = false;
        txtTotalQuantity.Location = new Point(151, 6);
        txtTotalQuantity.Name = StringLookup.alk(-374806546);
        txtTotalQuantity.Properties.Appearance.Options.UseTextOptions = true;
        txtTotalQuantity.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtTotalQuantity.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        txtTotalQuantity.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        txtTotalQuantity.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        txtTotalQuantity.Properties.Mask.MaskType = MaskType.Numeric;
        txtTotalQuantity.Size = new Size(85, 20);
        txtTotalQuantity.TabIndex = 85;

        lblTotal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTotal.AutoSizeMode = LabelAutoSizeMode.None;
        lblTotal.Location = new Point(83, 9);
        lblTotal.Name = StringLookup.alk(-374584047);
        lblTotal.Size = new Size(62, 13);
        lblTotal.TabIndex = 84;
        lblTotal.Text = StringLookup.alk(-374510047);

        txtRemark.Location = new Point(97, 35);
        txtRemark.Name = StringLookup.alk(-374599112);
        txtRemark.Size = new Size(189, 20);
        txtRemark.TabIndex = 10;
        txtRemark.EditValueChanged += new EventHandler(txtRemark_EditValueChanged);
        txtRemark.Enter += new EventHandler(txtRemark_Enter);

        lblRemark.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblRemark.AutoSizeMode = LabelAutoSizeMode.None;
        lblRemark.Location = new Point(16, 38);
        lblRemark.Name = StringLookup.alk(-374599162);
        lblRemark.Size = new Size(75, 13);
        lblRemark.TabIndex = 60;
        lblRemark.Text = StringLookup.alk(-374599151);

        headerPanel.Controls.Add(lblTarget);
        headerPanel.Controls.Add(cboTarget);
        headerPanel.Controls.Add(lblWarehouse);
        headerPanel.Controls.Add(lookWarehouse);
        headerPanel.Controls.Add(lblSource);
        headerPanel.Controls.Add(cboSource);
        headerPanel.Controls.Add(lblDate);
        headerPanel.Controls.Add(lblOrderNo);
        headerPanel.Controls.Add(infoPanel);
        headerPanel.Controls.Add(txtOrderNo);
        headerPanel.Controls.Add(dateOrder);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(0, 0);
        headerPanel.Name = StringLookup.alk(-374574119);
        headerPanel.Size = new Size(785, 79);
        headerPanel.TabIndex = 0;

        lblTarget.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTarget.AutoSizeMode = LabelAutoSizeMode.None;
        lblTarget.Location = new Point(217, 35);
        lblTarget.Name = StringLookup.alk(-374583815);
        lblTarget.Size = new Size(77, 13);
        lblTarget.TabIndex = 73;
        lblTarget.Text = StringLookup.alk(-374818667);

        cboTarget.Location = new Point(298, 32);
        cboTarget.Name = StringLookup.alk(-374818582);
        cboTarget.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        cboTarget.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        cboTarget.Properties.ValidateOnEnterKey = true;
        cboTarget.Size = new Size(129, 20);
        cboTarget.TabIndex = 72;
        cboTarget.SelectedIndexChanged += new EventHandler(cboTarget_SelectedIndexChanged);

        lblWarehouse.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblWarehouse.AutoSizeMode = LabelAutoSizeMode.None;
        lblWarehouse.Location = new Point(435, 12);
        lblWarehouse.Name = StringLookup.alk(-374584007);
        lblWarehouse.Size = new Size(76, 13);
        lblWarehouse.TabIndex = 71;
        lblWarehouse.Text = StringLookup.alk(-374602281);
        lblWarehouse.Visible = false;

        lookWarehouse.Location = new Point(513, 9);
        lookWarehouse.Name = StringLookup.alk(-374596907);
        lookWarehouse.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        lookWarehouse.Properties.NullText = string.Empty;
        lookWarehouse.Size = new Size(129, 20);
        lookWarehouse.TabIndex = 70;
        lookWarehouse.Visible = false;
        lookWarehouse.EditValueChanged += new EventHandler(lookWarehouse_EditValueChanged);
        lookWarehouse.Enter += new EventHandler(lookWarehouse_Enter);

        lblSource.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblSource.AutoSizeMode = LabelAutoSizeMode.None;
        lblSource.Location = new Point(217, 12);
        lblSource.Name = StringLookup.alk(-374573091);
        lblSource.Size = new Size(77, 13);
        lblSource.TabIndex = 67;
        lblSource.Text = StringLookup.alk(-374818570);

        cboSource.Location = new Point(298, 9);
        cboSource.Name = StringLookup.alk(-374596331);
        cboSource.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        cboSource.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        cboSource.Properties.ValidateOnEnterKey = true;
        cboSource.Size = new Size(129, 20);
        cboSource.TabIndex = 11;
        cboSource.SelectedIndexChanged += new EventHandler(cboSource_SelectedIndexChanged);

        lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblDate.AutoSizeMode = LabelAutoSizeMode.None;
        lblDate.Location = new Point(4, 35);
        lblDate.Name = StringLookup.alk(-374599042);
        lblDate.Size = new Size(76, 13);
        lblDate.TabIndex = 56;
        lblDate.Text = StringLookup.alk(-374599094);

        lblOrderNo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblOrderNo.AutoSizeMode = LabelAutoSizeMode.None;
        lblOrderNo.Location = new Point(4, 12);
        lblOrderNo.Name = StringLookup.alk(-374572992);
        lblOrderNo.Size = new Size(76, 13);
        lblOrderNo.TabIndex = 55;
        lblOrderNo.Text = StringLookup.alk(-374599078);

        infoPanel.Controls.Add(lblUser);
        infoPanel.Controls.Add(lblBranch);
        infoPanel.Controls.Add(lblClock);
        infoPanel.Controls.Add(txtClock);
        infoPanel.Controls.Add(txtBranch);
        infoPanel.Controls.Add(txtUser);
        infoPanel.Dock = DockStyle.Right;
        infoPanel.Location = new Point(659, 0);
        infoPanel.Name = StringLookup.alk(-374574404);
        infoPanel.Size = new Size(126, 79);
        infoPanel.TabIndex = 54;

        lblUser.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblUser.AutoSizeMode = LabelAutoSizeMode.None;
        lblUser.Location = new Point(4, 58);
        lblUser.Name = StringLookup.alk(-374602483);
        lblUser.Size = new Size(47, 13);
        lblUser.TabIndex = 68;
        lblUser.Text = StringLookup.alk(-374599248);

        lblBranch.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblBranch.AutoSizeMode = LabelAutoSizeMode.None;
        lblBranch.Location = new Point(0, 35);
        lblBranch.Name = StringLookup.alk(-374599276);
        lblBranch.Size = new Size(51, 13);
        lblBranch.TabIndex = 61;
        lblBranch.Text = StringLookup.alk(-374599169);

        lblClock.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblClock.AutoSizeMode = LabelAutoSizeMode.None;
        lblClock.Location = new Point(0, 12);
        lblClock.Name = StringLookup.alk(-374599182);
        lblClock.Size = new Size(51, 13);
        lblClock.TabIndex = 60;
        lblClock.Text = StringLookup.alk(-374599203);

        picturePanel.Controls.Add(lblItemCaption);
        picturePanel.Controls.Add(picItem);
        picturePanel.Dock = DockStyle.Right;
        picturePanel.Location = new Point(659, 79);
        picturePanel.Name = StringLookup.alk(-374512147);
        picturePanel.Size = new Size(126, 241);
        picturePanel.TabIndex = 9;

        lblItemCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblItemCaption.Location = new Point(10, 116);
        lblItemCaption.Name = StringLookup.alk(-374806796);
        lblItemCaption.Size = new Size(4, 13);
        lblItemCaption.TabIndex = 37;
        lblItemCaption.Text = StringLookup.alk(-374586280);

        gridPanel.Controls.Add(gridDetails);
        gridPanel.Dock = DockStyle.Fill;
        gridPanel.Location = new Point(0, 79);
        gridPanel.Name = StringLookup.alk(-374818622);
        gridPanel.Size = new Size(659, 241);
        gridPanel.TabIndex = 1;

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(785, 419);
        Controls.Add(gridPanel);
        Controls.Add(picturePanel);
        Controls.Add(headerPanel);
        Controls.Add(bottomPanel);
        KeyPreview = true;
        Name = StringLookup.alk(-374818599);
        Text = StringLookup.alk(-374456601);
        FormClosing += new FormClosingEventHandler(OrderForm_FormClosing);
        Load += new EventHandler(OrderForm_Load);
        KeyDown += new KeyEventHandler(OrderForm_KeyDown);

        ((ISupportInitialize)txtUser.Properties).EndInit();
        ((ISupportInitialize)picItem.Properties).EndInit();
        ((ISupportInitialize)txtBranch.Properties).EndInit();
        ((ISupportInitialize)txtClock.Properties).EndInit();
        ((ISupportInitialize)dateOrder.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateOrder.Properties).EndInit();
        ((ISupportInitialize)txtOrderNo.Properties).EndInit();
        ((ISupportInitialize)gridDetails).EndInit();
        ((ISupportInitialize)gridViewDetails).EndInit();
        ((ISupportInitialize)repoItemCode).EndInit();
        ((ISupportInitialize)repoQuantity).EndInit();
        ((ISupportInitialize)repoUnit).EndInit();
        ((ISupportInitialize)repoPrice).EndInit();
        ((ISupportInitialize)repoAmount).EndInit();
        ((ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        exitPanel.ResumeLayout(false);
        bottomPanel.ResumeLayout(false);
        totalPanel.ResumeLayout(false);
        ((ISupportInitialize)txtTotalAmount.Properties).EndInit();
        ((ISupportInitialize)txtTotalQuantity.Properties).EndInit();
        ((ISupportInitialize)txtRemark.Properties).EndInit();
        headerPanel.ResumeLayout(false);
        ((ISupportInitialize)cboTarget.Properties).EndInit();
        ((ISupportInitialize)lookWarehouse.Properties).EndInit();
        ((ISupportInitialize)cboSource.Properties).EndInit();
        infoPanel.ResumeLayout(false);
        picturePanel.ResumeLayout(false);
        picturePanel.PerformLayout();
        gridPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
